/*
 * Binds the Java enum PhoneNumberUtil.PhoneNumberFormat, the format selector taken by the Format
 * and FormatByPattern wrappers, as a sealed managed class. Each static property looks up one Java
 * static field ID once, then reads and wraps that constant on every access. Values() fetches all
 * constants through Java's values(), and the internal constructor limits instances to wrapped Java
 * constants.
 */
using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	public partial class PhoneNumberUtil {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil.PhoneNumberFormat']"
		[Register ("com/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat", DoNotGenerateAcw=true)]
		public sealed class PhoneNumberFormat : Java.Lang.Enum {
			/// <summary>
			/// Static field ID for E164, zero until first read.
			/// </summary>
			static IntPtr E164_jfieldId;

			[Register ("E164")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat E164 {
				get {
					if (E164_jfieldId == IntPtr.Zero)
						E164_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "E164", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;");
					// Each access makes a JNI field read; only the field ID is cached.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, E164_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Internal constructor, so instances come only from wrapping the Java constants.
			/// </summary>
			internal PhoneNumberFormat(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Class cache for the nested Java enum. It hides PhoneNumberUtil's class_ref, so these
			/// field lookups target PhoneNumberFormat.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (PhoneNumberFormat); }
			}

			static IntPtr INTERNATIONAL_jfieldId;

			[Register ("INTERNATIONAL")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat International {
				get {
					if (INTERNATIONAL_jfieldId == IntPtr.Zero)
						INTERNATIONAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNATIONAL", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INTERNATIONAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr NATIONAL_jfieldId;

			[Register ("NATIONAL")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat National {
				get {
					if (NATIONAL_jfieldId == IntPtr.Zero)
						NATIONAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NATIONAL", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NATIONAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr RFC3966_jfieldId;

			[Register ("RFC3966")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat Rfc3966 {
				get {
					if (RFC3966_jfieldId == IntPtr.Zero)
						RFC3966_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RFC3966", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RFC3966_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil.PhoneNumberFormat']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;", "")]
			public static unsafe global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberFormat;");
				try {
					// Turns Java's values() array into a managed PhoneNumberFormat[] and releases
					// the array's local reference.
					return (global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberFormat));
				} finally {
				}
			}

		}
	}
}
