using System;
using System.Collections.Generic;

namespace Prilafen.Framework
{
    /// <summary>
    /// A service with channels (extended parties) the user can find, create and invite contacts
    /// to. Answers come through the callbacks.
    /// </summary>
    [PrilafenFramework]
    public interface INewChannel
    {
        /// <summary>
        /// The channels (as contacts) that match the query, or all for null.
        /// </summary>
        void GetChannelContacts(string query, Action<List<Contact>> result);

        /// <summary>
        /// The channel of the ids; a shell when the user hasn't joined it yet.
        /// </summary>
        void FetchChannelBubbleGroup(Contact.ID[] contactIds, Action<Channel> result);

        /// <summary>
        /// Makes the channel of the contacts a conversation of the user's (joins or creates it);
        /// failure gets the reason when that fails.
        /// </summary>
        void CreateChannelBubbleGroup(Tuple<Contact, Contact.ID>[] contacts, Action success, Action<Exception> failure);

        /// <summary>
        /// Creates a new channel with the name and description; result gets whether that worked
        /// and the channel's address.
        /// </summary>
        void FetchChannelBubbleGroupAddress(string name, string description, Action<bool, string> result);

        void InviteToChannel(BubbleGroup group, Tuple<Contact, Contact.ID>[] contacts, Action<bool> result);
    }
}
