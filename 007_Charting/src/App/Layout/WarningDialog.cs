/*
 * A warning user control that pairs a message text box, yes and no buttons and a do-not-show-again
 * check box with a warning picture. The constructor builds the child controls first, then fills
 * their texts from the shared string resources and sets the picture. That order matters because
 * those assignments target controls that only exist after InitializeComponent. The title and icon
 * come from fixed resources, so callers cannot change them.
 */
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Layout
{
    using Strings = WelmeBex.Resources.General.Strings;

    /// <summary>
    /// Summary description for WarningDialog.
    /// </summary>
    public partial class WarningDialog : UserControl, IHasDisplayOptions, IApplyResources
    {
        private IContainer components;
        private Button yesButton;
        private CheckBox doNotDisplayMessageAgainCheckBox;
        private PictureBox pictureBox1;
        private RichTextBox messageRichTextBox;
        private Button noButton;

        /// <summary>
        /// Warning dialog
        /// </summary>
        public WarningDialog()
        {
            this.InitializeComponent();
            this.ApplyResourceStrings();

            this.pictureBox1.Image = WelmeBex.Interfaces.Properties.Resources.Warning32x32;
        }

        /// <summary>
        /// Apply resource strings
        /// </summary>
        public void ApplyResourceStrings()
        {
            // Each call reads the resource strings again, so calling it later refreshes the check
            // box and button texts to the current values.
            this.doNotDisplayMessageAgainCheckBox.Text = Strings.DoNotDisplayMessageAgainText;
            this.yesButton.Text = Strings.YesText;
            this.noButton.Text = Strings.NoText;
        }

        /// <summary>
        /// Get the title bar text
        /// </summary>
        public string TitleText
        {
            get
            {
                // Read-only and not stored: the caption is fetched from resources on every access.
                return Strings.WarningCaption;
            }
        }

        /// <summary>
        /// Get the title bar icon
        /// </summary>
        public Icon Icon
        {
            get
            {
                return WelmeBex.Interfaces.Properties.Resources.Warning;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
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
