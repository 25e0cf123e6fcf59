/*
 * Holds settings models for the adapter channel and port. ChannelState carries an address with a
 * lock flag, plus header, spacing and interval options. PortSettings bundles rate, timeout, retry,
 * counter, threshold and flag settings, with a default set in its parameterless constructor.
 * Catalog and Descriptor hold descriptor lists, fixed codes and shared prefixes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using App.Strings;

namespace Vehicle.Diagnostics
{
	public partial class ChannelState
	{
		private byte address;
		private bool addressLocked;
		private bool headersOn;
		private bool spacesOn;
		private IntervalOption interval;
		public ChannelState()
		{
			// A new state starts at address 154, unlocked.
			this.SetAddress(154, false);
		}
		public ChannelState(bool headersOn, bool spacesOn, IntervalOption interval, ChannelState source)
		{
			// With no source the address is never set, so it keeps the byte default 0 and stays
			// unlocked, unlike with the parameterless constructor.
			if (source != null)
			{
				this.SetAddress(source.address, source.addressLocked);
			}
			this.HeadersOn = headersOn;
			this.SpacesOn = spacesOn;
			this.Interval = interval;
		}
	}

	public partial class PortSettings
	{
		internal static readonly CultureInfo invariantCulture = new CultureInfo((string)StringTable.DecodeText8740Len10());
		private ToggleState toggle;
		private bool enabled;
		private ushort rate;
		private bool readTimeoutEnabled;
		private uint readDelay;
		private uint readTimeout;
		private bool writeTimeoutEnabled;
		private uint writeTimeout;
		private bool retryEnabled;
		private uint retryInterval;
		private CounterState firstCounter;
		private CounterState secondCounter;
		private Threshold voltageThreshold;
		private PortSettings.PortFlags flags;
		public PortSettings(bool enabled, ushort rate, bool readTimeoutEnabled, uint readDelay, uint readTimeout, bool writeTimeoutEnabled, uint writeTimeout, bool retryEnabled, uint retryInterval)
		{
			this.Enabled = enabled;
			this.Rate = rate;
			this.ReadTimeoutEnabled = readTimeoutEnabled;
			this.ReadDelay = readDelay;
			this.ReadTimeout = readTimeout;
			this.WriteTimeoutEnabled = writeTimeoutEnabled;
			this.WriteTimeout = writeTimeout;
			this.RetryEnabled = retryEnabled;
			this.RetryInterval = retryInterval;
			// Each settings object gets its own counters and threshold, so changing one instance's
			// does not touch another's.
			this.FirstCounter = new CounterState();
			this.SecondCounter = new CounterState();
			this.VoltageThreshold = new Threshold();
			this.Flags = PortSettings.PortFlags.All;
		}
		/// <summary>
		/// Defaults are: disabled, rate 1200, read timeout on with delay 0 and timeout 30000, write
		/// timeout off at 3000, and retry on at 2000.
		/// </summary>
		public PortSettings() : this(false, 1200, true, 0u, 30000u, false, 3000u, true, 2000u)
		{
		}
		[Flags]
		public enum PortFlags
		{
			None = 0,
			Rts = 1,
			Dtr = 2,
			Echo = 4,
			Strict = 8,
			/// <summary>
			/// All combines the four single-bit flags: 1 + 2 + 4 + 8 = 15.
			/// </summary>
			All = 15
		}
	}

	public partial class CounterState
	{
		private bool active;
		private bool triggered;
		private bool resetPending;
		private bool wrapped;
		private float level;
		private uint count;
		internal CounterState()
		{
			this.IsActive = false;
			this.IsTriggered = false;
		}
	}

	public partial class Threshold
	{
		private bool active;
		private bool triggered;
		private bool armed;
		private Threshold.EdgeType edge;
		private float level;
		private uint delay;
		internal Threshold()
		{
			this.IsActive = false;
			this.IsTriggered = false;
		}
		public enum EdgeType
		{
			/// <summary>
			/// Each value carries a Description attribute with readable text, and by position the
			/// values are 0, 1 and 2.
			/// </summary>
			[Description("Rising voltage")]
			Rising,
			[Description("Falling voltage")]
			Falling,
			[Description("Rising and falling voltage")]
			RisingAndFalling
		}
	}

	public partial class Catalog
	{
		private List<Descriptor> descriptors;
		private Catalog()
		{
			this.Descriptors = new List<Descriptor>();
		}
		internal static readonly int FirstCode = 14;
		internal static readonly int SecondCode = 26;
		internal static readonly int ThirdCode = 27;
		internal static readonly int FourthCode = 44;
		internal static readonly int FifthCode = 45;
	}
	public partial class Descriptor
	{
		private static string[] prefixes;
		private int id;
		private bool supported;
		private byte flags;
		/// <summary>
		/// Runs once, before Descriptor is first used, so every instance shares the same two
		/// prefixes.
		/// </summary>
		static Descriptor()
		{
			Descriptor.prefixes = new string[]
			{
				(string)StringTable.DecodeText2342Len2(),
				StringTable.DecodeSecondPrefix()
			};
		}
		public Descriptor(int id, byte flags, bool supported)
		{
			this.Id = id;
			this.Flags = flags;
			this.Supported = supported;
		}
	}
}
