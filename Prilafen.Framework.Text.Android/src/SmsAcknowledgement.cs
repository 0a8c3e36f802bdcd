/*
 * SQLite row recording whether an SMS send or delivery succeeded for a bubble guid and address.
 */
using ProtoBuf;
using SQLite;
using Prilafen.Framework;

namespace Prilafen.Framework.Text.Android
{
	class SmsAcknowledgement
	{
		public const int Sent = 0;
		public const int Delivered = 1;

		[AutoIncrement, PrimaryKey]
		public int Id { get; set; }

		/// <summary>
		/// Holds either Sent or Delivered from the constants above.
		/// </summary>
		public int AckType { get; set; }

		public string BubbleGuid { get; set; }

		public bool Success { get; set; }

		public string BubbleAddress { get; set; }
	}
}
