using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Groups.State {

	// Managed-to-Java bodies of the SenderKeyRecord members; their method IDs and Java callbacks are declared in SenderKeyRecord.cs.
	public partial class SenderKeyRecord {

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyRecord']/constructor[@name='SenderKeyRecord' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe SenderKeyRecord (byte[] p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () != typeof (SenderKeyRecord)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "([B)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "([B)V", __args);
					return;
				}

				if (id_ctor_arrayB == IntPtr.Zero)
					id_ctor_arrayB = JNIEnv.GetMethodID (class_ref, "<init>", "([B)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayB, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayB, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyRecord']/method[@name='addSenderKeyState' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='org.taltavo.libaxolotl.ecc.ECPublicKey']]"
		[Register ("addSenderKeyState", "(II[BLorg/taltavo/libaxolotl/ecc/ECPublicKey;)V", "GetAddSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_Handler")]
		public virtual unsafe void AddSenderKeyState (int p0, int p1, byte[] p2, global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey p3)
		{
			if (id_addSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_ == IntPtr.Zero)
				id_addSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_ = JNIEnv.GetMethodID (class_ref, "addSenderKeyState", "(II[BLorg/taltavo/libaxolotl/ecc/ECPublicKey;)V");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_addSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSenderKeyState", "(II[BLorg/taltavo/libaxolotl/ecc/ECPublicKey;)V"), __args);
			} finally {
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyRecord']/method[@name='getSenderKeyState' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSenderKeyState", "(I)Lorg/taltavo/libaxolotl/groups/state/SenderKeyState;", "GetGetSenderKeyState_IHandler")]
		public virtual unsafe global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState GetSenderKeyState (int p0)
		{
			if (id_getSenderKeyState_I == IntPtr.Zero)
				id_getSenderKeyState_I = JNIEnv.GetMethodID (class_ref, "getSenderKeyState", "(I)Lorg/taltavo/libaxolotl/groups/state/SenderKeyState;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (JNIEnv.CallObjectMethod (Handle, id_getSenderKeyState_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSenderKeyState", "(I)Lorg/taltavo/libaxolotl/groups/state/SenderKeyState;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyRecord']/method[@name='setSenderKeyState' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='org.taltavo.libaxolotl.ecc.ECKeyPair']]"
		[Register ("setSenderKeyState", "(II[BLorg/taltavo/libaxolotl/ecc/ECKeyPair;)V", "GetSetSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_Handler")]
		public virtual unsafe void SetSenderKeyState (int p0, int p1, byte[] p2, global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair p3)
		{
			if (id_setSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_ == IntPtr.Zero)
				id_setSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_ = JNIEnv.GetMethodID (class_ref, "setSenderKeyState", "(II[BLorg/taltavo/libaxolotl/ecc/ECKeyPair;)V");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSenderKeyState", "(II[BLorg/taltavo/libaxolotl/ecc/ECKeyPair;)V"), __args);
			} finally {
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}
	}
}
