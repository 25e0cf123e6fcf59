using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using Core;

namespace HostEvents
{
    /// <summary>
    /// The update rates of the PIDs the monitor polls: the number of timer ticks between two
    /// reads of a PID, 1 (every tick) unless set, 0 never.
    /// </summary>
    public class PidCollectionsManager
    {
        private const string RootElement = "UpdateRates";
        private const string PidElement = "Pid";
        private const string RateAttribute = "rate";

        private readonly object sync = new object();
        private readonly List<KeyValuePair<PidCodepoint, uint>> rates = new List<KeyValuePair<PidCodepoint, uint>>();

        public event EventHandler<CollectionChangedEventArgs> CollectionChanged;

        public void AddCollectionChangedHandler(EventHandler<CollectionChangedEventArgs> handler)
        {
            CollectionChanged += handler;
        }

        /// <summary>
        /// The ticks between two reads of the PID.
        /// </summary>
        public uint GetUpdateRate(PidCodepoint pid)
        {
            lock (sync)
            {
                int index = IndexOf(pid);
                return index < 0 ? UpdateScheduler.GetInterval(UpdateFrequency.HighestFrequency) : rates[index].Value;
            }
        }

        public void SetUpdateRate(PidCodepoint pid, uint updateRate)
        {
            lock (sync)
            {
                int index = IndexOf(pid);
                if (index >= 0)
                {
                    rates.RemoveAt(index);
                }
                rates.Add(new KeyValuePair<PidCodepoint, uint>(pid, updateRate));
            }
            OnCollectionChanged(new CollectionChangedEventArgs(pid, updateRate));
        }

        /// <summary>
        /// Puts every PID whose rate was set back to the default rate.
        /// </summary>
        public void SelectDefaultPidValues()
        {
            List<KeyValuePair<PidCodepoint, uint>> changed;
            lock (sync)
            {
                changed = new List<KeyValuePair<PidCodepoint, uint>>(rates);
                rates.Clear();
            }
            uint defaultRate = UpdateScheduler.GetInterval(UpdateFrequency.HighestFrequency);
            foreach (KeyValuePair<PidCodepoint, uint> rate in changed)
            {
                if (rate.Value != defaultRate)
                {
                    OnCollectionChanged(new CollectionChangedEventArgs(rate.Key, defaultRate));
                }
            }
        }

        /// <summary>
        /// Writes the rates that were set, each PID by its key.
        /// </summary>
        public void Save(string fileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartElement(RootElement);
                lock (sync)
                {
                    foreach (KeyValuePair<PidCodepoint, uint> rate in rates)
                    {
                        writer.WriteStartElement(PidElement);
                        writer.WriteAttributeString(RateAttribute, rate.Value.ToString(CultureInfo.InvariantCulture));
                        rate.Key.WriteXml(writer, CultureInfo.InvariantCulture);
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads the rates a <see cref="Save"/> wrote; PIDs no longer known are skipped.
        /// </summary>
        public void Load(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            foreach (XmlNode node in document.SelectNodes(RootElement + "/" + PidElement))
            {
                PidCodepoint pid = PidCodepoint.FromXml(node, CultureInfo.InvariantCulture);
                XmlAttribute rate = node.Attributes[RateAttribute];
                if (pid != null && rate != null)
                {
                    SetUpdateRate(pid, uint.Parse(rate.Value, CultureInfo.InvariantCulture));
                }
            }
        }

        private int IndexOf(PidCodepoint pid)
        {
            for (int i = 0; i < rates.Count; i++)
            {
                if (rates[i].Key.Matches(pid))
                {
                    return i;
                }
            }
            return -1;
        }

        protected virtual void OnCollectionChanged(CollectionChangedEventArgs e)
        {
            EventHandler<CollectionChangedEventArgs> handler = CollectionChanged;
            if (handler != null)
                handler(this, e);
        }
    }
}
