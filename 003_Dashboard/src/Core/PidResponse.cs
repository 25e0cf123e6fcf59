using System;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// A PID response: the value one PID was read with, as text. A numeric response is a
    /// <see cref="DataItem"/>.
    /// </summary>
    public class PidResponse : ParameterBase
    {
        private readonly PidCodepoint pid;
        private readonly string text;

        public PidResponse(PidCodepoint pid, string text)
        {
            this.pid = pid;
            this.text = text;
        }

        /// <summary>
        /// The PID the value was read for.
        /// </summary>
        public PidCodepoint GetPid()
        {
            return pid;
        }

        public override PidCodepoint DescriptionInfo
        {
            get { return pid; }
        }

        public string GetName()
        {
            return pid.Name;
        }

        public override string ToString()
        {
            return text;
        }
    

        private const string NameAttribute = "Name";
        private const string UnitsAttribute = "Units";
        private const string NumericAttribute = "Numeric";
        private const string ValueAttribute = "Value";
        private const string PidElement = "Pid";

        /// <summary>
        /// The kind of data the response is: a numeric response (a DataItem) of a PID the core reads
        /// by a standard mode (01 or 02) is standard data; others (text answers, plug-in and
        /// calculated PIDs) have no kind.
        /// </summary>
        public DataKind Kind
        {
            get
            {
                string key = pid.GetIdentifier();
                bool standard = this is DataItem && key != null && key.Length == 4
                    && (key.StartsWith("01", StringComparison.Ordinal) || key.StartsWith("02", StringComparison.Ordinal));
                return standard ? DataKind.Defaults.Standard : null;
            }
        }

        /// <summary>
        /// Writes the response into the element the caller opened: the PID's name, units and
        /// whether it is numeric, the value, and the PID's key.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo uiCulture)
        {
            DataItem item = this as DataItem;
            writer.WriteAttributeString(NameAttribute, pid.Name);
            writer.WriteAttributeString(UnitsAttribute, pid.GetUnits() ?? string.Empty);
            writer.WriteAttributeString(NumericAttribute, XmlConvert.ToString(item != null));
            writer.WriteAttributeString(ValueAttribute, item != null ? XmlConvert.ToString(item.GetValue()) : text);
            writer.WriteStartElement(PidElement);
            pid.WriteXml(writer, uiCulture);
            writer.WriteEndElement();
        }

        /// <summary>
        /// The response <see cref="WriteXml"/> wrote; a PID not known yet is made from the name
        /// and units written. Null when the node is missing or holds no PID.
        /// </summary>
        public static PidResponse FromXml(XmlNode node, CultureInfo uiCulture)
        {
            XmlElement element = node as XmlElement;
            XmlNode pidNode = element != null ? element[PidElement] : null;
            if (pidNode == null)
            {
                return null;
            }
            bool numeric = XmlConvert.ToBoolean(element.GetAttribute(NumericAttribute));
            PidCodepoint pid = PidCodepoint.FromXml(pidNode, uiCulture)
                ?? new PidCodepoint(pidNode.InnerText.Trim(), element.GetAttribute(NameAttribute), element.GetAttribute(UnitsAttribute), numeric);
            string value = element.GetAttribute(ValueAttribute);
            return numeric ? new DataItem(pid, XmlConvert.ToDouble(value)) : new PidResponse(pid, value);
        }

        /// <summary>
        /// The PID the value was read for.
        /// </summary>
        public PidCodepoint Pid
        {
            get { return pid; }
        }
    }
}
