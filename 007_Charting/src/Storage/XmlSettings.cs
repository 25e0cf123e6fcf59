/*
 * Loads a file name once from a string table when the type is first used; an event-log flag starts
 * true.
 */
namespace Storage
{
    public class XmlSettings
    {
        private static readonly string CommFileName;
        private bool commEventLog = true;

        public XmlSettings()
        {
        }

        static XmlSettings()
        {
            CommFileName = (string) Annotations.StringTable.GetText4676Len8();
        }
    }
}
