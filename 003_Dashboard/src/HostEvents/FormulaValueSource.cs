using System;
using System.Globalization;
using System.Xml;

using Core;

namespace HostEvents
{
    /// <summary>
    /// A value source showing what a formula works out from other PIDs' values (each PID referred
    /// to as its key in square brackets): it is bound to the calculated PID of the formula.
    /// </summary>
    public class FormulaValueSource : BoundValueSource
    {
        private const string FormulaElementName = "FormulaValueSource";

        private readonly string formula;

        /// <summary>
        /// Throws a FormatException when the text is no formula over other PIDs.
        /// </summary>
        public FormulaValueSource(string formula)
            : base(CalculatedPidManager.Instance.Get(formula))
        {
            this.formula = formula;
        }

        public override string ElementName
        {
            get { return FormulaElementName; }
        }

        public override void WriteContent(XmlWriter writer, CultureInfo uiCulture)
        {
            writer.WriteString(formula);
        }

        public override DataMapping Clone()
        {
            return new FormulaValueSource(formula);
        }

        /// <summary>
        /// Reads a formula source back from its element.
        /// </summary>
        public static MappingDescriptor CreateDescriptor()
        {
            return new MappingDescriptor(FormulaElementName, new Func<XmlNode, CultureInfo, DataMapping>(ReadItem));
        }

        private static DataMapping ReadItem(XmlNode node, CultureInfo uiCulture)
        {
            return new FormulaValueSource(node.InnerText);
        }
    }
}
