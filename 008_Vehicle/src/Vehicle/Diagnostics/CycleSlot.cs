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
    public partial class CycleSlot
    {
        public uint Uid
        {
            get { return uid; }
            private set { uid = value; }
        }

        public DataItem Parameter
        {
            get { return PID; }
            private set { PID = value; }
        }


    }
}
