/*
 * Shows one plugin as a single table row with a picture, a name label, an options button and an
 * enabled checkbox. The constructor only stores the context and the plugin. OnLoad fills the row
 * from the plugin, and ApplyChanges later copies the checkbox back into the plugin's IsEnabled.
 * The options button opens a dialog that hosts the plugin's preference editor. Exceptions from
 * loading and from that dialog are passed to the application's error banner.
 */
using System;
using System.Windows.Forms;
using WelmeBex.Resources;
using WelmeBex.Plugin;
using General = WelmeBex.Resources.General;
using Dashboard;

namespace PidPlugins
{
	/// <summary>A row showing one plugin with its icon, name, options button and enabled checkbox.</summary>
	public class PluginEntryControl : System.Windows.Forms.UserControl, IConfigurable, IApplyResources
	{
		private IAppContext appContext;
		private IPlugin plugin;

		/// <summary>
		/// Set in OnLoad. Until then the checkbox has not been synced from the plugin, so
		/// ApplyChanges must not treat its default state as a user edit.
		/// </summary>
		bool loaded;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label pluginNameLabel;
		private System.Windows.Forms.Button optionsButton;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.CheckBox enabledCheckBox;

		/// <summary>Constructor.</summary>
		/// <param name="context">The application context.</param>
		/// <param name="pluginToShow">The plugin.</param>
		public PluginEntryControl(IAppContext context, IPlugin pluginToShow)
		{
			InitializeComponent();
			ApplyResourceStrings();

			this.appContext = context;
			plugin  = pluginToShow;
		}

		public void ApplyResourceStrings()
		{
			optionsButton.Text = General.Strings.OptionsText;
			enabledCheckBox.Text = General.Strings.EnabledText;
		}

		/// <summary>Stores the checkbox state in the plugin once the control has loaded; returns true when the enabled state changed.</summary>
		public bool ApplyChanges()
		{
			bool changed = false;

			// Without this guard, a row that was never shown would compare the checkbox's
			// unchecked default with an enabled plugin and switch the plugin off.
			if (loaded)
			if (plugin.IsEnabled != enabledCheckBox.Checked)
			{
				plugin.IsEnabled = enabledCheckBox.Checked;
				changed = true;
			}

			return changed;
		}

		#region Exceptions
		private void ReportError(Exception exception)
		{
			this.appContext.ErrorBanner.DisplayError(exception);
		}
		#endregion	// Exceptions

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				base.OnLoad(e);

				loaded = true;

				pluginNameLabel.Text   = plugin.PluginName;
				// The button is hidden as well as disabled when the plugin has no preference
				// editor, so optionsButton_Click can only be reached for plugins that have one.
				optionsButton.Enabled = plugin.PreferenceEditor != null;
				optionsButton.Visible = optionsButton.Enabled;

				// Without an image, the designer's default picture stays in place.
				if (plugin.Image32x32 != null)
					pictureBox1.BackgroundImage = plugin.Image32x32;

				enabledCheckBox.Checked = plugin.IsEnabled;
			}
			catch (Exception ex)
			{
				ReportError(ex);
			}
		}

		private void optionsButton_Click(object sender, EventArgs e)
		{
			try
			{
				using (Forms2.DialogHost dialog    = new Forms2.DialogHost())
				{
					dialog.SetPreferenceEditor(plugin.PreferenceEditor);
					dialog.ShowDialog();

					// Preferences are applied after the dialog closes, whatever ShowDialog
					// returned.
					dialog.ApplyPreferences();
				}
			}
			catch (Exception ex)
			{
				ReportError(ex);
			}
		}

		/// <summary>
		/// Paint our label with a black forecolor.
		/// </summary>
		/// <param name="skin">The skin; not used.</param>
		public void Configure(Skin skin)
		{
			pluginNameLabel.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pluginNameLabel = new System.Windows.Forms.Label();
			this.optionsButton = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.enabledCheckBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = global::App.Localization.Images.BitmapImage123;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(3, 2);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(61, 50);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// pluginNameLabel
			// 
			this.pluginNameLabel.AutoSize = true;
			this.pluginNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pluginNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
			this.pluginNameLabel.Location = new System.Drawing.Point(70, 0);
			this.pluginNameLabel.Name = "pluginNameLabel";
			this.pluginNameLabel.Size = new System.Drawing.Size(46, 54);
			this.pluginNameLabel.TabIndex = 1;
			this.pluginNameLabel.Text = "label1";
			this.pluginNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button1
			// 
			this.optionsButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.optionsButton.Location = new System.Drawing.Point(223, 10);
			this.optionsButton.Margin = new System.Windows.Forms.Padding(3, 10, 13, 10);
			this.optionsButton.Name = "button1";
			this.optionsButton.Size = new System.Drawing.Size(88, 34);
			this.optionsButton.TabIndex = 2;
			this.optionsButton.Text = "button1";
			this.optionsButton.UseVisualStyleBackColor = true;
			this.optionsButton.Click += new System.EventHandler(this.optionsButton_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.optionsButton, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.pluginNameLabel, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.enabledCheckBox, 3, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(397, 54);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// enabledCheckBox
			// 
			this.enabledCheckBox.AutoSize = true;
			this.enabledCheckBox.Dock = System.Windows.Forms.DockStyle.Right;
			this.enabledCheckBox.Location = new System.Drawing.Point(328, 4);
			this.enabledCheckBox.Margin = new System.Windows.Forms.Padding(4);
			this.enabledCheckBox.Name = "enabledCheckBox";
			this.enabledCheckBox.Size = new System.Drawing.Size(65, 46);
			this.enabledCheckBox.TabIndex = 3;
			this.enabledCheckBox.Text = "Enabled";
			this.enabledCheckBox.UseVisualStyleBackColor = true;
			// 
			// PluginSettingsUserControlHeader
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "PluginSettingsUserControlHeader";
			this.Size = new System.Drawing.Size(397, 54);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
