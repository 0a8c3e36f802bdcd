using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Protocol {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.protocol']/class[@name='CiphertextMessage']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/protocol/CiphertextMessage", DoNotGenerateAcw=true)]
	public partial class CiphertextMessage : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/protocol/CiphertextMessage", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CiphertextMessage); }
		}

		protected CiphertextMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_serialize;
#pragma warning disable 0169
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize == null)
				cb_serialize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Serialize);
			return cb_serialize;
		}

		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Protocol.CiphertextMessage __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.CiphertextMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Serialize ());
		}
#pragma warning restore 0169

		static IntPtr id_serialize;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.protocol']/class[@name='CiphertextMessage']/method[@name='serialize' and count(parameter)=0]"
		[Register ("serialize", "()[B", "GetSerializeHandler")]
		public virtual unsafe byte[] Serialize ()
		{
			if (id_serialize == IntPtr.Zero)
				id_serialize = JNIEnv.GetMethodID (class_ref, "serialize", "()[B");
			try {
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_serialize), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serialize", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}
	}
}
