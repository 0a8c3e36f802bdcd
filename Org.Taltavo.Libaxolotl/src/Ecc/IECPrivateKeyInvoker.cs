using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ecc {

	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/ecc/ECPrivateKey", DoNotGenerateAcw=true)]
	internal class IECPrivateKeyInvoker : global::Java.Lang.Object, IECPrivateKey {

		static IntPtr java_class_ref = JNIEnv.FindClass ("org/taltavo/libaxolotl/ecc/ECPrivateKey");

		IntPtr class_ref;

		public IECPrivateKeyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECPrivateKeyInvoker); }
		}

		public static new IECPrivateKey GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IECPrivateKey> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.taltavo.libaxolotl.ecc.ECPrivateKey"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
	}
}
