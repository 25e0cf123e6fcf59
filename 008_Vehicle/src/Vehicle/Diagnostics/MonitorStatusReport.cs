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
    public partial class MonitorStatusReport
    {
        public bool MilIsOn
        {
            get { return milIsOn; }
            private set { milIsOn = value; }
        }
    }
}
