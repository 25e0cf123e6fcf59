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
    }
}
