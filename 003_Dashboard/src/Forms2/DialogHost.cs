using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex;

namespace Forms2
{
    /// <summary>
    /// A form that hosts a dialog: one content control fills it, and the form takes the content's
    /// size, title and icon.
    /// </summary>
    public class DialogHost : Form
    {
        public DialogHost() : this(true)
        {
        }

        /// <summary>
        /// A sizable host lets the user resize the content; a fixed one keeps the content's size.
        /// </summary>
        public DialogHost(bool sizable)
        {
            FormBorderStyle = sizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            MaximizeBox = sizable;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Replaces the content with the control, sized to it.
        /// </summary>
        public void SetContent(Control content)
        {
            SuspendLayout();
            try
            {
                Size size = content.Size;
                Controls.Clear();
                content.Dock = DockStyle.Fill;
                Controls.Add(content);
                ClientSize = size;
                IHasDisplayOptions options = content as IHasDisplayOptions;
                if (options != null)
                {
                    Text = options.TitleText;
                    if (options.Icon != null)
                    {
                        Icon = options.Icon;
                    }
                }
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// The form a dialog for the control is owned by; null when the control is on none.
        /// </summary>
        public static Form GetOwnerForm(Control control)
        {
            return control == null ? null : control.FindForm();
        }

        /// <summary>
        /// The host the content control sits in; null when it is not hosted.
        /// </summary>
        public static DialogHost FindHostForm(Control content)
        {
            return content == null ? null : content.FindForm() as DialogHost;
        }

        public static Form FindParentForm(Control content)
        {
            return content == null ? null : content.FindForm();
        }

        /// <summary>
        /// Closes the host of the content without a result.
        /// </summary>
        public static void CloseHostForm(Control content)
        {
            Form host = FindParentForm(content);
            if (host != null)
            {
                host.Close();
            }
        }

        /// <summary>
        /// Closes the host of the content as accepted; the content's own result stays for the
        /// caller to read.
        /// </summary>
        public static void Dismiss(Control content)
        {
            Form host = FindParentForm(content);
            if (host != null)
            {
                host.DialogResult = DialogResult.OK;
                host.Close();
            }
        }
    }
}
