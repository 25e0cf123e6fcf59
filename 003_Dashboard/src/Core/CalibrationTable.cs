using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// A table of calibration values: for each PID a scale factor and an offset, kept in one file.
    /// </summary>
    public class CalibrationTable
    {
        private const string TableElement = "CalibrationTable";
        private const string RowElement = "Row";
        private const string PidElement = "Pid";
        private const string ScaleElement = "Scale";
        private const string OffsetElement = "Offset";
        private const string CultureAttribute = "Culture";

        private string fileName;
        private bool modified;
        private List<CalibrationRow> rows = new List<CalibrationRow>();

        /// <summary>
        /// Creates an empty table that is saved to the given file.
        /// </summary>
        public CalibrationTable(string fileName)
        {
            this.fileName = fileName;
        }

        public string GetFileName()
        {
            return fileName;
        }

        /// <summary>
        /// True when rows were added, removed or edited since the table was loaded or saved.
        /// </summary>
        public bool IsModified()
        {
            return modified;
        }

        public IEnumerable<CalibrationRow> GetRows()
        {
            return rows;
        }

        /// <summary>
        /// Adds a row for the PID, or sets the values of the row it already has.
        /// </summary>
        public void Add(PidCodepoint pid, double scaleFactor, double offset)
        {
            CalibrationRow row = Find(pid);
            if (row == null)
            {
                rows.Add(new CalibrationRow(this, pid, scaleFactor, offset));
            }
            else
            {
                row.ScaleFactor = scaleFactor;
                row.Offset = offset;
            }
            modified = true;
        }

        public void Remove(PidCodepoint pid)
        {
            CalibrationRow row = Find(pid);
            if (row != null)
            {
                rows.Remove(row);
                modified = true;
            }
        }

        /// <summary>
        /// The row of the PID, or null where the table has none.
        /// </summary>
        public CalibrationRow Find(PidCodepoint pid)
        {
            foreach (CalibrationRow row in rows)
            {
                if (Equals(row.GetPid(), pid))
                {
                    return row;
                }
            }
            return null;
        }

        internal void MarkModified()
        {
            modified = true;
        }

        /// <summary>
        /// Writes the table to the file, which becomes the table's file, and clears the modified mark.
        /// </summary>
        public void SaveAs(string path)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartElement(TableElement);
                writer.WriteAttributeString(CultureAttribute, culture.Name);
                foreach (CalibrationRow row in rows)
                {
                    writer.WriteStartElement(RowElement);
                    writer.WriteStartElement(PidElement);
                    row.GetPid().WriteXml(writer, culture);
                    writer.WriteEndElement();
                    writer.WriteElementString(ScaleElement, row.ScaleFactor.ToString(culture));
                    writer.WriteElementString(OffsetElement, row.Offset.ToString(culture));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            fileName = path;
            modified = false;
        }

        /// <summary>
        /// Reads a table that SaveAs wrote.
        /// </summary>
        public static CalibrationTable Load(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            XmlElement root = document[TableElement];
            if (root == null)
            {
                throw new FormatException(path);
            }
            CultureInfo culture = CultureInfo.GetCultureInfo(root.GetAttribute(CultureAttribute));
            CalibrationTable table = new CalibrationTable(path);
            foreach (XmlNode node in root.SelectNodes(RowElement))
            {
                PidCodepoint pid = PidCodepoint.FromXml(node[PidElement], culture);
                table.rows.Add(new CalibrationRow(table, pid,
                    double.Parse(node[ScaleElement].InnerText, culture),
                    double.Parse(node[OffsetElement].InnerText, culture)));
            }
            return table;
        }
    }
}
