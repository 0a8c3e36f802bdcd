// Stand-in for the Android host: what the SMS/MMS service (009) asks of the phone beyond the rest of the stand-in: which app is the default SMS app, and the conversation threads of the phone's message store.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Runtime;

namespace Android.Runtime
{
	public static partial class Host
	{
		/// <summary>The package the phone has as its default SMS app; null (the default) means the
		/// running app, which is why SMS_DELIVER and WAP_PUSH_DELIVER reach it.</summary>
		public static string DefaultSmsPackage { get; set; }

		static readonly object threadsLock = new object ();

		static string ThreadsFile { get { return Path.Combine (DataDirectory, "message_threads"); } }

		/// <summary>The phone's conversation threads, each the numbers it is with, in the order they
		/// began (a thread's id is its place, from 1), as the data folder's "message_threads" keeps them.</summary>
		public static IList<string[]> Threads {
			get {
				lock (threadsLock)
					return File.Exists (ThreadsFile) ? File.ReadAllLines (ThreadsFile).Select (x => x.Split (' ')).ToList () : new List<string[]> ();
			}
		}

		/// <summary>A message with these numbers is kept: their thread begins unless the phone has it.</summary>
		public static void KeepThread (IEnumerable<string> numbers)
		{
			var thread = string.Join (" ", numbers.Distinct ().OrderBy (x => x, System.StringComparer.Ordinal));
			lock (threadsLock)
				if (!Threads.Any (x => string.Join (" ", x) == thread))
					File.AppendAllLines (ThreadsFile, new[] { thread });
		}
	}
}

namespace Android.Provider
{
	public static partial class Telephony
	{
		public static partial class Sms
		{
			/// <summary>The package of the default SMS app.</summary>
			public static string GetDefaultSmsPackage (Android.Content.Context context)
			{
				return Host.DefaultSmsPackage ?? (Android.App.Application.Context ?? context).PackageName;
			}
		}
	}
}
