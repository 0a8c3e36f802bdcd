/*
 * Binds a Java request-listener class so managed code can call its methods and Java can call
 * managed overrides of them. Calls from managed code go through the public virtual methods: each
 * turns its arguments into JNI values and invokes the Java method, then frees the local references
 * it created. Calls from Java come in through the static n_ methods, which wrap the raw handles
 * and then call the same virtual methods. Method IDs and the callback delegates for both
 * directions are looked up on first use and kept in static fields shared by every instance.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Listener {
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/listener/ForwardingRequestListener", DoNotGenerateAcw=true)]
	public partial class ForwardingRequestListener : global::Java.Lang.Object {
		/// <summary>
		/// Holds the cached JNI reference to the Java class. It starts as IntPtr.Zero and is filled
		/// in by the first FindClass call through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass takes the handle by ref, so only the first read does a real class lookup;
		/// later reads return the stored reference. Every method-ID lookup in this class resolves
		/// against this class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/imagepipeline/listener/ForwardingRequestListener", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose base implementations the non-virtual call path targets when the
		/// instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every method to tell whether the instance is exactly this
		/// class or a managed subclass, which decides how the Java call is dispatched.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ForwardingRequestListener); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this wrapper
		/// takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected ForwardingRequestListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the delegate that Java calls when a managed subclass overrides OnProducerEvent.
		/// Keeping it in a static field keeps it reachable, so the garbage collector cannot reclaim
		/// a delegate that native code may still call.
		/// </summary>
		static Delegate cb_onProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Cached JNI method ID for onProducerEvent. It is zero until the first managed call
		/// resolves it.
		/// </summary>
		static IntPtr id_onProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;

		/// <summary>
		/// Named as the connector in the Register attribute below, so the runtime calls it when it
		/// binds the Java method to managed code. The delegate is created once and reused after
		/// that. A race between two threads would at worst create it twice, and one result would be
		/// kept.
		/// </summary>
		static Delegate GetOnProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_OnProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
			return cb_onProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls. It receives the JNI environment, the Java receiver and three
		/// raw string handles, and forwards them to the managed virtual method.
		/// </summary>
		static void n_OnProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// DoNotTransfer leaves the caller's local reference alone. GetObject returns the
			// managed peer for the receiver, so a subclass override is what runs.
			ForwardingRequestListener __this = global::Java.Lang.Object.GetObject<ForwardingRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string's characters into a managed string. Because
			// ownership is not transferred, the Java handle stays valid for the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// This is a virtual call, so a managed subclass's override handles the event.
			__this.OnProducerEvent (p0, p1, p2);
		}

		/// <summary>
		/// Maps the method to Java's onProducerEvent. In the descriptor, three String parameters
		/// are followed by V, which means the method returns void.
		/// </summary>
		[Register ("onProducerEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProducerEvent (string? p0, string? p1, string? p2)
		{
			// The ID is resolved against class_ref and cached only on the first call. It is used
			// only on the path where the instance is exactly this class.
			if (id_onProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProducerEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Each NewString creates a JNI local reference to a new Java string. Example: three
			// arguments give three references, all freed in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// The argument array lives on the stack with one slot for each Java parameter. It
				// is valid only for this call, and Java does not keep it.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// If the instance is exactly this type, a normal virtual call lets Java pick the
				// method. If it is a subclass, the call is made non-virtually to ThresholdClass's
				// implementation. Example: a subclass override that calls base.OnProducerEvent
				// reaches the Java base method instead of being sent back into the override again.
				// On this path the method ID is looked up on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onProducerEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProducerEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// The finally block frees the local references even if the Java call throws.
				// Without it, repeated calls would fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Callback delegate for onProducerFinishWithCancellation. It follows the same caching rule
		/// as the other cb_ fields.
		/// </summary>
		static Delegate cb_onProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		/// <summary>
		/// Cached method ID for the (String, String, Map) overload that returns void.
		/// </summary>
		static IntPtr id_onProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;

		/// <summary>
		/// Connector named in the Register attribute. It creates the delegate once and returns the
		/// same one on later calls.
		/// </summary>
		static Delegate GetOnProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_onProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_onProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_OnProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_));
			return cb_onProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed entry. Its third handle is a java.util.Map instead of a string.
		/// </summary>
		static void n_OnProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			ForwardingRequestListener __this = global::Java.Lang.Object.GetObject<ForwardingRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle wraps the Java Map as a string-to-string IDictionary without taking
			// ownership of the handle. The declared type allows the result to be null.
			global::System.Collections.Generic.IDictionary<string, string>? p2 = JavaDictionary<string, string>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnProducerFinishWithCancellation (p0, p1, p2);
		}

		/// <summary>
		/// Connects onProducerFinishWithCancellation. The third parameter in the descriptor is
		/// java/util/Map.
		/// </summary>
		[Register ("onProducerFinishWithCancellation", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "GetOnProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void OnProducerFinishWithCancellation (string? p0, string? p1, global::System.Collections.Generic.IDictionary<string, string>? p2)
		{
			// Resolves the method ID once and reuses it for virtual calls afterwards.
			if (id_onProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_onProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "onProducerFinishWithCancellation", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V");
			// Local references for the two string arguments. Both are freed in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// ToLocalJniHandle turns the managed dictionary into a local reference to a Java Map.
			// Like the strings, this reference is freed in the finally block.
			IntPtr native_p2 = JavaDictionary<string, string>.ToLocalJniHandle (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// Uses the same dispatch rule as OnProducerEvent: virtual for the exact type, the
				// base Java implementation for managed subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onProducerFinishWithCancellation_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProducerFinishWithCancellation", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V"), __args);
			} finally {
				// Deletes all three local references created above, whether or not the call
				// succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Callback delegate for onProducerFinishWithFailure, which takes four Java arguments.
		/// </summary>
		static Delegate cb_onProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_;
		static IntPtr id_onProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_;

		/// <summary>
		/// The delegate type has six IntPtr parameters: the JNI environment, the receiver and four
		/// argument handles.
		/// </summary>
		static Delegate GetOnProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_Handler ()
		{
			if (cb_onProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_ == null)
				cb_onProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_OnProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_));
			return cb_onProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_;
		}

		/// <summary>
		/// Java entry point. Besides the two strings, it wraps a Throwable handle and a Map handle.
		/// </summary>
		static void n_OnProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			ForwardingRequestListener __this = global::Java.Lang.Object.GetObject<ForwardingRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// GetObject returns a managed wrapper for the Java Throwable and does not take
			// ownership of the handle.
			global::Java.Lang.Throwable p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Map argument as a dictionary, as in the cancellation callback.
			global::System.Collections.Generic.IDictionary<string, string>? p3 = JavaDictionary<string, string>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnProducerFinishWithFailure (p0, p1, p2, p3);
		}

		/// <summary>
		/// Connects onProducerFinishWithFailure, whose descriptor has String, String, Throwable and
		/// Map parameters.
		/// </summary>
		[Register ("onProducerFinishWithFailure", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;Ljava/util/Map;)V", "GetOnProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_Handler")]
		public virtual unsafe void OnProducerFinishWithFailure (string? p0, string? p1, global::Java.Lang.Throwable? p2, global::System.Collections.Generic.IDictionary<string, string>? p3)
		{
			if (id_onProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_ == IntPtr.Zero)
				id_onProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "onProducerFinishWithFailure", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;Ljava/util/Map;)V");
			// Only three local references are made here, for the two strings and the map. The
			// Throwable is passed through its existing handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JavaDictionary<string, string>.ToLocalJniHandle (p3);
			try {
				// Four slots but three references to free. Example: slots 0, 1 and 3 hold new
				// references, and slot 2 holds the Throwable's own handle, which this method does
				// not own.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// JValue takes the handle from the existing Java object wrapper, so no new
				// reference is created here and none is deleted.
				__args [2] = new JValue (p2);
				__args [3] = new JValue (native_p3);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onProducerFinishWithFailure_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Ljava_util_Map_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProducerFinishWithFailure", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;Ljava/util/Map;)V"), __args);
			} finally {
				// Frees the three references created in this method and leaves the Throwable's
				// handle alone.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Callback delegate and method ID for onProducerFinishWithSuccess, which has the same
		/// signature as the cancellation callback.
		/// </summary>
		static Delegate cb_onProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		static IntPtr id_onProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;

		/// <summary>
		/// Connector that creates the delegate once and returns it on every later call.
		/// </summary>
		static Delegate GetOnProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_onProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_onProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_OnProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_));
			return cb_onProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Java entry point with two strings and a Map, forwarded to the managed virtual method.
		/// </summary>
		static void n_OnProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			ForwardingRequestListener __this = global::Java.Lang.Object.GetObject<ForwardingRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The Map handle is wrapped without taking ownership. The result may be null.
			global::System.Collections.Generic.IDictionary<string, string>? p2 = JavaDictionary<string, string>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnProducerFinishWithSuccess (p0, p1, p2);
		}

		/// <summary>
		/// Connects onProducerFinishWithSuccess with a (String, String, Map) descriptor that
		/// returns void.
		/// </summary>
		[Register ("onProducerFinishWithSuccess", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "GetOnProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void OnProducerFinishWithSuccess (string? p0, string? p1, global::System.Collections.Generic.IDictionary<string, string>? p2)
		{
			if (id_onProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_onProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "onProducerFinishWithSuccess", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V");
			// Creates local references for both strings and the map. All three are released in the
			// finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JavaDictionary<string, string>.ToLocalJniHandle (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// The exact type uses the cached ID. A subclass calls the Java base implementation
				// non-virtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onProducerFinishWithSuccess_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProducerFinishWithSuccess", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate and method ID for onProducerStart, which takes two strings.
		/// </summary>
		static Delegate cb_onProducerStart_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_onProducerStart_Ljava_lang_String_Ljava_lang_String_;

		/// <summary>
		/// Connector for onProducerStart. It creates the delegate once.
		/// </summary>
		static Delegate GetOnProducerStart_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onProducerStart_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onProducerStart_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_OnProducerStart_Ljava_lang_String_Ljava_lang_String_));
			return cb_onProducerStart_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point. The delegate has four IntPtr parameters: the JNI environment, the
		/// receiver and two string handles.
		/// </summary>
		static void n_OnProducerStart_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ForwardingRequestListener __this = global::Java.Lang.Object.GetObject<ForwardingRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnProducerStart (p0, p1);
		}

		/// <summary>
		/// Connects onProducerStart with a (String, String) descriptor that returns void.
		/// </summary>
		[Register ("onProducerStart", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnProducerStart_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProducerStart (string? p0, string? p1)
		{
			if (id_onProducerStart_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onProducerStart_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProducerStart", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two local string references, both released in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two argument slots, one for each string.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onProducerStart_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProducerStart", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// Deletes both string references after the call.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate and method ID for onRequestCancellation, which takes a single string.
		/// </summary>
		static Delegate cb_onRequestCancellation_Ljava_lang_String_;
		static IntPtr id_onRequestCancellation_Ljava_lang_String_;

		/// <summary>
		/// Connector for the one-argument callback. It creates the delegate once.
		/// </summary>
		static Delegate GetOnRequestCancellation_Ljava_lang_String_Handler ()
		{
			if (cb_onRequestCancellation_Ljava_lang_String_ == null)
				cb_onRequestCancellation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnRequestCancellation_Ljava_lang_String_));
			return cb_onRequestCancellation_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point. It copies the single string and forwards it to the managed method.
		/// </summary>
		static void n_OnRequestCancellation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ForwardingRequestListener __this = global::Java.Lang.Object.GetObject<ForwardingRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRequestCancellation (p0);
		}

		/// <summary>
		/// Connects onRequestCancellation with a (String) descriptor that returns void.
		/// </summary>
		[Register ("onRequestCancellation", "(Ljava/lang/String;)V", "GetOnRequestCancellation_Ljava_lang_String_Handler")]
		public virtual unsafe void OnRequestCancellation (string? p0)
		{
			if (id_onRequestCancellation_Ljava_lang_String_ == IntPtr.Zero)
				id_onRequestCancellation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onRequestCancellation", "(Ljava/lang/String;)V");
			// The only local reference this method creates.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Uses the same dispatch rule as the other methods.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onRequestCancellation_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRequestCancellation", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the single string reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate and method ID for onRequestFailure. Its descriptor ends in Z, a Java boolean
		/// parameter.
		/// </summary>
		static Delegate cb_onRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_Z;
		static IntPtr id_onRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_Z;

		/// <summary>
		/// The delegate's last parameter is a bool, because the boolean arrives as a value rather
		/// than a handle.
		/// </summary>
		static Delegate GetOnRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_onRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_onRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool> (n_OnRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_Z));
			return cb_onRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Java entry point. Three object handles are wrapped, and the boolean is passed through
		/// unchanged.
		/// </summary>
		static void n_OnRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3)
		{
			ForwardingRequestListener __this = global::Java.Lang.Object.GetObject<ForwardingRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the ImageRequest handle in its managed binding type without taking ownership.
			global::Com.Facebook.Imagepipeline.Request.ImageRequest p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The Throwable is wrapped the same way.
			global::Java.Lang.Throwable p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRequestFailure (p0, p1, p2, p3);
		}

		/// <summary>
		/// Connects onRequestFailure with ImageRequest, String, Throwable and boolean parameters,
		/// returning void.
		/// </summary>
		[Register ("onRequestFailure", "(Lcom/facebook/imagepipeline/request/ImageRequest;Ljava/lang/String;Ljava/lang/Throwable;Z)V", "GetOnRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe void OnRequestFailure (global::Com.Facebook.Imagepipeline.Request.ImageRequest? p0, string? p1, global::Java.Lang.Throwable? p2, bool p3)
		{
			if (id_onRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_onRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "onRequestFailure", "(Lcom/facebook/imagepipeline/request/ImageRequest;Ljava/lang/String;Ljava/lang/Throwable;Z)V");
			// Only the string gets a new local reference. The ImageRequest and the Throwable are
			// passed through their wrappers' own handles.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// The boolean goes into the argument array by value, with no reference to release.
				__args [3] = new JValue (p3);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onRequestFailure_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Ljava_lang_Throwable_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRequestFailure", "(Lcom/facebook/imagepipeline/request/ImageRequest;Ljava/lang/String;Ljava/lang/Throwable;Z)V"), __args);
			} finally {
				// Deletes only the string reference, the one object this method created.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate and method ID for onRequestStart. Its second parameter is typed as a plain
		/// java.lang.Object.
		/// </summary>
		static Delegate cb_onRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_Z;
		static IntPtr id_onRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_Z;

		/// <summary>
		/// Connector for onRequestStart. The bool in the delegate type matches the trailing Z in
		/// the descriptor.
		/// </summary>
		static Delegate GetOnRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_ZHandler ()
		{
			if (cb_onRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_Z == null)
				cb_onRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool> (n_OnRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_Z));
			return cb_onRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Java entry point. It wraps the request, a general Java object and a string, and passes
		/// the boolean through.
		/// </summary>
		static void n_OnRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3)
		{
			ForwardingRequestListener __this = global::Java.Lang.Object.GetObject<ForwardingRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Imagepipeline.Request.ImageRequest p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The second argument can be any Java object, so it is wrapped as Java.Lang.Object.
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRequestStart (p0, p1, p2, p3);
		}

		/// <summary>
		/// Connects onRequestStart with ImageRequest, Object, String and boolean parameters,
		/// returning void.
		/// </summary>
		[Register ("onRequestStart", "(Lcom/facebook/imagepipeline/request/ImageRequest;Ljava/lang/Object;Ljava/lang/String;Z)V", "GetOnRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_ZHandler")]
		public virtual unsafe void OnRequestStart (global::Com.Facebook.Imagepipeline.Request.ImageRequest? p0, global::Java.Lang.Object? p1, string? p2, bool p3)
		{
			if (id_onRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_Z == IntPtr.Zero)
				id_onRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "onRequestStart", "(Lcom/facebook/imagepipeline/request/ImageRequest;Ljava/lang/Object;Ljava/lang/String;Z)V");
			// Only the string argument needs a new local reference.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [4];
				// Slots 0 and 1 hold the existing handles of the request and object wrappers, and
				// this method does not free them.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onRequestStart_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_Object_Ljava_lang_String_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRequestStart", "(Lcom/facebook/imagepipeline/request/ImageRequest;Ljava/lang/Object;Ljava/lang/String;Z)V"), __args);
			} finally {
				// Releases the single string reference.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate and method ID for onRequestSuccess, which takes ImageRequest, String and
		/// boolean parameters.
		/// </summary>
		static Delegate cb_onRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Z;
		static IntPtr id_onRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Z;

		/// <summary>
		/// Connector for onRequestSuccess. It creates the delegate once.
		/// </summary>
		static Delegate GetOnRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_ZHandler ()
		{
			if (cb_onRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Z == null)
				cb_onRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, bool> (n_OnRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Z));
			return cb_onRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Java entry point. It wraps the request and the string, and the boolean arrives by value.
		/// </summary>
		static void n_OnRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			ForwardingRequestListener __this = global::Java.Lang.Object.GetObject<ForwardingRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Imagepipeline.Request.ImageRequest p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Imagepipeline.Request.ImageRequest> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRequestSuccess (p0, p1, p2);
		}

		/// <summary>
		/// Connects onRequestSuccess. Its descriptor ends with Z, and V means it returns void.
		/// </summary>
		[Register ("onRequestSuccess", "(Lcom/facebook/imagepipeline/request/ImageRequest;Ljava/lang/String;Z)V", "GetOnRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_ZHandler")]
		public virtual unsafe void OnRequestSuccess (global::Com.Facebook.Imagepipeline.Request.ImageRequest? p0, string? p1, bool p2)
		{
			if (id_onRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Z == IntPtr.Zero)
				id_onRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "onRequestSuccess", "(Lcom/facebook/imagepipeline/request/ImageRequest;Ljava/lang/String;Z)V");
			// The one local reference created here, freed in the finally block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// Uses the cached ID for the exact type and the non-virtual base call for
				// subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onRequestSuccess_Lcom_facebook_imagepipeline_request_ImageRequest_Ljava_lang_String_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRequestSuccess", "(Lcom/facebook/imagepipeline/request/ImageRequest;Ljava/lang/String;Z)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate and method ID for onUltimateProducerReached, which takes two strings and a
		/// boolean.
		/// </summary>
		static Delegate cb_onUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_Z;
		static IntPtr id_onUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_Z;

		/// <summary>
		/// Connector for onUltimateProducerReached. It creates the delegate once.
		/// </summary>
		static Delegate GetOnUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_onUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_onUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, bool> (n_OnUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_Z));
			return cb_onUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Java entry point. It copies the two strings and forwards the boolean unchanged.
		/// </summary>
		static void n_OnUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			ForwardingRequestListener __this = global::Java.Lang.Object.GetObject<ForwardingRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnUltimateProducerReached (p0, p1, p2);
		}

		/// <summary>
		/// Connects onUltimateProducerReached with a (String, String, boolean) descriptor that
		/// returns void.
		/// </summary>
		[Register ("onUltimateProducerReached", "(Ljava/lang/String;Ljava/lang/String;Z)V", "GetOnUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public virtual unsafe void OnUltimateProducerReached (string? p0, string? p1, bool p2)
		{
			if (id_onUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_Z == IntPtr.Zero)
				id_onUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "onUltimateProducerReached", "(Ljava/lang/String;Ljava/lang/String;Z)V");
			// Two string references, both released in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The boolean fills the third slot directly and needs no cleanup.
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onUltimateProducerReached_Ljava_lang_String_Ljava_lang_String_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onUltimateProducerReached", "(Ljava/lang/String;Ljava/lang/String;Z)V"), __args);
			} finally {
				// Deletes both string references after the Java call.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate and method ID for requiresExtraMap, the only method in this class that returns
		/// a value.
		/// </summary>
		static Delegate cb_requiresExtraMap_Ljava_lang_String_;
		static IntPtr id_requiresExtraMap_Ljava_lang_String_;

		/// <summary>
		/// The delegate is a Func whose last type argument, bool, is the value handed back to Java.
		/// </summary>
		static Delegate GetRequiresExtraMap_Ljava_lang_String_Handler ()
		{
			if (cb_requiresExtraMap_Ljava_lang_String_ == null)
				cb_requiresExtraMap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, bool> (n_RequiresExtraMap_Ljava_lang_String_));
			return cb_requiresExtraMap_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point. It returns the managed method's result to the Java caller as its
		/// boolean.
		/// </summary>
		static bool n_RequiresExtraMap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ForwardingRequestListener __this = global::Java.Lang.Object.GetObject<ForwardingRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The virtual call lets a managed override decide the answer.
			bool __ret = __this.RequiresExtraMap (p0);
			return __ret;
		}

		/// <summary>
		/// Connects requiresExtraMap. The descriptor ends with Z, so the Java method returns a
		/// boolean.
		/// </summary>
		[Register ("requiresExtraMap", "(Ljava/lang/String;)Z", "GetRequiresExtraMap_Ljava_lang_String_Handler")]
		public virtual unsafe bool RequiresExtraMap (string? p0)
		{
			if (id_requiresExtraMap_Ljava_lang_String_ == IntPtr.Zero)
				id_requiresExtraMap_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "requiresExtraMap", "(Ljava/lang/String;)Z");
			// The one local reference this method creates, deleted in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret;
				// Same dispatch rule as the other methods, using the Boolean forms of the JNI call
				// functions.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_requiresExtraMap_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requiresExtraMap", "(Ljava/lang/String;)Z"), __args);
				// Returning from inside the try still runs the finally block, so the string
				// reference is freed before the result reaches the caller.
				return __ret;
			} finally {
				// Releases the string reference whether the call returns normally or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
