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
    public partial class MessageEventArgs
    {
        public string CodeID
        {
            get { return codeID; }
            private set { codeID = value; }
        }

        public string SystemName
        {
            get { return systemName; }
            private set { systemName = value; }
        }
    }
}
