using Core;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Dashboard
{
	public partial class PreferencesPanel : UserControl, IHasDisplayOptions, IApplyResources
	{
		public PreferencesPanel(IAppContext editedPreferencesObserved)
		{
			this.unitComboBoxes = new Dictionary<UnitCategory, ComboBox>();

			this.InitializeComponent();

			this.ApplyResourceStrings();

			this.appContext = editedPreferencesObserved;

			this.LoadPreferences();
		}

		#region public void SaveSettings()

		public void SaveSettings()
		{
			bool shouldReloadObd = false;

			this.appContext.Toolbar.Search.RememberState = this.startOnLastPage.Checked;
			this.appContext.Toolbar.Search.RememberLayout = this.rememberWindowPosition.Checked;
			this.appContext.Toolbar.General.Visible = this.promptForEcu.Checked;
			this.appContext.Toolbar.Editor.ConfirmExit = this.promptOnExit.Checked;
			this.appContext.Toolbar.Editor.SendAnonymousUsageDetails = this.sendAnonymousUsage.Checked;
			this.appContext.Toolbar.Editor.CheckForUpdates = this.checkForUpdates.Checked;

			var selectedCulture = (CultureSetting)this.cboCulture.SelectedItem;
			if (!selectedCulture.CultureInfo.Equals(this.appContext.Toolbar.Editor.Culture))
			{
				this.appContext.Toolbar.Editor.Culture = selectedCulture.CultureInfo;
				shouldReloadObd = true;
				Localization.SetCulture(this.appContext.Toolbar.Editor.Culture);
				this.appContext.Localizer.ApplyCulture(this.appContext.Toolbar.Editor.Culture);
				this.appContext.Refresher.Refresh();
			}

			bool isChangeMade = false;

			var edited = this.appContext.Toolbar.Recent.Document;
			foreach (var onePair in this.unitComboBoxes)
			{
				var selectionEnumValue = onePair.Key;
				var comboBox = onePair.Value;
				var selectedSettingEnumValue = selectionEnumValue.GetOptions().ElementAt(comboBox.SelectedIndex);
				isChangeMade |= edited.SetUnit(selectionEnumValue.GetSettingKey(), selectedSettingEnumValue);
			}

			if (isChangeMade)
			{
				this.appContext.Obd.GetUnitRepository().Save(edited);
			}

			shouldReloadObd |= isChangeMade;

			this.appContext.Toolbar.Editor.Unit = this.dayMode.Checked ? ThemeMode.Day : ThemeMode.Night;
			this.appContext.Toolbar.Editor.Layout.StartTime = this.dayModeStart.Value;
			this.appContext.Toolbar.Editor.Layout.EndTime = this.nightModeStart.Value;
			this.appContext.Toolbar.Editor.Layout.IsEnabled = this.autoSwitchDayNight.Checked;

			if (shouldReloadObd)
			{
				MessageBox.Show(this, string.Format(Strings.ApplicationRestartRequireMessage, MainForm.AppTitle), Strings.ApplicationRestartRequireCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		#endregion

		#region public void ApplyResourceStrings()

		public void ApplyResourceStrings()
		{
			this.sendAnonymousUsage.Text = Strings.SendAnonymousUsageText;
			this.promptOnExit.Text = Strings.PromptOnExitText;
			this.startOnLastPage.Text = Strings.RememberLastPageText;
			this.promptForEcu.Text = Strings.PromptForEcuText;
			this.rememberWindowPosition.Text = Strings.RememberWindowLayoutText;
			this.lblLanguageText.Text = Strings.LanguageText;
			this.tabGeneral.Text = Strings.GeneralText;
			this.tabUnits.Text = Strings.UnitsText;
			this.btnEnglishDefaults.Text = Strings.SetToEnglishText;
			this.btnMetricDefaults.Text = Strings.SetToMetricText;
			this.checkForUpdates.Text = Strings.AutomaticallyCheckForUpdatesText;
			this.tabSkin.Text = Strings.SkinText;
			this.autoSwitchDayNight.Text = Strings.AutoSwitchDayNightText;
			this.lblDayModeStart.Text = Strings.DayStartText;
			this.lblNightModeStart.Text = Strings.NightStartText;
			this.nightMode.Text = Strings.NightText;
			this.dayMode.Text = Strings.DayText;
		}

		#endregion

		#region private void LoadPreferences()

		private void LoadPreferences()
		{
			this.startOnLastPage.Checked = this.appContext.Toolbar.Search.RememberState;
			this.rememberWindowPosition.Checked = this.appContext.Toolbar.Search.RememberLayout;
			this.promptForEcu.Checked = this.appContext.Toolbar.General.Visible;
			this.promptOnExit.Checked = this.appContext.Toolbar.Editor.ConfirmExit;
			this.sendAnonymousUsage.Checked = this.appContext.Toolbar.Editor.SendAnonymousUsageDetails;
			this.checkForUpdates.Checked = this.appContext.Toolbar.Editor.CheckForUpdates;
			this.BuildUnitSettings();

			if (this.appContext.Obd.GetLicense().IsRestricted())
			{
				this.tabUnits.Enabled = false;
			}

			this.cboCulture.Items.Clear();
			foreach (var cultureSetting in Localization.CultureSettings)
			{
				this.cboCulture.Items.Add(cultureSetting);

				if (cultureSetting.CultureInfo.Equals(this.appContext.Toolbar.Editor.Culture))
				{
					this.cboCulture.SelectedItem = cultureSetting;
				}
			}

			if (this.cboCulture.SelectedItem == null)
			{
				this.cboCulture.SelectedIndex = 0;
			}

			this.dayMode.Checked = this.appContext.Toolbar.Editor.Unit == ThemeMode.Day;
			this.nightMode.Checked = this.appContext.Toolbar.Editor.Unit == ThemeMode.Night;
			var isAutoSwitchDayNightChecked = this.appContext.Toolbar.Editor.Layout.IsEnabled;
			this.nightMode.Enabled = !isAutoSwitchDayNightChecked;
			this.dayMode.Enabled = !isAutoSwitchDayNightChecked;
			this.autoSwitchDayNight.Checked = isAutoSwitchDayNightChecked;
			this.dayModeStart.Value = this.appContext.Toolbar.Editor.Layout.StartTime;
			this.nightModeStart.Value = this.appContext.Toolbar.Editor.Layout.EndTime;
		}

		#endregion

		#region private void BuildUnitSettings()

		private void BuildUnitSettings()
		{
			var unitSettingsEnumValues = UnitCategories.GetAll();

			this.unitSettings.SuspendLayout();
			this.unitSettings.RowCount = unitSettingsEnumValues.Length;

			int i = 0;
			var halfRowCount = unitSettingsEnumValues.Length / 2;

			foreach (var enumValue in unitSettingsEnumValues)
			{
				var isOnTheRight = i >= halfRowCount;
				if (i > 0 && !isOnTheRight)
				{
					this.unitSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
				}

				var columnNumber = isOnTheRight ? 2 : 0;
				var rowNumber = i - (isOnTheRight ? halfRowCount + 1 : 0);
				var label = new Label
				{
					AutoSize = true,
					Text = ResourceUtilities.GetDescription(enumValue.GetSettingKey()),
					TextAlign = System.Drawing.ContentAlignment.MiddleRight,
					Dock = DockStyle.Fill,
					Padding = new Padding(20, 0, 0, 0)
				};

				this.unitSettings.Controls.Add(label, columnNumber, rowNumber);

				var comboBox = new ComboBox
				{
					DropDownStyle = ComboBoxStyle.DropDownList,
					Dock = DockStyle.Left,
					Size = new System.Drawing.Size(150, 23)
				};
				this.unitComboBoxes.Add(enumValue, comboBox);

				comboBox.Items.AddRange(
					PreferencesPanel.UnitItem.CreateItems(enumValue.GetOptions().ToArray())
					);

				this.unitSettings.Controls.Add(comboBox, columnNumber + 1, rowNumber);

				i++;
			}

			this.unitSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.unitSettings.RowStyles[0].SizeType = SizeType.Absolute;
			this.unitSettings.RowStyles[0].Height = 28f;

			this.unitSettings.ResumeLayout();

			this.ShowUnits(this.appContext.Toolbar.Recent.Document);
		}

		#endregion

		#region private void ShowUnits(StorageDocument edited)

		private void ShowUnits(StorageDocument edited)
		{
			foreach (var onePair in this.unitComboBoxes)
			{
				var enumValue = onePair.Key;
				var combo = onePair.Value;
				combo.SelectedIndex = enumValue.GetOptions().ToList().IndexOf(edited.GetUnit(enumValue));
			}
		}

		#endregion

		#region private void ShowError(Exception ex)

		private void ShowError(Exception ex)
		{
			MessageBox.Show(this, ex.Message, Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		#region private void OnMetricDefaultsClick(object sender, EventArgs e)

		private void OnMetricDefaultsClick(object sender, EventArgs e)
		{
			try
			{
				this.ShowUnits(StorageDocument.CreateMetricDefaults());
			}
			catch (Exception ex)
			{
				this.ShowError(ex);
			}
		}

		#endregion

		#region private void OnEnglishDefaultsClick(object sender, EventArgs e)

		private void OnEnglishDefaultsClick(object sender, EventArgs e)
		{
			try
			{
				this.ShowUnits(StorageDocument.CreateEnglishDefaults());
			}
			catch (Exception ex)
			{
				this.ShowError(ex);
			}
		}

		#endregion

		#region private void OnAutoSwitchDayNightCheckedChanged(object sender, EventArgs e)

		private void OnAutoSwitchDayNightCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.nightMode.Enabled = !this.autoSwitchDayNight.Checked;
				this.dayMode.Enabled = !this.autoSwitchDayNight.Checked;
			}
			catch (Exception ex)
			{
				this.ShowError(ex);
			}
		}

		#endregion
	}
}
