using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl {

	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/DecryptionCallback", DoNotGenerateAcw=true)]
	internal class IDecryptionCallbackInvoker : global::Java.Lang.Object, IDecryptionCallback {

		static IntPtr java_class_ref = JNIEnv.FindClass ("org/taltavo/libaxolotl/DecryptionCallback");

		IntPtr class_ref;

		public IDecryptionCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IDecryptionCallbackInvoker); }
		}

		public static new IDecryptionCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDecryptionCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.taltavo.libaxolotl.DecryptionCallback"));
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
		static Delegate cb_handlePlaintext_arrayB;
		#pragma warning restore 0169
		IntPtr id_handlePlaintext_arrayB;
		static Delegate GetHandlePlaintext_arrayBHandler ()
		{
			if (cb_handlePlaintext_arrayB == null)
				cb_handlePlaintext_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandlePlaintext_arrayB);
			return cb_handlePlaintext_arrayB;
		}

		static void n_HandlePlaintext_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Taltavo.Libaxolotl.IDecryptionCallback __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IDecryptionCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.HandlePlaintext (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		public unsafe void HandlePlaintext (byte[] p0)
		{
			if (id_handlePlaintext_arrayB == IntPtr.Zero)
				id_handlePlaintext_arrayB = JNIEnv.GetMethodID (class_ref, "handlePlaintext", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_handlePlaintext_arrayB, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
