/*
 * Exposes the Java PhoneNumberUtil class to managed code over JNI. Each wrapper resolves a Java
 * method ID once into a static field, turns managed strings and lists into temporary local
 * references, makes the call, wraps the Java result as a managed object or string, and deletes its
 * temporaries in a finally block. Instance wrappers call the Java method virtually when this
 * object's runtime type is exactly PhoneNumberUtil, and non-virtually otherwise. Each overridable
 * member also has a static n_ callback, reached through a lazily built delegate, through which
 * Java calls into a managed override. The class handle, method IDs and delegates are static and
 * shared by all instances.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	[Register ("com/google/i18n/phonenumbers/PhoneNumberUtil", DoNotGenerateAcw=true)]
	public partial class PhoneNumberUtil : Java.Lang.Object {

		/// <summary>
		/// A compile-time constant, so its value is copied into calling code and read without any
		/// JNI field lookup. It must therefore be kept equal to the Java field
		/// REGION_CODE_FOR_NON_GEO_ENTITY that the Register attribute names.
		/// </summary>
		[Register ("REGION_CODE_FOR_NON_GEO_ENTITY")]
		public const string RegionCodeForNonGeoEntity = "001";

		/// <summary>
		/// Cache for the Java class reference. JNIEnv.FindClass fills it on the first use of
		/// class_ref, and later uses reuse it. The 'new' modifier hides the base class's field, so
		/// this type keeps a handle of its own.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its JNI name. Every static call and every method-ID lookup in
		/// this class goes through it. Passing java_class_handle by ref lets FindClass store the
		/// result, so only the first access performs the lookup.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/i18n/phonenumbers/PhoneNumberUtil", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class whose own implementation the non-virtual call path runs when a
		/// managed subclass is calling.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every instance wrapper. When the two are equal the object is
		/// a plain peer and the call dispatches virtually in Java. A managed subclass fails the
		/// test, and the wrapper then calls the Java base method non-virtually.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PhoneNumberUtil); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. With TransferLocalRef the wrapper
		/// takes over the given reference; with DoNotTransfer the reference stays with the caller.
		/// </summary>
		protected PhoneNumberUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the static Java getInstance. It stays zero until Instance is first read;
		/// static members resolve their IDs with GetStaticMethodID against class_ref.
		/// </summary>
		static IntPtr id_getInstance;
		/// <summary>
		/// Calls getInstance on every read and wraps what it returns. Nothing is cached on the
		/// managed side, so each read costs a JNI call. Because the property is static, it has no
		/// ThresholdType test and no callback: there is no override to route to.
		/// </summary>
		public static unsafe PhoneNumberUtil Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/google/i18n/phonenumbers/PhoneNumberUtil;", "GetGetInstanceHandler")]
			get {
				// A method ID stays valid while its class is loaded, so one lookup kept in a
				// static field serves all later calls. Zero marks "not yet looked up".
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/google/i18n/phonenumbers/PhoneNumberUtil;");
				try {

					// TransferLocalRef hands the returned local reference to the wrapper, which
					// releases it. The caller therefore has nothing to delete.
					return Java.Lang.Object.GetObject<PhoneNumberUtil> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the Java-to-managed callback delegate once it is built. Keeping it in a static
		/// field stops the garbage collector from reclaiming a delegate that native code still
		/// points at.
		/// </summary>
		static Delegate cb_getSupportedGlobalNetworkCallingCodes;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the Register attribute on the property getter. The
		/// runtime asks it for the delegate when it registers native methods for a managed subclass
		/// that overrides this member.
		/// </summary>
		static Delegate GetGetSupportedGlobalNetworkCallingCodesHandler ()
		{
			// Built on the first request only. JNINativeWrapper.CreateDelegate wraps
			// n_GetSupportedGlobalNetworkCallingCodes so that an exception thrown in managed code
			// is handled at the JNI boundary instead of unwinding through Java frames.
			if (cb_getSupportedGlobalNetworkCallingCodes == null)
				cb_getSupportedGlobalNetworkCallingCodes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSupportedGlobalNetworkCallingCodes);
			return cb_getSupportedGlobalNetworkCallingCodes;
		}

		/// <summary>
		/// Runs when Java calls getSupportedGlobalNetworkCallingCodes on an object whose managed
		/// type overrides the property. It looks up the managed peer for native__this, reads the
		/// property (which runs the override), and returns the result to Java as a local
		/// java.util.Set reference.
		/// </summary>
		static IntPtr n_GetSupportedGlobalNetworkCallingCodes (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because the this-reference belongs to the calling Java frame, so
			// the wrapper must not delete it.
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed collection to a Java Set. The returned local reference becomes
			// Java's return value, and Java's frame cleanup releases it.
			return JavaSet<Java.Lang.Integer>.ToLocalJniHandle (__this.SupportedGlobalNetworkCallingCodes);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for the virtual call path only. The non-virtual path resolves the method against
		/// ThresholdClass on each call and does not store that ID.
		/// </summary>
		static IntPtr id_getSupportedGlobalNetworkCallingCodes;
		/// <summary>
		/// Returns the Java Set&lt;Integer&gt; through JavaSet, so elements come out as
		/// Java.Lang.Integer objects, not as int. Call IntValue() on each element to get the
		/// number.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<Java.Lang.Integer> SupportedGlobalNetworkCallingCodes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil']/method[@name='getSupportedGlobalNetworkCallingCodes' and count(parameter)=0]"
			[Register ("getSupportedGlobalNetworkCallingCodes", "()Ljava/util/Set;", "GetGetSupportedGlobalNetworkCallingCodesHandler")]
			get {
				// The signature ()Ljava/util/Set; means no arguments and a java.util.Set result.
				// It must match the Java declaration exactly, or GetMethodID fails.
				if (id_getSupportedGlobalNetworkCallingCodes == IntPtr.Zero)
					id_getSupportedGlobalNetworkCallingCodes = JNIEnv.GetMethodID (class_ref, "getSupportedGlobalNetworkCallingCodes", "()Ljava/util/Set;");
				try {
					// Example: for a peer of the Java class itself, GetType() is PhoneNumberUtil
					// and the call dispatches virtually. For a managed class derived from
					// PhoneNumberUtil the types differ, so CallNonvirtualObjectMethod runs Java's
					// own getter. This stops an override that calls base from dispatching back
					// into itself.
					if (GetType () == ThresholdType)
						return JavaSet<Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSupportedGlobalNetworkCallingCodes), JniHandleOwnership.TransferLocalRef);
					else
						return JavaSet<Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSupportedGlobalNetworkCallingCodes", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getSupportedRegions callback, set once by the handler below.
		/// </summary>
		static Delegate cb_getSupportedRegions;
#pragma warning disable 0169
		/// <summary>
		/// The handler that the Register attribute on SupportedRegions names. It is requested only
		/// when a managed subclass overrides the property.
		/// </summary>
		static Delegate GetGetSupportedRegionsHandler ()
		{
			if (cb_getSupportedRegions == null)
				cb_getSupportedRegions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSupportedRegions);
			return cb_getSupportedRegions;
		}

		/// <summary>
		/// Java-to-managed entry for an overridden SupportedRegions getter. The set of region
		/// strings goes back to Java as a new local Set reference.
		/// </summary>
		static IntPtr n_GetSupportedRegions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaSet<string> turns each managed string into a java.lang.String, so the Java
			// caller receives a Set<String> as the signature promises.
			return JavaSet<string>.ToLocalJniHandle (__this.SupportedRegions);
		}
#pragma warning restore 0169

		static IntPtr id_getSupportedRegions;
		/// <summary>
		/// Region codes come back as managed strings through JavaSet&lt;string&gt;, which presents
		/// the Java Set as an ICollection&lt;string&gt;.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<string> SupportedRegions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil']/method[@name='getSupportedRegions' and count(parameter)=0]"
			[Register ("getSupportedRegions", "()Ljava/util/Set;", "GetGetSupportedRegionsHandler")]
			get {
				if (id_getSupportedRegions == IntPtr.Zero)
					id_getSupportedRegions = JNIEnv.GetMethodID (class_ref, "getSupportedRegions", "()Ljava/util/Set;");
				try {
					// Follows the same dispatch rule as SupportedGlobalNetworkCallingCodes: the
					// exact type calls virtually, and a managed subclass calls the Java base
					// getter non-virtually.
					if (GetType () == ThresholdType)
						return JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSupportedRegions), JniHandleOwnership.TransferLocalRef);
					else
						return JavaSet<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSupportedRegions", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static methods have no callback and no ThresholdType test. They cannot be overridden, so
		/// the wrapper always calls the Java method directly through class_ref.
		/// </summary>
		static IntPtr id_convertAlphaCharactersInNumber_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil']/method[@name='convertAlphaCharactersInNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public static unsafe string ConvertAlphaCharactersInNumber (string p0)
		{
			// The signature (Ljava/lang/String;)Ljava/lang/String; takes one String and returns
			// one String.
			if (id_convertAlphaCharactersInNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_convertAlphaCharactersInNumber_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "convertAlphaCharactersInNumber", "(Ljava/lang/String;)Ljava/lang/String;");
			// NewString copies p0 into a new Java string and returns a local reference to it. That
			// reference exists only for this call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// GetString with TransferLocalRef copies the result into a managed string and
				// deletes the Java result's local reference.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_convertAlphaCharactersInNumber_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java method throws. Without it, each call would leave one
				// local reference behind, and a long loop on a thread that never returns to Java
				// could exhaust the local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Static method ID for createInstance. Its Java parameter type is the MetadataLoader
		/// interface.
		/// </summary>
		static IntPtr id_createInstance_Lcom_google_i18n_phonenumbers_MetadataLoader_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil']/method[@name='createInstance' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.MetadataLoader']]"
		public static unsafe PhoneNumberUtil CreateInstance (Com.Google.I18n.Phonenumbers.IMetadataLoader p0)
		{
			if (id_createInstance_Lcom_google_i18n_phonenumbers_MetadataLoader_ == IntPtr.Zero)
				id_createInstance_Lcom_google_i18n_phonenumbers_MetadataLoader_ = JNIEnv.GetStaticMethodID (class_ref, "createInstance", "(Lcom/google/i18n/phonenumbers/MetadataLoader;)Lcom/google/i18n/phonenumbers/PhoneNumberUtil;");
			// Only p0's JNI handle is passed, so p0 must be backed by a Java object; a managed
			// implementation has to derive from Java.Lang.Object. ToLocalJniHandle makes a new
			// local reference to that object for the call.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				// Wraps the Java object that createInstance returns. TransferLocalRef makes the
				// new wrapper the owner of the returned reference.
				return Java.Lang.Object.GetObject<PhoneNumberUtil> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createInstance_Lcom_google_i18n_phonenumbers_MetadataLoader_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes only the extra local reference made for the call. p0's own handle and
				// its managed wrapper are untouched and stay usable.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the two-argument findNumbers callback. The field name encodes the JNI
		/// parameter types, so overloads do not collide.
		/// </summary>
		static Delegate cb_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns a Func that takes the JNI environment, this, and two object references, and
		/// returns an object reference. This matches the shape of the n_ method below.
		/// </summary>
		static Delegate GetFindNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Handler ()
		{
			if (cb_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_ == null)
				cb_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FindNumbers_Ljava_lang_CharSequence_Ljava_lang_String_);
			return cb_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls findNumbers(CharSequence, String) on an object whose managed
		/// type overrides FindNumbers. It converts both arguments to managed form, runs the
		/// override, and returns the handle of the resulting Iterable.
		/// </summary>
		static IntPtr n_FindNumbers_Ljava_lang_CharSequence_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// CharSequence is an interface, so this wrapper may sit over any Java class that
			// implements it. DoNotTransfer leaves the argument owned by Java.
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the String argument into a managed string. The Java reference itself still
			// belongs to Java.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference to the Java object behind the managed
			// Iterable. Java receives it as the return value.
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.FindNumbers (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_;
		/// <summary>
		/// p0 is already a Java object, so JValue(p0) passes its existing handle and nothing of
		/// p0's needs deleting. Only p1 is copied into a temporary Java string.
		/// </summary>
		public virtual unsafe Java.Lang.IIterable FindNumbers (Java.Lang.ICharSequence p0, string p1)
		{
			if (id_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_ == IntPtr.Zero)
				id_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "findNumbers", "(Ljava/lang/CharSequence;Ljava/lang/String;)Ljava/lang/Iterable;");
			// Local reference for p1. It is released in finally whether the call returns or
			// throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Java.Lang.IIterable> (JNIEnv.CallObjectMethod  (Handle, id_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Java.Lang.IIterable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "findNumbers", "(Ljava/lang/CharSequence;Ljava/lang/String;)Ljava/lang/Iterable;"), new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// A convenience form for a managed string, not itself bound to Java. It wraps p0 in a
		/// temporary Java.Lang.String, calls the CharSequence overload, and then disposes that
		/// temporary. Disposing drops its Java reference at once instead of at garbage collection.
		/// </summary>
		public unsafe Java.Lang.IIterable FindNumbers (string p0, string p1) {
			// A null p0 stays null and reaches Java as a null CharSequence.
			var native_p0 = p0 == null ? null : new Java.Lang.String (p0);
			 // Goes through the virtual overload, so a subclass that overrides the CharSequence
			 // form also handles calls made with a string.
			 var __ret = FindNumbers (native_p0, p1);
			// Disposal happens only after the Java call has returned its Iterable. It releases the
			// managed wrapper's reference to the temporary string, nothing more.
			if (native_p0 != null)
				((global::Java.Lang.Object) native_p0).Dispose ();
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the four-argument findNumbers callback, whose last parameter is a
		/// Java long.
		/// </summary>
		static Delegate cb_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_Leniency_J;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type has long just before its IntPtr result, because the J in the JNI
		/// signature is a 64-bit primitive passed by value.
		/// </summary>
		static Delegate GetFindNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_Leniency_JHandler ()
		{
			if (cb_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_Leniency_J == null)
				cb_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_Leniency_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_FindNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_Leniency_J);
			return cb_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_Leniency_J;
		}

		/// <summary>
		/// Callback for an override of the four-argument FindNumbers. p3 needs no conversion
		/// because JNI passes primitives directly.
		/// </summary>
		static IntPtr n_FindNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_Leniency_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, long p3)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Leniency is abstract, so GetObject builds the concrete LeniencyInvoker wrapper
			// around the Java enum constant.
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency p2 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency> (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.FindNumbers (p0, p1, p2, p3));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_Leniency_J;
		/// <summary>
		/// The signature is (CharSequence, String, PhoneNumberUtil$Leniency, long) and returns an
		/// Iterable. The $ in the JNI name marks Leniency as a nested Java class.
		/// </summary>
		public virtual unsafe Java.Lang.IIterable FindNumbers (Java.Lang.ICharSequence p0, string p1, Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency p2, long p3)
		{
			if (id_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_Leniency_J == IntPtr.Zero)
				id_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_Leniency_J = JNIEnv.GetMethodID (class_ref, "findNumbers", "(Ljava/lang/CharSequence;Ljava/lang/String;Lcom/google/i18n/phonenumbers/PhoneNumberUtil$Leniency;J)Ljava/lang/Iterable;");
			// p1 is the only argument that needs a temporary Java object. p0 and p2 pass their own
			// handles, and p3 passes its value.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Java.Lang.IIterable> (JNIEnv.CallObjectMethod  (Handle, id_findNumbers_Ljava_lang_CharSequence_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_Leniency_J, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Java.Lang.IIterable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "findNumbers", "(Ljava/lang/CharSequence;Ljava/lang/String;Lcom/google/i18n/phonenumbers/PhoneNumberUtil$Leniency;J)Ljava/lang/Iterable;"), new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// String form of the four-argument overload. It wraps p0 and disposes the wrapper the same
		/// way as the two-argument string form, and passes p2 and p3 through unchanged.
		/// </summary>
		public unsafe Java.Lang.IIterable FindNumbers (string p0, string p1, Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency p2, long p3) {
			var native_p0 = p0 == null ? null : new Java.Lang.String (p0);
			 var __ret = FindNumbers (native_p0, p1, p2, p3);
			if (native_p0 != null)
				((global::Java.Lang.Object) native_p0).Dispose ();
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the callback of format(PhoneNumber, PhoneNumberFormat).
		/// </summary>
		static Delegate cb_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_;
#pragma warning disable 0169
		static Delegate GetFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Handler ()
		{
			if (cb_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_ == null)
				cb_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_);
			return cb_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_;
		}

		/// <summary>
		/// Java-to-managed entry for an override of the two-argument Format. The managed string it
		/// gets back is turned into a Java String.
		/// </summary>
		static IntPtr n_Format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Phonenumber$PhoneNumber is a nested Java class, bound here as
			// Phonenumber.PhoneNumber. The wrapper refers to the caller's Java object, so the
			// override sees that same instance.
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			// PhoneNumberFormat is sealed, so GetObject wraps the Java constant in that type
			// directly, with no invoker.
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat p1 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat> (native_p1, JniHandleOwnership.DoNotTransfer);
			// NewString makes a local Java string from the managed result, and Java receives it as
			// the method's return value.
			IntPtr __ret = JNIEnv.NewString (__this.Format (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_;
		/// <summary>
		/// Both arguments are already Java objects, so no temporary references are created and
		/// nothing has to be freed after the call.
		/// </summary>
		public virtual unsafe string Format (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat p1)
		{
			// The signature takes a Phonenumber$PhoneNumber and a
			// PhoneNumberUtil$PhoneNumberFormat and returns a java.lang.String.
			if (id_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_ == IntPtr.Zero)
				id_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_ = JNIEnv.GetMethodID (class_ref, "format", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;)Ljava/lang/String;");
			try {
				// GetString copies the result into managed memory and drops the result's local
				// reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "format", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;)Ljava/lang/String;"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the void format overload that takes a java.lang.StringBuilder.
		/// </summary>
		static Delegate cb_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_lang_StringBuilder_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is an Action, not a Func, because the Java method returns void (the V at
		/// the end of its signature).
		/// </summary>
		static Delegate GetFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_lang_StringBuilder_Handler ()
		{
			if (cb_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_lang_StringBuilder_ == null)
				cb_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_lang_StringBuilder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_lang_StringBuilder_);
			return cb_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_lang_StringBuilder_;
		}

		/// <summary>
		/// Entry point for an override of the StringBuilder Format. Nothing is returned to Java, so
		/// anything the override produces has to go into p2.
		/// </summary>
		static void n_Format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_lang_StringBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat p1 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat> (native_p1, JniHandleOwnership.DoNotTransfer);
			// p2 wraps the caller's Java StringBuilder itself, so whatever the override appends to
			// it is seen by the Java caller.
			global::Java.Lang.StringBuilder p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuilder> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Format (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_lang_StringBuilder_;
		/// <summary>
		/// Returns nothing. Output reaches the caller through p2, which JValue hands to Java as the
		/// same StringBuilder object, so p2 must be a Java.Lang.StringBuilder, not a
		/// System.Text.StringBuilder.
		/// </summary>
		public virtual unsafe void Format (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat p1, Java.Lang.StringBuilder p2)
		{
			if (id_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_lang_StringBuilder_ == IntPtr.Zero)
				id_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_lang_StringBuilder_ = JNIEnv.GetMethodID (class_ref, "format", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;Ljava/lang/StringBuilder;)V");
			try {
				// Uses the void JNI entry points, which match the V return type. The same
				// exact-type test chooses between the virtual and non-virtual calls.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_format_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_lang_StringBuilder_, new JValue (p0), new JValue (p1), new JValue (p2));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "format", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;Ljava/lang/StringBuilder;)V"), new JValue (p0), new JValue (p1), new JValue (p2));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the formatByPattern callback, which has a java.util.List argument.
		/// </summary>
		static Delegate cb_formatByPattern_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetFormatByPattern_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_util_List_Handler ()
		{
			if (cb_formatByPattern_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_util_List_ == null)
				cb_formatByPattern_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FormatByPattern_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_util_List_);
			return cb_formatByPattern_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_util_List_;
		}

		/// <summary>
		/// Entry point for an override of FormatByPattern. It converts the Java list of
		/// NumberFormat objects to a managed IList and returns the override's string as a new Java
		/// String.
		/// </summary>
		static IntPtr n_FormatByPattern_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat p1 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat> (native_p1, JniHandleOwnership.DoNotTransfer);
			// JavaList.FromJniHandle wraps the Java List, so the override reads the caller's list
			// through IList. DoNotTransfer leaves the reference with Java.
			global::System.Collections.Generic.IList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> p2 = JavaList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.FormatByPattern (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_formatByPattern_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_util_List_;
		/// <summary>
		/// p2 is a managed IList of NumberFormat wrappers, and it has to become a java.util.List
		/// before the call.
		/// </summary>
		public virtual unsafe string FormatByPattern (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat p1, global::System.Collections.Generic.IList<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> p2)
		{
			if (id_formatByPattern_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_util_List_ == IntPtr.Zero)
				id_formatByPattern_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "formatByPattern", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;Ljava/util/List;)Ljava/lang/String;");
			// ToLocalJniHandle produces a Java List holding p2's elements and returns a local
			// reference to it. The finally block deletes that reference.
			IntPtr native_p2 = JavaList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat>.ToLocalJniHandle (p2);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formatByPattern_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberFormat_Ljava_util_List_, new JValue (p0), new JValue (p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatByPattern", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;Ljava/util/List;)Ljava/lang/String;"), new JValue (p0), new JValue (p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the list's local reference even when the Java call throws. The
				// NumberFormat elements stay owned by their own wrappers.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for the formatInOriginalFormat callback.
		/// </summary>
		static Delegate cb_formatInOriginalFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFormatInOriginalFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_formatInOriginalFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == null)
				cb_formatInOriginalFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FormatInOriginalFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_);
			return cb_formatInOriginalFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of FormatInOriginalFormat. A PhoneNumber wrapper and a
		/// copied string go in, and a new Java String comes out.
		/// </summary>
		static IntPtr n_FormatInOriginalFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.FormatInOriginalFormat (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_formatInOriginalFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		/// <summary>
		/// Only p1 needs a temporary Java string; p0 passes by its handle.
		/// </summary>
		public virtual unsafe string FormatInOriginalFormat (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, string p1)
		{
			if (id_formatInOriginalFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_formatInOriginalFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "formatInOriginalFormat", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Uses the same exact-type check as elsewhere: plain peers call virtually, and
				// managed subclasses call Java's base formatInOriginalFormat non-virtually.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formatInOriginalFormat_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatInOriginalFormat", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Ljava/lang/String;"), new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes p1's temporary even if formatting throws in Java.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the formatNationalNumberWithCarrierCode callback.
		/// </summary>
		static Delegate cb_formatNationalNumberWithCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFormatNationalNumberWithCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_formatNationalNumberWithCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == null)
				cb_formatNationalNumberWithCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FormatNationalNumberWithCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_);
			return cb_formatNationalNumberWithCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java for an override of FormatNationalNumberWithCarrierCode. It has the same
		/// shape as the FormatInOriginalFormat callback: PhoneNumber and String in, String out.
		/// </summary>
		static IntPtr n_FormatNationalNumberWithCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies p1 into a managed string before the override sees it.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.FormatNationalNumberWithCarrierCode (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_formatNationalNumberWithCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		/// <summary>
		/// Marshals exactly like FormatInOriginalFormat; only the Java method name tells the two
		/// apart.
		/// </summary>
		public virtual unsafe string FormatNationalNumberWithCarrierCode (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, string p1)
		{
			if (id_formatNationalNumberWithCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_formatNationalNumberWithCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "formatNationalNumberWithCarrierCode", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Ljava/lang/String;");
			// Temporary Java string for p1, deleted in finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formatNationalNumberWithCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatNationalNumberWithCarrierCode", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Ljava/lang/String;"), new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the formatNationalNumberWithPreferredCarrierCode callback.
		/// </summary>
		static Delegate cb_formatNationalNumberWithPreferredCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFormatNationalNumberWithPreferredCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_formatNationalNumberWithPreferredCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == null)
				cb_formatNationalNumberWithPreferredCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FormatNationalNumberWithPreferredCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_);
			return cb_formatNationalNumberWithPreferredCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for an override of FormatNationalNumberWithPreferredCarrierCode. It converts
		/// the PhoneNumber and String arguments and returns a new Java String.
		/// </summary>
		static IntPtr n_FormatNationalNumberWithPreferredCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.FormatNationalNumberWithPreferredCarrierCode (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_formatNationalNumberWithPreferredCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		/// <summary>
		/// PhoneNumber and String in, String out. p1 is the only argument that needs a temporary
		/// reference.
		/// </summary>
		public virtual unsafe string FormatNationalNumberWithPreferredCarrierCode (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, string p1)
		{
			if (id_formatNationalNumberWithPreferredCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_formatNationalNumberWithPreferredCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "formatNationalNumberWithPreferredCarrierCode", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The name and signature on the non-virtual branch must match those on the virtual
				// branch, because that branch does its own lookup on ThresholdClass on each call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formatNationalNumberWithPreferredCarrierCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatNationalNumberWithPreferredCarrierCode", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Ljava/lang/String;"), new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for formatNumberForMobileDialing, whose signature ends in Z, a Java
		/// boolean.
		/// </summary>
		static Delegate cb_formatNumberForMobileDialing_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Z;
#pragma warning disable 0169
		/// <summary>
		/// The delegate carries a bool for the Z parameter, and the runtime converts between it and
		/// JNI's jboolean.
		/// </summary>
		static Delegate GetFormatNumberForMobileDialing_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ZHandler ()
		{
			if (cb_formatNumberForMobileDialing_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Z == null)
				cb_formatNumberForMobileDialing_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_FormatNumberForMobileDialing_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Z);
			return cb_formatNumberForMobileDialing_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Callback for an override of FormatNumberForMobileDialing. The boolean p2 arrives as a
		/// value and goes straight to the override.
		/// </summary>
		static IntPtr n_FormatNumberForMobileDialing_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.FormatNumberForMobileDialing (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_formatNumberForMobileDialing_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Z;
		/// <summary>
		/// p0 passes by its handle, p1 as a temporary Java string, and p2 as a JValue holding a
		/// boolean.
		/// </summary>
		public virtual unsafe string FormatNumberForMobileDialing (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, string p1, bool p2)
		{
			if (id_formatNumberForMobileDialing_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Z == IntPtr.Zero)
				id_formatNumberForMobileDialing_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "formatNumberForMobileDialing", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;Z)Ljava/lang/String;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formatNumberForMobileDialing_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Z, new JValue (p0), new JValue (native_p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatNumberForMobileDialing", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;Z)Ljava/lang/String;"), new JValue (p0), new JValue (native_p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases p1's temporary string.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the formatOutOfCountryCallingNumber callback.
		/// </summary>
		static Delegate cb_formatOutOfCountryCallingNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFormatOutOfCountryCallingNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_formatOutOfCountryCallingNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == null)
				cb_formatOutOfCountryCallingNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FormatOutOfCountryCallingNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_);
			return cb_formatOutOfCountryCallingNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for a managed override of FormatOutOfCountryCallingNumber. It converts the
		/// PhoneNumber and String arguments and returns the override's string as a new local Java
		/// String.
		/// </summary>
		static IntPtr n_FormatOutOfCountryCallingNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.FormatOutOfCountryCallingNumber (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_formatOutOfCountryCallingNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		/// <summary>
		/// PhoneNumber and String in, String out. p1 is copied into a temporary Java string for the
		/// call.
		/// </summary>
		public virtual unsafe string FormatOutOfCountryCallingNumber (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, string p1)
		{
			if (id_formatOutOfCountryCallingNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_formatOutOfCountryCallingNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "formatOutOfCountryCallingNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formatOutOfCountryCallingNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatOutOfCountryCallingNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Ljava/lang/String;"), new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the formatOutOfCountryKeepingAlphaChars callback.
		/// </summary>
		static Delegate cb_formatOutOfCountryKeepingAlphaChars_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFormatOutOfCountryKeepingAlphaChars_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_formatOutOfCountryKeepingAlphaChars_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == null)
				cb_formatOutOfCountryKeepingAlphaChars_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FormatOutOfCountryKeepingAlphaChars_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_);
			return cb_formatOutOfCountryKeepingAlphaChars_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for an override of FormatOutOfCountryKeepingAlphaChars, with the same
		/// conversions as the FormatOutOfCountryCallingNumber callback.
		/// </summary>
		static IntPtr n_FormatOutOfCountryKeepingAlphaChars_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.FormatOutOfCountryKeepingAlphaChars (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_formatOutOfCountryKeepingAlphaChars_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		/// <summary>
		/// Handles arguments the same way as FormatOutOfCountryCallingNumber; the two differ only
		/// in the Java method they reach.
		/// </summary>
		public virtual unsafe string FormatOutOfCountryKeepingAlphaChars (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, string p1)
		{
			if (id_formatOutOfCountryKeepingAlphaChars_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_formatOutOfCountryKeepingAlphaChars_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "formatOutOfCountryKeepingAlphaChars", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formatOutOfCountryKeepingAlphaChars_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatOutOfCountryKeepingAlphaChars", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Ljava/lang/String;"), new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the getAsYouTypeFormatter callback.
		/// </summary>
		static Delegate cb_getAsYouTypeFormatter_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetAsYouTypeFormatter_Ljava_lang_String_Handler ()
		{
			if (cb_getAsYouTypeFormatter_Ljava_lang_String_ == null)
				cb_getAsYouTypeFormatter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAsYouTypeFormatter_Ljava_lang_String_);
			return cb_getAsYouTypeFormatter_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of GetAsYouTypeFormatter. The String argument is copied to
		/// managed form, and the returned formatter goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetAsYouTypeFormatter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Only the handle crosses back to Java, so the override has to return an object backed
			// by a Java AsYouTypeFormatter.
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.GetAsYouTypeFormatter (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getAsYouTypeFormatter_Ljava_lang_String_;
		/// <summary>
		/// Wraps the Java AsYouTypeFormatter that getAsYouTypeFormatter returns for p0. After
		/// TransferLocalRef, the wrapper owns the returned reference.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.AsYouTypeFormatter GetAsYouTypeFormatter (string p0)
		{
			if (id_getAsYouTypeFormatter_Ljava_lang_String_ == IntPtr.Zero)
				id_getAsYouTypeFormatter_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getAsYouTypeFormatter", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/AsYouTypeFormatter;");
			// Temporary Java copy of p0, released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.AsYouTypeFormatter> (JNIEnv.CallObjectMethod  (Handle, id_getAsYouTypeFormatter_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.AsYouTypeFormatter> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAsYouTypeFormatter", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/AsYouTypeFormatter;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the getCountryCodeForRegion callback, which returns a Java int.
		/// </summary>
		static Delegate cb_getCountryCodeForRegion_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate's result type is int, so a primitive result passes straight back to Java
		/// with no reference to create.
		/// </summary>
		static Delegate GetGetCountryCodeForRegion_Ljava_lang_String_Handler ()
		{
			if (cb_getCountryCodeForRegion_Ljava_lang_String_ == null)
				cb_getCountryCodeForRegion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetCountryCodeForRegion_Ljava_lang_String_);
			return cb_getCountryCodeForRegion_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of GetCountryCodeForRegion. The override's int is returned
		/// as is.
		/// </summary>
		static int n_GetCountryCodeForRegion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetCountryCodeForRegion (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getCountryCodeForRegion_Ljava_lang_String_;
		public virtual unsafe int GetCountryCodeForRegion (string p0)
		{
			if (id_getCountryCodeForRegion_Ljava_lang_String_ == IntPtr.Zero)
				id_getCountryCodeForRegion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getCountryCodeForRegion", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// CallIntMethod and CallNonvirtualIntMethod return the Java int directly, so there
				// is no result reference to wrap or delete.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getCountryCodeForRegion_Ljava_lang_String_, new JValue (native_p0));
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCountryCodeForRegion", "(Ljava/lang/String;)I"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Static method ID for getCountryMobileToken, which takes a Java int.
		/// </summary>
		static IntPtr id_getCountryMobileToken_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil']/method[@name='getCountryMobileToken' and count(parameter)=1 and parameter[1][@type='int']]"
		public static unsafe string GetCountryMobileToken (int p0)
		{
			// An int argument goes straight into a JValue, so unlike the string-taking statics,
			// this wrapper creates no temporary reference.
			if (id_getCountryMobileToken_I == IntPtr.Zero)
				id_getCountryMobileToken_I = JNIEnv.GetStaticMethodID (class_ref, "getCountryMobileToken", "(I)Ljava/lang/String;");
			try {
				// GetString copies the String result to managed form and releases its local
				// reference.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCountryMobileToken_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getExampleNumber callback.
		/// </summary>
		static Delegate cb_getExampleNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetExampleNumber_Ljava_lang_String_Handler ()
		{
			if (cb_getExampleNumber_Ljava_lang_String_ == null)
				cb_getExampleNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetExampleNumber_Ljava_lang_String_);
			return cb_getExampleNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of GetExampleNumber. A String goes in, and the override's
		/// PhoneNumber goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetExampleNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.GetExampleNumber (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getExampleNumber_Ljava_lang_String_;
		/// <summary>
		/// Wraps the Java PhoneNumber that getExampleNumber returns. TransferLocalRef leaves the
		/// wrapper owning the returned reference.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber GetExampleNumber (string p0)
		{
			if (id_getExampleNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_getExampleNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getExampleNumber", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
			// Temporary Java copy of p0.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_getExampleNumber_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExampleNumber", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for getExampleNumberForNonGeoEntity, whose only argument is a Java int.
		/// </summary>
		static Delegate cb_getExampleNumberForNonGeoEntity_I;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type is Func&lt;IntPtr, IntPtr, int, IntPtr&gt;. Its int parameter arrives
		/// by value, so the callback needs no GetString or GetObject for it.
		/// </summary>
		static Delegate GetGetExampleNumberForNonGeoEntity_IHandler ()
		{
			if (cb_getExampleNumberForNonGeoEntity_I == null)
				cb_getExampleNumberForNonGeoEntity_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetExampleNumberForNonGeoEntity_I);
			return cb_getExampleNumberForNonGeoEntity_I;
		}

		/// <summary>
		/// Entry point for an override of GetExampleNumberForNonGeoEntity. p0 goes to the override
		/// unchanged, and the PhoneNumber result returns as a local reference.
		/// </summary>
		static IntPtr n_GetExampleNumberForNonGeoEntity_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetExampleNumberForNonGeoEntity (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getExampleNumberForNonGeoEntity_I;
		/// <summary>
		/// Takes an int, so no temporary reference is created; JValue(p0) carries the value itself.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber GetExampleNumberForNonGeoEntity (int p0)
		{
			if (id_getExampleNumberForNonGeoEntity_I == IntPtr.Zero)
				id_getExampleNumberForNonGeoEntity_I = JNIEnv.GetMethodID (class_ref, "getExampleNumberForNonGeoEntity", "(I)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_getExampleNumberForNonGeoEntity_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExampleNumberForNonGeoEntity", "(I)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the one-argument getExampleNumberForType callback, whose parameter is
		/// a PhoneNumberType constant.
		/// </summary>
		static Delegate cb_getExampleNumberForType_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_;
#pragma warning disable 0169
		static Delegate GetGetExampleNumberForType_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_Handler ()
		{
			if (cb_getExampleNumberForType_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_ == null)
				cb_getExampleNumberForType_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetExampleNumberForType_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_);
			return cb_getExampleNumberForType_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_;
		}

		/// <summary>
		/// Entry point for an override of the one-argument GetExampleNumberForType. It wraps the
		/// Java enum constant and returns the PhoneNumber result as a local reference.
		/// </summary>
		static IntPtr n_GetExampleNumberForType_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// PhoneNumberType is sealed, so the Java constant is wrapped in that type directly.
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.GetExampleNumberForType (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getExampleNumberForType_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_;
		/// <summary>
		/// p0 is a Java enum wrapper passed by its handle. There are no temporaries and nothing to
		/// release.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber GetExampleNumberForType (Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType p0)
		{
			if (id_getExampleNumberForType_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_ == IntPtr.Zero)
				id_getExampleNumberForType_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_ = JNIEnv.GetMethodID (class_ref, "getExampleNumberForType", "(Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_getExampleNumberForType_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExampleNumberForType", "(Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the two-argument getExampleNumberForType callback. Its longer name
		/// separates it from the one-argument overload's cache.
		/// </summary>
		static Delegate cb_getExampleNumberForType_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_;
#pragma warning disable 0169
		static Delegate GetGetExampleNumberForType_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_Handler ()
		{
			if (cb_getExampleNumberForType_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_ == null)
				cb_getExampleNumberForType_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetExampleNumberForType_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_);
			return cb_getExampleNumberForType_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_;
		}

		/// <summary>
		/// Entry point for an override of the string-and-type GetExampleNumberForType. The String
		/// is copied and the enum constant is wrapped without taking ownership.
		/// </summary>
		static IntPtr n_GetExampleNumberForType_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType p1 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.GetExampleNumberForType (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getExampleNumberForType_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_;
		/// <summary>
		/// Overload with a String before the PhoneNumberType. JNI tells the two Java overloads
		/// apart by their signatures, so each keeps its own method ID field.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber GetExampleNumberForType (string p0, Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType p1)
		{
			if (id_getExampleNumberForType_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_ == IntPtr.Zero)
				id_getExampleNumberForType_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_ = JNIEnv.GetMethodID (class_ref, "getExampleNumberForType", "(Ljava/lang/String;Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
			// Temporary Java copy of p0; p1 passes by its handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_getExampleNumberForType_Ljava_lang_String_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExampleNumberForType", "(Ljava/lang/String;Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the getInvalidExampleNumber callback.
		/// </summary>
		static Delegate cb_getInvalidExampleNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetInvalidExampleNumber_Ljava_lang_String_Handler ()
		{
			if (cb_getInvalidExampleNumber_Ljava_lang_String_ == null)
				cb_getInvalidExampleNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetInvalidExampleNumber_Ljava_lang_String_);
			return cb_getInvalidExampleNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of GetInvalidExampleNumber. String in, PhoneNumber out, with
		/// the same conversions as the GetExampleNumber callback.
		/// </summary>
		static IntPtr n_GetInvalidExampleNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.GetInvalidExampleNumber (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getInvalidExampleNumber_Ljava_lang_String_;
		/// <summary>
		/// Same shape as GetExampleNumber(string): one temporary string in, a PhoneNumber wrapper
		/// out.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber GetInvalidExampleNumber (string p0)
		{
			if (id_getInvalidExampleNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_getInvalidExampleNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getInvalidExampleNumber", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_getInvalidExampleNumber_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInvalidExampleNumber", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the getLengthOfGeographicalAreaCode callback.
		/// </summary>
		static Delegate cb_getLengthOfGeographicalAreaCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetGetLengthOfGeographicalAreaCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_getLengthOfGeographicalAreaCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_getLengthOfGeographicalAreaCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetLengthOfGeographicalAreaCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_getLengthOfGeographicalAreaCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of GetLengthOfGeographicalAreaCode. The PhoneNumber is
		/// wrapped, and the override's int goes back by value.
		/// </summary>
		static int n_GetLengthOfGeographicalAreaCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetLengthOfGeographicalAreaCode (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getLengthOfGeographicalAreaCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// PhoneNumber in by handle, int out by value. This wrapper neither creates nor releases
		/// any JNI reference.
		/// </summary>
		public virtual unsafe int GetLengthOfGeographicalAreaCode (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_getLengthOfGeographicalAreaCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_getLengthOfGeographicalAreaCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "getLengthOfGeographicalAreaCode", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getLengthOfGeographicalAreaCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLengthOfGeographicalAreaCode", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)I"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getLengthOfNationalDestinationCode callback.
		/// </summary>
		static Delegate cb_getLengthOfNationalDestinationCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetGetLengthOfNationalDestinationCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_getLengthOfNationalDestinationCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_getLengthOfNationalDestinationCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetLengthOfNationalDestinationCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_getLengthOfNationalDestinationCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Callback for an override of GetLengthOfNationalDestinationCode. Like the area-code
		/// callback, it returns a plain int.
		/// </summary>
		static int n_GetLengthOfNationalDestinationCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetLengthOfNationalDestinationCode (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getLengthOfNationalDestinationCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// Marshals the same way as GetLengthOfGeographicalAreaCode: handle in, int out, no
		/// temporaries.
		/// </summary>
		public virtual unsafe int GetLengthOfNationalDestinationCode (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_getLengthOfNationalDestinationCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_getLengthOfNationalDestinationCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "getLengthOfNationalDestinationCode", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getLengthOfNationalDestinationCode_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLengthOfNationalDestinationCode", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)I"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getNationalSignificantNumber callback.
		/// </summary>
		static Delegate cb_getNationalSignificantNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetGetNationalSignificantNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_getNationalSignificantNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_getNationalSignificantNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetNationalSignificantNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_getNationalSignificantNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of GetNationalSignificantNumber. The PhoneNumber is wrapped
		/// without taking ownership, and the managed string result is returned as a new Java
		/// String.
		/// </summary>
		static IntPtr n_GetNationalSignificantNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetNationalSignificantNumber (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getNationalSignificantNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// PhoneNumber in by handle, String out. The result is copied into a managed string.
		/// </summary>
		public virtual unsafe string GetNationalSignificantNumber (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_getNationalSignificantNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_getNationalSignificantNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "getNationalSignificantNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Ljava/lang/String;");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNationalSignificantNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNationalSignificantNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Ljava/lang/String;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for getNddPrefixForRegion, whose signature (Ljava/lang/String;Z) takes a
		/// String and a boolean.
		/// </summary>
		static Delegate cb_getNddPrefixForRegion_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetGetNddPrefixForRegion_Ljava_lang_String_ZHandler ()
		{
			if (cb_getNddPrefixForRegion_Ljava_lang_String_Z == null)
				cb_getNddPrefixForRegion_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetNddPrefixForRegion_Ljava_lang_String_Z);
			return cb_getNddPrefixForRegion_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Entry point for an override of GetNddPrefixForRegion. p1 is a bool passed by value, and
		/// p0 is copied from the Java String.
		/// </summary>
		static IntPtr n_GetNddPrefixForRegion_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetNddPrefixForRegion (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getNddPrefixForRegion_Ljava_lang_String_Z;
		/// <summary>
		/// p0 needs a temporary Java string, and p1 travels as a boolean JValue. The String result
		/// is copied to managed memory.
		/// </summary>
		public virtual unsafe string GetNddPrefixForRegion (string p0, bool p1)
		{
			if (id_getNddPrefixForRegion_Ljava_lang_String_Z == IntPtr.Zero)
				id_getNddPrefixForRegion_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "getNddPrefixForRegion", "(Ljava/lang/String;Z)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNddPrefixForRegion_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNddPrefixForRegion", "(Ljava/lang/String;Z)Ljava/lang/String;"), new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the getNumberType callback.
		/// </summary>
		static Delegate cb_getNumberType_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetGetNumberType_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_getNumberType_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_getNumberType_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetNumberType_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_getNumberType_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of GetNumberType. The override has to return a
		/// PhoneNumberType wrapper, whose handle goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetNumberType_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.GetNumberType (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getNumberType_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// The result is wrapped as the sealed PhoneNumberType, and TransferLocalRef makes the
		/// wrapper own the returned reference.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType GetNumberType (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_getNumberType_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_getNumberType_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "getNumberType", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType> (JNIEnv.CallObjectMethod  (Handle, id_getNumberType_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumberType", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for getRegionCodeForCountryCode, which takes an int and returns a String.
		/// </summary>
		static Delegate cb_getRegionCodeForCountryCode_I;
#pragma warning disable 0169
		static Delegate GetGetRegionCodeForCountryCode_IHandler ()
		{
			if (cb_getRegionCodeForCountryCode_I == null)
				cb_getRegionCodeForCountryCode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetRegionCodeForCountryCode_I);
			return cb_getRegionCodeForCountryCode_I;
		}

		/// <summary>
		/// Entry point for an override of GetRegionCodeForCountryCode. The int is used as is, and a
		/// new Java String is made from the managed result.
		/// </summary>
		static IntPtr n_GetRegionCodeForCountryCode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetRegionCodeForCountryCode (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getRegionCodeForCountryCode_I;
		/// <summary>
		/// int in, String out. There are no temporaries, and GetString consumes the result
		/// reference.
		/// </summary>
		public virtual unsafe string GetRegionCodeForCountryCode (int p0)
		{
			if (id_getRegionCodeForCountryCode_I == IntPtr.Zero)
				id_getRegionCodeForCountryCode_I = JNIEnv.GetMethodID (class_ref, "getRegionCodeForCountryCode", "(I)Ljava/lang/String;");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRegionCodeForCountryCode_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRegionCodeForCountryCode", "(I)Ljava/lang/String;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getRegionCodeForNumber callback.
		/// </summary>
		static Delegate cb_getRegionCodeForNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetGetRegionCodeForNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_getRegionCodeForNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_getRegionCodeForNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetRegionCodeForNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_getRegionCodeForNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of GetRegionCodeForNumber. The PhoneNumber is wrapped, and a
		/// new Java String is made from the result.
		/// </summary>
		static IntPtr n_GetRegionCodeForNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetRegionCodeForNumber (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getRegionCodeForNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// PhoneNumber in by handle, String out, copied to managed memory.
		/// </summary>
		public virtual unsafe string GetRegionCodeForNumber (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_getRegionCodeForNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_getRegionCodeForNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "getRegionCodeForNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Ljava/lang/String;");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRegionCodeForNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRegionCodeForNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Ljava/lang/String;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getRegionCodesForCountryCode callback, which returns a
		/// java.util.List.
		/// </summary>
		static Delegate cb_getRegionCodesForCountryCode_I;
#pragma warning disable 0169
		static Delegate GetGetRegionCodesForCountryCode_IHandler ()
		{
			if (cb_getRegionCodesForCountryCode_I == null)
				cb_getRegionCodesForCountryCode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetRegionCodesForCountryCode_I);
			return cb_getRegionCodesForCountryCode_I;
		}

		/// <summary>
		/// Entry point for an override of GetRegionCodesForCountryCode.
		/// JavaList&lt;string&gt;.ToLocalJniHandle turns the managed IList&lt;string&gt; into a
		/// Java List of Strings for the caller.
		/// </summary>
		static IntPtr n_GetRegionCodesForCountryCode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<string>.ToLocalJniHandle (__this.GetRegionCodesForCountryCode (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getRegionCodesForCountryCode_I;
		/// <summary>
		/// Wraps the returned Java List as IList&lt;string&gt;. JavaList presents the Java list
		/// through the managed interface, with its String elements read as string.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string> GetRegionCodesForCountryCode (int p0)
		{
			if (id_getRegionCodesForCountryCode_I == IntPtr.Zero)
				id_getRegionCodesForCountryCode_I = JNIEnv.GetMethodID (class_ref, "getRegionCodesForCountryCode", "(I)Ljava/util/List;");
			try {
				if (GetType () == ThresholdType)
					return JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getRegionCodesForCountryCode_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRegionCodesForCountryCode", "(I)Ljava/util/List;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for isAlphaNumber, which takes a String and returns a boolean.
		/// </summary>
		static Delegate cb_isAlphaNumber_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate returns bool for the Java boolean result (Z).
		/// </summary>
		static Delegate GetIsAlphaNumber_Ljava_lang_String_Handler ()
		{
			if (cb_isAlphaNumber_Ljava_lang_String_ == null)
				cb_isAlphaNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsAlphaNumber_Ljava_lang_String_);
			return cb_isAlphaNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of IsAlphaNumber. The override's bool is returned to Java
		/// directly.
		/// </summary>
		static bool n_IsAlphaNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsAlphaNumber (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isAlphaNumber_Ljava_lang_String_;
		/// <summary>
		/// String in, boolean out. Only p0's temporary needs releasing.
		/// </summary>
		public virtual unsafe bool IsAlphaNumber (string p0)
		{
			if (id_isAlphaNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_isAlphaNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isAlphaNumber", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// CallBooleanMethod returns the Java boolean as a bool. The exact-type test works
				// as in the other instance wrappers.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isAlphaNumber_Ljava_lang_String_, new JValue (native_p0));
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAlphaNumber", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the isMobileNumberPortableRegion callback.
		/// </summary>
		static Delegate cb_isMobileNumberPortableRegion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsMobileNumberPortableRegion_Ljava_lang_String_Handler ()
		{
			if (cb_isMobileNumberPortableRegion_Ljava_lang_String_ == null)
				cb_isMobileNumberPortableRegion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsMobileNumberPortableRegion_Ljava_lang_String_);
			return cb_isMobileNumberPortableRegion_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of IsMobileNumberPortableRegion. It uses the same String-in,
		/// bool-out conversions as the IsAlphaNumber callback.
		/// </summary>
		static bool n_IsMobileNumberPortableRegion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsMobileNumberPortableRegion (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isMobileNumberPortableRegion_Ljava_lang_String_;
		/// <summary>
		/// Marshals the same way as IsAlphaNumber but reaches isMobileNumberPortableRegion.
		/// </summary>
		public virtual unsafe bool IsMobileNumberPortableRegion (string p0)
		{
			if (id_isMobileNumberPortableRegion_Ljava_lang_String_ == IntPtr.Zero)
				id_isMobileNumberPortableRegion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isMobileNumberPortableRegion", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isMobileNumberPortableRegion_Ljava_lang_String_, new JValue (native_p0));
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMobileNumberPortableRegion", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the isNANPACountry callback.
		/// </summary>
		static Delegate cb_isNANPACountry_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsNANPACountry_Ljava_lang_String_Handler ()
		{
			if (cb_isNANPACountry_Ljava_lang_String_ == null)
				cb_isNANPACountry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsNANPACountry_Ljava_lang_String_);
			return cb_isNANPACountry_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of IsNANPACountry. The String is copied in and a bool is
		/// returned.
		/// </summary>
		static bool n_IsNANPACountry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsNANPACountry (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isNANPACountry_Ljava_lang_String_;
		/// <summary>
		/// String in, boolean out. The temporary for p0 is deleted in finally.
		/// </summary>
		public virtual unsafe bool IsNANPACountry (string p0)
		{
			if (id_isNANPACountry_Ljava_lang_String_ == IntPtr.Zero)
				id_isNANPACountry_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isNANPACountry", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isNANPACountry_Ljava_lang_String_, new JValue (native_p0));
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNANPACountry", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the isNumberGeographical overload that takes a PhoneNumberType and an
		/// int; its signature ends in I)Z.
		/// </summary>
		static Delegate cb_isNumberGeographical_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_I;
#pragma warning disable 0169
		static Delegate GetIsNumberGeographical_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_IHandler ()
		{
			if (cb_isNumberGeographical_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_I == null)
				cb_isNumberGeographical_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_IsNumberGeographical_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_I);
			return cb_isNumberGeographical_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_I;
		}

		/// <summary>
		/// Entry point for an override of IsNumberGeographical(PhoneNumberType, int). The enum
		/// argument is wrapped and the int passes unchanged.
		/// </summary>
		static bool n_IsNumberGeographical_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsNumberGeographical (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isNumberGeographical_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_I;
		/// <summary>
		/// Overload with a PhoneNumberType handle and an int value. Neither needs a temporary, so
		/// nothing is released.
		/// </summary>
		public virtual unsafe bool IsNumberGeographical (Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType p0, int p1)
		{
			if (id_isNumberGeographical_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_I == IntPtr.Zero)
				id_isNumberGeographical_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_I = JNIEnv.GetMethodID (class_ref, "isNumberGeographical", "(Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;I)Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isNumberGeographical_Lcom_google_i18n_phonenumbers_PhoneNumberUtil_PhoneNumberType_I, new JValue (p0), new JValue (p1));
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNumberGeographical", "(Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;I)Z"), new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the isNumberGeographical overload that takes a single PhoneNumber.
		/// Its name differs from the two-argument cache by the encoded parameter list.
		/// </summary>
		static Delegate cb_isNumberGeographical_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetIsNumberGeographical_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_isNumberGeographical_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_isNumberGeographical_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsNumberGeographical_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_isNumberGeographical_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of IsNumberGeographical(PhoneNumber). The argument is
		/// wrapped without taking ownership.
		/// </summary>
		static bool n_IsNumberGeographical_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsNumberGeographical (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isNumberGeographical_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// PhoneNumber in by handle, boolean out. Its method ID is separate from the two-argument
		/// overload's because the signatures differ.
		/// </summary>
		public virtual unsafe bool IsNumberGeographical (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_isNumberGeographical_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_isNumberGeographical_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "isNumberGeographical", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isNumberGeographical_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNumberGeographical", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for isNumberMatch(PhoneNumber, PhoneNumber). Each of the three
		/// isNumberMatch overloads has its own cache and method ID.
		/// </summary>
		static Delegate cb_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetIsNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_IsNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of IsNumberMatch with two PhoneNumbers. The MatchType result
		/// goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_IsNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p1 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.IsNumberMatch (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// Two PhoneNumber handles in, a MatchType constant out. MatchType is sealed, so the result
		/// is wrapped as that type directly.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType IsNumberMatch (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p1)
		{
			if (id_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "isNumberMatch", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;");
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType> (JNIEnv.CallObjectMethod  (Handle, id_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNumberMatch", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for isNumberMatch(PhoneNumber, String).
		/// </summary>
		static Delegate cb_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == null)
				cb_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_IsNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_);
			return cb_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of IsNumberMatch(PhoneNumber, string). The String argument
		/// is copied into a managed string.
		/// </summary>
		static IntPtr n_IsNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.IsNumberMatch (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		/// <summary>
		/// p0 passes by its handle, and p1 goes as a temporary Java string.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType IsNumberMatch (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, string p1)
		{
			if (id_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isNumberMatch", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType> (JNIEnv.CallObjectMethod  (Handle, id_isNumberMatch_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNumberMatch", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;"), new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for isNumberMatch(String, String).
		/// </summary>
		static Delegate cb_isNumberMatch_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsNumberMatch_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_isNumberMatch_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_isNumberMatch_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_IsNumberMatch_Ljava_lang_String_Ljava_lang_String_);
			return cb_isNumberMatch_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of IsNumberMatch(string, string). Both Java strings are
		/// copied to managed strings.
		/// </summary>
		static IntPtr n_IsNumberMatch_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.IsNumberMatch (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isNumberMatch_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Makes two temporary Java strings, one per argument. Both are created before the try and
		/// deleted in its finally.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType IsNumberMatch (string p0, string p1)
		{
			if (id_isNumberMatch_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_isNumberMatch_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isNumberMatch", "(Ljava/lang/String;Ljava/lang/String;)Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType> (JNIEnv.CallObjectMethod  (Handle, id_isNumberMatch_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNumberMatch", "(Ljava/lang/String;Ljava/lang/String;)Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;"), new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both temporaries are deleted whichever branch ran and whether or not Java threw.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for isPossibleNumber(PhoneNumber).
		/// </summary>
		static Delegate cb_isPossibleNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetIsPossibleNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_isPossibleNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_isPossibleNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsPossibleNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_isPossibleNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of IsPossibleNumber(PhoneNumber). It returns the override's
		/// bool directly.
		/// </summary>
		static bool n_IsPossibleNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPossibleNumber (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isPossibleNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// PhoneNumber in by handle, boolean out, with no temporaries.
		/// </summary>
		public virtual unsafe bool IsPossibleNumber (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_isPossibleNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_isPossibleNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "isPossibleNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isPossibleNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPossibleNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for isPossibleNumber(String, String), the two-string overload.
		/// </summary>
		static Delegate cb_isPossibleNumber_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsPossibleNumber_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_isPossibleNumber_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_isPossibleNumber_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsPossibleNumber_Ljava_lang_String_Ljava_lang_String_);
			return cb_isPossibleNumber_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of IsPossibleNumber(string, string). Both arguments are
		/// copied from Java strings.
		/// </summary>
		static bool n_IsPossibleNumber_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPossibleNumber (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isPossibleNumber_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Two temporary Java strings, created before the try and both deleted in finally.
		/// </summary>
		public virtual unsafe bool IsPossibleNumber (string p0, string p1)
		{
			if (id_isPossibleNumber_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_isPossibleNumber_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isPossibleNumber", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isPossibleNumber_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPossibleNumber", "(Ljava/lang/String;Ljava/lang/String;)Z"), new JValue (native_p0), new JValue (native_p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the isPossibleNumberWithReason callback.
		/// </summary>
		static Delegate cb_isPossibleNumberWithReason_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetIsPossibleNumberWithReason_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_isPossibleNumberWithReason_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_isPossibleNumberWithReason_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_IsPossibleNumberWithReason_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_isPossibleNumberWithReason_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of IsPossibleNumberWithReason. The ValidationResult the
		/// override returns goes back to Java by its handle.
		/// </summary>
		static IntPtr n_IsPossibleNumberWithReason_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.IsPossibleNumberWithReason (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isPossibleNumberWithReason_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// PhoneNumber in, ValidationResult constant out, wrapped as the sealed ValidationResult
		/// type. Unlike IsPossibleNumber, this returns an enum object rather than a bool.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult IsPossibleNumberWithReason (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_isPossibleNumberWithReason_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_isPossibleNumberWithReason_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "isPossibleNumberWithReason", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/PhoneNumberUtil$ValidationResult;");
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult> (JNIEnv.CallObjectMethod  (Handle, id_isPossibleNumberWithReason_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPossibleNumberWithReason", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Lcom/google/i18n/phonenumbers/PhoneNumberUtil$ValidationResult;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the isValidNumber callback.
		/// </summary>
		static Delegate cb_isValidNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetIsValidNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_isValidNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_isValidNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsValidNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_isValidNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of IsValidNumber. The PhoneNumber is wrapped and the bool is
		/// returned directly.
		/// </summary>
		static bool n_IsValidNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsValidNumber (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isValidNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// PhoneNumber in by handle, boolean out, with nothing to release.
		/// </summary>
		public virtual unsafe bool IsValidNumber (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_isValidNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_isValidNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "isValidNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isValidNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValidNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the isValidNumberForRegion callback.
		/// </summary>
		static Delegate cb_isValidNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsValidNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_isValidNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == null)
				cb_isValidNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsValidNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_);
			return cb_isValidNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of IsValidNumberForRegion. The PhoneNumber is wrapped, the
		/// String copied, and a bool returned.
		/// </summary>
		static bool n_IsValidNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsValidNumberForRegion (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isValidNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		/// <summary>
		/// p0 passes by its handle, and p1 goes as a temporary Java string released in finally.
		/// </summary>
		public virtual unsafe bool IsValidNumberForRegion (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0, string p1)
		{
			if (id_isValidNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_isValidNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isValidNumberForRegion", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isValidNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValidNumberForRegion", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;Ljava/lang/String;)Z"), new JValue (p0), new JValue (native_p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Static method ID for normalizeDigitsOnly. As a static method it has no callback and no
		/// exact-type test.
		/// </summary>
		static IntPtr id_normalizeDigitsOnly_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil']/method[@name='normalizeDigitsOnly' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public static unsafe string NormalizeDigitsOnly (string p0)
		{
			if (id_normalizeDigitsOnly_Ljava_lang_String_ == IntPtr.Zero)
				id_normalizeDigitsOnly_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "normalizeDigitsOnly", "(Ljava/lang/String;)Ljava/lang/String;");
			// Temporary Java copy of p0, deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// GetString copies the result into a managed string and releases its local
				// reference.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_normalizeDigitsOnly_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for parse(String, String), the overload that returns a new PhoneNumber.
		/// </summary>
		static Delegate cb_parse_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetParse_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_parse_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_parse_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Parse_Ljava_lang_String_Ljava_lang_String_);
			return cb_parse_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of Parse(string, string). Both arguments are copied, and the
		/// PhoneNumber the override returns goes back as a local reference.
		/// </summary>
		static IntPtr n_Parse_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.Parse (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_parse_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Makes two temporary Java strings and wraps the Java result as a PhoneNumber. If the Java
		/// method throws, the exception leaves this method as a managed exception, and the finally
		/// block still deletes both strings.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber Parse (string p0, string p1)
		{
			if (id_parse_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/lang/String;Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_parse_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/lang/String;Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the void parse(String, String, PhoneNumber) overload.
		/// </summary>
		static Delegate cb_parse_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		/// <summary>
		/// An Action, because this overload returns void.
		/// </summary>
		static Delegate GetParse_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_parse_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_parse_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Parse_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_parse_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of Parse(string, string, PhoneNumber). The third argument
		/// wraps the caller's Java PhoneNumber, so the override works on that very object.
		/// </summary>
		static void n_Parse_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p2 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Parse (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_parse_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// Returns nothing. Any result has to come through p2, which Java receives by its handle as
		/// the same PhoneNumber object.
		/// </summary>
		public virtual unsafe void Parse (string p0, string p1, Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p2)
		{
			if (id_parse_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/lang/String;Ljava/lang/String;Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_parse_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (native_p0), new JValue (native_p1), new JValue (p2));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/lang/String;Ljava/lang/String;Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)V"), new JValue (native_p0), new JValue (native_p1), new JValue (p2));
			} finally {
				// Deletes both string temporaries; p2 keeps its own handle.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for parseAndKeepRawInput(String, String).
		/// </summary>
		static Delegate cb_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetParseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_);
			return cb_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for an override of ParseAndKeepRawInput(string, string). It uses the same
		/// conversions as the Parse callback.
		/// </summary>
		static IntPtr n_ParseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret =  JNIEnv.ToLocalJniHandle (__this.ParseAndKeepRawInput (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Marshals the same way as Parse(string, string) but reaches parseAndKeepRawInput: two
		/// temporaries in, a PhoneNumber wrapper out.
		/// </summary>
		public virtual unsafe Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber ParseAndKeepRawInput (string p0, string p1)
		{
			if (id_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "parseAndKeepRawInput", "(Ljava/lang/String;Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseAndKeepRawInput", "(Ljava/lang/String;Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;"), new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the void three-argument parseAndKeepRawInput.
		/// </summary>
		static Delegate cb_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetParseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of the three-argument ParseAndKeepRawInput. p2 wraps the
		/// caller's Java PhoneNumber without taking ownership.
		/// </summary>
		static void n_ParseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p2 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ParseAndKeepRawInput (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// A void overload. p2 is passed by its handle, so the Java method works on the caller's
		/// PhoneNumber object; p0 and p1 are temporaries.
		/// </summary>
		public virtual unsafe void ParseAndKeepRawInput (string p0, string p1, Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p2)
		{
			if (id_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "parseAndKeepRawInput", "(Ljava/lang/String;Ljava/lang/String;Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_parseAndKeepRawInput_Ljava_lang_String_Ljava_lang_String_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (native_p0), new JValue (native_p1), new JValue (p2));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseAndKeepRawInput", "(Ljava/lang/String;Ljava/lang/String;Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)V"), new JValue (native_p0), new JValue (native_p1), new JValue (p2));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the truncateTooLongNumber callback.
		/// </summary>
		static Delegate cb_truncateTooLongNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetTruncateTooLongNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_truncateTooLongNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_truncateTooLongNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_TruncateTooLongNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_truncateTooLongNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Entry point for an override of TruncateTooLongNumber. The PhoneNumber wrapper refers to
		/// the Java caller's object, and the bool result returns directly.
		/// </summary>
		static bool n_TruncateTooLongNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.TruncateTooLongNumber (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_truncateTooLongNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		/// <summary>
		/// p0 is passed by its handle, not as a copy, so the Java method acts on the same object p0
		/// refers to. The boolean result returns by value.
		/// </summary>
		public virtual unsafe bool TruncateTooLongNumber (Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0)
		{
			if (id_truncateTooLongNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == IntPtr.Zero)
				id_truncateTooLongNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNIEnv.GetMethodID (class_ref, "truncateTooLongNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_truncateTooLongNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "truncateTooLongNumber", "(Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;)Z"), new JValue (p0));
			} finally {
			}
		}
	}
}
