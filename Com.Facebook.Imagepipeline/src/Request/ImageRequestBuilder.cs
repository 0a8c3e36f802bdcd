/*
 * Exposes a Java request-builder class to managed code as a wrapper object whose every member
 * forwards through JNI to the Java object behind Handle. Each Java method has three parts. A
 * static field caches its method ID. A static field caches a delegate built by a handler method. A
 * static n_ callback lets Java reach a managed override. Public members look up the ID once, then
 * make either a virtual or a nonvirtual Java call depending on whether the runtime type is exactly
 * this wrapper. Results come back as local JNI references that the returned wrapper takes over. A
 * nested exception type follows the same class-lookup pattern and adds a constructor that builds
 * the Java object itself.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Request {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/request/ImageRequestBuilder", DoNotGenerateAcw=true)]
	public class ImageRequestBuilder : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it; it starts as IntPtr.Zero
		/// and is passed by ref, so the first access fills it and later accesses reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every instance method ID lookup in this class goes through this property, so the Java
		/// class is resolved on first use rather than at type load; if the class cannot be found,
		/// the first member that touches it fails instead of this wrapper's constructor.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/request/ImageRequestBuilder", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own method bodies are used when a nonvirtual call is needed; it is
		/// the same class that class_ref resolves, so the nonvirtual branches below always target
		/// this class's implementation and never a Java subclass's.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in every instance member: equality means the object is a
		/// plain wrapper with no managed subclass, so ordinary virtual Java dispatch is safe; any
		/// other result means a managed subclass may override the member.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ImageRequestBuilder); }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed peer is needed, for example
		/// when GetObject wraps a returned handle; transfer says whether this wrapper takes over
		/// the given reference or must leave it to the caller.
		/// </summary>
		protected ImageRequestBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-managed direction of getBytesRange; it stays null until
		/// the runtime asks for the handler, and it is built at most once after that.
		/// </summary>
		static Delegate cb_getBytesRange;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the BytesRange getter names this method as its connector, so
		/// the runtime reaches it by that name rather than by a direct call; that is why warning
		/// 0169 about unused members is switched off around it. CreateDelegate wraps
		/// n_GetBytesRange so that a managed exception thrown during the callback is handled at the
		/// JNI boundary instead of unwinding into Java frames.
		/// </summary>
		static Delegate GetGetBytesRangeHandler ()
		{
			if (cb_getBytesRange == null)
				cb_getBytesRange = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBytesRange);
			return cb_getBytesRange;
		}

		/// <summary>
		/// Entry point when Java calls getBytesRange on an object whose managed class overrides
		/// BytesRange: it finds the managed peer for native__this and returns the property's value
		/// to Java.
		/// </summary>
		static IntPtr n_GetBytesRange (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the JNI frame of the Java
			// caller; taking it over would let the wrapper delete a reference Java still needs.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a fresh local reference it owns; ToLocalJniHandle produces one from the
			// managed result, and a null result becomes a null handle for Java.
			return JNIEnv.ToLocalJniHandle (__this.BytesRange);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getBytesRange on class_ref; IntPtr.Zero means it has not been looked up
		/// yet.
		/// </summary>
		static IntPtr id_getBytesRange;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='getBytesRange' and count(parameter)=0]"
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.BytesRange BytesRange {
			// The signature uses the JNI descriptor form: empty parentheses for no arguments, then
			// the L...; return type, so it must match the Java method exactly or the ID lookup
			// fails.
			[Register ("getBytesRange", "()Lcom/facebook/imagepipeline/common/BytesRange;", "GetGetBytesRangeHandler")]
			get {
				// The lookup runs only on first access; the ID stays valid while the class is
				// loaded, so later calls skip GetMethodID.
				if (id_getBytesRange == IntPtr.Zero)
					id_getBytesRange = JNIEnv.GetMethodID (class_ref, "getBytesRange", "()Lcom/facebook/imagepipeline/common/BytesRange;");
				// If a managed subclass overrides BytesRange and calls base.BytesRange, a virtual
				// Java call would dispatch to the subclass's Java peer, enter n_GetBytesRange and
				// call the override again without end; the nonvirtual call on ThresholdClass runs
				// this class's Java body instead. In that branch the method ID is looked up again
				// on each call rather than taken from id_getBytesRange. TransferLocalRef hands the
				// returned local reference to the new wrapper, which releases it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.BytesRange> (JNIEnv.CallObjectMethod (Handle, id_getBytesRange), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.BytesRange> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBytesRange", "()Lcom/facebook/imagepipeline/common/BytesRange;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getCacheChoice callback; it follows the same one-time creation as
		/// cb_getBytesRange.
		/// </summary>
		static Delegate cb_getCacheChoice;
		#pragma warning disable 0169
		/// <summary>
		/// Reached by name from the Register attribute on CacheChoice; the delegate wraps
		/// n_GetCacheChoice and is built on the first request only.
		/// </summary>
		static Delegate GetGetCacheChoiceHandler ()
		{
			if (cb_getCacheChoice == null)
				cb_getCacheChoice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCacheChoice);
			return cb_getCacheChoice;
		}

		/// <summary>
		/// Invoked by Java only when a managed subclass overrides CacheChoice; it reads the managed
		/// property and returns its value to Java.
		/// </summary>
		static IntPtr n_GetCacheChoice (IntPtr jnienv, IntPtr native__this)
		{
			// The peer lookup leaves the caller's reference untouched, for the same ownership
			// reason as in n_GetBytesRange.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned CacheChoice wrapper is converted to a new local reference owned by the
			// Java caller.
			return JNIEnv.ToLocalJniHandle (__this.CacheChoice);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getCacheChoice; zero means it has not been looked up.
		/// </summary>
		static IntPtr id_getCacheChoice;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='getCacheChoice' and count(parameter)=0]"
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice CacheChoice {
			// The return descriptor uses a dollar sign because CacheChoice is a nested Java type
			// of ImageRequest; JNI names nested classes that way, not with a dot.
			[Register ("getCacheChoice", "()Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;", "GetGetCacheChoiceHandler")]
			get {
				// One-time lookup against class_ref, then reuse.
				if (id_getCacheChoice == IntPtr.Zero)
					id_getCacheChoice = JNIEnv.GetMethodID (class_ref, "getCacheChoice", "()Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;");
				// A plain wrapper calls the Java method virtually. A managed subclass gets the
				// nonvirtual call on ThresholdClass, so base calls from an override do not loop
				// back through n_GetCacheChoice. The Java result is wrapped as a CacheChoice, and
				// a null Java result gives null.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice> (JNIEnv.CallObjectMethod (Handle, id_getCacheChoice), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCacheChoice", "()Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getImageDecodeOptions callback; null until first requested.
		/// </summary>
		static Delegate cb_getImageDecodeOptions;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute on ImageDecodeOptions; it creates the wrapped
		/// delegate once and returns the cached one after that.
		/// </summary>
		static Delegate GetGetImageDecodeOptionsHandler ()
		{
			if (cb_getImageDecodeOptions == null)
				cb_getImageDecodeOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageDecodeOptions);
			return cb_getImageDecodeOptions;
		}

		/// <summary>
		/// Java-to-managed path used when ImageDecodeOptions is overridden in managed code; it
		/// returns the override's value as a JNI handle.
		/// </summary>
		static IntPtr n_GetImageDecodeOptions (IntPtr jnienv, IntPtr native__this)
		{
			// The instance reference comes from the Java frame, so DoNotTransfer leaves its
			// deletion to JNI.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed options object into a local reference for Java to own.
			return JNIEnv.ToLocalJniHandle (__this.ImageDecodeOptions);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily filled method ID for getImageDecodeOptions.
		/// </summary>
		static IntPtr id_getImageDecodeOptions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='getImageDecodeOptions' and count(parameter)=0]"
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions ImageDecodeOptions {
			// JNI descriptor: no parameters, returns an ImageDecodeOptions object from the common
			// package.
			[Register ("getImageDecodeOptions", "()Lcom/facebook/imagepipeline/common/ImageDecodeOptions;", "GetGetImageDecodeOptionsHandler")]
			get {
				// Looks the ID up on class_ref the first time only.
				if (id_getImageDecodeOptions == IntPtr.Zero)
					id_getImageDecodeOptions = JNIEnv.GetMethodID (class_ref, "getImageDecodeOptions", "()Lcom/facebook/imagepipeline/common/ImageDecodeOptions;");
				// Same dispatch rule as the other getters: virtual for an exact wrapper type,
				// nonvirtual on ThresholdClass for managed subclasses, with the returned reference
				// taken over by the resulting wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions> (JNIEnv.CallObjectMethod (Handle, id_getImageDecodeOptions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImageDecodeOptions", "()Lcom/facebook/imagepipeline/common/ImageDecodeOptions;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the isDiskCacheEnabled callback.
		/// </summary>
		static Delegate cb_isDiskCacheEnabled;
		#pragma warning disable 0169
		/// <summary>
		/// The delegate type ends in bool rather than IntPtr because the Java method returns a
		/// primitive, so no handle conversion is needed on this path.
		/// </summary>
		static Delegate GetIsDiskCacheEnabledHandler ()
		{
			if (cb_isDiskCacheEnabled == null)
				cb_isDiskCacheEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDiskCacheEnabled);
			return cb_isDiskCacheEnabled;
		}

		/// <summary>
		/// Returns the managed property straight to Java as a boolean; unlike the object-returning
		/// callbacks, there is no local reference to create or hand over.
		/// </summary>
		static bool n_IsDiskCacheEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// The instance reference is borrowed from the Java frame, so DoNotTransfer keeps
			// ownership with JNI.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDiskCacheEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for isDiskCacheEnabled; zero until first use.
		/// </summary>
		static IntPtr id_isDiskCacheEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='isDiskCacheEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsDiskCacheEnabled {
			// The descriptor ()Z is the JNI form of a method with no arguments returning boolean.
			[Register ("isDiskCacheEnabled", "()Z", "GetIsDiskCacheEnabledHandler")]
			get {
				// The lookup runs only while the cached ID is still zero.
				if (id_isDiskCacheEnabled == IntPtr.Zero)
					id_isDiskCacheEnabled = JNIEnv.GetMethodID (class_ref, "isDiskCacheEnabled", "()Z");
				// CallBooleanMethod returns the primitive directly, so no wrapper object or
				// reference transfer is involved; the nonvirtual branch guards managed overrides
				// against recursion in the same way as the object getters.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isDiskCacheEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDiskCacheEnabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the isLocalThumbnailPreviewsEnabled callback, created once on demand.
		/// </summary>
		static Delegate cb_isLocalThumbnailPreviewsEnabled;
		#pragma warning disable 0169
		/// <summary>
		/// Connector for the Register attribute on IsLocalThumbnailPreviewsEnabled; the bool in the
		/// delegate type matches the primitive return.
		/// </summary>
		static Delegate GetIsLocalThumbnailPreviewsEnabledHandler ()
		{
			if (cb_isLocalThumbnailPreviewsEnabled == null)
				cb_isLocalThumbnailPreviewsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLocalThumbnailPreviewsEnabled);
			return cb_isLocalThumbnailPreviewsEnabled;
		}

		/// <summary>
		/// Called by Java only for managed subclasses that override the property; it returns the
		/// override's boolean.
		/// </summary>
		static bool n_IsLocalThumbnailPreviewsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed instance reference, so the peer lookup does not take ownership.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLocalThumbnailPreviewsEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isLocalThumbnailPreviewsEnabled, filled on first access.
		/// </summary>
		static IntPtr id_isLocalThumbnailPreviewsEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='isLocalThumbnailPreviewsEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsLocalThumbnailPreviewsEnabled {
			// Boolean getter descriptor, the same shape as isDiskCacheEnabled.
			[Register ("isLocalThumbnailPreviewsEnabled", "()Z", "GetIsLocalThumbnailPreviewsEnabledHandler")]
			get {
				// Deferred lookup against class_ref; later calls reuse the stored ID.
				if (id_isLocalThumbnailPreviewsEnabled == IntPtr.Zero)
					id_isLocalThumbnailPreviewsEnabled = JNIEnv.GetMethodID (class_ref, "isLocalThumbnailPreviewsEnabled", "()Z");
				// An exact wrapper type uses a virtual boolean call. A managed subclass uses a
				// nonvirtual call against ThresholdClass, and the ID for that call is fetched on
				// each use.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isLocalThumbnailPreviewsEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLocalThumbnailPreviewsEnabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the isProgressiveRenderingEnabled callback.
		/// </summary>
		static Delegate cb_isProgressiveRenderingEnabled;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed delegate on the first request only, for the boolean-returning
		/// callback below.
		/// </summary>
		static Delegate GetIsProgressiveRenderingEnabledHandler ()
		{
			if (cb_isProgressiveRenderingEnabled == null)
				cb_isProgressiveRenderingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsProgressiveRenderingEnabled);
			return cb_isProgressiveRenderingEnabled;
		}

		/// <summary>
		/// Path from Java into a managed override of IsProgressiveRenderingEnabled; the boolean
		/// goes back to Java unchanged.
		/// </summary>
		static bool n_IsProgressiveRenderingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// native__this stays owned by the Java frame.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsProgressiveRenderingEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for isProgressiveRenderingEnabled.
		/// </summary>
		static IntPtr id_isProgressiveRenderingEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='isProgressiveRenderingEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsProgressiveRenderingEnabled {
			// No-argument boolean descriptor; a mismatch with the Java declaration would make
			// GetMethodID fail on first use.
			[Register ("isProgressiveRenderingEnabled", "()Z", "GetIsProgressiveRenderingEnabledHandler")]
			get {
				// One-time method ID lookup.
				if (id_isProgressiveRenderingEnabled == IntPtr.Zero)
					id_isProgressiveRenderingEnabled = JNIEnv.GetMethodID (class_ref, "isProgressiveRenderingEnabled", "()Z");
				// Chooses virtual or nonvirtual dispatch with the same ThresholdType test as every
				// other instance member.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isProgressiveRenderingEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isProgressiveRenderingEnabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the getLowestPermittedRequestLevel callback.
		/// </summary>
		static Delegate cb_getLowestPermittedRequestLevel;
		#pragma warning disable 0169
		/// <summary>
		/// The connector named in the Register attribute on LowestPermittedRequestLevel; it returns
		/// a delegate that marshals an object handle back to Java.
		/// </summary>
		static Delegate GetGetLowestPermittedRequestLevelHandler ()
		{
			if (cb_getLowestPermittedRequestLevel == null)
				cb_getLowestPermittedRequestLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLowestPermittedRequestLevel);
			return cb_getLowestPermittedRequestLevel;
		}

		/// <summary>
		/// Runs when Java calls the method on an object whose managed class overrides the property;
		/// the returned RequestLevel wrapper is converted into a handle for Java.
		/// </summary>
		static IntPtr n_GetLowestPermittedRequestLevel (IntPtr jnienv, IntPtr native__this)
		{
			// The caller's instance reference is only borrowed here.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Produces a new local reference so that Java owns what it receives.
			return JNIEnv.ToLocalJniHandle (__this.LowestPermittedRequestLevel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getLowestPermittedRequestLevel.
		/// </summary>
		static IntPtr id_getLowestPermittedRequestLevel;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='getLowestPermittedRequestLevel' and count(parameter)=0]"
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel LowestPermittedRequestLevel {
			// RequestLevel is nested in ImageRequest, hence the dollar sign in the return
			// descriptor.
			[Register ("getLowestPermittedRequestLevel", "()Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;", "GetGetLowestPermittedRequestLevelHandler")]
			get {
				// The ID is looked up once and kept in the static field.
				if (id_getLowestPermittedRequestLevel == IntPtr.Zero)
					id_getLowestPermittedRequestLevel = JNIEnv.GetMethodID (class_ref, "getLowestPermittedRequestLevel", "()Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;");
				// The wrapped result takes over the local reference Java returned; when Java
				// returns null, the property yields null.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel> (JNIEnv.CallObjectMethod (Handle, id_getLowestPermittedRequestLevel), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLowestPermittedRequestLevel", "()Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getMediaVariations callback.
		/// </summary>
		static Delegate cb_getMediaVariations;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once, on the first request, and returns the cached
		/// instance afterwards.
		/// </summary>
		static Delegate GetGetMediaVariationsHandler ()
		{
			if (cb_getMediaVariations == null)
				cb_getMediaVariations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMediaVariations);
			return cb_getMediaVariations;
		}

		/// <summary>
		/// Java-to-managed path for managed overrides of MediaVariations.
		/// </summary>
		static IntPtr n_GetMediaVariations (IntPtr jnienv, IntPtr native__this)
		{
			// The peer lookup borrows native__this without taking it over.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a Java-owned local reference.
			return JNIEnv.ToLocalJniHandle (__this.MediaVariations);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getMediaVariations.
		/// </summary>
		static IntPtr id_getMediaVariations;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='getMediaVariations' and count(parameter)=0]"
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.MediaVariations MediaVariations {
			// Unlike most object getters here, the return type is in the request package, not the
			// common package; the descriptor must name that package.
			[Register ("getMediaVariations", "()Lcom/facebook/imagepipeline/request/MediaVariations;", "GetGetMediaVariationsHandler")]
			get {
				// Deferred one-time lookup of the method ID.
				if (id_getMediaVariations == IntPtr.Zero)
					id_getMediaVariations = JNIEnv.GetMethodID (class_ref, "getMediaVariations", "()Lcom/facebook/imagepipeline/request/MediaVariations;");
				// The usual dispatch choice between virtual and nonvirtual calls; the returned
				// reference becomes owned by the MediaVariations wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.MediaVariations> (JNIEnv.CallObjectMethod (Handle, id_getMediaVariations), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.MediaVariations> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaVariations", "()Lcom/facebook/imagepipeline/request/MediaVariations;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getRequestPriority callback.
		/// </summary>
		static Delegate cb_getRequestPriority;
		#pragma warning disable 0169
		/// <summary>
		/// Connector for the Register attribute on RequestPriority, building the delegate on the
		/// first request only.
		/// </summary>
		static Delegate GetGetRequestPriorityHandler ()
		{
			if (cb_getRequestPriority == null)
				cb_getRequestPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestPriority);
			return cb_getRequestPriority;
		}

		/// <summary>
		/// Entered from Java for managed subclasses overriding RequestPriority; it returns the
		/// override's Priority as a handle.
		/// </summary>
		static IntPtr n_GetRequestPriority (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed instance reference from the Java frame.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.RequestPriority);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getRequestPriority.
		/// </summary>
		static IntPtr id_getRequestPriority;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='getRequestPriority' and count(parameter)=0]"
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.Priority RequestPriority {
			// Descriptor returning a Priority object from the common package.
			[Register ("getRequestPriority", "()Lcom/facebook/imagepipeline/common/Priority;", "GetGetRequestPriorityHandler")]
			get {
				// Looked up once against class_ref.
				if (id_getRequestPriority == IntPtr.Zero)
					id_getRequestPriority = JNIEnv.GetMethodID (class_ref, "getRequestPriority", "()Lcom/facebook/imagepipeline/common/Priority;");
				// An exact wrapper type dispatches virtually; a subclass dispatches nonvirtually
				// on ThresholdClass, which prevents a base call in an override from coming back
				// through n_GetRequestPriority.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.Priority> (JNIEnv.CallObjectMethod (Handle, id_getRequestPriority), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.Priority> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestPriority", "()Lcom/facebook/imagepipeline/common/Priority;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getResizeOptions callback.
		/// </summary>
		static Delegate cb_getResizeOptions;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once and returns the cached value after that.
		/// </summary>
		static Delegate GetGetResizeOptionsHandler ()
		{
			if (cb_getResizeOptions == null)
				cb_getResizeOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResizeOptions);
			return cb_getResizeOptions;
		}

		/// <summary>
		/// Called by Java when ResizeOptions is overridden in managed code.
		/// </summary>
		static IntPtr n_GetResizeOptions (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is not taken over, because the Java frame still owns it.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a fresh local reference to the override's result; a null result becomes a
			// null handle.
			return JNIEnv.ToLocalJniHandle (__this.ResizeOptions);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getResizeOptions.
		/// </summary>
		static IntPtr id_getResizeOptions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='getResizeOptions' and count(parameter)=0]"
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.ResizeOptions ResizeOptions {
			// Descriptor returning a ResizeOptions object; it must match the Java declaration
			// exactly.
			[Register ("getResizeOptions", "()Lcom/facebook/imagepipeline/common/ResizeOptions;", "GetGetResizeOptionsHandler")]
			get {
				// Deferred lookup, done once.
				if (id_getResizeOptions == IntPtr.Zero)
					id_getResizeOptions = JNIEnv.GetMethodID (class_ref, "getResizeOptions", "()Lcom/facebook/imagepipeline/common/ResizeOptions;");
				// The Java result is wrapped with TransferLocalRef on both branches, so the
				// reference is released through the wrapper and not left in the JNI frame.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ResizeOptions> (JNIEnv.CallObjectMethod (Handle, id_getResizeOptions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ResizeOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResizeOptions", "()Lcom/facebook/imagepipeline/common/ResizeOptions;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getRotationOptions callback.
		/// </summary>
		static Delegate cb_getRotationOptions;
		#pragma warning disable 0169
		/// <summary>
		/// The connector method the runtime finds through the Register attribute on
		/// RotationOptions.
		/// </summary>
		static Delegate GetGetRotationOptionsHandler ()
		{
			if (cb_getRotationOptions == null)
				cb_getRotationOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRotationOptions);
			return cb_getRotationOptions;
		}

		/// <summary>
		/// Java-to-managed path for managed overrides of RotationOptions.
		/// </summary>
		static IntPtr n_GetRotationOptions (IntPtr jnienv, IntPtr native__this)
		{
			// The instance reference is borrowed, as in the other callbacks.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the result into a local reference that Java owns.
			return JNIEnv.ToLocalJniHandle (__this.RotationOptions);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getRotationOptions.
		/// </summary>
		static IntPtr id_getRotationOptions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='getRotationOptions' and count(parameter)=0]"
		public virtual unsafe global::Com.Facebook.Imagepipeline.Common.RotationOptions RotationOptions {
			// Descriptor returning a RotationOptions object from the common package.
			[Register ("getRotationOptions", "()Lcom/facebook/imagepipeline/common/RotationOptions;", "GetGetRotationOptionsHandler")]
			get {
				// Looks the ID up on first access only.
				if (id_getRotationOptions == IntPtr.Zero)
					id_getRotationOptions = JNIEnv.GetMethodID (class_ref, "getRotationOptions", "()Lcom/facebook/imagepipeline/common/RotationOptions;");
				// Virtual or nonvirtual dispatch by the ThresholdType test, with the result
				// wrapped as a RotationOptions.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.RotationOptions> (JNIEnv.CallObjectMethod (Handle, id_getRotationOptions), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.RotationOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRotationOptions", "()Lcom/facebook/imagepipeline/common/RotationOptions;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getSourceUri callback.
		/// </summary>
		static Delegate cb_getSourceUri;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate that lets Java read a managed override of SourceUri.
		/// </summary>
		static Delegate GetGetSourceUriHandler ()
		{
			if (cb_getSourceUri == null)
				cb_getSourceUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSourceUri);
			return cb_getSourceUri;
		}

		/// <summary>
		/// Invoked by Java only when SourceUri is overridden in a managed subclass.
		/// </summary>
		static IntPtr n_GetSourceUri (IntPtr jnienv, IntPtr native__this)
		{
			// The peer lookup borrows native__this without taking ownership.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Uri result is passed to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SourceUri);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getSourceUri.
		/// </summary>
		static IntPtr id_getSourceUri;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='getSourceUri' and count(parameter)=0]"
		public virtual unsafe global::Android.Net.Uri SourceUri {
			// The return type is the platform's android.net.Uri class, so the wrapper type is
			// Android.Net.Uri from the platform bindings.
			[Register ("getSourceUri", "()Landroid/net/Uri;", "GetGetSourceUriHandler")]
			get {
				// One-time lookup of the getSourceUri ID.
				if (id_getSourceUri == IntPtr.Zero)
					id_getSourceUri = JNIEnv.GetMethodID (class_ref, "getSourceUri", "()Landroid/net/Uri;");
				// The usual dispatch choice; the returned Uri wrapper takes over the local
				// reference from Java.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallObjectMethod (Handle, id_getSourceUri), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSourceUri", "()Landroid/net/Uri;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the build callback.
		/// </summary>
		static Delegate cb_build;
		#pragma warning disable 0169
		/// <summary>
		/// Connector for the Register attribute on Build, creating the delegate once on the first
		/// request.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Lets a managed subclass that overrides Build serve calls that arrive from the Java side;
		/// the ImageRequest it produces is handed back to Java.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed instance reference; the Java frame keeps ownership.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed ImageRequest becomes a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the build method.
		/// </summary>
		static IntPtr id_build;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/facebook/imagepipeline/request/ImageRequest;", "GetBuildHandler")]
		public unsafe virtual global::Com.Facebook.Imagepipeline.Request.ImageRequest Build ()
		{
			// Looks up build on class_ref the first time only.
			if (id_build == IntPtr.Zero)
				id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/facebook/imagepipeline/request/ImageRequest;");
			// Build returns what the Java build method returns, wrapped as an ImageRequest; a
			// managed subclass that calls base.Build goes through the nonvirtual branch, so Java's
			// own build runs rather than the override again. A Java exception thrown by build
			// surfaces on the managed side from these calls.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/facebook/imagepipeline/request/ImageRequest;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the disableDiskCache callback.
		/// </summary>
		static Delegate cb_disableDiskCache;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once; its signature returns a handle because
		/// disableDiskCache returns a builder.
		/// </summary>
		static Delegate GetDisableDiskCacheHandler ()
		{
			if (cb_disableDiskCache == null)
				cb_disableDiskCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DisableDiskCache);
			return cb_disableDiskCache;
		}

		/// <summary>
		/// Called by Java when DisableDiskCache is overridden in managed code; the builder returned
		/// by the override goes back to Java.
		/// </summary>
		static IntPtr n_DisableDiskCache (IntPtr jnienv, IntPtr native__this)
		{
			// native__this stays owned by the Java frame.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned builder is converted into a Java-owned local reference.
			return JNIEnv.ToLocalJniHandle (__this.DisableDiskCache ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for disableDiskCache.
		/// </summary>
		static IntPtr id_disableDiskCache;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='disableDiskCache' and count(parameter)=0]"
		[Register ("disableDiskCache", "()Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetDisableDiskCacheHandler")]
		public unsafe virtual global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder DisableDiskCache ()
		{
			// Deferred lookup, then reuse.
			if (id_disableDiskCache == IntPtr.Zero)
				id_disableDiskCache = JNIEnv.GetMethodID (class_ref, "disableDiskCache", "()Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// The result is the builder that Java returns, so calls can be chained; when it is the
			// same Java object as this one, GetObject resolves it to the existing managed peer
			// instead of creating a second one.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_disableDiskCache), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disableDiskCache", "()Lcom/facebook/imagepipeline/request/ImageRequestBuilder;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached static method ID for fromRequest; the long name encodes the parameter type so
		/// that overloads would not share a field.
		/// </summary>
		static IntPtr id_fromRequest_Lcom_facebook_imagepipeline_request_ImageRequest_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='fromRequest' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.request.ImageRequest']]"
		[Register ("fromRequest", "(Lcom/facebook/imagepipeline/request/ImageRequest;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "")]
		public static unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder FromRequest (global::Com.Facebook.Imagepipeline.Request.ImageRequest p0)
		{
			// GetStaticMethodID is used because fromRequest is a Java static method; the Register
			// attribute names no connector, since a static method cannot be overridden and so
			// needs no callback.
			if (id_fromRequest_Lcom_facebook_imagepipeline_request_ImageRequest_ == IntPtr.Zero)
				id_fromRequest_Lcom_facebook_imagepipeline_request_ImageRequest_ = JNIEnv.GetStaticMethodID (class_ref, "fromRequest", "(Lcom/facebook/imagepipeline/request/ImageRequest;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// The JNI argument array lives on the stack for this call only, so it needs no
			// cleanup; this is why the method is marked unsafe.
			JValue* __args = stackalloc JValue [1];
			// The JValue takes the Java handle of the managed request, so a null request reaches
			// Java as a null reference.
			__args [0] = new JValue (p0);
			// CallStaticObjectMethod runs against the class rather than an instance, so there is
			// no virtual-or-nonvirtual choice here; the new builder's local reference is taken
			// over by its wrapper.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromRequest_Lcom_facebook_imagepipeline_request_ImageRequest_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_newBuilderWithResourceId_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='newBuilderWithResourceId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("newBuilderWithResourceId", "(I)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "")]
		public static unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder NewBuilderWithResourceId (int p0)
		{
			// One-time lookup of the static method on class_ref.
			if (id_newBuilderWithResourceId_I == IntPtr.Zero)
				id_newBuilderWithResourceId_I = JNIEnv.GetStaticMethodID (class_ref, "newBuilderWithResourceId", "(I)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Stack-allocated space for the single argument.
			JValue* __args = stackalloc JValue [1];
			// The int is passed as a primitive JValue, so no reference is created and nothing
			// needs deleting afterwards.
			__args [0] = new JValue (p0);
			// The result is a new builder created on the Java side, wrapped with the local
			// reference transferred to it.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newBuilderWithResourceId_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached static method ID for newBuilderWithSource, taking a platform Uri.
		/// </summary>
		static IntPtr id_newBuilderWithSource_Landroid_net_Uri_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='newBuilderWithSource' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("newBuilderWithSource", "(Landroid/net/Uri;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "")]
		public static unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder NewBuilderWithSource (global::Android.Net.Uri p0)
		{
			// Looks the static method up once and reuses the ID afterwards.
			if (id_newBuilderWithSource_Landroid_net_Uri_ == IntPtr.Zero)
				id_newBuilderWithSource_Landroid_net_Uri_ = JNIEnv.GetStaticMethodID (class_ref, "newBuilderWithSource", "(Landroid/net/Uri;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Argument array on the stack for this single call.
			JValue* __args = stackalloc JValue [1];
			// The Uri's existing handle is passed; the JValue does not create a new reference, so
			// there is nothing to delete afterwards.
			__args [0] = new JValue (p0);
			// Static call on class_ref; the returned builder's reference passes to its wrapper.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newBuilderWithSource_Landroid_net_Uri_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the setAutoRotateEnabled callback.
		/// </summary>
		static Delegate cb_setAutoRotateEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type has a bool in the middle because the Java method takes a boolean
		/// argument and returns a builder handle.
		/// </summary>
		static Delegate GetSetAutoRotateEnabled_ZHandler ()
		{
			if (cb_setAutoRotateEnabled_Z == null)
				cb_setAutoRotateEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetAutoRotateEnabled_Z);
			return cb_setAutoRotateEnabled_Z;
		}

		/// <summary>
		/// Java calls this for managed overrides of SetAutoRotateEnabled; p0 arrives as a
		/// primitive, so no argument wrapping is needed.
		/// </summary>
		static IntPtr n_SetAutoRotateEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The builder returned by the override goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetAutoRotateEnabled (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setAutoRotateEnabled; the Z suffix is the JNI code for its boolean
		/// parameter.
		/// </summary>
		static IntPtr id_setAutoRotateEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setAutoRotateEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Obsolete ("deprecated")]
		[Register ("setAutoRotateEnabled", "(Z)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetAutoRotateEnabled_ZHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetAutoRotateEnabled (bool p0)
		{
			// One-time lookup of the setter ID.
			if (id_setAutoRotateEnabled_Z == IntPtr.Zero)
				id_setAutoRotateEnabled_Z = JNIEnv.GetMethodID (class_ref, "setAutoRotateEnabled", "(Z)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Marked Obsolete, so managed callers get a compiler warning, but the call still
			// reaches the Java method; the argument array holds the single boolean on the stack.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A virtual call for an exact wrapper type, a nonvirtual call on ThresholdClass
			// otherwise; the returned builder is wrapped like the results of the other chained
			// setters.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setAutoRotateEnabled_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoRotateEnabled", "(Z)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the setBytesRange callback.
		/// </summary>
		static Delegate cb_setBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once; three IntPtr inputs cover the JNI environment, the
		/// instance and the BytesRange argument.
		/// </summary>
		static Delegate GetSetBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_Handler ()
		{
			if (cb_setBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_ == null)
				cb_setBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_);
			return cb_setBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_;
		}

		/// <summary>
		/// Java-to-managed path for managed overrides of SetBytesRange; the Java argument has to be
		/// wrapped before the override can see it.
		/// </summary>
		static IntPtr n_SetBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the Java caller as well, so the wrapper made for
			// it is not given ownership.
			global::Com.Facebook.Imagepipeline.Common.BytesRange p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.BytesRange> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The builder returned by the override becomes a Java-owned local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetBytesRange (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setBytesRange.
		/// </summary>
		static IntPtr id_setBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setBytesRange' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.common.BytesRange']]"
		[Register ("setBytesRange", "(Lcom/facebook/imagepipeline/common/BytesRange;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetBytesRange (global::Com.Facebook.Imagepipeline.Common.BytesRange p0)
		{
			// The ID is looked up the first time the setter is used.
			if (id_setBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_ == IntPtr.Zero)
				id_setBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_ = JNIEnv.GetMethodID (class_ref, "setBytesRange", "(Lcom/facebook/imagepipeline/common/BytesRange;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Single-entry argument array on the stack.
			JValue* __args = stackalloc JValue [1];
			// Passes the BytesRange's Java handle; a null argument reaches Java as a null
			// reference.
			__args [0] = new JValue (p0);
			// Holding the result in a local before returning does not change the outcome compared
			// with returning directly, as the boolean setters do.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setBytesRange_Lcom_facebook_imagepipeline_common_BytesRange_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBytesRange", "(Lcom/facebook/imagepipeline/common/BytesRange;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			// Returns the builder Java handed back, ready for further chained calls.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the setCacheChoice callback.
		/// </summary>
		static Delegate cb_setCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on the first request and caches it.
		/// </summary>
		static Delegate GetSetCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_Handler ()
		{
			if (cb_setCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_ == null)
				cb_setCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_);
			return cb_setCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_;
		}

		/// <summary>
		/// Called from Java for managed overrides of SetCacheChoice.
		/// </summary>
		static IntPtr n_SetCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming CacheChoice without taking over the Java caller's reference.
			global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns the override's builder to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetCacheChoice (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setCacheChoice.
		/// </summary>
		static IntPtr id_setCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setCacheChoice' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.request.ImageRequest.CacheChoice']]"
		[Register ("setCacheChoice", "(Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetCacheChoice (global::Com.Facebook.Imagepipeline.Request.ImageRequest.CacheChoice p0)
		{
			// The descriptor's parameter uses the nested-type dollar form,
			// ImageRequest$CacheChoice.
			if (id_setCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_ == IntPtr.Zero)
				id_setCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_ = JNIEnv.GetMethodID (class_ref, "setCacheChoice", "(Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Stack-allocated argument array.
			JValue* __args = stackalloc JValue [1];
			// Passes the CacheChoice handle, or a null reference if p0 is null.
			__args [0] = new JValue (p0);
			// Result slot filled by whichever dispatch branch runs.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setCacheChoice_Lcom_facebook_imagepipeline_request_ImageRequest_CacheChoice_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCacheChoice", "(Lcom/facebook/imagepipeline/request/ImageRequest$CacheChoice;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			// The builder returned from Java, wrapped with its reference transferred.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the setImageDecodeOptions callback.
		/// </summary>
		static Delegate cb_setImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once and reuses it.
		/// </summary>
		static Delegate GetSetImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_Handler ()
		{
			if (cb_setImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_ == null)
				cb_setImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_);
			return cb_setImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_;
		}

		/// <summary>
		/// Java-to-managed path for managed overrides of SetImageDecodeOptions.
		/// </summary>
		static IntPtr n_SetImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument wrapper borrows Java's reference rather than owning it.
			global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's builder is returned to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetImageDecodeOptions (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setImageDecodeOptions.
		/// </summary>
		static IntPtr id_setImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setImageDecodeOptions' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.common.ImageDecodeOptions']]"
		[Register ("setImageDecodeOptions", "(Lcom/facebook/imagepipeline/common/ImageDecodeOptions;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetImageDecodeOptions (global::Com.Facebook.Imagepipeline.Common.ImageDecodeOptions p0)
		{
			// Deferred one-time method lookup.
			if (id_setImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_ == IntPtr.Zero)
				id_setImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_ = JNIEnv.GetMethodID (class_ref, "setImageDecodeOptions", "(Lcom/facebook/imagepipeline/common/ImageDecodeOptions;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Argument space on the stack for the one parameter.
			JValue* __args = stackalloc JValue [1];
			// Wraps the options object's handle as the JNI argument.
			__args [0] = new JValue (p0);
			// Result holder set by the dispatch below.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setImageDecodeOptions_Lcom_facebook_imagepipeline_common_ImageDecodeOptions_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setImageDecodeOptions", "(Lcom/facebook/imagepipeline/common/ImageDecodeOptions;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			// Returns the chained builder.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the setLocalThumbnailPreviewsEnabled callback.
		/// </summary>
		static Delegate cb_setLocalThumbnailPreviewsEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type carries a bool argument, matching the Java boolean parameter.
		/// </summary>
		static Delegate GetSetLocalThumbnailPreviewsEnabled_ZHandler ()
		{
			if (cb_setLocalThumbnailPreviewsEnabled_Z == null)
				cb_setLocalThumbnailPreviewsEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetLocalThumbnailPreviewsEnabled_Z);
			return cb_setLocalThumbnailPreviewsEnabled_Z;
		}

		/// <summary>
		/// Invoked by Java when SetLocalThumbnailPreviewsEnabled is overridden in managed code.
		/// </summary>
		static IntPtr n_SetLocalThumbnailPreviewsEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned builder goes to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetLocalThumbnailPreviewsEnabled (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setLocalThumbnailPreviewsEnabled.
		/// </summary>
		static IntPtr id_setLocalThumbnailPreviewsEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setLocalThumbnailPreviewsEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setLocalThumbnailPreviewsEnabled", "(Z)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetLocalThumbnailPreviewsEnabled_ZHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetLocalThumbnailPreviewsEnabled (bool p0)
		{
			// Looked up only while the cached ID is zero.
			if (id_setLocalThumbnailPreviewsEnabled_Z == IntPtr.Zero)
				id_setLocalThumbnailPreviewsEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLocalThumbnailPreviewsEnabled", "(Z)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// One-slot argument array on the stack.
			JValue* __args = stackalloc JValue [1];
			// The boolean travels as a primitive JValue, with no reference to release.
			__args [0] = new JValue (p0);
			// Dispatch by ThresholdType, with the builder result wrapped as in the other setters.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setLocalThumbnailPreviewsEnabled_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLocalThumbnailPreviewsEnabled", "(Z)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the setLowestPermittedRequestLevel callback.
		/// </summary>
		static Delegate cb_setLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on the first request and caches it.
		/// </summary>
		static Delegate GetSetLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_Handler ()
		{
			if (cb_setLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_ == null)
				cb_setLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_);
			return cb_setLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_;
		}

		/// <summary>
		/// Java-to-managed path for managed overrides of SetLowestPermittedRequestLevel.
		/// </summary>
		static IntPtr n_SetLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the RequestLevel argument while leaving its reference owned by Java.
			global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Hands the override's builder back to Java.
			return JNIEnv.ToLocalJniHandle (__this.SetLowestPermittedRequestLevel (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setLowestPermittedRequestLevel.
		/// </summary>
		static IntPtr id_setLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setLowestPermittedRequestLevel' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.request.ImageRequest.RequestLevel']]"
		[Register ("setLowestPermittedRequestLevel", "(Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetLowestPermittedRequestLevel (global::Com.Facebook.Imagepipeline.Request.ImageRequest.RequestLevel p0)
		{
			// The parameter descriptor names the nested RequestLevel type with the dollar form.
			if (id_setLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_ == IntPtr.Zero)
				id_setLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_ = JNIEnv.GetMethodID (class_ref, "setLowestPermittedRequestLevel", "(Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Argument array allocated on the stack for this call.
			JValue* __args = stackalloc JValue [1];
			// Uses the RequestLevel's handle as the argument.
			__args [0] = new JValue (p0);
			// Result slot for the dispatch branch.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setLowestPermittedRequestLevel_Lcom_facebook_imagepipeline_request_ImageRequest_RequestLevel_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLowestPermittedRequestLevel", "(Lcom/facebook/imagepipeline/request/ImageRequest$RequestLevel;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			// Returns the builder produced on the Java side.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the setMediaVariations callback.
		/// </summary>
		static Delegate cb_setMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once.
		/// </summary>
		static Delegate GetSetMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_Handler ()
		{
			if (cb_setMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_ == null)
				cb_setMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_);
			return cb_setMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_;
		}

		/// <summary>
		/// Called by Java for managed overrides of SetMediaVariations.
		/// </summary>
		static IntPtr n_SetMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The MediaVariations argument is wrapped with DoNotTransfer, so Java keeps ownership.
			global::Com.Facebook.Imagepipeline.Request.MediaVariations p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.MediaVariations> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's builder is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetMediaVariations (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setMediaVariations.
		/// </summary>
		static IntPtr id_setMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setMediaVariations' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.request.MediaVariations']]"
		[Register ("setMediaVariations", "(Lcom/facebook/imagepipeline/request/MediaVariations;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetMediaVariations (global::Com.Facebook.Imagepipeline.Request.MediaVariations p0)
		{
			// One-time method lookup.
			if (id_setMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_ == IntPtr.Zero)
				id_setMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_ = JNIEnv.GetMethodID (class_ref, "setMediaVariations", "(Lcom/facebook/imagepipeline/request/MediaVariations;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Stack-based argument array.
			JValue* __args = stackalloc JValue [1];
			// Passes the MediaVariations handle.
			__args [0] = new JValue (p0);
			// Holds the wrapped result from either branch.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setMediaVariations_Lcom_facebook_imagepipeline_request_MediaVariations_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMediaVariations", "(Lcom/facebook/imagepipeline/request/MediaVariations;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			// Returns the chained builder.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the setMediaVariationsForMediaId callback.
		/// </summary>
		static Delegate cb_setMediaVariationsForMediaId_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on the first request; the middle IntPtr carries a Java
		/// string reference.
		/// </summary>
		static Delegate GetSetMediaVariationsForMediaId_Ljava_lang_String_Handler ()
		{
			if (cb_setMediaVariationsForMediaId_Ljava_lang_String_ == null)
				cb_setMediaVariationsForMediaId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMediaVariationsForMediaId_Ljava_lang_String_);
			return cb_setMediaVariationsForMediaId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for managed overrides of SetMediaVariationsForMediaId; unlike the
		/// object setters, the argument must become a managed string.
		/// </summary>
		static IntPtr n_SetMediaVariationsForMediaId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string's characters into a managed string; DoNotTransfer
			// leaves the Java string reference to its caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's builder is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetMediaVariationsForMediaId (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setMediaVariationsForMediaId.
		/// </summary>
		static IntPtr id_setMediaVariationsForMediaId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setMediaVariationsForMediaId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setMediaVariationsForMediaId", "(Ljava/lang/String;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetMediaVariationsForMediaId_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetMediaVariationsForMediaId (string p0)
		{
			// Looks the method up once; the descriptor takes a java.lang.String.
			if (id_setMediaVariationsForMediaId_Ljava_lang_String_ == IntPtr.Zero)
				id_setMediaVariationsForMediaId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMediaVariationsForMediaId", "(Ljava/lang/String;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// A managed string has no Java handle, so a new Java string is created here; this
			// method owns its local reference until the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The try block guarantees that the string reference is released even when the Java
			// call throws and the exception surfaces on the managed side.
			try {
				// Argument array on the stack, holding the new string's reference.
				JValue* __args = stackalloc JValue [1];
				// Passes the Java string created above rather than the managed string.
				__args [0] = new JValue (native_p0);
				// Result slot for the dispatch branch.
				global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setMediaVariationsForMediaId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMediaVariationsForMediaId", "(Ljava/lang/String;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
				// The value is returned only after the finally block has run, so the string
				// reference is gone before the caller continues.
				return __ret;
			} finally {
				// Deletes the local reference created by NewString; without this, each call would
				// leave a reference in the current JNI frame until the frame ends.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the setProgressiveRenderingEnabled callback.
		/// </summary>
		static Delegate cb_setProgressiveRenderingEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for the boolean-argument callback once.
		/// </summary>
		static Delegate GetSetProgressiveRenderingEnabled_ZHandler ()
		{
			if (cb_setProgressiveRenderingEnabled_Z == null)
				cb_setProgressiveRenderingEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetProgressiveRenderingEnabled_Z);
			return cb_setProgressiveRenderingEnabled_Z;
		}

		/// <summary>
		/// Invoked by Java for managed overrides of SetProgressiveRenderingEnabled.
		/// </summary>
		static IntPtr n_SetProgressiveRenderingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's builder as a Java-owned local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetProgressiveRenderingEnabled (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setProgressiveRenderingEnabled.
		/// </summary>
		static IntPtr id_setProgressiveRenderingEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setProgressiveRenderingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setProgressiveRenderingEnabled", "(Z)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetProgressiveRenderingEnabled_ZHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetProgressiveRenderingEnabled (bool p0)
		{
			// Deferred one-time lookup.
			if (id_setProgressiveRenderingEnabled_Z == IntPtr.Zero)
				id_setProgressiveRenderingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setProgressiveRenderingEnabled", "(Z)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Stack argument array holding one boolean.
			JValue* __args = stackalloc JValue [1];
			// A primitive argument, so there is no reference to free afterwards.
			__args [0] = new JValue (p0);
			// The usual ThresholdType dispatch, returning the wrapped builder directly.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setProgressiveRenderingEnabled_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProgressiveRenderingEnabled", "(Z)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the setRequestPriority callback.
		/// </summary>
		static Delegate cb_setRequestPriority_Lcom_facebook_imagepipeline_common_Priority_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on the first request and caches it.
		/// </summary>
		static Delegate GetSetRequestPriority_Lcom_facebook_imagepipeline_common_Priority_Handler ()
		{
			if (cb_setRequestPriority_Lcom_facebook_imagepipeline_common_Priority_ == null)
				cb_setRequestPriority_Lcom_facebook_imagepipeline_common_Priority_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRequestPriority_Lcom_facebook_imagepipeline_common_Priority_);
			return cb_setRequestPriority_Lcom_facebook_imagepipeline_common_Priority_;
		}

		/// <summary>
		/// Java-to-managed path for managed overrides of SetRequestPriority.
		/// </summary>
		static IntPtr n_SetRequestPriority_Lcom_facebook_imagepipeline_common_Priority_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Priority argument without taking over Java's reference.
			global::Com.Facebook.Imagepipeline.Common.Priority p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.Priority> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's builder goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetRequestPriority (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setRequestPriority.
		/// </summary>
		static IntPtr id_setRequestPriority_Lcom_facebook_imagepipeline_common_Priority_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setRequestPriority' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.common.Priority']]"
		[Register ("setRequestPriority", "(Lcom/facebook/imagepipeline/common/Priority;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetRequestPriority_Lcom_facebook_imagepipeline_common_Priority_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetRequestPriority (global::Com.Facebook.Imagepipeline.Common.Priority p0)
		{
			// One-time lookup against class_ref.
			if (id_setRequestPriority_Lcom_facebook_imagepipeline_common_Priority_ == IntPtr.Zero)
				id_setRequestPriority_Lcom_facebook_imagepipeline_common_Priority_ = JNIEnv.GetMethodID (class_ref, "setRequestPriority", "(Lcom/facebook/imagepipeline/common/Priority;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Argument array on the stack.
			JValue* __args = stackalloc JValue [1];
			// Passes the Priority handle.
			__args [0] = new JValue (p0);
			// Result slot filled by the branch below.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setRequestPriority_Lcom_facebook_imagepipeline_common_Priority_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestPriority", "(Lcom/facebook/imagepipeline/common/Priority;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			// Returns the chained builder.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the setResizeOptions callback.
		/// </summary>
		static Delegate cb_setResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once and reuses it.
		/// </summary>
		static Delegate GetSetResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_Handler ()
		{
			if (cb_setResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_ == null)
				cb_setResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_);
			return cb_setResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_;
		}

		/// <summary>
		/// Called by Java for managed overrides of SetResizeOptions.
		/// </summary>
		static IntPtr n_SetResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ResizeOptions wrapper borrows the argument reference from Java.
			global::Com.Facebook.Imagepipeline.Common.ResizeOptions p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.ResizeOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns the override's builder to Java.
			return JNIEnv.ToLocalJniHandle (__this.SetResizeOptions (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setResizeOptions.
		/// </summary>
		static IntPtr id_setResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setResizeOptions' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.common.ResizeOptions']]"
		[Register ("setResizeOptions", "(Lcom/facebook/imagepipeline/common/ResizeOptions;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetResizeOptions (global::Com.Facebook.Imagepipeline.Common.ResizeOptions p0)
		{
			// Deferred method lookup, done once.
			if (id_setResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_ == IntPtr.Zero)
				id_setResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_ = JNIEnv.GetMethodID (class_ref, "setResizeOptions", "(Lcom/facebook/imagepipeline/common/ResizeOptions;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Stack-allocated argument array.
			JValue* __args = stackalloc JValue [1];
			// Passes the ResizeOptions handle, or a null reference for null.
			__args [0] = new JValue (p0);
			// Holds the wrapped result.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setResizeOptions_Lcom_facebook_imagepipeline_common_ResizeOptions_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResizeOptions", "(Lcom/facebook/imagepipeline/common/ResizeOptions;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			// Returns the builder produced on the Java side.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the setRotationOptions callback.
		/// </summary>
		static Delegate cb_setRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once, on the first request.
		/// </summary>
		static Delegate GetSetRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_Handler ()
		{
			if (cb_setRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_ == null)
				cb_setRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_);
			return cb_setRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_;
		}

		/// <summary>
		/// Java-to-managed path for managed overrides of SetRotationOptions.
		/// </summary>
		static IntPtr n_SetRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the RotationOptions argument with DoNotTransfer, leaving ownership with Java.
			global::Com.Facebook.Imagepipeline.Common.RotationOptions p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Common.RotationOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's builder is passed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetRotationOptions (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setRotationOptions.
		/// </summary>
		static IntPtr id_setRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setRotationOptions' and count(parameter)=1 and parameter[1][@type='com.facebook.imagepipeline.common.RotationOptions']]"
		[Register ("setRotationOptions", "(Lcom/facebook/imagepipeline/common/RotationOptions;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetRotationOptions (global::Com.Facebook.Imagepipeline.Common.RotationOptions p0)
		{
			// One-time lookup of the setter.
			if (id_setRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_ == IntPtr.Zero)
				id_setRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_ = JNIEnv.GetMethodID (class_ref, "setRotationOptions", "(Lcom/facebook/imagepipeline/common/RotationOptions;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Argument array on the stack.
			JValue* __args = stackalloc JValue [1];
			// Passes the RotationOptions handle.
			__args [0] = new JValue (p0);
			// Result slot for the dispatch.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setRotationOptions_Lcom_facebook_imagepipeline_common_RotationOptions_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRotationOptions", "(Lcom/facebook/imagepipeline/common/RotationOptions;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			// Returns the chained builder.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the setSource callback.
		/// </summary>
		static Delegate cb_setSource_Landroid_net_Uri_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once; the argument is a platform Uri handle.
		/// </summary>
		static Delegate GetSetSource_Landroid_net_Uri_Handler ()
		{
			if (cb_setSource_Landroid_net_Uri_ == null)
				cb_setSource_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSource_Landroid_net_Uri_);
			return cb_setSource_Landroid_net_Uri_;
		}

		/// <summary>
		/// Invoked by Java when SetSource is overridden in managed code.
		/// </summary>
		static IntPtr n_SetSource_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Uri as a platform Android.Net.Uri without taking ownership.
			global::Android.Net.Uri p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns the override's builder to Java.
			return JNIEnv.ToLocalJniHandle (__this.SetSource (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setSource.
		/// </summary>
		static IntPtr id_setSource_Landroid_net_Uri_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='setSource' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("setSource", "(Landroid/net/Uri;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;", "GetSetSource_Landroid_net_Uri_Handler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder SetSource (global::Android.Net.Uri p0)
		{
			// Deferred one-time lookup against class_ref.
			if (id_setSource_Landroid_net_Uri_ == IntPtr.Zero)
				id_setSource_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "setSource", "(Landroid/net/Uri;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;");
			// Stack-allocated argument array.
			JValue* __args = stackalloc JValue [1];
			// Passes the Uri's handle as the single argument.
			__args [0] = new JValue (p0);
			// Result slot set by the branch below.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_setSource_Landroid_net_Uri_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSource", "(Landroid/net/Uri;)Lcom/facebook/imagepipeline/request/ImageRequestBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
			// Returns the builder Java handed back.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the validate callback.
		/// </summary>
		static Delegate cb_validate;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is an Action because validate returns void, so the callback sends nothing
		/// back to Java.
		/// </summary>
		static Delegate GetValidateHandler ()
		{
			if (cb_validate == null)
				cb_validate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Validate);
			return cb_validate;
		}

		/// <summary>
		/// Lets Java's call to validate reach a managed override of Validate; if the override
		/// throws, the wrapper built by CreateDelegate handles the exception at the JNI boundary.
		/// </summary>
		static void n_Validate (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed instance reference, as in the other callbacks.
			global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed override; it has no result to convert.
			__this.Validate ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the validate method.
		/// </summary>
		static IntPtr id_validate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder']/method[@name='validate' and count(parameter)=0]"
		[Register ("validate", "()V", "GetValidateHandler")]
		protected unsafe virtual void Validate ()
		{
			// Validate is protected, so only subclasses can call it directly from managed code;
			// the ID is looked up on first use.
			if (id_validate == IntPtr.Zero)
				id_validate = JNIEnv.GetMethodID (class_ref, "validate", "()V");
			// The descriptor ()V means no arguments and no result. The same virtual-or-nonvirtual
			// rule applies, so an override that calls base.Validate runs the Java body instead of
			// re-entering itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_validate);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "()V"));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder.BuilderException']"
		[Register ("com/facebook/imagepipeline/request/ImageRequestBuilder$BuilderException", DoNotGenerateAcw=true)]
		public class BuilderException : global::Java.Lang.RuntimeException {

			/// <summary>
			/// Cached JNI class reference for the nested exception type, separate from the outer
			/// class's field of the same name.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested Java class, whose JNI name uses the dollar form
			/// ImageRequestBuilder$BuilderException, on first use.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// FindClass fills java_class_handle on the first call and reuses it
					// afterwards.
					return JNIEnv.FindClass ("com/facebook/imagepipeline/request/ImageRequestBuilder$BuilderException", ref java_class_handle);
				}
			}

			/// <summary>
			/// Gives the exception wrapper its own Java class for any nonvirtual dispatch.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The managed type compared with GetType() to detect managed subclasses of this
			/// exception.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (BuilderException); }
			}

			/// <summary>
			/// Wraps an existing Java exception object, for example one thrown on the Java side and
			/// surfaced to managed code.
			/// </summary>
			protected BuilderException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID of the Java constructor that takes a message string.
			/// </summary>
			static IntPtr id_ctor_Ljava_lang_String_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.imagepipeline.request']/class[@name='ImageRequestBuilder.BuilderException']/constructor[@name='ImageRequestBuilder.BuilderException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe BuilderException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base call attaches no handle, so a non-zero Handle here means a Java object
				// was already bound to this instance; the constructor then returns and creates
				// nothing further.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// The managed message needs a Java string; this method owns its local reference
				// until the finally block deletes it.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The try block releases the message string even if creating the Java object
				// fails.
				try {
					// Argument array on the stack holding the message reference.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// A managed subclass has its own Java peer class, so the instance is created
					// from GetType() and the constructor signature instead of from class_ref; this
					// makes the Java object the subclass's peer type.
					if (GetType () != typeof (BuilderException)) {
						// StartCreateInstance allocates the Java object, and SetHandle binds it to
						// this managed instance before the Java constructor body runs, so
						// callbacks made during construction can find this peer.
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
						// Runs the Java constructor with the message on the object already bound
						// above; the return skips the direct-type path below.
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Ljava/lang/String;)V", __args);
						return;
					}

					// For the exact BuilderException type, the constructor ID is looked up once
					// and cached.
					if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
						id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
					// The same two-step creation, now against the nested class itself, takes over
					// the new local reference as this object's handle.
					SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
					// Runs the String constructor on the allocated object, so the Java exception
					// carries the managed message.
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
				} finally {
					// Deletes the message string's local reference; the constructed exception
					// keeps whatever it needs from the string on the Java side.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
