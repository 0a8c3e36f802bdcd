/*
 * Binds the Java interface Clock, which has one parameterless method returning a Java long.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Time
{

	/// <java-name>com/facebook/common/time/Clock</java-name>
	[Register ("com/facebook/common/time/Clock", "", "Com.Facebook.Common.Time.IClockInvoker")]
	public partial interface IClock : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// Signature ()J is returned as a C# long; IMonotonicClock declares an identical now but is
		/// a separate type.
		/// </summary>
		[Register ("now", "()J", "GetNowHandler:Com.Facebook.Common.Time.IClockInvoker, Fresco.Core")]
		long Now ();

	}
}
