using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Core;

namespace Dashboard
{
    /// <summary>
    /// Lets the user choose where trouble codes are read or cleared: the OBD codes and any of the
    /// vehicle's modules. The choice is handed in and out as a TroubleCodeReport.
    /// </summary>
    internal class TroubleCodeListView : UserControl
    {
        private Label captionLabel;
        private CheckBox obdCodesCheckBox;
        private CheckedListBox modulesListBox;
        private List<ObdMonitor> modules = new List<ObdMonitor>();

        public TroubleCodeListView()
        {
            captionLabel = new Label();
            obdCodesCheckBox = new CheckBox();
            modulesListBox = new CheckedListBox();
            SuspendLayout();

            captionLabel.Dock = DockStyle.Top;
            captionLabel.Height = 24;
            captionLabel.Text = WelmeBex.Resources.General.Strings.SelectModulesOnWhichToClearCodesText;

            obdCodesCheckBox.Dock = DockStyle.Top;
            obdCodesCheckBox.Text = WelmeBex.Resources.General.Strings.OBDModuleText;
            // The OBD codes are chosen until a report says otherwise.
            obdCodesCheckBox.Checked = true;

            modulesListBox.Dock = DockStyle.Fill;
            modulesListBox.CheckOnClick = true;
            modulesListBox.IntegralHeight = false;

            Controls.Add(modulesListBox);
            Controls.Add(obdCodesCheckBox);
            Controls.Add(captionLabel);
            Size = new Size(320, 240);
            ResumeLayout(false);
        }

        /// <summary>
        /// Lists the modules, none of them chosen.
        /// </summary>
        public void Initialize(EcuSelectionModel device, List<ObdMonitor> availableModules)
        {
            modules = new List<ObdMonitor>(availableModules);
            modulesListBox.Items.Clear();
            foreach (ObdMonitor module in modules)
                modulesListBox.Items.Add(module, false);
        }

        public void SetCaption(string caption)
        {
            captionLabel.Text = caption;
        }

        /// <summary>
        /// Shows the choice of the report; modules of the report that are not listed are ignored.
        /// </summary>
        public void SetReport(TroubleCodeReport report)
        {
            obdCodesCheckBox.Checked = report.GetReadObdCodes();
            for (int i = 0; i < modules.Count; i++)
                modulesListBox.SetItemChecked(i, report.GetModules().Contains(modules[i]));
        }

        /// <summary>
        /// The choice as shown, modules in list order.
        /// </summary>
        public TroubleCodeReport GetReport()
        {
            TroubleCodeReport report = new TroubleCodeReport();
            report.SetReadObdCodes(obdCodesCheckBox.Checked);

            List<ObdMonitor> chosen = new List<ObdMonitor>();
            for (int i = 0; i < modules.Count; i++)
            {
                if (modulesListBox.GetItemChecked(i))
                    chosen.Add(modules[i]);
            }
            report.SetModules(chosen);
            return report;
        }
    }
}
