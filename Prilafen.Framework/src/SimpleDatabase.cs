using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoBuf;
using SQLite;

namespace Prilafen.Framework
{
    /// <summary>
    /// A list of entries, each a working object (T) with its stored form (T2, a protobuf
    /// contract). Only the stored form is kept, in "[name].db" under Platform.GetDatabasePath();
    /// on opening, the working objects are null for the caller to rebuild, and entries older than
    /// the lifetime (seconds since they were added) are dropped. Add and Remove are written at
    /// once; SaveChanges writes changes made to the stored forms.
    /// </summary>
    public class SimpleDatabase<T, T2> : IEnumerable<SimpleDatabase<T, T2>.Container>
    {
        public class Container
        {
            internal int Id;

            public T Object { get; set; }

            public T2 Serializable { get; private set; }

            public Container(T obj, T2 serializable)
            {
                Object = obj;
                Serializable = serializable;
            }
        }

        private readonly object _lock = new object();
        private readonly List<Container> _containers = new List<Container>();
        private readonly string _path;

        /// <summary>
        /// An inMemory database keeps its entries for this process only and writes no file.
        /// </summary>
        public SimpleDatabase(string name, bool inMemory, long lifetime)
        {
            if (inMemory)
                return;

            _path = Path.Combine(Platform.GetDatabasePath(), name + ".db");
            using (var connection = Open())
            {
                var oldest = Time.GetNowUnixTimestamp() - lifetime;
                foreach (var entry in connection.Table<SimpleDatabaseEntry>().ToList())
                {
                    T2 serializable;
                    if (entry.Time < oldest || !TryDeserialize(entry.Data, out serializable))
                    {
                        connection.Delete<SimpleDatabaseEntry>(entry.Id);
                        continue;
                    }
                    _containers.Add(new Container(default(T), serializable) { Id = entry.Id });
                }
            }
        }

        public void Add(T obj, T2 serializable)
        {
            var container = new Container(obj, serializable);
            lock (_lock)
            {
                if (_path != null)
                {
                    using (var connection = Open())
                    {
                        var entry = new SimpleDatabaseEntry { Time = Time.GetNowUnixTimestamp(), Data = Serialize(serializable) };
                        connection.Insert(entry);
                        container.Id = entry.Id;
                    }
                }
                _containers.Add(container);
            }
        }

        public void Remove(IEnumerable<Container> containers)
        {
            var toRemove = containers.ToList();
            lock (_lock)
            {
                if (_path != null)
                {
                    using (var connection = Open())
                    {
                        foreach (var container in toRemove)
                            connection.Delete<SimpleDatabaseEntry>(container.Id);
                    }
                }
                _containers.RemoveAll(toRemove.Contains);
            }
        }

        /// <summary>
        /// Writes the stored form of every entry again; an entry keeps the time it was added.
        /// </summary>
        public void SaveChanges()
        {
            lock (_lock)
            {
                if (_path == null)
                    return;

                using (var connection = Open())
                {
                    connection.RunInTransaction(() =>
                    {
                        foreach (var container in _containers)
                        {
                            var entry = connection.Find<SimpleDatabaseEntry>(container.Id);
                            if (entry == null)
                                continue;
                            entry.Data = Serialize(container.Serializable);
                            connection.Update(entry);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Enumerates a copy, so entries may be added or removed meanwhile.
        /// </summary>
        public IEnumerator<Container> GetEnumerator()
        {
            lock (_lock)
            {
                return _containers.ToList().GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private SQLiteConnection Open()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            var connection = new SQLiteConnection(_path);
            connection.CreateTable<SimpleDatabaseEntry>();
            return connection;
        }

        private static byte[] Serialize(T2 serializable)
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, serializable);
                return stream.ToArray();
            }
        }

        private static bool TryDeserialize(byte[] data, out T2 serializable)
        {
            try
            {
                using (var stream = new MemoryStream(data ?? new byte[0]))
                {
                    serializable = Serializer.Deserialize<T2>(stream);
                    return true;
                }
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Dropping an entry that can't be read: " + e.Message);
                serializable = default(T2);
                return false;
            }
        }
    }

    /// <summary>
    /// A SimpleDatabase row: when the entry was added (Unix seconds) and its stored form.
    /// </summary>
    [Table("Entries")]
    internal class SimpleDatabaseEntry
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public long Time { get; set; }

        public byte[] Data { get; set; }
    }
}
