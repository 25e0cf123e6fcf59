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
    /// Same binding as the description attribute, applied to property display names.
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
