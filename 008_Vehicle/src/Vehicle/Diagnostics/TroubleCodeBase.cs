using System.Globalization;
using WelmeBex.Resources;

namespace Vehicle.Diagnostics
{
    public abstract partial class TroubleCodeBase
    {
        /// <summary>
        /// The name of the tested monitor or value.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// The unit the vehicle gives the value and limits in; none for a raw value.
        /// </summary>
        public string Units { get; internal set; }

        /// <summary>
        /// True when the tested value lies within its limits.
        /// </summary>
        public abstract bool IsPassed { get; }

        /// <summary>
        /// A standard test is named by the monitor's description.
        /// </summary>
        protected static string toDependentPIDValueText(ObdMonitorId monitor)
        {
            return ResourceUtilities.GetDescription(monitor);
        }

        /// <summary>
        /// A manufacturer-defined test has no name of its own; it is named by its index.
        /// </summary>
        protected static string toDependentPIDValueText(int index)
        {
            return index.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value shown with the number of digits all test results use.
        /// </summary>
        protected static string FormatValue(double value, CultureInfo ci)
        {
            return value.ToString("F" + displayDigits, ci);
        }

        /// <summary>
        /// The text of the value type this test's value is read as.
        /// </summary>
        protected string ValueTypeText
        {
            get { return dependentPIDValueText; }
        }
    

        /// <summary>
        /// The group the result is listed under: the tested monitor, or the index of a
        /// manufacturer-defined test.
        /// </summary>
        public string GetGroupName()
        {
            return GetTitle();
        }

        /// <summary>
        /// What the result is: the kind of its value, or that it is manufacturer defined.
        /// </summary>
        public string GetDescription()
        {
            return GetSubtitle();
        }

        /// <summary>
        /// The value read; empty when the vehicle reported none.
        /// </summary>
        public string GetValue()
        {
            return HasValue() ? GetResultText() : string.Empty;
        }

        public abstract string GetMinimum();

        public abstract string GetMaximum();

        /// <summary>
        /// The unit of the value and limits.
        /// </summary>
        public string GetUnits()
        {
            return Units ?? string.Empty;
        }

        /// <summary>
        /// Shows the result in the given unit system.
        /// </summary>
        public void ConvertUnits(ValueUnit unitSystem)
        {
            outputEquipmentUnitType = unitSystem;
        }

        public bool Passed()
        {
            return IsPassed;
        }

        /// <summary>
        /// The kind the value is read as, for writing the result with it.
        /// </summary>
        internal ValueKind GetKind()
        {
            return Kind;
        }
    }
}
