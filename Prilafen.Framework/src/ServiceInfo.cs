using System;
using System.Linq;

namespace Prilafen.Framework
{
    /// <summary>
    /// Describes a service class: its name, what it needs and supports, the class of its
    /// settings and the order in which it is started. Read through Service.Information.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceInfo : Attribute
    {
        public enum ServiceType
        {
            Messaging,
            Media,
        }

        /// <summary>
        /// The order of the two start steps: connect then authenticate, or the reverse.
        /// </summary>
        public enum ProcedureType
        {
            ConnectAuthenticate,
            AuthenticateConnect,
        }

        private readonly System.Type[] _supportedBubbles;

        public ServiceInfo(string serviceName, bool usesInternet, bool usesMediaProgress, bool sendingQuotes, bool usesPhoneBook,
            bool supportsParties, System.Type settings, ProcedureType procedure, System.Type[] supportedBubbles)
        {
            ServiceName = serviceName;
            UsesInternet = usesInternet;
            UsesMediaProgress = usesMediaProgress;
            SendingQuotes = sendingQuotes;
            UsesPhoneBook = usesPhoneBook;
            SupportsParties = supportsParties;
            Settings = settings;
            Procedure = procedure;
            _supportedBubbles = supportedBubbles ?? new System.Type[0];
        }

        /// <summary>
        /// Unique among services; names the service's settings file.
        /// </summary>
        public string ServiceName { get; private set; }

        public bool UsesInternet { get; private set; }

        /// <summary>
        /// Whether the service reports download progress for media.
        /// </summary>
        public bool UsesMediaProgress { get; private set; }

        public bool SendingQuotes { get; private set; }

        public bool UsesPhoneBook { get; private set; }

        public bool SupportsParties { get; private set; }

        /// <summary>
        /// The PrilafenSettings subclass the service's settings are saved as.
        /// </summary>
        public System.Type Settings { get; private set; }

        public ProcedureType Procedure { get; private set; }

        /// <summary>
        /// Set as a named argument; Messaging unless given.
        /// </summary>
        public ServiceType Type { get; set; }

        /// <summary>
        /// Whether the service handles bubbles of this type: one of the listed bubble types or a
        /// subclass of one.
        /// </summary>
        public bool DoesSupport(System.Type bubbleType)
        {
            return _supportedBubbles.Any(x => x.IsAssignableFrom(bubbleType));
        }
    }
}
