using System;

namespace Core
{
    /// <summary>
    /// A catalogue PID that one maker defines; the catalogue knows it by its name and maker.
    /// </summary>
    public class ManufacturedItem : BrowseItem
    {
        private readonly string manufacturer;

        public ManufacturedItem(string key, string name, string description, string category, string manufacturer, string units)
            : base(key, name, description, category, units)
        {
            this.manufacturer = manufacturer;
        }

        public override string Manufacturer
        {
            get { return manufacturer; }
        }
    }
}
