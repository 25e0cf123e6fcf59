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
    public partial class ReadinessChangedEventArgs
    {
        public bool IsConnected
        {
            get { return isConnected; }
            private set { isConnected = value; }
        }

        public bool ReadyToRead
        {
            get { return readyToRead; }
            private set { readyToRead = value; }
        }
    }
}
