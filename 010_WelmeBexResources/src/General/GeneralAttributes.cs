using System.Globalization;
using System.Resources;

namespace WelmeBex.Resources.General
{
    /// <summary>
    /// Binds the shared description attribute to the General string table.
    /// </summary>
    public class GeneralResourcefulDescriptionAttribute : ResourcefulDescriptionAttribute
    {
        public GeneralResourcefulDescriptionAttribute(StringsKeys key)
            : base(key)
        { }

        public override ResourceManager ResourceManager { get { return Strings.ResourceManager; } }
        public override CultureInfo Culture { get { return Strings.Culture; } }
    }

    /// <summary>
    /// Binds the shared display name attribute to the General string table.
    /// </summary>
    public class GeneralResourcefulDisplayNameAttribute : ResourcefulDisplayNameAttribute
    {
        public GeneralResourcefulDisplayNameAttribute(StringsKeys key)
            : base(key)
        { }

        public override ResourceManager ResourceManager { get { return Strings.ResourceManager; } }
        public override CultureInfo Culture { get { return Strings.Culture; } }
    }
}
