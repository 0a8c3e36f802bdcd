/*
 * Lets .NET code call a Java object that implements SignedPreKeyStore through the
 * ISignedPreKeyStore interface, and lets Java calls reach a managed ISignedPreKeyStore. For
 * outbound calls, the constructor first checks the handle against the interface class and keeps a
 * global reference to the object's runtime class. Each interface method then looks up its JNI
 * method ID against that class on first use, invokes it on Handle and converts the result. For
 * inbound calls, the Get...Handler methods build and cache one delegate per method around the
 * static n_ callbacks. Each callback finds the managed peer for the Java object and forwards the
 * call. Dispose releases the cached class reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;


namespace Org.Taltavo.Libaxolotl.State
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']"
	[global::Android.Runtime.RegisterAttribute ("org/taltavo/libaxolotl/state/SignedPreKeyStore", DoNotGenerateAcw=true)]
	internal class ISignedPreKeyStoreInvoker : Java.Lang.Object, ISignedPreKeyStore {

		/// <summary>
		/// Resolved once, in the static initializer, and used only by Validate for the instance-of
		/// check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/taltavo/libaxolotl/state/SignedPreKeyStore");

		/// <summary>
		/// Global reference to the runtime class of this object, which may be a concrete
		/// implementing class rather than the interface. Every method ID lookup below is made
		/// against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs before the base constructor, so a handle whose object does not implement
		/// the interface throws InvalidCastException before the wrapper takes ownership of it.
		/// </summary>
		public ISignedPreKeyStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference, valid only in the current JNI frame. It
			// is promoted to a global reference so it can be kept in a field, and the local one is
			// deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the class reference and managed type that belong to this
		/// wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISignedPreKeyStoreInvoker); }
		}

		/// <summary>
		/// Returns the managed peer for the handle. The transfer value decides whether the caller's
		/// reference is taken over.
		/// </summary>
		public static ISignedPreKeyStore GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The check is made against the interface class, so any implementing class passes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.taltavo.libaxolotl.state.SignedPreKeyStore"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose skips DeleteGlobalRef rather than
			// freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}



		static Delegate cb_containsSignedPreKey_I;
		/// <summary>
		/// Creates the delegate on the first request and returns the same cached instance on every
		/// later request.
		/// </summary>
		static Delegate GetContainsSignedPreKey_IHandler ()
		{
			if (cb_containsSignedPreKey_I == null)
				cb_containsSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ContainsSignedPreKey_I);
			return cb_containsSignedPreKey_I;
		}

		/// <summary>
		/// Entry point for a call from Java. native__this belongs to the Java caller, so
		/// DoNotTransfer leaves its ownership unchanged. The int argument is passed to the managed
		/// implementation as it is.
		/// </summary>
		static bool n_ContainsSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore __this = global::Java.Lang.Object.GetObject<Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContainsSignedPreKey (p0);
		}

		/// <summary>
		/// Per-instance cache; zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_containsSignedPreKey_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']/method[@name='containsSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe bool ContainsSignedPreKey (int p0)
		{
			if (id_containsSignedPreKey_I == IntPtr.Zero)
				id_containsSignedPreKey_I = JNIEnv.GetMethodID (class_ref, "containsSignedPreKey", "(I)Z");
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_containsSignedPreKey_I, new JValue (p0));
		}

		static Delegate cb_loadSignedPreKey_I;
		static Delegate GetLoadSignedPreKey_IHandler ()
		{
			if (cb_loadSignedPreKey_I == null)
				cb_loadSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_LoadSignedPreKey_I);
			return cb_loadSignedPreKey_I;
		}

		static IntPtr n_LoadSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore __this = global::Java.Lang.Object.GetObject<Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed record is returned to Java as a new local reference, which the Java side
			// then owns.
			return JNIEnv.ToLocalJniHandle (__this.LoadSignedPreKey (p0));
		}

		IntPtr id_loadSignedPreKey_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']/method[@name='loadSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord LoadSignedPreKey (int p0)
		{
			if (id_loadSignedPreKey_I == IntPtr.Zero)
				id_loadSignedPreKey_I = JNIEnv.GetMethodID (class_ref, "loadSignedPreKey", "(I)Lorg/taltavo/libaxolotl/state/SignedPreKeyRecord;");
			// CallObjectMethod returns a local reference. TransferLocalRef lets the returned
			// wrapper take it over, so the reference is not leaked.
			return global::Java.Lang.Object.GetObject<Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_loadSignedPreKey_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_loadSignedPreKeys;
		static Delegate GetLoadSignedPreKeysHandler ()
		{
			if (cb_loadSignedPreKeys == null)
				cb_loadSignedPreKeys = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LoadSignedPreKeys);
			return cb_loadSignedPreKeys;
		}

		static IntPtr n_LoadSignedPreKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore __this = global::Java.Lang.Object.GetObject<Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed IList is turned into a java.util.List local handle before it is returned
			// to Java.
			return global::Android.Runtime.JavaList<Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord>.ToLocalJniHandle (__this.LoadSignedPreKeys ());
		}

		IntPtr id_loadSignedPreKeys;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']/method[@name='loadSignedPreKeys' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> LoadSignedPreKeys ()
		{
			if (id_loadSignedPreKeys == IntPtr.Zero)
				id_loadSignedPreKeys = JNIEnv.GetMethodID (class_ref, "loadSignedPreKeys", "()Ljava/util/List;");
			// The Java list comes back wrapped as an IList over the Java object, and the wrapper
			// takes over the local reference.
			return global::Android.Runtime.JavaList<Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_loadSignedPreKeys), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_removeSignedPreKey_I;
		static Delegate GetRemoveSignedPreKey_IHandler ()
		{
			if (cb_removeSignedPreKey_I == null)
				cb_removeSignedPreKey_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemoveSignedPreKey_I);
			return cb_removeSignedPreKey_I;
		}

		static void n_RemoveSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore __this = global::Java.Lang.Object.GetObject<Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Nothing is returned to Java; the callback only forwards the id to the managed
			// implementation.
			__this.RemoveSignedPreKey (p0);
		}

		IntPtr id_removeSignedPreKey_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']/method[@name='removeSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe void RemoveSignedPreKey (int p0)
		{
			if (id_removeSignedPreKey_I == IntPtr.Zero)
				id_removeSignedPreKey_I = JNIEnv.GetMethodID (class_ref, "removeSignedPreKey", "(I)V");
			// The signature (I)V means one int parameter and no result.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeSignedPreKey_I, new JValue (p0));
		}

		static Delegate cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;
		static Delegate GetStoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_Handler ()
		{
			if (cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ == null)
				cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_);
			return cb_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;
		}

		static void n_StoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore __this = global::Java.Lang.Object.GetObject<Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The record argument is resolved without taking ownership, because its reference
			// still belongs to the Java caller.
			global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord p1 = global::Java.Lang.Object.GetObject<Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StoreSignedPreKey (p0, p1);
		}

		IntPtr id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']/method[@name='storeSignedPreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.taltavo.libaxolotl.state.SignedPreKeyRecord']]"
		public unsafe void StoreSignedPreKey (int p0, global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord p1)
		{
			if (id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ == IntPtr.Zero)
				id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_ = JNIEnv.GetMethodID (class_ref, "storeSignedPreKey", "(ILorg/taltavo/libaxolotl/state/SignedPreKeyRecord;)V");
			// The record is passed to Java through its JNI handle, wrapped in a JValue together
			// with the int id.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_storeSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_, new JValue (p0), new JValue (p1));
		}

	}

}
