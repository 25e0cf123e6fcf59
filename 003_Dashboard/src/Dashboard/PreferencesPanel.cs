/*
 * Builds and holds the panel's controls: a General tab of check boxes and a language list, a Units
 * tab whose grid is filled at run time, and a Skin tab with day/night buttons and switch times.
 * InitializeComponent creates the controls, sets their layout and wires the button and check-box
 * handlers. The constructor in the other half of the class must call it before any resource
 * strings or preferences are applied. The nested UnitItem gives each unit combo box its entries.
 */
using Core;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dashboard
{
	partial class PreferencesPanel
	{
		private IAppContext appContext;
		/// <summary>
		/// Keyed by unit category; filled while the unit grid is built, then read by ShowUnits and
		/// SaveSettings, which both treat a combo box's SelectedIndex as a position in that
		/// category's GetOptions.
		/// </summary>
		private Dictionary<UnitCategory, ComboBox> unitComboBoxes;
		private IContainer components;
		private System.Windows.Forms.TableLayoutPanel displayOptions;
		private System.Windows.Forms.CheckBox promptOnExit;
		private System.Windows.Forms.CheckBox startOnLastPage;
		private System.Windows.Forms.CheckBox promptForEcu;
		private System.Windows.Forms.CheckBox rememberWindowPosition;
		private System.Windows.Forms.ComboBox cboCulture;
		private System.Windows.Forms.TableLayoutPanel unitSettings;

		private System.Windows.Forms.Label lblLanguageText;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.FlowLayoutPanel defaultsPanel;
		private System.Windows.Forms.Button btnMetricDefaults;
		private System.Windows.Forms.Button btnEnglishDefaults;
		private System.Windows.Forms.CheckBox sendAnonymousUsage;

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabUnits;
		private System.Windows.Forms.TabPage tabSkin;
		private TableLayoutPanel panelMain;
		private TableLayoutPanel panelSwitch;
		private TableLayoutPanel autoSwitch;
		private DateTimePicker dayModeStart;
		private CheckBox autoSwitchDayNight;
		private Label lblDayModeStart;
		private DateTimePicker nightModeStart;
		private Label lblNightModeStart;
		private RadioButton nightMode;
		private RadioButton dayMode;
		private TableLayoutPanel dayNightPanel;
		private CheckBox checkForUpdates;

		#region protected override void Dispose(bool disposing)

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region private void InitializeComponent()

		/// <summary>
		/// Every container's layout is suspended before children are added and resumed at the end,
		/// so layout runs once instead of per change; the placeholder Text values are replaced
		/// later by ApplyResourceStrings.
		/// </summary>
		private void InitializeComponent()
		{
			this.displayOptions = new System.Windows.Forms.TableLayoutPanel();
			this.checkForUpdates = new System.Windows.Forms.CheckBox();
			this.cboCulture = new System.Windows.Forms.ComboBox();
			this.lblLanguageText = new System.Windows.Forms.Label();
			this.promptOnExit = new System.Windows.Forms.CheckBox();
			this.startOnLastPage = new System.Windows.Forms.CheckBox();
			this.promptForEcu = new System.Windows.Forms.CheckBox();
			this.rememberWindowPosition = new System.Windows.Forms.CheckBox();
			this.sendAnonymousUsage = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.unitSettings = new System.Windows.Forms.TableLayoutPanel();
			this.defaultsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.btnMetricDefaults = new System.Windows.Forms.Button();
			this.btnEnglishDefaults = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.tabUnits = new System.Windows.Forms.TabPage();
			this.tabSkin = new System.Windows.Forms.TabPage();
			this.panelMain = new System.Windows.Forms.TableLayoutPanel();
			this.dayNightPanel = new System.Windows.Forms.TableLayoutPanel();
			this.nightMode = new System.Windows.Forms.RadioButton();
			this.dayMode = new System.Windows.Forms.RadioButton();
			this.panelSwitch = new System.Windows.Forms.TableLayoutPanel();
			this.autoSwitch = new System.Windows.Forms.TableLayoutPanel();
			this.dayModeStart = new System.Windows.Forms.DateTimePicker();
			this.autoSwitchDayNight = new System.Windows.Forms.CheckBox();
			this.lblDayModeStart = new System.Windows.Forms.Label();
			this.nightModeStart = new System.Windows.Forms.DateTimePicker();
			this.lblNightModeStart = new System.Windows.Forms.Label();
			this.displayOptions.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.defaultsPanel.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabUnits.SuspendLayout();
			this.tabSkin.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.dayNightPanel.SuspendLayout();
			this.panelSwitch.SuspendLayout();
			this.autoSwitch.SuspendLayout();
			this.SuspendLayout();
			this.displayOptions.ColumnCount = 2;
			this.displayOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.displayOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.displayOptions.Controls.Add(this.checkForUpdates, 0, 4);
			this.displayOptions.Controls.Add(this.cboCulture, 1, 3);
			this.displayOptions.Controls.Add(this.lblLanguageText, 1, 2);
			this.displayOptions.Controls.Add(this.promptOnExit, 0, 3);
			this.displayOptions.Controls.Add(this.startOnLastPage, 0, 0);
			this.displayOptions.Controls.Add(this.promptForEcu, 0, 2);
			this.displayOptions.Controls.Add(this.rememberWindowPosition, 0, 1);
			this.displayOptions.Controls.Add(this.sendAnonymousUsage, 1, 0);
			this.displayOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.displayOptions.Location = new System.Drawing.Point(2, 21);
			this.displayOptions.Margin = new System.Windows.Forms.Padding(2);
			this.displayOptions.Name = "displayOptions";
			this.displayOptions.Padding = new System.Windows.Forms.Padding(20, 3, 3, 3);
			this.displayOptions.RowCount = 6;
			this.displayOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.displayOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.displayOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.displayOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.displayOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.displayOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.displayOptions.Size = new System.Drawing.Size(701, 491);
			this.displayOptions.TabIndex = 4;
			this.checkForUpdates.AutoSize = true;
			this.checkForUpdates.Checked = true;
			this.checkForUpdates.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkForUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkForUpdates.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkForUpdates.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkForUpdates.Location = new System.Drawing.Point(23, 116);
			this.checkForUpdates.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.checkForUpdates.Name = "checkForUpdates";
			this.checkForUpdates.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.checkForUpdates.Size = new System.Drawing.Size(333, 24);
			this.checkForUpdates.TabIndex = 6;
			this.checkForUpdates.Text = "checkForUpdates";
			this.checkForUpdates.UseVisualStyleBackColor = true;
			this.cboCulture.Dock = System.Windows.Forms.DockStyle.Left;
			this.cboCulture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCulture.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.cboCulture.FormattingEnabled = true;
			this.cboCulture.Location = new System.Drawing.Point(362, 90);
			this.cboCulture.Name = "cboCulture";
			this.cboCulture.Size = new System.Drawing.Size(243, 23);
			this.cboCulture.TabIndex = 0;
			this.lblLanguageText.AutoSize = true;
			this.lblLanguageText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLanguageText.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLanguageText.Location = new System.Drawing.Point(362, 59);
			this.lblLanguageText.Name = "lblLanguageText";
			this.lblLanguageText.Size = new System.Drawing.Size(333, 28);
			this.lblLanguageText.TabIndex = 0;
			this.lblLanguageText.Text = "lblLanguageText";
			this.lblLanguageText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.promptOnExit.AutoSize = true;
			this.promptOnExit.Checked = true;
			this.promptOnExit.CheckState = System.Windows.Forms.CheckState.Checked;
			this.promptOnExit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.promptOnExit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.promptOnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.promptOnExit.Location = new System.Drawing.Point(23, 88);
			this.promptOnExit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.promptOnExit.Name = "promptOnExit";
			this.promptOnExit.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.promptOnExit.Size = new System.Drawing.Size(333, 24);
			this.promptOnExit.TabIndex = 3;
			this.promptOnExit.Text = "promptOnExit";
			this.promptOnExit.UseVisualStyleBackColor = true;
			this.startOnLastPage.AutoSize = true;
			this.startOnLastPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.startOnLastPage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.startOnLastPage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.startOnLastPage.Location = new System.Drawing.Point(23, 4);
			this.startOnLastPage.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.startOnLastPage.Name = "startOnLastPage";
			this.startOnLastPage.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.startOnLastPage.Size = new System.Drawing.Size(333, 24);
			this.startOnLastPage.TabIndex = 0;
			this.startOnLastPage.Text = "startOnLastPage";
			this.startOnLastPage.UseVisualStyleBackColor = true;
			this.promptForEcu.AutoSize = true;
			this.promptForEcu.Checked = true;
			this.promptForEcu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.promptForEcu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.promptForEcu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.promptForEcu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.promptForEcu.Location = new System.Drawing.Point(23, 60);
			this.promptForEcu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.promptForEcu.Name = "promptForEcu";
			this.promptForEcu.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.promptForEcu.Size = new System.Drawing.Size(333, 24);
			this.promptForEcu.TabIndex = 2;
			this.promptForEcu.Text = "promptForEcu";
			this.promptForEcu.UseVisualStyleBackColor = true;
			this.rememberWindowPosition.AutoSize = true;
			this.rememberWindowPosition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rememberWindowPosition.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rememberWindowPosition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rememberWindowPosition.Location = new System.Drawing.Point(23, 32);
			this.rememberWindowPosition.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.rememberWindowPosition.Name = "rememberWindowPosition";
			this.rememberWindowPosition.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.rememberWindowPosition.Size = new System.Drawing.Size(333, 24);
			this.rememberWindowPosition.TabIndex = 1;
			this.rememberWindowPosition.Text = "rememberWindowPosition";
			this.rememberWindowPosition.UseVisualStyleBackColor = true;
			this.sendAnonymousUsage.AutoSize = true;
			this.sendAnonymousUsage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sendAnonymousUsage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sendAnonymousUsage.Location = new System.Drawing.Point(362, 4);
			this.sendAnonymousUsage.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.sendAnonymousUsage.Name = "sendAnonymousUsage";
			this.sendAnonymousUsage.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.sendAnonymousUsage.Size = new System.Drawing.Size(333, 24);
			this.sendAnonymousUsage.TabIndex = 5;
			this.sendAnonymousUsage.Text = "sendAnonymousUsage";
			this.sendAnonymousUsage.UseVisualStyleBackColor = true;
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.unitSettings, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.defaultsPanel, 0, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(3, 21, 3, 3);
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(632, 438);
			this.tableLayoutPanel.TabIndex = 5;
			this.unitSettings.AutoScroll = true;
			this.unitSettings.ColumnCount = 4;
			this.unitSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.unitSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.unitSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.unitSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.unitSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.unitSettings.Location = new System.Drawing.Point(6, 24);
			this.unitSettings.Name = "unitSettings";
			this.unitSettings.RowCount = 1;
			this.unitSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.unitSettings.Size = new System.Drawing.Size(620, 361);
			this.unitSettings.TabIndex = 4;
			this.defaultsPanel.Controls.Add(this.btnMetricDefaults);
			this.defaultsPanel.Controls.Add(this.btnEnglishDefaults);
			this.defaultsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.defaultsPanel.Location = new System.Drawing.Point(6, 391);
			this.defaultsPanel.Name = "panel1";
			this.defaultsPanel.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.defaultsPanel.Size = new System.Drawing.Size(620, 41);
			this.defaultsPanel.TabIndex = 5;
			this.btnMetricDefaults.AutoSize = true;
			this.btnMetricDefaults.Location = new System.Drawing.Point(23, 3);
			this.btnMetricDefaults.Name = "btnMetricDefaults";
			this.btnMetricDefaults.Size = new System.Drawing.Size(149, 35);
			this.btnMetricDefaults.TabIndex = 0;
			this.btnMetricDefaults.Text = "btnMetricDefaults";
			this.btnMetricDefaults.UseVisualStyleBackColor = true;
			this.btnMetricDefaults.Click += new System.EventHandler(this.OnMetricDefaultsClick);
			this.btnEnglishDefaults.AutoSize = true;
			this.btnEnglishDefaults.Location = new System.Drawing.Point(181, 3);
			this.btnEnglishDefaults.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.btnEnglishDefaults.Name = "btnEnglishDefaults";
			this.btnEnglishDefaults.Size = new System.Drawing.Size(161, 35);
			this.btnEnglishDefaults.TabIndex = 1;
			this.btnEnglishDefaults.Text = "btnEnglishDefaults";
			this.btnEnglishDefaults.UseVisualStyleBackColor = true;
			this.btnEnglishDefaults.Click += new System.EventHandler(this.OnEnglishDefaultsClick);
			this.tabControl.Controls.Add(this.tabGeneral);
			this.tabControl.Controls.Add(this.tabUnits);
			this.tabControl.Controls.Add(this.tabSkin);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Margin = new System.Windows.Forms.Padding(2);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(713, 540);
			this.tabControl.TabIndex = 1;
			this.tabGeneral.Controls.Add(this.displayOptions);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Margin = new System.Windows.Forms.Padding(2);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Padding = new System.Windows.Forms.Padding(2, 21, 2, 2);
			this.tabGeneral.Size = new System.Drawing.Size(705, 514);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Text = "tabGeneral";
			this.tabGeneral.UseVisualStyleBackColor = true;
			this.tabUnits.Controls.Add(this.tableLayoutPanel);
			this.tabUnits.Location = new System.Drawing.Point(4, 22);
			this.tabUnits.Margin = new System.Windows.Forms.Padding(2);
			this.tabUnits.Name = "tabUnits";
			this.tabUnits.Padding = new System.Windows.Forms.Padding(2);
			this.tabUnits.Size = new System.Drawing.Size(636, 442);
			this.tabUnits.TabIndex = 1;
			this.tabUnits.Text = "tabUnits";
			this.tabUnits.UseVisualStyleBackColor = true;
			this.tabSkin.Controls.Add(this.panelMain);
			this.tabSkin.Location = new System.Drawing.Point(4, 22);
			this.tabSkin.Margin = new System.Windows.Forms.Padding(2);
			this.tabSkin.Name = "skinPage";
			this.tabSkin.Padding = new System.Windows.Forms.Padding(10);
			this.tabSkin.Size = new System.Drawing.Size(636, 442);
			this.tabSkin.TabIndex = 2;
			this.tabSkin.Text = "tabSkin";
			this.tabSkin.UseVisualStyleBackColor = true;
			this.panelMain.ColumnCount = 1;
			this.panelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelMain.Controls.Add(this.dayNightPanel, 0, 0);
			this.panelMain.Controls.Add(this.panelSwitch, 0, 1);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(10, 10);
			this.panelMain.Margin = new System.Windows.Forms.Padding(1);
			this.panelMain.Name = "panelMain";
			this.panelMain.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
			this.panelMain.RowCount = 2;
			this.panelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
			this.panelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelMain.Size = new System.Drawing.Size(616, 422);
			this.panelMain.TabIndex = 2;
			this.dayNightPanel.ColumnCount = 4;
			this.dayNightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.dayNightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.dayNightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.dayNightPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.dayNightPanel.Controls.Add(this.nightMode, 2, 0);
			this.dayNightPanel.Controls.Add(this.dayMode, 0, 0);
			this.dayNightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dayNightPanel.Location = new System.Drawing.Point(3, 5);
			this.dayNightPanel.Margin = new System.Windows.Forms.Padding(2);
			this.dayNightPanel.Name = "toDayNight";
			this.dayNightPanel.RowCount = 1;
			this.dayNightPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.dayNightPanel.Size = new System.Drawing.Size(610, 58);
			this.dayNightPanel.TabIndex = 7;
			this.nightMode.Appearance = Appearance.Button;
			this.nightMode.AutoSize = true;
			this.nightMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nightMode.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.nightMode.Image = global::App.Localization.Images.BitmapImage101;
			this.nightMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.nightMode.Location = new System.Drawing.Point(161, 1);
			this.nightMode.Margin = new System.Windows.Forms.Padding(1);
			this.nightMode.Name = "dayMode";
			this.nightMode.Size = new System.Drawing.Size(148, 56);
			this.nightMode.TabIndex = 1;
			this.nightMode.Text = "skinNight";
			this.nightMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.nightMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.nightMode.UseVisualStyleBackColor = true;
			this.dayMode.Appearance = Appearance.Button;
			this.dayMode.AutoSize = true;
			this.dayMode.Checked = true;
			this.dayMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dayMode.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.dayMode.Image = global::App.Localization.Images.BitmapImage041;
			this.dayMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dayMode.Location = new System.Drawing.Point(1, 1);
			this.dayMode.Margin = new System.Windows.Forms.Padding(1);
			this.dayMode.Name = "nightMode";
			this.dayMode.Size = new System.Drawing.Size(148, 56);
			this.dayMode.TabIndex = 0;
			this.dayMode.TabStop = true;
			this.dayMode.Text = "skinDay";
			this.dayMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dayMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.dayMode.UseVisualStyleBackColor = true;
			this.panelSwitch.ColumnCount = 1;
			this.panelSwitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelSwitch.Controls.Add(this.autoSwitch, 0, 0);
			this.panelSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSwitch.Location = new System.Drawing.Point(2, 66);
			this.panelSwitch.Margin = new System.Windows.Forms.Padding(1);
			this.panelSwitch.Name = "panelSwitch";
			this.panelSwitch.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.panelSwitch.RowCount = 2;
			this.panelSwitch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 104F));
			this.panelSwitch.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSwitch.Size = new System.Drawing.Size(612, 352);
			this.panelSwitch.TabIndex = 7;
			this.autoSwitch.ColumnCount = 2;
			this.autoSwitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.autoSwitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.autoSwitch.Controls.Add(this.dayModeStart, 0, 2);
			this.autoSwitch.Controls.Add(this.autoSwitchDayNight, 0, 0);
			this.autoSwitch.Controls.Add(this.lblDayModeStart, 0, 1);
			this.autoSwitch.Controls.Add(this.nightModeStart, 1, 2);
			this.autoSwitch.Controls.Add(this.lblNightModeStart, 1, 1);
			this.autoSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.autoSwitch.Location = new System.Drawing.Point(1, 6);
			this.autoSwitch.Margin = new System.Windows.Forms.Padding(1);
			this.autoSwitch.Name = "autoSwitch";
			this.autoSwitch.RowCount = 3;
			this.autoSwitch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.autoSwitch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.autoSwitch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.autoSwitch.Size = new System.Drawing.Size(610, 102);
			this.autoSwitch.TabIndex = 6;
			this.dayModeStart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dayModeStart.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.dayModeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dayModeStart.Location = new System.Drawing.Point(1, 69);
			this.dayModeStart.Margin = new System.Windows.Forms.Padding(1);
			this.dayModeStart.Name = "dayModeStart";
			this.dayModeStart.ShowUpDown = true;
			this.dayModeStart.Size = new System.Drawing.Size(303, 26);
			this.dayModeStart.TabIndex = 4;
			this.autoSwitchDayNight.AutoSize = true;
			this.autoSwitch.SetColumnSpan(this.autoSwitchDayNight, 2);
			this.autoSwitchDayNight.Dock = System.Windows.Forms.DockStyle.Left;
			this.autoSwitchDayNight.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.autoSwitchDayNight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.autoSwitchDayNight.Location = new System.Drawing.Point(1, 1);
			this.autoSwitchDayNight.Margin = new System.Windows.Forms.Padding(1);
			this.autoSwitchDayNight.Name = "autoSwitchDayNight";
			this.autoSwitchDayNight.Size = new System.Drawing.Size(173, 32);
			this.autoSwitchDayNight.TabIndex = 3;
			this.autoSwitchDayNight.Text = "autoSwitchDayNight";
			this.autoSwitchDayNight.UseVisualStyleBackColor = true;
			this.autoSwitchDayNight.CheckedChanged += new System.EventHandler(this.OnAutoSwitchDayNightCheckedChanged);
			this.lblDayModeStart.AutoSize = true;
			this.lblDayModeStart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDayModeStart.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.lblDayModeStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDayModeStart.Location = new System.Drawing.Point(0, 34);
			this.lblDayModeStart.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.lblDayModeStart.Name = "lblDayModeStart";
			this.lblDayModeStart.Size = new System.Drawing.Size(304, 34);
			this.lblDayModeStart.TabIndex = 6;
			this.lblDayModeStart.Text = "dayModeStart";
			this.lblDayModeStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nightModeStart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nightModeStart.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.nightModeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.nightModeStart.Location = new System.Drawing.Point(306, 69);
			this.nightModeStart.Margin = new System.Windows.Forms.Padding(1);
			this.nightModeStart.Name = "nightModeStart";
			this.nightModeStart.ShowUpDown = true;
			this.nightModeStart.Size = new System.Drawing.Size(303, 26);
			this.nightModeStart.TabIndex = 5;
			this.lblNightModeStart.AutoSize = true;
			this.lblNightModeStart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNightModeStart.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.lblNightModeStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblNightModeStart.Location = new System.Drawing.Point(305, 34);
			this.lblNightModeStart.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.lblNightModeStart.Name = "lblNightModeStart";
			this.lblNightModeStart.Size = new System.Drawing.Size(304, 34);
			this.lblNightModeStart.TabIndex = 7;
			this.lblNightModeStart.Text = "nightModeStart";
			this.lblNightModeStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl);
			this.Name = "preferencesPage";
			this.Size = new System.Drawing.Size(713, 540);
			this.displayOptions.ResumeLayout(false);
			this.displayOptions.PerformLayout();
			this.tableLayoutPanel.ResumeLayout(false);
			this.defaultsPanel.ResumeLayout(false);
			this.defaultsPanel.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabUnits.ResumeLayout(false);
			this.tabSkin.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.dayNightPanel.ResumeLayout(false);
			this.dayNightPanel.PerformLayout();
			this.panelSwitch.ResumeLayout(false);
			this.autoSwitch.ResumeLayout(false);
			this.autoSwitch.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region public string TitleText

		public string TitleText
		{
			get
			{
				return Strings.PreferenceEditorCaption;
			}
		}

		#endregion

		#region public Icon Icon

		public Icon Icon
		{
			get
			{
				return global::App.Localization.Images.IconImage126;
			}
		}

		#endregion

		#region private class UnitItem

		/// <summary>
		/// A combo box shows an item through ToString, so wrapping a UnitOption here makes the list
		/// display its GetDisplayName while keeping the option itself.
		/// </summary>
		private class UnitItem
		{
			private UnitOption unit;

			#region constructor

			public UnitItem(UnitOption unitSetting)
			{
				this.Unit = unitSetting;
			}

			#endregion

			#region public UnitOption Unit { get; private set; }

			public UnitOption Unit
			{
				get { return this.unit; }
				private set { this.unit = value; }
			}

			#endregion

			#region public override string ToString()

			public override string ToString()
			{
				return this.Unit.GetDisplayName();
			}

			#endregion

			#region public static UnitItem[] CreateItems(UnitOption[] units)

			/// <summary>
			/// Items keep the input order, so item index matches option index; an empty array
			/// yields an empty list.
			/// </summary>
			public static UnitItem[] CreateItems(UnitOption[] units)
			{
				var items = new List<UnitItem>(units.Length);
				foreach (var unitSetting in units)
				{
					items.Add(new UnitItem(unitSetting));
				}
				return items.ToArray();
			}

			#endregion
		}

		#endregion
	}
}
