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
            return Read(service.Information.ServiceName, service.Information.Settings);
        }

        private static PrilafenSettings Read(string name, Type type)
        {
            var path = GetPath(name);
            if (!File.Exists(path))
                return null;

            using (var reader = new StreamReader(path))
            {
                return Load(reader, type);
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
            Write(service.Information.ServiceName, service.Information.Settings, settings);
        }

        private static void Write(string name, Type type, PrilafenSettings settings)
        {
            byte[] data;
            using (var stream = new MemoryStream())
            {
                Save(stream, type, settings);
                data = stream.ToArray();
            }
            File.WriteAllBytes(GetPath(name), data);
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
            Write(service.Information.ServiceName + ".user", typeof(PrilafenServiceUserSettings), service.UserSettings);
        }

        /// <summary>
        /// A service whose personalization can't be read keeps the defaults.
        /// </summary>
        internal static void LoadUserSettings(Service service)
        {
            try
            {
                var saved = (PrilafenServiceUserSettings)Read(service.Information.ServiceName + ".user", typeof(PrilafenServiceUserSettings));
                if (saved != null)
                    service.UserSettings = saved;
            }
            catch (Exception e)
            {
                Utils.DebugPrint("The personalization of " + service.Information.ServiceName + " can't be read: " + e.Message);
            }
        }
    }
}
