/*
 * Display-name attribute that reads its text from resources: subclasses supply the ResourceManager
 * and the culture, and the constructor's key is looked up on first access, then cached.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace WelmeBex.Resources
{
    [AttributeUsage(AttributeTargets.All)]
    public abstract class ResourcefulDisplayNameAttribute : DisplayNameAttribute
    {
        private string resourceKey;
        private string displayName = string.Empty;
        private bool read = false;

        public abstract ResourceManager ResourceManager { get; }
        public abstract CultureInfo Culture { get; }

        protected ResourcefulDisplayNameAttribute(string resourceKey)
        {
            this.resourceKey = resourceKey;
        }

        protected ResourcefulDisplayNameAttribute(Enum key) : this(key.ToString())
        {
        }

        public override string DisplayName
        {
            get
            {
                // The flag caches even a null result, so a missing key gives null on every later
                // read, and the culture used is whatever Culture returned at the first read.
                if (!read)
                {
                    read = true;
                    displayName = ResourceManager.GetString(resourceKey, Culture);
                }
                return displayName;
            }
        }
    }
}
