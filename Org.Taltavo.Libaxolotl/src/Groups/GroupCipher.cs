using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Groups {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='GroupCipher']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/groups/GroupCipher", DoNotGenerateAcw=true)]
	public partial class GroupCipher : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/groups/GroupCipher", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GroupCipher); }
		}

		protected GroupCipher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lorg_taltavo_libaxolotl_groups_state_SenderKeyStore_Lorg_taltavo_libaxolotl_groups_SenderKeyName_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='GroupCipher']/constructor[@name='GroupCipher' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.groups.state.SenderKeyStore'] and parameter[2][@type='org.taltavo.libaxolotl.groups.SenderKeyName']]"
		[Register (".ctor", "(Lorg/taltavo/libaxolotl/groups/state/SenderKeyStore;Lorg/taltavo/libaxolotl/groups/SenderKeyName;)V", "")]
		public unsafe GroupCipher (global::Org.Taltavo.Libaxolotl.Groups.State.ISenderKeyStore p0, global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () != typeof (GroupCipher)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lorg/taltavo/libaxolotl/groups/state/SenderKeyStore;Lorg/taltavo/libaxolotl/groups/SenderKeyName;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lorg/taltavo/libaxolotl/groups/state/SenderKeyStore;Lorg/taltavo/libaxolotl/groups/SenderKeyName;)V", __args);
					return;
				}

				if (id_ctor_Lorg_taltavo_libaxolotl_groups_state_SenderKeyStore_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ == IntPtr.Zero)
					id_ctor_Lorg_taltavo_libaxolotl_groups_state_SenderKeyStore_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/taltavo/libaxolotl/groups/state/SenderKeyStore;Lorg/taltavo/libaxolotl/groups/SenderKeyName;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_taltavo_libaxolotl_groups_state_SenderKeyStore_Lorg_taltavo_libaxolotl_groups_SenderKeyName_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_taltavo_libaxolotl_groups_state_SenderKeyStore_Lorg_taltavo_libaxolotl_groups_SenderKeyName_, __args);
			} finally {
			}
		}

		static Delegate cb_decrypt_arrayB;
#pragma warning disable 0169
		static Delegate GetDecrypt_arrayBHandler ()
		{
			if (cb_decrypt_arrayB == null)
				cb_decrypt_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Decrypt_arrayB);
			return cb_decrypt_arrayB;
		}

		static IntPtr n_Decrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.Groups.GroupCipher __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.GroupCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.Decrypt (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_decrypt_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='GroupCipher']/method[@name='decrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("decrypt", "([B)[B", "GetDecrypt_arrayBHandler")]
		public virtual unsafe byte[] Decrypt (byte[] p0)
		{
			if (id_decrypt_arrayB == IntPtr.Zero)
				id_decrypt_arrayB = JNIEnv.GetMethodID (class_ref, "decrypt", "([B)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_decrypt_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decrypt", "([B)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate cb_encrypt_arrayB;
#pragma warning disable 0169
		static Delegate GetEncrypt_arrayBHandler ()
		{
			if (cb_encrypt_arrayB == null)
				cb_encrypt_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Encrypt_arrayB);
			return cb_encrypt_arrayB;
		}

		static IntPtr n_Encrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.Groups.GroupCipher __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.GroupCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.Encrypt (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_encrypt_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='GroupCipher']/method[@name='encrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("encrypt", "([B)[B", "GetEncrypt_arrayBHandler")]
		public virtual unsafe byte[] Encrypt (byte[] p0)
		{
			if (id_encrypt_arrayB == IntPtr.Zero)
				id_encrypt_arrayB = JNIEnv.GetMethodID (class_ref, "encrypt", "([B)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_encrypt_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "encrypt", "([B)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
