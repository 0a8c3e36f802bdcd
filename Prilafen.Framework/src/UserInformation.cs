namespace Prilafen.Framework
{
    /// <summary>
    /// What a service tells about someone at an address (IUserInformation.GetUserInformation):
    /// the title and subtitle of the profile's main row, their status text, and whether they are
    /// online or when they were last seen.
    /// </summary>
    public class UserInformation
    {
        /// <summary>
        /// What the subtitle shows.
        /// </summary>
        public enum TypeSubtitle
        {
            Other,

            /// <summary>
            /// The user's handle at the service (UserHandle), which the user may copy.
            /// </summary>
            UserHandle,
        }

        public string Title { get; set; }

        public string Subtitle { get; set; }

        public TypeSubtitle SubtitleType { get; set; }

        public string UserHandle { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Whether they are online now.
        /// </summary>
        public bool Presence { get; set; }

        /// <summary>
        /// Unix seconds; 0 or less when unknown.
        /// </summary>
        public long LastSeen { get; set; }
    }
}
