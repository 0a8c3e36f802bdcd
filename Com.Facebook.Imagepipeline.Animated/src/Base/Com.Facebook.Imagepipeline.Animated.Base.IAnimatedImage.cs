/*
 * Declares the managed side of a Java animated-image interface. It has read-only duration, frame
 * count, size, loop count and byte size, plus GetFrame, which returns one frame as
 * IAnimatedImageFrame for an int index. GetFrameDurations returns all frame durations as an int
 * array, GetFrameInfo returns per-frame AnimatedDrawableFrameInfo, and DoesRenderSupportScaling
 * returns a flag. The declared Dispose is registered to the Java dispose method and has the same
 * signature as the IDisposable.Dispose it also inherits, so one public Dispose in an implementer
 * satisfies both. The interface-level Register attribute names IAnimatedImageInvoker as the
 * wrapper for raw Java objects.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Animated.Base
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']"
	[Register ("com/facebook/imagepipeline/animated/base/AnimatedImage", "", "Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker")]
	public interface IAnimatedImage : IJavaObject, IDisposable
	{

		/// <summary>
		/// Bound to getDuration with signature ()I; unlike DurationMs on the backend interface,
		/// neither the Java name nor this declaration states a unit.
		/// </summary>
		int Duration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']/method[@name='getDuration' and count(parameter)=0]"
			[Register ("getDuration", "()I", "GetGetDurationHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// GetFrame and GetFrameInfo take a plain int index; no check against this count appears in
		/// the declaration, so out-of-range handling belongs to the implementation.
		/// </summary>
		int FrameCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']/method[@name='getFrameCount' and count(parameter)=0]"
			[Register ("getFrameCount", "()I", "GetGetFrameCountHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Read-only int from getHeight, passed across JNI as a 32-bit signed value with no
		/// conversion.
		/// </summary>
		int Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()I", "GetGetHeightHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Read-only int from getLoopCount; the interface fixes no meaning for zero or negative
		/// values.
		/// </summary>
		int LoopCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']/method[@name='getLoopCount' and count(parameter)=0]"
			[Register ("getLoopCount", "()I", "GetGetLoopCountHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Held in a 32-bit signed int, so the Java getter can report at most 2,147,483,647 bytes.
		/// </summary>
		int SizeInBytes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']/method[@name='getSizeInBytes' and count(parameter)=0]"
			[Register ("getSizeInBytes", "()I", "GetGetSizeInBytesHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Read-only int from getWidth; together with Height it gives the image size, separate from
		/// each frame's own Width and Height.
		/// </summary>
		int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()I", "GetGetWidthHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker, Fresco.Animated.Base")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker, Fresco.Animated.Base")]
		void Dispose ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']/method[@name='doesRenderSupportScaling' and count(parameter)=0]"
		[Register ("doesRenderSupportScaling", "()Z", "GetDoesRenderSupportScalingHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker, Fresco.Animated.Base")]
		bool DoesRenderSupportScaling ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']/method[@name='getFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFrame", "(I)Lcom/facebook/imagepipeline/animated/base/AnimatedImageFrame;", "GetGetFrame_IHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker, Fresco.Animated.Base")]
		global::Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageFrame GetFrame (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']/method[@name='getFrameDurations' and count(parameter)=0]"
		[Register ("getFrameDurations", "()[I", "GetGetFrameDurationsHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker, Fresco.Animated.Base")]
		int[] GetFrameDurations ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImage']/method[@name='getFrameInfo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFrameInfo", "(I)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableFrameInfo;", "GetGetFrameInfo_IHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageInvoker, Fresco.Animated.Base")]
		global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableFrameInfo GetFrameInfo (int p0);

	}
}
