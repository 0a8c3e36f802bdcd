// Stand-in for the Android host: the Wi-Fi manager (the device's Wi-Fi is a switch the app may
// turn, recorded like the rest of the device), and one type each of the platform namespaces the
// app names in a using directive: display, usb, locations, accessibility, text classifiers,
// annotations, assist, device admin, telecom, renderscript, storage and the debug class.
using System;
using Android.Runtime;

namespace Android.Net.Wifi
{
	[Register ("android/net/wifi/WifiManager", DoNotGenerateAcw = true)]
	public class WifiManager : Java.Lang.Object
	{
		internal WifiManager () { }
		public bool IsWifiEnabled { get; private set; } = true;
		public bool SetWifiEnabled (bool enabled) { IsWifiEnabled = enabled; Host.Record ("wifi " + (enabled ? "on" : "off")); return true; }
	}
}

namespace Android.Hardware.Display
{
	[Register ("android/hardware/display/DisplayManager", DoNotGenerateAcw = true)]
	public sealed class DisplayManager : Java.Lang.Object { DisplayManager () { } }
}

namespace Android.Hardware.Usb
{
	[Register ("android/hardware/usb/UsbManager", DoNotGenerateAcw = true)]
	public class UsbManager : Java.Lang.Object { UsbManager () { } }
}

namespace Android.Locations
{
	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : Java.Lang.Object
	{
		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}
}

namespace Android.Views
{
	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }
}

namespace Android.Views.Accessibility
{
	[Register ("android/view/accessibility/AccessibilityManager", DoNotGenerateAcw = true)]
	public sealed class AccessibilityManager : Java.Lang.Object
	{
		AccessibilityManager () { }
	}
}

namespace Android.Views.TextClassifiers
{
	[Register ("android/view/textclassifier/TextClassifier", "", "Android.Views.TextClassifiers.ITextClassifierInvoker")]
	public interface ITextClassifier : IJavaObject { }
}

namespace Android.Annotation
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class TargetApiAttribute : Attribute
	{
		public int Value { get; set; }
	}
}

namespace Android.App.Assist
{
	[Register ("android/app/assist/AssistContent", DoNotGenerateAcw = true)]
	public class AssistContent : Java.Lang.Object { }
}

namespace Android.App.Admin
{
	[Register ("android/app/admin/DevicePolicyManager", DoNotGenerateAcw = true)]
	public class DevicePolicyManager : Java.Lang.Object { DevicePolicyManager () { } }
}

namespace Android.Telecom
{
	[Register ("android/telecom/TelecomManager", DoNotGenerateAcw = true)]
	public class TelecomManager : Java.Lang.Object { TelecomManager () { } }
}

namespace Android.Renderscripts
{
	[Register ("android/renderscript/RenderScript", DoNotGenerateAcw = true)]
	public class RenderScript : Java.Lang.Object { RenderScript () { } }
}

namespace Android.OS.Storage
{
	[Register ("android/os/storage/StorageManager", DoNotGenerateAcw = true)]
	public class StorageManager : Java.Lang.Object { StorageManager () { } }
}

namespace Android.OS
{
	[Register ("android/os/Debug", DoNotGenerateAcw = true)]
	public sealed class Debug : Java.Lang.Object
	{
		Debug () { }
	}
}
