/*
 * Builds a fixed catalog that lists, for each MeasurementUnit kind, the units a reading can be
 * shown in, and publishes each list as a static readonly ParameterSet field. The static
 * constructor creates Parameter entries, each pairing a Func<double, double> conversion with a
 * StringTable label and a string getter bound to DelegateCache.Instance. It passes them to
 * ParameterSet in one of two forms: kind, base, alternate and an extras array, or kind and a
 * single entry. Every first entry converts with Unchanged, and every other entry uses a real
 * conversion. The runtime runs this once, before first use of any UnitCatalog static member.
 */
using App.Strings;
using System;

namespace Vehicle.Diagnostics
{
    public static partial class UnitCatalog
    {
        /// <summary>
        /// Runs once, under the runtime's type-initialization lock, at the first access to any
        /// UnitCatalog static member, so threads that read the fields afterwards all see the
        /// finished sets. An exception from any step here aborts the whole constructor, whether it
        /// comes from a StringTable call, a cast, a delegate binding or a ParameterSet constructor.
        /// After that the runtime throws TypeInitializationException on every later access to
        /// UnitCatalog, so one failing label disables every set, not only its own.
        /// </summary>
        static UnitCatalog()
        {
            // Pattern for every set below. Conversion is the conversion applied to a base reading, Label is
            // a label taken from StringTable, and LabelText is a string getter bound to the shared
            // DelegateCache instance. Label holds the result of a call made once, right now, so that
            // value is fixed for the life of the process. LabelText holds a delegate, and its text is
            // produced only when a reader invokes it. Moving a label from one of these members to
            // the other changes when its text is computed.
            Parameter speedBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aged(),
                LabelText = new Func<string>(DelegateCache.Instance.qla)
            };
            // The base and alternate of a set are built as separate locals before the set itself.
            // Their role in the set comes only from the argument position they are passed in, not
            // from the order of these statements. No alternate in this constructor uses Unchanged,
            // so the base is always the one entry that passes a reading through as it is.
            Parameter speedAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilometersPerHourToMilesPerHour),
                Label = StringTable.agee(),
                LabelText = new Func<string>(DelegateCache.Instance.qlb)
            };
            // Speed is the only set that first collects its base and alternate into an array and
            // then reads them back by index: speedUnits[0] is speedBase and speedUnits[1] is
            // speedAlt. The array itself is not passed on. Swapping its two elements would swap
            // which entry ParameterSet receives as base and which as alternate.
            Parameter[] speedUnits = new Parameter[]
            {
                speedBase,
                speedAlt
            };
            // Speed has no extras, yet it still gets a new empty array rather than null. Every
            // four-argument call in this constructor passes a real array, of length 0, 1 or 2.
            UnitCatalog.Speed = new ParameterSet(MeasurementUnit.Speed, speedUnits[0], speedUnits[1], new Parameter[0]);
            Parameter distanceBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agef(),
                LabelText = new Func<string>(DelegateCache.Instance.qlc)
            };
            Parameter distanceAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilometersToMiles),
                Label = StringTable.ageg(),
                LabelText = new Func<string>(DelegateCache.Instance.qld)
            };
            // Distance is the first set with an extra, a third unit beyond base and alternate.
            // Extras travel in their own array, so a set can offer more units without a different
            // constructor form. Distance, Acceleration, VaporPressure, FluidVolume, FuelRate,
            // Boost, Power and Torque each pass one extra; Pressure and FuelEconomy pass two.
            Parameter distanceExtra = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilometersToFeet),
                Label = StringTable.aane(),
                LabelText = new Func<string>(DelegateCache.Instance.qle)
            };
            Parameter[] distanceExtras = new Parameter[]
            {
                distanceExtra
            };
            // The MeasurementUnit passed first and the field that receives the set are kept
            // matched by hand. Nothing in the code ties the Distance field to
            // MeasurementUnit.Distance, so a copied block with one of the two left unchanged still
            // compiles.
            UnitCatalog.Distance = new ParameterSet(MeasurementUnit.Distance, distanceBase, distanceAlt, distanceExtras);
            Parameter accelerationBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.ageh(),
                LabelText = new Func<string>(DelegateCache.Instance.qlf)
            };
            Parameter accelerationAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.MetersPerSecondSquaredToFeetPerSecondSquared),
                Label = StringTable.agei(),
                LabelText = new Func<string>(DelegateCache.Instance.qlg)
            };
            // Acceleration's alternate and this extra, MetersPerSecondSquaredToStandardGravity,
            // are used by no other set, so a change to either method affects only Acceleration.
            Parameter accelerationExtra = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.MetersPerSecondSquaredToStandardGravity),
                Label = StringTable.aaou(),
                LabelText = new Func<string>(DelegateCache.Instance.qlh)
            };
            Parameter[] accelerationExtras = new Parameter[]
            {
                accelerationExtra
            };
            UnitCatalog.Acceleration = new ParameterSet(MeasurementUnit.Acceleration, accelerationBase, accelerationAlt, accelerationExtras);
            Parameter temperatureBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.afnx(),
                LabelText = new Func<string>(DelegateCache.Instance.qli)
            };
            // CelsiusToFahrenheit is also the alternate conversion of TemperatureRate further
            // down, so a change to that method changes both sets at once.
            Parameter temperatureAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.CelsiusToFahrenheit),
                Label = StringTable.aauy(),
                LabelText = new Func<string>(DelegateCache.Instance.qlj)
            };
            // Temperature has exactly two units, the base and this alternate, and no extras.
            UnitCatalog.Temperature = new ParameterSet(MeasurementUnit.Temperature, temperatureBase, temperatureAlt, new Parameter[0]);
            Parameter percentage = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aaot(),
                LabelText = new Func<string>(DelegateCache.Instance.qlk)
            };
            // This is the two-argument form: a kind plus its one unit. The sets built this way
            // have no alternate to switch to, so the displayed value is always the base value
            // after Unchanged.
            UnitCatalog.Percentage = new ParameterSet(MeasurementUnit.Percentage, percentage);
            // The kind is spelled MeasurementUnit.RPM while the field is Rpm. The same split
            // applies to RPMRate, RPMPerSpeed and SpeedPerRPM below, so a text search for one
            // spelling misses the other.
            Parameter rpm = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agej(),
                LabelText = new Func<string>(DelegateCache.Instance.qll)
            };
            UnitCatalog.Rpm = new ParameterSet(MeasurementUnit.RPM, rpm);
            Parameter volts = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.afop(),
                LabelText = new Func<string>(DelegateCache.Instance.qlm)
            };
            UnitCatalog.Volts = new ParameterSet(MeasurementUnit.Volts, volts);
            Parameter ratio = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agek(),
                LabelText = new Func<string>(DelegateCache.Instance.qln)
            };
            UnitCatalog.Ratio = new ParameterSet(MeasurementUnit.Ratio, ratio);
            // Microamps is built and assigned before Milliamps, although the field declarations
            // below list Milliamps first. Declaration order has no effect, because no field has an
            // initializer and each field is set only in this constructor. No statement here reads
            // another set's field, so the order of the set blocks does not change any result.
            Parameter microamps = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agel(),
                LabelText = new Func<string>(DelegateCache.Instance.qlo)
            };
            UnitCatalog.Microamps = new ParameterSet(MeasurementUnit.Microamps, microamps);
            Parameter milliamps = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agem(),
                LabelText = new Func<string>(DelegateCache.Instance.qlp)
            };
            UnitCatalog.Milliamps = new ParameterSet(MeasurementUnit.Milliamps, milliamps);
            Parameter amps = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.afnv(),
                LabelText = new Func<string>(DelegateCache.Instance.qlq)
            };
            UnitCatalog.Amps = new ParameterSet(MeasurementUnit.Amps, amps);
            Parameter milliampsPerSecond = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agen(),
                LabelText = new Func<string>(DelegateCache.Instance.qlr)
            };
            UnitCatalog.MilliampsPerSecond = new ParameterSet(MeasurementUnit.MilliampsPerSecond, milliampsPerSecond);
            // Pressure is the widest of the kilopascal-based sets, with four units. Its alternate
            // label, aaor, appears nowhere else. FluidPressure and Boost repeat the labels and
            // conversions of its two extras: agep with KilopascalsToPoundsPerSquareInch, and aaom
            // with KilopascalsToBar.
            Parameter pressureBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.ageo(),
                LabelText = new Func<string>(DelegateCache.Instance.qls)
            };
            // KilopascalsToInchesOfMercury is used only by this entry. FluidPressure and Boost put
            // the PSI conversion in their alternate slot instead, so the same unit is an alternate
            // in those sets but an extra here.
            Parameter pressureAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilopascalsToInchesOfMercury),
                Label = StringTable.aaor(),
                LabelText = new Func<string>(DelegateCache.Instance.qlt)
            };
            Parameter pressureExtra1 = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilopascalsToPoundsPerSquareInch),
                Label = StringTable.agep(),
                LabelText = new Func<string>(DelegateCache.Instance.qlu)
            };
            Parameter pressureExtra2 = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilopascalsToBar),
                Label = StringTable.aaom(),
                LabelText = new Func<string>(DelegateCache.Instance.qlv)
            };
            // The PSI entry comes before the bar entry in this array. Boost offers the same pair
            // as its alternate and its sole extra, so picking a unit by its position in a set
            // gives different units for Pressure and Boost.
            Parameter[] pressureExtras = new Parameter[]
            {
                pressureExtra1,
                pressureExtra2
            };
            UnitCatalog.Pressure = new ParameterSet(MeasurementUnit.Pressure, pressureBase, pressureAlt, pressureExtras);
            // The label ageo is also used by the pressure base, the boost base and the vapor
            // pressure extra. Because Label is called once per entry, each of these entries holds
            // its own result of that call.
            Parameter fluidPressureBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.ageo(),
                LabelText = new Func<string>(DelegateCache.Instance.qlw)
            };
            // FluidPressure stops at two units. Its alternate repeats the agep label and PSI
            // conversion of Pressure's first extra, but it makes its own agep call and binds its
            // own getter, qlx rather than qlu, so the two entries hold separate getter delegates.
            Parameter fluidPressureAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilopascalsToPoundsPerSquareInch),
                Label = StringTable.agep(),
                LabelText = new Func<string>(DelegateCache.Instance.qlx)
            };
            UnitCatalog.FluidPressure = new ParameterSet(MeasurementUnit.FluidPressure, fluidPressureBase, fluidPressureAlt, new Parameter[0]);
            // VaporPressure has its own base label, ageq. Its conversions are Pascals methods
            // rather than the Kilopascals methods used by Pressure, FluidPressure and Boost, so it
            // shares no conversion with those sets, even though its extra shares their base label.
            Parameter vaporPressureBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.ageq(),
                LabelText = new Func<string>(DelegateCache.Instance.qly)
            };
            Parameter vaporPressureAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.PascalsToInchesOfWater),
                Label = StringTable.ager(),
                LabelText = new Func<string>(DelegateCache.Instance.qlz)
            };
            // This extra unit reuses ageo, the label of the base for pressure, fluid pressure and
            // boost, but it pairs that label with the conversion goo and not Unchanged. Here a shared
            // label does not mean a shared conversion.
            Parameter vaporPressureExtra = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.PascalsToPoundsPerSquareInch),
                Label = StringTable.ageo(),
                LabelText = new Func<string>(DelegateCache.Instance.qma)
            };
            Parameter[] vaporPressureExtras = new Parameter[]
            {
                vaporPressureExtra
            };
            UnitCatalog.VaporPressure = new ParameterSet(MeasurementUnit.VaporPressure, vaporPressureBase, vaporPressureAlt, vaporPressureExtras);
            Parameter fluidVolumeBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.ages(),
                LabelText = new Func<string>(DelegateCache.Instance.qmb)
            };
            // Among entries with gallon conversions, each Imperial one sets SecondLabelText, but a
            // US one does so only in FuelEconomy. This US-gallon alternate, like FuelRate's,
            // leaves SecondLabelText unset.
            Parameter fluidVolumeAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.LitersToUsGallons),
                Label = StringTable.aget(),
                LabelText = new Func<string>(DelegateCache.Instance.qmc)
            };
            // This entry sets SecondLabelText as well as Label and LabelText. Only four entries in the whole catalog
            // set SecondLabelText: this one, the first fuel economy alternate, the first fuel economy extra
            // and the fuel rate extra. Every other entry leaves SecondLabelText at its default value, so any
            // code that reads SecondLabelText has to cope with it being unset.
            Parameter fluidVolumeExtra = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.LitersToImperialGallons),
                Label = StringTable.ageu(),
                LabelText = new Func<string>(DelegateCache.Instance.qmd),
                SecondLabelText = new Func<string>(DelegateCache.Instance.qme)
            };
            Parameter[] fluidVolumeExtras = new Parameter[]
            {
                fluidVolumeExtra
            };
            // The fluid volume set has three units. Only the extra carries SecondLabelText.
            UnitCatalog.FluidVolume = new ParameterSet(MeasurementUnit.FluidVolume, fluidVolumeBase, fluidVolumeAlt, fluidVolumeExtras);
            // Seconds is assigned before Minutes, the reverse of their field declarations, with no
            // effect on either. Both are single-unit sets, and neither converts into the other.
            Parameter seconds = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agev(),
                LabelText = new Func<string>(DelegateCache.Instance.qmf)
            };
            UnitCatalog.Seconds = new ParameterSet(MeasurementUnit.Seconds, seconds);
            Parameter minutes = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agbo(),
                LabelText = new Func<string>(DelegateCache.Instance.qmg)
            };
            UnitCatalog.Minutes = new ParameterSet(MeasurementUnit.Minutes, minutes);
            Parameter quantity = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agew(),
                LabelText = new Func<string>(DelegateCache.Instance.qmh)
            };
            UnitCatalog.Quantity = new ParameterSet(MeasurementUnit.Quantity, quantity);
            // All three non-base FuelEconomy conversions are LitersPer100Kilometers methods. Each
            // one receives the same reading that this entry shows as it is.
            Parameter fuelEconomyBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agex(),
                LabelText = new Func<string>(DelegateCache.Instance.qmi)
            };
            // This entry also sets SecondLabelText, in addition to LabelText, so it carries one more label getter
            // than most entries.
            Parameter fuelEconomyAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.LitersPer100KilometersToUsMilesPerGallon),
                Label = StringTable.agey(),
                LabelText = new Func<string>(DelegateCache.Instance.qmj),
                SecondLabelText = new Func<string>(DelegateCache.Instance.qmk)
            };
            // This entry sets SecondLabelText too. Its neighbour fuelEconomyExtra2 does not, so entries within
            // one set can differ in which label members they fill.
            Parameter fuelEconomyExtra1 = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.LitersPer100KilometersToImperialMilesPerGallon),
                Label = StringTable.agez(),
                LabelText = new Func<string>(DelegateCache.Instance.qml),
                SecondLabelText = new Func<string>(DelegateCache.Instance.qmm)
            };
            Parameter fuelEconomyExtra2 = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.LitersPer100KilometersToKilometersPerLiter),
                Label = StringTable.agfa(),
                LabelText = new Func<string>(DelegateCache.Instance.qmn)
            };
            // Fuel economy also has two extras, for four units in total. The extra that carries
            // SecondLabelText comes first in this array.
            Parameter[] fuelEconomyExtras = new Parameter[]
            {
                fuelEconomyExtra1,
                fuelEconomyExtra2
            };
            UnitCatalog.FuelEconomy = new ParameterSet(MeasurementUnit.FuelEconomy, fuelEconomyBase, fuelEconomyAlt, fuelEconomyExtras);
            Parameter fuelRateBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfb(),
                LabelText = new Func<string>(DelegateCache.Instance.qmo)
            };
            // FuelRate follows FluidVolume's layout: a US-gallon alternate without
            // SecondLabelText, followed by an Imperial-gallon extra with it.
            Parameter fuelRateAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.LitersPerHourToUsGallonsPerHour),
                Label = StringTable.agfc(),
                LabelText = new Func<string>(DelegateCache.Instance.qmp)
            };
            // This entry sets SecondLabelText as well. It is the only entry in the fuel rate set that does.
            Parameter fuelRateExtra = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.LitersPerHourToImperialGallonsPerHour),
                Label = StringTable.agfd(),
                LabelText = new Func<string>(DelegateCache.Instance.qmq),
                SecondLabelText = new Func<string>(DelegateCache.Instance.qmr)
            };
            // FuelRate, Boost, Power and Torque build their one-element extras array inline in the
            // call. Distance, Acceleration, VaporPressure and FluidVolume use a named local
            // instead. ParameterSet receives an array either way.
            UnitCatalog.FuelRate = new ParameterSet(MeasurementUnit.FuelRate, fuelRateBase, fuelRateAlt, new Parameter[]
            {
                fuelRateExtra
            });
            // TimingAngle and Angle both take their Label from agfe and both use Unchanged. They
            // are still separate sets, with separate kinds and separate getters, qms and qna.
            Parameter timingAngle = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfe(),
                LabelText = new Func<string>(DelegateCache.Instance.qms)
            };
            UnitCatalog.TimingAngle = new ParameterSet(MeasurementUnit.TimingAngle, timingAngle);
            Parameter airflowBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agff(),
                LabelText = new Func<string>(DelegateCache.Instance.qmt)
            };
            // GramsPerSecondToPoundsPerMinute is used only here. NormalAirflow, built later, is a
            // single-unit set with no alternate.
            Parameter airflowAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.GramsPerSecondToPoundsPerMinute),
                Label = StringTable.agfg(),
                LabelText = new Func<string>(DelegateCache.Instance.qmu)
            };
            UnitCatalog.Airflow = new ParameterSet(MeasurementUnit.Airflow, airflowBase, airflowAlt, new Parameter[0]);
            // Boost reuses Pressure's units with the slots shifted: base ageo, then agep with PSI
            // as the alternate, then aaom with bar as the one extra. Boost has three units where
            // Pressure has four, and it leaves out the KilopascalsToInchesOfMercury entry.
            Parameter boostBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.ageo(),
                LabelText = new Func<string>(DelegateCache.Instance.qmv)
            };
            Parameter boostAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilopascalsToPoundsPerSquareInch),
                Label = StringTable.agep(),
                LabelText = new Func<string>(DelegateCache.Instance.qmw)
            };
            Parameter boostExtra = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilopascalsToBar),
                Label = StringTable.aaom(),
                LabelText = new Func<string>(DelegateCache.Instance.qmx)
            };
            UnitCatalog.Boost = new ParameterSet(MeasurementUnit.Boost, boostBase, boostAlt, new Parameter[]
            {
                boostExtra
            });
            // None is built like every other single-unit set, with a label, a getter and
            // Unchanged. Once initialization finishes, the None field holds a real set rather than
            // null.
            Parameter none = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfh(),
                LabelText = new Func<string>(DelegateCache.Instance.qmy)
            };
            UnitCatalog.None = new ParameterSet(MeasurementUnit.None, none);
            Parameter rotationRate = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfi(),
                LabelText = new Func<string>(DelegateCache.Instance.qmz)
            };
            UnitCatalog.RotationRate = new ParameterSet(MeasurementUnit.RotationRate, rotationRate);
            Parameter angle = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfe(),
                LabelText = new Func<string>(DelegateCache.Instance.qna)
            };
            UnitCatalog.Angle = new ParameterSet(MeasurementUnit.Angle, angle);
            // Resistance and SmallResistance are separate kinds with separate labels. Neither has
            // an alternate, so this catalog holds no conversion between them.
            Parameter resistance = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfj(),
                LabelText = new Func<string>(DelegateCache.Instance.qnb)
            };
            UnitCatalog.Resistance = new ParameterSet(MeasurementUnit.Resistance, resistance);
            Parameter smallResistance = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfk(),
                LabelText = new Func<string>(DelegateCache.Instance.qnc)
            };
            UnitCatalog.SmallResistance = new ParameterSet(MeasurementUnit.SmallResistance, smallResistance);
            Parameter electricCharge = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aaoi(),
                LabelText = new Func<string>(DelegateCache.Instance.qnd)
            };
            UnitCatalog.ElectricCharge = new ParameterSet(MeasurementUnit.ElectricCharge, electricCharge);
            // Unlike Speed, SmallSpeed has only its Unchanged entry and offers no
            // KilometersPerHourToMilesPerHour alternate.
            Parameter smallSpeed = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfl(),
                LabelText = new Func<string>(DelegateCache.Instance.qne)
            };
            UnitCatalog.SmallSpeed = new ParameterSet(MeasurementUnit.SmallSpeed, smallSpeed);
            Parameter frequency = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfm(),
                LabelText = new Func<string>(DelegateCache.Instance.qnf)
            };
            UnitCatalog.Frequency = new ParameterSet(MeasurementUnit.Frequency, frequency);
            Parameter massBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aaof(),
                LabelText = new Func<string>(DelegateCache.Instance.qng)
            };
            // Mass gets a KilogramsToPounds alternate, which no other set uses, while SmallMass
            // below stays single-unit.
            Parameter massAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilogramsToPounds),
                Label = StringTable.agfn(),
                LabelText = new Func<string>(DelegateCache.Instance.qnh)
            };
            UnitCatalog.Mass = new ParameterSet(MeasurementUnit.Mass, massBase, massAlt, new Parameter[0]);
            Parameter smallMass = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aaoe(),
                LabelText = new Func<string>(DelegateCache.Instance.qni)
            };
            UnitCatalog.SmallMass = new ParameterSet(MeasurementUnit.SmallMass, smallMass);
            Parameter electricPowerBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfo(),
                LabelText = new Func<string>(DelegateCache.Instance.qnj)
            };
            // ElectricPower converts with ElectricKilowattsToHorsepower, a different method from
            // the KilowattsToHorsepower used by Power, so a change to one leaves the other set as
            // it is. Only Power adds KilowattsToMetricHorsepower as an extra.
            Parameter electricPowerAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.ElectricKilowattsToHorsepower),
                Label = StringTable.agfp(),
                LabelText = new Func<string>(DelegateCache.Instance.qnk)
            };
            UnitCatalog.ElectricPower = new ParameterSet(MeasurementUnit.ElectricPower, electricPowerBase, electricPowerAlt, new Parameter[0]);
            Parameter powerBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfq(),
                LabelText = new Func<string>(DelegateCache.Instance.qnl)
            };
            Parameter powerAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilowattsToHorsepower),
                Label = StringTable.agfr(),
                LabelText = new Func<string>(DelegateCache.Instance.qnm)
            };
            Parameter powerExtra = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilowattsToMetricHorsepower),
                Label = StringTable.aaoc(),
                LabelText = new Func<string>(DelegateCache.Instance.qnn)
            };
            UnitCatalog.Power = new ParameterSet(MeasurementUnit.Power, powerBase, powerAlt, new Parameter[]
            {
                powerExtra
            });
            Parameter torqueBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfs(),
                LabelText = new Func<string>(DelegateCache.Instance.qno)
            };
            Parameter torqueAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.NewtonMetersToPoundFeet),
                Label = StringTable.agft(),
                LabelText = new Func<string>(DelegateCache.Instance.qnp)
            };
            // Torque, like Power, has three units: the base, the NewtonMetersToPoundFeet
            // alternate, and this extra, which no other set uses.
            Parameter torqueExtra = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.NewtonMetersToKilogramMeters),
                Label = StringTable.agfu(),
                LabelText = new Func<string>(DelegateCache.Instance.qnq)
            };
            UnitCatalog.Torque = new ParameterSet(MeasurementUnit.Torque, torqueBase, torqueAlt, new Parameter[]
            {
                torqueExtra
            });
            Parameter smallVolume = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfv(),
                LabelText = new Func<string>(DelegateCache.Instance.qnr)
            };
            UnitCatalog.SmallVolume = new ParameterSet(MeasurementUnit.SmallVolume, smallVolume);
            Parameter smallDistance = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfw(),
                LabelText = new Func<string>(DelegateCache.Instance.qns)
            };
            UnitCatalog.SmallDistance = new ParameterSet(MeasurementUnit.SmallDistance, smallDistance);
            // Neither SmallDistance nor MicroDistance has an alternate, unlike Distance, Altitude
            // and ShortDistance, so their readings pass only through Unchanged.
            Parameter microDistance = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfx(),
                LabelText = new Func<string>(DelegateCache.Instance.qnt)
            };
            UnitCatalog.MicroDistance = new ParameterSet(MeasurementUnit.MicroDistance, microDistance);
            Parameter revsPerDistanceBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agfy(),
                LabelText = new Func<string>(DelegateCache.Instance.qnu)
            };
            // RevolutionsPerKilometerToRevolutionsPerMile is used only by this entry.
            Parameter revsPerDistanceAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.RevolutionsPerKilometerToRevolutionsPerMile),
                Label = StringTable.agfz(),
                LabelText = new Func<string>(DelegateCache.Instance.qnv)
            };
            UnitCatalog.RevsPerDistance = new ParameterSet(MeasurementUnit.RevsPerDistance, revsPerDistanceBase, revsPerDistanceAlt, new Parameter[0]);
            Parameter force = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.afoh(),
                LabelText = new Func<string>(DelegateCache.Instance.qnw)
            };
            UnitCatalog.Force = new ParameterSet(MeasurementUnit.Force, force);
            Parameter illuminance = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aanz(),
                LabelText = new Func<string>(DelegateCache.Instance.qnx)
            };
            UnitCatalog.Illuminance = new ParameterSet(MeasurementUnit.Illuminance, illuminance);
            Parameter partsPerMillion = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aany(),
                LabelText = new Func<string>(DelegateCache.Instance.qny)
            };
            UnitCatalog.PartsPerMillion = new ParameterSet(MeasurementUnit.PartsPerMillion, partsPerMillion);
            // Each time kind is its own single-unit set: Years, Days, Hours, Minutes, Seconds,
            // Milliseconds, Microseconds, and Months further down. No entry here converts one time
            // unit into another.
            Parameter years = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aanx(),
                LabelText = new Func<string>(DelegateCache.Instance.qnz)
            };
            UnitCatalog.Years = new ParameterSet(MeasurementUnit.Years, years);
            Parameter days = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aanw(),
                LabelText = new Func<string>(DelegateCache.Instance.qoa)
            };
            UnitCatalog.Days = new ParameterSet(MeasurementUnit.Days, days);
            Parameter hours = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aanv(),
                LabelText = new Func<string>(DelegateCache.Instance.qob)
            };
            UnitCatalog.Hours = new ParameterSet(MeasurementUnit.Hours, hours);
            Parameter milliseconds = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aanu(),
                LabelText = new Func<string>(DelegateCache.Instance.qoc)
            };
            UnitCatalog.Milliseconds = new ParameterSet(MeasurementUnit.Milliseconds, milliseconds);
            Parameter microseconds = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aant(),
                LabelText = new Func<string>(DelegateCache.Instance.qod)
            };
            UnitCatalog.Microseconds = new ParameterSet(MeasurementUnit.Microseconds, microseconds);
            // Millivolts, Volts and VoltsPerSecond are separate single-unit kinds, each with its
            // own label and getter.
            Parameter millivolts = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aans(),
                LabelText = new Func<string>(DelegateCache.Instance.qoe)
            };
            UnitCatalog.Millivolts = new ParameterSet(MeasurementUnit.Millivolts, millivolts);
            Parameter altitudeBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agga(),
                LabelText = new Func<string>(DelegateCache.Instance.qof)
            };
            // Altitude and ShortDistance both use MetersToFeet as their alternate, under different
            // labels: aggb here and a DecodeText call there.
            Parameter altitudeAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.MetersToFeet),
                Label = StringTable.aggb(),
                LabelText = new Func<string>(DelegateCache.Instance.qog)
            };
            UnitCatalog.Altitude = new ParameterSet(MeasurementUnit.Altitude, altitudeBase, altitudeAlt, new Parameter[0]);
            Parameter magneticField = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aggc(),
                LabelText = new Func<string>(DelegateCache.Instance.qoh)
            };
            UnitCatalog.MagneticField = new ParameterSet(MeasurementUnit.MagneticField, magneticField);
            Parameter massPerRev = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aggd(),
                LabelText = new Func<string>(DelegateCache.Instance.qoi)
            };
            UnitCatalog.MassPerRev = new ParameterSet(MeasurementUnit.MassPerRev, massPerRev);
            Parameter volumePerStroke = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.agge(),
                LabelText = new Func<string>(DelegateCache.Instance.qoj)
            };
            UnitCatalog.VolumePerStroke = new ParameterSet(MeasurementUnit.VolumePerStroke, volumePerStroke);
            // LargePressure stands apart from the kilopascal sets. It has only an Unchanged entry
            // labelled by aano, with no PSI or bar units.
            Parameter largePressure = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aano(),
                LabelText = new Func<string>(DelegateCache.Instance.qok)
            };
            UnitCatalog.LargePressure = new ParameterSet(MeasurementUnit.LargePressure, largePressure);
            Parameter largePressureRate = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aggf(),
                LabelText = new Func<string>(DelegateCache.Instance.qol)
            };
            UnitCatalog.LargePressureRate = new ParameterSet(MeasurementUnit.LargePressureRate, largePressureRate);
            // FrequencykHz is a separate kind from Frequency, not an alternate inside it, so the
            // catalog offers no conversion between the two.
            Parameter frequencykHz = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aanm(),
                LabelText = new Func<string>(DelegateCache.Instance.qom)
            };
            UnitCatalog.FrequencykHz = new ParameterSet(MeasurementUnit.FrequencykHz, frequencykHz);
            // EnergykWh and EnergykJ are separate single-unit kinds, so this catalog holds no
            // conversion between the two.
            Parameter energykWh = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aggg(),
                LabelText = new Func<string>(DelegateCache.Instance.qon)
            };
            UnitCatalog.EnergykWh = new ParameterSet(MeasurementUnit.EnergykWh, energykWh);
            Parameter energykJ = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aank(),
                LabelText = new Func<string>(DelegateCache.Instance.qoo)
            };
            UnitCatalog.EnergykJ = new ParameterSet(MeasurementUnit.EnergykJ, energykJ);
            Parameter volumetricFlowRate = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aggh(),
                LabelText = new Func<string>(DelegateCache.Instance.qop)
            };
            UnitCatalog.VolumetricFlowRate = new ParameterSet(MeasurementUnit.VolumetricFlowRate, volumetricFlowRate);
            Parameter smallFluidVolume = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aani(),
                LabelText = new Func<string>(DelegateCache.Instance.qoq)
            };
            UnitCatalog.SmallFluidVolume = new ParameterSet(MeasurementUnit.SmallFluidVolume, smallFluidVolume);
            Parameter normalAirflow = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aggi(),
                LabelText = new Func<string>(DelegateCache.Instance.qor)
            };
            UnitCatalog.NormalAirflow = new ParameterSet(MeasurementUnit.NormalAirflow, normalAirflow);
            Parameter irradiance = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aggj(),
                LabelText = new Func<string>(DelegateCache.Instance.qos)
            };
            UnitCatalog.Irradiance = new ParameterSet(MeasurementUnit.Irradiance, irradiance);
            Parameter ampSeconds = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aanf(),
                LabelText = new Func<string>(DelegateCache.Instance.qot)
            };
            UnitCatalog.AmpSeconds = new ParameterSet(MeasurementUnit.AmpSeconds, ampSeconds);
            Parameter shortDistanceBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aggk(),
                LabelText = new Func<string>(DelegateCache.Instance.qou)
            };
            // From here on, many labels come from StringTable DecodeText methods wrapped in a
            // (string) cast, interleaved with the short-named StringTable calls. Both kinds of
            // call run once, here. If a DecodeText method's declared type is wider than string,
            // the cast is checked at run time. A result of another type would then throw
            // InvalidCastException during type initialization.
            Parameter shortDistanceAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.MetersToFeet),
                Label = (string)StringTable.DecodeText12594Len14(),
                LabelText = new Func<string>(DelegateCache.Instance.qov)
            };
            UnitCatalog.ShortDistance = new ParameterSet(MeasurementUnit.ShortDistance, shortDistanceBase, shortDistanceAlt, new Parameter[0]);
            Parameter decibels = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aand(),
                LabelText = new Func<string>(DelegateCache.Instance.qow)
            };
            UnitCatalog.Decibels = new ParameterSet(MeasurementUnit.Decibels, decibels);
            Parameter decibelHertz = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText6764Len10(),
                LabelText = new Func<string>(DelegateCache.Instance.qox)
            };
            UnitCatalog.DecibelHertz = new ParameterSet(MeasurementUnit.DecibelHertz, decibelHertz);
            Parameter pixels = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aanb(),
                LabelText = new Func<string>(DelegateCache.Instance.qoy)
            };
            UnitCatalog.Pixels = new ParameterSet(MeasurementUnit.Pixels, pixels);
            Parameter revsPerSecondSquared = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText33476Len12(),
                LabelText = new Func<string>(DelegateCache.Instance.qoz)
            };
            UnitCatalog.RevsPerSecondSquared = new ParameterSet(MeasurementUnit.RevsPerSecondSquared, revsPerSecondSquared);
            Parameter speedPerRpmBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText13106Len16(),
                LabelText = new Func<string>(DelegateCache.Instance.qpa)
            };
            // SpeedPerRpm reuses KilometersPerHourToMilesPerHour, the same method as Speed's
            // alternate, so both sets change together if that method does.
            Parameter speedPerRpmAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilometersPerHourToMilesPerHour),
                Label = (string)StringTable.DecodeText108804Len14(),
                LabelText = new Func<string>(DelegateCache.Instance.qpb)
            };
            UnitCatalog.SpeedPerRpm = new ParameterSet(MeasurementUnit.SpeedPerRPM, speedPerRpmBase, speedPerRpmAlt, new Parameter[0]);
            Parameter inverseShortDistanceBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText87056Len18(),
                LabelText = new Func<string>(DelegateCache.Instance.qpc)
            };
            // PerMeterToPerFoot is used only here and is a different method from the MetersToFeet
            // used by ShortDistance, so the two sets share no conversion.
            Parameter inverseShortDistanceAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.PerMeterToPerFoot),
                Label = (string)StringTable.DecodeText55880Len20(),
                LabelText = new Func<string>(DelegateCache.Instance.qpd)
            };
            UnitCatalog.InverseShortDistance = new ParameterSet(MeasurementUnit.InverseShortDistance, inverseShortDistanceBase, inverseShortDistanceAlt, new Parameter[0]);
            Parameter energyEconomyBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText22916Len12(),
                LabelText = new Func<string>(DelegateCache.Instance.qpe)
            };
            // The distance-per-kWh alternate reuses KilometersToMiles, the method that Distance's
            // alternate also uses.
            Parameter energyEconomyAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.KilometersToMiles),
                Label = (string)StringTable.DecodeText5204Len18(),
                LabelText = new Func<string>(DelegateCache.Instance.qpf)
            };
            UnitCatalog.EnergyEconomyDistancePerkWh = new ParameterSet(MeasurementUnit.EnergyEconomyDistancePerkWh, energyEconomyBase, energyEconomyAlt, new Parameter[0]);
            Parameter magneticFluxMicroWebers = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText93746Len6(),
                LabelText = new Func<string>(DelegateCache.Instance.qpg)
            };
            UnitCatalog.MagneticFluxMicroWebers = new ParameterSet(MeasurementUnit.MagneticFluxMicroWebers, magneticFluxMicroWebers);
            Parameter massPerCp = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText39682Len10(),
                LabelText = new Func<string>(DelegateCache.Instance.qph)
            };
            UnitCatalog.MassPerCp = new ParameterSet(MeasurementUnit.MassPerCp, massPerCp);
            Parameter massPerStroke = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText68620Len18(),
                LabelText = new Func<string>(DelegateCache.Instance.qpi)
            };
            UnitCatalog.MassPerStroke = new ParameterSet(MeasurementUnit.MassPerStroke, massPerStroke);
            Parameter positiveKineticEnergy = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText4448Len12(),
                LabelText = new Func<string>(DelegateCache.Instance.qpj)
            };
            UnitCatalog.PositiveKineticEnergy = new ParameterSet(MeasurementUnit.PositiveKineticEnergy, positiveKineticEnergy);
            // AngularAcceleration is a separate kind from RevsPerSecondSquared above. Each has its
            // own label, getter and single Unchanged entry.
            Parameter angularAcceleration = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText4236Len12(),
                LabelText = new Func<string>(DelegateCache.Instance.qpk)
            };
            UnitCatalog.AngularAcceleration = new ParameterSet(MeasurementUnit.AngularAcceleration, angularAcceleration);
            Parameter smallPressureRate = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText99770Len8(),
                LabelText = new Func<string>(DelegateCache.Instance.qpl)
            };
            UnitCatalog.SmallPressureRate = new ParameterSet(MeasurementUnit.SmallPressureRate, smallPressureRate);
            // Months takes its label from aamn, a short-named StringTable method, in between sets
            // labelled through DecodeText calls. The two label sources are interleaved, not
            // grouped.
            Parameter months = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aamn(),
                LabelText = new Func<string>(DelegateCache.Instance.qpm)
            };
            UnitCatalog.Months = new ParameterSet(MeasurementUnit.Months, months);
            Parameter temperatureRateBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText3854Len6(),
                LabelText = new Func<string>(DelegateCache.Instance.qpn)
            };
            Parameter temperatureRateAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.CelsiusToFahrenheit),
                Label = (string)StringTable.DecodeText74058Len6(),
                LabelText = new Func<string>(DelegateCache.Instance.qpo)
            };
            UnitCatalog.TemperatureRate = new ParameterSet(MeasurementUnit.TemperatureRate, temperatureRateBase, temperatureRateAlt, new Parameter[0]);
            Parameter voltsPerSecond = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText3592Len6(),
                LabelText = new Func<string>(DelegateCache.Instance.qpp)
            };
            UnitCatalog.VoltsPerSecond = new ParameterSet(MeasurementUnit.VoltsPerSecond, voltsPerSecond);
            Parameter capacitancepF = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = StringTable.aamj(),
                LabelText = new Func<string>(DelegateCache.Instance.qpq)
            };
            UnitCatalog.CapacitancepF = new ParameterSet(MeasurementUnit.CapacitancepF, capacitancepF);
            // CapacitancepF is labelled by aamj and CapacitanceuF by a DecodeText call. Both are
            // Unchanged single-unit sets, with no conversion between them.
            Parameter capacitanceuF = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText3396Len4(),
                LabelText = new Func<string>(DelegateCache.Instance.qpr)
            };
            UnitCatalog.CapacitanceuF = new ParameterSet(MeasurementUnit.CapacitanceuF, capacitanceuF);
            Parameter rpmRate = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText60038Len10(),
                LabelText = new Func<string>(DelegateCache.Instance.qps)
            };
            UnitCatalog.RpmRate = new ParameterSet(MeasurementUnit.RPMRate, rpmRate);
            Parameter rpmPerSpeedBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText12548Len16(),
                LabelText = new Func<string>(DelegateCache.Instance.qpt)
            };
            // PerKilometerPerHourToPerMilePerHour is a different method from the
            // KilometersPerHourToMilesPerHour used by Speed and SpeedPerRpm, so this alternate
            // does not follow changes to that method.
            Parameter rpmPerSpeedAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.PerKilometerPerHourToPerMilePerHour),
                Label = (string)StringTable.DecodeText80028Len14(),
                LabelText = new Func<string>(DelegateCache.Instance.qpu)
            };
            UnitCatalog.RpmPerSpeed = new ParameterSet(MeasurementUnit.RPMPerSpeed, rpmPerSpeedBase, rpmPerSpeedAlt, new Parameter[0]);
            Parameter density = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText2724Len10(),
                LabelText = new Func<string>(DelegateCache.Instance.qpv)
            };
            UnitCatalog.Density = new ParameterSet(MeasurementUnit.Density, density);
            Parameter co2RateBase = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.Unchanged),
                Label = (string)StringTable.DecodeText2624Len8(),
                LabelText = new Func<string>(DelegateCache.Instance.qpw)
            };
            // GramsPerKilometerToGramsPerMile is used only by this entry.
            Parameter co2RateAlt = new Parameter
            {
                Conversion = new Func<double, double>(UnitConversion2.GramsPerKilometerToGramsPerMile),
                Label = (string)StringTable.DecodeText103390Len14(),
                LabelText = new Func<string>(DelegateCache.Instance.qpx)
            };
            // Co2Rate is the last assignment. When this line completes, each ParameterSet field
            // below has been set exactly once.
            UnitCatalog.Co2Rate = new ParameterSet(MeasurementUnit.CO2Rate, co2RateBase, co2RateAlt, new Parameter[0]);
        }

        /// <summary>
        /// Each field is assigned once in the static constructor and, being readonly, cannot be
        /// reassigned after it. Code reached from inside that constructor on the same thread does
        /// not wait for it. If such code read UnitCatalog fields, it would see those assigned later
        /// in the constructor as null.
        /// </summary>
        public static readonly ParameterSet Speed;
        /// <summary>
        /// Three units: the base, the KilometersToMiles alternate and the KilometersToFeet extra.
        /// </summary>
        public static readonly ParameterSet Distance;
        /// <summary>
        /// Three units: the base, the MetersPerSecondSquaredToFeetPerSecondSquared alternate and
        /// the MetersPerSecondSquaredToStandardGravity extra.
        /// </summary>
        public static readonly ParameterSet Acceleration;
        public static readonly ParameterSet Temperature;
        public static readonly ParameterSet Percentage;
        public static readonly ParameterSet Rpm;
        public static readonly ParameterSet Volts;
        public static readonly ParameterSet Ratio;
        public static readonly ParameterSet Milliamps;
        public static readonly ParameterSet Microamps;
        public static readonly ParameterSet MilliampsPerSecond;
        public static readonly ParameterSet Amps;
        /// <summary>
        /// Four units: the base, the KilopascalsToInchesOfMercury alternate, and the PSI and bar
        /// extras, in that order.
        /// </summary>
        public static readonly ParameterSet Pressure;
        /// <summary>
        /// Two units: the base and a PSI alternate that uses the same conversion method as
        /// Pressure's first extra and Boost's alternate.
        /// </summary>
        public static readonly ParameterSet FluidPressure;
        /// <summary>
        /// Three units: the base, the PascalsToInchesOfWater alternate and the
        /// PascalsToPoundsPerSquareInch extra.
        /// </summary>
        public static readonly ParameterSet VaporPressure;
        public static readonly ParameterSet FluidVolume;
        public static readonly ParameterSet Minutes;
        public static readonly ParameterSet Seconds;
        public static readonly ParameterSet Quantity;
        public static readonly ParameterSet FuelEconomy;
        /// <summary>
        /// Three units: the base, the LitersPerHourToUsGallonsPerHour alternate and the
        /// LitersPerHourToImperialGallonsPerHour extra.
        /// </summary>
        public static readonly ParameterSet FuelRate;
        public static readonly ParameterSet TimingAngle;
        public static readonly ParameterSet Airflow;
        /// <summary>
        /// Three units, with PSI as the alternate and bar as the extra, so the positions differ
        /// from those of the same conversions in Pressure.
        /// </summary>
        public static readonly ParameterSet Boost;
        public static readonly ParameterSet None;
        public static readonly ParameterSet RotationRate;
        public static readonly ParameterSet Angle;
        public static readonly ParameterSet Resistance;
        public static readonly ParameterSet SmallResistance;
        public static readonly ParameterSet ElectricCharge;
        public static readonly ParameterSet SmallSpeed;
        public static readonly ParameterSet Frequency;
        public static readonly ParameterSet Mass;
        public static readonly ParameterSet SmallMass;
        /// <summary>
        /// Two units: the base and the ElectricKilowattsToHorsepower alternate, with no extras.
        /// </summary>
        public static readonly ParameterSet ElectricPower;
        /// <summary>
        /// Three units: the base, the KilowattsToHorsepower alternate and the
        /// KilowattsToMetricHorsepower extra.
        /// </summary>
        public static readonly ParameterSet Power;
        public static readonly ParameterSet Torque;
        public static readonly ParameterSet SmallVolume;
        public static readonly ParameterSet SmallDistance;
        public static readonly ParameterSet MicroDistance;
        public static readonly ParameterSet RevsPerDistance;
        public static readonly ParameterSet Force;
        public static readonly ParameterSet Illuminance;
        public static readonly ParameterSet PartsPerMillion;
        public static readonly ParameterSet Years;
        public static readonly ParameterSet Days;
        public static readonly ParameterSet Hours;
        public static readonly ParameterSet Milliseconds;
        public static readonly ParameterSet Microseconds;
        public static readonly ParameterSet Millivolts;
        public static readonly ParameterSet Altitude;
        public static readonly ParameterSet MagneticField;
        public static readonly ParameterSet MassPerRev;
        public static readonly ParameterSet VolumePerStroke;
        public static readonly ParameterSet LargePressure;
        public static readonly ParameterSet LargePressureRate;
        public static readonly ParameterSet FrequencykHz;
        public static readonly ParameterSet EnergykWh;
        public static readonly ParameterSet EnergykJ;
        public static readonly ParameterSet VolumetricFlowRate;
        public static readonly ParameterSet SmallFluidVolume;
        public static readonly ParameterSet NormalAirflow;
        public static readonly ParameterSet Irradiance;
        public static readonly ParameterSet AmpSeconds;
        public static readonly ParameterSet ShortDistance;
        public static readonly ParameterSet Decibels;
        public static readonly ParameterSet DecibelHertz;
        public static readonly ParameterSet Pixels;
        public static readonly ParameterSet RevsPerSecondSquared;
        public static readonly ParameterSet SpeedPerRpm;
        public static readonly ParameterSet InverseShortDistance;
        public static readonly ParameterSet EnergyEconomyDistancePerkWh;
        public static readonly ParameterSet MagneticFluxMicroWebers;
        public static readonly ParameterSet MassPerCp;
        public static readonly ParameterSet MassPerStroke;
        public static readonly ParameterSet PositiveKineticEnergy;
        public static readonly ParameterSet AngularAcceleration;
        public static readonly ParameterSet SmallPressureRate;
        public static readonly ParameterSet Months;
        public static readonly ParameterSet TemperatureRate;
        public static readonly ParameterSet VoltsPerSecond;
        public static readonly ParameterSet CapacitancepF;
        public static readonly ParameterSet CapacitanceuF;
        public static readonly ParameterSet RpmRate;
        public static readonly ParameterSet RpmPerSpeed;
        public static readonly ParameterSet Density;
        public static readonly ParameterSet Co2Rate;

        [Serializable]
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// This is the single shared instance whose methods back every LabelText and SecondLabelText getter in
            /// the catalog. The nested type's own static constructor assigns it, so it is in place
            /// before the outer initializer first reads DelegateCache.Instance.
            /// </summary>
            public static readonly UnitCatalog.DelegateCache Instance;

            /// <summary>
            /// The type has an explicit static constructor, so the runtime runs it at the first
            /// access to a DelegateCache static member and not earlier. Inside UnitCatalog's
            /// constructor, that first access is the read of Instance in speedBase's initializer,
            /// if nothing has touched DelegateCache before.
            /// </summary>
            static DelegateCache()
            {
                // This one object serves every getter, and each LabelText and SecondLabelText
                // delegate holds it as its target.
                Instance = new UnitCatalog.DelegateCache();
            }

            /// <summary>
            /// This field and the five below are public static and not readonly, so any code with
            /// access can replace them at any time. The static constructor above leaves them null.
            /// A caller should read one into a local, check that local for null, and then invoke
            /// it.
            /// </summary>
            public static Func<string> ShortNameGetter;

            /// <summary>
            /// Same shape as ShortNameGetter and as the per-entry label getters, a parameterless
            /// Func&lt;string&gt;, but held once for the whole type rather than per entry.
            /// </summary>
            public static Func<string> LongNameGetter;

            /// <summary>
            /// A predicate over MeasurementUnit values, the shape that LINQ's Where takes for a
            /// sequence of kinds.
            /// </summary>
            public static Func<MeasurementUnit, bool> UnitKindFilter;

            /// <summary>
            /// Maps one kind to a KeyValueEntry that pairs that kind with a ParameterSet, the shape
            /// of a Select from kinds to pairs.
            /// </summary>
            public static Func<MeasurementUnit, KeyValueEntry<MeasurementUnit, ParameterSet>> UnitPairSelector;

            /// <summary>
            /// A predicate over the pairs that UnitPairSelector produces; its input type matches
            /// that selector's output type.
            /// </summary>
            public static Func<KeyValueEntry<MeasurementUnit, ParameterSet>, bool> HasDefinitionFilter;

            /// <summary>
            /// Reduces a pair to its ParameterSet. Chained with the three delegates above, each
            /// output type matches the next input type: kind, kind filter, pair, pair filter, set.
            /// </summary>
            public static Func<KeyValueEntry<MeasurementUnit, ParameterSet>, ParameterSet> DefinitionSelector;
        }
    }
}
