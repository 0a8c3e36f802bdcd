/*
 * Exposes a Java result for a decoded animated image to managed code. Each member forwards through
 * JNI to the Java object behind Handle. Each instance member looks up its Java method ID once,
 * caches it in a static field, and then makes either a virtual or a nonvirtual call, depending on
 * whether the runtime type is exactly this class. The n_ callbacks and their Get...Handler
 * factories work in the other direction, so Java can invoke managed overrides defined in
 * subclasses. All lookups go through class_ref, which resolves the Java class handle on first use
 * and caches it.
 */
using System;
using Android.Runtime;
using Com.Facebook.Common.References;

namespace Com.Facebook.Imagepipeline.Animated.Base
{
    /// <summary>
    /// This class represents the result of the decoding of an animated image. As well as the animated
    /// image, it may contain:
    /// - the first frame from the image (one-frame), it may be useful as preview, plus
    /// - all the individual frames decoded (all-frames), in the form of renderable bitmaps.
    /// </summary>
    [Register ("com/facebook/imagepipeline/animated/base/AnimatedImageResult", DoNotGenerateAcw=true)]
    public class AnimatedImageResult : Java.Lang.Object
    {
		public virtual int FrameForPreview
		{
			[Register ("getFrameForPreview", "()I", "GetGetFrameForPreviewHandler")]
			get
			{
				// The method ID is resolved on the first read and reused afterwards. A zero value
				// means it has not yet been looked up.
				if (id_getFrameForPreview == IntPtr.Zero)
					id_getFrameForPreview = JNIEnv.GetMethodID (class_ref, "getFrameForPreview", "()I");
				// When the object is exactly this class, a normal virtual call reaches the Java
				// implementation. For a managed subclass, a virtual call could land in that
				// subclass's Java override, which calls back into the managed override and,
				// through base, back here again. The nonvirtual call against the Java class avoids
				// that loop.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getFrameForPreview);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameForPreview", "()I"));
			}
		}

		public virtual IAnimatedImage Image
		{
			[Register ("getImage", "()Lcom/facebook/imagepipeline/animated/base/AnimatedImage;", "GetGetImageHandler")]
			get
			{
				if (id_getImage == IntPtr.Zero)
					id_getImage = JNIEnv.GetMethodID (class_ref, "getImage", "()Lcom/facebook/imagepipeline/animated/base/AnimatedImage;");
				// TransferLocalRef hands the local reference returned by the call to the wrapper,
				// so the wrapper owns and releases it. The caller receives an IAnimatedImage
				// wrapper, not the raw handle.
				if (GetType () == ThresholdType)
					return GetObject<IAnimatedImage>(JNIEnv.CallObjectMethod (Handle, id_getImage), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<IAnimatedImage>(JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImage", "()Lcom/facebook/imagepipeline/animated/base/AnimatedImage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Uses the same caching and dispatch as Image. Ownership of the returned local reference
		/// passes to the CloseableReference wrapper.
		/// </summary>
		public virtual CloseableReference PreviewBitmap
		{
			[Register ("getPreviewBitmap", "()Lcom/facebook/common/references/CloseableReference;", "GetGetPreviewBitmapHandler")]
			get
			{
				if (id_getPreviewBitmap == IntPtr.Zero)
					id_getPreviewBitmap = JNIEnv.GetMethodID (class_ref, "getPreviewBitmap", "()Lcom/facebook/common/references/CloseableReference;");
				if (GetType () == ThresholdType)
					return GetObject<CloseableReference>(JNIEnv.CallObjectMethod (Handle, id_getPreviewBitmap), JniHandleOwnership.TransferLocalRef);
				else
					return GetObject<CloseableReference>(JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreviewBitmap", "()Lcom/facebook/common/references/CloseableReference;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Invokes the Java dispose() method on the wrapped object. It follows the same exact-type
		/// dispatch rule as the properties.
		/// </summary>
		[Register ("dispose", "()V", "GetDisposeHandler")]
		public virtual void Dispose()
		{
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_dispose);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dispose", "()V"));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedImageResult']/method[@name='forAnimatedImage' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.animated.base.AnimatedImage']]"
		[Register ("forAnimatedImage", "(Lcom/facebook/imagepipeline/animated/base/AnimatedImage;)Lcom/facebook/imagepipeline/animated/base/AnimatedImageResult;", "")]
		public static unsafe AnimatedImageResult ForAnimatedImage (IAnimatedImage p0)
		{
			// Static Java methods are resolved with GetStaticMethodID and called on class_ref
			// directly. No subclass dispatch check is needed here.
			if (id_forAnimatedImage_Lcom_facebook_imagepipeline_animated_base_AnimatedImage_ == IntPtr.Zero)
				id_forAnimatedImage_Lcom_facebook_imagepipeline_animated_base_AnimatedImage_ = JNIEnv.GetStaticMethodID (class_ref, "forAnimatedImage", "(Lcom/facebook/imagepipeline/animated/base/AnimatedImage;)Lcom/facebook/imagepipeline/animated/base/AnimatedImageResult;");
			// The single argument is packed into a stack-allocated JValue array that lives only
			// for the duration of this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef makes the returned wrapper own the local reference produced by the
			// call.
			var __rsval = GetObject<AnimatedImageResult> (JNIEnv.CallStaticObjectMethod  (class_ref, id_forAnimatedImage_Lcom_facebook_imagepipeline_animated_base_AnimatedImage_, __args), JniHandleOwnership.TransferLocalRef);
			return __rsval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedImageResult']/method[@name='getDecodedFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getDecodedFrame", "(I)Lcom/facebook/common/references/CloseableReference;", "GetGetDecodedFrame_IHandler")]
		public virtual unsafe CloseableReference GetDecodedFrame (int p0)
		{
			// p0 is passed to Java unchanged as the int argument of getDecodedFrame.
			if (id_getDecodedFrame_I == IntPtr.Zero)
				id_getDecodedFrame_I = JNIEnv.GetMethodID (class_ref, "getDecodedFrame", "(I)Lcom/facebook/common/references/CloseableReference;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Uses the same exact-type test as the properties. The same argument array is used on
			// both paths.
			if (GetType () == ThresholdType)
				return GetObject<CloseableReference>(JNIEnv.CallObjectMethod  (Handle, id_getDecodedFrame_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return GetObject<CloseableReference>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDecodedFrame", "(I)Lcom/facebook/common/references/CloseableReference;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedImageResult']/method[@name='hasDecodedFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("hasDecodedFrame", "(I)Z", "GetHasDecodedFrame_IHandler")]
		public virtual unsafe bool HasDecodedFrame (int p0)
		{
			// Uses the same lookup and dispatch as GetDecodedFrame. The Java boolean result is
			// returned directly.
			if (id_hasDecodedFrame_I == IntPtr.Zero)
				id_hasDecodedFrame_I = JNIEnv.GetMethodID (class_ref, "hasDecodedFrame", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_hasDecodedFrame_I, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasDecodedFrame", "(I)Z"), __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedImageResult']/method[@name='newBuilder' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.animated.base.AnimatedImage']]"
		[Register ("newBuilder", "(Lcom/facebook/imagepipeline/animated/base/AnimatedImage;)Lcom/facebook/imagepipeline/animated/base/AnimatedImageResultBuilder;", "")]
		public static unsafe AnimatedImageResultBuilder NewBuilder (IAnimatedImage p0)
		{
			// Follows the same static-call path as ForAnimatedImage but returns the builder
			// wrapper produced by Java newBuilder.
			if (id_newBuilder_Lcom_facebook_imagepipeline_animated_base_AnimatedImage_ == IntPtr.Zero)
				id_newBuilder_Lcom_facebook_imagepipeline_animated_base_AnimatedImage_ = JNIEnv.GetStaticMethodID (class_ref, "newBuilder", "(Lcom/facebook/imagepipeline/animated/base/AnimatedImage;)Lcom/facebook/imagepipeline/animated/base/AnimatedImageResultBuilder;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rsval = GetObject<AnimatedImageResultBuilder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newBuilder_Lcom_facebook_imagepipeline_animated_base_AnimatedImage_, __args), JniHandleOwnership.TransferLocalRef);
			return __rsval;
		}

		/// <summary>
		/// The delegate is kept in a static field, so the function pointer handed to Java stays
		/// backed by a delegate that the garbage collector does not reclaim.
		/// </summary>
		static Delegate cb_getFrameForPreview;
#pragma warning disable 0169
		/// <summary>
		/// This method is named as the third argument of the getFrameForPreview Register attribute.
		/// The runtime calls it when it binds the Java method to managed code, and it creates the
		/// wrapped delegate only once.
		/// </summary>
		static Delegate GetGetFrameForPreviewHandler ()
		{
			if (cb_getFrameForPreview == null)
				cb_getFrameForPreview = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetFrameForPreview);
			return cb_getFrameForPreview;
		}

		/// <summary>
		/// Java calls this for a managed subclass that overrides the preview frame.
		/// </summary>
		static int n_GetFrameForPreview (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the Java caller. The wrapper
			// must not delete that reference.
			AnimatedImageResult __this = GetObject<AnimatedImageResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so Java receives the value from a managed override.
			return __this.FrameForPreview;
		}
#pragma warning restore 0169

		/// <summary>
		/// Stays zero until the first read of FrameForPreview resolves it.
		/// </summary>
		static IntPtr id_getFrameForPreview;
		static Delegate cb_getImage;
#pragma warning disable 0169
		static Delegate GetGetImageHandler ()
		{
			if (cb_getImage == null)
				cb_getImage = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetImage);
			return cb_getImage;
		}

		static IntPtr n_GetImage (IntPtr jnienv, IntPtr native__this)
		{
			AnimatedImageResult __this = GetObject<AnimatedImageResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is converted into a new local JNI reference, which Java receives
			// as the return value.
			return JNIEnv.ToLocalJniHandle (__this.Image);
		}
#pragma warning restore 0169

		static IntPtr id_getImage;
		static Delegate cb_getPreviewBitmap;
#pragma warning disable 0169
		static Delegate GetGetPreviewBitmapHandler ()
		{
			if (cb_getPreviewBitmap == null)
				cb_getPreviewBitmap = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewBitmap);
			return cb_getPreviewBitmap;
		}

		static IntPtr n_GetPreviewBitmap (IntPtr jnienv, IntPtr native__this)
		{
			AnimatedImageResult __this = GetObject<AnimatedImageResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Performs the same conversion as n_GetImage, applied to the preview bitmap wrapper.
			return JNIEnv.ToLocalJniHandle (__this.PreviewBitmap);
		}
#pragma warning restore 0169

		static IntPtr id_getPreviewBitmap;
		static Delegate cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_Dispose);
			return cb_dispose;
		}

		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			AnimatedImageResult __this = GetObject<AnimatedImageResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes a Java call to dispose() into the managed virtual Dispose, so a subclass
			// override runs.
			__this.Dispose ();
		}
#pragma warning restore 0169

		static IntPtr id_dispose;
		static IntPtr id_forAnimatedImage_Lcom_facebook_imagepipeline_animated_base_AnimatedImage_;
		static Delegate cb_getDecodedFrame_I;
#pragma warning disable 0169
		static Delegate GetGetDecodedFrame_IHandler ()
		{
			if (cb_getDecodedFrame_I == null)
				cb_getDecodedFrame_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>) n_GetDecodedFrame_I);
			return cb_getDecodedFrame_I;
		}

		static IntPtr n_GetDecodedFrame_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			AnimatedImageResult __this = GetObject<AnimatedImageResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// p0 arrives from Java unchanged and goes to the virtual GetDecodedFrame. The result
			// becomes a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.GetDecodedFrame (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getDecodedFrame_I;
		static Delegate cb_hasDecodedFrame_I;
#pragma warning disable 0169
		static Delegate GetHasDecodedFrame_IHandler ()
		{
			if (cb_hasDecodedFrame_I == null)
				cb_hasDecodedFrame_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, bool>) n_HasDecodedFrame_I);
			return cb_hasDecodedFrame_I;
		}

		static bool n_HasDecodedFrame_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			AnimatedImageResult __this = GetObject<AnimatedImageResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The boolean from the managed override passes straight back to Java.
			return __this.HasDecodedFrame (p0);
		}
#pragma warning restore 0169

		static IntPtr id_hasDecodedFrame_I;
		static IntPtr id_newBuilder_Lcom_facebook_imagepipeline_animated_base_AnimatedImage_;

		/// <summary>
		/// Every method-ID lookup and every static call in this class goes through this class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the cached
				// handle on later calls.
				return JNIEnv.FindClass ("com/facebook/imagepipeline/animated/base/AnimatedImageResult", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType feed the exact-type checks that choose between virtual
		/// and nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (AnimatedImageResult); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object. transfer states
		/// whether the wrapper takes over javaReference.
		/// </summary>
		protected AnimatedImageResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the cached Java class handle, which is written through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
	}
}
