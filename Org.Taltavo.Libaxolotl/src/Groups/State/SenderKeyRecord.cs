/*
 * Exposes a Java sender-key record object to managed code through JNI, with each wrapper member
 * calling the Java object whose handle this instance holds. Managed callers reach Java through
 * IsEmpty, SenderKeyState and Serialize, each of which looks up its Java method ID on first use
 * and caches it in a static field. In the other direction, the static n_ methods let Java call
 * into a managed subclass's overrides, and each Get...Handler method builds and caches the
 * delegate that its Register attribute names. The Java class handle is resolved lazily through
 * class_ref and shared by all instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Taltavo.Libaxolotl.Groups.State {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyRecord']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/groups/state/SenderKeyRecord", DoNotGenerateAcw=true)]
	public partial class SenderKeyRecord : global::Java.Lang.Object {

		/// <summary>
		/// Backing store for class_ref; FindClass fills it on the first lookup and later lookups
		/// reuse it, so the value is shared by every instance.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected SenderKeyRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up the first time a base-type
		/// instance is created and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_ctor_arrayB;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyRecord']/constructor[@name='SenderKeyRecord' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SenderKeyRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so a second
			// Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;
			try {

				// For a managed subclass the Java object must be created from the subclass's own
				// registered Java type, so GetType() is passed instead of class_ref; "()V" selects
				// the no-argument constructor.
				if (GetType () != typeof (SenderKeyRecord)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For the exact type, the object is created from class_ref using the cached
				// constructor ID. SetHandle binds the handle between StartCreateInstance and
				// FinishCreateInstance, so the wrapper is registered before the Java constructor
				// runs.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Read on every call, but FindClass stores its result in java_class_handle, so only the
		/// first access performs the class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/groups/state/SenderKeyRecord", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell each call site which Java class to use for
		/// nonvirtual calls, and which managed type counts as not subclassed.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SenderKeyRecord); }
		}

		/// <summary>
		/// cb_isEmpty caches the delegate used when Java calls into managed code; id_isEmpty caches
		/// the Java method ID used when managed code calls Java.
		/// </summary>
		static Delegate cb_isEmpty;
		static IntPtr id_isEmpty;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IsEmpty, so the runtime calls it when a managed
		/// subclass overrides IsEmpty; the delegate is created once and then reused.
		/// </summary>
		static Delegate GetIsEmptyHandler ()
		{
			if (cb_isEmpty == null)
				cb_isEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEmpty);
			return cb_isEmpty;
		}

		/// <summary>
		/// Java-side entry point: finds the managed wrapper for the Java this without taking
		/// ownership of the reference, then reads IsEmpty, which dispatches to a managed override
		/// if there is one.
		/// </summary>
		static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEmpty;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsEmpty {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyRecord']/method[@name='isEmpty' and count(parameter)=0]"
			[Register ("isEmpty", "()Z", "GetIsEmptyHandler")]
			get {
				if (id_isEmpty == IntPtr.Zero)
					id_isEmpty = JNIEnv.GetMethodID (class_ref, "isEmpty", "()Z");
				try {

					// For the exact type, a virtual call lets Java dispatch normally. For a
					// subclass, a nonvirtual call pins the call to this class's Java method, so
					// base.IsEmpty inside a managed override reaches Java code instead of
					// re-entering the override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isEmpty);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEmpty", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getSenderKeyState;
		static IntPtr id_getSenderKeyState;
#pragma warning disable 0169
		static Delegate GetGetSenderKeyStateHandler ()
		{
			if (cb_getSenderKeyState == null)
				cb_getSenderKeyState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSenderKeyState);
			return cb_getSenderKeyState;
		}

		/// <summary>
		/// Returns the managed result to Java as a new local JNI reference made by
		/// ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetSenderKeyState (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SenderKeyState);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState SenderKeyState {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/class[@name='SenderKeyRecord']/method[@name='getSenderKeyState' and count(parameter)=0]"
			[Register ("getSenderKeyState", "()Lorg/taltavo/libaxolotl/groups/state/SenderKeyState;", "GetGetSenderKeyStateHandler")]
			get {
				if (id_getSenderKeyState == IntPtr.Zero)
					id_getSenderKeyState = JNIEnv.GetMethodID (class_ref, "getSenderKeyState", "()Lorg/taltavo/libaxolotl/groups/state/SenderKeyState;");
				try {

					// TransferLocalRef hands the local reference returned by the Java call to the
					// new wrapper, so the caller does not have to release it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (JNIEnv.CallObjectMethod  (Handle, id_getSenderKeyState), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyState> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSenderKeyState", "()Lorg/taltavo/libaxolotl/groups/state/SenderKeyState;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches for the four-argument addSenderKeyState callback. Its Java signature takes two
		/// ints, a byte array and an ECPublicKey.
		/// </summary>
		static Delegate cb_addSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_;
		static IntPtr id_addSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_;
#pragma warning disable 0169
		static Delegate GetAddSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_Handler ()
		{
			if (cb_addSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_ == null)
				cb_addSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr, IntPtr>) n_AddSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_);
			return cb_addSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_;
		}

		/// <summary>
		/// Java-to-managed callback for addSenderKeyState. The Java byte array is copied into a
		/// managed array and the key is wrapped without taking ownership; the call is forwarded to
		/// AddSenderKeyState, and the array is copied back afterwards.
		/// </summary>
		static void n_AddSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey p3 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.AddSenderKeyState (p0, p1, p2, p3);
			// Copying back makes any changes the managed method made to p2 visible in the caller's
			// Java array. The step is skipped when no managed array was produced.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		static Delegate cb_getSenderKeyState_I;
		static IntPtr id_getSenderKeyState_I;
#pragma warning disable 0169
		static Delegate GetGetSenderKeyState_IHandler ()
		{
			if (cb_getSenderKeyState_I == null)
				cb_getSenderKeyState_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetSenderKeyState_I);
			return cb_getSenderKeyState_I;
		}

		/// <summary>
		/// Java-to-managed callback for the int overload of getSenderKeyState; the managed result
		/// goes back to Java as a local reference.
		/// </summary>
		static IntPtr n_GetSenderKeyState_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSenderKeyState (p0));
		}
#pragma warning restore 0169

		static Delegate cb_serialize;
		static IntPtr id_serialize;
#pragma warning disable 0169
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize == null)
				cb_serialize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Serialize);
			return cb_serialize;
		}

		/// <summary>
		/// Serialize's managed byte[] result is copied into a newly created Java byte array, and
		/// that array is returned as the callback result.
		/// </summary>
		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Serialize ());
		}
#pragma warning restore 0169

		[Register ("serialize", "()[B", "GetSerializeHandler")]
		public virtual unsafe byte[] Serialize ()
		{
			if (id_serialize == IntPtr.Zero)
				id_serialize = JNIEnv.GetMethodID (class_ref, "serialize", "()[B");
			try {

				// The Java array returned by serialize is copied into a managed byte[], and
				// TransferLocalRef lets GetArray release the local reference afterwards. Changes
				// to the returned array therefore do not reach the Java array.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_serialize), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serialize", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_;
		static IntPtr id_setSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_;
#pragma warning disable 0169
		static Delegate GetSetSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_Handler ()
		{
			if (cb_setSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_ == null)
				cb_setSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr, IntPtr>) n_SetSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_);
			return cb_setSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_;
		}

		/// <summary>
		/// Java-to-managed callback for setSenderKeyState. It has the same flow as the
		/// addSenderKeyState callback: copy the byte array in, wrap the ECKeyPair, forward the
		/// call, then copy the array back when one exists.
		/// </summary>
		static void n_SetSenderKeyState_IIarrayBLorg_taltavo_libaxolotl_ecc_ECKeyPair_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair p3 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.ECKeyPair> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SetSenderKeyState (p0, p1, p2, p3);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169
	}
}
