/*
 * Exposes an abstract Java key-derivation class, whose subclasses supply an iteration start
 * offset. The public constructor creates the Java peer for whichever concrete managed type is
 * being built. The n_ callbacks let Java call managed overrides of IterationStartOffset and
 * DeriveSecrets, converting byte arrays between JNI handles and managed arrays in both directions.
 * HKDFv2 and HKDFv3 derive from it, and HKDFInvoker gives it a concrete type for wrapping Java
 * instances.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Kdf {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDF']"
	[Register ("org/taltavo/libaxolotl/kdf/HKDF", DoNotGenerateAcw=true)]
	public abstract partial class HKDF : global::Java.Lang.Object {


		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/kdf/HKDF", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java HKDF object. Subclasses and the invoker pass their handle through
		/// here.
		/// </summary>
		protected HKDF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDF']/constructor[@name='HKDF' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public HKDF () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists for this object, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (((object) this).GetType () != typeof (HKDF)) {
					// StartCreateInstance receives the subclass's own managed type, so the Java
					// object allocated is that subclass's registered Java class.
					// FinishCreateInstance then runs its no-argument constructor.
					SetHandle (JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Each concrete subclass supplies this value. The Register attribute ties it to Java's
		/// getIterationStartOffset, so calls from Java reach the managed implementation.
		/// </summary>
		protected abstract int IterationStartOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.kdf']/class[@name='HKDF']/method[@name='getIterationStartOffset' and count(parameter)=0]"
			[Register ("getIterationStartOffset", "()I", "GetGetIterationStartOffsetHandler")]
			get;
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (HKDF); }
		}

		static Delegate cb_getIterationStartOffset;
#pragma warning disable 0169
		static Delegate GetGetIterationStartOffsetHandler ()
		{
			if (cb_getIterationStartOffset == null)
				cb_getIterationStartOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIterationStartOffset);
			return cb_getIterationStartOffset;
		}

		/// <summary>
		/// Java-to-managed callback: it finds the managed peer without taking ownership of
		/// native__this and returns its IterationStartOffset.
		/// </summary>
		static int n_GetIterationStartOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Taltavo.Libaxolotl.Kdf.HKDF __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Kdf.HKDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IterationStartOffset;
		}
#pragma warning restore 0169

		static IntPtr id_createFor_I;

		static Delegate cb_deriveSecrets_arrayBarrayBarrayBI;
#pragma warning disable 0169
		static Delegate GetDeriveSecrets_arrayBarrayBarrayBIHandler ()
		{
			if (cb_deriveSecrets_arrayBarrayBarrayBI == null)
				cb_deriveSecrets_arrayBarrayBarrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DeriveSecrets_arrayBarrayBarrayBI);
			return cb_deriveSecrets_arrayBarrayBarrayBI;
		}

		/// <summary>
		/// Java-to-managed path for the three-array DeriveSecrets overload. Each Java byte[] is
		/// copied into a managed array, DeriveSecrets runs, and its result becomes a new Java
		/// array. Only after that are the managed inputs written back into the original Java
		/// arrays, so the Java caller sees any in-place changes the managed code made.
		/// </summary>
		static IntPtr n_DeriveSecrets_arrayBarrayBarrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Org.Taltavo.Libaxolotl.Kdf.HKDF __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Kdf.HKDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.DeriveSecrets (p0, p1, p2, p3));
			// The null checks skip the write-back for any argument that produced no managed array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_deriveSecrets_arrayBarrayBarrayBI;

		static Delegate cb_deriveSecrets_arrayBarrayBI;
#pragma warning disable 0169
		static Delegate GetDeriveSecrets_arrayBarrayBIHandler ()
		{
			if (cb_deriveSecrets_arrayBarrayBI == null)
				cb_deriveSecrets_arrayBarrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_DeriveSecrets_arrayBarrayBI);
			return cb_deriveSecrets_arrayBarrayBI;
		}

		/// <summary>
		/// Same conversion and write-back as the three-array overload, for the form taking two
		/// arrays and an int.
		/// </summary>
		static IntPtr n_DeriveSecrets_arrayBarrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Org.Taltavo.Libaxolotl.Kdf.HKDF __this = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Kdf.HKDF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.DeriveSecrets (p0, p1, p2));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_deriveSecrets_arrayBarrayBI;

	}
}
