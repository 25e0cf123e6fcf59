/*
 * Wraps a plugin PID binding as a bound value source whose XML element uses the plugin information
 * key, the same element name PidResponseItem writes around its spec item. Reading and writing the
 * content, and turning a stored document into text, are delegated to the plugin registry or the
 * binding.
 */
using System;
using System.Globalization;
using System.Xml;
using App;
using Core;
using HostEvents;
using PidPlugins;

namespace Dashboard
{
    public class PidSpecItem : BoundValueSource
    {
        private static readonly string itemName;
        private readonly PidBinding pid;

        public override DataMapping Clone()
        {
            return new PidSpecItem(this.pid);
        }

        public static PidSpecItem ReadItem(System.Xml.XmlNode node, System.Globalization.CultureInfo uiCulture)
        {
            PidBinding pid = PluginRegistry.ReadBinding(node, uiCulture);
            // A binding the registry can't read gives null instead of an item.
            return pid != null ? new PidSpecItem(pid) : null;
        }


        public override void WriteContent(System.Xml.XmlWriter writer, System.Globalization.CultureInfo uiCulture)
        {
            PluginRegistry.WriteBinding(pid, writer, uiCulture);
        }

        /// <summary>
        /// The parameterless form binds the base to a placeholder PID and sets no binding.
        /// </summary>
        public PidSpecItem()
            : base((PidCodepoint)PidCodepoint.CreatePlaceholder().Pid)
        { }

        internal PidSpecItem(PidBinding pid)
            : base((PidCodepoint)pid.Descriptor)
        {
            this.pid = pid;
        }

        internal PidBinding Source
        {
            get
            {
                return pid;
            }
        }

        static PidSpecItem()
        {
            itemName = PayloadLoader.PidInfoKey();
        }

        public static MappingDescriptor Descriptor
        {
            get
            {
                return new MappingDescriptor(itemName, new Func<XmlNode, CultureInfo, DataMapping>(PidSpecItem.ReadItem));
            }
        }

        public override string ElementName
        {
            get { return itemName; }
        }


        public override string GetTextFor(StorageDocument b)
        {
            // Text comes from the binding converting a value out of the given storage document.
            return this.pid.ConvertValue(b);
        }

        public override PidCodepoint[] GetChildren()
        {
            return new PidCodepoint[0];
        }
    }
}
