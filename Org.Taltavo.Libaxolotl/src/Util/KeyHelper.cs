using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.util']/class[@name='KeyHelper']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/util/KeyHelper", DoNotGenerateAcw=true)]
	public partial class KeyHelper : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/util/KeyHelper", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (KeyHelper); }
		}

		protected KeyHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_generateIdentityKeyPair;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.util']/class[@name='KeyHelper']/method[@name='generateIdentityKeyPair' and count(parameter)=0]"
		[Register ("generateIdentityKeyPair", "()Lorg/taltavo/libaxolotl/IdentityKeyPair;", "")]
		public static unsafe global::Org.Taltavo.Libaxolotl.IdentityKeyPair GenerateIdentityKeyPair ()
		{
			if (id_generateIdentityKeyPair == IntPtr.Zero)
				id_generateIdentityKeyPair = JNIEnv.GetStaticMethodID (class_ref, "generateIdentityKeyPair", "()Lorg/taltavo/libaxolotl/IdentityKeyPair;");
			try {
				return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IdentityKeyPair> (JNIEnv.CallStaticObjectMethod (class_ref, id_generateIdentityKeyPair), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_generatePreKeys_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.util']/class[@name='KeyHelper']/method[@name='generatePreKeys' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("generatePreKeys", "(II)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Org.Taltavo.Libaxolotl.State.PreKeyRecord> GeneratePreKeys (int p0, int p1)
		{
			if (id_generatePreKeys_II == IntPtr.Zero)
				id_generatePreKeys_II = JNIEnv.GetStaticMethodID (class_ref, "generatePreKeys", "(II)Ljava/util/List;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				return global::Android.Runtime.JavaList<global::Org.Taltavo.Libaxolotl.State.PreKeyRecord>.FromJniHandle (JNIEnv.CallStaticObjectMethod (class_ref, id_generatePreKeys_II, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_generateRegistrationId_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.util']/class[@name='KeyHelper']/method[@name='generateRegistrationId' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("generateRegistrationId", "(Z)I", "")]
		public static unsafe int GenerateRegistrationId (bool p0)
		{
			if (id_generateRegistrationId_Z == IntPtr.Zero)
				id_generateRegistrationId_Z = JNIEnv.GetStaticMethodID (class_ref, "generateRegistrationId", "(Z)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_generateRegistrationId_Z, __args);
				return __ret;
			} finally {
			}
		}

		static IntPtr id_generateSignedPreKey_Lorg_taltavo_libaxolotl_IdentityKeyPair_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.util']/class[@name='KeyHelper']/method[@name='generateSignedPreKey' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.IdentityKeyPair'] and parameter[2][@type='int']]"
		[Register ("generateSignedPreKey", "(Lorg/taltavo/libaxolotl/IdentityKeyPair;I)Lorg/taltavo/libaxolotl/state/SignedPreKeyRecord;", "")]
		public static unsafe global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord GenerateSignedPreKey (global::Org.Taltavo.Libaxolotl.IdentityKeyPair p0, int p1)
		{
			if (id_generateSignedPreKey_Lorg_taltavo_libaxolotl_IdentityKeyPair_I == IntPtr.Zero)
				id_generateSignedPreKey_Lorg_taltavo_libaxolotl_IdentityKeyPair_I = JNIEnv.GetStaticMethodID (class_ref, "generateSignedPreKey", "(Lorg/taltavo/libaxolotl/IdentityKeyPair;I)Lorg/taltavo/libaxolotl/state/SignedPreKeyRecord;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> (JNIEnv.CallStaticObjectMethod (class_ref, id_generateSignedPreKey_Lorg_taltavo_libaxolotl_IdentityKeyPair_I, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_getRandomSequence_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.util']/class[@name='KeyHelper']/method[@name='getRandomSequence' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getRandomSequence", "(I)I", "")]
		public static unsafe int GetRandomSequence (int p0)
		{
			if (id_getRandomSequence_I == IntPtr.Zero)
				id_getRandomSequence_I = JNIEnv.GetStaticMethodID (class_ref, "getRandomSequence", "(I)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_getRandomSequence_I, __args);
				return __ret;
			} finally {
			}
		}
	}
}
