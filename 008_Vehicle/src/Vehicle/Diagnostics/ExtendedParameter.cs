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
    public partial class ExtendedParameter
    {
        internal ScanMode HardCodedSegment
        {
            get { return hardCodedSegment; }
            private set { hardCodedSegment = value; }
        }
    }
}
