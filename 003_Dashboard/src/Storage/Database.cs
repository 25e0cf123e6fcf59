using System;
using SQLite;

namespace Storage
{
    /// <summary>
    /// The results database: one SQLite file that holds the results the user stores.
    /// </summary>
    public class Database : IDisposable
    {
        private readonly SQLiteConnection connection;

        public Database(string path)
        {
            this.Path = path;
            this.connection = new SQLiteConnection(path);
            this.connection.CreateTable<StoredResult>();
        }

        public string Path { get; private set; }

        internal SQLiteConnection Connection
        {
            get { return this.connection; }
        }

        public void Dispose()
        {
            this.connection.Dispose();
        }
    }
}
