using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// The service of a unified conversation, one that joins conversations of several services.
    /// It has no network of its own: bubbles and group details go through the services of the
    /// joined conversations, so those members are not supported here. ServiceManager's
    /// "NoUnified" lists leave it out.
    /// </summary>
    [ServiceInfo("Unified", false, false, false, false, false, typeof(PrilafenSettings), ServiceInfo.ProcedureType.ConnectAuthenticate, new Type[0])]
    public sealed class UnifiedService : Service
    {
        public override bool Initialize(PrilafenSettings settings)
        {
            return true;
        }

        public override bool InitializeDefault()
        {
            return true;
        }

        public override bool Authenticate(WakeLock wakeLock)
        {
            return true;
        }

        public override void Deauthenticate()
        {
        }

        public override void Connect(WakeLock wakeLock)
        {
        }

        public override void Disconnect()
        {
        }

        public override string GetIcon(bool large)
        {
            throw new NotSupportedException();
        }

        public override IEnumerable<Bubble> ProcessBubbles()
        {
            throw new NotSupportedException();
        }

        public override void SendBubble(Bubble b)
        {
            throw new NotSupportedException();
        }

        public override bool BubbleGroupComparer(string first, string second)
        {
            throw new NotSupportedException();
        }

        public override Task GetBubbleGroupLegibleId(BubbleGroup group, Action<string> result)
        {
            throw new NotSupportedException();
        }

        public override Task GetBubbleGroupName(BubbleGroup group, Action<string> result)
        {
            throw new NotSupportedException();
        }

        public override Task GetBubbleGroupPhoto(BubbleGroup group, Action<PrilafenThumbnail> result)
        {
            throw new NotSupportedException();
        }

        public override Task GetBubbleGroupPartyParticipants(BubbleGroup group, Action<PrilafenParticipant[]> result)
        {
            throw new NotSupportedException();
        }

        public override Task GetBubbleGroupUnknownPartyParticipant(BubbleGroup group, string unknownPartyParticipant, Action<PrilafenParticipant> result)
        {
            throw new NotSupportedException();
        }

        public override Task GetBubbleGroupPartyParticipantPhoto(PrilafenParticipant participant, Action<PrilafenThumbnail> result)
        {
            throw new NotSupportedException();
        }

        public override Task GetBubbleGroupLastOnline(BubbleGroup group, Action<long> result)
        {
            throw new NotSupportedException();
        }
    }
}
