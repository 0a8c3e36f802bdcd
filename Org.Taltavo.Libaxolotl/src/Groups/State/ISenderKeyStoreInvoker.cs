using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Groups.State {

	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/groups/state/SenderKeyStore", DoNotGenerateAcw=true)]
	internal class ISenderKeyStoreInvoker : global::Java.Lang.Object, ISenderKeyStore {

		static IntPtr java_class_ref = JNIEnv.FindClass ("org/taltavo/libaxolotl/groups/state/SenderKeyStore");

		IntPtr class_ref;

		public ISenderKeyStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISenderKeyStoreInvoker); }
		}

		public static new ISenderKeyStore GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISenderKeyStore> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.taltavo.libaxolotl.groups.state.SenderKeyStore"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		#pragma warning disable 0169
		static Delegate cb_loadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_;
		#pragma warning restore 0169
		IntPtr id_loadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_;
		static Delegate GetLoadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Handler ()
		{
			if (cb_loadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ == null)
				cb_loadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LoadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_);
			return cb_loadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_;
		}

		static IntPtr n_LoadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.ISenderKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.ISenderKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LoadSenderKey (p0));
		}

		public unsafe global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord LoadSenderKey (global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName p0)
		{
			if (id_loadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ == IntPtr.Zero)
				id_loadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ = JNIEnv.GetMethodID (class_ref, "loadSenderKey", "(Lorg/taltavo/libaxolotl/groups/SenderKeyName;)Lorg/taltavo/libaxolotl/groups/state/SenderKeyRecord;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_loadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_, __args), JniHandleOwnership.TransferLocalRef);
		}

		#pragma warning disable 0169
		static Delegate cb_storeSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_;
		#pragma warning restore 0169
		IntPtr id_storeSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_;
		static Delegate GetStoreSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_Handler ()
		{
			if (cb_storeSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_ == null)
				cb_storeSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StoreSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_);
			return cb_storeSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_;
		}

		static void n_StoreSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.ISenderKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.ISenderKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StoreSenderKey (p0, p1);
		}

		public unsafe void StoreSenderKey (global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName p0, global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord p1)
		{
			if (id_storeSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_ == IntPtr.Zero)
				id_storeSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_ = JNIEnv.GetMethodID (class_ref, "storeSenderKey", "(Lorg/taltavo/libaxolotl/groups/SenderKeyName;Lorg/taltavo/libaxolotl/groups/state/SenderKeyRecord;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_storeSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_, __args);
		}
	}
}
