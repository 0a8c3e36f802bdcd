/*
 * Binds a Java interface with one method, which takes a string and returns a stream, so that .NET
 * code can call Java implementations and can also implement the interface for Java.
 * IMetadataLoaderInvoker wraps a Java handle. In LoadMetadata it resolves the method ID lazily,
 * converts the string argument and wraps the returned InputStream as a Stream. Calls from Java
 * enter the static n_ callback, which is reached through the handler getter named in the
 * interface's Register attribute; it converts the arguments back and dispatches to the managed
 * implementation.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.i18n.phonenumbers']/interface[@name='MetadataLoader']"
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/MetadataLoader", "", "Com.Google.I18n.Phonenumbers.IMetadataLoaderInvoker")]
	public interface IMetadataLoader : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/interface[@name='MetadataLoader']/method[@name='loadMetadata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadMetadata", "(Ljava/lang/String;)Ljava/io/InputStream;", "GetLoadMetadata_Ljava_lang_String_Handler:Com.Google.I18n.Phonenumbers.IMetadataLoaderInvoker, LibPhoneNumber")]
		global::System.IO.Stream LoadMetadata (string p0);
		
	}
	
	[global::Android.Runtime.Register ("com/google/i18n/phonenumbers/MetadataLoader", DoNotGenerateAcw=true)]
	internal class IMetadataLoaderInvoker : global::Java.Lang.Object, IMetadataLoader {
		
		/// <summary>
		/// Resolved once for the type; Validate checks each incoming handle against this interface
		/// class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/i18n/phonenumbers/MetadataLoader");
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (IMetadataLoaderInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class, owned by this instance. Dispose
		/// deletes it and leaves zero, so a second Dispose skips the delete.
		/// </summary>
		IntPtr class_ref;
		
		public static IMetadataLoader GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMetadataLoader> (handle, transfer);
		}
		
		/// <summary>
		/// Runs before the base constructor takes the handle, so an object that does not implement
		/// the interface throws InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.google.i18n.phonenumbers.MetadataLoader"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMetadataLoaderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it stays valid beyond this
			// JNI frame, then deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_loadMetadata_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and keeps it in the static field, so one wrapper is
		/// reused and stays reachable.
		/// </summary>
		static Delegate GetLoadMetadata_Ljava_lang_String_Handler ()
		{
			if (cb_loadMetadata_Ljava_lang_String_ == null)
				cb_loadMetadata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LoadMetadata_Ljava_lang_String_);
			return cb_loadMetadata_Ljava_lang_String_;
		}

		static IntPtr n_LoadMetadata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IMetadataLoader __this = global::Java.Lang.Object.GetObject<IMetadataLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream __ret = __this.LoadMetadata (p0);
			// A null managed stream becomes a null Java reference; otherwise the stream is wrapped
			// as a Java InputStream and returned as a local reference.
			if (__ret == null) return IntPtr.Zero;
			return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169
		
		IntPtr id_loadMetadata_Ljava_lang_String_;
		public unsafe global::System.IO.Stream LoadMetadata (string p0)
		{
			if (id_loadMetadata_Ljava_lang_String_ == IntPtr.Zero)
				id_loadMetadata_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "loadMetadata", "(Ljava/lang/String;)Ljava/io/InputStream;");
			// The Java string for p0 is a local reference freed after the call. The result is
			// taken with TransferLocalRef so the Stream wrapper owns that reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::System.IO.Stream __ret;
			__ret = global::Android.Runtime.InputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_loadMetadata_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
		
	}
	
}
#pragma warning restore 1591
