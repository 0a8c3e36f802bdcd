using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ecc {

	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/ecc/ECPublicKey", DoNotGenerateAcw=true)]
	internal class IECPublicKeyInvoker : global::Java.Lang.Object, IECPublicKey {

		static IntPtr java_class_ref = JNIEnv.FindClass ("org/taltavo/libaxolotl/ecc/ECPublicKey");

		IntPtr class_ref;

		public IECPublicKeyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECPublicKeyInvoker); }
		}

		public static new IECPublicKey GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IECPublicKey> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.taltavo.libaxolotl.ecc.ECPublicKey"));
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
		static Delegate cb_serialize;
		#pragma warning restore 0169
		IntPtr id_serialize;
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize == null)
				cb_serialize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Serialize);
			return cb_serialize;
		}

		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Serialize ());
		}

		public unsafe byte[] Serialize ()
		{
			if (id_serialize == IntPtr.Zero)
				id_serialize = JNIEnv.GetMethodID (class_ref, "serialize", "()[B");
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_serialize), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
	}
}
