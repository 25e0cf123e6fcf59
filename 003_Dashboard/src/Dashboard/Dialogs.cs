/*
 * Shows the startup and notice dialogs. The disclaimer and anonymous-usage prompts read and update
 * flags on the PreferenceStore editor, so each appears only until the user has answered it.
 * ShowMessage is a plain acknowledgement box with an optional follow-up action.
 */
using System.Windows.Forms;
using Forms2;

namespace Dashboard {
    static class Dialogs {
        internal static void ShowDisclaimer(IWin32Window owner, PreferenceStore mru)
        {
            // The disclaimer returns on every call until the stored value equals DISC_ACCEPTED.
            // Closing the dialog without agreeing leaves the stored value unchanged.
            if (mru.Editor.DisclaimerAccepted != DISC_ACCEPTED) {
                using (DialogHost f = new DialogHost(false)) {
                    EULA eula = new EULA();
                    eula.TheText = WelmeBex.Resources.General.Strings.DisclaimerWarningMessage;
                    eula.DisplayAgreeDisagreeButtons = true;
                    f.SetContent(eula);
                    f.ShowDialog(owner);
                    if (eula.DisclaimerAccepted) {
                        mru.Editor.DisclaimerAccepted = DISC_ACCEPTED;
                    }
                }
            }
        }
        internal static void PromptAnonymousUsage(IWin32Window owner, PreferenceStore mru) {
            // Asks only when permission is not yet known and sending is currently on. A No answer
            // turns sending off, and KnowSendPermission is set either way so the question is not
            // asked again.
            if (!mru.Editor.KnowSendPermission && mru.Editor.SendAnonymousUsageDetails) {
                DialogResult dr = MessageBox.Show(owner, WelmeBex.Resources.General.Strings.SendAnonymousUsageDetailsWindowsText,
                    WelmeBex.Resources.General.Strings.SendAnonymousUsageText, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                mru.Editor.SendAnonymousUsageDetails = (dr == DialogResult.Yes);
                mru.Editor.KnowSendPermission = true;
            }
        }
        internal static void ShowMessage(IWin32Window owner, string win_title, string win_text, System.Action act_code=null) {
            // act_code runs only when the box returns OK; a null act_code is skipped.
            if (MessageBox.Show(owner, win_text, win_title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK && act_code != null)
                act_code();
        }
        private static readonly int DISC_ACCEPTED = 1;
    }
}
