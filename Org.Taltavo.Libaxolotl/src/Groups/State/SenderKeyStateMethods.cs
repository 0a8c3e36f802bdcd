using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Groups.State {

	// Managed-to-Java bodies of the SenderKeyState members; their method IDs and Java callbacks are declared in SenderKeyState.cs.
	public partial class SenderKeyState {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyState']/method[@name='addSenderMessageKey' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.groups.ratchet.SenderMessageKey']]"
		[Register ("addSenderMessageKey", "(Lorg/taltavo/libaxolotl/groups/ratchet/SenderMessageKey;)V", "GetAddSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_Handler")]
		public virtual unsafe void AddSenderMessageKey (global::Org.Taltavo.Libaxolotl.Groups.Ratchet.SenderMessageKey p0)
		{
			if (id_addSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_ == IntPtr.Zero)
				id_addSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_ = JNIEnv.GetMethodID (class_ref, "addSenderMessageKey", "(Lorg/taltavo/libaxolotl/groups/ratchet/SenderMessageKey;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_addSenderMessageKey_Lorg_taltavo_libaxolotl_groups_ratchet_SenderMessageKey_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSenderMessageKey", "(Lorg/taltavo/libaxolotl/groups/ratchet/SenderMessageKey;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyState']/method[@name='hasSenderMessageKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("hasSenderMessageKey", "(I)Z", "GetHasSenderMessageKey_IHandler")]
		public virtual unsafe bool HasSenderMessageKey (int p0)
		{
			if (id_hasSenderMessageKey_I == IntPtr.Zero)
				id_hasSenderMessageKey_I = JNIEnv.GetMethodID (class_ref, "hasSenderMessageKey", "(I)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_hasSenderMessageKey_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasSenderMessageKey", "(I)Z"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyState']/method[@name='removeSenderMessageKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("removeSenderMessageKey", "(I)Lorg/taltavo/libaxolotl/groups/ratchet/SenderMessageKey;", "GetRemoveSenderMessageKey_IHandler")]
		public virtual unsafe global::Org.Taltavo.Libaxolotl.Groups.Ratchet.SenderMessageKey RemoveSenderMessageKey (int p0)
		{
			if (id_removeSenderMessageKey_I == IntPtr.Zero)
				id_removeSenderMessageKey_I = JNIEnv.GetMethodID (class_ref, "removeSenderMessageKey", "(I)Lorg/taltavo/libaxolotl/groups/ratchet/SenderMessageKey;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.Ratchet.SenderMessageKey> (JNIEnv.CallObjectMethod (Handle, id_removeSenderMessageKey_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.Ratchet.SenderMessageKey> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeSenderMessageKey", "(I)Lorg/taltavo/libaxolotl/groups/ratchet/SenderMessageKey;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
