using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Dashboard
{
  /// <summary>
  /// Raises DeviceChanged when the OS reports device changes, for example a serial port appearing
  /// or disappearing.
  /// </summary>
  public class DeviceChangeWindow : NativeWindow
  {
    private const int WmDeviceChange = 537;
    /// <summary>
    /// Compared against incoming message ids. Holds the same value as WmDeviceChange.
    /// </summary>
    private int deviceChangeMessage = 537;
    private EventHandler deviceChanged;

    public DeviceChangeWindow()
    {
    }

    /// <summary>
    /// Filters a forwarded message. It fires only for arrival or removal-complete events whose
    /// broadcast header reports a port.
    /// </summary>
    public void ProcessDeviceChange(Message aMessage)
    {
      if (aMessage.Msg != this.deviceChangeMessage)
        return;
      // For this message, WParam carries the event code and LParam points to a broadcast
      // structure.
      DeviceChangeWindow.DeviceEvent wparam = (DeviceChangeWindow.DeviceEvent) aMessage.WParam.ToInt32();
      if (wparam != DeviceChangeWindow.DeviceEvent.Arrival && wparam != DeviceChangeWindow.DeviceEvent.RemoveComplete)
        return;
      if (((DeviceChangeWindow.DeviceBroadcastHeader) Marshal.PtrToStructure(aMessage.LParam, typeof (DeviceChangeWindow.DeviceBroadcastHeader))).Kind != DeviceChangeWindow.DeviceType.Port || (((DeviceChangeWindow.VolumeBroadcastInfo) Marshal.PtrToStructure(aMessage.LParam, typeof (DeviceChangeWindow.VolumeBroadcastInfo))).Flags & 1) == 0)
        return;
      this.OnDeviceChanged(EventArgs.Empty);
    }

    /// <summary>
    /// The base handler runs first. Here every device-change message fires the event, with no
    /// filter on event type.
    /// </summary>
    protected override void WndProc(ref Message aMessage)
    {
      base.WndProc(ref aMessage);
      if (aMessage.Msg != this.deviceChangeMessage)
        return;
      this.OnDeviceChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Lock-free add: the compare-exchange retries until no other thread replaced the delegate
    /// between read and write.
    /// </summary>
    public event EventHandler DeviceChanged
    {
      add
      {
        var eventHandler1 = this.deviceChanged;
        EventHandler comparand;
        do
        {
          comparand = eventHandler1;
          var eventHandler2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler1 = Interlocked.CompareExchange<EventHandler>(ref this.deviceChanged, eventHandler2, comparand);
        }
        while (eventHandler1 != comparand);
      }
      // Same retry pattern as add, so a concurrent add is never lost.
      remove
      {
        var eventHandler1 = this.deviceChanged;
        EventHandler comparand;
        do
        {
          comparand = eventHandler1;
          var eventHandler2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler1 = Interlocked.CompareExchange<EventHandler>(ref this.deviceChanged, eventHandler2, comparand);
        }
        while (eventHandler1 != comparand);
      }
    }

    protected void OnDeviceChanged(EventArgs e)
    {
      // Copy to a local so a handler removed on another thread cannot leave a null to invoke.
      EventHandler handler = this.deviceChanged;
      if (handler == null)
        return;
      handler((object) this, e);
    }

    public enum DeviceEvent
    {
      Arrival = 32768, // 0x00008000
      QueryRemove = 32769, // 0x00008001
      QueryRemoveFailed = 32770, // 0x00008002
      RemovePending = 32771, // 0x00008003
      RemoveComplete = 32772, // 0x00008004
      Specific = 32773, // 0x00008005
      Custom = 32774, // 0x00008006
    }

    public enum DeviceType
    {
      OEM = 0,
      DeviceNode = 1,
      Volume = 2,
      Port = 3,
      Net = 4,
    }

    /// <summary>
    /// Layout must match the native header, because the struct is filled by marshalling from
    /// LParam.
    /// </summary>
    public struct DeviceBroadcastHeader
    {
      public int Size;
      public DeviceChangeWindow.DeviceType Kind;
      public int Reserved;
    }

    public struct VolumeBroadcastInfo
    {
      public int Size;
      public DeviceChangeWindow.DeviceType Kind;
      public int Reserved;
      public int UnitMask;
      public int Flags;
    }

    public enum VolumeFlags
    {
      Media = 1,
      Net = 2,
    }
  }
}
