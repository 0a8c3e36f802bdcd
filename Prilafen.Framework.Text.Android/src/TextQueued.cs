/*
 * SQLite row pairing a queued outgoing text's bubble guid with its destination address.
 */
using System;
using Prilafen.Framework.Bubbles;
using SQLite;
using Prilafen.Framework;

namespace Prilafen.Framework.Text.Android
{
	class TextQueued
	{
		[AutoIncrement, PrimaryKey]
		public int Id { get; set; }

		public string Address { get; set; }

		public string Guid { get; set; }
	}
}
