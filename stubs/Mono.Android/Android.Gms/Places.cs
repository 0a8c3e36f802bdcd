// Stand-in for the Android host: Play services' place picker and map types
// (com.google.android.gms.location.places*, maps.model). Play services are not on this device:
// the picker cannot be opened and no place is ever picked.
using System;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/LatLng", DoNotGenerateAcw = true)]
	public sealed class LatLng : Java.Lang.Object
	{
		public double Latitude { get; }
		public double Longitude { get; }
	}
}

namespace Android.Gms.Location.Places
{
	public interface IPlace : IJavaObject
	{
		string Id { get; }
		Java.Lang.ICharSequence NameFormatted { get; }
		Java.Lang.ICharSequence AddressFormatted { get; }
		Android.Gms.Maps.Model.LatLng LatLng { get; }
	}
}

namespace Android.Gms.Location.Places.UI
{
	[Register ("com/google/android/gms/location/places/ui/PlacePicker", DoNotGenerateAcw = true)]
	public class PlacePicker : Java.Lang.Object
	{
		/// <summary>The place a picker result carries: none here, since the picker never runs.</summary>
		public static Android.Gms.Location.Places.IPlace GetPlace (Intent intent, Context context) { return null; }

		[Register ("com/google/android/gms/location/places/ui/PlacePicker$IntentBuilder", DoNotGenerateAcw = true)]
		public class IntentBuilder : Java.Lang.Object
		{
			public IntentBuilder () { }
			/// <summary>Throws, as on a phone without Play services.</summary>
			public Intent Build (Activity activity) { throw new GooglePlayServicesNotAvailableException (ConnectionResult.ServiceMissing); }
		}
	}
}
