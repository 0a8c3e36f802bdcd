using System;
using System.IO;
using SQLite;

namespace Prilafen.Framework
{
    /// <summary>
    /// One table of T in an SQLite file (usually under Platform.GetDatabasePath()); the file and
    /// table are created on first use. Queries on Store take their values as SQL parameters.
    /// Dispose closes the file.
    /// </summary>
    public class SqlDatabase<T> : IDisposable where T : new()
    {
        private readonly SQLiteConnection _connection;

        public SqlDatabase(string path)
        {
            var directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);

            _connection = new SQLiteConnection(path);
            _connection.CreateTable<T>();
        }

        /// <summary>
        /// The rows, queried with LINQ (Where, OrderBy, Count, FirstOrDefault, …). Enumerating
        /// reads all matching rows first, so rows may be removed while looping over them.
        /// </summary>
        public TableQuery<T> Store
        {
            get { return _connection.Table<T>(); }
        }

        public void Add(T item)
        {
            _connection.Insert(item);
        }

        /// <summary>
        /// Removes the row with item's primary key.
        /// </summary>
        public void Remove(T item)
        {
            _connection.Delete(item);
        }

        /// <summary>
        /// Writes item to the row with its primary key.
        /// </summary>
        public void Update(T item)
        {
            _connection.Update(item);
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}
