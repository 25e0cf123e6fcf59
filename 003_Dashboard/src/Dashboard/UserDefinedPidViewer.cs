/*
 * Shows the user-defined PIDs in a list with a toolbar to add, edit, delete, import and export
 * them. Each toolbar handler reads the list's selected item and opens a modal editor, picker or
 * file dialog. It then calls static ItemCatalog methods to change and persist the catalog, and
 * finally refreshes the list. Exceptions from any handler are caught and shown on the app
 * context's error banner instead of propagating. The constructor calls InitializeComponent first
 * because resource strings, binding and event hookup all use the controls it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using App;
using App.Localization;
using Core;
using Forms2;
using WelmeBex;
using WelmeBex.Controls.Common;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Dashboard {

	public class UserDefinedPidViewer: UserControl, IHasDisplayOptions, IApplyResources {

		/// <summary>
		/// Set once in the constructor; the list binding, both popup dialogs and ShowException all
		/// depend on it.
		/// </summary>
		private IAppContext _mainForm;

		private IContainer _components;
		private ToolStripContainer _toolStripContainer;
		private ToolStrip _toolStrip;
		private ToolStripButton _pidAddButton;
		private ToolStripButton _pidDeleteButton;
		private ToolStripSeparator _toolStripSeparator1;
		private ToolStripButton _pidEditButton;
		private ToolStripSeparator _toolStripSeparator2;
		private ToolStripButton _pidImportButton;
		private ToolStripButton _pidExportButton;
		private FolderBrowserDialog _exportPIDFolderDialog;
		private OpenFileDialog _importPIDFilesDialog;
		private ItemListPanel _pidListBox;

		public UserDefinedPidViewer(IAppContext mainForm) {

			InitializeComponent();

			ApplyResourceStrings();

			_mainForm = mainForm;
			// Binding comes before the first refresh in UpdateButtonsEnabled, so the list is
			// filled from this context.
			_pidListBox.Bind(mainForm);

			UpdateButtonsEnabled();

			_pidListBox.SelectionChanged += OnPIDListBoxSelectedIndexChanged;
			_pidListBox.ItemDoubleClicked += OnPIDListBoxItemDoubleClick;
		}

		#region Event Handlers

		private void OnAddButtonClick(object sender, EventArgs e) {
			try {
				ShowPIDEditor(null);
			}
			catch (Exception ex) {
				ShowException(ex);
			}
		}

		private void OnDeleteButtonClick(object sender, EventArgs e) {
			try {
				BrowseItem pid = _pidListBox.SelectedItem;
				// With no selection the click does nothing.
				if ((pid != null)) {
					if (DialogResult.Yes == MessageBox.Show(
							this,
							Strings.DeleteSelectedItemMessage,
							Strings.DeleteDashboardControlCaption,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question)) {
						// The deletion is persisted with SaveDashboards before the list is
						// refreshed.
						ItemCatalog.DeleteUserDefinedPID(pid);
						ItemCatalog.SaveDashboards();

						UpdateButtonsEnabled();
					}
				}
			}
			catch (Exception ex) {
				ShowException(ex);
			}
		}

		private void OnEditButtonClick(object sender, EventArgs e) {
			try {
				BrowseItem pid = _pidListBox.SelectedItem;
				if ((pid != null)) {
					ShowPIDEditor(pid);
				}
			}
			catch (Exception ex) {
				ShowException(ex);
			}
		}

		private void OnPIDListBoxSelectedIndexChanged(object sender, EventArgs e) {
			try {
				// Edit, Delete and Export share one enabled state, true only while an item is
				// selected; Add and Import stay enabled.
				_pidEditButton.Enabled = _pidListBox.SelectedItem != null;
				_pidDeleteButton.Enabled = _pidEditButton.Enabled;
				_pidExportButton.Enabled = _pidEditButton.Enabled;
			}
			catch (Exception ex) {
				ShowException(ex);
			}
		}

		private void OnPIDListBoxItemDoubleClick(object sender, ListBoxItemEventArgs e) {
			try {
				// Double-click reuses the edit path, so it opens the editor on the current
				// selection or does nothing if there is none.
				OnEditButtonClick(sender, e);
			}
			catch (Exception ex) {
				ShowException(ex);
			}
		}

		private void OnImportButtonClick(object sender, EventArgs e) {
			try {
				using (DialogHost popup = new DialogHost()) {
					PidImporter choice = new PidImporter();
					choice.LoadItems(_mainForm);

					popup.SetContent(choice);

					if (popup.ShowDialog(this) == DialogResult.OK) {
						// On imports the items chosen in the picker, Off asks for a file, and any
						// other value does nothing.
						Toggle screenChoice = choice.ImportSource;
						if (screenChoice == Toggle.On) {
							IEnumerable<ManufacturedItem> pids = choice.SelectedItems;
							foreach (BrowseItem pid in pids) {
								// When AddUserDefinedPID returns false, the picked item is skipped
								// without a prompt, unlike the file branch below.
								if (ItemCatalog.AddUserDefinedPID(pid)) {
									ItemCatalog.SaveUserDefinedPID(pid, true);
									ItemCatalog.UpdateUserDefinedPID(pid);
									UpdateButtonsEnabled();
								}
							}
						}
						else if (screenChoice == Toggle.Off) {
							// The desktop is used only while InitialDirectory is empty, so a
							// directory assigned earlier is kept.
							if (string.IsNullOrEmpty(_importPIDFilesDialog.InitialDirectory)) {
								_importPIDFilesDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
							}
							_importPIDFilesDialog.DefaultExt = ItemCatalog.FileExtension;
							// The localized filter is a format string that receives the catalog
							// file extension.
							_importPIDFilesDialog.Filter = string.Format(Strings.PIDImportFileFilter,
								ItemCatalog.FileExtension);
							if (_importPIDFilesDialog.ShowDialog(this) == DialogResult.OK) {
								BrowseItem pid = ItemCatalog.LoadUserDefinedPID(_importPIDFilesDialog.FileName);
								if ((pid != null)) {
									if (ItemCatalog.AddUserDefinedPID(pid)) {
										ItemCatalog.SaveUserDefinedPID(pid, true);
										UpdateButtonsEnabled();
									}
									else {
										if (DialogResult.Yes == MessageBox.Show(
												this,
												Strings.OverwriteExistingUserDefinedPIDMessage,
												Strings.OverwriteQuestion,
												MessageBoxButtons.YesNo,
												MessageBoxIcon.Question)) {
											// Overwriting copies the loaded values onto the
											// existing catalog entry with SetValues, so that
											// instance stays the one in the catalog.
											BrowseItem existingPID = ItemCatalog.GetUserDefinedPID(pid);
											existingPID.SetValues(pid);
											ItemCatalog.UpdateUserDefinedPID(existingPID);
											ItemCatalog.SaveDashboards();
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex) {
				ShowException(ex);
			}
		}

		private void OnExportButtonClick(object sender, EventArgs e) {
			try {
				BrowseItem pid = _pidListBox.SelectedItem;
				if ((pid != null)) {
					if (_exportPIDFolderDialog.ShowDialog(this) == DialogResult.OK) {
						// The selected PID is exported into the folder the user picked; cancelling
						// exports nothing.
						ItemCatalog.ExportUserDefinedPID(pid, _exportPIDFolderDialog.SelectedPath);
					}
				}
			}
			catch (Exception ex) {
				ShowException(ex);
			}
		}

		#endregion

		/// <summary>
		/// Replaces the button texts assigned in InitializeComponent with localized strings.
		/// </summary>
		public void ApplyResourceStrings() {
			_pidAddButton.Text = Strings.AddText;
			_pidDeleteButton.Text = Strings.DeleteText;
			_pidEditButton.Text = Strings.EditText;
			_pidImportButton.Text = Strings.ImportText;
			_pidExportButton.Text = Strings.ExportText;
		}

		private void ShowException(Exception ex) {
			_mainForm.ErrorBanner.DisplayError(ex);
		}

		/// <summary>
		/// A null value creates a new PID, which is saved with SaveUserDefinedPID; a non-null value
		/// is edited in place, updated and saved with SaveDashboards. Cancelling, or a null
		/// CurrentPid, leaves the catalog unchanged. Because of the "as" cast, a BrowseItem that is
		/// not a ManufacturedItem reaches the editor as null.
		/// </summary>
		private void ShowPIDEditor(BrowseItem value) {
			using (DialogHost popup = new DialogHost()) {
				PidEditorControl editorControl = new PidEditorControl();
				editorControl.Load(_mainForm, value as ManufacturedItem);
				IEditorPanel editor = editorControl;
				popup.SetContent((Control)editor);
				if (popup.ShowDialog(this) == DialogResult.OK) {
					BrowseItem pid = editor.CurrentPid;
					if ((pid != null)) {
						if (value != null) {
							value.SetValues(pid);
							ItemCatalog.UpdateUserDefinedPID(value);
							ItemCatalog.SaveDashboards();
						}
						else {
							ItemCatalog.SaveUserDefinedPID(pid, true);
						}
						UpdateButtonsEnabled();
					}
				}
			}
		}

		/// <summary>
		/// Only reloads the list; button enabling is handled by the selection-changed handler.
		/// </summary>
		private void UpdateButtonsEnabled() {
			_pidListBox.RefreshItems(true);
		}

		#region IHasDisplayOptions Members

		public Icon Icon {
			get { return null; }
		}

		public string TitleText {
			get { return Strings.UserDefinedPIDViewerCaption; }
		}

		#endregion

		protected override void Dispose(bool disposing) {
			if (disposing && _components != null) {
				_components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the list panel filling the container's content area and the toolbar in its top
		/// panel. Delete, Edit and Export start disabled until a selection enables them, and layout
		/// is suspended while the tree is built.
		/// </summary>
		private void InitializeComponent() {
			_toolStripContainer = new ToolStripContainer();
			_pidListBox = new ItemListPanel();
			_toolStrip = new ToolStrip();
			_pidAddButton = new ToolStripButton();
			_pidDeleteButton = new ToolStripButton();
			_toolStripSeparator1 = new ToolStripSeparator();
			_pidEditButton = new ToolStripButton();
			_toolStripSeparator2 = new ToolStripSeparator();
			_pidImportButton = new ToolStripButton();
			_pidExportButton = new ToolStripButton();
			_exportPIDFolderDialog = new FolderBrowserDialog();
			_importPIDFilesDialog = new OpenFileDialog();
			_toolStripContainer.ContentPanel.SuspendLayout();
			_toolStripContainer.TopToolStripPanel.SuspendLayout();
			_toolStripContainer.SuspendLayout();
			_toolStrip.SuspendLayout();
			SuspendLayout();

			_toolStripContainer.ContentPanel.Controls.Add(_pidListBox);
			_toolStripContainer.ContentPanel.Margin = new Padding(4, 4, 4, 4);
			_toolStripContainer.ContentPanel.Size = new Size(727, 325);
			_toolStripContainer.Dock = DockStyle.Fill;
			_toolStripContainer.Location = new Point(0, 0);
			_toolStripContainer.Margin = new Padding(4, 4, 4, 4);
			_toolStripContainer.Name = PayloadLoader.DecodeText093();
			_toolStripContainer.Size = new Size(727, 350);
			_toolStripContainer.TabIndex = 0;
			_toolStripContainer.TopToolStripPanel.Controls.Add(_toolStrip);

			_pidListBox.Dock = DockStyle.Fill;
			_pidListBox.Location = new Point(0, 0);
			_pidListBox.Margin = new Padding(5, 5, 5, 5);
			_pidListBox.Name = PayloadLoader.TextSegment093();
			_pidListBox.Size = new Size(727, 325);
			_pidListBox.TabIndex = 0;

			_toolStrip.Dock = DockStyle.None;
			_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			_toolStrip.Items.AddRange(new ToolStripItem[] {
				_pidAddButton,
				_pidDeleteButton,
				_toolStripSeparator1,
				_pidEditButton,
				_toolStripSeparator2,
				_pidImportButton,
				_pidExportButton});
			_toolStrip.Location = new Point(0, 0);
			_toolStrip.Name = PayloadLoader.DecodeText101();
			_toolStrip.Size = new Size(727, 25);
			_toolStrip.Stretch = true;
			_toolStrip.TabIndex = 0;

			_pidAddButton.Image = Images.BitmapImage003;
			_pidAddButton.ImageTransparentColor = Color.Magenta;
			_pidAddButton.Name = PayloadLoader.DecodeText199();
			_pidAddButton.Size = new Size(49, 22);
			_pidAddButton.Text = PayloadLoader.DecodeText200();
			_pidAddButton.Click += OnAddButtonClick;

			_pidDeleteButton.Enabled = false;
			_pidDeleteButton.Image = Images.BitmapImage044;
			_pidDeleteButton.ImageTransparentColor = Color.Magenta;
			_pidDeleteButton.Name = PayloadLoader.DecodeText201();
			_pidDeleteButton.Size = new Size(60, 22);
			_pidDeleteButton.Text = PayloadLoader.DecodeText202();
			_pidDeleteButton.Click += OnDeleteButtonClick;

			_toolStripSeparator1.Name = PayloadLoader.DecodeText108();
			_toolStripSeparator1.Size = new Size(6, 25);

			_pidEditButton.Enabled = false;
			_pidEditButton.Image = Images.BitmapImage056;
			_pidEditButton.ImageTransparentColor = Color.Magenta;
			_pidEditButton.Name = PayloadLoader.DecodeTextAt8594Len38();
			_pidEditButton.Size = new Size(47, 22);
			_pidEditButton.Text = PayloadLoader.Read1536Len8();
			_pidEditButton.Click += OnEditButtonClick;

			_toolStripSeparator2.Name = PayloadLoader.DecodeText111();
			_toolStripSeparator2.Size = new Size(6, 25);

			_pidImportButton.Image = Images.BitmapImage078;
			_pidImportButton.ImageTransparentColor = Color.Magenta;
			_pidImportButton.Name = PayloadLoader.DecodeTextAt69088Len42();
			_pidImportButton.Size = new Size(63, 22);
			_pidImportButton.Text = PayloadLoader.ReadSegment514Of12();
			_pidImportButton.Click += OnImportButtonClick;

			_pidExportButton.Enabled = false;
			_pidExportButton.Image = Images.BitmapImage064;
			_pidExportButton.ImageTransparentColor = Color.Magenta;
			_pidExportButton.Name = PayloadLoader.Read8322Len42();
			_pidExportButton.Size = new Size(60, 22);
			_pidExportButton.Text = PayloadLoader.DecodeText107();
			_pidExportButton.Click += OnExportButtonClick;

			AutoScaleDimensions = new SizeF(8f, 16f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_toolStripContainer);
			Margin = new Padding(4, 4, 4, 4);
			Name = PayloadLoader.DecodeTextAt43614Len40();
			Size = new Size(727, 350);

			_toolStripContainer.ContentPanel.ResumeLayout(false);
			_toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			_toolStripContainer.TopToolStripPanel.PerformLayout();
			_toolStripContainer.ResumeLayout(false);
			_toolStripContainer.PerformLayout();
			_toolStrip.ResumeLayout(false);
			_toolStrip.PerformLayout();
			ResumeLayout(false);
		}
	}
}
