/*
 * Read-only managed view of a Java PhoneNumberMatch that gives the match's start, end, raw text
 * and parsed number. Each accessor resolves its Java method ID on first use, caches it in a static
 * field, and then makes a plain virtual JNI call. The class is sealed, so there is no subclass
 * branch and no callback for Java to call back into managed code.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberMatch']"
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/PhoneNumberMatch", DoNotGenerateAcw=true)]
	public sealed class PhoneNumberMatch : global::Java.Lang.Object {

		/// <summary>
		/// Caches the PhoneNumberMatch class reference after the first class_ref read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/i18n/phonenumbers/PhoneNumberMatch", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the base wrapper the Java class and managed type of a match.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PhoneNumberMatch); }
		}

		/// <summary>
		/// The only constructor is internal, so managed callers get matches by wrapping Java
		/// objects and cannot create them.
		/// </summary>
		internal PhoneNumberMatch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_end;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberMatch']/method[@name='end' and count(parameter)=0]"
		[global::Android.Runtime.Register ("end", "()I", "")]
		public int End ()
		{
			// Start, End, Number and RawString each cache their method ID this way, so only the
			// first call pays for the lookup.
			if (id_end == IntPtr.Zero)
				id_end = JNIEnv.GetMethodID (class_ref, "end", "()I");
			try {
				// Returns the int from Java's end() unchanged, with no managed adjustment.
				return JNIEnv.CallIntMethod  (Handle, id_end);
			} finally {
			}
		}

		static IntPtr id_number;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberMatch']/method[@name='number' and count(parameter)=0]"
		[global::Android.Runtime.Register ("number", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;", "")]
		public global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber Number ()
		{
			// Resolves the number() method ID once, with its PhoneNumber return signature.
			if (id_number == IntPtr.Zero)
				id_number = JNIEnv.GetMethodID (class_ref, "number", "()Lcom/google/i18n/phonenumbers/Phonenumber$PhoneNumber;");
			try {
				// The returned PhoneNumber local reference is wrapped with TransferLocalRef, so
				// the managed object takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonenumber.PhoneNumber> (JNIEnv.CallObjectMethod  (Handle, id_number), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_rawString;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberMatch']/method[@name='rawString' and count(parameter)=0]"
		[global::Android.Runtime.Register ("rawString", "()Ljava/lang/String;", "")]
		public string RawString ()
		{
			if (id_rawString == IntPtr.Zero)
				id_rawString = JNIEnv.GetMethodID (class_ref, "rawString", "()Ljava/lang/String;");
			try {
				// GetString turns the Java string into a managed string, and TransferLocalRef has
				// it release the local reference afterwards.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_rawString), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_start;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='PhoneNumberMatch']/method[@name='start' and count(parameter)=0]"
		[global::Android.Runtime.Register ("start", "()I", "")]
		public int Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()I");
			try {
				// Returns the int from Java's start() unchanged, as End does for end().
				return JNIEnv.CallIntMethod  (Handle, id_start);
			} finally {
			}
		}

	}
}
