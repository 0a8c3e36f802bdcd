/*
 * Exposes a Java phone-number description type and its nested builder to .NET through JNI. Calls
 * from managed code, such as NewBuilder, the Builder constructor and Build, look up a Java method
 * ID once, cache it in a static field, invoke it on the Java object, and wrap the returned
 * reference as a managed peer. Calls in the other direction arrive at the static n_ methods: each
 * turns raw JNI handles into managed objects and forwards to the matching instance member. The
 * Get...Handler methods create those entry-point delegates lazily and cache them in cb_ fields.
 * Method IDs come from class_ref, so the class is resolved before any method lookup.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Google.I18n.Phonenumbers {
  public sealed partial class Phonemetadata {
    public partial class PhoneNumberDesc : global::Java.Lang.Object, global::Java.IO.IExternalizable {

      /// <summary>
      /// The Register attribute binds this managed class to the named Java class, and
      /// DoNotGenerateAcw=true means no Android callable wrapper is produced for it.
      /// </summary>
      [global::Android.Runtime.Register ("com/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc$Builder", DoNotGenerateAcw=true)]
      public sealed class Builder : global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc {
        /// <summary>
        /// Holds the class handle that FindClass fills on first use. The new modifier hides the
        /// outer class's field, so Builder resolves its own Java class and not the outer class's.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
          get {
            return JNIEnv.FindClass ("com/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc$Builder", ref java_class_handle);
          }
        }
        /// <summary>
        /// ThresholdClass and ThresholdType report Builder's own Java class and managed type to the
        /// runtime, which compares them with the object's actual type when dispatching calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
          get { return class_ref; }
        }
        protected override global::System.Type ThresholdType {
          get { return typeof (Builder); }
        }
        /// <summary>
        /// Wraps a Java reference that already exists; transfer says whether this peer takes
        /// ownership of that JNI reference.
        /// </summary>
        internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static IntPtr id_ctor;
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
          // The base constructor received IntPtr.Zero, so a non-zero Handle here means a Java
          // instance is already attached and no second one may be created.
          if (Handle != IntPtr.Zero)
            return;
          try {
            if (GetType () != typeof (Builder)) {
              SetHandle (
                  JNIEnv.StartCreateInstance (GetType (), "()V"),
                  JniHandleOwnership.TransferLocalRef);
              JNIEnv.FinishCreateInstance (Handle, "()V");
              return;
            }
            // The constructor ID is looked up only on the first construction and reused after
            // that.
            if (id_ctor == IntPtr.Zero)
              id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // StartCreateInstance allocates the Java object and the peer takes its local
            // reference; only then does FinishCreateInstance run the Java constructor on that
            // Handle, so the two calls must stay in this order.
            SetHandle (
                JNIEnv.StartCreateInstance (class_ref, id_ctor),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
          } finally {
          }
        }

        static IntPtr id_build;
        [global::Android.Runtime.Register ("build", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;", "")]
        public unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc Build ()
        {
          // Caches the build method ID so the lookup by name and signature happens once per
          // process.
          if (id_build == IntPtr.Zero)
            id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;");
          try {
            // CallObjectMethod returns a local reference to the new description. TransferLocalRef
            // hands it to the managed wrapper, which then owns and releases it.
            return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
          } finally {
          }
        }

        static IntPtr id_mergeFrom_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
      }


      /// <summary>
      /// Entry point for Java calling getPossibleLength on an object with a managed peer.
      /// DoNotTransfer leaves the caller's this-reference alone, and the int index and result pass
      /// through unchanged.
      /// </summary>
      static int n_GetPossibleLength_I (IntPtr jnienv, IntPtr native__this, int p0)
      {
        global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return __this.GetPossibleLength (p0);
      }

      /// <summary>
      /// Builds the delegate on the first request and returns the cached one afterwards, so each
      /// registration shares one wrapper around n_GetPossibleLengthLocalOnly_I.
      /// </summary>
      static Delegate GetGetPossibleLengthLocalOnly_IHandler ()
      {
        if (cb_getPossibleLengthLocalOnly_I == null)
          cb_getPossibleLengthLocalOnly_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetPossibleLengthLocalOnly_I);
        return cb_getPossibleLengthLocalOnly_I;
      }

      /// <summary>
      /// Same marshalling as n_GetPossibleLength_I, but forwards to GetPossibleLengthLocalOnly.
      /// </summary>
      static int n_GetPossibleLengthLocalOnly_I (IntPtr jnienv, IntPtr native__this, int p0)
      {
        global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return __this.GetPossibleLengthLocalOnly (p0);
      }

      /// <summary>
      /// A static factory on the outer class: it uses the outer class_ref and a static method ID,
      /// and wraps the result as a Builder peer that owns the returned local reference.
      /// </summary>
      [global::Android.Runtime.Register ("newBuilder", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc$Builder;", "")]
      public static unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc.Builder NewBuilder ()
      {
        if (id_newBuilder == IntPtr.Zero)
          id_newBuilder = JNIEnv.GetStaticMethodID (class_ref, "newBuilder", "()Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc$Builder;");
        try {
          return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc.Builder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newBuilder), JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }

      /// <summary>
      /// Same lazy caching pattern, for the readExternal callback.
      /// </summary>
      static Delegate GetReadExternal_Ljava_io_ObjectInput_Handler ()
      {
        if (cb_readExternal_Ljava_io_ObjectInput_ == null)
          cb_readExternal_Ljava_io_ObjectInput_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadExternal_Ljava_io_ObjectInput_);
        return cb_readExternal_Ljava_io_ObjectInput_;
      }

      static void n_ReadExternal_Ljava_io_ObjectInput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
        global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        // The ObjectInput stream is wrapped without taking ownership, because Java still owns that
        // reference after the call returns.
        global::Java.IO.IObjectInput p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IObjectInput> (native_p0, JniHandleOwnership.DoNotTransfer);
        __this.ReadExternal (p0);
      }

      static Delegate GetSetExampleNumber_Ljava_lang_String_Handler ()
      {
        if (cb_setExampleNumber_Ljava_lang_String_ == null)
          cb_setExampleNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetExampleNumber_Ljava_lang_String_);
        return cb_setExampleNumber_Ljava_lang_String_;
      }

      /// <summary>
      /// The Java string is copied into a managed string. The object returned by the managed setter
      /// is then converted into a new local JNI reference for Java to receive.
      /// </summary>
      static IntPtr n_SetExampleNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
        global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
        IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetExampleNumber (p0));
        return __ret;
      }

      static Delegate GetSetNationalNumberPattern_Ljava_lang_String_Handler ()
      {
        if (cb_setNationalNumberPattern_Ljava_lang_String_ == null)
          cb_setNationalNumberPattern_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetNationalNumberPattern_Ljava_lang_String_);
        return cb_setNationalNumberPattern_Ljava_lang_String_;
      }

      /// <summary>
      /// Same marshalling as n_SetExampleNumber_Ljava_lang_String_, applied to the national-number
      /// pattern.
      /// </summary>
      static IntPtr n_SetNationalNumberPattern_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
        global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
        IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNationalNumberPattern (p0));
        return __ret;
      }

      static Delegate GetSetPossibleNumberPattern_Ljava_lang_String_Handler ()
      {
        if (cb_setPossibleNumberPattern_Ljava_lang_String_ == null)
          cb_setPossibleNumberPattern_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPossibleNumberPattern_Ljava_lang_String_);
        return cb_setPossibleNumberPattern_Ljava_lang_String_;
      }

      /// <summary>
      /// Same marshalling again, for the possible-number pattern.
      /// </summary>
      static IntPtr n_SetPossibleNumberPattern_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
        global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
        IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPossibleNumberPattern (p0));
        return __ret;
      }

      /// <summary>
      /// Lazily creates and caches the writeExternal entry point, like the other handlers.
      /// </summary>
      static Delegate GetWriteExternal_Ljava_io_ObjectOutput_Handler ()
      {
        if (cb_writeExternal_Ljava_io_ObjectOutput_ == null)
          cb_writeExternal_Ljava_io_ObjectOutput_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteExternal_Ljava_io_ObjectOutput_);
        return cb_writeExternal_Ljava_io_ObjectOutput_;
      }

      /// <summary>
      /// Mirror of n_ReadExternal_Ljava_io_ObjectInput_: it wraps the ObjectOutput without taking
      /// ownership and forwards it to WriteExternal on the managed peer.
      /// </summary>
      static void n_WriteExternal_Ljava_io_ObjectOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
        global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc __this = global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        global::Java.IO.IObjectOutput p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IObjectOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
        __this.WriteExternal (p0);
      }
    }
  }
}
#pragma warning restore 1591
