using Annotations;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Globalization;

namespace WelmeBex.Interfaces.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager(StringTable.GetText1434Len76(), typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap Add16x16
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject(StringTable.GetText7110Len16(), resourceCulture);
            }
        }

        internal static Bitmap Calendar16x16
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject(StringTable.GetText7286Len26(), resourceCulture);
            }
        }

        internal static Bitmap Delete16x16
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject(StringTable.GetText2518Len22(), resourceCulture);
            }
        }

        internal static Bitmap Export16x16
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject(StringTable.GetText2214Len22(), resourceCulture);
            }
        }

        internal static Bitmap Import16x16
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject(StringTable.GetText2000Len22(), resourceCulture);
            }
        }

        internal static Bitmap Loading32x32
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject(StringTable.GetText6040Len24(), resourceCulture);
            }
        }

        internal static Bitmap New16x16
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject(StringTable.GetText1386Len16(), resourceCulture);
            }
        }

        internal static Icon StoredVehicleSelector
        {
            get
            {
                return (Icon)ResourceManager.GetObject(StringTable.GetText4684Len42(), resourceCulture);
            }
        }

        internal static Bitmap VehicleNode16x16
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject(StringTable.GetText6906Len32(), resourceCulture);
            }
        }

        internal static Icon Warning
        {
            get
            {
                return (Icon)ResourceManager.GetObject(StringTable.GetText96Len14(), resourceCulture);
            }
        }

        internal static Bitmap Warning32x32
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject(StringTable.GetText11212Len24(), resourceCulture);
            }
        }
    }
}
