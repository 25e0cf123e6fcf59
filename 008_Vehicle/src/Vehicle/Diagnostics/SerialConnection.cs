/*
 * Holds small model types for the serial link and for diagnostic results. They cover a channel
 * that owns a SerialPort, connection settings, messages, reports, fault entries and their status
 * counts, unit conversion factors and parameter sets. Most constructors only store their
 * arguments. The ones with logic validate the fault code length, replace missing readings with an
 * empty list, tally faults by status, and key parameters by name.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using WelmeBex.Resources.General;
using App.Strings;

namespace Vehicle.Diagnostics
{
	internal partial class SerialChannel : Channel
	{
		private SerialPort port = new SerialPort();
		public SerialChannel(AdapterConnection.ConnectionOptions options) : base(options)
		{
			// The channel subscribes to its port's error event as soon as it is built.
			this.port.ErrorReceived += this.OnErrorReceived;
		}
		public override void Dispose()
		{
			// The null check and the reset below make a second Dispose call do nothing.
			if (this.port != null)
			{
				this.port.Dispose();
				this.port = null;
			}
		}
	}

	public class SerialConnection : Connection
	{
		private string portName;
		private int baudRate;
		/// <summary>
		/// The constructor does not use this value; it takes the baud rate from its caller.
		/// </summary>
		private static readonly int defaultBaudRate = 115200;
		public SerialConnection(string portName, int baudRate)
		{
			this.portName = portName;
			this.baudRate = baudRate;
		}
	}

	public partial class Message
	{
		private string text;
		private bool isError;
		private byte code;
		/// <summary>
		/// A single shared instance with empty text, no error and code 0.
		/// </summary>
		public static readonly Message Empty = new Message(string.Empty, false, 0);
		internal Message(string text, bool isError, byte code)
		{
			this.Text = text;
			this.IsError = isError;
			this.Code = code;
		}
		public override string ToString()
		{
			return this.Text;
		}
	}

	public partial class Report
	{
		private RecordSet recordSet;
		private ReadingList readings;
		public Report(RecordSet recordSet, ReadingList readings)
		{
			this.RecordSet = recordSet;
			// A null readings argument becomes an empty list, so Readings is never null after this
			// constructor.
			this.Readings = (readings ?? new ReadingList(new List<Reading>(0)));
		}
	}

	public partial class FaultEntry
	{
		/// <summary>
		/// A placeholder entry with a two-byte zero code, no type, no status and an empty raw
		/// buffer, built once during type initialization.
		/// </summary>
		public static readonly FaultEntry Unknown = new FaultEntry(new byte[2], TroubleCodeType.None, WelmeBex.Resources.General.Strings.NoneText, string.Empty, WelmeBex.Resources.General.Strings.NoTroubleCodesText, TroubleCodeStatus.None, new ByteBuffer(0), (string)StringTable.DecodeText1320Len2());
		private byte[] codeBytes;
		private TroubleCodeType type;
		private string code;
		private string category;
		private string summary;
		private string description;
		private TroubleCodeStatus status;
		private ByteBuffer rawData;
		private string suffix;
		private bool flagged;
		internal FaultEntry(byte[] codeBytes, TroubleCodeType type, string code, string category, string description, TroubleCodeStatus status, ByteBuffer rawData, string suffix)
		{
			if (codeBytes == null)
			{
				throw new ArgumentNullException((string)StringTable.DecodeText83324Len60());
			}
			// Only two- or three-byte codes are accepted, so a four-byte array throws
			// ArgumentException with 4 in its message.
			if (codeBytes.Length != 2 && codeBytes.Length != 3)
			{
				throw new ArgumentException(string.Format((string)StringTable.DecodeText20748Len86(), codeBytes.Length));
			}
			// The array itself is kept, not copied, so later writes by the caller change this
			// entry's code bytes.
			this.codeBytes = codeBytes;
			this.Type = type;
			this.Code = code;
			this.Category = category;
			this.Description = description;
			this.Status = status;
			this.RawData = rawData;
			this.Suffix = suffix;
		}
		public override string ToString()
		{
			return string.Format(StringTable.DecodeFaultFormat(), this.Code, this.Description);
		}
	}

	public class DataItemGroup
	{
		/// <summary>
		/// Built once, when DataItemGroup is first used, from five DataItem.Standard entries.
		/// </summary>
		private static DataItem[] clearedItems = new DataItem[]
		{
			DataItem.Standard.DistanceWithMilOn,
			DataItem.Standard.DistanceSinceCleared,
			DataItem.Standard.TimeWithMilOn,
			DataItem.Standard.TimeSinceCleared,
			DataItem.Standard.WarmUpsSinceCleared
		};
		private Unit unit;
		private GroupKind kind;
		private FaultEntry fault;
		internal DataItemGroup(GroupKind kind, Unit unit, FaultEntry fault)
		{
			this.kind = kind;
			this.unit = unit;
			this.fault = fault;
		}
	}

	public partial class StatusSummary
	{
		private FaultEntry[] faults;
		private int pendingCount;
		private int storedCount;
		private int permanentCount;
		private int historicalCount;
		private int currentCount;
		private DataItemGroup group;
		internal StatusSummary(FaultEntry[] faults, DataItemGroup group)
		{
			this.faults = faults;
			this.group = group;
			// A null array leaves every count at zero.
			if (this.faults != null)
			{
				FaultEntry[] array = this.faults;
				for (int i = 0; i < array.Length; i++)
				{
					FaultEntry fault = array[i];
					// Each fault adds one to the counter for its status, and statuses other than
					// these five add to none. For faults that are Pending, Stored and Pending, the
					// result is PendingCount 2 and StoredCount 1.
					if (fault.Status == TroubleCodeStatus.Pending)
					{
						this.PendingCount++;
					}
					else if (fault.Status == TroubleCodeStatus.Stored)
					{
						this.StoredCount++;
					}
					else if (fault.Status == TroubleCodeStatus.Permanent)
					{
						this.PermanentCount++;
					}
					else if (fault.Status == TroubleCodeStatus.Historical)
					{
						this.HistoricalCount++;
					}
					else if (fault.Status == TroubleCodeStatus.Current)
					{
						this.CurrentCount++;
					}
				}
			}
		}
	}

	public static partial class UnitConversion2
	{
		private static readonly double litersPerUsGallon = 3.785412;
		private static readonly double litersPerImperialGallon = 4.54609;
		private static readonly double kilometersPerLiterPerMpg = 0.425144;
		private static readonly double kilometersPerMile = 1.609344;
		/// <summary>
		/// The reciprocal of kilometersPerMile: 1 / 1.609344 ≈ 0.621371.
		/// </summary>
		internal static readonly double milesPerKilometer = 0.621371192237334;
		private static readonly double feetPerMile = 5280.0;
		private static readonly double kilowattsPerMetricHorsepower = 0.73549875;
		private static readonly double kilowattsPerHorsepower = 0.74569987158227;
		/// <summary>
		/// Derived from the two power factors: 0.73549875 / 0.74569987 ≈ 0.98632.
		/// </summary>
		private static readonly double horsepowerPerMetricHorsepower = kilowattsPerMetricHorsepower / kilowattsPerHorsepower;
		private static readonly double poundFeetPerNewtonMeter = 0.737562149277;
		private static readonly double kilogramMetersPerNewtonMeter = 0.10197162129779283;
	}

	public partial class ParameterSet
	{
		private MeasurementUnit unit;
		private System.Collections.Generic.Dictionary<string, Parameter> parameters = new System.Collections.Generic.Dictionary<string, Parameter>();
		internal static readonly string keyPrefix = (string)StringTable.DecodeText19968Len12();
		internal static readonly string keySuffix = (string)StringTable.DecodeText104270Len14();
		internal ParameterSet(MeasurementUnit unit, Parameter first, Parameter second, params Parameter[] others)
		{
			this.MeasurementUnit = unit;
			// Dictionary.Add throws ArgumentException when two parameters share a Key, so every
			// key in a set must be distinct.
			this.parameters.Add(first.Key, first);
			this.parameters.Add(second.Key, second);
			if (others != null && others.Length != 0)
			{
				Parameter[] array = others;
				for (int i = 0; i < array.Length; i++)
				{
					Parameter parameter = array[i];
					this.parameters.Add(parameter.Key, parameter);
				}
			}
		}
		internal ParameterSet(MeasurementUnit unit, Parameter parameter)
		{
			this.MeasurementUnit = unit;
			this.parameters.Add(parameter.Key, parameter);
		}
		/// <summary>
		/// The set's units in the order they were added: the base unit first, then its alternates.
		/// </summary>
		internal System.Collections.Generic.IEnumerable<Parameter> GetParameters()
		{
			// Returns the dictionary's live value view, not a copy.
			return this.parameters.Values;
		}
	}
}
