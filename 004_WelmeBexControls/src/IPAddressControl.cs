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
    /// An input for an IPv4 address, one field per octet.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        public event EventHandler<FieldChangedEventArgs> FieldChanged;

        public System.Net.IPAddress IPAddress { get; set; }
    }
}
