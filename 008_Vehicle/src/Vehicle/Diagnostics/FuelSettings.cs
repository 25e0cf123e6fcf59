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
