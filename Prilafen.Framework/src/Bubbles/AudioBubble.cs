using System;
using System.Text.Json.Serialization;

namespace Prilafen.Framework.Bubbles
{
    /// <summary>
    /// A voice or audio message: a local file (Saved) or a link to download (Unsaved). The
    /// Control* members are the player's state for the message while the app runs.
    /// </summary>
    public class AudioBubble : VisualBubble
    {
        /// <summary>
        /// Where AudioPath points. Unchecked (and Ogg, a recording) is decided when the message
        /// lands in its conversation: a URL becomes Unsaved, an existing file Saved, anything
        /// else Invalid. NotSupported: a format the device can't play.
        /// </summary>
        public enum Type
        {
            Unchecked,
            Saved,
            Unsaved,
            Invalid,
            NotSupported,
            Ogg,
            Outgoing = Saved,
            Downloaded = Saved,
            Web = Unsaved,
        }

        private const int AutoDownloadAttempts = 3;

        public AudioBubble()
        {
            ControlPause = true;
        }

        public AudioBubble(long time, BubbleDirection direction, string address, string participantAddress, bool party, Service service,
            string audioLocation, Type audioType = Type.Unchecked, bool recording = false, int seconds = 0, string idService = null)
            : base(time, direction, address, participantAddress, party, service, idService)
        {
            AudioPath = audioLocation;
            AudioType = audioType;
            Recording = recording;
            Seconds = seconds;
            ControlPause = true;
        }

        public string AudioPath { get; set; }

        public Type AudioType { get; set; }

        /// <summary>
        /// Recorded in the app (push to talk) rather than picked as a file.
        /// </summary>
        public bool Recording { get; set; }

        /// <summary>
        /// The length, when known.
        /// </summary>
        public int Seconds { get; set; }

        public string FileName { get; set; }

        public int DownloadAttempt { get; set; }

        [JsonIgnore]
        public BubbleTransfer Transfer { get; set; }

        #region Player state

        /// <summary>
        /// True while not playing.
        /// </summary>
        [JsonIgnore]
        public bool ControlPause { get; set; }

        /// <summary>
        /// Milliseconds.
        /// </summary>
        [JsonIgnore]
        public long ControlPosition { get; set; }

        /// <summary>
        /// Milliseconds.
        /// </summary>
        [JsonIgnore]
        public long ControlDuration { get; set; }

        [JsonIgnore]
        public Action ControlPositionUpdated { get; set; }

        [JsonIgnore]
        public Action ControlStopped { get; set; }

        #endregion

        public bool CanAutoDownload()
        {
            return DownloadAttempt < AutoDownloadAttempts;
        }
    }
}
