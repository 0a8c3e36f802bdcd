/*
 * Gives managed code a Java decoder whose one method takes a long and an int and returns an
 * animated image; the Register attributes map the interface and that method to their Java names
 * and the (JI) JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Facebook.Imagepipeline.Animated.Factory {
    /// <summary>
    /// The third argument names the invoker type that wraps Java objects implementing this
    /// interface when they reach managed code.
    /// </summary>
    [Register ("com/facebook/imagepipeline/animated/factory/AnimatedImageDecoder", "", "Com.Facebook.Imagepipeline.Animated.Factory.IAnimatedImageDecoderInvoker")]
    public interface IAnimatedImageDecoder : IJavaObject, IDisposable {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.factory']/interface[@name='AnimatedImageDecoder']/method[@name='decode' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
        [Register ("decode", "(JI)Lcom/facebook/imagepipeline/animated/base/AnimatedImage;", "GetDecode_JIHandler:Com.Facebook.Imagepipeline.Animated.Factory.IAnimatedImageDecoderInvoker, Fresco.Animated.Base")]
        Com.Facebook.Imagepipeline.Animated.Base.IAnimatedImage Decode (long p0, int p1);
    }
}
