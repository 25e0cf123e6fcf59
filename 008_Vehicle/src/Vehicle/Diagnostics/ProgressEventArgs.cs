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
    public partial class ProgressEventArgs
    {
        public bool HasNonZeroResults
        {
            get { return hasNonZeroResults; }
            private set { hasNonZeroResults = value; }
        }

        public bool HasResults
        {
            get { return hasResults; }
            private set { hasResults = value; }
        }
    }
}
