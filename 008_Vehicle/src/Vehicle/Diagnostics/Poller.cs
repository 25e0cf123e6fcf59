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
    public partial class Poller
    {
        public RequestInfo ConnectionType
        {
            get { return connectionManager; }
            internal set { connectionManager = value; }
        }

        public event EventHandler Elapsed;

        /// <summary>
        /// Whether polling starts by itself when the device connects.
        /// </summary>
        public bool AutoStart { get; set; }
    }
}
