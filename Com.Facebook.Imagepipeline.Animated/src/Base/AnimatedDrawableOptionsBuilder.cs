/*
 * Wraps a Java builder class for animated drawable options so C# code can create one, read three
 * boolean settings and one int setting, change them through chained setters, and call Build to get
 * an options object. Each property or method looks up its JNI method ID once, keeps it in a static
 * field, and then calls Java. When the runtime type is exactly this class, the call is virtual.
 * When the runtime type is a C# subclass, the call is nonvirtual, aimed at this class's Java
 * implementation. Each member also has a static n_ callback and a cached delegate getter, named in
 * its Register attribute, so Java can call C# overrides; the callbacks find the managed wrapper
 * and forward to the virtual member.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Animated.Base
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptionsBuilder']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder", DoNotGenerateAcw=true)]
	public class AnimatedDrawableOptionsBuilder : global::Java.Lang.Object {


		/// <summary>
		/// Holds the Java class reference that FindClass fills in on first use; it stays
		/// IntPtr.Zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The handle field is passed by ref so the lookup happens once and every later read reuses
		/// the cached reference; new hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder", ref java_class_handle);
			}
		}

		/// <summary>
		/// Every member compares GetType() against ThresholdType and, on a mismatch, uses this
		/// class reference for nonvirtual dispatch and a fresh method lookup.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AnimatedDrawableOptionsBuilder); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides whether this
		/// wrapper takes over the reference it is given.
		/// </summary>
		protected AnimatedDrawableOptionsBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, cached only on the exact-type path below
		/// and shared by all instances.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptionsBuilder']/constructor[@name='AnimatedDrawableOptionsBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AnimatedDrawableOptionsBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object is attached to this wrapper, so creating
			// another would leave two Java objects for one C# instance.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the instance is created from the managed type rather than from
			// class_ref, so the Java object can route overridden calls back to the subclass.
			if (GetType () != typeof (AnimatedDrawableOptionsBuilder)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and the constructor call are separate steps so SetHandle binds the
				// wrapper before the Java constructor runs, in case that constructor calls back
				// into overridden members.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Exact-type path: the constructor ID is looked up on the first construction and
			// reused after that.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef makes this wrapper the owner of the local reference JNI returned,
			// so it is not released or leaked separately.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Caches the delegate for the Java-to-C# callback so it is built at most once; the getter
		/// below is the connector named in the property's Register attribute.
		/// </summary>
		static Delegate cb_getAllowPrefetching;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetAllowPrefetching in a delegate the runtime can register as the native
		/// implementation of the Java getter.
		/// </summary>
		static Delegate GetGetAllowPrefetchingHandler ()
		{
			if (cb_getAllowPrefetching == null)
				cb_getAllowPrefetching = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAllowPrefetching);
			return cb_getAllowPrefetching;
		}

		/// <summary>
		/// Entry point from Java: GetObject with DoNotTransfer finds or creates the C# wrapper
		/// without taking over the caller's reference, then reads the virtual property so a
		/// subclass override supplies the answer.
		/// </summary>
		static bool n_GetAllowPrefetching (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AllowPrefetching;
		}
#pragma warning restore 0169
		static IntPtr id_getAllowPrefetching;
		/// <summary>
		/// The JNI signature "()Z" means no arguments and a boolean result.
		/// </summary>
		public virtual unsafe bool AllowPrefetching {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptionsBuilder']/method[@name='getAllowPrefetching' and count(parameter)=0]"
			[Register ("getAllowPrefetching", "()Z", "GetGetAllowPrefetchingHandler")]
			get {
				if (id_getAllowPrefetching == IntPtr.Zero)
					id_getAllowPrefetching = JNIEnv.GetMethodID (class_ref, "getAllowPrefetching", "()Z");
				// Exact type uses a virtual call with the cached ID. A subclass gets a nonvirtual
				// call to this class's Java method, looked up on each call. A virtual call there
				// would reach the Java override, which forwards to the C# override, so a base call
				// from that override could loop.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getAllowPrefetching);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllowPrefetching", "()Z"));
			}
		}

		/// <summary>
		/// Cached callback delegate for the debugging getter, built at most once by the handler
		/// below.
		/// </summary>
		static Delegate cb_getEnableDebugging;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in EnableDebugging's Register attribute; wraps n_GetEnableDebugging on
		/// first request.
		/// </summary>
		static Delegate GetGetEnableDebuggingHandler ()
		{
			if (cb_getEnableDebugging == null)
				cb_getEnableDebugging = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetEnableDebugging);
			return cb_getEnableDebugging;
		}

		/// <summary>
		/// Java-side call into C#: resolves the wrapper without taking ownership and forwards to
		/// the possibly overridden property.
		/// </summary>
		static bool n_GetEnableDebugging (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EnableDebugging;
		}
#pragma warning restore 0169
		static IntPtr id_getEnableDebugging;
		/// <summary>
		/// Same dispatch pattern as AllowPrefetching, against the Java getEnableDebugging method
		/// with signature "()Z".
		/// </summary>
		public virtual unsafe bool EnableDebugging {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptionsBuilder']/method[@name='getEnableDebugging' and count(parameter)=0]"
			[Register ("getEnableDebugging", "()Z", "GetGetEnableDebuggingHandler")]
			get {
				if (id_getEnableDebugging == IntPtr.Zero)
					id_getEnableDebugging = JNIEnv.GetMethodID (class_ref, "getEnableDebugging", "()Z");
				// Virtual call for the exact type; a nonvirtual call on ThresholdClass for
				// subclasses keeps a base call from re-entering the override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getEnableDebugging);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnableDebugging", "()Z"));
			}
		}

		/// <summary>
		/// Cached callback delegate for the keep-all-frames getter.
		/// </summary>
		static Delegate cb_getForceKeepAllFramesInMemory;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_GetForceKeepAllFramesInMemory on the first request and returns
		/// the same one after that.
		/// </summary>
		static Delegate GetGetForceKeepAllFramesInMemoryHandler ()
		{
			if (cb_getForceKeepAllFramesInMemory == null)
				cb_getForceKeepAllFramesInMemory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetForceKeepAllFramesInMemory);
			return cb_getForceKeepAllFramesInMemory;
		}

		/// <summary>
		/// Forwards a Java call to the managed ForceKeepAllFramesInMemory property of the wrapper
		/// for native__this.
		/// </summary>
		static bool n_GetForceKeepAllFramesInMemory (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForceKeepAllFramesInMemory;
		}
#pragma warning restore 0169
		static IntPtr id_getForceKeepAllFramesInMemory;
		/// <summary>
		/// Boolean getter bound to getForceKeepAllFramesInMemory with signature "()Z".
		/// </summary>
		public virtual unsafe bool ForceKeepAllFramesInMemory {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptionsBuilder']/method[@name='getForceKeepAllFramesInMemory' and count(parameter)=0]"
			[Register ("getForceKeepAllFramesInMemory", "()Z", "GetGetForceKeepAllFramesInMemoryHandler")]
			get {
				if (id_getForceKeepAllFramesInMemory == IntPtr.Zero)
					id_getForceKeepAllFramesInMemory = JNIEnv.GetMethodID (class_ref, "getForceKeepAllFramesInMemory", "()Z");
				// Chooses virtual or nonvirtual dispatch by comparing the runtime type with
				// ThresholdType, as in the other getters.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getForceKeepAllFramesInMemory);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getForceKeepAllFramesInMemory", "()Z"));
			}
		}

		/// <summary>
		/// Cached callback delegate for the int getter; its signature returns int instead of bool.
		/// </summary>
		static Delegate cb_getMaximumBytes;
#pragma warning disable 0169
		/// <summary>
		/// Connector for MaximumBytes, creating the Func&lt;IntPtr, IntPtr, int&gt; wrapper once.
		/// </summary>
		static Delegate GetGetMaximumBytesHandler ()
		{
			if (cb_getMaximumBytes == null)
				cb_getMaximumBytes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaximumBytes);
			return cb_getMaximumBytes;
		}

		/// <summary>
		/// Returns the managed property value to Java; the int passes through unchanged as a JNI
		/// int.
		/// </summary>
		static int n_GetMaximumBytes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaximumBytes;
		}
#pragma warning restore 0169
		static IntPtr id_getMaximumBytes;
		/// <summary>
		/// Signature "()I" means no arguments and an int result, so CallIntMethod is used rather
		/// than the boolean variants.
		/// </summary>
		public virtual unsafe int MaximumBytes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptionsBuilder']/method[@name='getMaximumBytes' and count(parameter)=0]"
			[Register ("getMaximumBytes", "()I", "GetGetMaximumBytesHandler")]
			get {
				if (id_getMaximumBytes == IntPtr.Zero)
					id_getMaximumBytes = JNIEnv.GetMethodID (class_ref, "getMaximumBytes", "()I");
				// Same exact-type and subclass split as the boolean getters.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMaximumBytes);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaximumBytes", "()I"));
			}
		}

		/// <summary>
		/// Cached callback delegate for Build, whose result is an object reference rather than a
		/// primitive.
		/// </summary>
		static Delegate cb_build;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Build; the delegate type returns IntPtr because Java expects an object
		/// reference back.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Callback from Java into a possibly overridden Build.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a local JNI reference so it can be returned to
			// Java.
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169
		/// <summary>
		/// Method ID for build, cached after the first exact-type call.
		/// </summary>
		static IntPtr id_build;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptionsBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptions;", "GetBuildHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptions Build ()
		{
			// The return type in the signature must match the Java method exactly, or GetMethodID
			// finds nothing.
			if (id_build == IntPtr.Zero)
				id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptions;");
			// The returned reference is wrapped as AnimatedDrawableOptions with TransferLocalRef,
			// so the wrapper owns the local reference JNI handed back.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptions> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptions> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptions;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for the prefetching setter; its Func takes the boolean argument
		/// and returns the builder reference.
		/// </summary>
		static Delegate cb_setAllowPrefetching_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in SetAllowPrefetching's Register attribute.
		/// </summary>
		static Delegate GetSetAllowPrefetching_ZHandler ()
		{
			if (cb_setAllowPrefetching_Z == null)
				cb_setAllowPrefetching_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetAllowPrefetching_Z);
			return cb_setAllowPrefetching_Z;
		}

		/// <summary>
		/// Runs the managed setter for a Java caller and returns its builder result as a local
		/// reference, keeping chaining working across the boundary.
		/// </summary>
		static IntPtr n_SetAllowPrefetching_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAllowPrefetching (p0));
		}
#pragma warning restore 0169
		/// <summary>
		/// Method ID for setAllowPrefetching(boolean), cached after the first exact-type call.
		/// </summary>
		static IntPtr id_setAllowPrefetching_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptionsBuilder']/method[@name='setAllowPrefetching' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAllowPrefetching", "(Z)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;", "GetSetAllowPrefetching_ZHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder SetAllowPrefetching (bool p0)
		{
			if (id_setAllowPrefetching_Z == IntPtr.Zero)
				id_setAllowPrefetching_Z = JNIEnv.GetMethodID (class_ref, "setAllowPrefetching", "(Z)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;");
			// One JValue slot on the stack holds the single argument for the JNI call; it is only
			// valid during this method, which is enough since the call is synchronous.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The builder Java returns is wrapped again via GetObject, so chaining follows
			// whatever object Java returns.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setAllowPrefetching_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAllowPrefetching", "(Z)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for the debugging setter.
		/// </summary>
		static Delegate cb_setEnableDebugging_Z;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate for n_SetEnableDebugging_Z.
		/// </summary>
		static Delegate GetSetEnableDebugging_ZHandler ()
		{
			if (cb_setEnableDebugging_Z == null)
				cb_setEnableDebugging_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetEnableDebugging_Z);
			return cb_setEnableDebugging_Z;
		}

		/// <summary>
		/// Forwards Java's call and boolean argument to the managed setter, then converts its
		/// returned builder for Java.
		/// </summary>
		static IntPtr n_SetEnableDebugging_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetEnableDebugging (p0));
		}
#pragma warning restore 0169
		/// <summary>
		/// Method ID for setEnableDebugging(boolean), filled in on first exact-type use.
		/// </summary>
		static IntPtr id_setEnableDebugging_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptionsBuilder']/method[@name='setEnableDebugging' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnableDebugging", "(Z)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;", "GetSetEnableDebugging_ZHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder SetEnableDebugging (bool p0)
		{
			if (id_setEnableDebugging_Z == IntPtr.Zero)
				id_setEnableDebugging_Z = JNIEnv.GetMethodID (class_ref, "setEnableDebugging", "(Z)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;");
			// Packs the boolean as the single JNI argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Exact type calls virtually with the cached ID; subclasses call this class's Java
			// setter nonvirtually.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setEnableDebugging_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnableDebugging", "(Z)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for the keep-all-frames setter.
		/// </summary>
		static Delegate cb_setForceKeepAllFramesInMemory_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector that builds the delegate once and returns the cached one after that.
		/// </summary>
		static Delegate GetSetForceKeepAllFramesInMemory_ZHandler ()
		{
			if (cb_setForceKeepAllFramesInMemory_Z == null)
				cb_setForceKeepAllFramesInMemory_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetForceKeepAllFramesInMemory_Z);
			return cb_setForceKeepAllFramesInMemory_Z;
		}

		/// <summary>
		/// Java-to-C# bridge for SetForceKeepAllFramesInMemory; the returned builder goes back as a
		/// local reference.
		/// </summary>
		static IntPtr n_SetForceKeepAllFramesInMemory_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetForceKeepAllFramesInMemory (p0));
		}
#pragma warning restore 0169
		/// <summary>
		/// Method ID for setForceKeepAllFramesInMemory(boolean).
		/// </summary>
		static IntPtr id_setForceKeepAllFramesInMemory_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptionsBuilder']/method[@name='setForceKeepAllFramesInMemory' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setForceKeepAllFramesInMemory", "(Z)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;", "GetSetForceKeepAllFramesInMemory_ZHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder SetForceKeepAllFramesInMemory (bool p0)
		{
			if (id_setForceKeepAllFramesInMemory_Z == IntPtr.Zero)
				id_setForceKeepAllFramesInMemory_Z = JNIEnv.GetMethodID (class_ref, "setForceKeepAllFramesInMemory", "(Z)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;");
			// A single stack-allocated argument carries the flag.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Result handling matches the other setters: the returned object is wrapped with
			// TransferLocalRef.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setForceKeepAllFramesInMemory_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForceKeepAllFramesInMemory", "(Z)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for the int setter.
		/// </summary>
		static Delegate cb_setMaximumBytes_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetMaximumBytes; its Func takes an int argument instead of a bool.
		/// </summary>
		static Delegate GetSetMaximumBytes_IHandler ()
		{
			if (cb_setMaximumBytes_I == null)
				cb_setMaximumBytes_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetMaximumBytes_I);
			return cb_setMaximumBytes_I;
		}

		/// <summary>
		/// Passes the int from Java to the managed setter unchanged and returns the resulting
		/// builder.
		/// </summary>
		static IntPtr n_SetMaximumBytes_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetMaximumBytes (p0));
		}
#pragma warning restore 0169
		/// <summary>
		/// Method ID for setMaximumBytes(int); the "(I)" in the signature selects the int overload.
		/// </summary>
		static IntPtr id_setMaximumBytes_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.animated.base']/class[@name='AnimatedDrawableOptionsBuilder']/method[@name='setMaximumBytes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMaximumBytes", "(I)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;", "GetSetMaximumBytes_IHandler")]
		public virtual unsafe global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder SetMaximumBytes (int p0)
		{
			// This setter applies no range check; any int, including zero or a negative one, goes
			// to Java as given.
			if (id_setMaximumBytes_I == IntPtr.Zero)
				id_setMaximumBytes_I = JNIEnv.GetMethodID (class_ref, "setMaximumBytes", "(I)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;");
			// The int argument goes into a single JValue slot.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same dispatch and wrapping as the boolean setters, so SetMaximumBytes can be chained
			// with them before Build.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (JNIEnv.CallObjectMethod  (Handle, id_setMaximumBytes_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Animated.Base.AnimatedDrawableOptionsBuilder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaximumBytes", "(I)Lcom/facebook/imagepipeline/animated/base/AnimatedDrawableOptionsBuilder;"), __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
