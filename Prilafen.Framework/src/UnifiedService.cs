using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework
{
    /// <summary>
    /// The service of a unified conversation, one that joins conversations of several services.
    /// It has no network of its own: bubbles and group details go through the services of the
    /// joined conversations, so those members are not supported here; it has an icon of its
    /// own. ServiceManager's "NoUnified" lists leave it out.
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

        // Two joined circles, not tinted (the chat list shows it on a merged conversation's row).
        public override string GetIcon(bool large)
        {
            return large
                ? "iVBORw0KGgoAAAANSUhEUgAAAJAAAACQCAMAAADQmBKKAAAACVBMVEUAAAB1dXX///+14WyxAAAAAXRSTlMAQObYZgAAAbRJREFUeNrt3EGOwzAIQNF+7n/okUZdzKIZkxin3xGsqfxqKUprA6/Xk4KDMFm+oyIZKsxNKC6ES7PQxFTIOOUkSsLmKRNRGDJOBQlcIlCJWBQ2z1URuESgErE8bJ5zInCJwCUCmcgGApcIXCJwiUAmsoHAJQKXCGQiGwhkIhsIXCKQiWwgkIlsIJCJbKBTH413zGSMRGctcbxkIqUKFJ/jZEoKNMH5u14iJSma87zXG2ekQbOc3/USKWnRvCcVdaDkUtOiJCj93ac3KblB94Go2qA4mzkDilpQJEAFz9f53P9EBc/7heSHgGIFKHYDVbwxLqUfiRp0HRSrQNGgNaBYB4oGNahBDWpQg+4A9dt+P1D/ppaC+p/rDKhPP5wHVrojvc0OPb9xLKw7ON/takF4+XL79ZTuAs93xam7BN70mvzOQoKu/fCXx/gLmroGbQjSlQ12pecY1NXCQ5CuwNtXAt9dC/gaO/ZrxfE1K3V/2YYtgb6mSV9bqa/x1teaLGze9rW3+wYA+EYkCIdI+MZs+AaRCEe1CIfZ+Mb9CAciCUdGCYdqGceOCQezKUfXjVSvJ8UPPIVPHVY8hYsAAAAASUVORK5CYII="
                : "iVBORw0KGgoAAAANSUhEUgAAAGAAAABgCAMAAADVRocKAAAACVBMVEUAAAB1dXX///+14WyxAAAAAXRSTlMAQObYZgAAARdJREFUeNrt2ksOwyAMRdFc73/RHVXtIARDuOQjPCTVO+2gCths2z2KnVLDxyFUS44/RZAuOb6LoLns/CaBzrLzswKoAifLzq8J4ArgCiALNgCuAK4AsmAD4AogCzYAsmADIAs2cPCh+FViuSRk4v+zCstFIBn/zSosHwjp+INqByIGCO35lUf7Qsv3rz3LAtEDRB6IPiD2AUyAxh8Qicc3AKIfiAUMAeIMEAtYwPqj3QR4/vtg9CtTf+lfsW3xN15jt4765vei7fvIA4h+hPIPgc8/J7+gV/GCfpHfUntB19FvzPqt5Rd03/0BhT9i8YdE/pjLH9RNGDX6w1J/3DthYO2P3CdcGphw7WHCxY0JV09mXJ45Vx+Q5CL9vACV0QAAAABJRU5ErkJggg==";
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
