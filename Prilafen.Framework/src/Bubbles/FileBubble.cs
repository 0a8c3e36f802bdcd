using System.Text.Json.Serialization;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// Any other file: a local file (Stored) or a link to download (Linked).
    /// </summary>
    public class FileBubble : VisualBubble
    {
        /// <summary>
        /// Where Path points. Unchecked is decided when the message lands in its conversation: a
        /// URL becomes Linked, anything else Stored.
        /// </summary>
        public enum Type
        {
            Unchecked,
            Stored,
            Linked,
            Local = Stored,
            Outgoing = Stored,
            Downloaded = Stored,
            Web = Linked,
        }

        public FileBubble()
        {
        }

        public FileBubble(long time, BubbleDirection direction, string address, string participantAddress, bool party, Service service,
            string path, Type pathType, string fileName, string mimeType, string idService = null)
            : base(time, direction, address, participantAddress, party, service, idService)
        {
            Path = path;
            PathType = pathType;
            FileName = fileName;
            MimeType = mimeType;
        }

        public string Path { get; set; }

        public Type PathType { get; set; }

        public string FileName { get; set; }

        public string MimeType { get; set; }

        [JsonIgnore]
        public BubbleTransfer Transfer { get; set; }
    }
}
