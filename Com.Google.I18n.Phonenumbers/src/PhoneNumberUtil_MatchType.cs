/*
 * Binds the Java enum PhoneNumberUtil.MatchType, the result type of the IsNumberMatch wrappers, as
 * a sealed managed class. Five static properties each resolve a Java static field ID once, then
 * read the field and wrap the constant on every access. Values() returns every constant through
 * Java's values() method. The constructor is internal, so instances come only from wrapping Java
 * constants.
 */
using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	public partial class PhoneNumberUtil {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil.MatchType']"
		[Register ("com/google/i18n/phonenumbers/PhoneNumberUtil$MatchType", DoNotGenerateAcw=true)]
		public sealed class MatchType : Java.Lang.Enum {
			/// <summary>
			/// Static field ID for EXACT_MATCH, zero until ExactMatch is first read.
			/// </summary>
			static IntPtr EXACT_MATCH_jfieldId;

			[Register ("EXACT_MATCH")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType ExactMatch {
				get {
					if (EXACT_MATCH_jfieldId == IntPtr.Zero)
						EXACT_MATCH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXACT_MATCH", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;");
					// The static field is read again on each access; only its ID is cached.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EXACT_MATCH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot build a MatchType; it only receives
			/// wrapped Java constants.
			/// </summary>
			internal MatchType(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Per-type class cache that hides PhoneNumberUtil's. The signatures below name
			/// PhoneNumberUtil$MatchType, so these lookups must run against this class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/i18n/phonenumbers/PhoneNumberUtil$MatchType", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The exact-type value. Because the type is sealed, no managed subclass can differ
			/// from it.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MatchType); }
			}

			static IntPtr NOT_A_NUMBER_jfieldId;

			[Register ("NOT_A_NUMBER")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType NotANumber {
				get {
					// Field ID for NOT_A_NUMBER, cached on first read like the others.
					if (NOT_A_NUMBER_jfieldId == IntPtr.Zero)
						NOT_A_NUMBER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_A_NUMBER", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_A_NUMBER_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr NO_MATCH_jfieldId;

			[Register ("NO_MATCH")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType NoMatch {
				get {
					if (NO_MATCH_jfieldId == IntPtr.Zero)
						NO_MATCH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_MATCH", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_MATCH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr NSN_MATCH_jfieldId;

			[Register ("NSN_MATCH")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType NsnMatch {
				get {
					if (NSN_MATCH_jfieldId == IntPtr.Zero)
						NSN_MATCH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NSN_MATCH", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NSN_MATCH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr SHORT_NSN_MATCH_jfieldId;

			[Register ("SHORT_NSN_MATCH")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType ShortNsnMatch {
				get {
					if (SHORT_NSN_MATCH_jfieldId == IntPtr.Zero)
						SHORT_NSN_MATCH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHORT_NSN_MATCH", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SHORT_NSN_MATCH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil.MatchType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;", "")]
			public static unsafe global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/google/i18n/phonenumbers/PhoneNumberUtil$MatchType;");
				try {
					// Turns the Java array from values() into a managed MatchType[], wrapping each
					// constant, and releases the array's local reference.
					return (global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.MatchType));
				} finally {
				}
			}

		}
	}
}
