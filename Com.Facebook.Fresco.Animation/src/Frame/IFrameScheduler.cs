using System;
using Android.Runtime;

namespace Com.Facebook.Fresco.Animation.Frame {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.fresco.animation.frame']/interface[@name='FrameScheduler']"
	[Register ("com/facebook/fresco/animation/frame/FrameScheduler", "", "Com.Facebook.Fresco.Animation.Frame.IFrameSchedulerInvoker")]
	public partial interface IFrameScheduler : IJavaObject {
	}
}
