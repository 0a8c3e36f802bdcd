/*
 * Binds the Java interface MonotonicClock, a type separate from IClock that has the same single
 * now method.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Time
{

	/// <java-name>com/facebook/common/time/MonotonicClock</java-name>
	[Register ("com/facebook/common/time/MonotonicClock", "", "Com.Facebook.Common.Time.IMonotonicClockInvoker")]
	public partial interface IMonotonicClock : global::Android.Runtime.IJavaObject, IDisposable
	{
		/// <summary>
		/// Not related to IClock by inheritance, so an object must implement both interfaces to be
		/// passed where either is required.
		/// </summary>
		[Register ("now", "()J", "GetNowHandler:Com.Facebook.Common.Time.IMonotonicClockInvoker, Fresco.Core")]
		long Now ();
	}
}
