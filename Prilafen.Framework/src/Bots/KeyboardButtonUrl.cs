using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Opens Url, after the user confirms.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeyboardButtonUrl : KeyboardButton
    {
        [ProtoMember(1)]
        public string Url { get; set; }
    }
}
