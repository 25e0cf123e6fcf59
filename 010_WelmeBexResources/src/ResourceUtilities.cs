using System;
using System.ComponentModel;

namespace WelmeBex.Resources
{
    public static class ResourceUtilities
    {
        /// <summary>
        /// Get the full description for a message identifier or the message identifier itself if no full description exists.
        /// </summary>
        /// <param name="data">Object</param>
        /// <returns>Message description or message identifier (ToString)</returns>
        public static string GetDescription(object data)
        {
            var desc = GetDescriptionAttribute(data, true);
            return desc == null ? data.ToString() : desc.Description;
        }
        private static DescriptionAttribute GetDescriptionAttribute(object data, bool inheritedTypes)
        {
            // Only works for enum values and other objects whose ToString() names a public field
            // of their own type; anything else returns null.
            var field = data.GetType().GetField(data.ToString());
            if (field != null)
            {
                var attributes = field.GetCustomAttributes(typeof(DescriptionAttribute), inheritedTypes);
                if (attributes?.Length > 0)
                {
                    // With two attributes found, a derived one such as a resourceful description
                    // wins over its base type when inherited types are searched; otherwise the
                    // first found is kept.
                    if (attributes.Length > 1 &&
                    ((inheritedTypes && attributes[1].GetType().IsSubclassOf(attributes[0].GetType())) ||
                    (!inheritedTypes && attributes[0].GetType().IsSubclassOf(attributes[1].GetType()))))
                        return (DescriptionAttribute)attributes[1];
                    else
                        return (DescriptionAttribute)attributes[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Get the short description for a message identifier or the message identifier itself if no short description exists.
        /// </summary>
        /// <param name="data">Object</param>
        /// <returns>Message description or message identifier (ToString)</returns>
        public static string GetShortDescription(object data)
        {
            var desc = GetShortDescriptionAttribute(data, true);
            // Falls back to the identifier itself, e.g. an enum value Foo without the attribute
            // returns "Foo".
            return desc == null ? data.ToString() : desc.Description;
        }
        private static ShortDescriptionAttribute GetShortDescriptionAttribute(object data, bool inheritedTypes)
        {
            var field = data.GetType().GetField(data.ToString());
            if (field != null)
            {
                var attributes = field.GetCustomAttributes(typeof(ShortDescriptionAttribute), inheritedTypes);
                if (attributes?.Length > 0)
                {
                    if (attributes.Length > 1 &&
                    ((inheritedTypes && attributes[1].GetType().IsSubclassOf(attributes[0].GetType())) ||
                    (!inheritedTypes && attributes[0].GetType().IsSubclassOf(attributes[1].GetType()))))
                        return (ShortDescriptionAttribute)attributes[1];
                    else
                        return (ShortDescriptionAttribute)attributes[0];
                }
            }
            return null;
        }
    }
}
