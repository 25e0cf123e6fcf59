// Stand-in for FTDI's D2XX managed driver wrapper (FTD2XX_NET), which is not served here.
// It holds only the members the program calls and behaves as a machine with no FTDI device
// attached: no device is found or ever open, so every transfer fails with FT_IO_ERROR.

/// <summary>
/// An FTDI device handle, as seen on a machine with no FTDI device.
/// </summary>
public class FTDI
{
    /// <summary>
    /// Results of the driver calls.
    /// </summary>
    public enum FT_STATUS
    {
        FT_OK = 0,
        FT_DEVICE_NOT_FOUND = 2,
        FT_IO_ERROR = 4
    }

    /// <summary>
    /// A device in the driver's list.
    /// </summary>
    public class FT_DEVICE_INFO_NODE
    {
        public string SerialNumber;
        public string Description;
    }

    /// <summary>
    /// The driver answers and counts no device.
    /// </summary>
    public FT_STATUS GetNumberOfDevices(ref uint devcount)
    {
        devcount = 0;
        return FT_STATUS.FT_OK;
    }

    public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
    {
        return FT_STATUS.FT_OK;
    }

    /// <summary>
    /// No device is attached, so none is found.
    /// </summary>
    public FT_STATUS OpenBySerialNumber(string serialNumber)
    {
        return FT_STATUS.FT_DEVICE_NOT_FOUND;
    }

    public FT_STATUS GetRxBytesAvailable(ref uint rxQueue)
    {
        rxQueue = 0;
        return Status;
    }

    public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
    {
        numBytesRead = 0;
        return Status;
    }

    public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
    {
        numBytesWritten = 0;
        return Status;
    }

    public FT_STATUS Purge(uint purgeMask)
    {
        return Status;
    }

    public FT_STATUS GetDeviceID(ref uint deviceID)
    {
        deviceID = 0;
        return Status;
    }

    public FT_STATUS Close()
    {
        return FT_STATUS.FT_OK;
    }

    /// <summary>
    /// No device is ever open here.
    /// </summary>
    private FT_STATUS Status
    {
        get { return FT_STATUS.FT_IO_ERROR; }
    }
}
