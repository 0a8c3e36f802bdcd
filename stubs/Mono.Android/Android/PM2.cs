// Stand-in for the Android host: android.content.pm — the package manager. The device has one
// package installed, the app's own; its version is the app assembly's, and its activities are the
// app's [Activity] classes. Any other package is not installed (NameNotFoundException).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Runtime;

namespace Android.Content.PM
{
	[Flags]
	public enum PackageInfoFlags { Activities = 1, MetaData = 128, MatchDefaultOnly = 65536 }

	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager ();
		PackageManager () { }

		static string OwnPackage { get { return Android.App.Application.Context == null ? null : Android.App.Application.Context.PackageName; } }

		internal ApplicationInfo AppInfo (string packageName)
		{
			return new ApplicationInfo { PackageName = packageName, Enabled = true, DataDir = Host.AppDirectory };
		}

		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName == null || packageName != OwnPackage)
				throw new NameNotFoundException (packageName);
			var app = Android.App.Application.Context.GetType ().Assembly;
			var version = app.GetName ().Version ?? new Version (1, 0);
			var info = app.GetCustomAttribute<AssemblyInformationalVersionAttribute> ();
			var name = info == null ? version.ToString (3) : info.InformationalVersion.Split ('+') [0];
			return new PackageInfo { PackageName = packageName, VersionName = name, VersionCode = Math.Max (1, version.Major * 10000 + version.Minor * 100 + Math.Max (0, version.Build)), ApplicationInfo = AppInfo (packageName) };
		}

		/// <summary>The app's activities that answer the intent: the one it names, or those whose
		/// [IntentFilter] takes it. Activities of other packages are not installed.</summary>
		public IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags)
		{
			Type type = null;
			if (intent.Component != null) {
				if (intent.Component.PackageName == null || intent.Component.PackageName == OwnPackage)
					type = Android.App.Application.FindType (intent.Component.ClassName);
			} else if (intent.Action != null)
				type = Android.App.Application.DeclaredActivity (intent);
			var list = new List<ResolveInfo> ();
			if (type != null)
				list.Add (new ResolveInfo { ActivityInfo = new ActivityInfo { Name = type.FullName, PackageName = OwnPackage } });
			return list;
		}

		/// <summary>The app's launcher activity ([Activity (MainLauncher = true)]); null for other packages.</summary>
		public Intent GetLaunchIntentForPackage (string packageName)
		{
			if (packageName != OwnPackage)
				return null;
			var launcher = AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic)
				.SelectMany (a => { try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null).ToArray (); } })
				.FirstOrDefault (t => typeof (Android.App.Activity).IsAssignableFrom (t) && t.GetCustomAttributes<Android.App.ActivityAttribute> ().Any (a => a.MainLauncher));
			if (launcher == null)
				return null;
			var intent = new Intent (Intent.ActionMain).AddCategory (Intent.CategoryLauncher);
			intent.Component = new ComponentName (packageName, launcher.FullName);
			return intent;
		}

		[Register ("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
		public class NameNotFoundException : Android.Util.AndroidException
		{
			public NameNotFoundException () { }
			public NameNotFoundException (string name) : base (name) { }
		}
	}

	[Register ("android/content/pm/PackageItemInfo", DoNotGenerateAcw = true)]
	public class PackageItemInfo : Java.Lang.Object
	{
		public string Name { get; set; }
		public string PackageName { get; set; }
	}

	[Register ("android/content/pm/ApplicationInfo", DoNotGenerateAcw = true)]
	public class ApplicationInfo : PackageItemInfo
	{
		public bool Enabled { get; set; }
		public string DataDir { get; set; }
	}

	[Register ("android/content/pm/ActivityInfo", DoNotGenerateAcw = true)]
	public class ActivityInfo : PackageItemInfo { }

	[Register ("android/content/pm/ResolveInfo", DoNotGenerateAcw = true)]
	public class ResolveInfo : Java.Lang.Object
	{
		public ActivityInfo ActivityInfo { get; set; }
	}

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
		public ApplicationInfo ApplicationInfo { get; set; }
	}
}
