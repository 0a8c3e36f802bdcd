using System;
using System.IO;
using System.Security.Cryptography;
using ProtoBuf;

namespace Prilafen.Framework
{
    /// <summary>
    /// A picture of a conversation or a participant: a file on the device or a URL. A protobuf
    /// contract, as the app passes it between screens in that form.
    /// </summary>
    [ProtoContract(SkipConstructor = true)]
    public class PrilafenThumbnail
    {
        public PrilafenThumbnail(string location)
        {
            Location = location;
        }

        /// <summary>
        /// A picture made on the device (e.g. drawn or cropped): the bytes are written to a file
        /// of the service's in the "thumbnailcache" folder of the database path, named after their
        /// content, with the extension of name (".png" when it has none). The app purges that
        /// folder after a crash and leaves it out of backups; the service gives the picture again.
        /// </summary>
        public PrilafenThumbnail(Service service, byte[] bytes, string name)
        {
            var serviceName = service != null && service.Information != null ? service.Information.ServiceName : "Unknown";
            foreach (var c in Path.GetInvalidFileNameChars())
                serviceName = serviceName.Replace(c, '_');
            var folder = Path.Combine(Platform.GetDatabasePath(), "thumbnailcache", serviceName);
            Directory.CreateDirectory(folder);

            string hash;
            using (var sha = SHA1.Create())
            {
                hash = BitConverter.ToString(sha.ComputeHash(bytes ?? new byte[0])).Replace("-", string.Empty).ToLowerInvariant();
            }
            var extension = MediaManager.GetExtensionFromPath(name);
            Location = Path.Combine(folder, hash + (extension.Length > 1 ? extension : ".png"));
            if (!File.Exists(Location))
                File.WriteAllBytes(Location, bytes ?? new byte[0]);
        }

        [ProtoMember(1)]
        public string Location { get; private set; }

        public bool IsUrl
        {
            get { return Utils.IsUrl(Location); }
        }
    }
}
