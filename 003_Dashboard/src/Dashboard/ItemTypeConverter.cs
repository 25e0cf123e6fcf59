/*
 * Type converter that passes DataMapping values through unchanged and turns them into strings
 * through ToString. The type checks compare BaseType with DataMapping, so only types whose direct
 * base is DataMapping qualify. DataMapping itself and deeper subclasses do not qualify. Converting
 * from a string is not offered.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using HostEvents;

namespace Dashboard {
    internal class ItemTypeConverter : TypeConverter {

        public ItemTypeConverter() { }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            return sourceType.BaseType == typeof(DataMapping);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if(destinationType.BaseType == typeof(DataMapping)) {
                return true;
            }
            else if(destinationType == typeof(string)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the value itself when it is a DataMapping, and null for anything else.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if(value is DataMapping) {
                return value;
            }
            
            return null;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if(destinationType.BaseType == typeof(DataMapping)) {
                return value;
            }
            else if(destinationType == typeof(string)) {
                if(value is DataMapping) {
                    return ((DataMapping)value).ToString();
                }
                // When the target is string and the value is not a DataMapping, the boolean false
                // is returned instead of a string.
                return false;
            }

            return false;
        }
    }
}
