/*
 * Declares the state behind each DataItem, the constructors that fill it, and the factory delegate
 * and lookup tables that build items from a UniqueId. It also declares UniqueId, which compares by
 * value. The internal constructors differ in where Parameters comes from: derived from a
 * MeasurementUnit, passed in directly, or not set at all.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Xml.Serialization;

namespace Vehicle.Diagnostics
{
	public abstract partial class DataItem
	{
	    private string name;
		private int number;
		private bool supported;
		private DiagnosticProtocol protocol;
		private ImpactLevel impact;
		private ParameterSet parameters;
		private ValueFormat formatting;
		private UniqueId uniqueId;
		private static ConfigurationStore configurationStore;
		private static Registry2 registry;
		private static ItemIndex itemIndex = new ItemIndex();

		public abstract string Label { get; }

		public abstract SequenceStep Format { get; }

		/// <summary>
		/// Public entry point for items without a protocol. It forwards supported as passed and
		/// leaves the protocol null.
		/// </summary>
		public DataItem(string name, int number, bool supported, ImpactLevel impact, MeasurementUnit unit, ValueFormat format, UniqueId uniqueId) : this(name, number, supported, null, impact, unit, format, uniqueId)
		{
		}

		internal DataItem(string name, int number, bool supported, DiagnosticProtocol protocol, ImpactLevel impact, MeasurementUnit unit, ValueFormat format, UniqueId uniqueId)
		{
			this.Name = name;
			this.Number = number;
			this.Supported = supported;
			this.Protocol = protocol;
			this.Impact = impact;
			this.Formatting = format;
			this.uniqueId = uniqueId;
			// Parameters is looked up from the unit through UnitCatalog rather than passed in, so
			// items built from the same unit get whatever set the catalog returns for it.
			this.Parameters = UnitCatalog.GetParameterSet(unit);
		}

		internal DataItem(string name, int number, bool supported, DiagnosticProtocol protocol, ImpactLevel impact, ParameterSet parameters, ValueFormat format, UniqueId uniqueId)
		{
			this.Name = name;
			this.Number = number;
			this.Supported = supported;
			this.Protocol = protocol;
			this.Impact = impact;
			this.Formatting = format;
			this.uniqueId = uniqueId;
			this.Parameters = parameters;
		}

		/// <summary>
		/// This overload sets neither Protocol nor Parameters, so both stay null unless a caller
		/// assigns them later.
		/// </summary>
		internal DataItem(string name, int number, bool supported, ImpactLevel impact, ValueFormat format, UniqueId uniqueId)
		{
			this.Name = name;
			this.Number = number;
			this.Supported = supported;
			this.Impact = impact;
			this.Formatting = format;
			this.uniqueId = uniqueId;
		}

		public override string ToString()
		{
			return this.Name;
		}

        private static ItemCatalog itemCatalog = new ItemCatalog();

        /// <summary>
        /// These two tables map a sequence step or a name to the factory that builds the matching
        /// item, and both start empty.
        /// </summary>
        private static Dictionary<SequenceStep, DataItemFactory> factoriesByStep = new Dictionary<SequenceStep, DataItemFactory>();

        private static Dictionary<string, DataItemFactory> factoriesByName = new Dictionary<string, DataItemFactory>();

        /// <summary>
        /// A factory takes the UniqueId the new item should carry and returns the constructed
        /// DataItem.
        /// </summary>
        public delegate DataItem DataItemFactory(UniqueId uniqueId);
    }

	public class Registry2
	{
		/// <summary>
		/// Because the constructor is internal, only code in this assembly can create a Registry2.
		/// </summary>
		internal Registry2()
		{
		}
	}

    public partial class UniqueId
    {
        private string value;
        public UniqueId(string value)
        {
            this.Value = value;
        }
        public override string ToString()
        {
            return this.Value;
        }
        /// <summary>
        /// Compares by Value with ordinary string equality, so the comparison is case-sensitive;
        /// any argument that is not a UniqueId, null included, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == this) return true;
            if (!(obj is UniqueId)) return false;
            return ((UniqueId)obj).Value == this.Value;
        }
        public override int GetHashCode()
        {
            // Hashes the same Value that Equals compares, so equal ids hash alike.
            return this.Value.GetHashCode();
        }
    }

	internal static partial class Codec
	{
		private static DiagnosticProtocol2 protocol;
		private static int maxAttempts = 3;
		private static Dictionary<ushort, ushort> codeMap = new Dictionary<ushort, ushort>();
	}
}
