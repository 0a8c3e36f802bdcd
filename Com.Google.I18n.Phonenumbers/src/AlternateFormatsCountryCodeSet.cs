/*
 * Wraps the Java class com/google/i18n/phonenumbers/AlternateFormatsCountryCodeSet so C# code can
 * create and hold an instance through JNI. Apart from the JNI plumbing, its one public member is
 * the parameterless constructor, which builds the Java object directly or, for a managed subclass,
 * lets the runtime create a peer of the subclass type.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@abstract='false' and @static='false' and @visibility='public' and @extends-generic='false' and @extends-type-generic='false' and @extends='java.lang.Object' and @final='false']"
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/AlternateFormatsCountryCodeSet", DoNotGenerateAcw=true)]
	public class AlternateFormatsCountryCodeSet : global::Java.Lang.Object {

		/// <summary>
		/// Cache for the JNI class reference: FindClass fills it the first time class_ref is read
		/// and returns the cached value after that, so it stays zero until first use.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/i18n/phonenumbers/AlternateFormatsCountryCodeSet", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AlternateFormatsCountryCodeSet); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer decides whether this
		/// wrapper takes over the JNI reference or only borrows it.
		/// </summary>
		protected AlternateFormatsCountryCodeSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public AlternateFormatsCountryCodeSet () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this instance, so
			// creating another would replace it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java peer of its own type, so creation goes through
				// the runtime type instead of the fixed class_ref and cached constructor ID.
				if (((object) this).GetType () != typeof (AlternateFormatsCountryCodeSet)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
					return;
				}

				// The Java no-argument constructor ID is looked up only on the first construction
				// and is reused after that.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
