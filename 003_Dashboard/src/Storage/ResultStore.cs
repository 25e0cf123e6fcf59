using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Storage
{
    /// <summary>
    /// Stores results in the results database and reads them back.
    /// </summary>
    public static class ResultStore
    {
        /// <summary>
        /// Stores the stream's whole content as a result of the kind, stamped with the time now.
        /// </summary>
        public static StoredResult StoreResult(Database database, ResultKind kind, string description, MemoryStream data)
        {
            StoredResult result = new StoredResult();
            result.Kind = kind;
            result.Description = description;
            result.TimeStamp = Core.Clock.Now();
            result.Data = data.ToArray();
            database.Connection.Insert(result);
            return result;
        }

        /// <summary>
        /// The results of the kind, newest first.
        /// </summary>
        public static List<StoredResult> GetStoredResults(Database database, ResultKind kind)
        {
            return database.Connection.Table<StoredResult>().Where(result => result.Kind == kind).ToList().OrderByDescending(result => result.TimeStamp).ToList();
        }

        /// <summary>
        /// The stored data of the result, to read from its start.
        /// </summary>
        public static Stream ReadResultData(StoredResult result)
        {
            return new MemoryStream(result.Data ?? new byte[0], false);
        }
    }
}
