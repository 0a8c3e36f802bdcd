// Stand-in for the Android host: what the SMS/MMS service (009) asks of the phone beyond the rest of the stand-in: which app is the default SMS app.
using Android.Runtime;

namespace Android.Runtime
{
	public static partial class Host
	{
		/// <summary>The package the phone has as its default SMS app; null (the default) means the
		/// running app, which is why SMS_DELIVER and WAP_PUSH_DELIVER reach it.</summary>
		public static string DefaultSmsPackage { get; set; }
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
