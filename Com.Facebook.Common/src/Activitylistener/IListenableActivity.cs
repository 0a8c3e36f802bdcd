/*
 * Binds the Java interface ListenableActivity, whose two void methods each take one
 * IActivityListener, so listeners cross the Java boundary as bound IActivityListener objects.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Activitylistener
{

	/// <java-name>com/facebook/common/activitylistener/ListenableActivity</java-name>
	[Register ("com/facebook/common/activitylistener/ListenableActivity", "", "Com.Facebook.Common.Activitylistener.IListenableActivityInvoker")]
	public partial interface IListenableActivity : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// Shares its JNI parameter type with RemoveActivityListener below; only the Java method
		/// names addActivityListener and removeActivityListener tell the two calls apart.
		/// </summary>
		[Register ("addActivityListener", "(Lcom/facebook/common/activitylistener/ActivityListener;)V", "GetAddActivityListener_Lcom_facebook_common_activitylistener_ActivityListener_Handler:Com.Facebook.Common.Activitylistener.IListenableActivityInvoker, Fresco.Core")]
		void AddActivityListener (global::Com.Facebook.Common.Activitylistener.IActivityListener p0);

		[Register ("removeActivityListener", "(Lcom/facebook/common/activitylistener/ActivityListener;)V", "GetRemoveActivityListener_Lcom_facebook_common_activitylistener_ActivityListener_Handler:Com.Facebook.Common.Activitylistener.IListenableActivityInvoker, Fresco.Core")]
		void RemoveActivityListener (global::Com.Facebook.Common.Activitylistener.IActivityListener p0);

	}
}
