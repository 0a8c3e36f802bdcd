/*
 * Declares the C# binding of the Java interface ActivityListener, so Java code can call C#
 * implementations and C# code can call Java ones. Each member carries a Register attribute with
 * three parts: the Java method name, its JNI signature, and a handler on IActivityListenerInvoker
 * in the Fresco.Core assembly that links the two sides. Six methods each take an Android Activity
 * and return void, and one property reads an int.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Activitylistener
{
	/// <java-name>com/facebook/common/activitylistener/ActivityListener</java-name>
	[Register ("com/facebook/common/activitylistener/ActivityListener", "", "Com.Facebook.Common.Activitylistener.IActivityListenerInvoker")]
	public partial interface IActivityListener : global::Android.Runtime.IJavaObject, IDisposable
	{
		/// <summary>
		/// Only getPriority, with signature ()I, is bound, so the property is read-only from C# and
		/// an implementation supplies just a getter returning a Java int.
		/// </summary>
		int Priority {
			[Register ("getPriority", "()I", "GetGetPriorityHandler:Com.Facebook.Common.Activitylistener.IActivityListenerInvoker, Fresco.Core")]
			get;
		}

		/// <summary>
		/// The JNI signature (Landroid/app/Activity;)V means one Activity argument and no result;
		/// the five lifecycle methods below share this exact shape and differ only in their Java
		/// names.
		/// </summary>
		[Register ("onActivityCreate", "(Landroid/app/Activity;)V", "GetOnActivityCreate_Landroid_app_Activity_Handler:Com.Facebook.Common.Activitylistener.IActivityListenerInvoker, Fresco.Core")]
		void OnActivityCreate (global::Android.App.Activity p0);

		[Register ("onDestroy", "(Landroid/app/Activity;)V", "GetOnDestroy_Landroid_app_Activity_Handler:Com.Facebook.Common.Activitylistener.IActivityListenerInvoker, Fresco.Core")]
		void OnDestroy (global::Android.App.Activity p0);

		[Register ("onPause", "(Landroid/app/Activity;)V", "GetOnPause_Landroid_app_Activity_Handler:Com.Facebook.Common.Activitylistener.IActivityListenerInvoker, Fresco.Core")]
		void OnPause (global::Android.App.Activity p0);

		[Register ("onResume", "(Landroid/app/Activity;)V", "GetOnResume_Landroid_app_Activity_Handler:Com.Facebook.Common.Activitylistener.IActivityListenerInvoker, Fresco.Core")]
		void OnResume (global::Android.App.Activity p0);

		[Register ("onStart", "(Landroid/app/Activity;)V", "GetOnStart_Landroid_app_Activity_Handler:Com.Facebook.Common.Activitylistener.IActivityListenerInvoker, Fresco.Core")]
		void OnStart (global::Android.App.Activity p0);

		[Register ("onStop", "(Landroid/app/Activity;)V", "GetOnStop_Landroid_app_Activity_Handler:Com.Facebook.Common.Activitylistener.IActivityListenerInvoker, Fresco.Core")]
		void OnStop (global::Android.App.Activity p0);

	}
}
