/*
 * Exposes the Java AsYouTypeFormatter to C#. RememberedPosition and Clear forward to the Java
 * methods through method IDs that are looked up lazily and cached in static fields. Each bound
 * member is paired with a static n_ callback and a Get...Handler factory, so Java can call into a
 * managed override. Calls from C# use a virtual JNI call when the object is exactly this type and
 * a non-virtual call on ThresholdClass otherwise, so a subclass override is not dispatched back
 * into itself. The digit callbacks take a char from Java, call the managed InputDigit or
 * InputDigitAndRememberPosition, and return the string to Java as a new Java string handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@abstract='false' and @static='false' and @visibility='public' and @extends-generic='false' and @extends-type-generic='false' and @extends='java.lang.Object' and @final='false']"
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/AsYouTypeFormatter", DoNotGenerateAcw=true)]
	public partial class AsYouTypeFormatter : global::Java.Lang.Object {

		/// <summary>
		/// Zero until class_ref first resolves the Java class; FindClass stores the reference here
		/// for later calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/i18n/phonenumbers/AsYouTypeFormatter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AsYouTypeFormatter); }
		}

		/// <summary>
		/// Wraps an existing Java formatter; transfer says whether this wrapper owns the passed
		/// reference.
		/// </summary>
		protected AsYouTypeFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		/// <summary>
		/// Holds the callback delegate once GetGetRememberedPositionHandler has built it, so the
		/// native wrapper is created only once.
		/// </summary>
		static Delegate cb_getRememberedPosition;
		static IntPtr id_getRememberedPosition;

		public virtual int RememberedPosition {
			[global::Android.Runtime.Register ("getRememberedPosition", "()I", "GetGetRememberedPositionHandler")]
			get {
				// The method ID is resolved on the first read and then reused; zero means it has
				// not been looked up yet.
				if (id_getRememberedPosition == IntPtr.Zero)
					id_getRememberedPosition = JNIEnv.GetMethodID (class_ref, "getRememberedPosition", "()I");
				try {
				
					// Example: a plain AsYouTypeFormatter takes CallIntMethod with the cached ID.
					// An instance of a managed subclass takes the non-virtual path, so Java's own
					// getRememberedPosition runs, and on that path the method ID is looked up
					// again on every call.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getRememberedPosition);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRememberedPosition", "()I"));
				} finally {
				}
			}
		}


		/// <summary>
		/// Java enters here when getRememberedPosition runs on a managed subclass. It finds the
		/// managed wrapper for native__this without taking ownership of the reference and reads the
		/// virtual property, so an override supplies the value.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "Hiding implementation detail")]
		static int n_GetRememberedPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.I18n.Phonenumbers.AsYouTypeFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.AsYouTypeFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RememberedPosition;
		}

		/// <summary>
		/// Factory named in the Register attribute on the getter; it creates the delegate on the
		/// first request and returns the cached one after that.
		/// </summary>
		static Delegate GetGetRememberedPositionHandler ()
		{
			if (cb_getRememberedPosition == null)
				cb_getRememberedPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRememberedPosition);
			return cb_getRememberedPosition;
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		/// <summary>
		/// Builds, on first request, the delegate through which Java reaches n_Clear, and caches it
		/// in cb_clear.
		/// </summary>
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "Hiding implementation detail")]
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.I18n.Phonenumbers.AsYouTypeFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.AsYouTypeFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		static IntPtr id_clear;
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			// The clear method ID is resolved once against the formatter class and cached.
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			try {

				// Uses the same dispatch rule as RememberedPosition: a virtual call for the exact
				// type, and a non-virtual call on ThresholdClass for subclasses.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clear);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
			} finally {
			}
		}

		static Delegate cb_inputDigit_C;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for the inputDigit(char) callback.
		/// </summary>
		static Delegate GetInputDigit_CHandler ()
		{
			if (cb_inputDigit_C == null)
				cb_inputDigit_C = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, char, IntPtr>) n_InputDigit_C);
			return cb_inputDigit_C;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "Hiding implementation detail")]
		static IntPtr n_InputDigit_C (IntPtr jnienv, IntPtr native__this, char p0)
		{
			global::Com.Google.I18n.Phonenumbers.AsYouTypeFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.AsYouTypeFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.InputDigit (p0));
		}
#pragma warning restore 0169

		static IntPtr id_inputDigit_C;

		static Delegate cb_inputDigitAndRememberPosition_C;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for the inputDigitAndRememberPosition(char)
		/// callback.
		/// </summary>
		static Delegate GetInputDigitAndRememberPosition_CHandler ()
		{
			if (cb_inputDigitAndRememberPosition_C == null)
				cb_inputDigitAndRememberPosition_C = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, char, IntPtr>) n_InputDigitAndRememberPosition_C);
			return cb_inputDigitAndRememberPosition_C;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "Hiding implementation detail")]
		static IntPtr n_InputDigitAndRememberPosition_C (IntPtr jnienv, IntPtr native__this, char p0)
		{
			global::Com.Google.I18n.Phonenumbers.AsYouTypeFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.AsYouTypeFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.InputDigitAndRememberPosition (p0));
		}
#pragma warning restore 0169

		static IntPtr id_inputDigitAndRememberPosition_C;
	}
}
