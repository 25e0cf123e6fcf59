/*
 * Shows a group box of check boxes that lets the user pick which kinds of PIDs to include, and
 * converts their states to and from an immutable PidSelectionOptions value. The owner pushes a
 * saved selection in with SetOptions and reads the current one back with GetOptions, which builds
 * a new options object from the seven Checked states. PidSelectionOptions also writes itself as
 * seven sibling XML elements and rebuilds itself from them in FromXml, so a selection can be
 * stored and restored. Which boxes are visible depends on the licence and on registered plugin
 * bindings, and this is checked once, when the panel is built.
 */
using WelmeBex.Resources.General;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using WelmeBex;
using WelmeBex.Resources;
using Api;
using PidPlugins;

namespace Diagnostics.Monitor
{
    public class PidSelectionPanel : UserControl, IApplyResources
    {
        private IContainer components = null;
        private GroupBox _selectGroupBox;
        private FlowLayoutPanel _flowLayoutPanel;
        private CheckBox _allSAEPIDsCheckBox;
        private CheckBox _fuelUsageCheckBox;
        private CheckBox _userDefinedPIDCheckBox;
        private CheckBox _pluginPIDCheckBox;
        private CheckBox _additionalPAEPIDsCheckbox;
        private CheckBox _calculatedPidsCheckbox;
        private CheckBox _numericSAEPIDsCheckBox;

        /// <summary>
        /// InitializeComponent must run first because the other two calls use the check boxes it
        /// creates; ApplyResourceStrings then replaces the Text values it set with the localized
        /// Strings.
        /// </summary>
        public PidSelectionPanel()
        {
            InitializeComponent();
            ApplyResourceStrings();
            loadPidTypes();
        }

        private void loadPidTypes()
        {
            // The licence is read only here, so a licence change after construction does not show
            // or hide any box.
            bool showCustomPids = ApiClient.IsTrial.CurrentLicense.HasStandardKind;
            
            _userDefinedPIDCheckBox.Visible = showCustomPids;
            _pluginPIDCheckBox.Visible = showCustomPids;
            _calculatedPidsCheckbox.Visible = showCustomPids;
            
            // This overrides the assignment above, so the plugin box is shown only when the
            // licence condition holds and PluginRegistry.HasBindings is true; for example, a
            // licence that qualifies but no bindings leaves it hidden.
            _pluginPIDCheckBox.Visible = showCustomPids && PluginRegistry.HasBindings;
        }

        /// <summary>
        /// A null selection leaves every box as it is. Hidden boxes still receive their Checked
        /// values, and GetOptions reports them back unchanged.
        /// </summary>
        internal void SetOptions(PidSelectionOptions selection)
        {
            if (selection != null)
            {
                // Setting this raises CheckedChanged when the value changes, which updates whether
                // the numeric box is enabled before that box's own value is set.
                _allSAEPIDsCheckBox.Checked = selection.AllSaePids;
                _numericSAEPIDsCheckBox.Checked = selection.NumericSaePids;
                _fuelUsageCheckBox.Checked = selection.FuelUsage;
                _userDefinedPIDCheckBox.Checked = selection.UserDefined;
                _pluginPIDCheckBox.Checked = selection.Plugin;
                _additionalPAEPIDsCheckbox.Checked = selection.Auxiliary;
                _calculatedPidsCheckbox.Checked = selection.Calculated;
            }
        }

        public void ApplyResourceStrings()
        {
            _allSAEPIDsCheckBox.Text = Strings.AllSAEPidsText;
            _numericSAEPIDsCheckBox.Text = Strings.NumericSAEPidsText;
            _fuelUsageCheckBox.Text = Strings.FuelUsageText;
            _userDefinedPIDCheckBox.Text = Strings.UserDefinedPIDsText;
            _pluginPIDCheckBox.Text = Strings.PluginPidsText;
            _additionalPAEPIDsCheckbox.Text = Strings.AuxiliaryPidsText;
            _calculatedPidsCheckbox.Text = Strings.CalculatedPidsText;
            _selectGroupBox.Text = Strings.SelectItemsText;
        }

        /// <summary>
        /// The argument order must match the constructor's parameter order: all, numeric, fuel,
        /// user-defined, plugin, auxiliary, calculated. The numeric value is read even while that
        /// box is disabled, so it reports whatever state the box had when all SAE PIDs was ticked.
        /// </summary>
        internal PidSelectionOptions GetOptions()
        {
            return new PidSelectionOptions(_allSAEPIDsCheckBox.Checked, _numericSAEPIDsCheckBox.Checked, _fuelUsageCheckBox.Checked, _userDefinedPIDCheckBox.Checked, _pluginPIDCheckBox.Checked, _additionalPAEPIDsCheckbox.Checked, _calculatedPidsCheckbox.Checked);
            
        }

        /// <summary>
        /// Only the Enabled state changes and the numeric box keeps its Checked value, so unticking
        /// all SAE PIDs brings back the earlier numeric choice.
        /// </summary>
        private void _allSAEPIDsCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            _numericSAEPIDsCheckBox.Enabled = !_allSAEPIDsCheckBox.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and sets their starting properties while layout is suspended, then
        /// wires CheckedChanged. The flow panel stacks the boxes top-down in the order they are
        /// added, so it computes their positions itself. The TabIndex values 0, 4, 1, 2, 3, 5, 6
        /// make tab order differ from display order for the numeric box. The numeric box starts
        /// checked, which matches PidSelectionOptions.Default.
        /// </summary>
        private void InitializeComponent()
        {
            this._selectGroupBox = new System.Windows.Forms.GroupBox();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._allSAEPIDsCheckBox = new System.Windows.Forms.CheckBox();
            this._numericSAEPIDsCheckBox = new System.Windows.Forms.CheckBox();
            this._fuelUsageCheckBox = new System.Windows.Forms.CheckBox();
            this._userDefinedPIDCheckBox = new System.Windows.Forms.CheckBox();
            this._pluginPIDCheckBox = new System.Windows.Forms.CheckBox();
            this._additionalPAEPIDsCheckbox = new System.Windows.Forms.CheckBox();
            this._calculatedPidsCheckbox = new System.Windows.Forms.CheckBox();
            this._selectGroupBox.SuspendLayout();
            this._flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _selectGroupBox
            // 
            this._selectGroupBox.Controls.Add(this._flowLayoutPanel);
            this._selectGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._selectGroupBox.Location = new System.Drawing.Point(0, 0);
            this._selectGroupBox.Name = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["043078DB"]);
            this._selectGroupBox.Size = new System.Drawing.Size(272, 212);
            this._selectGroupBox.TabIndex = 0;
            this._selectGroupBox.TabStop = false;
            this._selectGroupBox.Text = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["9D763259"]);
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.Controls.Add(this._allSAEPIDsCheckBox);
            this._flowLayoutPanel.Controls.Add(this._numericSAEPIDsCheckBox);
            this._flowLayoutPanel.Controls.Add(this._fuelUsageCheckBox);
            this._flowLayoutPanel.Controls.Add(this._userDefinedPIDCheckBox);
            this._flowLayoutPanel.Controls.Add(this._pluginPIDCheckBox);
            this._flowLayoutPanel.Controls.Add(this._additionalPAEPIDsCheckbox);
            this._flowLayoutPanel.Controls.Add(this._calculatedPidsCheckbox);
            this._flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this._flowLayoutPanel.Name = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["E7C44E84"]);
            this._flowLayoutPanel.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this._flowLayoutPanel.Size = new System.Drawing.Size(266, 193);
            this._flowLayoutPanel.TabIndex = 0;
            // 
            // _allSAEPIDsCheckBox
            // 
            this._allSAEPIDsCheckBox.AutoSize = true;
            this._allSAEPIDsCheckBox.Location = new System.Drawing.Point(7, 7);
            this._allSAEPIDsCheckBox.Name = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["6DFF8B2B"]);
            this._allSAEPIDsCheckBox.Size = new System.Drawing.Size(87, 17);
            this._allSAEPIDsCheckBox.TabIndex = 0;
            this._allSAEPIDsCheckBox.Text = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["CD8A8608"]);
            this._allSAEPIDsCheckBox.UseVisualStyleBackColor = true;
            this._allSAEPIDsCheckBox.CheckedChanged += new System.EventHandler(this._allSAEPIDsCheckBox_CheckedChanged);
            // 
            // _numericSAEPIDsCheckBox
            // 
            this._numericSAEPIDsCheckBox.AutoSize = true;
            this._numericSAEPIDsCheckBox.Checked = true;
            this._numericSAEPIDsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._numericSAEPIDsCheckBox.Location = new System.Drawing.Point(7, 30);
            this._numericSAEPIDsCheckBox.Name = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["19DC3F83"]);
            this._numericSAEPIDsCheckBox.Size = new System.Drawing.Size(115, 17);
            this._numericSAEPIDsCheckBox.TabIndex = 4;
            this._numericSAEPIDsCheckBox.Text = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["8A590109"]);
            this._numericSAEPIDsCheckBox.UseVisualStyleBackColor = true;
            // 
            // _fuelUsageCheckBox
            // 
            this._fuelUsageCheckBox.AutoSize = true;
            this._fuelUsageCheckBox.Location = new System.Drawing.Point(7, 53);
            this._fuelUsageCheckBox.Name = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["95ED6F50"]);
            this._fuelUsageCheckBox.Size = new System.Drawing.Size(80, 17);
            this._fuelUsageCheckBox.TabIndex = 1;
            this._fuelUsageCheckBox.Text = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["DA5730DF"]);
            this._fuelUsageCheckBox.UseVisualStyleBackColor = true;
            // 
            // _userDefinedPIDCheckBox
            // 
            this._userDefinedPIDCheckBox.AutoSize = true;
            this._userDefinedPIDCheckBox.Location = new System.Drawing.Point(7, 76);
            this._userDefinedPIDCheckBox.Name = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["12FE8FA9"]);
            this._userDefinedPIDCheckBox.Size = new System.Drawing.Size(114, 17);
            this._userDefinedPIDCheckBox.TabIndex = 2;
            this._userDefinedPIDCheckBox.Text = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["792D4FB0"]);
            this._userDefinedPIDCheckBox.UseVisualStyleBackColor = true;
            // 
            // _pluginPIDCheckBox
            // 
            this._pluginPIDCheckBox.AutoSize = true;
            this._pluginPIDCheckBox.Location = new System.Drawing.Point(7, 99);
            this._pluginPIDCheckBox.Name = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["8619D0D4"]);
            this._pluginPIDCheckBox.Size = new System.Drawing.Size(81, 17);
            this._pluginPIDCheckBox.TabIndex = 3;
            this._pluginPIDCheckBox.Text = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["E32A5E0D"]);
            this._pluginPIDCheckBox.UseVisualStyleBackColor = true;
            // 
            // _additionalPAEPIDsCheckbox
            // 
            this._additionalPAEPIDsCheckbox.AutoSize = true;
            this._additionalPAEPIDsCheckbox.Location = new System.Drawing.Point(7, 122);
            this._additionalPAEPIDsCheckbox.Name = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["8E184F7E"]);
            this._additionalPAEPIDsCheckbox.Size = new System.Drawing.Size(90, 17);
            this._additionalPAEPIDsCheckbox.TabIndex = 5;
            this._additionalPAEPIDsCheckbox.Text = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["6BB762AC"]);
            this._additionalPAEPIDsCheckbox.UseVisualStyleBackColor = true;
            // 
            // _calculatedPidsCheckbox
            // 
            this._calculatedPidsCheckbox.AutoSize = true;
            this._calculatedPidsCheckbox.Location = new System.Drawing.Point(7, 145);
            this._calculatedPidsCheckbox.Name = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["A7AAE8EA"]);
            this._calculatedPidsCheckbox.Size = new System.Drawing.Size(102, 17);
            this._calculatedPidsCheckbox.TabIndex = 6;
            this._calculatedPidsCheckbox.Text = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["7D19B9F7"]);
            this._calculatedPidsCheckbox.UseVisualStyleBackColor = true;
            // 
            // PidSelectionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._selectGroupBox);
            this.Name = Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["3A90CE18"]);
            this.Size = new System.Drawing.Size(272, 212);
            this._selectGroupBox.ResumeLayout(false);
            this._flowLayoutPanel.ResumeLayout(false);
            this._flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Holds a fixed copy of the seven choices. Its fields are set only by the constructor or, on a
    /// new instance, by FromXml, and the properties only read them.
    /// </summary>
    internal class PidSelectionOptions
    {
        bool _allPidsSelected, _userDefinedPidsSelected = false;
        bool _fuelPidsSelected, _pluginPidsSelected, _auxilaryPidsSelected, _calculatedPidsSelected;
        /// <summary>
        /// Numeric is the only choice that starts true, so instances built by the private
        /// constructor (Default and FromXml) begin with numeric on and the rest off.
        /// </summary>
        bool _numericPidsSelected = true; //the default is true.
        public PidSelectionOptions(bool allSelected, bool numericPidsSelected, bool fuelSelected, bool userDefinedSelected, bool pluginSelected, bool auxillarySelected, bool calculatedPidsSelected)
        {
            _allPidsSelected = allSelected;
            _numericPidsSelected = numericPidsSelected;
            _fuelPidsSelected = fuelSelected;
            _userDefinedPidsSelected = userDefinedSelected;
            _pluginPidsSelected = pluginSelected;
            _auxilaryPidsSelected = auxillarySelected;
            _calculatedPidsSelected = calculatedPidsSelected;
        }

        /// <summary>
        /// Used by FromXml and Default so that they start from the field defaults.
        /// </summary>
        private PidSelectionOptions() { }
       
        public bool AllSaePids
        {
            get
            {
                return _allPidsSelected;
            }
        }

        public bool NumericSaePids
        {
            get
            {
                return _numericPidsSelected;
            }
        }

        public bool FuelUsage
        {
            get
            {
                return _fuelPidsSelected;
            }
        }

        public bool UserDefined
        {
            get
            {
                return _userDefinedPidsSelected;
            }
        }

        public bool Plugin
        {
            get
            {
                return _pluginPidsSelected;
            }
        }

        public bool Auxiliary
        {
            get
            {
                return _auxilaryPidsSelected;
            }
        }

        public bool Calculated
        {
            get
            {
                return _calculatedPidsSelected;
            }
        }
        /// <summary>
        /// Copies all seven values into a new instance through the public constructor, in the same
        /// argument order.
        /// </summary>
        public PidSelectionOptions Clone()
        {
            return new PidSelectionOptions(_allPidsSelected, _numericPidsSelected, _fuelPidsSelected, _userDefinedPidsSelected,_pluginPidsSelected, _auxilaryPidsSelected, _calculatedPidsSelected);
        }

        /// <summary>
        /// Writes seven sibling elements into whatever element the writer has open, so the caller
        /// must open and close the enclosing element. bool.ToString ignores the culture and writes
        /// "True" or "False", which bool.Parse in FromXml reads back.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["F13CAD65"]));
            writer.WriteString(_allPidsSelected.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["F247F157"]));
            writer.WriteString(_numericPidsSelected.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["C9D36CFD"]));
            writer.WriteString(_fuelPidsSelected.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["08DC4DB8"]));
            writer.WriteString(_userDefinedPidsSelected.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["F2273575"]));
            writer.WriteString(_pluginPidsSelected.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["17D8E609"]));
            writer.WriteString(_auxilaryPidsSelected.ToString(culture));
            writer.WriteEndElement();

            writer.WriteStartElement(Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["23B72024"]));
            writer.WriteString(_calculatedPidsSelected.ToString(culture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// node is the element that encloses WriteXml's output. The first five elements are
        /// required: if one is missing, the indexer returns null and reading InnerText throws. Text
        /// other than true or false (in any case) makes bool.Parse throw.
        /// </summary>
        public static PidSelectionOptions FromXml(XmlNode node, CultureInfo culture)
        {
            PidSelectionOptions typeSelected = new PidSelectionOptions();

            typeSelected._allPidsSelected = bool.Parse(node[Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["F13CAD65"])].InnerText);
            typeSelected._numericPidsSelected = bool.Parse(node[Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["F247F157"])].InnerText);
            typeSelected._fuelPidsSelected = bool.Parse(node[Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["C9D36CFD"])].InnerText);
            typeSelected._userDefinedPidsSelected = bool.Parse(node[Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["08DC4DB8"])].InnerText);
           typeSelected._pluginPidsSelected = bool.Parse(node[Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["F2273575"])].InnerText);
            // If the first auxiliary element name is absent, a second name is tried; if neither
            // exists, this line throws as described above.
            typeSelected._auxilaryPidsSelected = bool.Parse((node[Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["17D8E609"])] ?? node[Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["4DE55C61"])]).InnerText);

            // Calculated is optional: when its element is missing, the value stays false.
            XmlElement calcElement = node[Resources.ResourceStrings.ResourceManager.GetString(Resources.ResourceStrings.StringID["23B72024"])];
            if (calcElement != null)
            {
                typeSelected._calculatedPidsSelected = bool.Parse(calcElement.InnerText);
            }


            return typeSelected;
        }

        /// <summary>
        /// A shared instance with numeric on and every other choice off; no member of this class
        /// changes it after construction.
        /// </summary>
        public static readonly PidSelectionOptions Default = new PidSelectionOptions();
    }
}
