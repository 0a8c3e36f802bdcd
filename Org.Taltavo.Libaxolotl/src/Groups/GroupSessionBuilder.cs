using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Groups {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='GroupSessionBuilder']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/groups/GroupSessionBuilder", DoNotGenerateAcw=true)]
	public partial class GroupSessionBuilder : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/groups/GroupSessionBuilder", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GroupSessionBuilder); }
		}

		protected GroupSessionBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lorg_taltavo_libaxolotl_groups_state_SenderKeyStore_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='GroupSessionBuilder']/constructor[@name='GroupSessionBuilder' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.groups.state.SenderKeyStore']]"
		[Register (".ctor", "(Lorg/taltavo/libaxolotl/groups/state/SenderKeyStore;)V", "")]
		public unsafe GroupSessionBuilder (global::Org.Taltavo.Libaxolotl.Groups.State.ISenderKeyStore p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () != typeof (GroupSessionBuilder)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lorg/taltavo/libaxolotl/groups/state/SenderKeyStore;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lorg/taltavo/libaxolotl/groups/state/SenderKeyStore;)V", __args);
					return;
				}

				if (id_ctor_Lorg_taltavo_libaxolotl_groups_state_SenderKeyStore_ == IntPtr.Zero)
					id_ctor_Lorg_taltavo_libaxolotl_groups_state_SenderKeyStore_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/taltavo/libaxolotl/groups/state/SenderKeyStore;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_taltavo_libaxolotl_groups_state_SenderKeyStore_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_taltavo_libaxolotl_groups_state_SenderKeyStore_, __args);
			} finally {
			}
		}

		static Delegate cb_create_Lorg_taltavo_libaxolotl_groups_SenderKeyName_;
#pragma warning disable 0169
		static Delegate GetCreate_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Handler ()
		{
			if (cb_create_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ == null)
				cb_create_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Create_Lorg_taltavo_libaxolotl_groups_SenderKeyName_);
			return cb_create_Lorg_taltavo_libaxolotl_groups_SenderKeyName_;
		}

		static IntPtr n_Create_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.Groups.GroupSessionBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.GroupSessionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Create (p0));
		}
#pragma warning restore 0169

		static IntPtr id_create_Lorg_taltavo_libaxolotl_groups_SenderKeyName_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='GroupSessionBuilder']/method[@name='create' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.groups.SenderKeyName']]"
		[Register ("create", "(Lorg/taltavo/libaxolotl/groups/SenderKeyName;)Lorg/taltavo/libaxolotl/protocol/SenderKeyDistributionMessage;", "GetCreate_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Handler")]
		public virtual unsafe global::Org.Taltavo.Libaxolotl.Protocol.SenderKeyDistributionMessage Create (global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName p0)
		{
			if (id_create_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ == IntPtr.Zero)
				id_create_Lorg_taltavo_libaxolotl_groups_SenderKeyName_ = JNIEnv.GetMethodID (class_ref, "create", "(Lorg/taltavo/libaxolotl/groups/SenderKeyName;)Lorg/taltavo/libaxolotl/protocol/SenderKeyDistributionMessage;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.SenderKeyDistributionMessage> (JNIEnv.CallObjectMethod (Handle, id_create_Lorg_taltavo_libaxolotl_groups_SenderKeyName_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.SenderKeyDistributionMessage> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "create", "(Lorg/taltavo/libaxolotl/groups/SenderKeyName;)Lorg/taltavo/libaxolotl/protocol/SenderKeyDistributionMessage;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_process_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_;
#pragma warning disable 0169
		static Delegate GetProcess_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_Handler ()
		{
			if (cb_process_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_ == null)
				cb_process_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Process_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_);
			return cb_process_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_;
		}

		static void n_Process_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Taltavo.Libaxolotl.Groups.GroupSessionBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.GroupSessionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Taltavo.Libaxolotl.Protocol.SenderKeyDistributionMessage p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.SenderKeyDistributionMessage> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Process (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_process_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups']/class[@name='GroupSessionBuilder']/method[@name='process' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.groups.SenderKeyName'] and parameter[2][@type='org.taltavo.libaxolotl.protocol.SenderKeyDistributionMessage']]"
		[Register ("process", "(Lorg/taltavo/libaxolotl/groups/SenderKeyName;Lorg/taltavo/libaxolotl/protocol/SenderKeyDistributionMessage;)V", "GetProcess_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_Handler")]
		public virtual unsafe void Process (global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName p0, global::Org.Taltavo.Libaxolotl.Protocol.SenderKeyDistributionMessage p1)
		{
			if (id_process_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_ == IntPtr.Zero)
				id_process_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_ = JNIEnv.GetMethodID (class_ref, "process", "(Lorg/taltavo/libaxolotl/groups/SenderKeyName;Lorg/taltavo/libaxolotl/protocol/SenderKeyDistributionMessage;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_process_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_protocol_SenderKeyDistributionMessage_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "process", "(Lorg/taltavo/libaxolotl/groups/SenderKeyName;Lorg/taltavo/libaxolotl/protocol/SenderKeyDistributionMessage;)V"), __args);
			} finally {
			}
		}
	}
}
