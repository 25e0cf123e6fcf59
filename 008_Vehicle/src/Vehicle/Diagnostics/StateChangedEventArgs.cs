using App.Strings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace Vehicle.Diagnostics
{
    public partial class StateChangedEventArgs
    {
        public bool DeviceOK
        {
            get { return deviceOK; }
            private set { deviceOK = value; }
        }

        public bool IsAutoConnecting
        {
            get { return isAutoConnecting; }
            private set { isAutoConnecting = value; }
        }

        public bool IsBluetooth
        {
            get { return bluetooth; }
            private set { bluetooth = value; }
        }
    }
}
