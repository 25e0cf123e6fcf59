/*
 * A user control holding a progress bar and a label in a table layout. It reports its display
 * options as a caller-set title and no icon.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using WelmeBex;

namespace App.Layout
{
    /// <summary>
    /// Summary description for ProgressPanel.
    /// </summary>
    public partial class ProgressPanel : UserControl, IHasDisplayOptions
    {
        private IContainer components;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel1;
        private ProgressBar progressBar;

        public ProgressPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Settable, unlike the warning dialog's fixed caption, so the caller names the panel. It
        /// stays null until assigned.
        /// </summary>
        public string TitleText { get; set; }

        public Icon Icon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit dispose, not when called
            // with false.
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
