// Stand-in for the Android host: the device's state that the phone keeps for the app — where its
// data lives, the running application, and a log of what the app asked the device to do.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Runtime
{
	public static partial class Host
	{
		static string dataDirectory;

		/// <summary>The app's data folder: PRILAFEN_DATA, else "data" under the working folder.</summary>
		public static string DataDirectory {
			get {
				if (dataDirectory == null) {
					var env = Environment.GetEnvironmentVariable ("PRILAFEN_DATA");
					DataDirectory = string.IsNullOrEmpty (env) ? Path.Combine (Directory.GetCurrentDirectory (), "data") : env;
				}
				return dataDirectory;
			}
			set {
				dataDirectory = Path.GetFullPath (value);
				Directory.CreateDirectory (dataDirectory);
			}
		}

		/// <summary>The app's private folder, as a phone's /data/data/&lt;package&gt;: "app" in the data
		/// folder, beside the device's shared storage.</summary>
		public static string AppDirectory { get { return Path.Combine (DataDirectory, "app"); } }

		static readonly List<string> records = new List<string> ();

		/// <summary>What the app asked of the device (SMS sent, notifications, alarms, clipboard, …).</summary>
		public static IList<string> Records {
			get { lock (records) return records.ToArray (); }
		}

		public static void Record (string what)
		{
			lock (records)
				records.Add (what);
		}
	}
}
