/*
 * SQLite row recording a failed MMS download: the address, a time stored as a long, and a
 * serialized form.
 */
using SQLite;

namespace Prilafen.Framework.Text.Android
{
	public class DownloadFailedMms
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }

		public string Address { get; set; }

		public long Time { get; set; }

		public string Serialized { get; set; }
	}
}
