using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// Offers to send a location the user picks.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeyboardButtonRequestGeoLocation : KeyboardButton
    {
    }
}
