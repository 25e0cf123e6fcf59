#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WelmeBex.Resources.General;

#endregion Using Directives

namespace App.Activation
{
	using Strings = WelmeBex.Resources.General.Strings;

	/// <summary>
	/// Shared base for activation pages. Defaults are busy and not licensed until a page overrides
	/// them.
	/// </summary>
	internal class ActivationPanelBase : UserControl
	{
		#region Delegates and Events

		private EventHandler valueChanged;
		private EventHandler statusChanged;

		#endregion Delegates and Events

		#region Properties

		internal virtual Boolean IsBusy
		{
			get
			{
				return true;
			}
		}

		internal virtual Boolean IsUnlocked
		{
			get
			{
				return false;
			}
		}

		internal virtual Boolean IsLicensed
		{
			get
			{
				return false;
			}
		}

		#endregion Properties

		#region Events

		internal event EventHandler ValueChanged
		{
			add
			{
				// Compare-and-swap loop so concurrent subscribers are never lost.
				EventHandler handler = valueChanged;
				EventHandler previous;
				do
				{
					previous = handler;
					EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
					handler = System.Threading.Interlocked.CompareExchange(ref valueChanged, combined, previous);
				} while (handler != previous);
			}
			remove
			{
				EventHandler handler = valueChanged;
				EventHandler previous;
				do
				{
					previous = handler;
					EventHandler combined = (EventHandler)Delegate.Remove(previous, value);
					handler = System.Threading.Interlocked.CompareExchange(ref valueChanged, combined, previous);
				} while (handler != previous);
			}
		}

		protected void RaiseValueChanged(EventArgs e)
		{
			EventHandler handler = valueChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		#endregion Events

		#region Methods

		/// <summary>
		/// Rebuilds the text with dashes before the given zero-based character indexes of the
		/// undashed key. With positions 2, 8, 14, 20 the input ABCDEFGHIJ becomes AB-CDEFGH-IJ.
		/// </summary>
		protected static void FormatKey(TextBox textBox, Int32[] dashPositions)
		{
			Int32 selectionStart = textBox.SelectionStart;

			// We are recording the existing length so we know
			// when someone is typing at the end of the box.
			Int32 originalLength = textBox.Text.Length;

			// We will remove the dashes from the text and add them back
			// as the user enters text or it is set through the program.
			String plainText = textBox.Text.Replace(PayloadLoader.ReadKeySeparator(), String.Empty);

			// Clear the box state if there is no text
			if (String.IsNullOrWhiteSpace(plainText))
			{
				// Whitespace-only input also clears the box, so it never keeps stray spaces.
				textBox.Clear();
				return;
			}

			// Add dashes in their fixed position
			var builder = new StringBuilder(20);
			Int32 position = 0;
			foreach (var character in plainText)
			{
				if (dashPositions.Contains(position))
				{
					builder.Append('-');
				}
				builder.Append(character);
				position++;
			}
			// Setting Text raises TextChanged again, but the second pass strips and reinserts the
			// same dashes, so the text stays the same.
			textBox.Text = builder.ToString();

			// Move to next position if typing in middle of box or
			// stay in position if pasting in middle of the box
			if (selectionStart == originalLength)
			{
				// A caret that was at the end stays at the end after inserted dashes lengthen the
				// text.
				textBox.SelectionStart = textBox.Text.Length;
			}
			else
			{
				// Elsewhere the old index is kept; it does not account for dashes added before the
				// caret.
				textBox.SelectionStart = selectionStart;
			}
			textBox.SelectionLength = 0;
		}

		protected void ShowError(Exception exception)
		{
			MessageBox.Show(this, exception.Message, Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion Methods

		#region Events

		internal event EventHandler StatusChanged
		{
			add
			{
				EventHandler handler = statusChanged;
				EventHandler previous;
				do
				{
					previous = handler;
					EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
					handler = System.Threading.Interlocked.CompareExchange(ref statusChanged, combined, previous);
				} while (handler != previous);
			}
			remove
			{
				EventHandler handler = statusChanged;
				EventHandler previous;
				do
				{
					previous = handler;
					EventHandler combined = (EventHandler)Delegate.Remove(previous, value);
					handler = System.Threading.Interlocked.CompareExchange(ref statusChanged, combined, previous);
				} while (handler != previous);
			}
		}

		protected void RaiseStatusChanged(EventArgs e)
		{
			EventHandler handler = statusChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		#endregion Events
	}
}
