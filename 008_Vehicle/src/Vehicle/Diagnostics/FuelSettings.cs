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
    public partial class FuelSettings
    {
        public double EquivalenceRatio
        {
            get { return equivalenceRatio; }
            private set { equivalenceRatio = value; }
        }

        public FuelChoice Fuel
        {
            get { return fuel; }
            private set { fuel = value; }
        }
    }
}
