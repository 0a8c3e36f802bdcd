using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// A messaging service (SMS, a plugin's network, …). The class carries a [ServiceInfo];
    /// ServiceManager registers, starts and stops it: Initialize (or InitializeDefault when no
    /// settings were saved), then Connect and Authenticate in the order ServiceInfo gives. A
    /// service whose licence, purchase or trial has run out throws ServiceExpiredException from
    /// any of these.
    /// </summary>
    public abstract class Service
    {
        private ServiceInfo _information;

        protected Service()
        {
            Guid = System.Guid.NewGuid().ToString();
            UserSettings = new PrilafenServiceUserSettings();
        }

        /// <summary>
        /// Identifies this service instance, e.g. in intent extras; ServiceManager.Get finds it
        /// again.
        /// </summary>
        public string Guid { get; private set; }

        /// <summary>
        /// The class's [ServiceInfo], or null when it has none.
        /// </summary>
        public ServiceInfo Information
        {
            get
            {
                if (_information == null)
                    _information = (ServiceInfo)Attribute.GetCustomAttribute(GetType(), typeof(ServiceInfo), true);
                return _information;
            }
        }

        public PrilafenServiceUserSettings UserSettings { get; set; }

        /// <summary>
        /// The limits on videos the service sends, or null when it sets none.
        /// </summary>
        public virtual VideoParameters VideoParameters
        {
            get { return null; }
        }

        /// <summary>
        /// The limits on audio the service sends, or null when it sets none.
        /// </summary>
        public virtual AudioParameters AudioParameters
        {
            get { return null; }
        }

        /// <summary>
        /// The GIFs the service sends, or null when it sends none.
        /// </summary>
        public virtual GifParameters GifParameters
        {
            get { return null; }
        }

        /// <summary>
        /// The stickers the service sends as files, or null when it sends none.
        /// </summary>
        public virtual StickerParameters StickerParameters
        {
            get { return null; }
        }

        /// <summary>
        /// The limits on files the service sends, or null when it sets none.
        /// </summary>
        public virtual FileParameters FileParameters
        {
            get { return null; }
        }

        #region Start and stop

        /// <summary>
        /// Takes the saved settings; false when they are unusable, which makes the service wait
        /// for the user's settings.
        /// </summary>
        public abstract bool Initialize(PrilafenSettings settings);

        /// <summary>
        /// Used when no settings were saved; false when the service can't run without the user's
        /// settings.
        /// </summary>
        public abstract bool InitializeDefault();

        public abstract bool Authenticate(WakeLock wakeLock);

        public abstract void Deauthenticate();

        public abstract void Connect(WakeLock wakeLock);

        public abstract void Disconnect();

        #endregion

        /// <summary>
        /// The service's icon as base64 PNG data.
        /// </summary>
        public abstract string GetIcon(bool large);

        #region Bubbles and bubble groups

        public abstract IEnumerable<Bubble> ProcessBubbles();

        public abstract void SendBubble(Bubble b);

        /// <summary>
        /// Whether two addresses of this service name the same conversation.
        /// </summary>
        public abstract bool BubbleGroupComparer(string first, string second);

        public abstract Task GetBubbleGroupLegibleId(BubbleGroup group, Action<string> result);

        public abstract Task GetBubbleGroupName(BubbleGroup group, Action<string> result);

        public abstract Task GetBubbleGroupPhoto(BubbleGroup group, Action<PrilafenThumbnail> result);

        public abstract Task GetBubbleGroupPartyParticipants(BubbleGroup group, Action<PrilafenParticipant[]> result);

        public abstract Task GetBubbleGroupUnknownPartyParticipant(BubbleGroup group, string unknownPartyParticipant, Action<PrilafenParticipant> result);

        public abstract Task GetBubbleGroupPartyParticipantPhoto(PrilafenParticipant participant, Action<PrilafenThumbnail> result);

        public abstract Task GetBubbleGroupLastOnline(BubbleGroup group, Action<long> result);

        /// <summary>
        /// result gets whether the user can't write in the conversation (e.g. a channel only
        /// others post in). Writing is allowed by default.
        /// </summary>
        public virtual Task GetBubbleGroupInputDisabled(BubbleGroup group, Action<bool> result)
        {
            result(false);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called when the user opens one of the service's conversations, e.g. to mark it read
        /// at the service. Nothing by default.
        /// </summary>
        public virtual Task OpenedBubbleGroup(BubbleGroup group)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// For the service: hands a bubble it received to the framework. A message lands in its
        /// conversation (made when there is none), a delivery receipt marks its message
        /// Delivered, a presence is kept on its conversation; the screens are told.
        /// </summary>
        public void EventBubble(Bubble b)
        {
            if (b.Service == null)
                b.Service = this;
            BubbleManager.Receive(b);
        }

        #endregion

        #region Contacts

        /// <summary>
        /// The user's own address at the service, or null when the service doesn't say.
        /// </summary>
        public virtual string SelfId
        {
            get { return null; }
        }

        /// <summary>
        /// The contact id of an address at this service.
        /// </summary>
        public Contact.ID ProcureID(string address)
        {
            return new Contact.ID { Service = this, Id = address };
        }

        #endregion
    }
}
