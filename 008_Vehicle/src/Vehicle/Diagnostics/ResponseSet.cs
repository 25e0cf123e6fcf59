using System.Collections.Generic;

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
