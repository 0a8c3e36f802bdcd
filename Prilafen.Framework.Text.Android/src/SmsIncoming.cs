/*
 * SQLite row holding the raw bytes of one incoming SMS.
 */
using ProtoBuf;
using SQLite;
using Prilafen.Framework;

namespace Prilafen.Framework.Text.Android
{
	class SmsIncoming
	{
		[AutoIncrement, PrimaryKey]
		public int Id { get; set; }

		public byte[] Payload { get; set; }
	}
}
