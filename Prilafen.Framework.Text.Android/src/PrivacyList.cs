/*
 * SQLite table storing one phone number per row, keyed by an auto-incremented id.
 */
using ProtoBuf;
using SQLite;
using Prilafen.Framework;

namespace Prilafen.Framework.Text.Android
{
	class PrivacyList
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }

		public string Number { get; set; }
	}
}
