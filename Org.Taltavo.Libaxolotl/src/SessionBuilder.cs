/*
 * Exposes a Java session-building class to C#. Each member forwards to the matching Java
 * constructor or method through JNI, converting arguments and results between managed wrappers and
 * Java references. A constructor allocates either the plain Java class or, for a managed subclass,
 * the Java class that stands for that subclass, and attaches the new object as this instance's
 * handle. Each Process overload caches its Java method ID in a static field on first use, then
 * picks virtual or nonvirtual dispatch by comparing the runtime type with ThresholdType. The
 * static n_ methods run the other way, so Java calls on a subclass instance reach the managed
 * overrides.
 */
using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionBuilder']"
    [global::Android.Runtime.Register("org/taltavo/libaxolotl/SessionBuilder", DoNotGenerateAcw = true)]
    public class SessionBuilder : global::Java.Lang.Object
    {
        /// <summary>
        /// Holds the Java class reference once FindClass fills it through the ref argument. It
        /// stays zero until class_ref is first read and is shared by all instances.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every JNI lookup below goes through this property. The first read resolves the class by
        /// its slash-separated JNI name and stores it in java_class_handle; later reads return that
        /// stored reference.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("org/taltavo/libaxolotl/SessionBuilder", ref java_class_handle);
            }
        }

        /// <summary>
        /// The Java class whose own method bodies are called, with nonvirtual dispatch, when this
        /// object's runtime type is a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Each wrapper method compares GetType() with this type to choose between a virtual call
        /// and a nonvirtual call on ThresholdClass.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(SessionBuilder); }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. transfer says whether
        /// this wrapper now owns the passed reference and must release it.
        /// </summary>
        protected SessionBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Method ID of the five-argument Java constructor. It is looked up on the first direct
        /// construction and reused after that.
        /// </summary>
        static IntPtr id_ctor_Lorg_taltavo_libaxolotl_state_SessionStore_Lorg_taltavo_libaxolotl_state_PreKeyStore_Lorg_taltavo_libaxolotl_state_SignedPreKeyStore_Lorg_taltavo_libaxolotl_state_IdentityKeyStore_Lorg_taltavo_libaxolotl_AxolotlAddress_;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionBuilder']/constructor[@name='SessionBuilder' and count(parameter)=5 and parameter[1][@type='org.taltavo.libaxolotl.state.SessionStore'] and parameter[2][@type='org.taltavo.libaxolotl.state.PreKeyStore'] and parameter[3][@type='org.taltavo.libaxolotl.state.SignedPreKeyStore'] and parameter[4][@type='org.taltavo.libaxolotl.state.IdentityKeyStore'] and parameter[5][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
        [Register(".ctor", "(Lorg/taltavo/libaxolotl/state/SessionStore;Lorg/taltavo/libaxolotl/state/PreKeyStore;Lorg/taltavo/libaxolotl/state/SignedPreKeyStore;Lorg/taltavo/libaxolotl/state/IdentityKeyStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", "")]
        public SessionBuilder(global::Org.Taltavo.Libaxolotl.State.ISessionStore p0, global::Org.Taltavo.Libaxolotl.State.IPreKeyStore p1, global::Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore p2, global::Org.Taltavo.Libaxolotl.State.IIdentityKeyStore p3, global::Org.Taltavo.Libaxolotl.AxolotlAddress p4)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object was already attached to this instance before
            // the body ran, so creating a second one here is skipped.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The Java constructor takes these arguments by position, so the order must match
                // the signature string: four stores, then the address. A mismatch fails only at
                // run time.
                JValue[] __args = new JValue[] { new JValue(p0), new JValue(p1), new JValue(p2), new JValue(p3), new JValue(p4) };
                // A managed subclass must be backed by the Java class that stands for that
                // subclass. So the Java type comes from GetType() and the signature string rather
                // than from class_ref and a cached ID.
                if (GetType () != typeof (SessionBuilder)) {
                    // The new Java object is attached before its constructor runs.
                    // TransferLocalRef hands the local reference to this wrapper, which releases
                    // it once it holds its own reference.
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType (), "(Lorg/taltavo/libaxolotl/state/SessionStore;Lorg/taltavo/libaxolotl/state/PreKeyStore;Lorg/taltavo/libaxolotl/state/SignedPreKeyStore;Lorg/taltavo/libaxolotl/state/IdentityKeyStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    // Runs the Java constructor, with the same four stores and address, on the
                    // object allocated above. Because the handle is attached first, any call back
                    // into managed code during that constructor finds this instance.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "(Lorg/taltavo/libaxolotl/state/SessionStore;Lorg/taltavo/libaxolotl/state/PreKeyStore;Lorg/taltavo/libaxolotl/state/SignedPreKeyStore;Lorg/taltavo/libaxolotl/state/IdentityKeyStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", __args);
                    // Returning here keeps the direct path below from creating a second Java
                    // object of the base class.
                    return;
                }

                // The first direct construction resolves the constructor ID under the JNI name
                // <init>. A concurrent first call only repeats the lookup.
                if (id_ctor_Lorg_taltavo_libaxolotl_state_SessionStore_Lorg_taltavo_libaxolotl_state_PreKeyStore_Lorg_taltavo_libaxolotl_state_SignedPreKeyStore_Lorg_taltavo_libaxolotl_state_IdentityKeyStore_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
                    id_ctor_Lorg_taltavo_libaxolotl_state_SessionStore_Lorg_taltavo_libaxolotl_state_PreKeyStore_Lorg_taltavo_libaxolotl_state_SignedPreKeyStore_Lorg_taltavo_libaxolotl_state_IdentityKeyStore_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/taltavo/libaxolotl/state/SessionStore;Lorg/taltavo/libaxolotl/state/PreKeyStore;Lorg/taltavo/libaxolotl/state/SignedPreKeyStore;Lorg/taltavo/libaxolotl/state/IdentityKeyStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V");
                // Direct construction allocates an instance of the Java class itself and attaches
                // it, with the same ownership as the subclass path.
                SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_taltavo_libaxolotl_state_SessionStore_Lorg_taltavo_libaxolotl_state_PreKeyStore_Lorg_taltavo_libaxolotl_state_SignedPreKeyStore_Lorg_taltavo_libaxolotl_state_IdentityKeyStore_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args),
                        JniHandleOwnership.TransferLocalRef);
                // Calls the Java constructor through the cached ID on the attached object, which
                // completes construction.
                JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, class_ref, id_ctor_Lorg_taltavo_libaxolotl_state_SessionStore_Lorg_taltavo_libaxolotl_state_PreKeyStore_Lorg_taltavo_libaxolotl_state_SignedPreKeyStore_Lorg_taltavo_libaxolotl_state_IdentityKeyStore_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args);
            } finally {
            }
        }

        /// <summary>
        /// Method ID of the two-argument constructor, taking an IAxolotlStore and an address. It is
        /// cached the same way as the five-argument one.
        /// </summary>
        static IntPtr id_ctor_Lorg_taltavo_libaxolotl_state_AxolotlStore_Lorg_taltavo_libaxolotl_AxolotlAddress_;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionBuilder']/constructor[@name='SessionBuilder' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.state.AxolotlStore'] and parameter[2][@type='org.taltavo.libaxolotl.AxolotlAddress']]"
        [Register(".ctor", "(Lorg/taltavo/libaxolotl/state/AxolotlStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", "")]
        public SessionBuilder(global::Org.Taltavo.Libaxolotl.State.IAxolotlStore p0, global::Org.Taltavo.Libaxolotl.AxolotlAddress p1)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early exit as the five-argument constructor: an attached handle means the Java
            // object already exists.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The argument order follows the signature string: store first, address second. A
                // swap is caught only at run time.
                JValue[] __args = new JValue[] { new JValue(p0), new JValue(p1) };
                // Subclass path, as in the five-argument constructor, but with the two-argument
                // signature string.
                if (GetType () != typeof (SessionBuilder)) {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType (), "(Lorg/taltavo/libaxolotl/state/AxolotlStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "(Lorg/taltavo/libaxolotl/state/AxolotlStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V", __args);
                    return;
                }

                // The ID is resolved once and shared by every later direct construction through
                // this overload.
                if (id_ctor_Lorg_taltavo_libaxolotl_state_AxolotlStore_Lorg_taltavo_libaxolotl_AxolotlAddress_ == IntPtr.Zero)
                    id_ctor_Lorg_taltavo_libaxolotl_state_AxolotlStore_Lorg_taltavo_libaxolotl_AxolotlAddress_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/taltavo/libaxolotl/state/AxolotlStore;Lorg/taltavo/libaxolotl/AxolotlAddress;)V");
                SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_taltavo_libaxolotl_state_AxolotlStore_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, class_ref, id_ctor_Lorg_taltavo_libaxolotl_state_AxolotlStore_Lorg_taltavo_libaxolotl_AxolotlAddress_, __args);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for the zero-argument process callback. It is built once and kept in a static
        /// field, so it stays reachable while native registration refers to it.
        /// </summary>
        static Delegate cb_process;

        /// <summary>
        /// This method is named as the third argument of Process's Register attribute. The runtime
        /// calls it while registering native methods for a Java class that stands for a managed
        /// subclass, so Java calls to process() land in n_Process.
        /// </summary>
        static Delegate GetProcessHandler()
        {
            if (cb_process == null)
                cb_process = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_Process);
            return cb_process;
        }

        /// <summary>
        /// Entry point from Java. native__this is the Java object whose managed peer is looked up,
        /// with DoNotTransfer because the reference belongs to the JNI caller.
        /// </summary>
        static IntPtr n_Process(IntPtr jnienv, IntPtr native__this)
        {
            SessionBuilder __this = global::Java.Lang.Object.GetObject<SessionBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual Process, so a subclass override runs, then returns a new local
            // reference to the result's Java object for the caller to receive.
            return JNIEnv.ToLocalJniHandle(__this.Process());
        }

        /// <summary>
        /// Method ID of process() on class_ref, filled on the first call.
        /// </summary>
        static IntPtr id_process;

        [global::Android.Runtime.Register("process", "()Lorg/taltavo/libaxolotl/protocol/KeyExchangeMessage;", "GetProcessHandler")]
        public virtual global::Org.Taltavo.Libaxolotl.Protocol.KeyExchangeMessage Process()
        {
            if (id_process == IntPtr.Zero)
                id_process = JNIEnv.GetMethodID(class_ref, "process", "()Lorg/taltavo/libaxolotl/protocol/KeyExchangeMessage;");

            try
            {
                // When the runtime type is exactly this class, a virtual JNI call through the
                // cached ID lets Java dispatch normally. For a managed subclass, a virtual call
                // would reach the subclass's Java override and route back into the managed
                // override, so a base call from that override would loop. The nonvirtual call on
                // ThresholdClass runs the base Java body instead, resolving its ID on every call.
                // TransferLocalRef hands the returned reference to the new wrapper.
                if (this.GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.KeyExchangeMessage>(JNIEnv.CallObjectMethod(Handle, (IntPtr)id_process), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.KeyExchangeMessage>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "process", "()Lorg/taltavo/libaxolotl/protocol/KeyExchangeMessage;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Callback delegate for process(KeyExchangeMessage). It is built once and stays reachable
        /// through this field.
        /// </summary>
        static Delegate cb_process_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_;

        /// <summary>
        /// Named in the Register attribute of the one-argument Process overload, so Java calls on a
        /// subclass instance reach n_Process_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_.
        /// </summary>
        static Delegate GetProcess_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_Handler()
        {
            if (cb_process_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_ == null)
                cb_process_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Process_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_);
            return cb_process_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_;
        }

        static IntPtr n_Process_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SessionBuilder __this = global::Java.Lang.Object.GetObject<SessionBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument's wrapper is looked up without taking ownership, since the local
            // reference belongs to the JNI frame.
            global::Org.Taltavo.Libaxolotl.Protocol.KeyExchangeMessage p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.KeyExchangeMessage>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The virtual call lets an override run, and the result goes back to Java as a fresh
            // local reference.
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.Process(p0));
            return __ret;
        }

        /// <summary>
        /// Method ID of process(KeyExchangeMessage), cached on the first call.
        /// </summary>
        static IntPtr id_process_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_;

        // Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionBuilder']/method[@name='process' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.protocol.KeyExchangeMessage']]"
        [Register("process", "(Lorg/taltavo/libaxolotl/protocol/KeyExchangeMessage;)Lorg/taltavo/libaxolotl/protocol/KeyExchangeMessage;", "GetProcess_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_Handler")]
        public virtual unsafe global::Org.Taltavo.Libaxolotl.Protocol.KeyExchangeMessage Process(global::Org.Taltavo.Libaxolotl.Protocol.KeyExchangeMessage p0)
        {
            if (id_process_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_ == IntPtr.Zero)
                id_process_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_ = JNIEnv.GetMethodID(class_ref, "process", "(Lorg/taltavo/libaxolotl/protocol/KeyExchangeMessage;)Lorg/taltavo/libaxolotl/protocol/KeyExchangeMessage;");
            try
            {
                // The argument block lives on the stack only for the duration of this call and
                // holds p0's Java reference.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                // Same virtual or nonvirtual choice as Process(). The returned message's local
                // reference passes to the new wrapper.
                if (this.GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.KeyExchangeMessage>(JNIEnv.CallObjectMethod(Handle, (IntPtr)id_process_Lorg_taltavo_libaxolotl_protocol_KeyExchangeMessage_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.Protocol.KeyExchangeMessage>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "process", "(Lorg/taltavo/libaxolotl/protocol/KeyExchangeMessage;)Lorg/taltavo/libaxolotl/protocol/KeyExchangeMessage;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Callback delegate for the void process(PreKeyBundle) overload, built once.
        /// </summary>
        static Delegate cb_process_Lorg_taltavo_libaxolotl_state_PreKeyBundle_;

        /// <summary>
        /// Referenced by name from the Register attribute of Process(PreKeyBundle).
        /// </summary>
        static Delegate GetProcess_Lorg_taltavo_libaxolotl_state_PreKeyBundle_Handler()
        {
            if (cb_process_Lorg_taltavo_libaxolotl_state_PreKeyBundle_ == null)
                cb_process_Lorg_taltavo_libaxolotl_state_PreKeyBundle_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Process_Lorg_taltavo_libaxolotl_state_PreKeyBundle_);
            return cb_process_Lorg_taltavo_libaxolotl_state_PreKeyBundle_;
        }

        /// <summary>
        /// There is no return value to convert, so this entry only wraps the bundle and forwards
        /// it.
        /// </summary>
        static void n_Process_Lorg_taltavo_libaxolotl_state_PreKeyBundle_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SessionBuilder __this = global::Java.Lang.Object.GetObject<SessionBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Taltavo.Libaxolotl.State.PreKeyBundle p0 = global::Java.Lang.Object.GetObject<global::Org.Taltavo.Libaxolotl.State.PreKeyBundle>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Process(p0);
        }

        /// <summary>
        /// Method ID of process(PreKeyBundle), cached on the first call.
        /// </summary>
        static IntPtr id_process_Lorg_taltavo_libaxolotl_state_PreKeyBundle_;

        // Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/class[@name='SessionBuilder']/method[@name='process' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.state.PreKeyBundle']]"
        [Register("process", "(Lorg/taltavo/libaxolotl/state/PreKeyBundle;)V", "GetProcess_Lorg_taltavo_libaxolotl_state_PreKeyBundle_Handler")]
        public virtual unsafe void Process(global::Org.Taltavo.Libaxolotl.State.PreKeyBundle p0)
        {
            if (id_process_Lorg_taltavo_libaxolotl_state_PreKeyBundle_ == IntPtr.Zero)
                id_process_Lorg_taltavo_libaxolotl_state_PreKeyBundle_ = JNIEnv.GetMethodID(class_ref, "process", "(Lorg/taltavo/libaxolotl/state/PreKeyBundle;)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                // A void call: nothing is returned. A Java exception thrown by the call surfaces
                // as a managed exception.
                if (this.GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, (IntPtr)id_process_Lorg_taltavo_libaxolotl_state_PreKeyBundle_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "process", "(Lorg/taltavo/libaxolotl/state/PreKeyBundle;)V"), __args);
            }
            finally
            {
            }
        }

    }
}
