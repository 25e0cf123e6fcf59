/*
 * A warning user control with disclaimer text, a warning picture, a do-not-display-again check box
 * and an OK button. Construction builds the child controls, fills their text from localized
 * resource strings, then sets the picture. TitleText and Icon give a host the caption and window
 * icon to show.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Interfaces.Properties;
using Strings = WelmeBex.Resources.General.Strings;

namespace Dialogs2
{
	public partial class WarningDialog : UserControl, IHasDisplayOptions, IApplyResources
	{
		private IContainer components;
		private RichTextBox RichTextDisclaimer;
		private PictureBox pctWarning;
		private CheckBox cbxDoNotDisplayMessageAgain;
		private Button butOK;

		#region Constructor

		public WarningDialog()
		{
			InitializeComponent();

			// Has to come after InitializeComponent, because the controls it writes to exist only
			// from then on.
			ApplyResourceStrings();

			this.pctWarning.Image = Resources.Warning32x32;
		}

		#endregion

		#region IApplyResources Members

		public void ApplyResourceStrings()
		{
			this.RichTextDisclaimer.Text = Strings.DisclaimerText;
			this.cbxDoNotDisplayMessageAgain.Text = Strings.DoNotDisplayMessageAgainText;
			this.butOK.Text = Strings.OKText;
		}

		#endregion
		#region DisplayOptions
		public string TitleText
		{
			get
			{ 
				return Strings.WarningCaption;
			}
		}

        public Icon Icon
        {
            get
            {
                return Resources.Warning;
            }
        }

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
