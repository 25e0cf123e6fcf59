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
    public partial class ResponseSet
    {
        public List<ResponseCode> DependentPIDValueOptions
        {
            get { return dependentPIDValueOptions; }
            private set { dependentPIDValueOptions = value; }
        }

        public List<ResponseCodeGroup> IndependentPIDValueOptionCombinations
        {
            get { return independentPIDValueOptionCombinations; }
            private set { independentPIDValueOptionCombinations = value; }
        }

        public bool IsConnectedECU
        {
            get { return isConnectedECU; }
            private set { isConnectedECU = value; }
        }
    }
}
