/*
 * Declares the managed side of a Java interface for an animation backend. It has read-only getters
 * for size, rendered size, frame count, durations, loop count and memory use. It has int-indexed
 * methods for frame info, timestamps, pre-decoded frames and drawing a frame onto a Canvas, plus
 * DropCaches and ForNewBounds, which takes a Rect and returns another backend of this same
 * interface type. The interface-level Register attribute binds it to the Java type by its
 * slash-separated name and names IAnimatedDrawableBackendInvoker as the type that wraps a bare
 * Java object as this interface. Each member's own Register attribute gives its Java method name,
 * JNI signature and connector handler name.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Animated.Base
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']"
	[Register ("com/facebook/imagepipeline/animated/base/AnimatedDrawableBackend", "", "Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker")]
	public interface IAnimatedDrawableBackend : IJavaObject, IDisposable
	{

		/// <summary>
		/// Only a getter is declared, so the property is read-only; its JNI signature takes no
		/// arguments and returns an object reference, which the binding exposes as the managed
		/// AnimatedImageResult type.
		/// </summary>
		AnimatedImageResult AnimatedImageResult {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getAnimatedImageResult' and count(parameter)=0]"
			[Register ("getAnimatedImageResult", "()Lcom/facebook/imagepipeline/animated/base/AnimatedImageResult;", "GetGetAnimatedImageResultHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")] get;
		}

		int DurationMs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getDurationMs' and count(parameter)=0]"
			[Register ("getDurationMs", "()I", "GetGetDurationMsHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// The int-taking methods of this interface receive frame indices as plain ints, and
		/// nothing in this declaration ties them to the range 0 to FrameCount - 1, so any bound is
		/// enforced by the implementation.
		/// </summary>
		int FrameCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getFrameCount' and count(parameter)=0]"
			[Register ("getFrameCount", "()I", "GetGetFrameCountHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Read-only int from getFrameForPreview; the type alone does not promise that it is a
		/// valid index for GetFrameInfo or RenderFrame, so comparing it with FrameCount is left to
		/// the caller.
		/// </summary>
		int FrameForPreview {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getFrameForPreview' and count(parameter)=0]"
			[Register ("getFrameForPreview", "()I", "GetGetFrameForPreviewHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Height and Width come from getHeight and getWidth, while RenderedHeight and
		/// RenderedWidth are bound to separate Java getters, so nothing here forces the two pairs
		/// to be equal and one cannot stand in for the other.
		/// </summary>
		int Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()I", "GetGetHeightHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Read-only int from getLoopCount; the interface gives no meaning to particular values
		/// such as zero or negatives, so how they are read is up to the implementation and its
		/// callers.
		/// </summary>
		int LoopCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getLoopCount' and count(parameter)=0]"
			[Register ("getLoopCount", "()I", "GetGetLoopCountHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Reported as a 32-bit signed int, so the largest usage the Java getter can express is
		/// 2,147,483,647.
		/// </summary>
		int MemoryUsage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getMemoryUsage' and count(parameter)=0]"
			[Register ("getMemoryUsage", "()I", "GetGetMemoryUsageHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Counterpart of Height bound to getRenderedHeight; like every int getter here it crosses
		/// JNI without conversion.
		/// </summary>
		int RenderedHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getRenderedHeight' and count(parameter)=0]"
			[Register ("getRenderedHeight", "()I", "GetGetRenderedHeightHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Counterpart of Width bound to getRenderedWidth; it is a separate call from Width, so
		/// reading both costs two JNI calls.
		/// </summary>
		int RenderedWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getRenderedWidth' and count(parameter)=0]"
			[Register ("getRenderedWidth", "()I", "GetGetRenderedWidthHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")] get;
		}

		/// <summary>
		/// Width from getWidth with signature ()I; pair it with Height, not RenderedHeight, when
		/// building a size.
		/// </summary>
		int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()I", "GetGetWidthHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='dropCaches' and count(parameter)=0]"
		[Register ("dropCaches", "()V", "GetDropCachesHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")]
		void DropCaches ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='forNewBounds' and count(parameter)=1 and parameter[1][@type='android.graphics.Rect']]"
		[Register ("forNewBounds", "(Landroid/graphics/Rect;)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableBackend;", "GetForNewBounds_Landroid_graphics_Rect_Handler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")]
		global::Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackend ForNewBounds (global::Android.Graphics.Rect p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getDurationMsForFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getDurationMsForFrame", "(I)I", "GetGetDurationMsForFrame_IHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")]
		int GetDurationMsForFrame (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getFrameForTimestampMs' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFrameForTimestampMs", "(I)I", "GetGetFrameForTimestampMs_IHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")]
		int GetFrameForTimestampMs (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getFrameInfo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFrameInfo", "(I)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableFrameInfo;", "GetGetFrameInfo_IHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")]
		global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableFrameInfo GetFrameInfo (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getPreDecodedFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPreDecodedFrame", "(I)Lcom/facebook/common/references/CloseableReference;", "GetGetPreDecodedFrame_IHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")]
		global::Com.Facebook.Common.References.CloseableReference GetPreDecodedFrame (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='getTimestampMsForFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTimestampMsForFrame", "(I)I", "GetGetTimestampMsForFrame_IHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")]
		int GetTimestampMsForFrame (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='hasPreDecodedFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("hasPreDecodedFrame", "(I)Z", "GetHasPreDecodedFrame_IHandler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")]
		bool HasPreDecodedFrame (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/interface[@name='AnimatedDrawableBackend']/method[@name='renderFrame' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.graphics.Canvas']]"
		[Register ("renderFrame", "(ILandroid/graphics/Canvas;)V", "GetRenderFrame_ILandroid_graphics_Canvas_Handler:Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackendInvoker, Fresco.Animated.Base")]
		void RenderFrame (int p0, global::Android.Graphics.Canvas p1);

	}
}
