/*
 * Declares the managed side of a Java interface for one frame of an animated image. It has
 * read-only duration, width, height and x and y offset ints, a Dispose registered to the Java
 * dispose method, and RenderFrame, whose JNI signature takes two ints and an Android Bitmap and
 * returns nothing. Each member's Register attribute carries its Java name and signature, and the
 * interface-level attribute names IAnimatedImageFrameInvoker as the wrapper type for bare Java
 * objects.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Animated.Base
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImageFrame']"
	[Register ("com/facebook/imagepipeline/animated/base/AnimatedImageFrame", "", "Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageFrameInvoker")]
	public interface IAnimatedImageFrame : IJavaObject, IDisposable
	{

		/// <summary>
		/// Signature ()I: a no-argument Java getter whose 32-bit int result maps unchanged onto C#
		/// int.
		/// </summary>
		int DurationMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImageFrame']/method[@name='getDurationMs' and count(parameter)=0]"
			[Register ("getDurationMs", "()I", "GetGetDurationMsHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageFrameInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// A frame's own height, a separate getter from the image-level Height, so nothing here
		/// makes the two equal.
		/// </summary>
		int Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImageFrame']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()I", "GetGetHeightHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageFrameInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// A frame's own width; with XOffset and YOffset it gives where the frame's rectangle sits,
		/// as the Java side reports it.
		/// </summary>
		int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImageFrame']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()I", "GetGetWidthHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageFrameInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Signed int, so a negative offset from the Java side passes through unchanged; this
		/// declaration applies no clamping.
		/// </summary>
		int XOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImageFrame']/method[@name='getXOffset' and count(parameter)=0]"
			[Register ("getXOffset", "()I", "GetGetXOffsetHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageFrameInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Same as XOffset but for the vertical axis, read through a separate JNI call to
		/// getYOffset.
		/// </summary>
		int YOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImageFrame']/method[@name='getYOffset' and count(parameter)=0]"
			[Register ("getYOffset", "()I", "GetGetYOffsetHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageFrameInvoker, Fresco.Animated.Base")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImageFrame']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageFrameInvoker, Fresco.Animated.Base")]
		void Dispose ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedImageFrame']/method[@name='renderFrame' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Bitmap']]"
		[Register ("renderFrame", "(IILandroid/graphics/Bitmap;)V", "GetRenderFrame_IILandroid_graphics_Bitmap_Handler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImageFrameInvoker, Fresco.Animated.Base")]
		void RenderFrame (int p0, int p1, global::Android.Graphics.Bitmap p2);

	}
}
