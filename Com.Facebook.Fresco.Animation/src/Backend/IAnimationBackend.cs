using System;
using Android.Runtime;

namespace Com.Facebook.Fresco.Animation.Backend {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/interface[@name='AnimationBackend']"
	[Register ("com/facebook/fresco/animation/backend/AnimationBackend", "", "Com.Facebook.Fresco.Animation.Backend.IAnimationBackendInvoker")]
	public partial interface IAnimationBackend : IJavaObject {
	}
}
