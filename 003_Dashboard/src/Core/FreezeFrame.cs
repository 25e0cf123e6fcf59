using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// A freeze frame read from the vehicle: the code that stored it, the codes read with it, and
    /// the frames of parameter values.
    /// </summary>
    public class FreezeFrame
    {
        private const string CodeDataElementName = "CodeData";
        private const string CodesElementName = "Codes";
        private const string CodeElementName = "Code";
        private const string SnapshotElementName = "Snapshot";
        private const string ValueElementName = "Value";

        public FreezeFrame(TroubleCode codeData, List<TroubleCode> codes, List<Snapshot> snapshots)
        {
            CodeData = codeData;
            Codes = codes;
            Snapshots = snapshots ?? new List<Snapshot>();
        }

        /// <summary>
        /// The code that stored the frame; null when the vehicle reported none.
        /// </summary>
        public TroubleCode CodeData { get; private set; }

        /// <summary>
        /// The trouble codes read with the frame; null when they were not read.
        /// </summary>
        public List<TroubleCode> Codes { get; private set; }

        public List<Snapshot> Snapshots { get; private set; }

        /// <summary>
        /// Writes the frame as elements of the current element: the storing code, the codes read
        /// with it, and each snapshot with its values.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            if (CodeData != null)
            {
                TroubleCodeResults.WriteCode(writer, CodeDataElementName, CodeData);
            }
            if (Codes != null)
            {
                writer.WriteStartElement(CodesElementName);
                foreach (TroubleCode code in Codes)
                {
                    TroubleCodeResults.WriteCode(writer, CodeElementName, code);
                }
                writer.WriteEndElement();
            }
            foreach (Snapshot snapshot in Snapshots)
            {
                writer.WriteStartElement(SnapshotElementName);
                foreach (ParameterBase value in snapshot)
                {
                    PidResponse response = value as PidResponse;
                    if (response != null)
                    {
                        writer.WriteStartElement(ValueElementName);
                        response.WriteXml(writer, culture);
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads a frame that WriteXml wrote into the node; a value whose PID is no longer known
        /// is left out.
        /// </summary>
        public static FreezeFrame ReadXml(XmlNode node, CultureInfo culture)
        {
            TroubleCode codeData = null;
            List<TroubleCode> codes = null;
            List<Snapshot> snapshots = new List<Snapshot>();

            foreach (XmlNode child in node.ChildNodes)
            {
                switch (child.Name)
                {
                    case CodeDataElementName:
                        codeData = TroubleCodeResults.ReadCode(child);
                        break;
                    case CodesElementName:
                        codes = new List<TroubleCode>();
                        foreach (XmlNode code in child.ChildNodes)
                        {
                            if (code.Name == CodeElementName)
                            {
                                codes.Add(TroubleCodeResults.ReadCode(code));
                            }
                        }
                        break;
                    case SnapshotElementName:
                        List<ParameterBase> values = new List<ParameterBase>();
                        foreach (XmlNode value in child.ChildNodes)
                        {
                            if (value.Name == ValueElementName)
                            {
                                PidResponse response = PidResponse.FromXml(value, culture);
                                if (response != null)
                                {
                                    values.Add(response);
                                }
                            }
                        }
                        snapshots.Add(new Snapshot(values));
                        break;
                }
            }

            return new FreezeFrame(codeData, codes, snapshots);
        }

        /// <summary>
        /// Shows the frame's numeric values in the units the document sets.
        /// </summary>
        public void Apply(StorageDocument document)
        {
            foreach (Snapshot snapshot in Snapshots)
            {
                foreach (ParameterBase value in snapshot)
                {
                    DataItem item = value as DataItem;
                    if (item != null)
                    {
                        item.Apply(document);
                    }
                }
            }
        }
    }
}
