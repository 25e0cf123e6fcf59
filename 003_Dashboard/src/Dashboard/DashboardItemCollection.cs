/*
 * Keeps an ordered list of dashboard item entries and refuses to add an entry whose item is bound
 * to a parameter that an existing entry already matches. Duplicates are detected only for items
 * that are BoundValueSource; any other item, including a null one, is always added. Lookups scan
 * the list in order with DashboardItemEntry.Matches and return the first hit. CopyFrom fills the
 * list with clones, while Assign shares the other collection's entry objects. CollectEntries
 * flattens the child parameters of enabled entries into one array without repeats.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Core;
using HostEvents;

namespace Dashboard
{
    /// <summary>
    /// A list of dashboard item entries without duplicate parameters.
    /// </summary>
    internal class DashboardItemCollection : IEnumerable<DashboardItemEntry>
    {
        /// <summary>
        /// Subclasses can write to this list directly, which skips the duplicate check in Add.
        /// </summary>
        protected List<DashboardItemEntry> items;

        public DashboardItemCollection()
            : this(new List<DashboardItemEntry>())
        {
        }

        /// <summary>
        /// Wraps the given list itself rather than a copy; the public constructor always passes a
        /// new empty list.
        /// </summary>
        private DashboardItemCollection(List<DashboardItemEntry> entries)
        {
            items = entries;
        }

        /// <summary>
        /// A null entry throws here when Item is read. The check dispatches to the virtual
        /// Evaluate(PidCodepoint), so a subclass can change what counts as a duplicate.
        /// </summary>
        public void Add(DashboardItemEntry entry)
        {
            if (!Evaluate(entry.Item))
                items.Add(entry);
        }

        /// <summary>
        /// Entries are compared with DashboardItemEntry's default equality, so only the same object
        /// is removed.
        /// </summary>
        public void Remove(DashboardItemEntry entry)
        {
            if (items.Contains(entry))
                items.Remove(entry);
        }

        public void Clear()
        {
            items.Clear();
        }

        /// <summary>
        /// Returns null for null items and for items that are not BoundValueSource.
        /// </summary>
        public DashboardItemEntry Find(DataMapping item)
        {
            BoundValueSource source = item as BoundValueSource;
            if (source != null)
                return Find(source.GetPid());
            return null;
        }

        public DashboardItemEntry Find(PidCodepoint parameter)
        {
            foreach (DashboardItemEntry entry in items)
            {
                if (entry.Matches(parameter))
                    return entry;
            }
            return null;
        }

        /// <summary>
        /// Determines whether an entry for the given item is already present.
        /// </summary>
        public bool Evaluate(DataMapping item)
        {
            BoundValueSource source = item as BoundValueSource;
            return source != null && Evaluate(source.GetPid());
        }

        /// <summary>
        /// Add reaches this overload through Evaluate(DataMapping).
        /// </summary>
        public virtual bool Evaluate(PidCodepoint parameter)
        {
            return FindMatch(parameter) != null;
        }

        public DashboardItemEntry FindMatch(PidCodepoint parameter)
        {
            foreach (DashboardItemEntry entry in items)
            {
                if (entry.Matches(parameter))
                    return entry;
            }
            return null;
        }

        /// <summary>
        /// Replaces the entries with copies of the other collection's entries.
        /// </summary>
        public void CopyFrom(DashboardItemCollection other)
        {
            items.Clear();
            // The clones are added without the duplicate check, so the result mirrors the other
            // list exactly.
            foreach (DashboardItemEntry entry in other.items)
                items.Add(entry.Clone());
        }

        /// <summary>
        /// Replaces the entries with the other collection's entries.
        /// </summary>
        internal void Assign(DashboardItemCollection other)
        {
            // Both collections then hold the same entry objects, so changing Enabled on one entry
            // shows up in both.
            items.Clear();
            items.AddRange(other.items);
        }

        /// <summary>
        /// Gathers the distinct parameters of all enabled entries.
        /// </summary>
        public PidCodepoint[] CollectEntries()
        {
            // Entries with a null item, disabled entries, and null child arrays are skipped. For
            // example, children [p1, p2] and [p2, p3] yield [p1, p2, p3], in first-seen order.
            List<PidCodepoint> result = new List<PidCodepoint>();
            foreach (DashboardItemEntry entry in items)
            {
                if (entry.Item != null && entry.Enabled)
                {
                    PidCodepoint[] parameters = entry.Item.GetChildren();
                    if (parameters != null)
                    {
                        foreach (PidCodepoint parameter in parameters)
                        {
                            if (!result.Contains(parameter))
                                result.Add(parameter);
                        }
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Enumerates the live list, so adding or removing entries during a foreach makes List
        /// throw InvalidOperationException.
        /// </summary>
        public IEnumerator<DashboardItemEntry> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
