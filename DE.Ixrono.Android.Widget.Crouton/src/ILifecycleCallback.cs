using System;
using Android.Runtime;

namespace DE.Ixrono.Android.Widget.Crouton {

	// Metadata.xml XPath interface reference: path="/api/package[@name='de.ixrono.android.widget.crouton']/interface[@name='LifecycleCallback']"
	[Register ("de/ixrono/android/widget/crouton/LifecycleCallback", "", "DE.Ixrono.Android.Widget.Crouton.ILifecycleCallbackInvoker")]
	public partial interface ILifecycleCallback : IJavaObject {

		[Register ("onDisplayed", "()V", "GetOnDisplayedHandler:DE.Ixrono.Android.Widget.Crouton.ILifecycleCallbackInvoker, Crouton")]
		void OnDisplayed ();

		[Register ("onRemoved", "()V", "GetOnRemovedHandler:DE.Ixrono.Android.Widget.Crouton.ILifecycleCallbackInvoker, Crouton")]
		void OnRemoved ();
	}
}
