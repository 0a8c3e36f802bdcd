using System;
using ProtoBuf;

namespace Prilafen.Framework.Bots
{
    /// <summary>
    /// A button of a bot keyboard; its kind says what pressing it does. Text is its label.
    /// </summary>
    [Serializable]
    [ProtoContract]
    [ProtoInclude(101, typeof(KeyboardButtonCustom))]
    [ProtoInclude(102, typeof(KeyboardButtonUrl))]
    [ProtoInclude(103, typeof(KeyboardButtonCallback))]
    [ProtoInclude(104, typeof(KeyboardButtonRequestPhone))]
    [ProtoInclude(105, typeof(KeyboardButtonRequestGeoLocation))]
    [ProtoInclude(106, typeof(KeyboardButtonSwitchInline))]
    public abstract class KeyboardButton
    {
        [ProtoMember(1)]
        public string Text { get; set; }
    }
}
