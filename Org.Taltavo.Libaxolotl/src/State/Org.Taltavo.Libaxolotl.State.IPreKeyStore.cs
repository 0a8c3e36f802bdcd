/*
 * Wraps a Java PreKeyStore object for managed callers and holds the callbacks through which Java
 * reaches a managed IPreKeyStore, with every operation keyed by an int pre-key ID. Each outgoing
 * member resolves its Java method ID once per instance against the class reference taken in the
 * constructor, packs the ID (plus the record for StorePreKey) into a stack-allocated argument
 * array, and calls through JNI. Because an int travels by value, StorePreKey is the only outgoing
 * member that creates a local reference needing to be freed, while LoadPreKey hands the returned
 * reference to the wrapper it produces.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='PreKeyStore']"
	[Register ("org/taltavo/libaxolotl/state/PreKeyStore", DoNotGenerateAcw=true)]
	internal class IPreKeyStoreInvoker : Java.Lang.Object, IPreKeyStore {

		/// <summary>
		/// Looked up once at type initialization and used only by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/taltavo/libaxolotl/state/PreKeyStore");

		/// <summary>
		/// Global reference to the wrapped object's own class; each method ID below is resolved
		/// against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs before the base constructor, so a handle that is not a PreKeyStore is
		/// rejected before the wrapper takes ownership.
		/// </summary>
		public IPreKeyStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a short-lived local reference; a global reference is kept
			// and the local one freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPreKeyStoreInvoker); }
		}

		/// <summary>
		/// Returns the managed peer for a handle, typed as IPreKeyStore.
		/// </summary>
		public static new IPreKeyStore GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IPreKeyStore> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles whose Java object is not a PreKeyStore, naming the real class in the
			// exception.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.taltavo.libaxolotl.state.PreKeyStore"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a repeated Dispose from freeing the same global
			// reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		#pragma warning disable 0169
		/// <summary>
		/// Created on first request by the handler below and shared by all instances.
		/// </summary>
		static Delegate cb_containsPreKey_I;
		#pragma warning restore 0169
		/// <summary>
		/// Per-instance method ID cache; zero until the first call looks it up.
		/// </summary>
		IntPtr id_containsPreKey_I;
		static Delegate GetContainsPreKey_IHandler ()
		{
			if (cb_containsPreKey_I == null)
				cb_containsPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ContainsPreKey_I);
			return cb_containsPreKey_I;
		}

		/// <summary>
		/// Called from Java: the int key arrives by value and the managed bool is passed straight
		/// back.
		/// </summary>
		static bool n_ContainsPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IPreKeyStore __this = Java.Lang.Object.GetObject<IPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContainsPreKey (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='PreKeyStore']/method[@name='containsPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe bool ContainsPreKey (int p0)
		{
			// '(I)Z' means one int argument and a boolean result.
			if (id_containsPreKey_I == IntPtr.Zero)
				id_containsPreKey_I = JNIEnv.GetMethodID (class_ref, "containsPreKey", "(I)Z");
			// One slot suffices because the ID is the only argument; no reference is created, so
			// nothing needs freeing afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_containsPreKey_I, __args);
			return __ret;
		}

		#pragma warning disable 0169
		static Delegate cb_loadPreKey_I;
		#pragma warning restore 0169
		IntPtr id_loadPreKey_I;
		static Delegate GetLoadPreKey_IHandler ()
		{
			if (cb_loadPreKey_I == null)
				cb_loadPreKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_LoadPreKey_I);
			return cb_loadPreKey_I;
		}

		/// <summary>
		/// The loaded record becomes a new local reference that Java owns once this callback
		/// returns.
		/// </summary>
		static IntPtr n_LoadPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IPreKeyStore __this = Java.Lang.Object.GetObject<IPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LoadPreKey (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='PreKeyStore']/method[@name='loadPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe global::Org.Taltavo.Libaxolotl.State.PreKeyRecord LoadPreKey (int p0)
		{
			if (id_loadPreKey_I == IntPtr.Zero)
				id_loadPreKey_I = JNIEnv.GetMethodID (class_ref, "loadPreKey", "(I)Lorg/taltavo/libaxolotl/state/PreKeyRecord;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef lets the returned PreKeyRecord wrapper own the reference produced
			// by CallObjectMethod.
			return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.PreKeyRecord> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_loadPreKey_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		#pragma warning disable 0169
		static Delegate cb_removePreKey_I;
		#pragma warning restore 0169
		IntPtr id_removePreKey_I;
		static Delegate GetRemovePreKey_IHandler ()
		{
			if (cb_removePreKey_I == null)
				cb_removePreKey_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemovePreKey_I);
			return cb_removePreKey_I;
		}

		/// <summary>
		/// Forwards Java's removePreKey to the managed implementation; the int ID needs no
		/// conversion.
		/// </summary>
		static void n_RemovePreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IPreKeyStore __this = Java.Lang.Object.GetObject<IPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemovePreKey (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='PreKeyStore']/method[@name='removePreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe void RemovePreKey (int p0)
		{
			// '(I)V' means one int argument and no result.
			if (id_removePreKey_I == IntPtr.Zero)
				id_removePreKey_I = JNIEnv.GetMethodID (class_ref, "removePreKey", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removePreKey_I, __args);
		}

		#pragma warning disable 0169
		static Delegate cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;
		#pragma warning restore 0169
		IntPtr id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;
		static Delegate GetStorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_Handler ()
		{
			if (cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ == null)
				cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_);
			return cb_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_;
		}

		/// <summary>
		/// The record argument is wrapped without taking ownership, since Java still holds that
		/// reference.
		/// </summary>
		static void n_StorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			IPreKeyStore __this = Java.Lang.Object.GetObject<IPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.State.PreKeyRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.PreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StorePreKey (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='PreKeyStore']/method[@name='storePreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.taltavo.libaxolotl.state.PreKeyRecord']]"
		public unsafe void StorePreKey (int p0, global::Org.Taltavo.Libaxolotl.State.PreKeyRecord p1)
		{
			// The descriptor takes an int and then a PreKeyRecord and returns nothing; slots 0 and
			// 1 below follow that order.
			if (id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ == IntPtr.Zero)
				id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_ = JNIEnv.GetMethodID (class_ref, "storePreKey", "(ILorg/taltavo/libaxolotl/state/PreKeyRecord;)V");
			// Only the record needs a local reference, and the finally block frees it even if the
			// Java call throws.
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_storePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
