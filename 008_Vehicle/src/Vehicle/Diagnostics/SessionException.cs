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
    internal partial class SessionException
    {
        public string FileName
        {
            get { return fileName; }
            private set { fileName = value; }
        }
    }
}
