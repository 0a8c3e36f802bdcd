/*
 * Remembers the current conversation across runs by writing its bubble group's ID as plain text to
 * a file in the settings folder. SaveSaved writes the ID, LoadSaved turns it back into a group,
 * and Purge deletes the file.
 */
using System;
using System.IO;

using Prilafen.Framework;
using Prilafen.Android.Common;

namespace Prilafen.Android
{
    public static class CurrentConversationSetting
    {
        static string GetLocation()
        {
            return Path.Combine(global::Prilafen.Framework.Platform.GetSettingsPath(), "CurrentConversation.txt");
        }

        public static void Purge(global::Android.Content.Context c)
        {
            Console.WriteLine("Purging current conversation...");
            try
            {

                // This path comes from the Android context's settings folder, while GetLocation
                // uses the framework platform's.
                string location = Path.Combine(Common.AndroidPlatform.GetSettingsPath(c), "CurrentConversation.txt");
                if (File.Exists(location))
                {
                    File.Delete(location);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to purged conversation: " + ex);
            }
            Console.WriteLine("Successfully purged conversation.");
        }

        public static BubbleGroup LoadSaved()
        {
            try
            {
                if (!File.Exists(GetLocation()))
                    return null;

                using (StreamReader sr = new StreamReader(GetLocation()))
                {
                    var id = sr.ReadToEnd();
                    // An empty or whitespace-only file means nothing is saved.
                    if (string.IsNullOrWhiteSpace(id))
                        return null;
                    
                    // Compose groups are checked before the manager lookup.
                    foreach(var x in Conversation.ComposeBubbleGroups)
                    {
                        if (x.ID == id)
                            return x;
                    }

                    return BubbleGroupManager.Find(id);
                }
            }
            catch
            {
            }
            // A missing file, an unknown ID or any read error all end here as null.
            return null;
        }

        public static void SaveSaved(BubbleGroup group)
        {
            string id = null;
            // A null group writes an empty string, which LoadSaved reads as nothing saved.
            if (group != null)
                id = group.ID;

            // The file is overwritten each time, so only the last ID is kept.
            using (StreamWriter sw = new StreamWriter(GetLocation()))
            {
                sw.Write(id ?? string.Empty);
            }
        }
    }
}
