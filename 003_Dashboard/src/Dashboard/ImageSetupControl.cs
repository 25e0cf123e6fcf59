/*
 * Dialog content for editing an image background: a drop-down of every ImageLayout value, a path
 * box with a browse button, and a check box choosing whether the image is embedded. ImagePath,
 * Layout and SourceMode each keep a field and its control in step both ways. The setters update
 * the control, and the control's change handler writes back to the field, so ImageItemEditor can
 * set values before the dialog opens and read them after OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Dashboard
{
    public class ImageSetupControl : UserControl, IHasDisplayOptions, IApplyResources
    {
        private string imageFile;
        private ImageLayout imageLayout;
        private ExportMode _imageBinarySaverType;
        private IContainer components;
        private Label _imageLayoutLabel;
        private ComboBox _imageLayoutComboBox;
        private Label _imageFileLabel;
        private TextBox _imageFileTextBox;
        private Button _browseButton;
        private CheckBox _embedFileCheckBox;

        public ImageSetupControl() {

            InitializeComponent();
            ApplyResourceStrings();

            // The items come straight from Enum.GetValues, and the Layout setter searches them to
            // find the index to select.
            _imageLayoutComboBox.Items.Clear();

            foreach (ImageLayout item in Enum.GetValues(typeof(ImageLayout)))
            {
                _imageLayoutComboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// Setting the text box raises TextChanged when the text differs, and the handler copies
        /// that text back into the field.
        /// </summary>
        public string ImagePath {
            get {
                return imageFile;
            }
            set
            {
                imageFile = value;
                _imageFileTextBox.Text = imageFile;
            }
        }

		/// <summary>
		/// Selecting the index raises SelectedIndexChanged, which stores the same value again. A
		/// value not found among the items leaves the selection as it was, while the field still
		/// takes the new value.
		/// </summary>
		public ImageLayout Layout {
			get {
				return imageLayout;
			}
			set {
				imageLayout = value;
				for (var i = 0; i < _imageLayoutComboBox.Items.Count; i++) {
					if ((ImageLayout)_imageLayoutComboBox.Items[i] == imageLayout) {
						_imageLayoutComboBox.SelectedIndex = i;
						break;
					}
				}
			}
		}

        /// <summary>
        /// The check box only shows whether the mode is Binary; toggling it afterwards sets the
        /// field to Binary or FilePath.
        /// </summary>
        public ExportMode SourceMode
        {
            get
            {
                return _imageBinarySaverType;
            }
            set
            {
                _imageBinarySaverType = value;
                _embedFileCheckBox.Checked = _imageBinarySaverType == ExportMode.Binary;
            }
        }

        public void ApplyResourceStrings() {
            _imageLayoutLabel.Text = Strings.ImageLayoutText;
            _imageFileLabel.Text = Strings.ImageFileText;
            _browseButton.Text = Strings.BrowseText;
            _embedFileCheckBox.Text = Strings.EmbedImageInDashboardFileText;
        }

        /// <summary>
        /// Errors are shown in a message box, since this control holds no app context for an error
        /// banner.
        /// </summary>
        private void DisplayError(Exception ex) {
            MessageBox.Show(ex.Message, Strings.ErrorCaption);
        }

        /// <summary>
        /// The chosen path goes through ImagePath, so the field and the text box change together;
        /// cancelling the dialog leaves both unchanged.
        /// </summary>
        private void _browseButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (var fileDialog = new OpenFileDialog())
                {
                    fileDialog.Filter = PayloadLoader.ReadText68418Len100();
                    if (fileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        ImagePath = fileDialog.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void _imageTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                imageLayout = (ImageLayout)_imageLayoutComboBox.SelectedItem;
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void _imageFileTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                imageFile = _imageFileTextBox.Text;
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void _embedFileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (_embedFileCheckBox.Checked)
                {
                    _imageBinarySaverType = ExportMode.Binary;
                }
                else
                {
                    _imageBinarySaverType = ExportMode.FilePath;
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        public string TitleText {
            get {
                return Strings.ImageSetupCaption;
            }
        }

        public Icon Icon
        {
            get
            {
                return null;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            _imageLayoutLabel = new Label();
            _imageLayoutComboBox = new ComboBox();
            _imageFileLabel = new Label();
            _imageFileTextBox = new TextBox();
            _browseButton = new Button();
            _embedFileCheckBox = new CheckBox();
            SuspendLayout();
            _imageLayoutLabel.AutoSize = true;
            _imageLayoutLabel.Location = new Point(20, 28);
            _imageLayoutLabel.Margin = new Padding(4, 0, 4, 0);
            _imageLayoutLabel.Name = PayloadLoader.ReadText66774Len32();
            _imageLayoutLabel.Size = new Size(71, 13);
            _imageLayoutLabel.TabIndex = 0;
            _imageLayoutLabel.Text = PayloadLoader.ReadText16396Len24();
            _imageLayoutComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _imageLayoutComboBox.FormattingEnabled = true;
            _imageLayoutComboBox.Location = new Point(123, 25);
            _imageLayoutComboBox.Margin = new Padding(4, 4, 4, 4);
            _imageLayoutComboBox.Name = PayloadLoader.ReadText43882Len38();
            _imageLayoutComboBox.Size = new Size(184, 24);
            _imageLayoutComboBox.TabIndex = 1;
            _imageLayoutComboBox.SelectedIndexChanged += _imageTypeComboBox_SelectedIndexChanged;
            _imageFileLabel.AutoSize = true;
            _imageFileLabel.Location = new Point(41, 75);
            _imageFileLabel.Margin = new Padding(4, 0, 4, 0);
            _imageFileLabel.Name = PayloadLoader.ReadText64946Len28();
            _imageFileLabel.Size = new Size(55, 13);
            _imageFileLabel.TabIndex = 2;
            _imageFileLabel.Text = PayloadLoader.ReadText64600Len20();
            _imageFileTextBox.Location = new Point(123, 71);
            _imageFileTextBox.Margin = new Padding(4, 4, 4, 4);
            _imageFileTextBox.Name = PayloadLoader.ReadText64138Len32();
            _imageFileTextBox.Size = new Size(337, 20);
            _imageFileTextBox.TabIndex = 3;
            _imageFileTextBox.TextChanged += _imageFileTextBox_TextChanged;
            _browseButton.Location = new Point(469, 66);
            _browseButton.Margin = new Padding(4, 4, 4, 4);
            _browseButton.Name = PayloadLoader.ReadBrowseButtonName();
            _browseButton.Size = new Size(100, 36);
            _browseButton.TabIndex = 4;
            _browseButton.Text = PayloadLoader.ReadText42144Len12();
            _browseButton.UseVisualStyleBackColor = true;
            _browseButton.Click += _browseButton_Click;
            _embedFileCheckBox.AutoSize = true;
            _embedFileCheckBox.Location = new Point(123, 119);
            _embedFileCheckBox.Margin = new Padding(4, 4, 4, 4);
            _embedFileCheckBox.Name = PayloadLoader.ReadText62730Len36();
            _embedFileCheckBox.Size = new Size(176, 17);
            _embedFileCheckBox.TabIndex = 5;
            _embedFileCheckBox.Text = PayloadLoader.ReadText61990Len58();
            _embedFileCheckBox.UseVisualStyleBackColor = true;
            _embedFileCheckBox.CheckedChanged += _embedFileCheckBox_CheckedChanged;
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_embedFileCheckBox);
            Controls.Add(_browseButton);
            Controls.Add(_imageFileTextBox);
            Controls.Add(_imageFileLabel);
            Controls.Add(_imageLayoutComboBox);
            Controls.Add(_imageLayoutLabel);
            Margin = new Padding(4, 4, 4, 4);
            Name = PayloadLoader.ReadText60930Len20();
            Size = new Size(595, 169);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
