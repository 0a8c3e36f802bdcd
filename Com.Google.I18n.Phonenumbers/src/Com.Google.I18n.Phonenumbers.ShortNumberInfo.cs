/*
 * Binds a Java class and its nested Java enum for .NET through JNI. Static accessors resolve the
 * Java class and their method or field IDs on first use, cache them in static fields, and then
 * call through JNI. Each returned local reference is handed to GetObject or GetArray to own. Each
 * instance query is paired with a handler getter, which lazily builds a JNI-callable delegate, and
 * a static n_ callback, which turns Java handles into managed strings and wrappers without taking
 * ownership and forwards them to the managed method on the wrapped instance. The nested enum
 * exposes four constants and values() by the same lazy pattern.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/ShortNumberInfo", DoNotGenerateAcw=true)]
	public partial class ShortNumberInfo : global::Java.Lang.Object {
		/// <summary>
		/// Zero until class_ref is first read; the ref overload of FindClass stores the resolved
		/// class here for later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every static lookup in the outer class goes through this property, so the Java class is
		/// resolved lazily rather than when the managed type loads.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/i18n/phonenumbers/ShortNumberInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java object; the transfer mode says whether this wrapper takes over
		/// the reference it is given.
		/// </summary>
		protected ShortNumberInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ShortNumberInfo); }
		}

		/// <summary>
		/// Static method ID for getInstance. It stays zero until the Instance getter first runs and
		/// is reused on every later read.
		/// </summary>
		static IntPtr id_getInstance;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Google.I18n.Phonenumbers.ShortNumberInfo Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/google/i18n/phonenumbers/ShortNumberInfo;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/google/i18n/phonenumbers/ShortNumberInfo;");
				try {
					// The static call returns a local reference. TransferLocalRef hands it to
					// GetObject, so the managed wrapper that GetObject returns becomes responsible
					// for releasing it.
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Null until its handler getter first runs; after that it holds the one delegate returned
		/// on every later call.
		/// </summary>
		static Delegate cb_connectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The cast fixes the native shape of the delegate: JNI environment, this, two string
		/// handles, and a bool result.
		/// </summary>
		static Delegate GetConnectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_connectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_connectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_ConnectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_);
			return cb_connectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The handles arrive owned by the Java caller, so the wrapper lookup and both string
		/// conversions use DoNotTransfer and free nothing. The bool result goes back without
		/// conversion.
		/// </summary>
		static bool n_ConnectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.ShortNumberInfo __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ConnectsToEmergencyNumber (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_connectsToEmergencyNumber_Ljava_lang_String_Ljava_lang_String_;

		static Delegate cb_getExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy build-and-cache, here for a callback that takes one object handle and returns
		/// a handle.
		/// </summary>
		static Delegate GetGetExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_getExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_getExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_getExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// p0 is wrapped as a PhoneNumber without taking ownership. ToLocalJniHandle turns the
		/// managed result into a new local reference that is handed back to Java.
		/// </summary>
		static IntPtr n_GetExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.ShortNumberInfo __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetExpectedCost (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getExpectedCost_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;

		static Delegate cb_getExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// This delegate shape adds a string handle for the region and still returns a handle.
		/// </summary>
		static Delegate GetGetExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_getExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == null)
				cb_getExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_);
			return cb_getExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Like the GetExpectedCost callback, except that p1 is also read as a managed string
		/// before both values go to GetExpectedCostForRegion.
		/// </summary>
		static IntPtr n_GetExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.ShortNumberInfo __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetExpectedCostForRegion (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getExpectedCostForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;

		static Delegate cb_isCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		/// <summary>
		/// Cached like the others; this callback takes one object handle and returns bool.
		/// </summary>
		static Delegate GetIsCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			if (cb_isCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_isCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_isCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Forwards the wrapped PhoneNumber to IsCarrierSpecific and returns its bool directly to
		/// Java.
		/// </summary>
		static bool n_IsCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.ShortNumberInfo __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsCarrierSpecific (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;

		static Delegate cb_isEmergencyNumber_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsEmergencyNumber_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// Built once, with the same two-string shape as the connectsToEmergencyNumber
			// delegate.
			if (cb_isEmergencyNumber_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_isEmergencyNumber_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsEmergencyNumber_Ljava_lang_String_Ljava_lang_String_);
			return cb_isEmergencyNumber_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both strings without owning their handles and forwards them to
		/// IsEmergencyNumber.
		/// </summary>
		static bool n_IsEmergencyNumber_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.ShortNumberInfo __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsEmergencyNumber (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isEmergencyNumber_Ljava_lang_String_Ljava_lang_String_;

		static Delegate cb_isPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetIsPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			// Lazily created delegate with a single PhoneNumber argument and a bool result.
			if (cb_isPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_isPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_isPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Wraps p0 as a PhoneNumber and returns the bool from IsPossibleShortNumber unchanged.
		/// </summary>
		static bool n_IsPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.ShortNumberInfo __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPossibleShortNumber (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isPossibleShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;

		static Delegate cb_isPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler ()
		{
			// Delegate shape: environment, this, a PhoneNumber handle and a region string handle,
			// returning bool.
			if (cb_isPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == null)
				cb_isPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_);
			return cb_isPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Region variant of the callback above: p1 becomes a managed string before the call to
		/// IsPossibleShortNumberForRegion.
		/// </summary>
		static bool n_IsPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.ShortNumberInfo __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPossibleShortNumberForRegion (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isPossibleShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;

		static Delegate cb_isValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
#pragma warning disable 0169
		static Delegate GetIsValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Handler ()
		{
			// Built on first request and then reused, like every handler getter in this class.
			if (cb_isValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ == null)
				cb_isValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_);
			return cb_isValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;
		}

		/// <summary>
		/// Dispatches to IsValidShortNumber on the managed object found for native__this.
		/// </summary>
		static bool n_IsValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.I18n.Phonenumbers.ShortNumberInfo __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsValidShortNumber (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isValidShortNumber_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_;

		static Delegate cb_isValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_isValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ == null)
				cb_isValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_);
			return cb_isValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// As in the other region variants, both the PhoneNumber and the region string are taken
		/// without ownership before IsValidShortNumberForRegion runs.
		/// </summary>
		static bool n_IsValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.I18n.Phonenumbers.ShortNumberInfo __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsValidShortNumberForRegion (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isValidShortNumberForRegion_Lcom_google_i18n_phonenumbers_Phonenumber_PhoneNumber_Ljava_lang_String_;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo.ShortNumberCost']"
		[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost", DoNotGenerateAcw=true)]
		public sealed class ShortNumberCost : global::Java.Lang.Enum {
			/// <summary>
			/// Declared with new so this nested enum keeps its own class slot. Inside this class,
			/// an unqualified class_ref resolves to the property below, not to the outer class's
			/// property.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost", ref java_class_handle);
				}
			}

			/// <summary>
			/// Wraps an existing Java enum reference under the given ownership mode; it is
			/// internal, so it is not callable outside this assembly.
			/// </summary>
			internal ShortNumberCost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Report the enum's own Java class and managed type, not those of the outer class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ShortNumberCost); }
			}

		static IntPtr id_valueOf_Ljava_lang_String_;
		/// <summary>
		/// Method ID for values(), resolved on the first Values call.
		/// </summary>
		static IntPtr id_values;
		/// <summary>
		/// Each constant has its own field-ID slot. Its getter resolves the ID once and then reads
		/// the static field again on every access.
		/// </summary>
		static IntPtr PREMIUM_RATE_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo.ShortNumberCost']/field[@name='PREMIUM_RATE']"
		[global::Android.Runtime.Register ("PREMIUM_RATE")]
		public static unsafe global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost PremiumRate {
			get {
				if (PREMIUM_RATE_jfieldId == IntPtr.Zero)
					PREMIUM_RATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PREMIUM_RATE", "Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;");
				// GetStaticObjectField returns a new local reference on each call;
				// TransferLocalRef makes GetObject responsible for it.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PREMIUM_RATE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr STANDARD_RATE_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo.ShortNumberCost']/field[@name='STANDARD_RATE']"
		[global::Android.Runtime.Register ("STANDARD_RATE")]
		public static unsafe global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost StandardRate {
			get {
				// Same lazy field-ID lookup, for STANDARD_RATE.
				if (STANDARD_RATE_jfieldId == IntPtr.Zero)
					STANDARD_RATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STANDARD_RATE", "Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STANDARD_RATE_jfieldId);
				// Ownership of the field's local reference passes to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr TOLL_FREE_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo.ShortNumberCost']/field[@name='TOLL_FREE']"
		[global::Android.Runtime.Register ("TOLL_FREE")]
		public static unsafe global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost TollFree {
			get {
				// Looked up once for TOLL_FREE, using the enum's own type signature.
				if (TOLL_FREE_jfieldId == IntPtr.Zero)
					TOLL_FREE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOLL_FREE", "Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOLL_FREE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UNKNOWN_COST_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo.ShortNumberCost']/field[@name='UNKNOWN_COST']"
		[global::Android.Runtime.Register ("UNKNOWN_COST")]
		public static unsafe global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost UnknownCost {
			get {
				// Last constant; same cache-then-read steps as the three above.
				if (UNKNOWN_COST_jfieldId == IntPtr.Zero)
					UNKNOWN_COST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN_COST", "Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_COST_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='ShortNumberInfo.ShortNumberCost']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;", "")]
			public static unsafe global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost[] Values ()
			{
				// values() is a static Java method, so its ID comes from GetStaticMethodID on the
				// enum's class.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/google/i18n/phonenumbers/ShortNumberInfo$ShortNumberCost;");
				try {
					// GetArray turns the returned Java array into a managed array of
					// ShortNumberCost wrappers and takes ownership of the array's local reference
					// through TransferLocalRef. The cast is needed because GetArray returns an
					// untyped Array.
					return (global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Google.I18n.Phonenumbers.ShortNumberInfo.ShortNumberCost));
				} finally {
				}
			}

		}
		
	}
}


#pragma warning restore 1591
