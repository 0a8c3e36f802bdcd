/*
 * SQLite row recording the outcome of an MMS send or delivery for a bubble, along with the
 * temporary body path and its last path segment.
 */
using ProtoBuf;
using SQLite;
using Prilafen.Framework;

namespace Prilafen.Framework.Text.Android
{
	class MmsAcknowledgement
	{
		public const int Sent = 0;
		public const int Delivered = 1;

		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }

		/// <summary>
		/// Holds either Sent or Delivered from the constants above.
		/// </summary>
		public int AckType { get; set; }

		public string BubbleGuid { get; set; }

		public bool Success { get; set; }

		public string BubbleAddress { get; set; }

		public string TempPath { get; set; }

		public string LastPathSegment { get; set; }
	}
}
