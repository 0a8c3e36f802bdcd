/*
 * Binds the Java enum PhoneNumberUtil.ValidationResult, the return type of
 * IsPossibleNumberWithReason, as a sealed managed class. Four static properties each cache a Java
 * static field ID on first use, then read and wrap the constant on every access. Values() returns
 * all constants from Java's values(), and the internal constructor keeps instance creation to
 * wrapping Java constants.
 */
using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	public partial class PhoneNumberUtil {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil.ValidationResult']"
		[Register ("com/google/i18n/phonenumbers/PhoneNumberUtil$ValidationResult", DoNotGenerateAcw=true)]
		public sealed class ValidationResult : Java.Lang.Enum {
			/// <summary>
			/// Field ID for INVALID_COUNTRY_CODE, zero until first read.
			/// </summary>
			static IntPtr INVALID_COUNTRY_CODE_jfieldId;

			[Register ("INVALID_COUNTRY_CODE")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult InvalidCountryCode {
				get {
					if (INVALID_COUNTRY_CODE_jfieldId == IntPtr.Zero)
						INVALID_COUNTRY_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_COUNTRY_CODE", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$ValidationResult;");
					// A fresh JNI read on every access; the wrapper below takes over the local
					// reference.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_COUNTRY_CODE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Internal constructor, so callers get instances only from the static properties, from
			/// Values() or from wrapped Java results.
			/// </summary>
			internal ValidationResult(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Per-type class cache for PhoneNumberUtil$ValidationResult, hiding the outer class's
			/// cache.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/i18n/phonenumbers/PhoneNumberUtil$ValidationResult", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ValidationResult); }
			}

			static IntPtr IS_POSSIBLE_jfieldId;

			[Register ("IS_POSSIBLE")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult IsPossible {
				get {
					if (IS_POSSIBLE_jfieldId == IntPtr.Zero)
						IS_POSSIBLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IS_POSSIBLE", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$ValidationResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IS_POSSIBLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for TOO_LONG.
			/// </summary>
			static IntPtr TOO_LONG_jfieldId;

			[Register ("TOO_LONG")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult TooLong {
				get {
					if (TOO_LONG_jfieldId == IntPtr.Zero)
						TOO_LONG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOO_LONG", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$ValidationResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOO_LONG_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for TOO_SHORT.
			/// </summary>
			static IntPtr TOO_SHORT_jfieldId;

			[Register ("TOO_SHORT")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult TooShort {
				get {
					if (TOO_SHORT_jfieldId == IntPtr.Zero)
						TOO_SHORT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOO_SHORT", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$ValidationResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOO_SHORT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil.ValidationResult']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/google/i18n/phonenumbers/PhoneNumberUtil$ValidationResult;", "")]
			public static unsafe global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/google/i18n/phonenumbers/PhoneNumberUtil$ValidationResult;");
				try {
					// Turns the array from values() into a ValidationResult[] and releases the
					// array's local reference.
					return (global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.ValidationResult));
				} finally {
				}
			}

		}
	}
}
