/*
 * A Windows Forms dialog with OK and Cancel buttons whose labels come from resource strings, and
 * which lets a hosted control veto closing. The event-args type only carries a modal flag. On
 * closing, the dialog asks the control to validate, choosing the OK or Cancel check from the
 * current DialogResult.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using WelmeBex;

namespace Dialogs
{
	public class FlagEventArgs : EventArgs
	{
		private bool oldModalValue;

		public FlagEventArgs(bool IsModal)
		{
			oldModalValue = IsModal;
		}
		
	}

	public partial class OkCancelDialog : System.Windows.Forms.Form, WelmeBex.Resources.IApplyResources
	{

		private System.Windows.Forms.Control uiControl;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button OKbutton;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanel1;

		public OkCancelDialog()
			: this(ButtonChoice.OKCancel)
		{
		}

		public OkCancelDialog(bool Modal)
			: this(Modal ? ButtonChoice.AlwaysModal : ButtonChoice.OKCancel)
		{
		}

		ButtonChoice dt = ButtonChoice.OKCancel;
		/// <summary>
		/// The other constructors route here: no argument gives OKCancel, true gives AlwaysModal
		/// and false gives OKCancel.
		/// </summary>
		public OkCancelDialog(ButtonChoice DlgType)
		{
			InitializeComponent();
			ApplyResourceStrings();
			dt = DlgType;
		}

		public void ApplyResourceStrings()
		{
			CancelButton.Text = WelmeBex.Resources.General.Strings.CancelText;
			OKbutton.Text = WelmeBex.Resources.General.Strings.OKText;
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Only controls implementing IValidateClose can veto closing; with any other control,
			// closing goes ahead unchanged.
			if (uiControl is IValidateClose)
			{
				// A Cancel result runs the cancel check, and any other result, including OK, runs
				// the OK check. A false return sets e.Cancel, which keeps the form open.
				if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel)
				{
					e.Cancel = !((IValidateClose)uiControl).ValidateCloseOnCancel();
				}
				else
				{
					e.Cancel = !((IValidateClose)uiControl).ValidateCloseOnOK();
				}
			}
			base.OnClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, and the base class
			// disposes the form afterwards.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
