/*
 * Lets C# use a Java object that implements com.google.i18n.phonenumbers.MetadataLoader as an
 * IMetadataLoader. The invoker checks the handle's Java type before the base constructor stores
 * it. It then keeps a global reference to the object's concrete class for ThresholdClass and
 * deletes that reference on dispose. n_LoadMetadata_Ljava_lang_String_ is the path by which Java
 * reaches a managed LoadMetadata: it converts the string argument in and the returned stream out.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.i18n.phonenumbers']/interface[@name='MetadataLoader']"
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/MetadataLoader", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Property Name Casing", Justification = "Automatically generated from managed name changes")]
	internal partial class IMetadataLoaderInvoker : global::Java.Lang.Object, IMetadataLoader {

		/// <summary>
		/// Global reference to the wrapped object's runtime class, not to the interface. This
		/// invoker owns it, and Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		public static new IMetadataLoader GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMetadataLoader> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a handle of the wrong Java type throws an
		/// InvalidCastException naming both types, and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.i18n.phonenumbers.MetadataLoader"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes it, so a second Dispose call skips the
		/// delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMetadataLoaderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global reference and
			// the local one is freed, so the class stays valid after the current JNI frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Interface class looked up once when the type initializes; Validate checks every incoming
		/// handle against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/i18n/phonenumbers/MetadataLoader");

		/// <summary>
		/// Gives the object's concrete class, not the interface, as the class for JNI calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMetadataLoaderInvoker); }
		}

		static Delegate cb_loadMetadata_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the loadMetadata callback delegate on first request and caches it.
		/// </summary>
		static Delegate GetLoadMetadata_Ljava_lang_String_Handler ()
		{
			if (cb_loadMetadata_Ljava_lang_String_ == null)
				cb_loadMetadata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LoadMetadata_Ljava_lang_String_);
			return cb_loadMetadata_Ljava_lang_String_;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "Hiding implementation detail")]
		static IntPtr n_LoadMetadata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Wraps native__this without taking ownership, and reads the string argument with
			// DoNotTransfer because Java still owns that reference. The stream that the managed
			// LoadMetadata returns is converted into a local JNI handle for Java.
			global::Com.Google.I18n.Phonenumbers.IMetadataLoader __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.IMetadataLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.LoadMetadata (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_loadMetadata_Ljava_lang_String_;
	}
}
