using System;

namespace Core
{
    /// <summary>
    /// A predefined PID: a user-defined PID the program ships in its PIDs folder, offered beside
    /// the vehicle's PIDs and importable into the catalogue.
    /// </summary>
    public class PredefinedPid : ManufacturedItem
    {
        public PredefinedPid(string name, string description, string category, string manufacturer, ItemCatalog catalog, UnitNames unitNames, AxisRange range, double scale, double offset, string module, string mode, string pidNumber, PidEquation equation, string notes, PidIdentifier id, UpdateFrequency priority)
            : base(name, description, category, manufacturer, catalog, unitNames, range, scale, offset, module, mode, pidNumber, equation, notes, id, priority)
        {
        }
    }
}
