/*
 * Binds the Java enum PhoneNumberUtil.PhoneNumberType, used by GetNumberType,
 * GetExampleNumberForType and IsNumberGeographical, as a sealed managed class. Each static
 * property caches the JNI ID of one Java static field on first use, then reads that field and
 * wraps the constant on every access. Values() returns every constant through Java's values()
 * method, and the internal constructor means instances only come from wrapping Java constants.
 */
using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	public partial class PhoneNumberUtil {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil.PhoneNumberType']"
		[Register ("com/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType", DoNotGenerateAcw=true)]
		public sealed class PhoneNumberType : Java.Lang.Enum {
			/// <summary>
			/// Field ID for FIXED_LINE; zero means not yet looked up.
			/// </summary>
			static IntPtr FIXED_LINE_jfieldId;

			[Register ("FIXED_LINE")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType FixedLine {
				get {
					// The signature Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;
					// is the field's type, and it must match for GetStaticFieldID to succeed.
					if (FIXED_LINE_jfieldId == IntPtr.Zero)
						FIXED_LINE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIXED_LINE", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					// GetStaticObjectField returns a new local reference, which the wrapper below
					// takes over.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FIXED_LINE_jfieldId);
					// With TransferLocalRef the wrapper deletes that local reference, so the
					// getter leaves none behind.
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Internal, so outside code cannot create a PhoneNumberType; it only receives wrapped
			/// Java constants.
			/// </summary>
			internal PhoneNumberType(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Class cache for the nested Java enum, kept separate from PhoneNumberUtil's. The
			/// 'new' modifier hides the outer members, so every field lookup here resolves against
			/// PhoneNumberType.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (PhoneNumberType); }
			}

			/// <summary>
			/// Field ID for FIXED_LINE_OR_MOBILE, cached like the others.
			/// </summary>
			static IntPtr FIXED_LINE_OR_MOBILE_jfieldId;

			[Register ("FIXED_LINE_OR_MOBILE")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType FixedLineOrMobile {
				get {
					if (FIXED_LINE_OR_MOBILE_jfieldId == IntPtr.Zero)
						FIXED_LINE_OR_MOBILE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIXED_LINE_OR_MOBILE", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FIXED_LINE_OR_MOBILE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for MOBILE.
			/// </summary>
			static IntPtr MOBILE_jfieldId;

			[Register ("MOBILE")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType Mobile {
				get {
					if (MOBILE_jfieldId == IntPtr.Zero)
						MOBILE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MOBILE", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MOBILE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for PAGER.
			/// </summary>
			static IntPtr PAGER_jfieldId;

			[Register ("PAGER")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType Pager {
				get {
					if (PAGER_jfieldId == IntPtr.Zero)
						PAGER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAGER", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PAGER_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for PERSONAL_NUMBER.
			/// </summary>
			static IntPtr PERSONAL_NUMBER_jfieldId;

			[Register ("PERSONAL_NUMBER")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType PersonalNumber {
				get {
					if (PERSONAL_NUMBER_jfieldId == IntPtr.Zero)
						PERSONAL_NUMBER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PERSONAL_NUMBER", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PERSONAL_NUMBER_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for PREMIUM_RATE.
			/// </summary>
			static IntPtr PREMIUM_RATE_jfieldId;

			[Register ("PREMIUM_RATE")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType PremiumRate {
				get {
					if (PREMIUM_RATE_jfieldId == IntPtr.Zero)
						PREMIUM_RATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PREMIUM_RATE", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PREMIUM_RATE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for SHARED_COST.
			/// </summary>
			static IntPtr SHARED_COST_jfieldId;

			[Register ("SHARED_COST")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType SharedCost {
				get {
					if (SHARED_COST_jfieldId == IntPtr.Zero)
						SHARED_COST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHARED_COST", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SHARED_COST_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for TOLL_FREE.
			/// </summary>
			static IntPtr TOLL_FREE_jfieldId;

			[Register ("TOLL_FREE")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType TollFree {
				get {
					if (TOLL_FREE_jfieldId == IntPtr.Zero)
						TOLL_FREE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOLL_FREE", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOLL_FREE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for UAN; the field name is used exactly as the Java side declares it.
			/// </summary>
			static IntPtr UAN_jfieldId;

			[Register ("UAN")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType Uan {
				get {
					if (UAN_jfieldId == IntPtr.Zero)
						UAN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UAN", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UAN_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for UNKNOWN.
			/// </summary>
			static IntPtr UNKNOWN_jfieldId;

			[Register ("UNKNOWN")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType Unknown {
				get {
					if (UNKNOWN_jfieldId == IntPtr.Zero)
						UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for VOICEMAIL.
			/// </summary>
			static IntPtr VOICEMAIL_jfieldId;

			[Register ("VOICEMAIL")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType Voicemail {
				get {
					if (VOICEMAIL_jfieldId == IntPtr.Zero)
						VOICEMAIL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VOICEMAIL", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VOICEMAIL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for VOIP.
			/// </summary>
			static IntPtr VOIP_jfieldId;

			[Register ("VOIP")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType Voip {
				get {
					if (VOIP_jfieldId == IntPtr.Zero)
						VOIP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VOIP", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VOIP_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil.PhoneNumberType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;", "")]
			public static unsafe global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType[] Values ()
			{
				// The method ID for values() is looked up once; its signature returns an array,
				// marked by the [ before the element type.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/google/i18n/phonenumbers/PhoneNumberUtil$PhoneNumberType;");
				try {
					// values() returns a Java array of every constant. GetArray wraps each element
					// into a managed PhoneNumberType[] and releases the array's local reference.
					return (global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.PhoneNumberType));
				} finally {
				}
			}

		}
	}
}
