/*
 * Category attribute whose name comes from resources: subclasses supply the ResourceManager and
 * the culture, and the framework calls GetLocalizedString to get the name it shows.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace WelmeBex.Resources
{
    [AttributeUsage(AttributeTargets.All)]
    public abstract class ResourcefulCategoryAttribute : CategoryAttribute
    {
        private string resourceKey;

        public abstract ResourceManager ResourceManager { get; }
        public abstract CultureInfo Culture { get; }

        protected ResourcefulCategoryAttribute(string resourceKey)
        {
            this.resourceKey = resourceKey;
        }

        protected ResourcefulCategoryAttribute(Enum key) : this(key.ToString())
        {
        }

        /// <summary>
        /// The passed-in value is ignored; the key given to the constructor is always the one
        /// looked up.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            return ResourceManager.GetString(resourceKey, Culture);
        }
    }
}
