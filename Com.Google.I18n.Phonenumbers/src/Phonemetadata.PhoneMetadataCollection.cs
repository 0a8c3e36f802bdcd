/*
 * Wraps Java phone-metadata classes so .NET code can create them and call their methods through
 * JNI, and so Java can call back into managed overrides. Each wrapper holds a Java object handle.
 * Each member looks up its JNI method ID once, keeps it in a static field, then invokes the Java
 * method, converting strings, lists and objects between the two sides. Calls from Java arrive
 * through static n_ methods, whose delegates are created on first request by the handler methods
 * named in each Register attribute. The nested Builder classes follow the same pattern but use
 * their own class references, so their calls resolve against the builder's Java class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.I18n.Phonenumbers {
    public sealed partial class Phonemetadata : Java.Lang.Object
    {
        public partial class PhoneMetadata : Java.Lang.Object, global::Java.IO.IExternalizable, global::Java.IO.ISerializable
        {
            public sealed partial class Builder : global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata
            {

                //
                // Constructs and returns a new {@link PhoneMetadata} with the current state.
                //
                // @return the newly constructed PhoneMetadata.
                //
                [Register ("build", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "")]
                public unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata Build ()
                {
                    // Method IDs are looked up only once and then reused from the static field.
                    // IntPtr.Zero means the lookup has not happened yet.
                    if (id_build == IntPtr.Zero)
                        id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
                    try {
                        // The call returns a JNI local reference. With TransferLocalRef, GetObject
                        // takes over that reference and its release, so it does not build up in
                        // the current JNI frame.
                        return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }

                /// <summary>
                /// Members compare GetType() with this type to choose between a virtual and a
                /// nonvirtual Java call.
                /// </summary>
                protected override global::System.Type ThresholdType {
                    get { return typeof (Builder); }
                }
            }
        }

        [global::Android.Runtime.Register ("com/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection", DoNotGenerateAcw=true)]
        public partial class PhoneMetadataCollection : Java.Lang.Object, global::Java.IO.IExternalizable, global::Java.IO.ISerializable
        {

            /// <summary>
            /// Used when a Java object already exists, for example one returned from a JNI call.
            /// The wrapper adopts javaReference as transfer directs and creates no new Java
            /// instance.
            /// </summary>
            protected PhoneMetadataCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static IntPtr id_ctor;
            [Register (".ctor", "()V", "")]
            public unsafe PhoneMetadataCollection () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // If a Java object is already bound to this wrapper, the constructor keeps it
                // rather than creating a second instance.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    // For a managed subclass, the instance is created from the subclass type and
                    // the "()V" signature. Java then builds the subclass's own peer class, through
                    // which Java calls can reach the subclass overrides.
                    if (GetType () != typeof (PhoneMetadataCollection)) {
                        SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
                        JNIEnv.FinishCreateInstance (Handle, "()V");
                        return;
                    }

                    // Only the exact class takes this path. Its cached <init> ID creates a plain
                    // instance of the Java class named by class_ref.
                    if (id_ctor == IntPtr.Zero)
                        id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                    // Creation is split into two steps. Handle must be set between them so that
                    // FinishCreateInstance runs the constructor on the object already bound to
                    // this wrapper.
                    SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
                } finally {
                }
            }


            /// <summary>
            /// Holds the Java class reference that class_ref fills on first access. All wrappers of
            /// this class share it.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref {
                get {
                    // FindClass resolves the class only while java_class_handle is still unset and
                    // stores the result through the ref argument, so later reads reuse it.
                    return JNIEnv.FindClass ("com/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection", ref java_class_handle);
                }
            }

            /// <summary>
            /// Names the Java class whose own implementation the nonvirtual calls below invoke.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (PhoneMetadataCollection); }
            }

            /// <summary>
            /// Delegate through which Java reaches the managed MetadataCount getter. It is created
            /// on first request and then reused.
            /// </summary>
            static Delegate cb_getMetadataCount;
#pragma warning disable 0169
            /// <summary>
            /// The Register attribute on MetadataCount names this method, so the runtime asks it
            /// for the callback when it registers native methods for a managed subclass.
            /// </summary>
            static Delegate GetGetMetadataCountHandler ()
            {
                if (cb_getMetadataCount == null)
                    cb_getMetadataCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMetadataCount);
                return cb_getMetadataCount;
            }

            static int n_GetMetadataCount (IntPtr jnienv, IntPtr native__this)
            {
                // Java's this is a borrowed reference, so DoNotTransfer leaves its ownership with
                // Java. GetObject maps it to the managed wrapper, whose possibly overridden
                // property is then read.
                global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.MetadataCount;
            }
#pragma warning restore 0169

            static IntPtr id_getMetadataCount;
            public virtual unsafe int MetadataCount {
                [Register ("getMetadataCount", "()I", "GetGetMetadataCountHandler")] get {
                    if (id_getMetadataCount == IntPtr.Zero)
                        id_getMetadataCount = JNIEnv.GetMethodID (class_ref, "getMetadataCount", "()I");
                    try {
                        // If the runtime type is exactly the bound type, a normal virtual Java
                        // call is made. For a managed subclass, the call goes nonvirtually to
                        // ThresholdClass's implementation, so a subclass override that calls base
                        // reaches the Java method instead of being dispatched back to itself.
                        if (GetType () == ThresholdType)
                            return JNIEnv.CallIntMethod  (Handle, id_getMetadataCount);
                        else
                            return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMetadataCount", "()I"));
                    } finally {
                    }
                }
            }

            static Delegate cb_getMetadataList;
#pragma warning disable 0169
            static Delegate GetGetMetadataListHandler ()
            {
                if (cb_getMetadataList == null)
                    cb_getMetadataList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMetadataList);
                return cb_getMetadataList;
            }

            static IntPtr n_GetMetadataList (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The managed list is converted to a Java list and returned as a local reference,
                // which the Java caller receives as the method result.
                return JavaList<PhoneMetadata>.ToLocalJniHandle (__this.MetadataList);
            }
#pragma warning restore 0169

            static IntPtr id_getMetadataList;
            public virtual unsafe global::System.Collections.Generic.IList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> MetadataList {
                [Register ("getMetadataList", "()Ljava/util/List;", "GetGetMetadataListHandler")] get {
                    if (id_getMetadataList == IntPtr.Zero)
                        id_getMetadataList = JNIEnv.GetMethodID (class_ref, "getMetadataList", "()Ljava/util/List;");
                    try {
                        // FromJniHandle wraps the returned java.util.List as an IList of
                        // PhoneMetadata and takes over the local reference. The nonvirtual branch
                        // below follows the same rule as MetadataCount.
                        if (GetType () == ThresholdType)
                            return JavaList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getMetadataList), JniHandleOwnership.TransferLocalRef);
                        else
                            return JavaList<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMetadataList", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }

            static Delegate cb_addMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_;
#pragma warning disable 0169
            static Delegate GetAddMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_Handler ()
            {
                if (cb_addMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_ == null)
                    cb_addMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_);
                return cb_addMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_;
            }

            /// <summary>
            /// Callback for Java's addMetadata. Both the collection handle and the argument handle
            /// are borrowed, so they are wrapped with DoNotTransfer. The managed result is turned
            /// back into a local reference for Java.
            /// </summary>
            static IntPtr n_AddMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata p0 = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.AddMetadata (p0));
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Starts as IntPtr.Zero, like the other cached method IDs.
            /// </summary>
            static IntPtr id_addMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_;
            static Delegate cb_clear;
#pragma warning disable 0169
            static Delegate GetClearHandler ()
            {
                if (cb_clear == null)
                    cb_clear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clear);
                return cb_clear;
            }

            static IntPtr n_Clear (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The wrapper returned by the managed Clear is handed to Java as a new local
                // reference. The managed object keeps its own reference.
                return JNIEnv.ToLocalJniHandle ( __this.Clear ());
            }
#pragma warning restore 0169

            static IntPtr id_clear;
            [Register ("clear", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection;", "GetClearHandler")]
            public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection Clear ()
            {
                if (id_clear == IntPtr.Zero)
                    id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection;");
                try {
                    // Same threshold rule as MetadataCount. The returned collection wrapper takes
                    // over the local reference from the call.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection> (JNIEnv.CallObjectMethod  (Handle, id_clear), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }


            static IntPtr id_newBuilder;
            [Register ("newBuilder", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection$Builder;", "")]
            public static unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection.Builder NewBuilder ()
            {
                // newBuilder is static in Java, so its ID comes from GetStaticMethodID and the
                // call needs only the class reference, not an instance handle.
                if (id_newBuilder == IntPtr.Zero)
                    id_newBuilder = JNIEnv.GetStaticMethodID (class_ref, "newBuilder", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection$Builder;");
                try {
                    return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection.Builder> (JNIEnv.CallStaticObjectMethod (class_ref, id_newBuilder), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }

            static Delegate cb_readExternal_Ljava_io_ObjectInput_;
#pragma warning disable 0169
            static Delegate GetReadExternal_Ljava_io_ObjectInput_Handler ()
            {
                if (cb_readExternal_Ljava_io_ObjectInput_ == null)
                    cb_readExternal_Ljava_io_ObjectInput_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadExternal_Ljava_io_ObjectInput_);
                return cb_readExternal_Ljava_io_ObjectInput_;
            }

            /// <summary>
            /// Bridges Java's readExternal to the managed ReadExternal. The ObjectInput handle is
            /// borrowed, so it is wrapped with DoNotTransfer and stays owned by the Java caller.
            /// </summary>
            static void n_ReadExternal_Ljava_io_ObjectInput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.IO.IObjectInput p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IObjectInput> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.ReadExternal (p0);
            }
#pragma warning restore 0169

            static IntPtr id_readExternal_Ljava_io_ObjectInput_;
            static Delegate cb_writeExternal_Ljava_io_ObjectOutput_;
#pragma warning disable 0169
            static Delegate GetWriteExternal_Ljava_io_ObjectOutput_Handler ()
            {
                if (cb_writeExternal_Ljava_io_ObjectOutput_ == null)
                    cb_writeExternal_Ljava_io_ObjectOutput_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteExternal_Ljava_io_ObjectOutput_);
                return cb_writeExternal_Ljava_io_ObjectOutput_;
            }

            /// <summary>
            /// Mirror of the readExternal bridge for writeExternal. The ObjectOutput stream handle
            /// is likewise borrowed from the Java caller.
            /// </summary>
            static void n_WriteExternal_Ljava_io_ObjectOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.IO.IObjectOutput p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IObjectOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.WriteExternal (p0);
            }
#pragma warning restore 0169

            static IntPtr id_writeExternal_Ljava_io_ObjectOutput_;

            [global::Android.Runtime.Register ("com/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection$Builder", DoNotGenerateAcw=true)]
            public sealed partial class Builder : global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection
            {


                static IntPtr id_ctor;

                /// <summary>
                /// Adopts an existing Java builder object, such as the one returned by NewBuilder,
                /// without creating a new one.
                /// </summary>
                internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
                {
                }


                /// <summary>
                /// The new modifier hides the parent's class handle and class_ref. Builder members,
                /// ThresholdClass among them, therefore resolve against the Builder Java class
                /// rather than the PhoneMetadataCollection class.
                /// </summary>
                internal static new IntPtr java_class_handle;
                internal static new IntPtr class_ref {
                    get {
                        return JNIEnv.FindClass ("com/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection$Builder", ref java_class_handle);
                    }
                }

                protected override IntPtr ThresholdClass {
                    get { return class_ref; }
                }

                /// <summary>
                /// Inherited members such as MetadataCount compare GetType() with this value, so on
                /// a plain Builder they take the virtual-call branch.
                /// </summary>
                protected override global::System.Type ThresholdType {
                    get { return typeof (Builder); }
                }


                [Register (".ctor", "()V", "")]
                public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    if (Handle != IntPtr.Zero)
                        return;

                    try {
                        // A managed subclass of Builder gets its own Java peer class, created from
                        // the subclass type, so Java calls can reach its overrides.
                        if (GetType () != typeof (Builder)) {
                            SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
                            JNIEnv.FinishCreateInstance (Handle, "()V");
                            return;
                        }

                        // Uses Builder's own class_ref and id_ctor, which hide the parent's, so
                        // the Java object created is a builder.
                        if (id_ctor == IntPtr.Zero)
                            id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                        SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
                        JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
                    } finally {
                    }
                }

                static IntPtr id_build;
                //
                // Constructs and returns a new {@link PhoneMetadataCollection} with the current state.
                //
                // @return the newly constructed PhoneMetadataCollection.
                //
                [Register ("build", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection;", "")]
                public unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection Build ()
                {
                    // The build ID is looked up against the Builder class and cached in Builder's
                    // own id_build field.
                    if (id_build == IntPtr.Zero)
                        id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection;");
                    try {
                        // Each call returns what Java's build yields, wrapped as a
                        // PhoneMetadataCollection that takes over the returned local reference.
                        return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
        }


        // A Java class that contains the phone number regular expressions for a
        // particular locale.
        [global::Android.Runtime.Register ("com/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc", DoNotGenerateAcw=true)]
        public partial class PhoneNumberDesc : Java.Lang.Object, global::Java.IO.IExternalizable, global::Java.IO.ISerializable
        {
            /// <summary>
            /// Shared class reference for every PhoneNumberDesc wrapper, filled by FindClass on
            /// first access through class_ref.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc", ref java_class_handle);
                }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (PhoneNumberDesc); }
            }

            /// <summary>
            /// Wraps an existing Java PhoneNumberDesc according to transfer, without creating a new
            /// one.
            /// </summary>
            protected PhoneNumberDesc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static IntPtr id_ctor;
            [Register (".ctor", "()V", "")]
            public unsafe PhoneNumberDesc () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // If a Java object is already bound to this wrapper, the constructor keeps it
                // rather than creating a second one.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    // Subclasses are created from their own managed type so that their Java peer
                    // can dispatch to managed overrides. The exact class uses the cached <init>
                    // below.
                    if (GetType () != typeof (PhoneNumberDesc)) {
                        SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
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

            static Delegate cb_getExampleNumber;
#pragma warning disable 0169
            static Delegate GetGetExampleNumberHandler ()
            {
                if (cb_getExampleNumber == null)
                    cb_getExampleNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExampleNumber);
                return cb_getExampleNumber;
            }

            static IntPtr n_GetExampleNumber (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // NewString copies the managed string into a new Java string, returned to the
                // caller as a local reference.
                return JNIEnv.NewString (__this.ExampleNumber);
            }
#pragma warning restore 0169

            static IntPtr id_getExampleNumber;
            public virtual unsafe string ExampleNumber {
                [Register ("getExampleNumber", "()Ljava/lang/String;", "GetGetExampleNumberHandler")] get {
                    if (id_getExampleNumber == IntPtr.Zero)
                        id_getExampleNumber = JNIEnv.GetMethodID (class_ref, "getExampleNumber", "()Ljava/lang/String;");
                    try {
                        // GetString copies the Java string into a .NET string and releases the
                        // local reference it was given. The nonvirtual branch targets
                        // ThresholdClass for managed subclasses.
                        if (GetType () == ThresholdType)
                            return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getExampleNumber), JniHandleOwnership.TransferLocalRef);
                        else
                            return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExampleNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }

            static Delegate cb_hasExampleNumber;
#pragma warning disable 0169
            static Delegate GetHasExampleNumberHandler ()
            {
                if (cb_hasExampleNumber == null)
                    cb_hasExampleNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasExampleNumber);
                return cb_hasExampleNumber;
            }

            static bool n_HasExampleNumber (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Java's this is borrowed, so the wrapper is looked up with DoNotTransfer. The
                // managed bool is returned directly as the JNI result.
                return __this.HasExampleNumber;
            }
#pragma warning restore 0169

            /// <summary>
            /// These fields follow the naming used above: cb_ for callback delegates and id_ for
            /// method IDs. They start as null and IntPtr.Zero.
            /// </summary>
            static IntPtr id_hasExampleNumber;
            static Delegate cb_hasNationalNumberPattern;
            static IntPtr id_hasNationalNumberPattern;
            static Delegate cb_hasPossibleNumberPattern;
            static IntPtr id_hasPossibleNumberPattern;
            static Delegate cb_getNationalNumberPattern;
            static IntPtr id_getNationalNumberPattern;
            static Delegate cb_getPossibleLengthCount;
            static IntPtr id_getPossibleLengthCount;
            static Delegate cb_getPossibleLengthList;
            static IntPtr id_getPossibleLengthList;
            static Delegate cb_getPossibleLengthLocalOnlyCount;
            static IntPtr id_getPossibleLengthLocalOnlyCount;
            static Delegate cb_getPossibleLengthLocalOnlyList;
            static IntPtr id_getPossibleLengthLocalOnlyList;
            static Delegate cb_getPossibleNumberPattern;
            static IntPtr id_getPossibleNumberPattern;
            static Delegate cb_addPossibleLength_I;
            static IntPtr id_addPossibleLength_I;
            static Delegate cb_addPossibleLengthLocalOnly_I;
            static IntPtr id_addPossibleLengthLocalOnly_I;
            static Delegate cb_clearExampleNumber;
            static IntPtr id_clearExampleNumber;
            static Delegate cb_clearNationalNumberPattern;
            static IntPtr id_clearNationalNumberPattern;
            static Delegate cb_clearPossibleLength;
            static IntPtr id_clearPossibleLength;
            static Delegate cb_clearPossibleLengthLocalOnly;
            static IntPtr id_clearPossibleLengthLocalOnly;
            static Delegate cb_clearPossibleNumberPattern;
            static IntPtr id_clearPossibleNumberPattern;
            static Delegate cb_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            static IntPtr id_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            static Delegate cb_getPossibleLength_I;
            static IntPtr id_getPossibleLength_I;
            static Delegate cb_getPossibleLengthLocalOnly_I;
            static IntPtr id_getPossibleLengthLocalOnly_I;
            static IntPtr id_newBuilder;
            static Delegate cb_readExternal_Ljava_io_ObjectInput_;
            static IntPtr id_readExternal_Ljava_io_ObjectInput_;
            static Delegate cb_setExampleNumber_Ljava_lang_String_;
            static IntPtr id_setExampleNumber_Ljava_lang_String_;
            static Delegate cb_setNationalNumberPattern_Ljava_lang_String_;
            static IntPtr id_setNationalNumberPattern_Ljava_lang_String_;
            static Delegate cb_setPossibleNumberPattern_Ljava_lang_String_;
            static IntPtr id_setPossibleNumberPattern_Ljava_lang_String_;
            static Delegate cb_writeExternal_Ljava_io_ObjectOutput_;
            static IntPtr id_writeExternal_Ljava_io_ObjectOutput_;
        }
    }
}
