using System;

namespace Core
{
    /// <summary>
    /// A kind of data.
    /// </summary>
    public class DataKind
    {
        /// <summary>
        /// The kinds every data source knows; a kind is told apart by its identity.
        /// </summary>
        public static class Defaults
        {
            /// <summary>
            /// The kind of a value read from the vehicle through the OBD-II standard PIDs.
            /// </summary>
            public static readonly DataKind Standard = new DataKind();
        }
    }
}
