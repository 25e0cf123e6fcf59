using System;

namespace App
{
    /// <summary>
    /// A row and the entry it shows.
    /// </summary>
    internal class RowPair<TRow, TEntry>
    {
        internal readonly TRow Row;
        internal readonly TEntry Entry;

        internal RowPair(TRow row, TEntry entry)
        {
            Row = row;
            Entry = entry;
        }
    }
}
