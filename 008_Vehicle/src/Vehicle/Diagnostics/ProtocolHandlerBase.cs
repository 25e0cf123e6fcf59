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
    public partial class ProtocolHandlerBase
    {
        public Device Manager
        {
            get { return OBD2Manager; }
            private set { OBD2Manager = value; }
        }
    }
}
