using System;
using System.IO;
using System.Xml.Serialization;

namespace Prilafen.Framework
{
    /// <summary>
    /// Reads and writes settings as XML. A service's settings live in the settings path as
    /// "[service name].xml", in the class its ServiceInfo names.
    /// </summary>
    public static class SettingsManager
    {
        private static string GetPath(string serviceName)
        {
            return Path.Combine(Platform.GetSettingsPath(), serviceName + ".xml");
        }

        /// <summary>
        /// Whether settings have been saved for the service of this name.
        /// </summary>
        public static bool Has(string serviceName)
        {
            return File.Exists(GetPath(serviceName));
        }

        /// <summary>
        /// The service's saved settings, or null when none have been saved.
        /// </summary>
        public static PrilafenSettings Load(Service service)
        {
            var path = GetPath(service.Information.ServiceName);
            if (!File.Exists(path))
                return null;

            using (var reader = new StreamReader(path))
            {
                return Load(reader, service.Information.Settings);
            }
        }

        public static PrilafenSettings Load(TextReader reader, Type type)
        {
            return (PrilafenSettings)new XmlSerializer(type).Deserialize(reader);
        }

        /// <summary>
        /// The settings are serialized in memory first, so a failure leaves the saved file as it
        /// was.
        /// </summary>
        public static void Save(Service service, PrilafenSettings settings)
        {
            byte[] data;
            using (var stream = new MemoryStream())
            {
                Save(stream, service.Information.Settings, settings);
                data = stream.ToArray();
            }
            File.WriteAllBytes(GetPath(service.Information.ServiceName), data);
        }

        public static void Save(Stream stream, Type type, PrilafenSettings settings)
        {
            new XmlSerializer(type).Serialize(stream, settings);
        }

        /// <summary>
        /// A service's personalization is kept beside its settings, as "[service name].user.xml".
        /// </summary>
        internal static void SaveUserSettings(Service service)
        {
            using (var stream = new MemoryStream())
            {
                Save(stream, typeof(PrilafenServiceUserSettings), service.UserSettings);
                File.WriteAllBytes(GetPath(service.Information.ServiceName + ".user"), stream.ToArray());
            }
        }

        /// <summary>
        /// A service whose personalization can't be read keeps the defaults.
        /// </summary>
        internal static void LoadUserSettings(Service service)
        {
            var path = GetPath(service.Information.ServiceName + ".user");
            if (!File.Exists(path))
                return;
            try
            {
                using (var reader = new StreamReader(path))
                {
                    service.UserSettings = (PrilafenServiceUserSettings)Load(reader, typeof(PrilafenServiceUserSettings));
                }
            }
            catch (Exception e)
            {
                Utils.DebugPrint("The personalization of " + service.Information.ServiceName + " can't be read: " + e.Message);
            }
        }
    }
}
