/*
 * Lists the ways an attempt to reach an adapter or a vehicle can fail. The members run from
 * transport setup over Wi-Fi, Bluetooth, Bluetooth LE and USB, through opening communications with
 * the adapter, to network, licensing and vehicle-level failures.
 */
namespace Vehicle.Diagnostics
{
    public enum AdapterConnectionError
    {
        /// <summary>
        /// Unknown is 0, so it is the default of an unset field. The other members take implicit
        /// values 1, 2, 3 and so on, so inserting one mid-list shifts every later number.
        /// </summary>
        Unknown = 0,
        WiFiTimeoutConnectingToDevice,
        WiFiUnableToEstablishAConnection,
        BluetoothNotEnabled,
        BluetoothCompatibleiOSDeviceNotFound,
        BluetoothUnableToCreateiOSSession,
        BluetoothLETimeoutConnectingToDevice,
        BluetoothLEUnableToDiscoverServicesForDevice,
        BluetoothLENotSupportedByThisDevice,
        BluetoothLENoCompatibleDevicesFound,
        BluetoothNotAuthorized,
        BluetoothUnableToConnectToDevice,
        UsbAdapterNotFoundAndroid,
        TimeoutConnectingToAdapter,
        ErrorOccurredOpeningCommunications,
        ErrorOccurredWhileConnecting,
        FailedToOpenCommunicationsWithAdapter,
        MSCANRequiredToConnectToEnhancedNetwork,
        AdapterFeatureNotSupportedToConnectToEnhancedNetwork,
        NotLicensedForThisFeature,
        NoOBD2CompliantECUsFound,
        UnableToConnectToVehicle,
        UnableToConnectToVehicleLowVoltageDetected,
    }
}
