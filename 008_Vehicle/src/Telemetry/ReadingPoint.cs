namespace Telemetry
{
    internal partial class SensorDecoder
    {
        private partial class ReadingSet
        {
            internal partial class ReadingPoint
            {
                public string Label
                {
                    get { return label; }
                    private set { label = value; }
                }
            }
        }
    }
}
