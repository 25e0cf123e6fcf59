using System.Globalization;
using System.Resources;
using WelmeBex.Resources;

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// Names an OBD monitor's display text by its key in the General string table.
    /// </summary>
    public class ObdMonitorDescriptionAttribute : ResourcefulDescriptionAttribute
    {
        public ObdMonitorDescriptionAttribute(string key)
            : base(key)
        { }

        public override ResourceManager ResourceManager { get { return WelmeBex.Resources.General.Strings.ResourceManager; } }
        public override CultureInfo Culture { get { return WelmeBex.Resources.General.Strings.Culture; } }
    }
}
