using System.Text.Json.Serialization;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A place on the map, with a map thumbnail.
    /// </summary>
    public class LocationBubble : VisualBubble
    {
        public LocationBubble()
        {
        }

        public LocationBubble(long time, BubbleDirection direction, string address, string participantAddress, bool party, Service service,
            double longitude, double latitude, string name, byte[] thumbnail, string idService = null)
            : base(time, direction, address, participantAddress, party, service, idService)
        {
            Longitude = longitude;
            Latitude = latitude;
            Name = name;
            Thumbnail = thumbnail;
        }

        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public string Name { get; set; }

        public byte[] Thumbnail { get; set; }

        public bool ThumbnailDownloadFailed { get; set; }

        /// <summary>
        /// The fetch of the map thumbnail while it runs.
        /// </summary>
        [JsonIgnore]
        public ThumbnailTransfer ThumbnailTransfer { get; set; }

        /// <summary>
        /// While the map thumbnail is being made.
        /// </summary>
        [JsonIgnore]
        public bool IsDownloading { get; set; }
    }
}
