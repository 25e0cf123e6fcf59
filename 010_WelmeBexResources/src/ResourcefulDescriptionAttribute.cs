using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace WelmeBex.Resources
{
    [AttributeUsage(AttributeTargets.All)]
    public abstract class ResourcefulDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Set before the lookup, so even a failed or null lookup is never retried.
        /// </summary>
        private bool read = false;

        public abstract ResourceManager ResourceManager { get; }
        public abstract CultureInfo Culture { get; }

        protected ResourcefulDescriptionAttribute(string resourceKey)
            : base(resourceKey)
        { }

        protected ResourcefulDescriptionAttribute(Enum key) : this(key.ToString())
        {
        }

        public override string Description
        {
            get
            {
                if (!read)
                {
                    read = true;
                    // The base value starts as the resource key and is replaced by the localized
                    // text, read once in the culture given by Culture; a key with no entry stays as
                    // its own placeholder.
                    base.DescriptionValue = ResourceManager.GetString(base.Description, Culture) ?? base.Description;
                }
                return base.Description;
            }
        }
    }
}
