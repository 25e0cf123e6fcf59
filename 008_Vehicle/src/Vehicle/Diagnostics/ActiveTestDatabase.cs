/*
 * Defines the data model for a vehicle diagnostics layer: fuel settings, abstract frame codecs,
 * parameter descriptors, collected frames, trouble-code results, readiness reports, event
 * arguments and an exception hierarchy rooted at ProtocolException. Most types are holders whose
 * constructors normalize or derive a few values, such as the fuel ratio fallback, trimmed frame
 * names, tolerance-based pass checks and the rule that an unavailable readiness monitor is never
 * complete. Shared state lives in static members: the SystemClock instance behind Now, label texts
 * read from StringTable in static constructors, and the Registry data loaded under a lock when
 * that type is first used. The handler classes derive from ProtocolHandlerBase and keep the Device
 * they are given; ParameterReader and DataCollector subscribe to its supportedPIDsRequestCanceled
 * event as soon as they are built.
 */
namespace Vehicle.Diagnostics
{
    using App.Strings;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Xml;

    public partial class FuelSettings
    {
        /// <summary>
        /// Fallback for EquivalenceRatio in both constructors. The parameterless one assigns it
        /// directly, and the two-argument one substitutes it for any ratio at or below zero.
        /// </summary>
        public static readonly double DefaultDensity = 0.45;

        /// <summary>
        /// Fuel assigned by the parameterless constructor. The two-argument constructor takes the
        /// caller's fuel as given, without falling back to this.
        /// </summary>
        public static readonly FuelChoice DefaultFuelType = FuelChoice.Gasoline;

        private static readonly double gasolineStoichiometricAirToSolventRatio = 6.17;

        private static readonly double dieselStoichiometricAirToSolventRatio = 7.079;

        private static readonly double ethanolStoichiometricAirToSolventRatio = 6.59;

        /// <summary>
        /// Lookup from fuel to ratio, built once at type initialization. Static field initializers
        /// run in textual order, so the three constants above are already set when this table reads
        /// them; moving the table above them would fill it with zeros. E85 is a weighted blend:
        /// 0.85 × 6.59 + 0.15 × 6.17 = 5.6015 + 0.9255 = 6.527. Four fuels have entries, and
        /// indexing with a FuelChoice that has no entry throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<FuelChoice, double> fuelToStoichiometricAirToSolventRatio = new Dictionary<FuelChoice, double>
        {
            { FuelChoice.Gasoline, gasolineStoichiometricAirToSolventRatio },
            { FuelChoice.E100, ethanolStoichiometricAirToSolventRatio },
            { FuelChoice.E85, 0.85 * ethanolStoichiometricAirToSolventRatio + 0.15 * gasolineStoichiometricAirToSolventRatio },
            { FuelChoice.Diesel, dieselStoichiometricAirToSolventRatio }
        };

        private double equivalenceRatio;

        private FuelChoice fuel;

        /// <summary>
        /// Starts from the class defaults: a ratio of 0.45 and gasoline.
        /// </summary>
        public FuelSettings()
        {
            EquivalenceRatio = DefaultDensity;
            Fuel = DefaultFuelType;
        }

        public FuelSettings(double equivalenceRatio, FuelChoice fuel)
        {
            // Non-positive ratios fall back to the default, so -1 and 0 both become 0.45 while 0.9
            // is kept. NaN is kept as well, because NaN <= 0 is false.
            EquivalenceRatio = equivalenceRatio <= 0d ? DefaultDensity : equivalenceRatio;
            Fuel = fuel;
        }
    }

    /// <summary>
    /// Base for frame codecs. ParseFrame turns raw bytes and a timestamp into a Unit for the
    /// requested output unit, and BuildFrame goes the other way, from a DataItem and a numeric
    /// value to a DataValue. Each subclass passes its value length in bytes up through its
    /// constructor to be stored here.
    /// </summary>
    internal abstract class DiagnosticProtocol
    {
        private int adjustmentValueLengthBytes;

        public abstract Unit ParseFrame(byte[] datum, DateTime timestamp, ValueUnit outputEquipmentUnitType);

        internal abstract DataValue BuildFrame(DataItem adjustmentValue, DateTime timestamp, double adjustmentValueZ, ValueUnit outputEquipmentUnitType);

        public DiagnosticProtocol(int adjustmentValueLengthBytes)
        {
            this.adjustmentValueLengthBytes = adjustmentValueLengthBytes;
        }
    }

    /// <summary>
    /// Adds an abstract ParseResponse hook that, unlike ParseFrame, takes no output unit.
    /// </summary>
    internal abstract class ByteFrameProtocol : DiagnosticProtocol
    {
        protected abstract Unit ParseResponse(byte[] datum, DateTime timestamp);

        public ByteFrameProtocol(int adjustmentValueLengthBytes) : base(adjustmentValueLengthBytes)
        {
        }
    }

    /// <summary>
    /// Same shape as ByteFrameProtocol but a separate branch under DiagnosticProtocol, so a
    /// subclass of one is not a subclass of the other.
    /// </summary>
    internal abstract class AlternateFrameProtocol : DiagnosticProtocol
    {
        protected abstract Unit ParseResponse(byte[] datum, DateTime timestamp);

        public AlternateFrameProtocol(int adjustmentValueLengthBytes) : base(adjustmentValueLengthBytes)
        {
        }
    }

    /// <summary>
    /// Frame codec tied to one DataItem, which each subclass supplies through Parameter.
    /// </summary>
    internal abstract class ParameterizedProtocol : ByteFrameProtocol
    {
        protected abstract DataItem Parameter { get; }

        public ParameterizedProtocol(int adjustmentValueLengthBytes) : base(adjustmentValueLengthBytes)
        {
        }
    }

    /// <summary>
    /// Same members as ParameterizedProtocol and the same base, ByteFrameProtocol, not
    /// AlternateFrameProtocol; both parameterized kinds therefore share ByteFrameProtocol.
    /// </summary>
    internal abstract class AlternateParameterizedProtocol : ByteFrameProtocol
    {
        protected abstract DataItem Parameter { get; }

        public AlternateParameterizedProtocol(int adjustmentValueLengthBytes) : base(adjustmentValueLengthBytes)
        {
        }
    }

    public partial class PidParameter : DataItem
    {
        private SensorBank oxygenBankNumber;

        /// <summary>
        /// One bank value drives the item's identity: its enum name becomes the base name, its
        /// integer value the base's second argument, and a SourceDescriptor built from the same
        /// bank fills the value-format position. High impact and the true flag are fixed for every
        /// PID parameter.
        /// </summary>
        internal PidParameter(SensorBank oxygenBankNumber, MeasurementUnit usDisplayUnitType, UniqueId category) : base(oxygenBankNumber.ToString(), (int)oxygenBankNumber, true, ImpactLevel.High, usDisplayUnitType, new SourceDescriptor(oxygenBankNumber), category)
        {
            OxygenBankNumber = oxygenBankNumber;
        }
    }

    public partial class PidParameterList : IEnumerable<PidParameter>, IEnumerable
    {
        private PidParameter _PID_34;

        private PidParameter _PID_35;

        private PidParameter _PID_36;

        private PidParameter _PID_37;

        private PidParameter _PID_38;

        private PidParameter _PID_39;

        /// <summary>
        /// Shared text read once from StringTable by the static constructor below, before the first
        /// instance or static member is used.
        /// </summary>
        private static readonly string yRatio;

        internal PidParameterList()
        {
        }

        /// <summary>
        /// Enumerates whatever Sensors yields; the six private fields above are not walked
        /// directly, so their order here has no effect on iteration.
        /// </summary>
        public IEnumerator<PidParameter> GetEnumerator()
        {
            return Sensors.AsEnumerable().GetEnumerator();
        }
        /// <summary>
        /// Non-generic callers, such as a foreach over IEnumerable, get the same sequence through
        /// the generic enumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        static PidParameterList()
        {
            yRatio = StringTable.SensorListText();
        }
    }

    public static class PidParameterCatalog
    {
        /// <summary>
        /// A single list created at type initialization and used by every access to the catalog.
        /// </summary>
        private static readonly PidParameterList standardO2SensorTestPIDs = new PidParameterList();
    }

    /// <summary>
    /// A ValueFormat with no value range that records which sensor bank it describes.
    /// </summary>
    public class SourceDescriptor : ValueFormat
    {
        private SensorBank oxygenBankNumber;

        /// <summary>
        /// The cast picks the base overload taking a ValueRange, and passes no range at all.
        /// </summary>
        public SourceDescriptor(SensorBank oxygenBankNumber) : base((ValueRange)null)
        {
            this.oxygenBankNumber = oxygenBankNumber;
        }
    }

    public class FrameCollection : IEnumerable<TimedFrame>, IEnumerable
    {
        /// <summary>
        /// Both label texts are read from StringTable once, in the static constructor, and shared
        /// by every collection.
        /// </summary>
        public static readonly string LabelPrimary;

        public static readonly string LabelSecondary;

        private List<TimedFrame> vals;

        private DateTime timestamp;

        private DiagnosticProtocol2 protocol;

        private string vin;

        private ByteBuffer address;

        private List<DataItem> items;

        /// <summary>
        /// Starts at SystemClock.defaultTime, which is DateTime.MinValue, and takes every other
        /// default from the next constructor.
        /// </summary>
        internal FrameCollection() : this(SystemClock.defaultTime)
        {
        }

        /// <summary>
        /// Defaults: a list pre-sized for 5000 frames, SAE J1850 VPW as the protocol, no VIN, and a
        /// new ByteBuffer(16) as the address.
        /// </summary>
        internal FrameCollection(DateTime timestamp) : this(timestamp, new List<TimedFrame>(5000), DiagnosticProtocol2.SAEJ1850VPW, null, new ByteBuffer(16))
        {
        }

        /// <summary>
        /// Stores the caller's list itself rather than a copy, so frames added to that list later
        /// appear in this collection too.
        /// </summary>
        internal FrameCollection(DateTime timestamp, List<TimedFrame> vals, DiagnosticProtocol2 protocol, string vin, ByteBuffer address)
        {
            this.timestamp = timestamp;
            this.vals = vals;
            this.protocol = protocol;
            this.vin = vin;
            this.address = address;
        }
        /// <summary>
        /// Hands out the list's own enumerator: frames come in list order, and adding or removing
        /// frames while a foreach is running throws InvalidOperationException.
        /// </summary>
        public IEnumerator<TimedFrame> GetEnumerator()
        {
            return vals.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        static FrameCollection()
        {
            LabelPrimary = StringTable.PrimaryLabelText();
            LabelSecondary = StringTable.SecondaryLabelText();
        }
    }

    ///<summary>
    ///OBD PID data value.
    ///</summary>
    public class TimedFrame
    {
        private DataItem pid;

        private string name;

        private double value;

        ///<summary>
        ///Initializes an OBD PID data value.
        ///</summary>
        public TimedFrame(DataItem pid, string name, double value)
        {
            this.pid = pid;
            this.name = name;
            // Null and empty names are stored as given; any other name is trimmed, so "  RPM "
            // becomes "RPM" and a name of only spaces becomes empty.
            if (!string.IsNullOrEmpty(this.name))
            {
                this.name = this.name.Trim();
            }
            this.value = value;
        }
    }

    public partial class SystemClock
    {
        /// <summary>
        /// In .NET ticks of 100 ns, 10,000,000 ticks make one second.
        /// </summary>
        private const long sleepPollingInitialBoostDurationTicks = 10000000L;

        /// <summary>
        /// Taken from the constructor's seconds argument; the shared instance passes 10.
        /// </summary>
        private readonly double sleepPollingInitialBoostDuration;

        /// <summary>
        /// Counts the time since the last Synchronize; Now adds its Elapsed to the reference time.
        /// </summary>
        private readonly System.Diagnostics.Stopwatch sleepPollingInitialBoostStopwatch;

        /// <summary>
        /// System time captured at the last Synchronize, kept with its offset and turned into local
        /// time each time Now is read.
        /// </summary>
        private DateTimeOffset lastRefTime;

        private SystemClock(int sleepPollingInitialBoostDurationSeconds)
        {
            sleepPollingInitialBoostDuration = sleepPollingInitialBoostDurationSeconds;
            sleepPollingInitialBoostStopwatch = new System.Diagnostics.Stopwatch();
            // Synchronizing here makes Now usable as soon as the instance exists.
            Synchronize();
        }

        /// <summary>
        /// The one instance behind Now, built during type initialization with a 10-second value.
        /// Until Synchronize runs again, Now is the system time at first use of SystemClock plus
        /// stopwatch time, so later changes to the system clock do not move it.
        /// </summary>
        private static readonly SystemClock staticSharedManager = new SystemClock(10);

        /// <summary>
        /// The time a collection starts at when none is given.
        /// </summary>
        internal static readonly DateTime defaultTime = DateTime.MinValue;

        /// <summary>
        /// The shared clock's time: the moment it last synchronized plus the time measured since.
        /// </summary>
        internal static DateTime Now
        {
            // Example: a reference of 10:00:00 and 90 s on the stopwatch give 10:01:30. The
            // stopwatch only counts forward, so between synchronizations Now never goes backwards.
            get { return staticSharedManager.lastRefTime.LocalDateTime + staticSharedManager.sleepPollingInitialBoostStopwatch.Elapsed; }
        }

        /// <summary>
        /// Takes the system time as the new reference and measures from it anew.
        /// </summary>
        private void Synchronize()
        {
            // Reading the system time right before restarting the stopwatch keeps the gap between
            // the new reference and the stopwatch's zero small, so Now matches the system time at
            // the moment of synchronizing.
            lastRefTime = DateTimeOffset.Now;
            sleepPollingInitialBoostStopwatch.Restart();
        }
    }

    public partial class NamedParameter : DataItem
    {
        private string confirmationStartServiceRoutineDataBytes;

        private string confirmationStopServiceRoutineDataBytes;

        private string confirmationStartServiceRoutineFunctionFormat;

        private SequenceStep category;

        /// <summary>
        /// The base receives the name, 0, true and ImpactLevel.VeryLow together with the generator,
        /// unit, range and UniqueId. The SequenceStep argument is stored in the private category
        /// field, which is separate from the UniqueId category handed to the base.
        /// </summary>
        internal NamedParameter(string pid_600E, string zValueFormatString, string confirmationStartServiceRoutineFunctionFormat, string confirmationStopServiceRoutineDataBytes, DiagnosticProtocol adjustmentValueGenerator, MeasurementUnit usDisplayUnitType, ValueFormat zRange, UniqueId category, SequenceStep standard) : base(pid_600E, 0, true, adjustmentValueGenerator, ImpactLevel.VeryLow, usDisplayUnitType, zRange, category)
        {
            StopDataBytes = confirmationStopServiceRoutineDataBytes;
            StartFunctionFormat = confirmationStartServiceRoutineFunctionFormat;
            ValueFormatString = zValueFormatString;
            this.category = standard;
        }

        /// <summary>
        /// Same as the constructor above except that a ParameterSet takes the unit's place in the
        /// base call; the two bodies are identical and need to be changed together.
        /// </summary>
        internal NamedParameter(string pid_600E, string zValueFormatString, string confirmationStartServiceRoutineFunctionFormat, string confirmationStopServiceRoutineDataBytes, DiagnosticProtocol adjustmentValueGenerator, ParameterSet zValueFormatFunction, ValueFormat zRange, UniqueId category, SequenceStep standard) : base(pid_600E, 0, true, adjustmentValueGenerator, ImpactLevel.VeryLow, zValueFormatFunction, zRange, category)
        {
            StopDataBytes = confirmationStopServiceRoutineDataBytes;
            StartFunctionFormat = confirmationStartServiceRoutineFunctionFormat;
            ValueFormatString = zValueFormatString;
            this.category = standard;
        }
    }

    /// <summary>
    /// Pairs one dependent response code with the range checks of its independent values.
    /// </summary>
    public class ResponseCodeGroup
    {
        private ResponseCode dependentPIDValueOption;

        private List<RangeCheck> independentPIDValueOptions;

        /// <summary>
        /// Keeps the caller's list reference, so later changes to that list show up here.
        /// </summary>
        public ResponseCodeGroup(ResponseCode dependentPIDValueOption, List<RangeCheck> independentPIDValueOptions)
        {
            this.dependentPIDValueOption = dependentPIDValueOption;
            this.independentPIDValueOptions = independentPIDValueOptions;
        }
    }

    public partial class ResponseSet
    {
        private List<ResponseCode> dependentPIDValueOptions;

        private List<ResponseCodeGroup> independentPIDValueOptionCombinations;

        private bool isConnectedECU;

        /// <summary>
        /// Stores both lists as given, without copying, along with the connection flag.
        /// </summary>
        public ResponseSet(List<ResponseCode> dependentPIDValueOptions, List<ResponseCodeGroup> independentPIDValueOptionCombinations, bool isConnectedECU)
        {
            DependentPIDValueOptions = dependentPIDValueOptions;
            IndependentPIDValueOptionCombinations = independentPIDValueOptionCombinations;
            IsConnectedECU = isConnectedECU;
        }
    }

    public partial class ResponseCode
    {
        private int testValue;

        private string testValueDisplayText;

        private bool showsDependentValue;

        /// <summary>
        /// Two-argument form: the code shows its dependent value, as true is passed on.
        /// </summary>
        public ResponseCode(int testValue, string testValueDisplayText) : this(testValue, testValueDisplayText, true)
        {
        }

        public ResponseCode(int testValue, string testValueDisplayText, bool showsDependentValue)
        {
            this.testValue = testValue;
            this.testValueDisplayText = testValueDisplayText;
            ShowsDependentValue = showsDependentValue;
        }

        /// <summary>
        /// Returns the display text unchanged, which is null if null was passed in.
        /// </summary>
        public override string ToString()
        {
            return testValueDisplayText;
        }
    }

    public abstract partial class TroubleCodeBase
    {
        private string dependentPIDValueText;

        private string dependentPIDValue;

        /// <summary>
        /// Protected so subclasses can read the value type; ToString prints it as the second format
        /// argument.
        /// </summary>
        protected ValueKind Kind;

        private ValueUnit outputEquipmentUnitType;

        /// <summary>
        /// Each concrete trouble code supplies its own title, subtitle, header and result texts,
        /// whether it carries a value, and, through WriteXml, its XML form in the given culture.
        /// </summary>
        protected abstract string GetTitle();

        protected abstract string GetSubtitle();

        protected abstract string GetHeaderText();

        protected abstract string GetResultText();

        protected abstract bool HasValue();

        public abstract void WriteXml(XmlWriter xmlWriter, CultureInfo ci);

        /// <summary>
        /// Passes false, so the display text comes from the value type rather than the manufacturer
        /// resource.
        /// </summary>
        internal TroubleCodeBase(string dependentPIDValueText, ValueKind dependentValueType) : this(dependentPIDValueText, dependentValueType, false)
        {
        }

        internal TroubleCodeBase(string dependentPIDValueText, ValueKind dependentValueType, bool dependentValueIsManufacturerDefinedText)
        {
            Description = dependentPIDValueText;
            Kind = dependentValueType;
            // Manufacturer-defined codes take a fixed resource text; the early return keeps the
            // value-type text from overwriting it.
            if (dependentValueIsManufacturerDefinedText)
            {
                this.dependentPIDValueText = WelmeBex.Resources.General.Strings.ManufacturerDefinedText;
                return;
            }
            this.dependentPIDValueText = ValueKindText.getValueTypeGetterString(dependentValueType);
        }

        /// <summary>
        /// Fills a StringTable pattern with the description, the value kind and a passed or failed
        /// word picked by IsPassed.
        /// </summary>
        public override string ToString()
        {
            return string.Format(StringTable.TroubleCodeFormat(), Description, Kind, IsPassed ? StringTable.PassedText() : StringTable.FailedText());
        }

        private static readonly int displayDigits = 4;

        /// <summary>
        /// Slack shared by every range and threshold comparison in this file: a value within 1e-7
        /// of a limit counts as meeting it.
        /// </summary>
        internal static readonly double Tolerance = 1e-07;
    }

    public class RangeCheck
    {
        private const int displayDigits = 4;

        private ValueKind ValueType;

        private string valueTypeGetter;

        private string valueText;

        private double value;

        private double minValue;

        private double maxValue;

        private bool isValid;

        /// <summary>
        /// Records one value against its limits; validity is computed once here and not updated
        /// afterwards.
        /// </summary>
        public RangeCheck(ValueKind ValueType, string valueText, double value, double minValue, double maxValue)
        {
            this.ValueType = ValueType;
            this.valueTypeGetter = ValueKindText.getValueTypeGetterString(ValueType);
            this.valueText = valueText;
            this.value = value;
            this.minValue = minValue;
            this.maxValue = maxValue;
            // Inclusive range widened by Tolerance at both ends. With min 0 and max 5, 5.00000005
            // passes against 5.0000001 and 5.0000002 fails. NaN fails both comparisons and is
            // never valid; if min exceeds max by more than twice the tolerance, no value passes.
            this.isValid = this.value >= this.minValue - TroubleCodeBase.Tolerance &&
                this.value <= this.maxValue + TroubleCodeBase.Tolerance;
        }
    }

    public partial class RangedTroubleCode : TroubleCodeBase
    {
        private bool isInRange;

        private int index;

        private Range min;

        private Range max;

        private double minValue;

        private double maxValue;

        private double value;

        private ObdMonitorId Logger;

        private bool isValid;

        /// <summary>
        /// Uses the two-argument base constructor, so the display text follows the value type; the
        /// description text is derived from the monitor id by a static helper.
        /// </summary>
        internal RangedTroubleCode(ObdMonitorId Logger, ValueKind dbLengthType, int index, double minValue, double maxValue, double value, bool isValid) : base(toDependentPIDValueText(Logger), dbLengthType)
        {
            this.Logger = Logger;
            this.index = index;
            // RangeResolver writes the min and max Range objects straight into the fields through
            // out parameters, working from the index, both limits and the value.
            RangeResolver.getMinAndMax(index, minValue, maxValue, value, out this.min, out this.max);
            // Same inclusive tolerance rule as RangeCheck. This flag is computed here, while
            // IsValid comes from the caller, so the two can disagree for one code.
            this.isInRange = value >= minValue - Tolerance &&
                value <= maxValue + Tolerance;
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.value = value;
            IsValid = isValid;
        }
    }

    public class Range
    {
        private double minValue;

        private double maxValue;

        private double increment;

        private string text;

        /// <summary>
        /// Stores limits, step and text as given, with no check on their order or sign.
        /// </summary>
        internal Range(double minValue, double maxValue, double increment, string text)
        {
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.increment = increment;
            this.text = text;
        }
    }

    public partial class TroubleCodeCollection : IEnumerable<TroubleCodeBase>, IEnumerable
    {
        private List<TroubleCodeBase> metadata;

        private bool isConnectedECU;

        /// <summary>
        /// Wraps the caller's list without copying; if the list is null, enumerating throws
        /// NullReferenceException.
        /// </summary>
        internal TroubleCodeCollection(bool isConnectedECU, List<TroubleCodeBase> metadata)
        {
            IsConnectedECU = isConnectedECU;
            this.metadata = metadata;
        }

        /// <summary>
        /// Both enumerators go straight to the list, so codes come back in list order.
        /// </summary>
        public IEnumerator<TroubleCodeBase> GetEnumerator()
        {
            return metadata.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return metadata.GetEnumerator();
        }
    }

    public partial class ThresholdTroubleCode : TroubleCodeBase
    {
        private bool isValid;

        private double minOrMaxValue;

        private double value;

        private int indexFromLogger;

        private LimitKind min_or_max;

        /// <summary>
        /// Passing true to the base gives every threshold code the manufacturer-defined text
        /// instead of the value-type text.
        /// </summary>
        public ThresholdTroubleCode(ValueKind dbLengthType, int indexFromLogger, LimitKind min_or_max, double minOrMaxValue, double value) : base(toDependentPIDValueText(indexFromLogger), dbLengthType, true)
        {
            this.indexFromLogger = indexFromLogger;
            this.min_or_max = min_or_max;
            this.minOrMaxValue = minOrMaxValue;
            this.value = value;
            // For a minimum, the value must reach the limit within tolerance: limit 10 and value
            // 9.99999995 gives 10 <= 10.00000005, valid. Any other LimitKind is handled as a
            // maximum: limit 10 and value 10.00000005 gives 10 >= 9.99999995, valid. A NaN value
            // fails either way.
            if (this.min_or_max == LimitKind.min)
                isValid = this.minOrMaxValue <= this.value + Tolerance;
            else
                isValid = this.minOrMaxValue >= this.value - Tolerance;
        }
    }

    /// <summary>
    /// Process-wide static state: a lock object, a string-to-string dictionary and a key string,
    /// each held once per application domain.
    /// </summary>
    public static class StringCache
    {
        private static object engine_CoreLockObject = new object();

        private static Dictionary<string, string> engine_Dictionary = new Dictionary<string, string>();

        private static string engine_CorePrivateKey;
    }

    public static partial class Registry
    {
        private static object fileDataLockObject;

        private static List<StatusFlags> dataFromFile;

        /// <summary>
        /// Runs once, on first use of Registry. The runtime already serializes type initialization;
        /// the lock also keeps out any other code that locks fileDataLockObject while LoadData
        /// runs. The lock object is created first, since locking a null reference throws. If
        /// LoadData throws, type initialization fails and every later use of Registry throws
        /// TypeInitializationException.
        /// </summary>
        static Registry()
        {
            fileDataLockObject = new object();
            dataFromFile = null;
            lock (fileDataLockObject)
            {
                LoadData();
            }
        }
    }

    public partial class StatusFlags
    {
        private string first_title;

        private string second_title;

        private string third_title;

        private bool isNotSupportedByECU;

        private bool isNotGMSpecificMode6POSIDInformation;

        private bool isNotGMSpecificConfirmationTestMeasuredValueSupported;

        private bool isNotGMSpecificConfirmationTestMinimumThresholdValueSupported;

        private bool isNotGMSpecificConfirmationTestMaximumThresholdValueSupported;

        private bool isNotConfirmationTestThresholdValue;

        private int numberOfActiveTestDatabases;

        private bool isEngineActiveTestDatabase;

        /// <summary>
        /// Instances made through this private constructor are not engine test databases, so
        /// ToString gives the bare title.
        /// </summary>
        private StatusFlags()
        {
            IsEngineActiveTestDatabase = false;
        }

        /// <summary>
        /// Every instance made through the public constructor is flagged as an engine test
        /// database, which changes how ToString presents it.
        /// </summary>
        public StatusFlags(string first_title, string second_title, string third_title, bool isNotSupportedByECU, bool isNotGMSpecificMode6POSIDInformation, bool isNotGMSpecificConfirmationTestMeasuredValueSupported, bool isNotGMSpecificConfirmationTestMinimumThresholdValueSupported, bool isNotGMSpecificConfirmationTestMaximumThresholdValueSupported, bool isNotConfirmationTestThresholdValue, int numberOfActiveTestDatabases)
        {
            FirstTitle = first_title;
            SecondTitle = second_title;
            ThirdTitle = third_title;
            IsNotSupportedByECU = isNotSupportedByECU;
            IsNotGMSpecificMode6POSIDInformation = isNotGMSpecificMode6POSIDInformation;
            IsNotGMSpecificConfirmationTestMeasuredValueSupported = isNotGMSpecificConfirmationTestMeasuredValueSupported;
            IsNotGMSpecificConfirmationTestMinimumThresholdValueSupported = isNotGMSpecificConfirmationTestMinimumThresholdValueSupported;
            IsNotGMSpecificConfirmationTestMaximumThresholdValueSupported = isNotGMSpecificConfirmationTestMaximumThresholdValueSupported;
            IsNotConfirmationTestThresholdValue = isNotConfirmationTestThresholdValue;
            NumberOfActiveTestDatabases = numberOfActiveTestDatabases;
            IsEngineActiveTestDatabase = true;
        }

        public override string ToString()
        {
            // Engine test databases wrap Title in a StringTable pattern; others return Title
            // unchanged.
            if (IsEngineActiveTestDatabase)
            {
                return string.Format((string)StringTable.DecodeText80686Len10(), Title);
            }
            return Title;
        }
    }

    public class TroubleCodeStatus2
    {
        private bool isOn;

        private int trouble_codes;

        private MonitorStatusReport other;

        internal TroubleCodeStatus2(bool isOn, int trouble_codes, MonitorStatusReport other)
        {
            this.isOn = isOn;
            this.trouble_codes = trouble_codes;
            this.other = other;
        }

        /// <summary>
        /// Fills a StringTable pattern with an on or off word, the trouble-code label, the count
        /// and the monitor report's own text; a null report throws NullReferenceException here.
        /// </summary>
        public override string ToString()
        {
            return string.Format((string)StringTable.DecodeText75818Len46(), new object[]
            {
                isOn ? WelmeBex.Resources.General.Strings.OnText : WelmeBex.Resources.General.Strings.OffText,
                WelmeBex.Resources.General.Strings.TroubleCodesText,
                trouble_codes,
                other.ToString()
            });
        }
    }

    public partial class MonitorStatusReport
    {
        /// <summary>
        /// The three counters are bytes, so they hold 0 to 255.
        /// </summary>
        private byte tripsSinceLastCheckCompleted;

        private byte minutesSinceLastEngineOn;

        private byte warmupCyclesSinceLastReset;

        private bool milIsOn;

        private ReadinessItem milTest;

        private ReadinessItem catalystTest;

        private ReadinessItem heatedCatalystTest;

        private ReadinessItem evapTest;

        private ReadinessItem secondaryAirTest;

        private ReadinessItem acRefrigerantTest;

        private ReadinessItem gasolineO2SensorTest;

        private ReadinessItem dieselBoostPressureTest;

        private ReadinessItem dieselNOxSCRCatalystTest;

        private ReadinessItem dieselNOxCatalystTest;

        private ReadinessItem dieselMisfireTest;

        internal MonitorStatusReport(byte tripsSinceLastCheckCompleted, byte minutesSinceLastEngineOn, byte warmupCyclesSinceLastReset, bool milIsOn, ReadinessItem milTest, ReadinessItem catalystTest, ReadinessItem heatedCatalystTest, ReadinessItem evapTest, ReadinessItem secondaryAirTest, ReadinessItem acRefrigerantTest, ReadinessItem gasolineO2SensorTest, ReadinessItem dieselBoostPressureTest, ReadinessItem dieselNOxSCRCatalystTest, ReadinessItem dieselNOxCatalystTest, ReadinessItem dieselMisfireTest)
        {
            this.tripsSinceLastCheckCompleted = tripsSinceLastCheckCompleted;
            this.minutesSinceLastEngineOn = minutesSinceLastEngineOn;
            this.warmupCyclesSinceLastReset = warmupCyclesSinceLastReset;
            MilIsOn = milIsOn;
            this.milTest = milTest;
            this.catalystTest = catalystTest;
            this.heatedCatalystTest = heatedCatalystTest;
            this.evapTest = evapTest;
            this.secondaryAirTest = secondaryAirTest;
            this.acRefrigerantTest = acRefrigerantTest;
            this.gasolineO2SensorTest = gasolineO2SensorTest;
            this.dieselBoostPressureTest = dieselBoostPressureTest;
            this.dieselNOxSCRCatalystTest = dieselNOxSCRCatalystTest;
            this.dieselNOxCatalystTest = dieselNOxCatalystTest;
            this.dieselMisfireTest = dieselMisfireTest;
        }

        /// <summary>
        /// Builds one line per monitor, eleven in a fixed order from MIL to diesel misfire; each
        /// line is the label, the separator and the item's text, ended by AppendLine's newline.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            AppendTest(builder, Readiness.MonitorNames.MilName, milTest);
            AppendTest(builder, Readiness.MonitorNames.CatalystName, catalystTest);
            AppendTest(builder, Readiness.MonitorNames.HeatedCatalystName, heatedCatalystTest);
            AppendTest(builder, Readiness.MonitorNames.EvapName, evapTest);
            AppendTest(builder, Readiness.MonitorNames.SecondaryAirName, secondaryAirTest);
            AppendTest(builder, Readiness.MonitorNames.AcRefrigerantName, acRefrigerantTest);
            AppendTest(builder, Readiness.MonitorNames.OxygenSensorName, gasolineO2SensorTest);
            AppendTest(builder, Readiness.MonitorNames.BoostPressureName, dieselBoostPressureTest);
            AppendTest(builder, Readiness.MonitorNames.NOxScrCatalystName, dieselNOxSCRCatalystTest);
            AppendTest(builder, Readiness.MonitorNames.NOxCatalystName, dieselNOxCatalystTest);
            AppendTest(builder, Readiness.MonitorNames.DieselMisfireName, dieselMisfireTest);
            return builder.ToString();
        }

        /// <summary>
        /// A null readiness item throws NullReferenceException here and ends the whole report.
        /// </summary>
        private static void AppendTest(StringBuilder builder, string label, ReadinessItem test)
        {
            builder.Append(label);
            builder.Append(StringTable.LabelSeparator());
            builder.AppendLine(test.ToString());
        }
    }

    public class ReadinessItem
    {
        private bool isAvailable;

        private bool isComplete;

        private string name;

        private bool selfCompleted;

        internal ReadinessItem(string name, bool isAvailable, bool isComplete, bool selfCompleted)
        {
            this.name = name;
            this.isAvailable = isAvailable;
            // An unavailable monitor can never count as complete: isAvailable false with
            // isComplete true stores false.
            this.isComplete = isComplete & isAvailable;
            this.selfCompleted = selfCompleted;
        }

        /// <summary>
        /// Fills a StringTable pattern with the availability and completeness labels, each followed
        /// by its flag.
        /// </summary>
        public override string ToString()
        {
            return string.Format((string)StringTable.DecodeText74316Len40(), new object[]
            {
                WelmeBex.Resources.General.Strings.AvailableText,
                isAvailable,
                WelmeBex.Resources.General.Strings.CompleteText,
                isComplete
            });
        }
    }

    public partial class StateChangedEventArgs : EventArgs
    {
        private bool isAutoConnecting;

        private bool deviceOK;

        private bool bluetooth;

        /// <summary>
        /// Two-argument form assumes a connection that is not Bluetooth.
        /// </summary>
        public StateChangedEventArgs(bool isAutoConnecting, bool deviceOK)
            : this(isAutoConnecting, deviceOK, false)
        {
        }

        public StateChangedEventArgs(bool isAutoConnecting, bool deviceOK, bool bluetooth)
        {
            IsAutoConnecting = isAutoConnecting;
            DeviceOK = deviceOK;
            IsBluetooth = bluetooth;
        }
    }

    public partial class ReadinessChangedEventArgs : EventArgs
    {
        private bool isConnected;

        private bool readyToRead;

        public ReadinessChangedEventArgs(bool isConnected, bool readyToRead)
        {
            IsConnected = isConnected;
            ReadyToRead = readyToRead;
        }
    }

    public class UnitChangedEventArgs : EventArgs
    {
        private ValueUnit userSelectedUnitType;

        public UnitChangedEventArgs(ValueUnit userSelectedUnitType)
        {
            this.userSelectedUnitType = userSelectedUnitType;
        }
    }

    public class ParameterDataEventArgs : EventArgs
    {
        private Dictionary<ByteBuffer, SupportedPidSet> addressesSupportedPIDsEncodedAsSquare;

        private Dictionary<ByteBuffer, string> addressesVINs;

        private ByteBuffer forAddress;

        /// <summary>
        /// Keeps the caller's address-keyed dictionaries without copying, together with one
        /// address.
        /// </summary>
        public ParameterDataEventArgs(Dictionary<ByteBuffer, SupportedPidSet> addressesSupportedPIDsEncodedAsSquare, Dictionary<ByteBuffer, string> addressesVINs, ByteBuffer forAddress)
        {
            this.addressesSupportedPIDsEncodedAsSquare = addressesSupportedPIDsEncodedAsSquare;
            this.addressesVINs = addressesVINs;
            this.forAddress = forAddress;
        }
    }

    public partial class MessageEventArgs : EventArgs
    {
        private string codeID;

        private string systemName;

        public MessageEventArgs(string codeID, string systemName)
        {
            CodeID = codeID;
            SystemName = systemName;
        }
    }

    /// <summary>
    /// Root of this file's exceptions: every exception type declared here derives from it, so
    /// catching it catches all of them.
    /// </summary>
    public class ProtocolException : Exception
    {
        public ProtocolException()
        {
        }

        public ProtocolException(string message) : base(message)
        {
        }

        public ProtocolException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public partial class NoDataReceivedException : ProtocolException
    {
        private Scheduling.Rank loggerError;

        /// <summary>
        /// Passing null makes the type test below fail, so the error becomes Rank.unknown.
        /// </summary>
        public NoDataReceivedException() : this(null)
        {
        }

        internal NoDataReceivedException(Scheduling.Response response)
            : base(WelmeBex.Resources.General.Strings.NoDataReceivedText)
        {
            // Only an ErrorResponse carries an error rank to copy; any other response, or null,
            // records unknown.
            if (response is Scheduling.ErrorResponse)
                LoggerError = ((Scheduling.ErrorResponse)response).error;
            else
                LoggerError = Scheduling.Rank.unknown;
        }
    }

    public class ConnectionException : ProtocolException
    {
        /// <summary>
        /// Default message comes from Messages.ErrorText.endlessLoop.
        /// </summary>
        public ConnectionException() : this(Messages.ErrorText.endlessLoop)
        {
        }

        public ConnectionException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Both constructors reach the second one, so every adapter exception has Critical severity; it
    /// can be caught as SeverityException or ProtocolException.
    /// </summary>
    public class AdapterException : SeverityException
    {
        internal AdapterException() : this((string)StringTable.DecodeText73362Len26())
        {
        }

        internal AdapterException(string message) : base(message, SeverityException.Severity.Critical)
        {
        }
    }

    public class DeviceException : ProtocolException
    {
        public DeviceException()
        {
        }

        public DeviceException(string message) : base(message)
        {
        }
    }

    public class UnsupportedException : ProtocolException
    {
        /// <summary>
        /// Default message comes from StringTable.
        /// </summary>
        public UnsupportedException() : base((string)StringTable.DecodeText9116Len56())
        {
        }

        public UnsupportedException(string message) : base(message)
        {
        }
    }

    public class AutoDetectCanceledException : ProtocolException
    {
        public AutoDetectCanceledException() : base(WelmeBex.Resources.General.Strings.AutoDetectionCanceledMessage)
        {
        }
    }

    public class FrameException : ProtocolException
    {
        public FrameException(string message) : base(message)
        {
        }
    }

    public class ResponseException : ProtocolException
    {
        public ResponseException(string message) : base(message)
        {
        }
    }

    public partial class DetailedException : ProtocolException
    {
        private string responseHex;

        /// <summary>
        /// ResponseHex carries the raw response text next to the message and the inner exception.
        /// </summary>
        public DetailedException(string message, string responseHex, Exception innerException) : base(message, innerException)
        {
            ResponseHex = responseHex;
        }

        public DetailedException(string message, string responseHex) : base(message)
        {
            ResponseHex = responseHex;
        }
    }

    public partial class CodedException : DetailedException
    {
        private AdapterConnectionError BluetoothExceptionReason;

        /// <summary>
        /// The reason defaults to Unknown when the caller gives none.
        /// </summary>
        public CodedException(string message, string responseHex, AdapterConnectionError BluetoothExceptionReason = AdapterConnectionError.Unknown) : base(message, responseHex)
        {
            Reason = BluetoothExceptionReason;
        }

        public CodedException(string message, string responseHex, Exception innerException, AdapterConnectionError BluetoothExceptionReason = AdapterConnectionError.Unknown) : base(message, responseHex, innerException)
        {
            Reason = BluetoothExceptionReason;
        }
    }

    public class BluetoothNotAuthorizedException : CodedException
    {
        /// <summary>
        /// Both constructors fix the reason to BluetoothNotAuthorized.
        /// </summary>
        public BluetoothNotAuthorizedException(string message, string responseHex) : base(message, responseHex, AdapterConnectionError.BluetoothNotAuthorized)
        {
        }

        public BluetoothNotAuthorizedException(string message, string responseHex, Exception innerException) : base(message, responseHex, innerException, AdapterConnectionError.BluetoothNotAuthorized)
        {
        }
    }

    public partial class ConnectionFailedException : DetailedException
    {
        private Tier appLoggerExceptionConnectionFailureReason;

        private Toggle appLoggerExceptionDataCommunicationOperation;

        /// <summary>
        /// A read timeout maps to Tier.TimedOut and any other failure to Tier.Unknown.
        /// </summary>
        internal ConnectionFailedException(Exception innerException, bool readTimedOut, Toggle appLoggerExceptionDataCommunicationOperation)
            : this(innerException, readTimedOut ? Tier.TimedOut : Tier.Unknown, appLoggerExceptionDataCommunicationOperation)
        {
        }

        /// <summary>
        /// The message and the DetailedException response-hex slot are both derived from the
        /// operation by two static helpers, so the operation decides the texts.
        /// </summary>
        public ConnectionFailedException(Exception innerException, Tier appLoggerExceptionConnectionFailureReason, Toggle appLoggerExceptionDataCommunicationOperation) : base(getAppLoggerExceptionDataCommunicationOperationText(appLoggerExceptionDataCommunicationOperation), getAppLoggerExceptionDataCommunicationOperationDescriptionText(appLoggerExceptionDataCommunicationOperation), innerException)
        {
            ConnectionFailureReason = appLoggerExceptionConnectionFailureReason;
            DataCommunicationOperation = appLoggerExceptionDataCommunicationOperation;
        }

        /// <summary>
        /// Same timeout mapping as above, for failures with no inner exception.
        /// </summary>
        internal ConnectionFailedException(bool readTimedOut, Toggle appLoggerExceptionDataCommunicationOperation)
            : this(readTimedOut ? Tier.TimedOut : Tier.Unknown, appLoggerExceptionDataCommunicationOperation)
        {
        }

        public ConnectionFailedException(Tier appLoggerExceptionConnectionFailureReason, Toggle appLoggerExceptionDataCommunicationOperation) : base(getAppLoggerExceptionDataCommunicationOperationText(appLoggerExceptionDataCommunicationOperation), getAppLoggerExceptionDataCommunicationOperationDescriptionText(appLoggerExceptionDataCommunicationOperation))
        {
            ConnectionFailureReason = appLoggerExceptionConnectionFailureReason;
            DataCommunicationOperation = appLoggerExceptionDataCommunicationOperation;
        }

        /// <summary>
        /// Here the caller supplies message and response hex directly instead of having them
        /// derived from the operation.
        /// </summary>
        public ConnectionFailedException(string message, string responseHex, Tier appLoggerExceptionConnectionFailureReason, Toggle appLoggerExceptionDataCommunicationOperation) : base(message, responseHex)
        {
            ConnectionFailureReason = appLoggerExceptionConnectionFailureReason;
            DataCommunicationOperation = appLoggerExceptionDataCommunicationOperation;
        }
    }

    public class ConnectCanceledException : ProtocolException
    {
        public ConnectCanceledException() : base(WelmeBex.Resources.General.Strings.ConnectingCanceledMessage)
        {
        }
    }

    public partial class SeverityException : ProtocolException
    {
        private Severity UnsupportedInterfaceVersionExceptionReason;

        /// <summary>
        /// Default message from StringTable, paired with the given severity.
        /// </summary>
        internal SeverityException(Severity UnsupportedInterfaceVersionExceptionReason) : base((string)StringTable.DecodeText73768Len56())
        {
            Level = UnsupportedInterfaceVersionExceptionReason;
        }

        internal SeverityException(string message, Severity UnsupportedInterfaceVersionExceptionReason) : base(message)
        {
            Level = UnsupportedInterfaceVersionExceptionReason;
        }

        /// <summary>
        /// Levels rise from 0 to 3, so comparing their numbers orders them by severity.
        /// </summary>
        internal enum Severity
        {
            Low = 0,

            Medium = 1,

            High = 2,

            Critical = 3
        }
    }

    public class NotConnectedException : ProtocolException
    {
        public NotConnectedException() : base(WelmeBex.Resources.General.Strings.NotConnectedMessage)
        {
        }
    }

    public class RuntimeProtocolException : ProtocolException
    {
        public RuntimeProtocolException(string message) : base(message)
        {
        }
    }

    internal partial class SessionException : ProtocolException
    {
        private string fileName;

        /// <summary>
        /// The message is fixed; the file name is kept so callers can report which file was meant.
        /// </summary>
        internal SessionException(string fileName) : base(Messages.ErrorText.tvvMissing)
        {
            FileName = fileName;
        }
    }

    public partial class UnknownErrorException : CodedException
    {
        private string rawResponse;

        /// <summary>
        /// Both the message and the base ResponseHex come from fixed StringTable entries; the
        /// response the caller passes goes to RawResponse instead, and the reason is Unknown.
        /// </summary>
        public UnknownErrorException(string responseHex) : base((string)StringTable.DecodeText52894Len56(), (string)StringTable.DecodeText112708Len220(), AdapterConnectionError.Unknown)
        {
            RawResponse = responseHex;
        }
    }

    public class StatusSnapshot
    {
        private FaultEntry sizeSquare;

        private ValueSnapshot PIDValueSquare;

        private TroubleCodeStatus2 cmodTestSquare;

        /// <summary>
        /// Bundles three parts of one status reading, stored as given.
        /// </summary>
        public StatusSnapshot(FaultEntry sizeSquare, ValueSnapshot PIDValueSquare, TroubleCodeStatus2 cmodTestSquare)
        {
            this.sizeSquare = sizeSquare;
            this.PIDValueSquare = PIDValueSquare;
            this.cmodTestSquare = cmodTestSquare;
        }
    }

    public class ItemCatalog
    {
        public readonly StandardParameter Default;

        private StandardParameter[] PIDDependencies;

        internal ItemCatalog()
        {
            // Default is a volt item named by Names.Key, built with two zero arguments, true, a
            // LinearScaling of 1, MediumHigh impact and a 0 to 24 V range. Reading Names.Key here
            // runs Names' static constructor on first construction.
            this.Default = new StandardParameter(ItemCatalog.Names.Key, 0, 0, true, new LinearScaling(1), ImpactLevel.MediumHigh, MeasurementUnit.Volts, new ValueFormat(new ValueRange(0d, 24d), MeasurementUnit.Volts), new UniqueId((string)StringTable.DecodeText108226Len12()));
            // The dependency list holds just Default.
            this.PIDDependencies = new StandardParameter[] { Default };
        }

        /// <summary>
        /// Nested so the name is read from StringTable only when ItemCatalog first needs it.
        /// </summary>
        private static class Names
        {
            internal static readonly string Key;
            static Names()
            {
                Key = StringTable.DefaultParameterName();
            }
        }
    }

    public partial class TaggedParameter : DataItem
    {
        private string abbreviation;

        /// <summary>
        /// The base gets the name, length, true, ImpactLevel.Unknown, range and category;
        /// MetricConversion is then built from the conversion type and the slope and intercept of
        /// the supplied values.
        /// </summary>
        public TaggedParameter(string adjustmentValueName, string abbreviation, int adjustmentValueLengthBytes, ConversionCoefficients usMetricConversionValues, ValueFormat zRange, UnitConversion metricConversionType, UniqueId category) : base(adjustmentValueName, adjustmentValueLengthBytes, true, ImpactLevel.Unknown, zRange, category)
        {
            this.abbreviation = abbreviation;
            this.MetricConversion = ParameterSet.getMetricConversionObject(metricConversionType, usMetricConversionValues.slope, usMetricConversionValues.intercept);
        }

        /// <summary>
        /// Label shows the abbreviation rather than the name.
        /// </summary>
        public override string Label
        {
            get { return abbreviation; }
        }

        /// <summary>
        /// Every tagged parameter reports SequenceStep.Step3.
        /// </summary>
        public override SequenceStep Format
        {
            get { return SequenceStep.Step3; }
        }
    }

    public partial class ScaledParameter : DataItem
    {
        private int index;

        private bool isOBDConverterValue;

        /// <summary>
        /// The category comes from MakeCategory on length and index, computed in the base-call
        /// arguments before this body runs; the converter flag defaults to false.
        /// </summary>
        internal ScaledParameter(string name, int zLengthBytes, int index, bool signed, DiagnosticProtocol zValueGenerator, ImpactLevel defaultSegment, MeasurementUnit usDisplayUnitType, ValueFormat zRange, bool isOBDConverterValue = false) : base(name, zLengthBytes, signed, zValueGenerator, defaultSegment, usDisplayUnitType, zRange, MakeCategory(zLengthBytes, index))
        {
            Index = index;
            IsOBDConverterValue = isOBDConverterValue;
        }
    }

    public partial class ExtendedParameter : ScaledParameter
    {
        private int segmentInitialDefaultIndex;

        private string zValueFormatString;

        private ScanMode hardCodedSegment;

        /// <summary>
        /// Passes false for the converter flag, and the hard-coded segment starts as NONE.
        /// </summary>
        internal ExtendedParameter(string name, int zLengthBytes, int index, bool signed, DiagnosticProtocol zValueGenerator, ImpactLevel defaultSegment, MeasurementUnit usDisplayUnitType, ValueFormat zRange, int segmentInitialDefaultIndex, string zValueFormatString) : base(name, zLengthBytes, index, signed, zValueGenerator, defaultSegment, usDisplayUnitType, zRange, false)
        {
            this.segmentInitialDefaultIndex = segmentInitialDefaultIndex;
            this.zValueFormatString = zValueFormatString;
            HardCodedSegment = ScanMode.NONE;
        }
    }

    public abstract class SerializableParameter : DataItem
    {
        private string defaultZValueFormatString;

        private string defaultZValueFormatStringAbbreviated;

        public abstract void CopyFrom(SerializableParameter md);

        protected abstract void ReadXml(XmlNode xn, CultureInfo ci);

        public abstract void WriteXml(XmlWriter xmlWriter, CultureInfo ci);

        /// <summary>
        /// obdMode fills the base's second position; the null cast selects the ValueFormat overload
        /// so no format is set. Subclasses supply copying and both directions of XML.
        /// </summary>
        public SerializableParameter(string PIDName, string defaultZValueFormatStringAbbreviated, int obdMode, ImpactLevel defaultSegment, UniqueId category) : base(PIDName, obdMode, true, defaultSegment, (ValueFormat)null, category)
        {
            this.defaultZValueFormatStringAbbreviated = defaultZValueFormatStringAbbreviated;
        }
    }

    public partial class ProtocolHandlerBase
    {
        private Device OBD2Manager;

        /// <summary>
        /// Each handler below keeps the Device it was built with as Manager.
        /// </summary>
        internal ProtocolHandlerBase(Device OBD2Manager)
        {
            Manager = OBD2Manager;
        }
    }

    public partial class ParameterReader : ProtocolHandlerBase
    {
        /// <summary>
        /// Keyed by address ByteBuffer, so lookups depend on ByteBuffer's equality and hash.
        /// </summary>
        internal Dictionary<ByteBuffer, SupportedPidSet> valuesByPid = new Dictionary<ByteBuffer, SupportedPidSet>();

        private Dictionary<DataItem, byte> PIDSegmentIndicators;

        private int numIndicatedValues;

        /// <summary>
        /// Fixed count of five per request.
        /// </summary>
        private const int numRequestedPIDsPerPID_85Request = 5;

        private int numRequestedPIDsTotal;

        private Dictionary<ByteBuffer, List<int>> addressesPIDsSupportedEncodedAsList = new Dictionary<ByteBuffer, List<int>>();

        private bool supportedPIDsRequestCancelled;

        internal ParameterReader(Device OBD2Manager) : base(OBD2Manager)
        {
            // The Device's event now holds a reference to this reader, so the reader stays
            // reachable as long as the Device does unless the handler is removed.
            OBD2Manager.supportedPIDsRequestCanceled += new EventHandler(OBD2ManagerOnSupportedPIDsRequestCanceledDelegate);
        }

        /// <summary>
        /// Treats two slots as the same when they are one object, share one Parameter, or both hold
        /// ScaledParameters with equal OBDConverterValueTypeIndex; the hash follows that rule.
        /// </summary>
        private class MessageComparer : IEqualityComparer<CycleSlot>
        {
            public bool Equals(CycleSlot x, CycleSlot y)
            {
                // Two null slots are equal through ReferenceEquals; a null slot compared with a
                // different one throws when x.Parameter or y.Parameter is read.
                if (object.ReferenceEquals(x, y) || object.ReferenceEquals(x.Parameter, y.Parameter))
                    return true;
                ScaledParameter a = x.Parameter as ScaledParameter;
                ScaledParameter b = y.Parameter as ScaledParameter;
                // Example: two different ScaledParameter objects both with index 7 compare equal,
                // so a set or Distinct keeps one. A ScaledParameter and a non-scaled item are
                // never equal.
                return a != null && b != null && a.OBDConverterValueTypeIndex == b.OBDConverterValueTypeIndex;
            }

            /// <summary>
            /// Equal slots get equal hashes: a shared Parameter takes the same path, and equal
            /// indices give the same number. A non-scaled item whose hash is 7 lands beside index 7
            /// but still compares unequal.
            /// </summary>
            public int GetHashCode(CycleSlot x)
            {
                if (x.Parameter is ScaledParameter)
                    return ((ScaledParameter)x.Parameter).OBDConverterValueTypeIndex;
                else
                    return x.Parameter.GetHashCode();
            }
        }

        /// <summary>
        /// Groups the per-address supported-PID data in both encodings, the target addresses and a
        /// cancel flag.
        /// </summary>
        internal class ReadingState
        {
            private Dictionary<ByteBuffer, SupportedPidSet> addressesSupportedPIDsEncodedAsSquare;
            private Dictionary<ByteBuffer, List<int>> addressessupportedPIDsEncodedAsList;
            private List<ByteBuffer> targetLoggerAddresses;
            private bool supportedPIDsRequestCancelled;
        }
    }

    public class HeaderInfo
    {
        private string bitSegmentName;

        private int byteIndex;

        private int bitMask;
    }

    public partial class CycleSlot
    {
        private uint newUIDDecodedValue;

        private DataItem PID;

        private uint uid;

        public CycleSlot(DataItem PID, uint uid)
        {
            Parameter = PID;
            Uid = uid;
            // Derived from the Uid just assigned, one lower: uid 5 gives 4, and uid 0 wraps to
            // 4294967295 under unchecked uint arithmetic.
            this.newUIDDecodedValue = Uid - 1u;
        }

        /// <summary>
        /// A null Parameter throws NullReferenceException here.
        /// </summary>
        public override string ToString()
        {
            return Parameter.ToString();
        }
    }

    public partial class ParameterResult
    {
        private CycleSlot recordIndex;

        private Unit recordDecodedValueOrNull;

        private Exception recordExceptionOrNull;

        /// <summary>
        /// Success form: records the decoded value and does not assign Error.
        /// </summary>
        internal ParameterResult(CycleSlot recordIndex, Unit recordDecodedValueOrNull)
        {
            Slot = recordIndex;
            Value = recordDecodedValueOrNull;
        }

        /// <summary>
        /// Failure form: records the exception and does not assign Value.
        /// </summary>
        internal ParameterResult(CycleSlot recordIndex, Exception recordExceptionOrNull)
        {
            Slot = recordIndex;
            Error = recordExceptionOrNull;
        }
    }

    public partial class Poller : ProtocolHandlerBase
    {
        private RequestInfo connectionManager;

        private bool PIDsAreInNumericOrder;

        private bool addressesAreInNumericOrder;

        private System.EventHandler supportedPIDsRequestCanceled;

        internal Poller(Device OBD2Manager) : base(OBD2Manager)
        {
        }
    }

    public class ConnectionMonitor : ProtocolHandlerBase
    {
        private int sleepPollingIteratorCount;

        /// <summary>
        /// Nullable, so having no preferred protocol is distinct from every protocol value.
        /// </summary>
        private System.Nullable<DiagnosticProtocol2> preferredProtocol;

        private bool customVINRequestParameters;

        private bool supportedPIDsRequested;

        private EventHandler<StateChangedEventArgs> deviceOKAfterConnectionRequestEnded;

        private EventHandler<ReadinessChangedEventArgs> deviceConnectionEvent;

        private EventHandler<ReadinessChangedEventArgs> deviceReadEvent;

        private System.EventHandler supportedPIDsRequestCanceled;

        internal ConnectionMonitor(Device OBD2Manager) : base(OBD2Manager)
        {
        }
    }

    public class UnitManager : ProtocolHandlerBase
    {
        private ValueUnit userSelectedUnitType;

        private EventHandler<UnitChangedEventArgs> globalUserSelectedUnitTypeChanged;

        /// <summary>
        /// Starts at ValueUnit.Default; userSelectedUnitType keeps its enum default until assigned.
        /// </summary>
        private ValueUnit defaultUnitType = ValueUnit.Default;

        internal UnitManager(Device OBD2Manager)
            : base(OBD2Manager)
        {
        }
    }

    public partial class DataCollector : ProtocolHandlerBase
    {
        /// <summary>
        /// volatile makes a write on one thread visible to reads on others without a lock; it does
        /// not make read-then-write updates atomic.
        /// </summary>
        private volatile bool allPIDReceivedRawEventsEnabled;

        private LoggedParameter[] logPIDs;

        private AdapterSettings sleepPollingLogPoller;

        private EventHandler<ParameterDataEventArgs> supportedPIDsReceived;

        private System.EventHandler logPollingStart;

        private System.EventHandler logPollingCycleEnd;

        private System.EventHandler<ProgressEventArgs> logPIDsReceived;

        internal DataCollector(Device OBD2Manager) : base(OBD2Manager)
        {
            // Like ParameterReader, subscribes at construction, so the Device's event keeps this
            // collector reachable.
            OBD2Manager.supportedPIDsRequestCanceled += new System.EventHandler(OBD2ManagerOnSupportedPIDsRequestCanceled);
        }

        private class PendingOperation
        {
            private readonly bool hasResults;

            private readonly Scheduling.Response supportedPIDsResponseBuffer;

            /// <summary>
            /// Both values are readonly, fixed here for the life of the operation.
            /// </summary>
            internal PendingOperation(bool hasResults, Scheduling.Response supportedPIDsResponseBuffer)
            {
                this.hasResults = hasResults;
                this.supportedPIDsResponseBuffer = supportedPIDsResponseBuffer;
            }
        }
    }

    public partial class ParameterSummary
    {
        private DataItem decodedDataBytesPID;

        public ParameterSummary(DataItem PID)
        {
            this.PID = PID;
        }

        /// <summary>
        /// Fills a StringTable pattern with the name and description.
        /// </summary>
        public override string ToString()
        {
            return string.Format((string)StringTable.DecodeText81730Len52(), this.PIDName, this.Description);
        }
    }

    public class RangedParameterSummary : ParameterSummary
    {
        private double fromOBDConverterValue;

        private double fromPreferredOBDUnitTypeValue;

        private EventHandler valueChanged;

        /// <summary>
        /// Adds two numbers to the base summary, stored as given.
        /// </summary>
        public RangedParameterSummary(DataItem PID, double fromOBDConverterValue, double fromPreferredOBDUnitTypeValue)
            : base(PID)
        {
            this.fromOBDConverterValue = fromOBDConverterValue;
            this.fromPreferredOBDUnitTypeValue = fromPreferredOBDUnitTypeValue;
        }
    }

    public partial class PidSummaryCatalog
    {
        private static readonly string yw;

        private string PID_6001_Z_value;

        private bool PID_6001_Z_valueIsEngine;

        /// <summary>
        /// Chains to the private constructor first, so ZValueIsEngine is false before ZValue is
        /// set; the initializer for PIDInformationCollection runs before either body.
        /// </summary>
        public PidSummaryCatalog(string PID_6001_Z_value)
            : this()
        {
            ZValue = PID_6001_Z_value;
        }

        private Dictionary<DataItem, RangedParameterSummary> PIDInformationCollection = new Dictionary<DataItem, RangedParameterSummary>();

        private PidSummaryCatalog()
        {
            ZValueIsEngine = false;
        }

        static PidSummaryCatalog()
        {
            // Text read from StringTable once, at type initialization.
            yw = (string)StringTable.DecodeText45746Len8();
        }
    }

    internal partial class MessageMap : IEnumerable<KeyValuePair<ByteBuffer, List<byte[]>>>, IEnumerable
    {
        private Dictionary<ByteBuffer, List<byte[]>> addressesLogPIDsRequestedDataBytes;

        private Dictionary<ByteBuffer, byte[]> addressesSubsequentFunctions;

        private bool isSubsequentRequestsLimited;

        /// <summary>
        /// Stores both dictionaries without copying, with the limit flag.
        /// </summary>
        internal MessageMap(Dictionary<ByteBuffer, List<byte[]>> addressesLogPIDsRequestedDataBytes, Dictionary<ByteBuffer, byte[]> addressesSubsequentFunctions, bool isSubsequentRequestsLimited)
        {
            LogDataBytes = addressesLogPIDsRequestedDataBytes;
            SubsequentFunctions = addressesSubsequentFunctions;
            IsSubsequentRequestsLimited = isSubsequentRequestsLimited;
        }

        /// <summary>
        /// Enumerates only the per-address lists of request bytes; SubsequentFunctions and the
        /// limit flag are not part of the sequence.
        /// </summary>
        public IEnumerator<KeyValuePair<ByteBuffer, List<byte[]>>> GetEnumerator()
        {
            return LogDataBytes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    internal class PendingRequest
    {
        private ByteBuffer address;

        private byte datum;

        private ResponseCode2 prioritizedLogQueue;

        public PendingRequest()
        {
        }
    }

    public class AdapterSettings
    {
        private bool PIDListRequestCancelling;

        private Filters.RequestFilter PIDListRequests;

        private bool sleepPolling;

        private ProtocolVariant portSleepPollCommunicationCancelToken;

        public AdapterSettings()
        {
        }
    }

    public partial class ProgressEventArgs : EventArgs
    {
        private bool hasResults;

        private bool hasNonZeroResults;

        /// <summary>
        /// Two flags reported together with each progress event.
        /// </summary>
        public ProgressEventArgs(bool hasResults, bool hasNonZeroResults)
        {
            HasResults = hasResults;
            HasNonZeroResults = hasNonZeroResults;
        }
    }
}
