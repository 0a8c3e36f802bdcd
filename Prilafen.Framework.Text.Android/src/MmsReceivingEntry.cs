/*
 * Protobuf record pairing received MMS bytes with a count of fetch attempts.
 */
using ProtoBuf;

namespace Prilafen.Framework.Text.Android
{
	/// <summary>
	/// Field numbers 1 and 2 fix the wire layout, so renumbering them breaks reading entries that
	/// were serialized earlier.
	/// </summary>
	[ProtoContract]
	class MmsReceivingEntry
	{
		[ProtoMember(1)]
		public byte[] Data { get; set; }

		[ProtoMember(2)]
		public int FetchAttempts { get; set; }

		public MmsReceivingEntry(byte[] data)
		{
			Data = data;
		}
		
		// DONT CLOBBER THIS CTOR
		public MmsReceivingEntry()
		{
		}
	}
}
