using System;
using ProtoBuf;

namespace Prilafen.Framework.Gifs
{
    /// <summary>
    /// A GIF a service offers. The service fills its id and sizes; the app fills the local file
    /// locations of its still and animated images. Recent GIFs are kept in protobuf form,
    /// locations included.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class Gif
    {
        /// <summary>
        /// The GIF's id at its service.
        /// </summary>
        [ProtoMember(1)]
        public string Id { get; set; }

        /// <summary>
        /// The ServiceInfo name of the service the GIF comes from.
        /// </summary>
        [ProtoMember(2)]
        public string ServiceName { get; set; }

        [ProtoMember(3)]
        public string LocationStill { get; set; }

        [ProtoMember(4)]
        public string LocationAnimated { get; set; }

        /// <summary>
        /// The still image's size in pixels.
        /// </summary>
        [ProtoMember(5)]
        public int WidthStill { get; set; }

        [ProtoMember(6)]
        public int HeightStill { get; set; }

        /// <summary>
        /// The animated image's size in pixels.
        /// </summary>
        [ProtoMember(7)]
        public int WidthAnimated { get; set; }

        [ProtoMember(8)]
        public int HeightAnimated { get; set; }
    }
}
