/*
 * Exposes a Java image request object and its two nested Java enums to managed code through JNI.
 * Each getter caches a JNI method ID in a static field on first use, calls the Java method on the
 * wrapped Handle, and wraps any returned object reference as a managed peer that takes ownership
 * of the local reference. Each virtual getter also has a static delegate and an n_ callback, which
 * let Java code reach the managed property when a managed subclass overrides it. The static
 * factories and the enum helpers use the same look-up-then-call path. The two nested enum types
 * keep their own class handles, separate from the outer class.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Request {
	/// <summary>
	/// <para>An immutable class for specifying an image request.</para>
	/// </summary>
	/// <java-name>
	/// com/facebook/imagepipeline/request/ImageRequest
	/// </java-name>
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/request/ImageRequest", DoNotGenerateAcw=true)]
	public class ImageRequest : global::Java.Lang.Object {
		/// <summary>
		/// Receives the JNI class handle through the ref parameter of FindClass, so the class
		/// lookup result is stored here and reused by later accesses; 'new' hides the member of the
		/// same name on Java.Lang.Object.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and static call for ImageRequest goes through this reference, and
		/// the first access triggers the actual class lookup.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/request/ImageRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// The getters bind their non-virtual calls to this class when the instance is a managed
		/// subclass rather than exactly ImageRequest.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The getters compare GetType() with this type. A match means the object is exactly
		/// ImageRequest, and a normal virtual JNI call is safe to use.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ImageRequest); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. transfer tells the base whether this peer
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ImageRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Java constructor ID for the builder overload, filled only on the exact-type path and
		/// reused by later constructions.
		/// </summary>
		static IntPtr id_ctor_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/constructor[@name='ImageRequest' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.request.ImageRequestBuilder']]"
		[Register (".ctor", "(Lcom/facebook/imagepipeline/request/ImageRequestBuilder;)V", "")]
		protected unsafe ImageRequest (global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, for instance when the
			// peer is being created from the Java side, so a second Java instance must not be
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// The argument block lives on the stack and is valid only for the JNI calls inside
			// this constructor. Slot 0 carries the builder's reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass, the Java instance is created from the subclass's own type so
			// that Java-side overrides dispatch back into managed code. Here the signature string
			// selects the constructor, and the cached ID is not used.
			if (GetType () != typeof (ImageRequest)) {
				// Creation happens in two steps. StartCreateInstance yields the new object's local
				// reference, and SetHandle binds it to this peer and takes it over.
				// FinishCreateInstance then invokes the constructor with the same arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/facebook/imagepipeline/request/ImageRequestBuilder;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/facebook/imagepipeline/request/ImageRequestBuilder;)V", __args);
				return;
			}

			// On the exact-type path, the constructor ID of ImageRequest is looked up once and
			// kept in the static field.
			if (id_ctor_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_ == IntPtr.Zero)
				id_ctor_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/facebook/imagepipeline/request/ImageRequestBuilder;)V");
			// Same two-step creation as the subclass branch, but addressed by class reference and
			// cached constructor ID.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_facebook_imagepipeline_request_ImageRequestBuilder_, __args);
		}

		/// <summary>
		/// Cached delegate that the runtime uses for Java-to-managed calls of getAutoRotateEnabled.
		/// It is created once and then reused.
		/// </summary>
		static Delegate cb_getAutoRotateEnabled;
#pragma warning disable 0169
		/// <summary>
		/// This method is named as the connector in the Register attribute of AutoRotateEnabled.
		/// The runtime calls it to obtain the delegate when it registers the native method for a
		/// subclass that overrides the property. JNINativeWrapper.CreateDelegate wraps the callback
		/// so managed exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetGetAutoRotateEnabledHandler ()
		{
			if (cb_getAutoRotateEnabled == null)
				cb_getAutoRotateEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAutoRotateEnabled);
			return cb_getAutoRotateEnabled;
		}

		/// <summary>
		/// Entry point that Java calls with its JNI environment and the object reference. It
		/// fetches the managed peer without taking over the reference, which the caller still owns.
		/// It then returns the managed property, so Java sees any subclass override.
		/// </summary>
		static bool n_GetAutoRotateEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoRotateEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method ID for getAutoRotateEnabled; it stays zero until the first get.
		/// </summary>
		static IntPtr id_getAutoRotateEnabled;
		[Obsolete ("deprecated")]
		public virtual bool AutoRotateEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getAutoRotateEnabled' and count(parameter)=0]"
			[Register ("getAutoRotateEnabled", "()Z", "GetGetAutoRotateEnabledHandler")]
			get {
				// The ID is resolved against ImageRequest's class once. JNI method IDs stay valid
				// while the class is loaded, which is why caching them in a static field works.
				if (id_getAutoRotateEnabled == IntPtr.Zero)
					id_getAutoRotateEnabled = JNIEnv.GetMethodID (class_ref, "getAutoRotateEnabled", "()Z");
				// For the exact type, a virtual call lets Java pick the implementation. For a
				// subclass, a non-virtual call on ThresholdClass makes a managed override that
				// calls base reach the Java implementation, rather than dispatching back into
				// itself. That branch looks up its method ID on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getAutoRotateEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAutoRotateEnabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the getBytesRange callback, filled by GetGetBytesRangeHandler.
		/// </summary>
		static Delegate cb_getBytesRange;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of BytesRange. The delegate returns an IntPtr
		/// because an object goes back to Java as a JNI reference.
		/// </summary>
		static Delegate GetGetBytesRangeHandler ()
		{
			if (cb_getBytesRange == null)
				cb_getBytesRange = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBytesRange);
			return cb_getBytesRange;
		}

		/// <summary>
		/// Reads the peer's managed BytesRange and hands Java a new local JNI reference to it.
		/// </summary>
		static IntPtr n_GetBytesRange (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BytesRange);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getBytesRange, resolved on first access.
		/// </summary>
		static IntPtr id_getBytesRange;
		public virtual global::Com.Facebook.Imagepipeline.Common.BytesRange BytesRange {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getBytesRange' and count(parameter)=0]"
			[Register ("getBytesRange", "()Lcom/facebook/imagepipeline/common/BytesRange;", "GetGetBytesRangeHandler")]
			get {
				if (id_getBytesRange == IntPtr.Zero)
					id_getBytesRange = JNIEnv.GetMethodID (class_ref, "getBytesRange", "()Lcom/facebook/imagepipeline/common/BytesRange;");
				// Both calls return a local reference. GetObject wraps it with TransferLocalRef,
				// so the returned peer owns that reference and it is not deleted here.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.BytesRange> (JNIEnv.CallObjectMethod  (Handle, id_getBytesRange), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.BytesRange> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBytesRange", "()Lcom/facebook/imagepipeline/common/BytesRange;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the delegate for Java calls into ImageDecodeOptions and is filled lazily by the
		/// handler below.
		/// </summary>
		static Delegate cb_getImageDecodeOptions;
#pragma warning disable 0169
		/// <summary>
		/// After the first call, this returns the same delegate every time.
		/// </summary>
		static Delegate GetGetImageDecodeOptionsHandler ()
		{
			if (cb_getImageDecodeOptions == null)
				cb_getImageDecodeOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageDecodeOptions);
			return cb_getImageDecodeOptions;
		}

		/// <summary>
		/// Java-side callback that finds the managed ImageRequest for native__this and returns its
		/// ImageDecodeOptions as a fresh local reference.
		/// </summary>
		static IntPtr n_GetImageDecodeOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImageDecodeOptions);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getImageDecodeOptions; zero means it has not been looked up yet.
		/// </summary>
		static IntPtr id_getImageDecodeOptions;
		public virtual global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions ImageDecodeOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getImageDecodeOptions' and count(parameter)=0]"
			[Register ("getImageDecodeOptions", "()Lcom/facebook/imagepipeline/common/ImageDecodeOptions;", "GetGetImageDecodeOptionsHandler")]
			get {
				if (id_getImageDecodeOptions == IntPtr.Zero)
					id_getImageDecodeOptions = JNIEnv.GetMethodID (class_ref, "getImageDecodeOptions", "()Lcom/facebook/imagepipeline/common/ImageDecodeOptions;");
				// Uses the same dispatch split as AutoRotateEnabled. The object result is wrapped
				// as an ImageDecodeOptions peer that owns the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions> (JNIEnv.CallObjectMethod  (Handle, id_getImageDecodeOptions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImageDecodeOptions", "()Lcom/facebook/imagepipeline/common/ImageDecodeOptions;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the isDiskCacheEnabled callback.
		/// </summary>
		static Delegate cb_isDiskCacheEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Connector listed in the Register attribute of IsDiskCacheEnabled.
		/// </summary>
		static Delegate GetIsDiskCacheEnabledHandler ()
		{
			if (cb_isDiskCacheEnabled == null)
				cb_isDiskCacheEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDiskCacheEnabled);
			return cb_isDiskCacheEnabled;
		}

		/// <summary>
		/// Booleans cross JNI as plain values, so the managed result is returned directly with no
		/// reference handling.
		/// </summary>
		static bool n_IsDiskCacheEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDiskCacheEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isDiskCacheEnabled. Its signature ()Z means no arguments and a boolean
		/// result.
		/// </summary>
		static IntPtr id_isDiskCacheEnabled;
		public virtual bool IsDiskCacheEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='isDiskCacheEnabled' and count(parameter)=0]"
			[Register ("isDiskCacheEnabled", "()Z", "GetIsDiskCacheEnabledHandler")]
			get {
				if (id_isDiskCacheEnabled == IntPtr.Zero)
					id_isDiskCacheEnabled = JNIEnv.GetMethodID (class_ref, "isDiskCacheEnabled", "()Z");
				// Exact-type instances use CallBooleanMethod. Subclass instances use the
				// non-virtual form bound to ThresholdClass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isDiskCacheEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDiskCacheEnabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the getLocalThumbnailPreviewsEnabled callback.
		/// </summary>
		static Delegate cb_getLocalThumbnailPreviewsEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapped delegate on the first request and returns the stored one afterwards.
		/// </summary>
		static Delegate GetGetLocalThumbnailPreviewsEnabledHandler ()
		{
			if (cb_getLocalThumbnailPreviewsEnabled == null)
				cb_getLocalThumbnailPreviewsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetLocalThumbnailPreviewsEnabled);
			return cb_getLocalThumbnailPreviewsEnabled;
		}

		/// <summary>
		/// Returns the peer's managed property value, which may come from a subclass override.
		/// </summary>
		static bool n_GetLocalThumbnailPreviewsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LocalThumbnailPreviewsEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for getLocalThumbnailPreviewsEnabled.
		/// </summary>
		static IntPtr id_getLocalThumbnailPreviewsEnabled;
		public virtual bool LocalThumbnailPreviewsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getLocalThumbnailPreviewsEnabled' and count(parameter)=0]"
			[Register ("getLocalThumbnailPreviewsEnabled", "()Z", "GetGetLocalThumbnailPreviewsEnabledHandler")]
			get {
				if (id_getLocalThumbnailPreviewsEnabled == IntPtr.Zero)
					id_getLocalThumbnailPreviewsEnabled = JNIEnv.GetMethodID (class_ref, "getLocalThumbnailPreviewsEnabled", "()Z");
				// Same virtual versus non-virtual choice as AutoRotateEnabled, with a boolean
				// result.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getLocalThumbnailPreviewsEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocalThumbnailPreviewsEnabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the getLowestPermittedRequestLevel callback.
		/// </summary>
		static Delegate cb_getLowestPermittedRequestLevel;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the LowestPermittedRequestLevel property.
		/// </summary>
		static Delegate GetGetLowestPermittedRequestLevelHandler ()
		{
			if (cb_getLowestPermittedRequestLevel == null)
				cb_getLowestPermittedRequestLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLowestPermittedRequestLevel);
			return cb_getLowestPermittedRequestLevel;
		}

		/// <summary>
		/// Converts the managed RequestLevel peer back into a local JNI reference for Java.
		/// </summary>
		static IntPtr n_GetLowestPermittedRequestLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LowestPermittedRequestLevel);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache. The return type in the signature names the nested RequestLevel Java class,
		/// where $ separates the outer and inner class names.
		/// </summary>
		static IntPtr id_getLowestPermittedRequestLevel;
		public virtual global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel LowestPermittedRequestLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getLowestPermittedRequestLevel' and count(parameter)=0]"
			[Register ("getLowestPermittedRequestLevel", "()Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;", "GetGetLowestPermittedRequestLevelHandler")]
			get {
				if (id_getLowestPermittedRequestLevel == IntPtr.Zero)
					id_getLowestPermittedRequestLevel = JNIEnv.GetMethodID (class_ref, "getLowestPermittedRequestLevel", "()Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;");
				// The result is wrapped as the nested RequestLevel type declared at the end of
				// this class.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel> (JNIEnv.CallObjectMethod  (Handle, id_getLowestPermittedRequestLevel), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLowestPermittedRequestLevel", "()Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getMediaVariations callback.
		/// </summary>
		static Delegate cb_getMediaVariations;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of MediaVariations.
		/// </summary>
		static Delegate GetGetMediaVariationsHandler ()
		{
			if (cb_getMediaVariations == null)
				cb_getMediaVariations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMediaVariations);
			return cb_getMediaVariations;
		}

		/// <summary>
		/// Returns the peer's MediaVariations to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetMediaVariations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MediaVariations);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for getMediaVariations, resolved against ImageRequest's class.
		/// </summary>
		static IntPtr id_getMediaVariations;
		public virtual global::Com.Facebook.Imagepipeline.Request.MediaVariations MediaVariations {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getMediaVariations' and count(parameter)=0]"
			[Register ("getMediaVariations", "()Lcom/facebook/imagepipeline/request/MediaVariations;", "GetGetMediaVariationsHandler")]
			get {
				if (id_getMediaVariations == IntPtr.Zero)
					id_getMediaVariations = JNIEnv.GetMethodID (class_ref, "getMediaVariations", "()Lcom/facebook/imagepipeline/request/MediaVariations;");
				// The object result is wrapped as a MediaVariations peer that owns the local
				// reference. The subclass branch resolves its ID on each call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.MediaVariations> (JNIEnv.CallObjectMethod  (Handle, id_getMediaVariations), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.MediaVariations> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaVariations", "()Lcom/facebook/imagepipeline/request/MediaVariations;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getPreferredHeight; the delegate's signature returns an int.
		/// </summary>
		static Delegate cb_getPreferredHeight;
#pragma warning disable 0169
		/// <summary>
		/// Connector for PreferredHeight, building the delegate only once.
		/// </summary>
		static Delegate GetGetPreferredHeightHandler ()
		{
			if (cb_getPreferredHeight == null)
				cb_getPreferredHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreferredHeight);
			return cb_getPreferredHeight;
		}

		/// <summary>
		/// Ints, like booleans, pass through JNI unchanged.
		/// </summary>
		static int n_GetPreferredHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreferredHeight;
		}
#pragma warning restore 0169

		static IntPtr id_getPreferredHeight;
		public virtual int PreferredHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getPreferredHeight' and count(parameter)=0]"
			[Register ("getPreferredHeight", "()I", "GetGetPreferredHeightHandler")]
			get {
				if (id_getPreferredHeight == IntPtr.Zero)
					id_getPreferredHeight = JNIEnv.GetMethodID (class_ref, "getPreferredHeight", "()I");
				// Uses CallIntMethod for the exact type and CallNonvirtualIntMethod bound to
				// ThresholdClass otherwise.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getPreferredHeight);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreferredHeight", "()I"));
			}
		}

		/// <summary>
		/// Delegate cache for getPreferredWidth.
		/// </summary>
		static Delegate cb_getPreferredWidth;
#pragma warning disable 0169
		/// <summary>
		/// Connector for PreferredWidth.
		/// </summary>
		static Delegate GetGetPreferredWidthHandler ()
		{
			if (cb_getPreferredWidth == null)
				cb_getPreferredWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPreferredWidth);
			return cb_getPreferredWidth;
		}

		/// <summary>
		/// Returns the managed width to Java as a plain int.
		/// </summary>
		static int n_GetPreferredWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreferredWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for getPreferredWidth.
		/// </summary>
		static IntPtr id_getPreferredWidth;
		public virtual int PreferredWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getPreferredWidth' and count(parameter)=0]"
			[Register ("getPreferredWidth", "()I", "GetGetPreferredWidthHandler")]
			get {
				if (id_getPreferredWidth == IntPtr.Zero)
					id_getPreferredWidth = JNIEnv.GetMethodID (class_ref, "getPreferredWidth", "()I");
				// The int is returned exactly as Java produces it; no range check is made here.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getPreferredWidth);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreferredWidth", "()I"));
			}
		}

		/// <summary>
		/// Delegate cache for the getPriority callback.
		/// </summary>
		static Delegate cb_getPriority;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of Priority.
		/// </summary>
		static Delegate GetGetPriorityHandler ()
		{
			if (cb_getPriority == null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPriority);
			return cb_getPriority;
		}

		/// <summary>
		/// Returns the peer's Priority to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Priority);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for getPriority.
		/// </summary>
		static IntPtr id_getPriority;
		public virtual global::Com.Facebook.Imagepipeline.Common.Priority Priority {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getPriority' and count(parameter)=0]"
			[Register ("getPriority", "()Lcom/facebook/imagepipeline/common/Priority;", "GetGetPriorityHandler")]
			get {
				if (id_getPriority == IntPtr.Zero)
					id_getPriority = JNIEnv.GetMethodID (class_ref, "getPriority", "()Lcom/facebook/imagepipeline/common/Priority;");
				// The result is wrapped as a Priority peer that takes over the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.Priority> (JNIEnv.CallObjectMethod  (Handle, id_getPriority), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.Priority> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPriority", "()Lcom/facebook/imagepipeline/common/Priority;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getProgressiveRenderingEnabled callback.
		/// </summary>
		static Delegate cb_getProgressiveRenderingEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ProgressiveRenderingEnabled.
		/// </summary>
		static Delegate GetGetProgressiveRenderingEnabledHandler ()
		{
			if (cb_getProgressiveRenderingEnabled == null)
				cb_getProgressiveRenderingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetProgressiveRenderingEnabled);
			return cb_getProgressiveRenderingEnabled;
		}

		/// <summary>
		/// Returns the managed boolean directly to Java.
		/// </summary>
		static bool n_GetProgressiveRenderingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ProgressiveRenderingEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for getProgressiveRenderingEnabled.
		/// </summary>
		static IntPtr id_getProgressiveRenderingEnabled;
		public virtual bool ProgressiveRenderingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getProgressiveRenderingEnabled' and count(parameter)=0]"
			[Register ("getProgressiveRenderingEnabled", "()Z", "GetGetProgressiveRenderingEnabledHandler")]
			get {
				if (id_getProgressiveRenderingEnabled == IntPtr.Zero)
					id_getProgressiveRenderingEnabled = JNIEnv.GetMethodID (class_ref, "getProgressiveRenderingEnabled", "()Z");
				// Same boolean dispatch split as IsDiskCacheEnabled.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getProgressiveRenderingEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProgressiveRenderingEnabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the getResizeOptions callback.
		/// </summary>
		static Delegate cb_getResizeOptions;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ResizeOptions.
		/// </summary>
		static Delegate GetGetResizeOptionsHandler ()
		{
			if (cb_getResizeOptions == null)
				cb_getResizeOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResizeOptions);
			return cb_getResizeOptions;
		}

		/// <summary>
		/// Returns the peer's ResizeOptions to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetResizeOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ResizeOptions);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for getResizeOptions.
		/// </summary>
		static IntPtr id_getResizeOptions;
		public virtual global::Com.Facebook.Imagepipeline.Common.ResizeOptions ResizeOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getResizeOptions' and count(parameter)=0]"
			[Register ("getResizeOptions", "()Lcom/facebook/imagepipeline/common/ResizeOptions;", "GetGetResizeOptionsHandler")]
			get {
				if (id_getResizeOptions == IntPtr.Zero)
					id_getResizeOptions = JNIEnv.GetMethodID (class_ref, "getResizeOptions", "()Lcom/facebook/imagepipeline/common/ResizeOptions;");
				// The result is wrapped as a ResizeOptions peer that owns the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ResizeOptions> (JNIEnv.CallObjectMethod  (Handle, id_getResizeOptions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ResizeOptions> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResizeOptions", "()Lcom/facebook/imagepipeline/common/ResizeOptions;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getRotationOptions callback.
		/// </summary>
		static Delegate cb_getRotationOptions;
#pragma warning disable 0169
		/// <summary>
		/// Connector for RotationOptions.
		/// </summary>
		static Delegate GetGetRotationOptionsHandler ()
		{
			if (cb_getRotationOptions == null)
				cb_getRotationOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRotationOptions);
			return cb_getRotationOptions;
		}

		/// <summary>
		/// Returns the peer's RotationOptions to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetRotationOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RotationOptions);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for getRotationOptions.
		/// </summary>
		static IntPtr id_getRotationOptions;
		public virtual global::Com.Facebook.Imagepipeline.Common.RotationOptions RotationOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getRotationOptions' and count(parameter)=0]"
			[Register ("getRotationOptions", "()Lcom/facebook/imagepipeline/common/RotationOptions;", "GetGetRotationOptionsHandler")]
			get {
				if (id_getRotationOptions == IntPtr.Zero)
					id_getRotationOptions = JNIEnv.GetMethodID (class_ref, "getRotationOptions", "()Lcom/facebook/imagepipeline/common/RotationOptions;");
				// The result is wrapped as a RotationOptions peer that owns the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.RotationOptions> (JNIEnv.CallObjectMethod  (Handle, id_getRotationOptions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.RotationOptions> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRotationOptions", "()Lcom/facebook/imagepipeline/common/RotationOptions;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getSourceFile callback.
		/// </summary>
		static Delegate cb_getSourceFile;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SourceFile.
		/// </summary>
		static Delegate GetGetSourceFileHandler ()
		{
			if (cb_getSourceFile == null)
				cb_getSourceFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSourceFile);
			return cb_getSourceFile;
		}

		/// <summary>
		/// Returns the managed Java.IO.File peer to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetSourceFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SourceFile);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for getSourceFile, whose signature returns java.io.File.
		/// </summary>
		static IntPtr id_getSourceFile;
		public virtual global::Java.IO.File SourceFile {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getSourceFile' and count(parameter)=0]"
			[Register ("getSourceFile", "()Ljava/io/File;", "GetGetSourceFileHandler")]
			get {
				if (id_getSourceFile == IntPtr.Zero)
					id_getSourceFile = JNIEnv.GetMethodID (class_ref, "getSourceFile", "()Ljava/io/File;");
				// The result is wrapped as a Java.IO.File peer that takes over the local
				// reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallObjectMethod  (Handle, id_getSourceFile), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSourceFile", "()Ljava/io/File;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getSourceUri callback.
		/// </summary>
		static Delegate cb_getSourceUri;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SourceUri.
		/// </summary>
		static Delegate GetGetSourceUriHandler ()
		{
			if (cb_getSourceUri == null)
				cb_getSourceUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSourceUri);
			return cb_getSourceUri;
		}

		/// <summary>
		/// Returns the peer's Android Uri to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetSourceUri (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SourceUri);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for getSourceUri, whose signature returns android.net.Uri.
		/// </summary>
		static IntPtr id_getSourceUri;
		public virtual global::Android.Net.Uri SourceUri {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getSourceUri' and count(parameter)=0]"
			[Register ("getSourceUri", "()Landroid/net/Uri;", "GetGetSourceUriHandler")]
			get {
				if (id_getSourceUri == IntPtr.Zero)
					id_getSourceUri = JNIEnv.GetMethodID (class_ref, "getSourceUri", "()Landroid/net/Uri;");
				// The result is wrapped as an Android.Net.Uri peer that owns the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallObjectMethod  (Handle, id_getSourceUri), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSourceUri", "()Landroid/net/Uri;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getSourceUriType callback.
		/// </summary>
		static Delegate cb_getSourceUriType;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SourceUriType.
		/// </summary>
		static Delegate GetGetSourceUriTypeHandler ()
		{
			if (cb_getSourceUriType == null)
				cb_getSourceUriType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSourceUriType);
			return cb_getSourceUriType;
		}

		/// <summary>
		/// Passes the managed int straight back to Java.
		/// </summary>
		static int n_GetSourceUriType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SourceUriType;
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for getSourceUriType.
		/// </summary>
		static IntPtr id_getSourceUriType;
		public virtual int SourceUriType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getSourceUriType' and count(parameter)=0]"
			[Register ("getSourceUriType", "()I", "GetGetSourceUriTypeHandler")]
			get {
				if (id_getSourceUriType == IntPtr.Zero)
					id_getSourceUriType = JNIEnv.GetMethodID (class_ref, "getSourceUriType", "()I");
				// The int comes back exactly as Java returns it, and this code does not interpret
				// it.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getSourceUriType);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSourceUriType", "()I"));
			}
		}

		/// <summary>
		/// Static method ID for fromFile. Static methods are looked up with GetStaticMethodID and
		/// called on the class rather than on an instance.
		/// </summary>
		static IntPtr id_fromFile_Ljava_io_File_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='fromFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("fromFile", "(Ljava/io/File;)Lcom/facebook/imagepipeline/request/ImageRequest;", "")]
		public static unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequest FromFile (global::Java.IO.File p0)
		{
			// Resolved once against the class reference, with no instance needed.
			if (id_fromFile_Ljava_io_File_ == IntPtr.Zero)
				id_fromFile_Ljava_io_File_ = JNIEnv.GetStaticMethodID (class_ref, "fromFile", "(Ljava/io/File;)Lcom/facebook/imagepipeline/request/ImageRequest;");
			// One-slot argument block that carries the file's reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// There is no threshold check, because static calls have no virtual dispatch. The
			// returned local reference is handed over to the new peer.
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromFile_Ljava_io_File_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static ID for the Uri overload of fromUri.
		/// </summary>
		static IntPtr id_fromUri_Landroid_net_Uri_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='fromUri' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("fromUri", "(Landroid/net/Uri;)Lcom/facebook/imagepipeline/request/ImageRequest;", "")]
		public static unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequest FromUri (global::Android.Net.Uri p0)
		{
			// JNI tells overloads apart only by signature, so this lookup names the
			// android.net.Uri parameter explicitly.
			if (id_fromUri_Landroid_net_Uri_ == IntPtr.Zero)
				id_fromUri_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "fromUri", "(Landroid/net/Uri;)Lcom/facebook/imagepipeline/request/ImageRequest;");
			// One-slot argument block that carries the Uri's reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Wraps the returned request as a peer that takes over its local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromUri_Landroid_net_Uri_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Kept separate from the Uri overload's ID, because this fromUri signature takes a
		/// java.lang.String.
		/// </summary>
		static IntPtr id_fromUri_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='fromUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromUri", "(Ljava/lang/String;)Lcom/facebook/imagepipeline/request/ImageRequest;", "")]
		public static unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequest FromUri (string p0)
		{
			// Resolved once, using the String signature.
			if (id_fromUri_Ljava_lang_String_ == IntPtr.Zero)
				id_fromUri_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromUri", "(Ljava/lang/String;)Lcom/facebook/imagepipeline/request/ImageRequest;");
			// Copies the managed string into a new Java string whose local reference this method
			// owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The try/finally deletes that local reference whether the call returns or throws, so
			// repeated calls do not keep filling the JNI local reference table.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The result is stored in a local before the finally block runs, so the argument
				// is released only after the call has completed.
				global::Com.Facebook.Imagepipeline.Request.ImageRequest __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromUri_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases only the argument string; the returned request's reference now belongs
				// to its peer.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the getCacheChoice callback.
		/// </summary>
		static Delegate cb_getCacheChoice;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of GetCacheChoice.
		/// </summary>
		static Delegate GetGetCacheChoiceHandler ()
		{
			if (cb_getCacheChoice == null)
				cb_getCacheChoice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCacheChoice);
			return cb_getCacheChoice;
		}

		/// <summary>
		/// Calls the managed method, which may be overridden, and returns its CacheChoice to Java
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetCacheChoice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequest __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCacheChoice ());
		}
#pragma warning restore 0169

		/// <summary>
		/// ID cache for getCacheChoice, exposed as a method rather than a property.
		/// </summary>
		static IntPtr id_getCacheChoice;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest']/method[@name='getCacheChoice' and count(parameter)=0]"
		[Register ("getCacheChoice", "()Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;", "GetGetCacheChoiceHandler")]
		public virtual global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice GetCacheChoice ()
		{
			// The ID is looked up once on ImageRequest's class.
			if (id_getCacheChoice == IntPtr.Zero)
				id_getCacheChoice = JNIEnv.GetMethodID (class_ref, "getCacheChoice", "()Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;");
			// Same virtual versus non-virtual split as the getters. The result is wrapped as the
			// nested CacheChoice type.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice> (JNIEnv.CallObjectMethod  (Handle, id_getCacheChoice), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCacheChoice", "()Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// <para>The cache choice. Can specify if the image should be stored in default or small image disk cache. </para>
		/// </summary>
		/// <java-name>
		/// com/facebook/imagepipeline/request/ImageRequest$CacheChoice
		/// </java-name>
		[global::Android.Runtime.Register ("com/facebook/imagepipeline/request/ImageRequest$CacheChoice", DoNotGenerateAcw=true)]
		public sealed class CacheChoice : global::Java.Lang.Enum {
			/// <summary>
			/// Static field ID of the Java enum constant DEFAULT, looked up once on CacheChoice's
			/// own class.
			/// </summary>
			static IntPtr DEFAULT_jfieldId;

			/// <summary>
			/// Reads the Java static field on each access and wraps the returned local reference as
			/// a managed CacheChoice.
			/// </summary>
			[Register ("DEFAULT")]
			public static global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice Default {
				get {
					if (DEFAULT_jfieldId == IntPtr.Zero)
						DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT", "Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;");
					return global::Java.Lang.Object.GetObject<Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice> (JNIEnv.GetStaticObjectField (class_ref, DEFAULT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Static field ID of the constant SMALL, filled on first access.
			/// </summary>
			static IntPtr SMALL_jfieldId;

			/// <summary>
			/// Like Default, this property reads the Java field every time and wraps the reference
			/// it receives.
			/// </summary>
			[Register ("SMALL")]
			public static global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice Small {
				get {
					if (SMALL_jfieldId == IntPtr.Zero)
						SMALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SMALL", "Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;");
					return global::Java.Lang.Object.GetObject<Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice> (JNIEnv.GetStaticObjectField (class_ref, SMALL_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Hides the outer class's handle, so that class_ref inside CacheChoice resolves to the
			/// nested Java class and not to ImageRequest.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Every lookup in CacheChoice goes through this reference. Using the outer one instead
			/// would search the wrong class for the enum's fields and methods.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/facebook/imagepipeline/request/ImageRequest$CacheChoice", ref java_class_handle);
				}
			}

			/// <summary>
			/// The class is sealed, so GetType() always equals ThresholdType and this class never
			/// needs the non-virtual path.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CacheChoice); }
			}

			/// <summary>
			/// Internal, so code outside this assembly obtains instances only through the static
			/// properties, ValueOf and Values.
			/// </summary>
			internal CacheChoice (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Static ID of CacheChoice's own valueOf. The 'new' modifier on ValueOf hides the
			/// inherited Java.Lang.Enum member.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest.CacheChoice']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;", "")]
			public static unsafe new global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice ValueOf (string p0)
			{
				// Resolved once against CacheChoice's class.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;");
				// The name is copied into a Java string, and the finally block frees its local
				// reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Whatever Java returns for p0 is wrapped as a CacheChoice. Rejection of an
					// unknown name happens on the Java side.
					global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// ID of the static values() method, which returns an array of the constants.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest.CacheChoice']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;", "")]
			public new static global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;");
				// GetArray copies the Java array into a managed CacheChoice array and takes over
				// the local reference to the Java array.
				return (global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice));
			}
		}


		/// <summary>
		/// <para> Represents the complexity of the request we wish to perform.</para>
		/// </summary>
		/// <java-name>
		/// com/facebook/imagepipeline/request/ImageRequest$RequestLevel
		/// </java-name>
		[global::Android.Runtime.Register ("com/facebook/imagepipeline/request/ImageRequest$RequestLevel", DoNotGenerateAcw=true)]
		public sealed class RequestLevel : global::Java.Lang.Enum {
			/// <summary>
			/// Static field ID of BITMAP_MEMORY_CACHE, looked up on RequestLevel's own class.
			/// </summary>
			static IntPtr BITMAP_MEMORY_CACHE_jfieldId;

			/// <summary>
			/// Reads the Java constant on each access and wraps it as a RequestLevel.
			/// </summary>
			[Register ("BITMAP_MEMORY_CACHE")]
			public static global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel BitmapMemoryCache {
				get {
					if (BITMAP_MEMORY_CACHE_jfieldId == IntPtr.Zero)
						BITMAP_MEMORY_CACHE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BITMAP_MEMORY_CACHE", "Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;");
					return global::Java.Lang.Object.GetObject<Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel> (JNIEnv.GetStaticObjectField (class_ref, BITMAP_MEMORY_CACHE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Static field ID of DISK_CACHE, filled on first access.
			/// </summary>
			static IntPtr DISK_CACHE_jfieldId;

			/// <summary>
			/// Wraps the DISK_CACHE constant that is read from Java on each access.
			/// </summary>
			[Register ("DISK_CACHE")]
			public static global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel DiskCache {
				get {
					if (DISK_CACHE_jfieldId == IntPtr.Zero)
						DISK_CACHE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISK_CACHE", "Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;");
					return global::Java.Lang.Object.GetObject<Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel> (JNIEnv.GetStaticObjectField (class_ref, DISK_CACHE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Static field ID of ENCODED_MEMORY_CACHE.
			/// </summary>
			static IntPtr ENCODED_MEMORY_CACHE_jfieldId;

			/// <summary>
			/// Wraps the ENCODED_MEMORY_CACHE constant that is read from Java on each access.
			/// </summary>
			[Register ("ENCODED_MEMORY_CACHE")]
			public static global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel EncodedMemoryCache {
				get {
					if (ENCODED_MEMORY_CACHE_jfieldId == IntPtr.Zero)
						ENCODED_MEMORY_CACHE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENCODED_MEMORY_CACHE", "Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;");
					return global::Java.Lang.Object.GetObject<Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel> (JNIEnv.GetStaticObjectField (class_ref, ENCODED_MEMORY_CACHE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Static field ID of FULL_FETCH.
			/// </summary>
			static IntPtr FULL_FETCH_jfieldId;

			/// <summary>
			/// Wraps the FULL_FETCH constant that is read from Java on each access.
			/// </summary>
			[Register ("FULL_FETCH")]
			public static global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel FullFetch {
				get {
					if (FULL_FETCH_jfieldId == IntPtr.Zero)
						FULL_FETCH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FULL_FETCH", "Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;");
					return global::Java.Lang.Object.GetObject<Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel> (JNIEnv.GetStaticObjectField (class_ref, FULL_FETCH_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Hides the outer handle, so that RequestLevel's lookups use the nested Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// All field and method lookups of RequestLevel go through this reference.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/facebook/imagepipeline/request/ImageRequest$RequestLevel", ref java_class_handle);
				}
			}

			/// <summary>
			/// RequestLevel is sealed, so these threshold values always match the instance's own
			/// type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RequestLevel); }
			}

			/// <summary>
			/// Internal, so outside code obtains levels only through the constants, GetMax, ValueOf
			/// or Values.
			/// </summary>
			internal RequestLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// ID of getValue. Unlike the outer getters, the call below has no threshold check and
			/// is always virtual.
			/// </summary>
			static IntPtr id_getValue;
			public int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest.RequestLevel']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
					// Returns the int that Java associates with this constant; the mapping from
					// constant to number is kept in Java.
					return JNIEnv.CallIntMethod  (Handle, id_getValue);
				}
			}

			/// <summary>
			/// Static ID of getMax, whose signature takes two RequestLevel arguments and returns
			/// one.
			/// </summary>
			static IntPtr id_getMax_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest.RequestLevel']/method[@name='getMax' and count(parameter)=2 and parameter[1][@type='com.facebook.imagepipeline.request.ImageRequest.RequestLevel'] and parameter[2][@type='com.facebook.imagepipeline.request.ImageRequest.RequestLevel']]"
			[Register ("getMax", "(Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;)Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;", "")]
			public static unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel GetMax (global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel p0, global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel p1)
			{
				// Resolved once against RequestLevel's class.
				if (id_getMax_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_ == IntPtr.Zero)
					id_getMax_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_ = JNIEnv.GetStaticMethodID (class_ref, "getMax", "(Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;)Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;");
				// Two-slot argument block, filled in the order of the Java parameters: p0 first,
				// then p1.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Returns whichever RequestLevel Java's getMax yields for p0 and p1, wrapped as a
				// peer that owns the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMax_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Static ID of RequestLevel's own valueOf, kept separate from the field of the same
			/// name in CacheChoice.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest.RequestLevel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;", "")]
			public static unsafe new global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel ValueOf (string p0)
			{
				// Resolved once, using RequestLevel's signature.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;");
				// Creates a Java string for the name, and the finally block deletes it after the
				// call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Stores the wrapped result before the argument reference is released.
					global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// ID of RequestLevel's static values() method.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequest.RequestLevel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;", "")]
			public new static global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel[] Values ()
			{
				// Resolved once against RequestLevel's class.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;");
				// Copies the Java array of constants into a managed RequestLevel array and takes
				// over the array's local reference.
				return (global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel));
			}
		}
	}
}
