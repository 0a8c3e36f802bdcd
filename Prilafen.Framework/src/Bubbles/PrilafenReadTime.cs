namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// When a participant read a message. In a solo conversation the reader is
    /// SingletonPartyParticipantAddress, the other side.
    /// </summary>
    public class PrilafenReadTime
    {
        public const string SingletonPartyParticipantAddress = "&^%$#@?!singletonpartyparticipant!?@#$%^&";

        public PrilafenReadTime()
        {
        }

        public string ParticipantAddress { get; set; }

        /// <summary>
        /// Unix seconds.
        /// </summary>
        public long Time { get; set; }

        /// <summary>
        /// Whatever the UI attaches while showing it; not kept.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public object Tag { get; set; }
    }
}
