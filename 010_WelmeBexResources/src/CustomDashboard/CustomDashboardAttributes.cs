/*
 * Three attribute types, for category, description and display name, each pass a StringsKeys key
 * to their base attribute and override its ResourceManager and Culture to return those of the
 * Strings class, so all three report the same resource manager and culture.
 */
using System.Resources;
using WelmeBex.Resources.Dashboard;
using System.Globalization;

namespace WelmeBex.Resources.CustomDashboard
{
    public class CustomDashboardResourcefulCategoryAttribute : ResourcefulCategoryAttribute
    {
        public CustomDashboardResourcefulCategoryAttribute(StringsKeys key)
            : base(key)
        { }

        public override ResourceManager ResourceManager { get { return Strings.ResourceManager; } }
        /// <summary>
        /// The getter reads Strings.Culture on every call, so a later change to it shows up on the
        /// next read rather than being fixed when the attribute is built.
        /// </summary>
        public override CultureInfo Culture { get { return Strings.Culture; } }
    }

   public class CustomDashboardResourcefulDescriptionAttribute : ResourcefulDescriptionAttribute
    {
        public CustomDashboardResourcefulDescriptionAttribute(StringsKeys key)
            : base(key)
        { }

        public override ResourceManager ResourceManager { get { return Strings.ResourceManager; } }
        public override CultureInfo Culture { get { return Strings.Culture; } }
    }

    public class CustomDashboardResourcefulDisplayNameAttribute : ResourcefulDisplayNameAttribute
    {
        public CustomDashboardResourcefulDisplayNameAttribute(StringsKeys key)
            : base(key)
        { }

        public override ResourceManager ResourceManager { get { return Strings.ResourceManager; } }
        public override CultureInfo Culture { get { return Strings.Culture; } }
    }
}
