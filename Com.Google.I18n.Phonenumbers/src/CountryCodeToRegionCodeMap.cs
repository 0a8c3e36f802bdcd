/*
 * Wraps the Java class com/google/i18n/phonenumbers/CountryCodeToRegionCodeMap so C# can construct
 * it. The public no-argument constructor either creates the Java object through a cached
 * constructor ID or, for a managed subclass, creates a peer of the subclass type. The protected
 * constructor wraps a Java object that already exists.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@abstract='false' and @static='false' and @visibility='public' and @extends-generic='false' and @extends-type-generic='false' and @extends='java.lang.Object' and @final='false']"
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/CountryCodeToRegionCodeMap", DoNotGenerateAcw=true)]
	public class CountryCodeToRegionCodeMap : global::Java.Lang.Object {

		/// <summary>
		/// Filled by FindClass the first time class_ref is read; later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/i18n/phonenumbers/CountryCodeToRegionCodeMap", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two overrides identify the Java class and managed type this wrapper represents to
		/// the base class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CountryCodeToRegionCodeMap); }
		}

		/// <summary>
		/// Adopts or borrows an existing Java reference, depending on transfer.
		/// </summary>
		protected CountryCodeToRegionCodeMap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public CountryCodeToRegionCodeMap () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java side already exists, and constructing again
			// would replace it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// For a subclass, the Java object is created from the managed runtime type, so
				// Java sees the subclass peer and not the base class.
				if (((object) this).GetType () != typeof (CountryCodeToRegionCodeMap)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
					return;
				}

				// The constructor ID is looked up on the first construction and cached for later
				// ones.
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
