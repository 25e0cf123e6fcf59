/*
 * Describes one numbered reading with a formatted title, and wraps a list of readings for
 * enumeration.
 */
using System.Collections;
using System.Collections.Generic;
using WelmeBex.Resources.General;
using App.Strings;

namespace Vehicle.Diagnostics
{
	public partial class Reading
	{
		private int code;
		private bool supported;
		private string title;
		private string description;
		private int value;
		/// <summary>
		/// The constructor is private, so readings are created only by Reading's own code; Title is
		/// built from the code through Codec.FormatCode.
		/// </summary>
		private Reading(int code, string description, int value, bool supported)
		{
			this.code = code;
			this.Title = string.Format(StringTable.DecodeReadingNameFormat(), Codec.FormatCode(code));
			this.Description = description;
			this.Value = value;
			this.supported = supported;
		}

		public override string ToString()
		{
			return string.Format((string)StringTable.DecodeText27474Len18(), this.Description, this.Value);
		}
	}

    public class ReadingList : IEnumerable<Reading>
    {
        private List<Reading> readings;
	    internal ReadingList(List<Reading> readings)
        {
            // Keeps the caller's list rather than a copy, so later changes to that list show up
            // when this one is enumerated.
            this.readings = readings;
        }

        public IEnumerator<Reading> GetEnumerator()
        {
            return readings.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return readings.GetEnumerator();
        }
    }
}
