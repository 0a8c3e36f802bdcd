using System;
using System.Collections.Generic;

namespace Prilafen.Framework
{
    /// <summary>
    /// A service the user can start conversations with from the new message screen: its
    /// contacts, their photos, and the conversation for the contacts picked. Answers come
    /// through the callbacks.
    /// </summary>
    [PrilafenFramework]
    public interface INewMessage
    {
        /// <summary>
        /// Whether searching the contacts is quick enough to run as the user types.
        /// </summary>
        bool FastSearch { get; }

        /// <summary>
        /// Whether a contact can be added by typing an address the service doesn't list.
        /// </summary>
        bool CanAddContact { get; }

        /// <summary>
        /// Whether a conversation can be opened from a link the service shares
        /// (FetchBubbleGroupAddressFromLink).
        /// </summary>
        bool SupportsShareLinks { get; }

        /// <summary>
        /// How many contacts a new conversation can start with; 1 when the service has no parties.
        /// </summary>
        int MaximumParticipants { get; }

        /// <summary>
        /// The hint shown in the search field, or null for the app's own.
        /// </summary>
        string SearchHint { get; }

        /// <summary>
        /// The contacts that match the query (all of them for null), or parties when
        /// searchForParties is set.
        /// </summary>
        void GetContacts(string query, bool searchForParties, Action<List<Contact>> result);

        /// <summary>
        /// The contacts the user talks to most.
        /// </summary>
        void GetContactsFavorites(Action<List<Contact>> result);

        void GetContactsByUsername(string username, Action<List<Contact>> result);

        /// <summary>
        /// The contact at the address and the id it is reached by there; nulls when there is
        /// none.
        /// </summary>
        void GetContactFromAddress(string address, Action<Contact, Contact.ID> result);

        /// <summary>
        /// The contact's photo: a small one when preview is true.
        /// </summary>
        void GetContactPhoto(Contact contact, bool preview, Action<PrilafenThumbnail> result);

        /// <summary>
        /// Finds the conversation with the contacts, or null when the service has none yet.
        /// </summary>
        void FetchBubbleGroup(Contact.ID[] contactIds, Action<BubbleGroup> result);

        /// <summary>
        /// The address of the conversation with the contacts: (false, null) when it can't be had;
        /// an empty address lets the app make up a compose address until the service has one.
        /// </summary>
        void FetchBubbleGroupAddress(Tuple<Contact, Contact.ID>[] contacts, Action<bool, string> result);

        /// <summary>
        /// The contact (and its id) a shared link leads to; nulls when the link leads nowhere.
        /// </summary>
        void FetchBubbleGroupAddressFromLink(string link, Action<Tuple<Contact, Contact.ID>> result);
    }
}
