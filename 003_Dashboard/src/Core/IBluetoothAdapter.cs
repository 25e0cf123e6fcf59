using System;

namespace Core
{
    /// <summary>
    /// An adapter found by detection among the paired Bluetooth devices.
    /// </summary>
    public interface IBluetoothAdapter : IDeviceAdapter
    {
        string GetName();

        string GetAddress();
    }
}
