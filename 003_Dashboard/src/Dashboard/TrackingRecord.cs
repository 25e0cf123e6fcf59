/*
 * Plain data holder pairing a counter name and description with an integer value.
 */
namespace Dashboard
{
	public class TrackingRecord
	{
		public string TrackingCounter { get; set; }
		public string Description { get; set; }
		public int Value { get; set; }
	}
}
