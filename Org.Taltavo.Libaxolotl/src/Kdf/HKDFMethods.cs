using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Kdf {

	// Managed-to-Java bodies of the HKDF members; their method IDs and Java callbacks are declared in HKDF.cs.
	public partial class HKDF {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDF']/method[@name='deriveSecrets' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
		[Register ("deriveSecrets", "([B[B[BI)[B", "GetDeriveSecrets_arrayBarrayBarrayBIHandler")]
		public virtual unsafe byte[] DeriveSecrets (byte[] p0, byte[] p1, byte[] p2, int p3)
		{
			if (id_deriveSecrets_arrayBarrayBarrayBI == IntPtr.Zero)
				id_deriveSecrets_arrayBarrayBarrayBI = JNIEnv.GetMethodID (class_ref, "deriveSecrets", "([B[B[BI)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);

				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_deriveSecrets_arrayBarrayBarrayBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deriveSecrets", "([B[B[BI)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDF']/method[@name='deriveSecrets' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("deriveSecrets", "([B[BI)[B", "GetDeriveSecrets_arrayBarrayBIHandler")]
		public virtual unsafe byte[] DeriveSecrets (byte[] p0, byte[] p1, int p2)
		{
			if (id_deriveSecrets_arrayBarrayBI == IntPtr.Zero)
				id_deriveSecrets_arrayBarrayBI = JNIEnv.GetMethodID (class_ref, "deriveSecrets", "([B[BI)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);

				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_deriveSecrets_arrayBarrayBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deriveSecrets", "([B[BI)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}
	}
}
