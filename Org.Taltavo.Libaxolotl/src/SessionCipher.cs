/*
 * Exposes a Java session-cipher class to C#. Constructors attach a new Java object built from
 * stores and an address, and each property or method forwards to one Java method. Byte arrays
 * always cross the boundary as copies: Java byte[] results become new managed arrays, and Encrypt
 * copies its managed input into a temporary Java array and copies it back after the call. The
 * static n_ entry points, reached through the Get…Handler methods, carry Java calls on a managed
 * subclass into its overrides and convert data in the opposite direction. A nested callback type
 * wraps an existing Java object whose HandlePlaintext takes bytes.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher']"
    [global::Android.Runtime.Register("org/taltavo/libaxolotl/SessionCipher", DoNotGenerateAcw = true)]
    public class SessionCipher : global::Java.Lang.Object
    {
        
        /// <summary>
        /// Field ID of the Java static SESSION_LOCK. It is resolved on the first read of
        /// SessionLock and reused after that.
        /// </summary>
        static IntPtr SESSION_LOCK_jfieldId;

        // Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher']/field[@name='SESSION_LOCK']"

        [Register("SESSION_LOCK")]
        public static Java.Lang.Object SessionLock {
            // Each read fetches the Java field again rather than keeping the object in a managed
            // static.
            get {
                if (SESSION_LOCK_jfieldId == IntPtr.Zero)
                    SESSION_LOCK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SESSION_LOCK", "Ljava/lang/Object;");
                // GetStaticObjectField returns a new local reference, which the wrapper below
                // takes over.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SESSION_LOCK_jfieldId);
                // The result is a managed wrapper. A C# lock on it takes the wrapper's managed
                // monitor, not the Java object's monitor, so it does not exclude Java code that
                // synchronizes on this field.
                return global::Java.Lang.Object.GetObject<Java.Lang.Object> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached reference to this Java class, filled by FindClass on the first read of class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Resolves the Java class on the first read and returns the cached reference after that.
        /// All method and field lookups in this class start here.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("org/taltavo/libaxolotl/SessionCipher", ref java_class_handle);
            }
        }

        /// <summary>
        /// The Java class whose method bodies run nonvirtually when the runtime type is a managed
        /// subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every wrapper to pick virtual or nonvirtual dispatch.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(SessionCipher); }
        }

        /// <summary>
        /// Wraps an existing Java object. transfer says whether this wrapper owns the passed
        /// reference.
        /// </summary>
        protected SessionCipher(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Method ID of the five-argument constructor, cached after the first direct construction.
        /// </summary>
        static IntPtr id_ctor_Lorg_taltavo_libaxolotl_state_SessionStore_Lorg_taltavo_libaxolotl_state_PreKeyStore_Lorg_taltavo_libaxolotl_state_SignedPreKeyStore_Lorg_taltavo_libaxolotl_state_IdentityKeyStore_Lorg_taltavo_libaxolotl_AxolotlAddress_;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher']/constructor[@name='SessionCipher' and count(parameter)=5 and parameter[1][@type='org.taltavo.libaxolotl.state.SessionStore'] and parameter[2][@type='org.taltavo.libaxolotl.state.PreKeyStore'] and parameter[3][@type='org.taltavo.libaxolotl.state.SignedPreKeyStore'] and parameter[4][@type='org.taltavo.libaxolotl.state.IdentityKeyStore'] and parameter[5][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
        [Register(".ctor", "(Lorg/taltavo/libaxolotl/state/SessionStore;Lorg/taltavo/libaxolotl/state/PreKeyStore;Lorg/taltavo/libaxolotl/state/SignedPreKeyStore;Lorg/taltavo/libaxolotl/state/IdentityKeyStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", "")]
        public SessionCipher(global::Org.Taltavo.Libaxolotl.State.ISessionStore p0, global::Org.Taltavo.Libaxolotl.State.IPreKeyStore p1, global::Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore p2, global::Org.Taltavo.Libaxolotl.State.IIdentityKeyStore p3, global::Org.Taltavo.Libaxolotl.AxolotlAddress p4)
            : base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // An already attached handle means the Java object exists, so nothing is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The order must follow the signature: four stores, then the address. A mismatch
                // fails only at run time.
                JValue[] __args = new JValue[] { new JValue(p0), new JValue(p1), new JValue(p2), new JValue(p3), new JValue(p4) };
                // A managed subclass is backed by its own Java class, found from GetType()
                // together with the signature string.
                if (GetType () != typeof (SessionCipher)) {
                    // Attaches the allocated object before its constructor runs; the wrapper takes
                    // over the local reference.
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType (), "(Lorg/taltavo/libaxolotl/state/SessionStore;Lorg/taltavo/libaxolotl/state/PreKeyStore;Lorg/taltavo/libaxolotl/state/SignedPreKeyStore;Lorg/taltavo/libaxolotl/state/IdentityKeyStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", __args),
                        global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    // Runs the Java constructor with the five arguments on the attached object.
                    // Since the handle is already set, calls back into managed code during it find
                    // this instance.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "(Lorg/taltavo/libaxolotl/state/SessionStore;Lorg/taltavo/libaxolotl/state/PreKeyStore;Lorg/taltavo/libaxolotl/state/SignedPreKeyStore;Lorg/taltavo/libaxolotl/state/IdentityKeyStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", __args);
                    // Skips the direct path, which would otherwise create a second Java object.
                    return;
                }

                // The first direct construction resolves the <init> ID; a concurrent first call
                // only repeats the lookup.
                if (id_ctor_Lorg_taltavo_libaxolotl_state_SessionStore_Lorg_taltavo_libaxolotl_state_PreKeyStore_Lorg_taltavo_libaxolotl_state_SignedPreKeyStore_Lorg_taltavo_libaxolotl_state_IdentityKeyStore_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
                    id_ctor_Lorg_taltavo_libaxolotl_state_SessionStore_Lorg_taltavo_libaxolotl_state_PreKeyStore_Lorg_taltavo_libaxolotl_state_SignedPreKeyStore_Lorg_taltavo_libaxolotl_state_IdentityKeyStore_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/taltavo/libaxolotl/state/SessionStore;Lorg/taltavo/libaxolotl/state/PreKeyStore;Lorg/taltavo/libaxolotl/state/SignedPreKeyStore;Lorg/taltavo/libaxolotl/state/IdentityKeyStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V");
                // Allocates and attaches an instance of this Java class itself.
                SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_taltavo_libaxolotl_state_SessionStore_Lorg_taltavo_libaxolotl_state_PreKeyStore_Lorg_taltavo_libaxolotl_state_SignedPreKeyStore_Lorg_taltavo_libaxolotl_state_IdentityKeyStore_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args),
                        global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Completes construction by calling the cached constructor on that instance.
                JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, class_ref, id_ctor_Lorg_taltavo_libaxolotl_state_SessionStore_Lorg_taltavo_libaxolotl_state_PreKeyStore_Lorg_taltavo_libaxolotl_state_SignedPreKeyStore_Lorg_taltavo_libaxolotl_state_IdentityKeyStore_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args);
            } finally {
            }
        }

        /// <summary>
        /// Method ID of the constructor that takes an IAxolotlStore and an address.
        /// </summary>
        static IntPtr id_ctor_Lorg_taltavo_libaxolotl_state_AxolotlStore_Lorg_taltavo_libaxolotl_AxolotlAddress_;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher']/constructor[@name='SessionCipher' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.state.AxolotlStore'] and parameter[2][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
        [Register(".ctor", "(Lorg/taltavo/libaxolotl/state/AxolotlStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", "")]
        public SessionCipher(global::Org.Taltavo.Libaxolotl.State.IAxolotlStore p0, global::Org.Taltavo.Libaxolotl.AxolotlAddress p1)
            : base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Same early exit as the five-argument constructor.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Store first, address second, matching the signature string by position.
                JValue[] __args = new JValue[] { new JValue(p0), new JValue(p1) };
                // Subclass path with the two-argument signature string.
                if (GetType () != typeof (SessionCipher)) {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType (), "(Lorg/taltavo/libaxolotl/state/AxolotlStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", __args),
                        global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "(Lorg/taltavo/libaxolotl/state/AxolotlStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", __args);
                    return;
                }

                // Resolved once, then shared by all direct constructions through this overload.
                if (id_ctor_Lorg_taltavo_libaxolotl_state_AxolotlStore_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
                    id_ctor_Lorg_taltavo_libaxolotl_state_AxolotlStore_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/taltavo/libaxolotl/state/AxolotlStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V");
                SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_taltavo_libaxolotl_state_AxolotlStore_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args),
                        global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, class_ref, id_ctor_Lorg_taltavo_libaxolotl_state_AxolotlStore_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for getRemoteRegistrationId. It is built once and stays reachable
        /// through this static field.
        /// </summary>
        static Delegate cb_getRemoteRegistrationId;

        /// <summary>
        /// Named in the Register attribute on the RemoteRegistrationId getter, so a Java call on a
        /// subclass instance reaches n_GetRemoteRegistrationId.
        /// </summary>
        static Delegate GetGetRemoteRegistrationIdHandler()
        {
            if (cb_getRemoteRegistrationId == null)
                cb_getRemoteRegistrationId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetRemoteRegistrationId);
            return cb_getRemoteRegistrationId;
        }

        /// <summary>
        /// The managed property value goes back as a plain JNI int, with no reference handling.
        /// </summary>
        static int n_GetRemoteRegistrationId(IntPtr jnienv, IntPtr native__this)
        {
            SessionCipher __this = global::Java.Lang.Object.GetObject<SessionCipher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RemoteRegistrationId;
        }

        /// <summary>
        /// Method ID of getRemoteRegistrationId, cached on the first read.
        /// </summary>
        static IntPtr id_getRemoteRegistrationId;

        // Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher']/method[@name='getRemoteRegistrationId' and count(parameter)=0]"
        public virtual int RemoteRegistrationId
        {
            // The attribute sits on the getter because the Java getter maps to this property's get
            // accessor.
            [Register("getRemoteRegistrationId", "()I", "GetGetRemoteRegistrationIdHandler")]
            get
            {
                if (id_getRemoteRegistrationId == IntPtr.Zero)
                    id_getRemoteRegistrationId = JNIEnv.GetMethodID(class_ref, "getRemoteRegistrationId", "()I");

                try
                {
                    // An int result needs no conversion. A managed subclass gets the nonvirtual
                    // call on ThresholdClass, so a base call from its override does not loop back.
                    if (this.GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, (IntPtr)id_getRemoteRegistrationId);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRemoteRegistrationId", "()I"));
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Callback delegate for getSessionVersion, built once.
        /// </summary>
        static Delegate cb_getSessionVersion;

        /// <summary>
        /// Referenced by name from the Register attribute on the SessionVersion getter.
        /// </summary>
        static Delegate GetGetSessionVersionHandler()
        {
            if (cb_getSessionVersion == null)
                cb_getSessionVersion = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetSessionVersion);
            return cb_getSessionVersion;
        }

        /// <summary>
        /// Returns the managed property, so an override of SessionVersion answers Java callers.
        /// </summary>
        static int n_GetSessionVersion(IntPtr jnienv, IntPtr native__this)
        {
            SessionCipher __this = global::Java.Lang.Object.GetObject<SessionCipher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SessionVersion;
        }

        /// <summary>
        /// Method ID of getSessionVersion, cached on the first read.
        /// </summary>
        static IntPtr id_getSessionVersion;

        // Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher']/method[@name='getSessionVersion' and count(parameter)=0]"
        public virtual int SessionVersion
        {
            [Register("getSessionVersion", "()I", "GetGetSessionVersionHandler")]
            get
            {
                if (id_getSessionVersion == IntPtr.Zero)
                    id_getSessionVersion = JNIEnv.GetMethodID(class_ref, "getSessionVersion", "()I");

                try
                {
                    // Same dispatch choice as RemoteRegistrationId; the Java int is returned
                    // unchanged.
                    if (this.GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, (IntPtr)id_getSessionVersion);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSessionVersion", "()I"));
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Callback delegate for decrypt(PreKeyWhisperMessage), built once.
        /// </summary>
        static Delegate cb_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_;

        /// <summary>
        /// Named in the Register attribute of the matching Decrypt overload.
        /// </summary>
        static Delegate GetDecrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Handler()
        {
            if (cb_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_ == null)
                cb_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_);
            return cb_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_;
        }

        /// <summary>
        /// Java-to-managed entry for the one-argument PreKeyWhisperMessage decrypt.
        /// </summary>
        static IntPtr n_Decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SessionCipher __this = global::Java.Lang.Object.GetObject<SessionCipher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The message wrapper is looked up without taking ownership of the caller's reference.
            global::Org.Taltavo.Libaxolotl.Protocol.PreKeyWhisperMessage p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.PreKeyWhisperMessage>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Copies the managed plaintext into a new Java byte[] and returns its local reference
            // to the Java caller.
            IntPtr __ret = JNIEnv.NewArray(__this.Decrypt(p0));
            return __ret;
        }

        /// <summary>
        /// Method ID of decrypt(PreKeyWhisperMessage), cached on the first call.
        /// </summary>
        static IntPtr id_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_;

        // Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher']/method[@name='decrypt' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.protocol.PreKeyWhisperMessage']]"
        [Register("decrypt", "(Lorg/taltavo/libaxolotl/protocol/PreKeyWhisperMessage;)[B", "GetDecrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Handler")]
        public virtual unsafe byte[] Decrypt(global::Org.Taltavo.Libaxolotl.Protocol.PreKeyWhisperMessage p0)
        {
            if (id_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_ == IntPtr.Zero)
                id_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_ = JNIEnv.GetMethodID(class_ref, "decrypt", "(Lorg/taltavo/libaxolotl/protocol/PreKeyWhisperMessage;)[B");
            try
            {
                // One stack slot holding the message's Java reference, valid only during this
                // call.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                // GetArray copies the returned Java byte[] into a new managed byte[] and, with
                // TransferLocalRef, releases the local reference. Changing the returned array does
                // not affect the Java side.
                if (this.GetType() == ThresholdType)
                    return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod(Handle, (IntPtr)id_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
                else
                    return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "decrypt", "(Lorg/taltavo/libaxolotl/protocol/PreKeyWhisperMessage;)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Callback delegate for the two-argument PreKeyWhisperMessage overload.
        /// </summary>
        static Delegate cb_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_;

        static Delegate GetDecrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_Handler()
        {
            if (cb_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_ == null)
                cb_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_);
            return cb_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_;
        }

        /// <summary>
        /// Entry from Java for the overload that also takes a callback.
        /// </summary>
        static IntPtr n_Decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            SessionCipher __this = global::Java.Lang.Object.GetObject<SessionCipher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Taltavo.Libaxolotl.Protocol.PreKeyWhisperMessage p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.PreKeyWhisperMessage>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The callback argument is wrapped as the managed interface. DoNotTransfer leaves the
            // reference with the JNI caller.
            global::Org.Taltavo.Libaxolotl.IDecryptionCallback p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IDecryptionCallback>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The result is copied into a new Java array for the caller.
            IntPtr __ret = JNIEnv.NewArray(__this.Decrypt(p0, p1));
            return __ret;
        }

        /// <summary>
        /// Method ID of the two-argument decrypt, cached on the first call.
        /// </summary>
        static IntPtr id_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_;

        // Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher']/method[@name='decrypt' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.protocol.PreKeyWhisperMessage'] and parameter[2][@type='org.taltavo.libaxolotl.DecryptionCallback']]"
        [Register("decrypt", "(Lorg/taltavo/libaxolotl/protocol/PreKeyWhisperMessage;Lorg/taltavo/libaxolotl/DecryptionCallback;)[B", "GetDecrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_Handler")]
        public virtual unsafe byte[] Decrypt(global::Org.Taltavo.Libaxolotl.Protocol.PreKeyWhisperMessage p0, global::Org.Taltavo.Libaxolotl.IDecryptionCallback p1)
        {
            if (id_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_ == IntPtr.Zero)
                id_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_ = JNIEnv.GetMethodID(class_ref, "decrypt", "(Lorg/taltavo/libaxolotl/protocol/PreKeyWhisperMessage;Lorg/taltavo/libaxolotl/DecryptionCallback;)[B");
            try
            {
                // Two stack slots: message first, callback second, matching the Java signature.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                // Dispatch and array copy work as in the one-argument overload.
                if (this.GetType() == ThresholdType)
                    return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod(Handle, (IntPtr)id_decrypt_Lorg_taltavo_libaxolotl_protocol_PreKeyWhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
                else
                    return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "decrypt", "(Lorg/taltavo/libaxolotl/protocol/PreKeyWhisperMessage;Lorg/taltavo/libaxolotl/DecryptionCallback;)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Callback delegate for decrypt(WhisperMessage), built once.
        /// </summary>
        static Delegate cb_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_;

        static Delegate GetDecrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Handler()
        {
            if (cb_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_ == null)
                cb_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_);
            return cb_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_;
        }

        /// <summary>
        /// Entry from Java for the WhisperMessage overload; the message reference stays owned by
        /// the caller.
        /// </summary>
        static IntPtr n_Decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SessionCipher __this = global::Java.Lang.Object.GetObject<SessionCipher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Taltavo.Libaxolotl.Protocol.WhisperMessage p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.WhisperMessage>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed result is copied into a new Java byte[].
            IntPtr __ret = JNIEnv.NewArray(__this.Decrypt(p0));
            return __ret;
        }

        /// <summary>
        /// Method ID of decrypt(WhisperMessage), cached on the first call.
        /// </summary>
        static IntPtr id_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_;

        // Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher']/method[@name='decrypt' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.protocol.WhisperMessage']]"
        [Register("decrypt", "(Lorg/taltavo/libaxolotl/protocol/WhisperMessage;)[B", "GetDecrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Handler")]
        public virtual unsafe byte[] Decrypt(global::Org.Taltavo.Libaxolotl.Protocol.WhisperMessage p0)
        {
            if (id_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_ == IntPtr.Zero)
                id_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_ = JNIEnv.GetMethodID(class_ref, "decrypt", "(Lorg/taltavo/libaxolotl/protocol/WhisperMessage;)[B");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                // Same selection and array copy as the PreKeyWhisperMessage overload. C# picks
                // this overload by the static type of the message argument.
                if (this.GetType() == ThresholdType)
                    return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod(Handle, (IntPtr)id_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
                else
                    return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "decrypt", "(Lorg/taltavo/libaxolotl/protocol/WhisperMessage;)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Callback delegate for decrypt(WhisperMessage, DecryptionCallback).
        /// </summary>
        static Delegate cb_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_;

        static Delegate GetDecrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_Handler()
        {
            if (cb_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_ == null)
                cb_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_);
            return cb_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_;
        }

        /// <summary>
        /// Entry from Java that wraps both the message and the callback before forwarding.
        /// </summary>
        static IntPtr n_Decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            SessionCipher __this = global::Java.Lang.Object.GetObject<SessionCipher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Taltavo.Libaxolotl.Protocol.WhisperMessage p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.WhisperMessage>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Org.Taltavo.Libaxolotl.IDecryptionCallback p1 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.IDecryptionCallback>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The override's plaintext is returned to Java as a new array.
            IntPtr __ret = JNIEnv.NewArray(__this.Decrypt(p0, p1));
            return __ret;
        }

        /// <summary>
        /// Method ID of the two-argument WhisperMessage decrypt.
        /// </summary>
        static IntPtr id_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_;

        // Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher']/method[@name='decrypt' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.protocol.WhisperMessage'] and parameter[2][@type='org.taltavo.libaxolotl.DecryptionCallback']]"
        [Register("decrypt", "(Lorg/taltavo/libaxolotl/protocol/WhisperMessage;Lorg/taltavo/libaxolotl/DecryptionCallback;)[B", "GetDecrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_Handler")]
        public virtual unsafe byte[] Decrypt(global::Org.Taltavo.Libaxolotl.Protocol.WhisperMessage p0, global::Org.Taltavo.Libaxolotl.IDecryptionCallback p1)
        {
            if (id_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_ == IntPtr.Zero)
                id_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_ = JNIEnv.GetMethodID(class_ref, "decrypt", "(Lorg/taltavo/libaxolotl/protocol/WhisperMessage;Lorg/taltavo/libaxolotl/DecryptionCallback;)[B");
            try
            {
                // Message first, callback second, as the signature string requires.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                // The returned Java byte[] is copied to a new managed array and its local
                // reference released.
                if (this.GetType() == ThresholdType)
                    return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod(Handle, (IntPtr)id_decrypt_Lorg_taltavo_libaxolotl_protocol_WhisperMessage_Lorg_taltavo_libaxolotl_DecryptionCallback_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
                else
                    return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "decrypt", "(Lorg/taltavo/libaxolotl/protocol/WhisperMessage;Lorg/taltavo/libaxolotl/DecryptionCallback;)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Callback delegate for encrypt(byte[]), built once.
        /// </summary>
        static Delegate cb_encrypt_arrayB;

        /// <summary>
        /// Named in the Register attribute of Encrypt, so Java calls on a subclass instance reach
        /// n_Encrypt_arrayB.
        /// </summary>
        static Delegate GetEncrypt_arrayBHandler()
        {
            if (cb_encrypt_arrayB == null)
                cb_encrypt_arrayB = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Encrypt_arrayB);
            return cb_encrypt_arrayB;
        }

        static IntPtr n_Encrypt_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SessionCipher __this = global::Java.Lang.Object.GetObject<SessionCipher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the caller's Java array into a new managed array for the override.
            byte[] p0 = (byte[]) JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // The ciphertext wrapper's Java object goes back as a new local reference.
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.Encrypt(p0));
            // Copies the managed array back into the caller's Java array, so any change the
            // override made is visible to Java. Skipped when there was no array.
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
            return __ret;
        }

        /// <summary>
        /// Method ID of encrypt(byte[]), cached on the first call.
        /// </summary>
        static IntPtr id_encrypt_arrayB;

        // Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher']/method[@name='encrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register("encrypt", "([B)Lorg/taltavo/libaxolotl/protocol/CiphertextMessage;", "GetEncrypt_arrayBHandler")]
        public virtual unsafe global::Org.Taltavo.Libaxolotl.Protocol.CiphertextMessage Encrypt(byte[] p0)
        {
            if (id_encrypt_arrayB == IntPtr.Zero)
                id_encrypt_arrayB = JNIEnv.GetMethodID(class_ref, "encrypt", "([B)Lorg/taltavo/libaxolotl/protocol/CiphertextMessage;");
            // Copies the plaintext into a new Java byte[] whose local reference this method owns
            // until the finally block.
            IntPtr native_p0 = JNIEnv.NewArray(p0);

            try
            {
                JValue* __args = stackalloc JValue[1];
                // The stack slot holds the temporary Java array, not the managed one.
                __args[0] = new JValue(native_p0);
                // The result becomes a CiphertextMessage wrapper that takes over the returned
                // local reference.
                if (this.GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.CiphertextMessage>(JNIEnv.CallObjectMethod(Handle, (IntPtr)id_encrypt_arrayB, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.CiphertextMessage>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "encrypt", "([B)Lorg/taltavo/libaxolotl/protocol/CiphertextMessage;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs whether or not the call threw. It copies the Java array back into p0, so
                // changes made on the Java side appear in the caller's array, then frees the local
                // reference. A null p0 skips both steps.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }


        // Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher.NullDecryptionCallback']"
        [global::Android.Runtime.Register("org/taltavo/libaxolotl/SessionCipher$NullDecryptionCallback", DoNotGenerateAcw=true)]
        public class NullDecryptionCallback : global::Java.Lang.Object, global::Org.Taltavo.Libaxolotl.IDecryptionCallback
        {
            /// <summary>
            /// new hides the outer class's static of the same name, so this nested type keeps its
            /// own cached class reference.
            /// </summary>
            internal static new IntPtr java_class_handle;
            /// <summary>
            /// Resolves the nested Java class, whose JNI name joins the outer and inner names with
            /// $.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return JNIEnv.FindClass("org/taltavo/libaxolotl/SessionCipher$NullDecryptionCallback", ref java_class_handle);
                }
            }

            /// <summary>
            /// The Java class whose handlePlaintext runs nonvirtually for managed subclasses.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Compared with GetType() in HandlePlaintext to choose dispatch.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(NullDecryptionCallback); }
            }

            /// <summary>
            /// This type's only constructor, so a managed instance always wraps a Java reference
            /// passed to it rather than creating one.
            /// </summary>
            protected NullDecryptionCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <summary>
            /// Callback delegate for handlePlaintext, built once.
            /// </summary>
            static Delegate cb_handlePlaintext_arrayB;

            /// <summary>
            /// Named in HandlePlaintext's Register attribute for subclass callbacks.
            /// </summary>
            static Delegate GetHandlePlaintext_arrayBHandler()
            {
                if (cb_handlePlaintext_arrayB == null)
                    cb_handlePlaintext_arrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_HandlePlaintext_arrayB);
                return cb_handlePlaintext_arrayB;
            }

            static void n_HandlePlaintext_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                NullDecryptionCallback __this = global::Java.Lang.Object.GetObject<NullDecryptionCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Copies the Java bytes into a managed array for the override.
                byte[] p0 = (byte[]) JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
                __this.HandlePlaintext(p0);
                // Writes the managed array back into the Java array after the override, so its
                // changes reach Java.
                if (p0 != null)
                    JNIEnv.CopyArray(p0, native_p0);
            }

            /// <summary>
            /// Method ID of handlePlaintext, cached on the first call.
            /// </summary>
            static IntPtr id_handlePlaintext_arrayB;

            // Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionCipher.NullDecryptionCallback']/method[@name='handlePlaintext' and count(parameter)=1 and parameter[1][@type='byte[]']]"
            [Register("handlePlaintext", "([B)V", "GetHandlePlaintext_arrayBHandler")]
            public virtual unsafe void HandlePlaintext(byte[] p0)
            {
                if (id_handlePlaintext_arrayB == IntPtr.Zero)
                    id_handlePlaintext_arrayB = JNIEnv.GetMethodID(class_ref, "handlePlaintext", "([B)V");
                // A temporary Java copy of p0, owned here until the finally block.
                IntPtr native_p0 = JNIEnv.NewArray(p0);
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    // Exactly this type calls virtually; a managed subclass calls the Java body
                    // nonvirtually, so a base call does not loop.
                    if (this.GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, (IntPtr)id_handlePlaintext_arrayB, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "handlePlaintext", "([B)V"), __args);
                }
                finally
                {
                    // Copies any Java-side changes back into p0 and frees the temporary array,
                    // even after an exception. Skipped for a null p0.
                    if (p0 != null) {
                        JNIEnv.CopyArray (native_p0, p0);
                        JNIEnv.DeleteLocalRef (native_p0);
                    }
                }
            }

        }
    }
}
