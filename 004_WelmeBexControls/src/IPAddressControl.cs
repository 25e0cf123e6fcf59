using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
    /// <summary>
    /// Sequential layout keeps field order matching the native structures these mirror for interop.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct InitCommonControlsEX
    {
        /// <summary>
        /// Expected to hold the structure's own byte size.
        /// </summary>
        public int Size;
        public int Icc;
    }
    [StructLayout(LayoutKind.Sequential)]
    public struct Nmhdr
    {
        public IntPtr HWndFrom;
        public UIntPtr IdFrom;
        public int Code;
    }

    /// <summary>
    /// Hdr comes first so a pointer to this struct can also be read as the common notification
    /// header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NmIPAddress
    {
        public Nmhdr Hdr;
        public int Field;
        public int Value;
    }
    
    public enum Orientation
    {
        Vertical = 0,
        Horizontal = 1,
    }

/// <summary>
/// Zero-based field index, left to right.
/// </summary>
public enum IPField
    {
        OctetOne = 0,
        OctetTwo = 1, 
        OctetThree = 2, 
        OctetFour = 3, 
    }

    /// <summary>
    /// An input for an IPv4 address, one field per octet, typed as dotted text into the field
    /// itself, so a mark on its background shows; its Text is the address as typed.
    /// </summary>
    public class IPAddressControl : TextBox
    {
        public event EventHandler<FieldChangedEventArgs> FieldChanged;

        /// <summary>
        /// The address shown; null while the text is no complete four-part address.
        /// </summary>
        public System.Net.IPAddress IPAddress
        {
            get
            {
                System.Net.IPAddress address;
                return Text.Split('.').Length == 4 && System.Net.IPAddress.TryParse(Text, out address) ? address : null;
            }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        /// <summary>
        /// Reports the octet the caret is in and its value (-1 while it holds no number).
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EventHandler<FieldChangedEventArgs> handler = FieldChanged;
            if (handler == null)
                return;
            string before = Text.Substring(0, Math.Min(SelectionStart, Text.Length));
            int field = Math.Min(before.Split('.').Length - 1, (int)IPField.OctetFour);
            string[] octets = Text.Split('.');
            int value;
            if (field >= octets.Length || !int.TryParse(octets[field], out value))
                value = -1;
            handler(this, new FieldChangedEventArgs(field, value));
        }
    }
}
