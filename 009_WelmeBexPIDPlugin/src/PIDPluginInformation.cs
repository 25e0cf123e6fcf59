/*
 * Holds a plugin's name, version and manufacturer, set once in the constructor and read-only
 * afterwards.
 */
namespace WelmeBex.PIDPlugin
{
    public class PIDPluginInformation
    {
        public PIDPluginInformation(string name, System.Version version, string manufacturer)
        {
            Name = name;
            Version = version;
            Manufacturer = manufacturer;
        }

        public string Name { get; private set; }

        public System.Version Version { get; private set; }

        public string Manufacturer { get; private set; }
    }
}
