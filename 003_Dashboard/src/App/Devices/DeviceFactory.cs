using System ;
using System.Collections.Generic ;
using System.ComponentModel ;
using System.Runtime.InteropServices ;

using Dashboard ;

namespace App.Devices
{
    /// <summary>
    /// Finds the Bluetooth devices Windows has paired, through its Bluetooth API.
    /// </summary>
    internal static class DeviceFactory
    {
        // ********** Public Methods

        /// <summary>
        /// The remembered (paired) devices, without an inquiry on the air.
        /// </summary>
        public static Device[] GetPairedDevices()
        {
            var devices = new List<Device>() ;

            var search = new SearchParams() ;
            search.Size = Marshal.SizeOf( typeof( SearchParams ) ) ;
            search.ReturnAuthenticated = true ;
            search.ReturnRemembered = true ;

            var info = new DeviceInfo() ;
            info.Size = Marshal.SizeOf( typeof( DeviceInfo ) ) ;

            IntPtr find = BluetoothFindFirstDevice( ref search, ref info ) ;
            if( find == IntPtr.Zero )
            {
                // No device at all is reported as an error of its own.
                int error = Marshal.GetLastWin32Error() ;
                if( error == NoMoreItems )
                {
                    return devices.ToArray() ;
                }
                throw new Win32Exception( error ) ;
            }
            try
            {
                do
                {
                    devices.Add( new Device( info.Name, info.Address, info.Remembered, string.Empty ) ) ;
                    info = new DeviceInfo() ;
                    info.Size = Marshal.SizeOf( typeof( DeviceInfo ) ) ;
                }
                while( BluetoothFindNextDevice( find, ref info ) ) ;
            }
            finally
            {
                BluetoothFindDeviceClose( find ) ;
            }
            return devices.ToArray() ;
        }

        // ********** Windows Bluetooth API

        private const int NoMoreItems = 259 ;

        [StructLayout( LayoutKind.Sequential )]
        private struct SearchParams
        {
            public int Size ;
            public bool ReturnAuthenticated ;
            public bool ReturnRemembered ;
            public bool ReturnUnknown ;
            public bool ReturnConnected ;
            public bool IssueInquiry ;
            public byte TimeoutMultiplier ;
            public IntPtr Radio ;
        }

        [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
        private struct DeviceInfo
        {
            public int Size ;
            public long Address ;
            public uint ClassOfDevice ;
            public bool Connected ;
            public bool Remembered ;
            public bool Authenticated ;
            public SystemTime LastSeen ;
            public SystemTime LastUsed ;
            [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 248 )]
            public string Name ;
        }

        [StructLayout( LayoutKind.Sequential )]
        private struct SystemTime
        {
            public ushort Year, Month, DayOfWeek, Day, Hour, Minute, Second, Milliseconds ;
        }

        [DllImport( "bthprops.cpl", SetLastError = true )]
        private static extern IntPtr BluetoothFindFirstDevice( ref SearchParams search, ref DeviceInfo info ) ;

        [DllImport( "bthprops.cpl", SetLastError = true )]
        [return: MarshalAs( UnmanagedType.Bool )]
        private static extern bool BluetoothFindNextDevice( IntPtr find, ref DeviceInfo info ) ;

        [DllImport( "bthprops.cpl", SetLastError = true )]
        [return: MarshalAs( UnmanagedType.Bool )]
        private static extern bool BluetoothFindDeviceClose( IntPtr find ) ;
    }
}
