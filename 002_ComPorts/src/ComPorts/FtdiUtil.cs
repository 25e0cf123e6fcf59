/*
 * Reads FTDI devices from the local-machine registry: for each device key under the FTDIBUS
 * enumeration path it opens the fixed "0000\Device Parameters" subkey and reads the PortName and
 * LatencyTimer values. Devices missing that subkey or either value, with an empty name, or with a
 * latency that does not parse as a byte are skipped. The rest are wrapped in ComPortInfo objects,
 * whose properties can only be set at construction, and returned as a read-only list.
 */
namespace ComPorts
{
  using System;
  using System.Collections.ObjectModel;
  using System.Collections.Generic;
  using Microsoft.Win32;

  /// <summary>
  /// FTDI device finding utility functions.
  /// </summary>
  static class PortFinder
  {
    static public ReadOnlyCollection<ComPortInfo> GetComPorts()
    {
      List<ComPortInfo> devices = new List<ComPortInfo>();
      RegistryKey ftdiBuses = Registry.LocalMachine.OpenSubKey(FtdiBusKeyPath);
      // A missing bus key yields an empty collection, not null.
      if (ftdiBuses != null && ftdiBuses.SubKeyCount > 0)
      {
        foreach (string subKeyName in ftdiBuses.GetSubKeyNames())
        {
          RegistryKey deviceSubKeyIdFolder = ftdiBuses.OpenSubKey(subKeyName);
          RegistryKey controlSubKey = deviceSubKeyIdFolder.OpenSubKey(DeviceParamsKeyPath);
          if (controlSubKey != null)
          {
            object comPortName = controlSubKey.GetValue(PortNameValue, null);
            object latencyTimer = controlSubKey.GetValue(LatencyTimerValue, null);
            if (comPortName != null && latencyTimer != null)
            {
              string portName = comPortName.ToString();
              byte latency;
              // Parsing the value's text as a byte keeps only 0 to 255, so a stored 300 drops the
              // device.
              if (!string.IsNullOrEmpty(portName) && byte.TryParse(latencyTimer.ToString(), out latency))
              {
                devices.Add(new ComPortInfo(portName, latency));
              }
            }
          }
        }
      }
      // AsReadOnly wraps the list, so callers cannot add or remove entries.
      return devices.AsReadOnly();
    }

    internal static readonly string FtdiBusKeyPath = @"SYSTEM\CurrentControlSet\Enum\FTDIBUS";
    internal static readonly string DeviceParamsKeyPath = @"0000\Device Parameters";
    internal static readonly string PortNameValue = "PortName";
    internal static readonly string LatencyTimerValue = "LatencyTimer";
  }

  /// <summary>
  /// FTDI device object.
  /// </summary>
  class ComPortInfo
  {
    /// <summary>
    /// Build device with COM port name and latency timer in milliseconds.
    /// </summary>
    /// <param name="portName">COM port name</param>
    /// <param name="latencyTimer">Latency timer in milliseconds</param>
    internal ComPortInfo(string portName, byte latencyTimer)
    {
      this.PortName = portName;
      this.LatencyTimer = latencyTimer;
    }

    public string PortName { get; private set; }
    public byte LatencyTimer { get; private set; }
  }
}
