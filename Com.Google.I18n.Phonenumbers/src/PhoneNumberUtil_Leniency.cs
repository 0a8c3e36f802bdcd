/*
 * Binds the Java enum PhoneNumberUtil.Leniency as an abstract managed class whose static
 * properties read the Java enum constants through JNI. Each property resolves its static field ID
 * once, then reads the field and wraps it on every access, and Values() returns all constants as a
 * managed array. Because the managed type is abstract, Java constants are wrapped as the concrete
 * LeniencyInvoker declared alongside it.
 */
using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	public partial class PhoneNumberUtil {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil.Leniency']"
		[Register ("com/google/i18n/phonenumbers/PhoneNumberUtil$Leniency", DoNotGenerateAcw=true)]
		public abstract class Leniency : Java.Lang.Enum {
			/// <summary>
			/// Static field ID for EXACT_GROUPING, zero until ExactGrouping is first read.
			/// </summary>
			static IntPtr EXACT_GROUPING_jfieldId;

			[Register ("EXACT_GROUPING")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency ExactGrouping {
				get {
					if (EXACT_GROUPING_jfieldId == IntPtr.Zero)
						EXACT_GROUPING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXACT_GROUPING", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$Leniency;");
					// The field is read again on every access; only its ID is cached.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EXACT_GROUPING_jfieldId);
					// GetObject builds the wrapper, using LeniencyInvoker because Leniency is
					// abstract. TransferLocalRef lets the wrapper release the field's local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Protected so that LeniencyInvoker can derive from the abstract class and wrap Java
			/// constants.
			/// </summary>
			protected Leniency(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Class cache for the nested Java class; the $ in the JNI name marks it as nested in
			/// PhoneNumberUtil. The 'new' modifier hides the outer class_ref, so the field lookups
			/// here resolve against Leniency.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/i18n/phonenumbers/PhoneNumberUtil$Leniency", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Leniency); }
			}

			static IntPtr POSSIBLE_jfieldId;

			[Register ("POSSIBLE")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency Possible {
				get {
					if (POSSIBLE_jfieldId == IntPtr.Zero)
						POSSIBLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "POSSIBLE", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$Leniency;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, POSSIBLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr STRICT_GROUPING_jfieldId;

			[Register ("STRICT_GROUPING")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency StrictGrouping {
				get {
					if (STRICT_GROUPING_jfieldId == IntPtr.Zero)
						STRICT_GROUPING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STRICT_GROUPING", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$Leniency;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STRICT_GROUPING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr VALID_jfieldId;

			[Register ("VALID")]
			public static global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency Valid {
				get {
					if (VALID_jfieldId == IntPtr.Zero)
						VALID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VALID", "Lcom/google/i18n/phonenumbers/PhoneNumberUtil$Leniency;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VALID_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// Method ID for values(), resolved on the first call to Values().
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberUtil.Leniency']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/google/i18n/phonenumbers/PhoneNumberUtil$Leniency;", "")]
			public static unsafe global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/google/i18n/phonenumbers/PhoneNumberUtil$Leniency;");
				try {
					// GetArray turns the Java array from values() into a managed Leniency[],
					// wrapping each element. TransferLocalRef releases the array's local
					// reference.
					return (global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Google.I18n.Phonenumbers.PhoneNumberUtil.Leniency));
				} finally {
				}
			}

		}

		/// <summary>
		/// Concrete subclass that the runtime instantiates when it has to wrap a Java Leniency,
		/// since the abstract Leniency cannot be created.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/PhoneNumberUtil$Leniency", DoNotGenerateAcw=true)]
		internal class LeniencyInvoker : Leniency {

			public LeniencyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Reports its own type, so an invoker counts as the exact type rather than as a
			/// managed subclass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (LeniencyInvoker); }
			}
		}
	}
}
