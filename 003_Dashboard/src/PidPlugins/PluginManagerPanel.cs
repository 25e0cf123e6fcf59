/*
 * Builds a two-tab preference page. One tab holds a PluginEntryControl for each plugin in the
 * catalog, and the other holds a PluginSettingsControl for each entry in PluginRegistry.
 * LoadCatalog must run before ApplyChanges, because it fills the two lists that ApplyChanges walks
 * and sets the context used for error reporting. Each table starts with a single 100% row, and new
 * rows are inserted above it, so the last row takes the leftover height and a filler panel sits in
 * it. ApplyChanges gathers whether any row changed and then shows one restart message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dashboard;

using GeneralStrings    = WelmeBex.Resources.General.Strings;

namespace PidPlugins
{
	/// <summary>Preference page listing the built-in plugins and the custom PID plugins.</summary>
	public class PluginManagerPanel : UserControl, WelmeBex.IHasDisplayOptions
	{
		private IAppContext appContext;

		private ResultCollection catalog;

		/// <summary>
		/// Kept so ApplyChanges can reach every row without walking the tables' controls.
		/// </summary>
		private List<PluginEntryControl>	pluginEntries    = new List<PluginEntryControl>();
		private List<PluginSettingsControl>	pluginSettings    = new List<PluginSettingsControl>();

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel externalPluginsTable;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage builtInTab;
		private System.Windows.Forms.TabPage userTab;
		private System.Windows.Forms.TableLayoutPanel customPluginsTable;

		/// <summary>Constructor.</summary>
		public PluginManagerPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each call appends rows, and nothing here clears the lists or the tables first.
		/// </summary>
		internal void LoadCatalog(IAppContext context,
			ResultCollection pluginCatalog)
		{
			appContext = context;
			catalog = pluginCatalog;

			// First the built-in plugins.
			foreach (global::PluginHosting.DiscoveredPlugin descriptor in catalog.Items)
			{
				PluginEntryControl entry = new PluginEntryControl(appContext, descriptor.Plugin);
				pluginEntries.Add(entry);

				// With k rows already inserted, RowStyles holds k+1 styles, so row = k and the new
				// fixed row lands just before the 100% style: the first entry gets row 0 and the
				// second gets row 1. The row height is the control's height plus its vertical
				// margin plus 10 pixels of spacing.
				int row = externalPluginsTable.RowStyles.Count - 1;	// Subtract one because the last row has a "%100" style.
				externalPluginsTable.RowStyles.Insert(row, new RowStyle(SizeType.Absolute, entry.Height + entry.Margin.Vertical + 10));
				externalPluginsTable.Controls.Add(entry, 0, row);
				entry.Dock = DockStyle.Fill;
			}

			Panel filler = new Panel();
			filler.Dock = DockStyle.Fill;
			// After the loop, the 100% style is last, so the filler takes that stretching row and
			// the entries stay at their fixed heights at the top.
			externalPluginsTable.Controls.Add(filler, 0, externalPluginsTable.RowStyles.Count - 1);	// Subtract one because the last row has a "%100" style.

			// If we're not supposed to show 3rd party custom PIDs then hide that TabPage and return from here.
			if (!PluginRegistry.HasPlugins)
			{
				// Without registry plugins, pluginSettings stays empty, so ApplyChanges only
				// checks the built-in rows.
				tabControl1.TabPages.Remove(userTab);
				return;
			}

			foreach (PluginInfo info in PluginRegistry.Plugins)
			{
				PluginSettingsControl settings = new PluginSettingsControl(appContext, info);
				pluginSettings.Add(settings);

				int row = customPluginsTable.RowStyles.Count - 1;	// Subtract one because the last row has a "%100" style.
				customPluginsTable.RowStyles.Insert(row, new RowStyle(SizeType.Absolute, settings.Height + settings.Margin.Vertical + 10));
				customPluginsTable.Controls.Add(settings, 0, row);
				settings.Dock = DockStyle.Fill;
			}

			filler  = new Panel();
			filler.Dock = DockStyle.Fill;
			customPluginsTable.Controls.Add(filler, 0, customPluginsTable.RowStyles.Count - 1);	// Subtract one because the last row has a "%100" style.
		}

		/// <summary>
		/// Applies the pending changes of every plugin row and tells the user to restart the application when anything changed.
		/// </summary>
		public void ApplyChanges()
		{
			bool changed = false;

			// |= is used rather than || so that every row's ApplyChanges still runs after an
			// earlier row has reported a change.
			foreach (PluginEntryControl entry in pluginEntries)
				changed |= entry.ApplyChanges();

			foreach (PluginSettingsControl settings in pluginSettings)
				changed |= settings.ApplyChanges();

			if (changed)
				MessageBox.Show(this, GeneralStrings.ApplicationRestartRequireMessage, GeneralStrings.ApplicationRestartRequireCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void ReportError(Exception exception)
		{
			// appContext is null until LoadCatalog has run.
			appContext.ErrorBanner.DisplayError(exception);
		}

		/// <summary>
		/// The preference page's icon.
		/// </summary>
		public Icon Icon
		{
			get { return App.Localization.Images.IconImage120; }
		}

		/// <summary>
		/// The preference page's title.
		/// </summary>
		public string TitleText
		{
			get { return GeneralStrings.PluginManagerText; }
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
			this.externalPluginsTable = new System.Windows.Forms.TableLayoutPanel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.builtInTab = new System.Windows.Forms.TabPage();
			this.userTab = new System.Windows.Forms.TabPage();
			this.customPluginsTable = new System.Windows.Forms.TableLayoutPanel();
			this.tabControl1.SuspendLayout();
			this.builtInTab.SuspendLayout();
			this.userTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// externalPluginsTable
			// 
			this.externalPluginsTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
			this.externalPluginsTable.ColumnCount = 1;
			this.externalPluginsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.externalPluginsTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.externalPluginsTable.Location = new System.Drawing.Point(3, 3);
			this.externalPluginsTable.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.externalPluginsTable.Name = "externalPluginsTable";
			this.externalPluginsTable.RowCount = 1;
			this.externalPluginsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.externalPluginsTable.Size = new System.Drawing.Size(433, 275);
			this.externalPluginsTable.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.builtInTab);
			this.tabControl1.Controls.Add(this.userTab);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(447, 307);
			this.tabControl1.TabIndex = 1;
			// 
			// builtInTab
			// 
			this.builtInTab.Controls.Add(this.externalPluginsTable);
			this.builtInTab.Location = new System.Drawing.Point(4, 22);
			this.builtInTab.Name = "builtInTab";
			this.builtInTab.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.builtInTab.Size = new System.Drawing.Size(439, 281);
			this.builtInTab.TabIndex = 0;
			this.builtInTab.Text = "Built-In Plugins";
			this.builtInTab.UseVisualStyleBackColor = true;
			// 
			// userTab
			// 
			this.userTab.Controls.Add(this.customPluginsTable);
			this.userTab.Location = new System.Drawing.Point(4, 22);
			this.userTab.Name = "userTab";
			this.userTab.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.userTab.Size = new System.Drawing.Size(439, 281);
			this.userTab.TabIndex = 1;
			this.userTab.Text = "Custom PIDs";
			this.userTab.UseVisualStyleBackColor = true;
			// 
			// customPluginsTable
			// 
			this.customPluginsTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
			this.customPluginsTable.ColumnCount = 1;
			this.customPluginsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customPluginsTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPluginsTable.Location = new System.Drawing.Point(3, 3);
			this.customPluginsTable.Name = "customPluginsTable";
			this.customPluginsTable.RowCount = 1;
			this.customPluginsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.customPluginsTable.Size = new System.Drawing.Size(433, 275);
			this.customPluginsTable.TabIndex = 0;
			// 
			// PreferenceManagerUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "PreferenceManagerUserControl";
			this.Size = new System.Drawing.Size(447, 307);
			this.tabControl1.ResumeLayout(false);
			this.builtInTab.ResumeLayout(false);
			this.userTab.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
