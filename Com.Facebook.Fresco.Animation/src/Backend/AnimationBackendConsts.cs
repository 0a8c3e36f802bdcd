/*
 * Obsolete alias of AnimationBackend, bound to the same Java class so code that names the old type
 * still compiles; being abstract with a private constructor, it cannot be instantiated or
 * subclassed elsewhere.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Fresco.Animation.Backend
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackend']"
	[global::System.Obsolete ("Use the 'AnimationBackend' type. This type will be removed in a future release."),
	 global::Android.Runtime.Register ("com/facebook/fresco/animation/backend/AnimationBackend", DoNotGenerateAcw=true)]
	public abstract class AnimationBackendConsts : global::Com.Facebook.Fresco.Animation.Backend.AnimationBackend
	{
		private AnimationBackendConsts ()
		{
		}
	}
}
