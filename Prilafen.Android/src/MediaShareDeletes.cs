/*
 * Keeps a list of file paths in a SQLite table in MediaShareDeletes.db under the platform database
 * folder. Each public method opens its own SqlDatabase inside one shared lock, so calls run one at
 * a time. Add records paths, Has checks them, and Remove or RemoveAll drop them and can delete the
 * files.
 */
using SQLite;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Prilafen.Framework;

namespace Prilafen.Android
{
	public static class MediaShareDeletes
	{
		private class Entry
		{
			[PrimaryKey, AutoIncrement]
			public int Id { get; set; }
			public string Path { get; set; }
		}

		private static readonly object _lock = new object();

		private static string GetLocation()
		{
			return Path.Combine(global::Prilafen.Framework.Platform.GetDatabasePath(), "MediaShareDeletes.db");
		}

		public static void Add(string path)
		{
			lock (_lock)
			{
				using (var db = new SqlDatabase<Entry>(GetLocation()))
				{
					// Dropping existing rows first means a path added twice ends up with one row.
					foreach (Entry entry in db.Store.Where(x => x.Path == path))
						db.Remove(entry);

					Entry newEntry = new Entry();
					newEntry.Path = path;
					db.Add(newEntry);
				}
			}
		}

		public static bool Has(string path)
		{
			lock (_lock)
			{
				using (var db = new SqlDatabase<Entry>(GetLocation()))
				{
					foreach (var entry in db.Store.Where(x => x.Path == path))
					{
						// Returns on the first match.
						return true;
					}
				}
			}

			return false;
		}

		public static Task RemoveAll()
		{
			return Task.Factory.StartNew(() =>
						{
							lock (_lock)
							{
								using (var db = new SqlDatabase<Entry>(GetLocation()))
								{
									foreach (var _entry in db.Store)
									{
										try
										{
											System.IO.File.Delete(_entry.Path);
										}
										catch (Exception ex)
										{
											Utils.DebugPrint("Failed to remove file " + _entry.Path + ": " + ex);
										}

										// The row is dropped even when File.Delete failed, so that
										// file is not tried again.
										db.Remove(_entry);
									}
								}
							}
						});
		}

		public static void Remove(string[] paths, bool purgeMediaFiles = false)
		{
			lock (_lock)
			{
				using (var db = new SqlDatabase<Entry>(GetLocation()))
				{
					foreach (var path in paths)
					{
						foreach (var _entry in db.Store.Where(x => x.Path == path))
						{
							var _path = _entry.Path;

							try
							{
								// If File.Delete throws, db.Remove is skipped and the row stays
								// for a later call.
								if (purgeMediaFiles)
								{
									System.IO.File.Delete(_path);
								}

								db.Remove(_entry);
							}
							catch (Exception ex)
							{
								Utils.DebugPrint("Failed to remove file " + path + ": " + ex);
							}
						}
					}
				}
			}
		}
	}
}
