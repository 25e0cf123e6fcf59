/*
 * Holds a timestamped value for a DataItem, and a reading that prints that value with its unit
 * text. TimedReading adds a display unit and can stamp the reading with SystemClock.Now.
 */
using System;
using System.IO.Ports;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using App.Strings;

namespace Vehicle.Diagnostics
{
	public abstract partial class DataValue
	{
	    protected DataItem item;
		private DateTime timestamp;
		private Unit unit;
		private double value;
		private string text;
		internal DataValue(DataItem item, DateTime timestamp, double value)
		{
			this.timestamp = timestamp;
			this.item = item;
			this.Value = value;
		}
	}
	public partial class ValueReading : DataValue
	{
		private ValueUnit valueUnit;
		public ValueReading(DataItem item, DateTime timestamp, double value) : base(item, timestamp, value)
		{
		}
		public override string ToString()
		{
			// Unit text that is blank or whitespace prints only the display value.
			if (string.IsNullOrWhiteSpace(this.UnitText))
			{
				return this.DisplayValue.ToString();
			}
			return string.Format(StringTable.DecodeValueUnitFormat(), this.DisplayValue, this.UnitText);
		}
	}
	public partial class TimedReading : ValueReading
	{
		public TimedReading(DataItem item, double value, ValueUnit unit) : this(item, SystemClock.Now, value, unit)
		{
		}
		public TimedReading(DataItem item, DateTime timestamp, double value, ValueUnit unit) : base(item, timestamp, value)
		{
			// The display unit is assigned after the base constructor has set the item, timestamp
			// and value.
			this.DisplayUnit = unit;
		}
	}
}
