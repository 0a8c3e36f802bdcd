/*
 * Binds the Java NumberParseException to a managed exception type, so callers can find out which
 * parse error occurred. GetErrorType calls the Java getErrorType and wraps the returned enum
 * constant as the nested ErrorType, and n_GetErrorType lets Java reach a managed override of that
 * method. ErrorType wraps the Java enum: each constant property reads a static field of the enum
 * class, resolving and caching the field ID on first read, and Values returns all constants as a
 * managed array. ErrorType declares its own class_ref, so its field and method lookups target the
 * enum class and not the exception class.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@abstract='false' and @static='false' and @visibility='public' and @extends-generic='false' and @extends-type-generic='false' and @extends='java.lang.Exception' and @final='false']"
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/NumberParseException", DoNotGenerateAcw=true)]
	public partial class NumberParseException : global::Java.Lang.Exception {

		/// <summary>
		/// Zero until class_ref first resolves the exception class; FindClass caches the reference
		/// here.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/i18n/phonenumbers/NumberParseException", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the exception's Java class and managed type to the base wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NumberParseException); }
		}

		/// <summary>
		/// Wraps an existing Java exception object; transfer says whether the reference is adopted.
		/// </summary>
		protected NumberParseException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_google_i18n_phonenumbers_NumberParseException_ErrorType_Ljava_lang_String_;

		static IntPtr id_getErrorType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='NumberParseException']/method[@name='getErrorType' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getErrorType", "()Lcom/google/i18n/phonenumbers/NumberParseException$ErrorType;", "GetGetErrorTypeHandler")]
		public virtual global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType GetErrorType ()
		{
			// The getErrorType ID is resolved once against the exception class and reused.
			if (id_getErrorType == IntPtr.Zero)
				id_getErrorType = JNIEnv.GetMethodID (class_ref, "getErrorType", "()Lcom/google/i18n/phonenumbers/NumberParseException$ErrorType;");
			try {
				// Both branches pass the returned local reference to GetObject with
				// TransferLocalRef, so the wrapper owns it and the caller has nothing to release.
				// A managed subclass takes the non-virtual call so the call does not dispatch back
				// into its own override.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType> (JNIEnv.CallObjectMethod  (Handle, id_getErrorType), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getErrorType", "()Lcom/google/i18n/phonenumbers/NumberParseException$ErrorType;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		static Delegate cb_getErrorType;
#pragma warning disable 0169
		/// <summary>
		/// Builds, once, the delegate Java uses to call a managed GetErrorType.
		/// </summary>
		static Delegate GetGetErrorTypeHandler ()
		{
			if (cb_getErrorType == null)
				cb_getErrorType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrorType);
			return cb_getErrorType;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "Hiding implementation detail")]
		static IntPtr n_GetErrorType (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed exception for native__this without owning the reference, and
			// returns its error type to Java as a local JNI handle.
			global::Com.Google.I18n.Phonenumbers.NumberParseException __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.NumberParseException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetErrorType ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='NumberParseException']/class[@name='ErrorType']"
		[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/NumberParseException$ErrorType", DoNotGenerateAcw=true)]
		public sealed partial class ErrorType : global::Java.Lang.Enum {

		/// <summary>
		/// Cached static method IDs for the enum class; Values fills id_values on its first call.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;
		/// <summary>
		/// Internal, so ErrorType objects come from wrapping references returned by Java and cannot
		/// be constructed by callers.
		/// </summary>
		internal ErrorType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Field ID for INVALID_COUNTRY_CODE, zero until the property is first read.
		/// </summary>
		static IntPtr INVALID_COUNTRY_CODE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='NumberParseException']/class[@name='ErrorType']/field[@name='INVALID_COUNTRY_CODE']"
		[global::Android.Runtime.Register ("INVALID_COUNTRY_CODE")]
		public static global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType InvalidCountryCode {
			get {
				// Resolves the field ID once, then reads the static field as a new local reference
				// and wraps it with TransferLocalRef. The constant getters below follow the same
				// three steps, each with its own cached ID.
				if (INVALID_COUNTRY_CODE_jfieldId == IntPtr.Zero)
					INVALID_COUNTRY_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_COUNTRY_CODE", "Lcom/google/i18n/phonenumbers/NumberParseException$ErrorType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_COUNTRY_CODE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for NOT_A_NUMBER, resolved on the first read of NotANumber.
		/// </summary>
		static IntPtr NOT_A_NUMBER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='NumberParseException']/class[@name='ErrorType']/field[@name='NOT_A_NUMBER']"
		[global::Android.Runtime.Register ("NOT_A_NUMBER")]
		public static global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType NotANumber {
			get {
				if (NOT_A_NUMBER_jfieldId == IntPtr.Zero)
					NOT_A_NUMBER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_A_NUMBER", "Lcom/google/i18n/phonenumbers/NumberParseException$ErrorType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_A_NUMBER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TOO_LONG, resolved on the first read of TooLong.
		/// </summary>
		static IntPtr TOO_LONG_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='NumberParseException']/class[@name='ErrorType']/field[@name='TOO_LONG']"
		[global::Android.Runtime.Register ("TOO_LONG")]
		public static global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType TooLong {
			get {
				if (TOO_LONG_jfieldId == IntPtr.Zero)
					TOO_LONG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOO_LONG", "Lcom/google/i18n/phonenumbers/NumberParseException$ErrorType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOO_LONG_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TOO_SHORT_AFTER_IDD, resolved on the first read of TooShortAfterIdd.
		/// </summary>
		static IntPtr TOO_SHORT_AFTER_IDD_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='NumberParseException']/class[@name='ErrorType']/field[@name='TOO_SHORT_AFTER_IDD']"
		[global::Android.Runtime.Register ("TOO_SHORT_AFTER_IDD")]
		public static global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType TooShortAfterIdd {
			get {
				if (TOO_SHORT_AFTER_IDD_jfieldId == IntPtr.Zero)
					TOO_SHORT_AFTER_IDD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOO_SHORT_AFTER_IDD", "Lcom/google/i18n/phonenumbers/NumberParseException$ErrorType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOO_SHORT_AFTER_IDD_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TOO_SHORT_NSN, resolved on the first read of TooShortNsn.
		/// </summary>
		static IntPtr TOO_SHORT_NSN_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='NumberParseException']/class[@name='ErrorType']/field[@name='TOO_SHORT_NSN']"
		[global::Android.Runtime.Register ("TOO_SHORT_NSN")]
		public static global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType TooShortNsn {
			get {
				if (TOO_SHORT_NSN_jfieldId == IntPtr.Zero)
					TOO_SHORT_NSN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOO_SHORT_NSN", "Lcom/google/i18n/phonenumbers/NumberParseException$ErrorType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOO_SHORT_NSN_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

			/// <summary>
			/// Declared with new so that inside ErrorType these names refer to the enum class,
			/// which is found by its $ErrorType name and cached separately from the outer exception
			/// class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/i18n/phonenumbers/NumberParseException$ErrorType", ref java_class_handle);
				}
			}

			/// <summary>
			/// Identifies the enum's Java class and ErrorType to the base wrapper.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ErrorType); }
			}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='NumberParseException']/class[@name='ErrorType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/google/i18n/phonenumbers/NumberParseException$ErrorType;", "")]
		public static unsafe global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType[] Values ()
		{
			// The static values() ID is resolved against the enum class on the first call.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/google/i18n/phonenumbers/NumberParseException$ErrorType;");
			try {
				// GetArray converts the returned Java array into ErrorType[] and takes ownership
				// of the local array reference through TransferLocalRef.
				return (global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Google.I18n.Phonenumbers.NumberParseException.ErrorType));
			} finally {
			}
		}

		}
	}
}
