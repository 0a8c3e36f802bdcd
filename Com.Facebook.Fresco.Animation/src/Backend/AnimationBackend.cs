using System;
using Android.Runtime;

namespace Com.Facebook.Fresco.Animation.Backend
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackend']"
	[global::Android.Runtime.Register ("com/facebook/fresco/animation/backend/AnimationBackend", DoNotGenerateAcw=true)]
	public abstract class AnimationBackend : global::Java.Lang.Object {
		/// <remarks>
		/// <para tool="javadoc-to-mdoc">Constant value for when there is no intrinsic width available yet.</para>
		/// </remarks>
		// Metadata.xml XPath constant reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackend']/field[@name='INTRINSIC_DIMENSION_UNSET']"
		[global::Android.Runtime.Register ("INTRINSIC_DIMENSION_UNSET")]
		public const int IntrinsicDimensionUnset = -1;

		/// <remarks>
		/// <para tool="javadoc-to-mdoc">* Loop count to be used when an animation should loop infinitely.</para>
		/// </remarks>
		// Metadata.xml XPath constant reference: path="/api/package[@name='com.facebook.fresco.animation.backend']/class[@name='AnimationBackend']/field[@name='LOOP_COUNT_INFINITE']"
		[global::Android.Runtime.Register ("LOOP_COUNT_INFINITE")]
		public const int LoopCountInfinite = 0;

		/// <summary>
		/// Internal, so managed code outside this assembly cannot derive from the backend type; the
		/// class only mirrors the Java type and exposes its two constants, which are compiled into
		/// callers as literals.
		/// </summary>
		internal AnimationBackend ()
		{
		}
	}
}
