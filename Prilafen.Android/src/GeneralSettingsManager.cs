/*
 * Keeps per-app settings files under the platform settings path. Background images are copied into
 * a "backgrounds" folder and named after "global", a service name or a bubble group ID. The
 * general settings live in General.xml. Loading and saving General.xml share one lock, and loading
 * falls back to built-in defaults when the file is missing or cannot be read.
 */
using System;
using System.IO;
using Prilafen.Android.Common;
using Prilafen.Framework;

namespace Prilafen.Android
{
	public static class GeneralSettingsManager
	{
		#region Background image

		static string GetBackgroundsPath()
		{
			// The folder is created on first use, so save and delete callers never need to create
			// it.
			string path = Path.Combine(Platform.GetSettingsPath(), "backgrounds");
			if(!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			return path;
		}

		static string GetBackgroundImagePath (string filename)
		{
			// The ".png" suffix is added whatever the source image format is; all callers of one
			// key therefore share one file.
			return Path.Combine (GetBackgroundsPath (), filename + ".png");
		}

		static string GetBackgroundImagePath (BubbleGroup group)
		{
			// The group, global and service variants share one folder, so a group ID equal to
			// "global" or to a service name maps to the same file.
			return GetBackgroundImagePath (group.ID);
		}

		static void DeleteBackgroundImage (string filename)
		{
			var imagePath = GetBackgroundImagePath (filename);
			// Deleting an image that does not exist does nothing.
			if (File.Exists (imagePath)) {
				File.Delete (imagePath);
			}
		}

		public static void DeleteGlobalBackgroundImage ()
		{
			DeleteBackgroundImage ("global");
		}

		public static void DeleteServiceBackgroundImage (Service service)
		{
			DeleteBackgroundImage (service.Information.ServiceName);
		}

		public static void DeleteBackgroundImage (BubbleGroup group)
		{
			DeleteBackgroundImage (group.ID);
		}

		static string SaveBackgroundImage (string tempPath, string filename)
		{
			var path = GetBackgroundImagePath (filename);
			// Overwrites any existing image and leaves tempPath in place; the image already saved
			// there stays as it is. Returns the destination path.
			if (tempPath != path)
				File.Copy (tempPath, path, true);
			return path;
		}

		public static string SaveBackgroundImage (string tempPath, BubbleGroup group)
		{
			return SaveBackgroundImage (tempPath, group.ID);
		}

		public static string SaveGlobalBackgroundImage(string tempPath)
		{
			return SaveBackgroundImage(tempPath, "global");
		}

		public static string SaveServiceBackgroundImage (string tempPath, Service service)
		{
			return SaveBackgroundImage (tempPath, service.Information.ServiceName);
		}

		#endregion

		#region General item saving/loading
		private static string GetGeneralPath ()
		{
			// Resolves against the platform settings path, which is available only once the
			// platform is set up.
			return Path.Combine (Platform.GetSettingsPath (), "General.xml");
		}

		private static string GetGeneralPath (string settingsPath)
		{
			return Path.Combine (settingsPath, "General.xml");
		}

		public static PrilafenSettings LoadGeneral ()
		{
			return LoadGeneralInternal (GetGeneralPath ());
		}

		public static PrilafenSettings LoadGeneralNonInitialized (string settingsPath)
		{
			// Takes the settings folder from the caller instead of Platform, so settings can be
			// read before the platform is set up.
			return LoadGeneralInternal (GetGeneralPath(settingsPath));
		}

		private static PrilafenGeneralSettings GetDefaultGeneralSettings ()
		{
			// Constructor arguments are positional, so this order must match the
			// PrilafenGeneralSettings constructor.
			return new PrilafenGeneralSettings (true, null, false, false, false, false, false, false, false, true,
				   false, false, 0, false, null, null, false, false, false, false, false, false, ConvoCustomColors.DefaultBubbleColor, 
				ConvoCustomColors.DefaultBubbleColor, ConvoCustomColors.DefaultFontColor, ConvoCustomColors.DefaultFontColor, ConvoCustomColors.DefaultBackgroundColor, null);
		}

		//this object is to lock the same file from being accessed simutaneously from different threads
		private static readonly object GeneralLock = new object();
		private static PrilafenSettings LoadGeneralInternal(string path)
		{
			// Both load variants and SaveGeneral lock on GeneralLock, so a read never sees a
			// half-written file from this process.
			lock (GeneralLock) {
				if (!File.Exists (path)) {
					Utils.DebugPrint ("General settings does not exist! Loading default");
					return GetDefaultGeneralSettings ();
				}

				using (StreamReader stream = new StreamReader (path)) {
					try {
						// Any exception from SettingsManager.Load yields defaults; the next
						// SaveGeneral replaces the file contents.
						return SettingsManager.Load (stream, typeof (PrilafenGeneralSettings));
					} catch (Exception) {
						Utils.DebugPrint ("General settings failed to be loaded in. Corrupt. Nuking file, and loading default general settings.");
						return GetDefaultGeneralSettings ();
					}
				}
			}
		}


		public static void SaveGeneral(PrilafenSettings settings)
		{
			lock (GeneralLock) {
				string path = GetGeneralPath ();
				byte[] data = null;
				using (MemoryStream m = new MemoryStream ()) {
					// Serializing to memory first means an exception here leaves the existing
					// General.xml untouched. The file is only rewritten, in one WriteAllBytes
					// call, once the whole document has been produced.
					SettingsManager.Save (m, typeof(PrilafenGeneralSettings), settings);
				
					data = m.ToArray ();
				}
				if (data != null) {
					File.WriteAllBytes (path, data);
				}
			}
		}
		#endregion
	}
}
