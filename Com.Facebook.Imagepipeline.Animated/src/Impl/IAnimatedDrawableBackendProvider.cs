/*
 * Gives managed code a Java provider whose one method takes an animated image result and an
 * Android Rect and returns an animated drawable backend. The Register attributes map the interface
 * and method to their Java names and JNI signature, and name the invoker class and handler that
 * carry calls between the two runtimes.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Facebook.Imagepipeline.Animated.Impl {
    /// <summary>
    /// Because the interface extends IJavaObject, each implementation stands for a Java peer
    /// reached through its Handle, and IDisposable lets callers release that peer.
    /// </summary>
    [Register ("com/facebook/imagepipeline/animated/impl/AnimatedDrawableBackendProvider", "", "Com.Facebook.Imagepipeline.Animated.Impl.IAnimatedDrawableBackendProviderInvoker")]
    public interface IAnimatedDrawableBackendProvider : IJavaObject, IDisposable {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.impl']/interface[@name='AnimatedDrawableBackendProvider']/method[@name='get' and count(parameter)=2 and parameter[1][@type='com.facebook.imagepipeline.animated.base.AnimatedImageResult'] and parameter[2][@type='android.graphics.Rect']]"
        [Register ("get", "(Lcom/facebook/imagepipeline/animated/base/AnimatedImageResult;Landroid/graphics/Rect;)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableBackend;", "GetGet_Lcom_facebook_imagepipeline_animated_base_AnimatedImageResult_Landroid_graphics_Rect_Handler:Com.Facebook.Imagepipeline.Animated.Impl.IAnimatedDrawableBackendProviderInvoker, Fresco.Animated.Base")]
        Com.Facebook.Imagepipeline.Animated.Base.IAnimatedDrawableBackend Get (Com.Facebook.Imagepipeline.Animated.Base.AnimatedImageResult p0, global::Android.Graphics.Rect p1);
    }
}
