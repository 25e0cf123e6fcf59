namespace Charting
{
    /// <summary>
    /// Stores attributes about what time units and time unit abbreviations to use
    /// </summary>
    public class LabelFormat
    {
        private string _timeUnit;
        private string _timeUnitAbbreviation;
        private string _text;

        /// <summary>
        /// The constructor leaves _text null, and only the unit name and its abbreviation are
        /// stored.
        /// </summary>
        public LabelFormat(string timeUnit, string timeUnitAbbreviation)
        {
            _timeUnit = timeUnit;
            _timeUnitAbbreviation = timeUnitAbbreviation;
        }
    }
}
