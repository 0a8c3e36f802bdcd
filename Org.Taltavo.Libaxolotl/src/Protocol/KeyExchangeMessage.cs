/*
 * Wraps a Java key exchange message object so that managed code can read its keys, flags, version
 * numbers, sequence, base key signature and serialized bytes through JNI calls on the Java peer
 * held in Handle. Each read looks up its JNI method ID on first use and caches it in a static
 * field. It then calls the Java method and converts the result to a managed int, bool, byte array
 * or wrapper object. Each member also has a static n_ callback and a lazily built handler
 * delegate, so Java code can call back into a managed subclass that overrides the member.
 * Instances come either from the byte-array constructor, which builds a new Java object, or from
 * the protected handle constructor, which wraps an existing one.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Protocol
{
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/protocol/KeyExchangeMessage", DoNotGenerateAcw=true)]
	public partial class KeyExchangeMessage : global::Java.Lang.Object {
		/// <summary>
		/// Class reference stored by the first read of class_ref and zero until then; it is shared
		/// by every instance and is the starting point of each method ID lookup below.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass keep the resolved class there,
				// so later reads reuse it instead of searching for the class by its JNI name
				// again.
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/protocol/KeyExchangeMessage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether this wrapper takes over the given
		/// reference (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected KeyExchangeMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This is the Java class whose own implementation the getters call nonvirtually when the
		/// object is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each getter compares this with GetType(). Equal means the object is exactly
		/// KeyExchangeMessage, and an ordinary virtual JNI call is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (KeyExchangeMessage); }
		}

		static IntPtr id_ctor_IIILorg_taltavo_libaxolotl_ecc_ECPublicKey_arrayBLorg_taltavo_libaxolotl_ecc_ECPublicKey_Lorg_taltavo_libaxolotl_IdentityKey_;
		/// <summary>
		/// Method ID of the Java (byte[]) constructor. It is zero until the first exact-type
		/// construction and reused after that.
		/// </summary>
		static IntPtr id_ctor_arrayB;
        #region Fields and Constants
		// "INITIATE_FLAG", "I", "0x01"
		[Register ("INITIATE_FLAG")]
		public const int InitiateFlag = 1;

		// "RESPONSE_FLAG", "I", "0x02"
		[Register ("RESPONSE_FLAG")]
		public const int ResponseFlag = 2;

		// "SIMULTAENOUS_INITIATE_FLAG", "I", "0x04"
		[Register ("SIMULTAENOUS_INITIATE_FLAG")]
		public const int SimultaenousInitiateFlag = 4;
        #endregion

		/// <summary>
		/// Holds the callback delegate for getBaseKey. It is built once by GetGetBaseKeyHandler and
		/// then returned on every later request.
		/// </summary>
		static Delegate cb_getBaseKey;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on BaseKey, so the runtime can
		/// find it when a managed subclass's Java peer needs its native getBaseKey bound.
		/// JNINativeWrapper.CreateDelegate wraps n_GetBaseKey for use as that native method.
		/// </summary>
		static Delegate GetGetBaseKeyHandler ()
		{
			if (cb_getBaseKey == null) {
				cb_getBaseKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseKey);
			}

			return cb_getBaseKey;
		}

		/// <summary>
		/// Runs when Java calls getBaseKey on the peer of a managed subclass. It finds the managed
		/// object for native__this without taking ownership of that reference, reads the possibly
		/// overridden BaseKey, and hands the result back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetBaseKey (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BaseKey);
		}
#pragma warning restore 0169

		static IntPtr id_getBaseKey;
		/// <summary>
		/// Virtual, so a managed subclass can override it; Java callers then reach that override
		/// through n_GetBaseKey.
		/// </summary>
		public virtual unsafe global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey BaseKey {
			[global::Android.Runtime.Register ("getBaseKey", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;", "GetGetBaseKeyHandler")]
			get {
				// The method ID depends only on the class, not the instance, so one lookup serves
				// all later calls.
				if (id_getBaseKey == IntPtr.Zero)
					id_getBaseKey = JNIEnv.GetMethodID (class_ref, "getBaseKey", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;");
				try {

					// A managed subclass gets a nonvirtual call on this class. A virtual call
					// would reach the subclass's Java override, which calls back into the managed
					// override and, if that override calls base.BaseKey, would repeat without end.
					// The nonvirtual branch looks up its method ID again on each call. In both
					// branches GetObject receives the result with TransferLocalRef, so the wrapper
					// owns and releases the local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey> (JNIEnv.CallObjectMethod  (Handle, id_getBaseKey), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBaseKey", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getFlags;
#pragma warning disable 0169
		static Delegate GetGetFlagsHandler ()
		{
			if (cb_getFlags == null) {
				cb_getFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFlags);
			}

			return cb_getFlags;
		}

		/// <summary>
		/// Same shape as n_GetBaseKey, but the int goes back to Java directly, with no reference to
		/// create.
		/// </summary>
		static int n_GetFlags (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Flags;
		}
#pragma warning restore 0169

		static IntPtr id_getFlags;
		/// <summary>
		/// InitiateFlag, ResponseFlag and SimultaenousInitiateFlag are the distinct bits 1, 2 and
		/// 4. If they are combined, 1 | 4 gives 5; then 5 &amp; ResponseFlag is 0 and 5 &amp;
		/// InitiateFlag is 1.
		/// </summary>
		public virtual unsafe int Flags {
			[global::Android.Runtime.Register ("getFlags", "()I", "GetGetFlagsHandler")]
			get {
				if (id_getFlags == IntPtr.Zero)
					id_getFlags = JNIEnv.GetMethodID (class_ref, "getFlags", "()I");
				try {

					// Same virtual or nonvirtual choice as BaseKey; an int result needs no
					// reference handling.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getFlags);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlags", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_hasIdentityKey;
#pragma warning disable 0169
		static Delegate GetHasIdentityKeyHandler ()
		{
			if (cb_hasIdentityKey == null) {
				cb_hasIdentityKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasIdentityKey);
			}

			return cb_hasIdentityKey;
		}

		/// <summary>
		/// The bool passes straight back to Java; only the object lookup for native__this touches a
		/// reference.
		/// </summary>
		static bool n_HasIdentityKey (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasIdentityKey;
		}
#pragma warning restore 0169

		static IntPtr id_hasIdentityKey;
		public virtual unsafe bool HasIdentityKey {
			[global::Android.Runtime.Register ("hasIdentityKey", "()Z", "GetHasIdentityKeyHandler")]
			get {
				if (id_hasIdentityKey == IntPtr.Zero)
					id_hasIdentityKey = JNIEnv.GetMethodID (class_ref, "hasIdentityKey", "()Z");
				try {

					// Same dispatch rule as the other getters; CallBooleanMethod already returns a
					// managed bool.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_hasIdentityKey);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasIdentityKey", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getIdentityKey;
#pragma warning disable 0169
		static Delegate GetGetIdentityKeyHandler ()
		{
			if (cb_getIdentityKey == null) {
				cb_getIdentityKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentityKey);
			}

			return cb_getIdentityKey;
		}

		static IntPtr n_GetIdentityKey (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The IdentityKey wrapper is turned back into a new local reference for the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.IdentityKey);
		}
#pragma warning restore 0169

		static IntPtr id_getIdentityKey;
		/// <summary>
		/// Same pattern as BaseKey, except that the result is wrapped as the managed IdentityKey
		/// class.
		/// </summary>
		public virtual unsafe IdentityKey IdentityKey {
			[global::Android.Runtime.Register ("getIdentityKey", "()Lorg/taltavo/libaxolotl/IdentityKey;", "GetGetIdentityKeyHandler")]
			get {
				if (id_getIdentityKey == IntPtr.Zero)
					id_getIdentityKey = JNIEnv.GetMethodID (class_ref, "getIdentityKey", "()Lorg/taltavo/libaxolotl/IdentityKey;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<IdentityKey> (JNIEnv.CallObjectMethod  (Handle, id_getIdentityKey), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<IdentityKey> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIdentityKey", "()Lorg/taltavo/libaxolotl/IdentityKey;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isInitiate;
#pragma warning disable 0169
		static Delegate GetIsInitiateHandler ()
		{
			if (cb_isInitiate == null) {
				cb_isInitiate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInitiate);
			}

			return cb_isInitiate;
		}

		static bool n_IsInitiate (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInitiate;
		}
#pragma warning restore 0169

		static IntPtr id_isInitiate;
		/// <summary>
		/// The answer comes entirely from Java isInitiate; this wrapper does not test Flags against
		/// InitiateFlag itself.
		/// </summary>
		public virtual unsafe bool IsInitiate {
			[global::Android.Runtime.Register ("isInitiate", "()Z", "GetIsInitiateHandler")]
			get {
				if (id_isInitiate == IntPtr.Zero)
					id_isInitiate = JNIEnv.GetMethodID (class_ref, "isInitiate", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isInitiate);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInitiate", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_isResponse;
#pragma warning disable 0169
		static Delegate GetIsResponseHandler ()
		{
			if (cb_isResponse == null) {
				cb_isResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsResponse);
			}

			return cb_isResponse;
		}

		static bool n_IsResponse (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsResponse;
		}
#pragma warning restore 0169

		static IntPtr id_isResponse;
		/// <summary>
		/// As with IsInitiate, the result is whatever Java isResponse returns, not a local check of
		/// ResponseFlag.
		/// </summary>
		public virtual unsafe bool IsResponse {
			[global::Android.Runtime.Register ("isResponse", "()Z", "GetIsResponseHandler")]
			get {
				if (id_isResponse == IntPtr.Zero)
					id_isResponse = JNIEnv.GetMethodID (class_ref, "isResponse", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isResponse);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isResponse", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_isResponseForSimultaneousInitiate;
#pragma warning disable 0169
		static Delegate GetIsResponseForSimultaneousInitiateHandler ()
		{
			if (cb_isResponseForSimultaneousInitiate == null) {
				cb_isResponseForSimultaneousInitiate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsResponseForSimultaneousInitiate);
			}

			return cb_isResponseForSimultaneousInitiate;
		}

		static bool n_IsResponseForSimultaneousInitiate (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsResponseForSimultaneousInitiate;
		}
#pragma warning restore 0169

		static IntPtr id_isResponseForSimultaneousInitiate;
		/// <summary>
		/// Read from Java isResponseForSimultaneousInitiate; SimultaenousInitiateFlag is not
		/// consulted here.
		/// </summary>
		public virtual unsafe bool IsResponseForSimultaneousInitiate {
			[global::Android.Runtime.Register ("isResponseForSimultaneousInitiate", "()Z", "GetIsResponseForSimultaneousInitiateHandler")]
			get {
				if (id_isResponseForSimultaneousInitiate == IntPtr.Zero)
					id_isResponseForSimultaneousInitiate = JNIEnv.GetMethodID (class_ref, "isResponseForSimultaneousInitiate", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isResponseForSimultaneousInitiate);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isResponseForSimultaneousInitiate", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getMaxVersion;
#pragma warning disable 0169
		static Delegate GetGetMaxVersionHandler ()
		{
			if (cb_getMaxVersion == null) {
				cb_getMaxVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxVersion);
			}

			return cb_getMaxVersion;
		}

		static int n_GetMaxVersion (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxVersion;
		}
#pragma warning restore 0169

		static IntPtr id_getMaxVersion;
		/// <summary>
		/// Plain int read through the shared dispatch pattern; no range is enforced on this side.
		/// </summary>
		public virtual unsafe int MaxVersion {
			[global::Android.Runtime.Register ("getMaxVersion", "()I", "GetGetMaxVersionHandler")]
			get {
				if (id_getMaxVersion == IntPtr.Zero)
					id_getMaxVersion = JNIEnv.GetMethodID (class_ref, "getMaxVersion", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMaxVersion);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxVersion", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getRatchetKey;
#pragma warning disable 0169
		static Delegate GetGetRatchetKeyHandler ()
		{
			if (cb_getRatchetKey == null) {
				cb_getRatchetKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRatchetKey);
			}

			return cb_getRatchetKey;
		}

		static IntPtr n_GetRatchetKey (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RatchetKey);
		}
#pragma warning restore 0169

		static IntPtr id_getRatchetKey;
		/// <summary>
		/// Returned through the IECPublicKey interface type, like BaseKey, with the same transfer
		/// of the local reference.
		/// </summary>
		public virtual unsafe global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey RatchetKey {
			[global::Android.Runtime.Register ("getRatchetKey", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;", "GetGetRatchetKeyHandler")]
			get {
				if (id_getRatchetKey == IntPtr.Zero)
					id_getRatchetKey = JNIEnv.GetMethodID (class_ref, "getRatchetKey", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey> (JNIEnv.CallObjectMethod  (Handle, id_getRatchetKey), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Ecc.IECPublicKey> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRatchetKey", "()Lorg/taltavo/libaxolotl/ecc/ECPublicKey;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSequence;
#pragma warning disable 0169
		static Delegate GetGetSequenceHandler ()
		{
			if (cb_getSequence == null) {
				cb_getSequence = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSequence);
			}

			return cb_getSequence;
		}

		static int n_GetSequence (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Sequence;
		}
#pragma warning restore 0169

		static IntPtr id_getSequence;
		/// <summary>
		/// The int comes from Java getSequence unchanged; no bounds or ordering are checked here.
		/// </summary>
		public virtual unsafe int Sequence {
			[global::Android.Runtime.Register ("getSequence", "()I", "GetGetSequenceHandler")]
			get {
				if (id_getSequence == IntPtr.Zero)
					id_getSequence = JNIEnv.GetMethodID (class_ref, "getSequence", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getSequence);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSequence", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null) {
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVersion);
			}

			return cb_getVersion;
		}

		static int n_GetVersion (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Version;
		}
#pragma warning restore 0169

		static IntPtr id_getVersion;
		/// <summary>
		/// Read independently of MaxVersion; this wrapper does not compare the two values.
		/// </summary>
		public virtual unsafe int Version {
			[global::Android.Runtime.Register ("getVersion", "()I", "GetGetVersionHandler")]
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getVersion);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVersion", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getBaseKeySignature;
#pragma warning disable 0169
		static Delegate GetGetBaseKeySignatureHandler ()
		{
			if (cb_getBaseKeySignature == null) {
				cb_getBaseKeySignature = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseKeySignature);
			}

			return cb_getBaseKeySignature;
		}

		static IntPtr n_GetBaseKeySignature (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray builds a Java byte array from the managed result, and that array is
			// returned to Java as a local reference.
			return JNIEnv.NewArray (__this.GetBaseKeySignature ());
		}
#pragma warning restore 0169

		static IntPtr id_getBaseKeySignature;
		[global::Android.Runtime.Register ("getBaseKeySignature", "()[B", "GetGetBaseKeySignatureHandler")]
		public virtual unsafe byte[] GetBaseKeySignature ()
		{
			if (id_getBaseKeySignature == IntPtr.Zero)
				id_getBaseKeySignature = JNIEnv.GetMethodID (class_ref, "getBaseKeySignature", "()[B");
			try {

				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getBaseKeySignature), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBaseKeySignature", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_serialize;
#pragma warning disable 0169
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize == null) {
				cb_serialize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Serialize);
			}

			return cb_serialize;
		}

		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this) {
			KeyExchangeMessage __this = global::Java.Lang.Object.GetObject<KeyExchangeMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed byte[] from a possibly overridden Serialize becomes a new Java array for
			// the caller.
			return JNIEnv.NewArray (__this.Serialize ());
		}
#pragma warning restore 0169

		static IntPtr id_serialize;
		/// <summary>
		/// The byte-array result comes back the same way as in GetBaseKeySignature. A caller can
		/// pass these bytes to the byte-array constructor to get a new message object, with its
		/// parsing done by Java.
		/// </summary>
		[global::Android.Runtime.Register ("serialize", "()[B", "GetSerializeHandler")]
		public virtual unsafe byte[] Serialize ()
		{
			if (id_serialize == IntPtr.Zero)
				id_serialize = JNIEnv.GetMethodID (class_ref, "serialize", "()[B");
			try {

				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_serialize), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serialize", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Creates a new Java object from p0, which is passed to Java as a fresh byte array.
		/// </summary>
		[Register (".ctor", "([B)V", "")]
		public unsafe KeyExchangeMessage (byte[] p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A subclass instance that already holds a handle re-applies it and returns; otherwise
			// it creates its Java peer from the bytes through the subclass's own Java type. Only an
			// exact KeyExchangeMessage takes the path below.
			if (((object) this).GetType () != typeof (KeyExchangeMessage)) {
				// Reusing the handle that is already present keeps one Java peer per managed
				// object instead of creating a second one.
				if (((global::Android.Runtime.IJavaObject)(global::System.Object)((object) this)).Handle != IntPtr.Zero) {
					SetHandle (((global::Android.Runtime.IJavaObject)(global::System.Object)((object) this)).Handle, JniHandleOwnership.DoNotTransfer);
					return;
				}
				IntPtr native_sub_p0 = JNIEnv.NewArray (p0);
				try {
					// StartCreateInstance allocates the subclass's Java object, and SetHandle
					// binds it to this wrapper before FinishCreateInstance runs the Java (byte[])
					// constructor. A Java constructor that calls an overridden method can
					// therefore already find this managed object.
					SetHandle (JNIEnv.StartCreateInstance (((object) this).GetType (), "([B)V", new JValue (native_sub_p0)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "([B)V", new JValue (native_sub_p0));
				} finally {
					// The temporary Java array is released whether the two creation calls succeed
					// or throw.
					JNIEnv.DeleteLocalRef (native_sub_p0);
				}
				return;
			}

			// Only this exact-type path uses the cached constructor ID, so the lookup happens at
			// most once.
			if (id_ctor_arrayB == IntPtr.Zero)
				id_ctor_arrayB = JNIEnv.GetMethodID (class_ref, "<init>", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// NewObject returns a local reference, and TransferLocalRef makes this wrapper its
				// owner.
				SetHandle (JNIEnv.NewObject (class_ref, id_ctor_arrayB, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// The local array reference is released once the Java constructor has returned or
				// thrown, because this method is its only owner.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
