using System;

namespace App
{
    /// <summary>
    /// A row and the entry it shows.
    /// </summary>
    internal class RowPair<TRow, TEntry>
    {
        internal readonly TRow cZa;
        internal readonly TEntry cZA;

        internal RowPair(TRow row, TEntry entry)
        {
            cZa = row;
            cZA = entry;
        }
    }
}
