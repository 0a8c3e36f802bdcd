/*
 * Binds the Java interface AttachDetachListener, a pair of void callbacks that each receive an
 * Android.Views.View.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Lifecycle
{

	/// <java-name>com/facebook/common/lifecycle/AttachDetachListener</java-name>
	[Register ("com/facebook/common/lifecycle/AttachDetachListener", "", "Com.Facebook.Common.Lifecycle.IAttachDetachListenerInvoker")]
	public partial interface IAttachDetachListener : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// Both callbacks share the JNI signature (Landroid/view/View;)V and are told apart only by
		/// their Java names.
		/// </summary>
		[Register ("onAttachToView", "(Landroid/view/View;)V", "GetOnAttachToView_Landroid_view_View_Handler:Com.Facebook.Common.Lifecycle.IAttachDetachListenerInvoker, Fresco.Core")]
		void OnAttachToView (global::Android.Views.View p0);

		[Register ("onDetachFromView", "(Landroid/view/View;)V", "GetOnDetachFromView_Landroid_view_View_Handler:Com.Facebook.Common.Lifecycle.IAttachDetachListenerInvoker, Fresco.Core")]
		void OnDetachFromView (global::Android.Views.View p0);

	}
}
