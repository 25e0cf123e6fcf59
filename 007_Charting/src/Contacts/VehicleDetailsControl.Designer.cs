using System.ComponentModel;
using System.Windows.Forms;

namespace Contacts
{
    partial class VehicleDetailsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private GroupBox m_VehicleInformationGroupBox;
        private Label m_VINLabel;
        private TextBox m_VINTextBox;
        private Label m_YearLabel;
        private TextBox m_YearTextBox;
        private Label m_TypeLabel;
        private ComboBox m_TypeComboBox;
        private Label m_ModelLabel;
        private Label m_MakeLabel;
        private TextBox m_ModelTextBox;
        private TextBox m_MakeTextBox;
        private TextBox m_NotesTextBox;
        private Label m_NotesLabel;
        private TableLayoutPanel m_VehicleInformationTableLayoutPanel;
        private Button m_YearButton;
        private Button m_MakeButton;
        private Button m_ModelButton;
        private Label m_OptionLabel;
        private TextBox m_OptionTextBox;
        private Button m_OptionButton;
        private LinkLabel m_LinkLabel;

        private void InitializeComponent()
        {
            m_VehicleInformationGroupBox = new GroupBox();
            m_VehicleInformationTableLayoutPanel = new TableLayoutPanel();
            m_VINLabel = new Label();
            m_VINTextBox = new TextBox();
            m_YearLabel = new Label();
            m_YearTextBox = new TextBox();
            m_YearButton = new Button();
            m_MakeLabel = new Label();
            m_MakeTextBox = new TextBox();
            m_MakeButton = new Button();
            m_ModelLabel = new Label();
            m_ModelTextBox = new TextBox();
            m_ModelButton = new Button();
            m_OptionLabel = new Label();
            m_OptionTextBox = new TextBox();
            m_OptionButton = new Button();
            m_TypeLabel = new Label();
            m_TypeComboBox = new ComboBox();
            m_NotesLabel = new Label();
            m_NotesTextBox = new TextBox();
            m_LinkLabel = new LinkLabel();
            m_VehicleInformationGroupBox.SuspendLayout();
            m_VehicleInformationTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            //
            // m_VehicleInformationTableLayoutPanel: label, entry and picker button per row
            //
            m_VehicleInformationTableLayoutPanel.ColumnCount = 3;
            m_VehicleInformationTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            m_VehicleInformationTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_VehicleInformationTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            m_VehicleInformationTableLayoutPanel.Dock = DockStyle.Fill;
            Label[] labels = { m_VINLabel, m_YearLabel, m_MakeLabel, m_ModelLabel, m_OptionLabel, m_TypeLabel, m_NotesLabel };
            Control[] entries = { m_VINTextBox, m_YearTextBox, m_MakeTextBox, m_ModelTextBox, m_OptionTextBox, m_TypeComboBox, m_NotesTextBox };
            Button[] buttons = { null, m_YearButton, m_MakeButton, m_ModelButton, m_OptionButton, null, null };
            m_VehicleInformationTableLayoutPanel.RowCount = labels.Length + 1;
            for (int row = 0; row < labels.Length; row++)
            {
                labels[row].Anchor = AnchorStyles.Left;
                labels[row].AutoSize = true;
                entries[row].Dock = DockStyle.Fill;
                entries[row].TabIndex = row;
                m_VehicleInformationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                m_VehicleInformationTableLayoutPanel.Controls.Add(labels[row], 0, row);
                m_VehicleInformationTableLayoutPanel.Controls.Add(entries[row], 1, row);
                if (buttons[row] != null)
                {
                    buttons[row].AutoSize = true;
                    buttons[row].Text = "...";
                    m_VehicleInformationTableLayoutPanel.Controls.Add(buttons[row], 2, row);
                }
            }
            m_YearTextBox.TextChanged += OnVehicleTextChanged;
            m_MakeTextBox.TextChanged += OnVehicleTextChanged;
            m_ModelTextBox.TextChanged += OnVehicleTextChanged;
            m_OptionTextBox.TextChanged += OnVehicleTextChanged;
            m_TypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_NotesTextBox.Multiline = true;
            m_NotesTextBox.Height = 60;
            m_LinkLabel.AutoSize = true;
            m_LinkLabel.Visible = false;
            m_VehicleInformationTableLayoutPanel.Controls.Add(m_LinkLabel, 1, labels.Length);
            //
            // m_VehicleInformationGroupBox
            //
            m_VehicleInformationGroupBox.Controls.Add(m_VehicleInformationTableLayoutPanel);
            m_VehicleInformationGroupBox.Dock = DockStyle.Fill;
            //
            // VehicleDetailsControl
            //
            Controls.Add(m_VehicleInformationGroupBox);
            Name = "VehicleDetailsControl";
            Size = new System.Drawing.Size(380, 320);
            m_VehicleInformationTableLayoutPanel.ResumeLayout(false);
            m_VehicleInformationTableLayoutPanel.PerformLayout();
            m_VehicleInformationGroupBox.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
