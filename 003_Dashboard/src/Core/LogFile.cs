using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Core
{
    /// <summary>
    /// A log file of the earlier, comma-separated form: a header row naming the time column and
    /// then each value as "name (units)", and a row per reading with the time in seconds and the
    /// values. The player plays such a file only after converting it to a datalog. A column
    /// named as a PID the program offers is that PID's.
    /// </summary>
    public static class LogFile
    {
        public const string FileExtension = "csv";
        public const string AlternateExtension = "txt";

        /// <summary>
        /// The readings of the file, in row order: for each cell, its time, the column's PID and
        /// the value (a number where the cell reads as one).
        /// </summary>
        public static List<PidResponse> Read(string filePath, List<TimeSpan> times)
        {
            List<PidResponse> values = new List<PidResponse>();
            string[] lines = File.ReadAllLines(filePath);
            if (lines.Length == 0)
            {
                return values;
            }
            string[] header = lines[0].Split(',');
            PidCodepoint[] pids = new PidCodepoint[header.Length];
            for (int column = 1; column < header.Length; column++)
            {
                string title = header[column].Trim();
                string units = string.Empty;
                int open = title.LastIndexOf('(');
                if (open > 0 && title.EndsWith(")", StringComparison.Ordinal))
                {
                    units = title.Substring(open + 1, title.Length - open - 2).Trim();
                    title = title.Substring(0, open).Trim();
                }
                pids[column] = PidCodepoint.FindByName(title) ?? new PidCodepoint(title, title, units, true);
            }
            TimeSpan? firstTime = null;
            for (int row = 1; row < lines.Length; row++)
            {
                string[] cells = lines[row].Split(',');
                double seconds;
                TimeSpan timeOfDay;
                if (cells.Length == 0 || !double.TryParse(cells[0], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                {
                    // A time of day (HH:mm:ss.fff) counts from the first row's.
                    if (cells.Length == 0 || !TimeSpan.TryParse(cells[0], CultureInfo.InvariantCulture, out timeOfDay))
                    {
                        continue;
                    }
                    firstTime = firstTime ?? timeOfDay;
                    seconds = (timeOfDay - firstTime.Value).TotalSeconds;
                }
                for (int column = 1; column < cells.Length && column < pids.Length; column++)
                {
                    string cell = cells[column].Trim();
                    if (cell.Length == 0)
                    {
                        continue;
                    }
                    double number;
                    values.Add(double.TryParse(cell, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? new DataItem(pids[column], number) : new PidResponse(pids[column], cell));
                    times.Add(TimeSpan.FromSeconds(seconds));
                }
            }
            return values;
        }
    }
}
