using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using ProtoBuf;
using SQLite;

namespace Prilafen.Framework
{
    /// <summary>
    /// Where groups, their messages, unified groups, the send queue and per-group settings are
    /// kept: "BubbleGroups.db" under Platform.GetDatabasePath(). A message is kept as its type's
    /// name and its members in JSON, its markups and bot keyboard beside in their protobuf form;
    /// what only lives while the app runs (transfers, the player's state, the service) is not
    /// kept. Every query takes its values as parameters.
    /// </summary>
    internal static class BubbleGroupDatabase
    {
        private const string FileName = "BubbleGroups.db";

        private static readonly object _lock = new object();
        private static SQLiteConnection _connection;
        private static string _path;

        private static readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions
        {
            IgnoreReadOnlyProperties = true,
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
        };

        /// <summary>
        /// Runs action on the connection to the current database, opening it (and creating its
        /// tables) when needed.
        /// </summary>
        internal static T Run<T>(Func<SQLiteConnection, T> action)
        {
            lock (_lock)
            {
                var path = Path.Combine(Platform.GetDatabasePath(), FileName);
                if (_connection == null || _path != path)
                {
                    if (_connection != null)
                        _connection.Dispose();

                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    _connection = new SQLiteConnection(path);
                    _connection.CreateTable<GroupRow>();
                    _connection.CreateTable<BubbleRow>();
                    _connection.CreateTable<UnifiedRow>();
                    _connection.CreateTable<QueueRow>();
                    _connection.CreateTable<BubbleGroupSettingsRow>();
                    _path = path;
                }

                return action(_connection);
            }
        }

        internal static void Run(Action<SQLiteConnection> action)
        {
            Run(connection =>
            {
                action(connection);
                return true;
            });
        }

        /// <summary>
        /// Closes the database; the next use opens it again.
        /// </summary>
        internal static void Close()
        {
            lock (_lock)
            {
                if (_connection != null)
                    _connection.Dispose();
                _connection = null;
                _path = null;
            }
        }

        #region Groups

        internal static List<GroupRow> LoadGroups()
        {
            return Run(connection => connection.Table<GroupRow>().ToList());
        }

        internal static List<UnifiedRow> LoadUnifiedGroups()
        {
            return Run(connection => connection.Table<UnifiedRow>().ToList());
        }

        internal static void SaveGroup(BubbleGroup group)
        {
            if (group is UnifiedBubbleGroup || group is ComposeBubbleGroup)
                return;

            var row = new GroupRow
            {
                Id = group.ID,
                ServiceName = group.Service.Information.ServiceName,
                Address = group.Address,
                IsParty = group.IsParty,
                IsExtendedParty = group.IsExtendedParty,
                Title = group.Title,
                LegibleId = group.LegibleId,
                PhotoLocation = group.Photo == null ? null : group.Photo.Location,
                UnifiedId = group.Unified == null ? null : group.Unified.ID,
            };
            Run(connection => connection.InsertOrReplace(row));
        }

        internal static void SaveUnifiedGroup(UnifiedBubbleGroup unified)
        {
            var row = new UnifiedRow
            {
                Id = unified.ID,
                PrimaryGroupId = unified.PrimaryGroup == null ? null : unified.PrimaryGroup.ID,
                SendingGroupId = unified.SendingGroup == null ? null : unified.SendingGroup.ID,
            };
            Run(connection => connection.InsertOrReplace(row));
        }

        /// <summary>
        /// Removes the group with its messages, queued sends and settings.
        /// </summary>
        internal static void DeleteGroup(BubbleGroup group)
        {
            Run(connection => connection.RunInTransaction(() =>
            {
                connection.Execute("DELETE FROM Bubbles WHERE GroupId = ?", group.ID);
                connection.Execute("DELETE FROM Queue WHERE GroupId = ?", group.ID);
                connection.Execute("DELETE FROM GroupSettings WHERE GroupId = ?", group.ID);
                connection.Execute("DELETE FROM Groups WHERE Id = ?", group.ID);
            }));
        }

        internal static void DeleteUnifiedGroup(UnifiedBubbleGroup unified)
        {
            Run(connection => connection.RunInTransaction(() =>
            {
                connection.Execute("UPDATE Groups SET UnifiedId = NULL WHERE UnifiedId = ?", unified.ID);
                connection.Execute("DELETE FROM GroupSettings WHERE GroupId = ?", unified.ID);
                connection.Execute("DELETE FROM UnifiedGroups WHERE Id = ?", unified.ID);
            }));
        }

        #endregion

        #region Bubbles

        internal static void InsertBubble(BubbleGroup group, VisualBubble bubble)
        {
            var row = ToRow(group, bubble);
            if (row == null)
                return;
            Run(connection =>
            {
                connection.Insert(row);
                connection.Execute("UPDATE Groups SET LastModified = ? WHERE Id = ?", Time.GetNowUnixTimestamp(), group.ID);
            });
        }

        /// <summary>
        /// Writes the message again; false when the group doesn't keep it.
        /// </summary>
        internal static bool UpdateBubble(BubbleGroup group, VisualBubble bubble)
        {
            var row = ToRow(group, bubble);
            if (row == null)
                return false;
            return Run(connection => connection.Execute(
                "UPDATE Bubbles SET Time = ?, Type = ?, Data = ?, Markups = ?, Keyboard = ? WHERE GroupId = ? AND BubbleId = ?",
                row.Time, row.Type, row.Data, row.Markups, row.Keyboard, group.ID, bubble.ID) > 0);
        }

        internal static void RemoveBubble(BubbleGroup group, VisualBubble bubble)
        {
            Run(connection => connection.Execute("DELETE FROM Bubbles WHERE GroupId = ? AND BubbleId = ?", group.ID, bubble.ID));
        }

        internal static int CountBubbles(BubbleGroup group)
        {
            return Run(connection => connection.ExecuteScalar<int>("SELECT COUNT(*) FROM Bubbles WHERE GroupId = ?", group.ID));
        }

        /// <summary>
        /// The group's latest messages (all when count is negative), oldest first.
        /// </summary>
        internal static List<VisualBubble> LoadBubbles(BubbleGroup group, int count)
        {
            var rows = Run(connection => connection.Query<BubbleRow>(
                "SELECT * FROM Bubbles WHERE GroupId = ? ORDER BY Time DESC, RowId DESC LIMIT ?", group.ID, count));
            rows.Reverse();
            return rows.Select(x => FromRow(group, x)).Where(x => x != null).ToList();
        }

        /// <summary>
        /// The group's messages from time 'from' (Unix seconds) on, oldest first.
        /// </summary>
        internal static List<VisualBubble> LoadBubblesSince(BubbleGroup group, long from)
        {
            var rows = Run(connection => connection.Query<BubbleRow>(
                "SELECT * FROM Bubbles WHERE GroupId = ? AND Time >= ? ORDER BY Time, RowId", group.ID, from));
            return rows.Select(x => FromRow(group, x)).Where(x => x != null).ToList();
        }

        /// <summary>
        /// Up to count messages of the given types (class names) older than the message before
        /// (the latest when before is null), newest first.
        /// </summary>
        internal static List<VisualBubble> LoadBubblesBefore(BubbleGroup group, VisualBubble before, string[] types, int count)
        {
            var sql = "SELECT * FROM Bubbles WHERE GroupId = ?";
            var arguments = new List<object> { group.ID };
            if (before != null)
            {
                var beforeRow = Run(connection => connection.Query<BubbleRow>("SELECT * FROM Bubbles WHERE GroupId = ? AND BubbleId = ?", group.ID, before.ID)
                    .FirstOrDefault());
                if (beforeRow != null)
                {
                    sql += " AND (Time < ? OR (Time = ? AND RowId < ?))";
                    arguments.Add(beforeRow.Time);
                    arguments.Add(beforeRow.Time);
                    arguments.Add(beforeRow.RowId);
                }
                else
                {
                    sql += " AND Time < ?";
                    arguments.Add(before.Time);
                }
            }
            if (types != null && types.Length > 0)
            {
                // A type is named by its class name, e.g. "ImageBubble"; rows keep the full name.
                sql += " AND (" + string.Join(" OR ", types.Select(x => "Type LIKE ?")) + ")";
                arguments.AddRange(types.Select(x => "%." + x + ",%"));
            }
            sql += " ORDER BY Time DESC, RowId DESC LIMIT ?";
            arguments.Add(count);

            var rows = Run(connection => connection.Query<BubbleRow>(sql, arguments.ToArray()));
            return rows.Select(x => FromRow(group, x)).Where(x => x != null).ToList();
        }

        internal static string TypeName(Type type)
        {
            return type.FullName + ", " + type.Assembly.GetName().Name;
        }

        // Null (and logged) when the message can't be written, e.g. a service's own kind of
        // message with a member JSON can't hold; it then lives only while the app runs.
        private static BubbleRow ToRow(BubbleGroup group, VisualBubble bubble)
        {
            try
            {
                return NewRow(group, bubble);
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Not keeping the message " + bubble.ID + ": " + e.Message);
                return null;
            }
        }

        private static BubbleRow NewRow(BubbleGroup group, VisualBubble bubble)
        {
            return new BubbleRow
            {
                GroupId = group.ID,
                BubbleId = bubble.ID,
                Time = bubble.Time,
                Type = TypeName(bubble.GetType()),
                Data = JsonSerializer.Serialize(bubble, bubble.GetType(), _jsonOptions),
                Markups = bubble.BubbleMarkups == null ? null : ToProtobuf(bubble.BubbleMarkups),
                Keyboard = bubble.KeyboardMarkup == null ? null : ToProtobuf(bubble.KeyboardMarkup),
            };
        }

        private static byte[] ToProtobuf<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, value);
                return stream.ToArray();
            }
        }

        private static T FromProtobuf<T>(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                return Serializer.Deserialize<T>(stream);
            }
        }

        private static VisualBubble FromRow(BubbleGroup group, BubbleRow row)
        {
            try
            {
                var type = Type.GetType(row.Type, false);
                if (type == null || !typeof(VisualBubble).IsAssignableFrom(type))
                {
                    Utils.DebugPrint("Skipping a kept message of unknown type " + row.Type + ".");
                    return null;
                }

                var bubble = (VisualBubble)JsonSerializer.Deserialize(row.Data, type, _jsonOptions);
                bubble.Service = group.Service;
                if (row.Markups != null)
                    bubble.BubbleMarkups = FromProtobuf<List<BubbleMarkup>>(row.Markups);
                if (row.Keyboard != null)
                    bubble.KeyboardMarkup = FromProtobuf<KeyboardMarkup>(row.Keyboard);
                // A send that was under way when the app stopped didn't finish.
                if (bubble.Status == Bubble.BubbleStatus.InProgress && bubble.Direction == Bubble.BubbleDirection.Outgoing)
                    bubble.Status = Bubble.BubbleStatus.Failed;
                return bubble;
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Skipping a kept message that can't be read: " + e.Message);
                return null;
            }
        }

        #endregion
    }
}
