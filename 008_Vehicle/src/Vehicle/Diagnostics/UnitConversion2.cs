namespace Vehicle.Diagnostics
{
	/// <summary>
	/// The conversions from each unit set's base (metric) unit to its other units, as the unit
	/// catalog binds them.
	/// </summary>
	public static partial class UnitConversion2
	{
		private static readonly double feetPerMeter = 3.280839895;
		private static readonly double standardGravity = 9.80665;
		private static readonly double psiPerKilopascal = 0.1450377377;
		private static readonly double inchesOfMercuryPerKilopascal = 0.2952998751;
		private static readonly double kilopascalsPerBar = 100.0;
		private static readonly double inchesOfWaterPerPascal = 0.0040146308;
		private static readonly double poundsPerKilogram = 2.2046226218;
		private static readonly double poundsPerMinutePerGramPerSecond = 0.1322773573;

		/// <summary>
		/// The base unit itself.
		/// </summary>
		internal static double Unchanged(double value)
		{
			return value;
		}

		/// <summary>
		/// Kilometers per hour to miles per hour.
		/// </summary>
		internal static double KilometersPerHourToMilesPerHour(double value)
		{
			return value * milesPerKilometer;
		}

		/// <summary>
		/// Kilometers to miles.
		/// </summary>
		internal static double KilometersToMiles(double value)
		{
			return value / kilometersPerMile;
		}

		/// <summary>
		/// Kilometers to feet.
		/// </summary>
		internal static double KilometersToFeet(double value)
		{
			return value * milesPerKilometer * feetPerMile;
		}

		/// <summary>
		/// Per kilometer per hour to per mile per hour, such as RPM per speed.
		/// </summary>
		internal static double PerKilometerPerHourToPerMilePerHour(double value)
		{
			return value * kilometersPerMile;
		}

		/// <summary>
		/// Degrees Celsius to degrees Fahrenheit.
		/// </summary>
		internal static double CelsiusToFahrenheit(double value)
		{
			return value * 9.0 / 5.0 + 32.0;
		}

		/// <summary>
		/// Kilopascals to pounds per square inch.
		/// </summary>
		internal static double KilopascalsToPoundsPerSquareInch(double value)
		{
			return value * psiPerKilopascal;
		}

		/// <summary>
		/// Kilopascals to bar.
		/// </summary>
		internal static double KilopascalsToBar(double value)
		{
			return value / kilopascalsPerBar;
		}

		/// <summary>
		/// Kilopascals to inches of mercury.
		/// </summary>
		internal static double KilopascalsToInchesOfMercury(double value)
		{
			return value * inchesOfMercuryPerKilopascal;
		}

		/// <summary>
		/// Pascals to inches of water.
		/// </summary>
		internal static double PascalsToInchesOfWater(double value)
		{
			return value * inchesOfWaterPerPascal;
		}

		/// <summary>
		/// Pascals to pounds per square inch.
		/// </summary>
		internal static double PascalsToPoundsPerSquareInch(double value)
		{
			return value / 1000.0 * psiPerKilopascal;
		}

		/// <summary>
		/// Liters to US gallons.
		/// </summary>
		internal static double LitersToUsGallons(double value)
		{
			return value / litersPerUsGallon;
		}

		/// <summary>
		/// Liters to imperial gallons.
		/// </summary>
		internal static double LitersToImperialGallons(double value)
		{
			return value / litersPerImperialGallon;
		}

		/// <summary>
		/// Liters per 100 km to US miles per gallon.
		/// </summary>
		internal static double LitersPer100KilometersToUsMilesPerGallon(double value)
		{
			return 100.0 / value / kilometersPerLiterPerMpg;
		}

		/// <summary>
		/// Liters per 100 km to imperial miles per gallon.
		/// </summary>
		internal static double LitersPer100KilometersToImperialMilesPerGallon(double value)
		{
			return LitersPer100KilometersToUsMilesPerGallon(value) * litersPerImperialGallon / litersPerUsGallon;
		}

		/// <summary>
		/// Liters per 100 km to kilometers per liter.
		/// </summary>
		internal static double LitersPer100KilometersToKilometersPerLiter(double value)
		{
			return 100.0 / value;
		}

		/// <summary>
		/// Liters per hour to US gallons per hour.
		/// </summary>
		internal static double LitersPerHourToUsGallonsPerHour(double value)
		{
			return value / litersPerUsGallon;
		}

		/// <summary>
		/// Liters per hour to imperial gallons per hour.
		/// </summary>
		internal static double LitersPerHourToImperialGallonsPerHour(double value)
		{
			return value / litersPerImperialGallon;
		}

		/// <summary>
		/// Grams per second to pounds per minute.
		/// </summary>
		internal static double GramsPerSecondToPoundsPerMinute(double value)
		{
			return value * poundsPerMinutePerGramPerSecond;
		}

		/// <summary>
		/// Kilograms to pounds.
		/// </summary>
		internal static double KilogramsToPounds(double value)
		{
			return value * poundsPerKilogram;
		}

		/// <summary>
		/// Meters per second squared to feet per second squared.
		/// </summary>
		internal static double MetersPerSecondSquaredToFeetPerSecondSquared(double value)
		{
			return value * feetPerMeter;
		}

		/// <summary>
		/// Meters per second squared to g.
		/// </summary>
		internal static double MetersPerSecondSquaredToStandardGravity(double value)
		{
			return value / standardGravity;
		}

		/// <summary>
		/// Newton-meters to pound-feet.
		/// </summary>
		internal static double NewtonMetersToPoundFeet(double value)
		{
			return value * poundFeetPerNewtonMeter;
		}

		/// <summary>
		/// Newton-meters to kilogram-meters.
		/// </summary>
		internal static double NewtonMetersToKilogramMeters(double value)
		{
			return value * kilogramMetersPerNewtonMeter;
		}

		/// <summary>
		/// Revolutions per kilometer to revolutions per mile.
		/// </summary>
		internal static double RevolutionsPerKilometerToRevolutionsPerMile(double value)
		{
			return value * kilometersPerMile;
		}

		/// <summary>
		/// Kilowatts of electric power to horsepower.
		/// </summary>
		internal static double ElectricKilowattsToHorsepower(double value)
		{
			return value / kilowattsPerHorsepower;
		}

		/// <summary>
		/// Kilowatts to horsepower.
		/// </summary>
		internal static double KilowattsToHorsepower(double value)
		{
			return value / kilowattsPerHorsepower;
		}

		/// <summary>
		/// Kilowatts to metric horsepower.
		/// </summary>
		internal static double KilowattsToMetricHorsepower(double value)
		{
			return value / kilowattsPerMetricHorsepower;
		}

		/// <summary>
		/// Meters to feet.
		/// </summary>
		internal static double MetersToFeet(double value)
		{
			return value * feetPerMeter;
		}

		/// <summary>
		/// Per meter to per foot.
		/// </summary>
		internal static double PerMeterToPerFoot(double value)
		{
			return value / feetPerMeter;
		}

		/// <summary>
		/// Grams per kilometer to grams per mile.
		/// </summary>
		internal static double GramsPerKilometerToGramsPerMile(double value)
		{
			return value * kilometersPerMile;
		}
	}
}
