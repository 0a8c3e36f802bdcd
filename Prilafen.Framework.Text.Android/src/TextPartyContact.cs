/*
 * Represents a party conversation as a contact with a single party ID for the given service and
 * address.
 */
using System;
using System.Collections.Generic;

namespace Prilafen.Framework.Text.Android
{
    internal class TextPartyContact : PartyContact
    {
        public List<Tuple<string, string>> Participants
        {
            get;
            private set;
        }

        public TextPartyContact(Text text, string address, string name, List<Tuple<string, string>> participants)
        {
            // The address becomes the sole ID, replacing any IDs set before.
            Ids = new List<ID>() { new PartyID() { Service = text, Id = address } };
            FirstName = name;
            Participants = participants;
        }
    }
}
