/*
 * Lets the property grid work with ImageBackground values. Conversion from an ImageBackground
 * returns it unchanged. Conversion to string gives a short label: a fixed text when no image is
 * loaded, otherwise the file-name part of ImagePath.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using App;

namespace Dashboard
{
    internal class ImageItemConverter : TypeConverter
    {
        public ImageItemConverter()
        {
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(ImageBackground);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(ImageBackground) || destinationType == typeof(string);
        }

        /// <summary>
        /// Any value that is not an ImageBackground converts to null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is ImageBackground)
            {
                return value;
            }
            else {
                return null;
            }
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(ImageBackground))
            {
                return value;
            }
            else if (destinationType == typeof(string))
            {
                if (value is ImageBackground)
                {
                    // The test is on BackgroundImage, not on ImagePath, so an item that has a path
                    // but no loaded image still shows the fixed text.
                    if (((ImageBackground)value).BackgroundImage == null)
                    {
                        return PayloadLoader.ReadText60544Len12();
                    }
                    else
                    {
                        return System.IO.Path.GetFileName(((ImageBackground)value).ImagePath);
                    }

                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
