using System.Linq;

namespace Vehicle.Diagnostics
{
	public partial class ParameterSet
	{
		public MeasurementUnit MeasurementUnit
		{
			get { return unit; }
			private set { unit = value; }
		}

		/// <summary>
		/// A conversion that applies the linear step (slope, then intercept) and then the given
		/// conversion.
		/// </summary>
		internal static UnitConversion getMetricConversionObject(UnitConversion conversion, double slope, double intercept)
		{
			return value => conversion(value * slope + intercept);
		}

		/// <summary>
		/// The unit a value is shown in: the base unit for the default and metric systems, the first
		/// alternate for the imperial one when the set has it.
		/// </summary>
		internal Parameter GetParameter(ValueUnit valueUnit)
		{
			int index = valueUnit == ValueUnit.Imperial && parameters.Count > 1 ? 1 : 0;
			return parameters.Values.ElementAt(index);
		}
	}
}
