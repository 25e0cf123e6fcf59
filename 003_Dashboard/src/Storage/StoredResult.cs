using System;
using SQLite;

namespace Storage
{
    /// <summary>
    /// A result stored in the results database: its kind, the user's description, when it was
    /// stored, and its data.
    /// </summary>
    [Table("Results")]
    public class StoredResult
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public ResultKind Kind { get; set; }

        public string Description { get; set; }

        public DateTime TimeStamp { get; set; }

        public byte[] Data { get; set; }
    }
}
