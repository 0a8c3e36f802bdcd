using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Groups {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='SenderKeyName']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/groups/SenderKeyName", DoNotGenerateAcw=true)]
	public partial class SenderKeyName : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/groups/SenderKeyName", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SenderKeyName); }
		}

		protected SenderKeyName (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_Lorg_taltavo_libaxolotl_AxolotlAddress_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='SenderKeyName']/constructor[@name='SenderKeyName' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
		[Register (".ctor", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", "")]
		public unsafe SenderKeyName (string p0, global::Org.Taltavo.Libaxolotl.AxolotlAddress p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () != typeof (SenderKeyName)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Lorg/taltavo/libaxolotl/AxolotlAddress;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_getGroupId;
#pragma warning disable 0169
		static Delegate GetGetGroupIdHandler ()
		{
			if (cb_getGroupId == null)
				cb_getGroupId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGroupId);
			return cb_getGroupId;
		}

		static IntPtr n_GetGroupId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GroupId);
		}
#pragma warning restore 0169

		static IntPtr id_getGroupId;
		public virtual unsafe string GroupId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='SenderKeyName']/method[@name='getGroupId' and count(parameter)=0]"
			[Register ("getGroupId", "()Ljava/lang/String;", "GetGetGroupIdHandler")]
			get {
				if (id_getGroupId == IntPtr.Zero)
					id_getGroupId = JNIEnv.GetMethodID (class_ref, "getGroupId", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getGroupId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroupId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSender;
#pragma warning disable 0169
		static Delegate GetGetSenderHandler ()
		{
			if (cb_getSender == null)
				cb_getSender = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSender);
			return cb_getSender;
		}

		static IntPtr n_GetSender (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Sender);
		}
#pragma warning restore 0169

		static IntPtr id_getSender;
		public virtual unsafe global::Org.Taltavo.Libaxolotl.AxolotlAddress Sender {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='SenderKeyName']/method[@name='getSender' and count(parameter)=0]"
			[Register ("getSender", "()Lorg/taltavo/libaxolotl/AxolotlAddress;", "GetGetSenderHandler")]
			get {
				if (id_getSender == IntPtr.Zero)
					id_getSender = JNIEnv.GetMethodID (class_ref, "getSender", "()Lorg/taltavo/libaxolotl/AxolotlAddress;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (JNIEnv.CallObjectMethod (Handle, id_getSender), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.AxolotlAddress> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSender", "()Lorg/taltavo/libaxolotl/AxolotlAddress;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
