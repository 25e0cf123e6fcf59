/*
 * Event arguments carrying one ThemeMode value, fixed at construction and read through Details.
 */
using System;

namespace Dashboard
{
    public class DetailsArgs : EventArgs
    {
        private ThemeMode _details;
        public DetailsArgs(ThemeMode details)
        {
            _details = details;
        }

        public ThemeMode Details { get { return _details; } }
    }
}
