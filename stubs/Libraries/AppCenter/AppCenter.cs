// Stand-in for the Visual Studio App Center SDK (Microsoft.AppCenter, .Analytics, .Crashes): sends nothing; started services and tracked events go to the device stand-in's record.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
	public static class AppCenter
	{
		public static void Start (string appSecret, params Type[] services)
		{
			Android.Runtime.Host.Record ("App Center started: " + string.Join (", ", services.Select (s => s.Name)));
		}
	}
}

namespace Microsoft.AppCenter.Analytics
{
	public static class Analytics
	{
		public static void TrackEvent (string name, IDictionary<string, string> properties = null)
		{
			var text = properties == null ? "" : " " + string.Join (", ", properties.Select (p => p.Key + "=" + p.Value));
			Android.Runtime.Host.Record ("App Center event: " + name + text);
		}
	}
}

namespace Microsoft.AppCenter.Crashes
{
	/// <summary>Crash reporting: nothing is collected or sent.</summary>
	public static class Crashes
	{
	}
}
