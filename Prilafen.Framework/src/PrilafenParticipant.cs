namespace Prilafen.Framework
{
    /// <summary>
    /// A participant of a party: its address at the service, its name and photo. Unknown: the
    /// service could not tell who it is.
    /// </summary>
    public class PrilafenParticipant
    {
        public PrilafenParticipant(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; set; }

        public string Address { get; set; }

        public bool Unknown { get; set; }

        public PrilafenThumbnail Photo { get; set; }

        public bool IsPhotoSetFromService { get; set; }

        public bool IsPhotoSetInitiallyFromCache { get; set; }
    }
}
