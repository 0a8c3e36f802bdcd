// Stand-in for the Android host: android.content.pm — manifest enums and permissions.
using System;
using Android.Runtime;

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges { Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64, Orientation = 128, ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048, LayoutDirection = 8192, FontScale = 1073741824 }

	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5, SensorLandscape = 6, SensorPortrait = 7, ReverseLandscape = 8, ReversePortrait = 9, FullSensor = 10, UserLandscape = 11, UserPortrait = 12, FullUser = 13, Locked = 14 }

	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	/// <summary>The device stand-in grants every permission the app asks for.</summary>
	public enum Permission { Denied = -1, Granted = 0 }
}
