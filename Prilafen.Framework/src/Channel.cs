using System.IO;
using System.Linq;
using SQLite;

namespace Prilafen.Framework
{
    /// <summary>
    /// A channel (extended party) at a service. A shell is a channel the user can see but hasn't
    /// joined, so it has no conversation yet; ShellJson holds what the channel was opened with
    /// (e.g. from a link), so it can be shown again. SaveSettings keeps both in Channels.db under
    /// the database path; a Channel made again for the same service and address reads them back,
    /// ShellJson as its text.
    /// </summary>
    public class Channel
    {
        private static readonly object _lock = new object();

        public Channel(Service service, string address)
        {
            Service = service;
            Address = address;

            lock (_lock)
            {
                using (var db = Open())
                {
                    var entry = Find(db);
                    if (entry != null)
                    {
                        Shell = entry.Shell;
                        ShellJson = entry.ShellJson;
                    }
                }
            }
        }

        public Service Service { get; private set; }

        /// <summary>
        /// The channel's address at its service.
        /// </summary>
        public string Address { get; private set; }

        public bool Shell { get; set; }

        /// <summary>
        /// Kept as its text (ToString()), e.g. a JSON object's JSON.
        /// </summary>
        public object ShellJson { get; set; }

        /// <summary>
        /// Keeps ShellJson and whether the channel is (still) a shell.
        /// </summary>
        public void SaveSettings(bool shell)
        {
            Shell = shell;

            lock (_lock)
            {
                using (var db = Open())
                {
                    var entry = Find(db);
                    var isNew = entry == null;
                    if (isNew)
                        entry = new ChannelEntry { ServiceName = Service.Information.ServiceName, Address = Address };

                    entry.Shell = Shell;
                    entry.ShellJson = ShellJson == null ? null : ShellJson.ToString();

                    if (isNew)
                        db.Add(entry);
                    else
                        db.Update(entry);
                }
            }
        }

        private static SqlDatabase<ChannelEntry> Open()
        {
            return new SqlDatabase<ChannelEntry>(Path.Combine(Platform.GetDatabasePath(), "Channels.db"));
        }

        private ChannelEntry Find(SqlDatabase<ChannelEntry> db)
        {
            var serviceName = Service.Information.ServiceName;
            var address = Address;
            return db.Store.Where(x => x.ServiceName == serviceName && x.Address == address).FirstOrDefault();
        }
    }

    /// <summary>
    /// A Channels.db row.
    /// </summary>
    [Table("Channels")]
    internal class ChannelEntry
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string ServiceName { get; set; }

        public string Address { get; set; }

        public bool Shell { get; set; }

        public string ShellJson { get; set; }
    }
}
