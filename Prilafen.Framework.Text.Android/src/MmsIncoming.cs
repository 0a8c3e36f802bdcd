/*
 * SQLite row holding the raw bytes of an incoming MMS and the number of fetch attempts made for
 * it.
 */
using ProtoBuf;
using SQLite;
using Prilafen.Framework;
using Android.Telecom;

namespace Prilafen.Framework.Text.Android
{
	class MmsIncoming
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }

		public byte[] Payload { get; set; }

		public int FetchAttempts { get; set; }
	}
}
