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
    public partial class ResponseCode
    {
        public bool ShowsDependentValue
        {
            get { return showsDependentValue; }
            private set { showsDependentValue = value; }
        }
    }
}
