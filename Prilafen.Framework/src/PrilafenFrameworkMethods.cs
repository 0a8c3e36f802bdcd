using System.Linq;

namespace Prilafen.Framework
{
    /// <summary>
    /// Optional members of the framework's service interfaces, named "Interface.Method" (a
    /// property by its getter), and the check whether a service really implements one.
    /// </summary>
    public static class PrilafenFrameworkMethods
    {
        public const string INewMessageSupportsShareLinks = "INewMessage.get_SupportsShareLinks";
        public const string INewMessageSearchHint = "INewMessage.get_SearchHint";
        public const string INewMessageGetContactsByUsername = "INewMessage.GetContactsByUsername";
        public const string INewMessageFetchBubbleGroupAddressFromLink = "INewMessage.FetchBubbleGroupAddressFromLink";
        public const string IPartyOptionsSettingsCanSignMessages = "IPartyOptionsSettings.CanSignMessages";
        public const string IPartyOptionsSettingsSignMessages = "IPartyOptionsSettings.SignMessages";
        public const string IPartyParticipantRequestsGetPartyParticipantRequests = "IPartyParticipantRequests.GetPartyParticipantRequests";

        /// <summary>
        /// True when the service doesn't implement the interface, or implements the member only
        /// with a stub the plugin loader added (marked PrilafenFrameworkNOP).
        /// </summary>
        public static bool Missing(this Service service, string method)
        {
            var separator = method.IndexOf('.');
            var interfaceName = method.Substring(0, separator);
            var memberName = method.Substring(separator + 1);

            var type = service.GetType();
            var interfaceType = type.GetInterfaces().FirstOrDefault(x => x.Name == interfaceName);
            if (interfaceType == null)
                return true;

            var map = type.GetInterfaceMap(interfaceType);
            for (var i = 0; i < map.InterfaceMethods.Length; i++)
            {
                if (map.InterfaceMethods[i].Name == memberName)
                    return map.TargetMethods[i].IsDefined(typeof(PrilafenFrameworkNOP), false);
            }
            return true;
        }
    }
}
