/*
 * A user control that fills itself with a rich text box, loads an RTF file from the application's
 * startup folder when it is constructed, and gives its host a title through IHasDisplayOptions.
 */
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using WelmeBex;

namespace Dashboard {
    public partial class LicenseTextView : UserControl, IHasDisplayOptions {
        public LicenseTextView() {
            this.InitializeComponent();
            ShowDisclaimer();
        }

        private void ShowDisclaimer() {
            string rtfPath = Path.Combine(Application.StartupPath, App.PayloadLoader.ReadText56354Len22());
            // If the file is missing, the box stays empty instead of throwing.
            if (File.Exists(rtfPath))
            {
                rtbDisclaimer.Rtf = File.ReadAllText(rtfPath);
            }
        }
        #region IHasDisplayOptions implementation
        public Icon Icon {
            // No icon is supplied to the host.
            get { return null; }
        }
        public string TitleText {
            get { return App.PayloadLoader.eif(); }
        }
        #endregion
    }
}
