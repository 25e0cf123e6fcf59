namespace Vehicle.Diagnostics
{
	public partial class ValueReading
	{
		public ValueUnit DisplayUnit
		{
			get { return valueUnit; }
			protected set { valueUnit = value; }
		}

		/// <summary>
		/// The value in the display unit, converted from the item's base unit.
		/// </summary>
		public double DisplayValue
		{
			get
			{
				Parameter parameter = DisplayParameter;
				return parameter == null ? Value : parameter.Conversion(Value);
			}
		}

		/// <summary>
		/// The label of the display unit; null when the item has no unit set.
		/// </summary>
		public string UnitText
		{
			get
			{
				Parameter parameter = DisplayParameter;
				return parameter == null ? null : parameter.Label;
			}
		}

		private Parameter DisplayParameter
		{
			get { return item == null || item.Parameters == null ? null : item.Parameters.GetParameter(valueUnit); }
		}
	}
}
