/*
 * Binds the Java class Phonemetadata.NumberFormat and its nested Builder so that managed code can
 * call into Java, and Java can call back into managed overrides. Outgoing calls look up a JNI
 * method ID once, cache it in a static field, and then call Java with the managed object's Handle.
 * Incoming calls go through the static n_* callbacks, which find the managed peer and forward to
 * the virtual method. Each Get*Handler builds and caches the delegate named as the connector in a
 * Register attribute. Builder overrides class_ref, ThresholdClass and ThresholdType so that the
 * same dispatch checks resolve against the Builder Java class.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;

namespace Com.Google.I18n.Phonenumbers
{
    public sealed partial class Phonemetadata : Java.Lang.Object
    {
        public partial class NumberFormat : Java.Lang.Object, Java.IO.IExternalizable
        {
            /// <summary>
            /// Java-to-managed entry for getLeadingDigitsPattern(int): it passes the index through
            /// unchanged and returns a new Java string built from the managed result.
            /// </summary>
            private static IntPtr n_GetLeadingDigitsPattern_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                // DoNotTransfer leaves the handle with the JNI caller, because the wrapper only
                // borrows it for this call.
                NumberFormat __this = Java.Lang.Object.GetObject<NumberFormat>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(__this.GetLeadingDigitsPattern(p0));
            }

            /// <summary>
            /// Builds the wrapping delegate on first request and reuses it afterwards, so every
            /// registration of leadingDigitPatterns shares a single delegate instance.
            /// </summary>
            private static Delegate GetLeadingDigitPatternsHandler()
            {
                if (cb_leadingDigitPatterns == null)
                    cb_leadingDigitPatterns = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_LeadingDigitPatterns);
                return cb_leadingDigitPatterns;
            }

            private static IntPtr n_LeadingDigitPatterns(IntPtr jnienv, IntPtr native__this)
            {
                NumberFormat __this = Java.Lang.Object.GetObject<NumberFormat>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // JavaList.ToLocalJniHandle turns the managed IList into a Java List local
                // reference, and that reference is handed to the Java caller as the return value.
                return JavaList<string>.ToLocalJniHandle(__this.LeadingDigitPatterns());
            }

            /// <summary>
            /// Register ties this method to the Java name and signature and names
            /// GetLeadingDigitPatternsHandler as its connector, which is how a managed override is
            /// exposed to Java.
            /// </summary>
            [Register("leadingDigitPatterns", "()Ljava/util/List;", "GetLeadingDigitPatternsHandler")]
            public virtual IList<string> LeadingDigitPatterns()
            {
                // IntPtr.Zero marks an ID that has not been looked up yet. Once resolved, the ID
                // is kept for every later call.
                if (id_leadingDigitPatterns == IntPtr.Zero)
                    id_leadingDigitPatterns = JNIEnv.GetMethodID(class_ref, "leadingDigitPatterns", "()Ljava/util/List;");
                try
                {
                    // When the runtime type is exactly ThresholdType, a normal virtual Java call
                    // is made. Otherwise a managed subclass is calling its base, so the call is
                    // made nonvirtually on ThresholdClass, so that Java does not dispatch back
                    // into the managed override and recurse. TransferLocalRef lets the returned
                    // list wrapper take ownership of the local reference.
                    if (GetType() == ThresholdType)
                        return JavaList<string>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_leadingDigitPatterns), JniHandleOwnership.TransferLocalRef);
                    else
                        return JavaList<string>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "leadingDigitPatterns", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Caches the connector delegate for leadingDigitsPatternSize in the same way as the
            /// other handlers.
            /// </summary>
            private static Delegate GetLeadingDigitsPatternSizeHandler()
            {
                if (cb_leadingDigitsPatternSize == null)
                    cb_leadingDigitsPatternSize = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_LeadingDigitsPatternSize);
                return cb_leadingDigitsPatternSize;
            }

            /// <summary>
            /// An int crosses JNI by value, so the size is returned directly without creating any
            /// handle.
            /// </summary>
            private static int n_LeadingDigitsPatternSize(IntPtr jnienv, IntPtr native__this)
            {
                NumberFormat __this = Java.Lang.Object.GetObject<NumberFormat>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.LeadingDigitsPatternSize();
            }

            /// <summary>
            /// Same dispatch as LeadingDigitPatterns. The nonvirtual branch looks up the method ID
            /// on ThresholdClass at every call instead of using the cached ID.
            /// </summary>
            [Register("leadingDigitsPatternSize", "()I", "GetLeadingDigitsPatternSizeHandler")]
            public virtual int LeadingDigitsPatternSize()
            {
                if (id_leadingDigitsPatternSize == IntPtr.Zero)
                    id_leadingDigitsPatternSize = JNIEnv.GetMethodID(class_ref, "leadingDigitsPatternSize", "()I");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_leadingDigitsPatternSize);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "leadingDigitsPatternSize", "()I"));
                }
                finally
                {
                }
            }

            /// <summary>
            /// A static factory, so it needs no ThresholdType check. It always calls newBuilder on
            /// the class_ref visible here, which is the NumberFormat class.
            /// </summary>
            [Register("newBuilder", "()Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat$Builder;", "")]
            public static unsafe Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat.Builder NewBuilder()
            {
                if (id_newBuilder == IntPtr.Zero)
                    id_newBuilder = JNIEnv.GetStaticMethodID(class_ref, "newBuilder", "()Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat$Builder;");
                try
                {
                    // The returned local reference is wrapped as a managed Builder, and
                    // TransferLocalRef makes that wrapper its owner.
                    return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat.Builder>(JNIEnv.CallStaticObjectMethod(class_ref, id_newBuilder), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Connector for readExternal(ObjectInput). It has no return value, so an Action
            /// delegate is used.
            /// </summary>
            private static Delegate GetReadExternal_Ljava_io_ObjectInput_Handler()
            {
                if (cb_readExternal_Ljava_io_ObjectInput_ == null)
                    cb_readExternal_Ljava_io_ObjectInput_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ReadExternal_Ljava_io_ObjectInput_);
                return cb_readExternal_Ljava_io_ObjectInput_;
            }

            /// <summary>
            /// Both handles are borrowed from the caller. The ObjectInput is wrapped through the
            /// managed interface before being passed to ReadExternal.
            /// </summary>
            private static void n_ReadExternal_Ljava_io_ObjectInput_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                NumberFormat __this = Java.Lang.Object.GetObject<NumberFormat>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Java.IO.IObjectInput p0 = Java.Lang.Object.GetObject<Java.IO.IObjectInput>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.ReadExternal(p0);
            }

            /// <summary>
            /// Caches the connector delegate for setDomesticCarrierCodeFormattingRule(String).
            /// </summary>
            private static Delegate GetSetDomesticCarrierCodeFormattingRule_Ljava_lang_String_Handler()
            {
                if (cb_setDomesticCarrierCodeFormattingRule_Ljava_lang_String_ == null)
                    cb_setDomesticCarrierCodeFormattingRule_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetDomesticCarrierCodeFormattingRule_Ljava_lang_String_);
                return cb_setDomesticCarrierCodeFormattingRule_Ljava_lang_String_;
            }

            /// <summary>
            /// Converts the Java string argument to a managed string and runs the managed setter.
            /// ToLocalJniHandle then gives the Java caller a new local reference to the object that
            /// the setter returns.
            /// </summary>
            private static IntPtr n_SetDomesticCarrierCodeFormattingRule_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                NumberFormat __this = Java.Lang.Object.GetObject<NumberFormat>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetDomesticCarrierCodeFormattingRule(p0));
                if (__ret == IntPtr.Zero)
                    return IntPtr.Zero;
                return __ret;
            }

            /// <summary>
            /// Caches the connector delegate for setFormat(String).
            /// </summary>
            private static Delegate GetSetFormat_Ljava_lang_String_Handler()
            {
                if (cb_setFormat_Ljava_lang_String_ == null)
                    cb_setFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetFormat_Ljava_lang_String_);
                return cb_setFormat_Ljava_lang_String_;
            }

            /// <summary>
            /// Same shape as the other string setter callbacks: the argument is borrowed, and the
            /// result goes back as a new local reference.
            /// </summary>
            private static IntPtr n_SetFormat_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                NumberFormat __this = Java.Lang.Object.GetObject<NumberFormat>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetFormat(p0));
                if (__ret == IntPtr.Zero)
                    return IntPtr.Zero;
                return __ret;
            }

            /// <summary>
            /// Caches the connector delegate for setNationalPrefixFormattingRule(String).
            /// </summary>
            private static Delegate GetSetNationalPrefixFormattingRule_Ljava_lang_String_Handler()
            {
                if (cb_setNationalPrefixFormattingRule_Ljava_lang_String_ == null)
                    cb_setNationalPrefixFormattingRule_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetNationalPrefixFormattingRule_Ljava_lang_String_);
                return cb_setNationalPrefixFormattingRule_Ljava_lang_String_;
            }

            /// <summary>
            /// Forwards the Java string to SetNationalPrefixFormattingRule and returns the result
            /// as a local reference.
            /// </summary>
            private static IntPtr n_SetNationalPrefixFormattingRule_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                NumberFormat __this = Java.Lang.Object.GetObject<NumberFormat>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetNationalPrefixFormattingRule(p0));
                if (__ret == IntPtr.Zero)
                    return IntPtr.Zero;
                return __ret;
            }

            /// <summary>
            /// The delegate signature takes a bool, matching the Z (boolean) parameter in the Java
            /// signature.
            /// </summary>
            private static Delegate GetSetNationalPrefixOptionalWhenFormatting_ZHandler()
            {
                if (cb_setNationalPrefixOptionalWhenFormatting_Z == null)
                    cb_setNationalPrefixOptionalWhenFormatting_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetNationalPrefixOptionalWhenFormatting_Z);
                return cb_setNationalPrefixOptionalWhenFormatting_Z;
            }

            /// <summary>
            /// The boolean arrives by value, so only the receiver and the returned object need
            /// handle conversion.
            /// </summary>
            private static IntPtr n_SetNationalPrefixOptionalWhenFormatting_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                NumberFormat __this = Java.Lang.Object.GetObject<NumberFormat>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetNationalPrefixOptionalWhenFormatting(p0));
            }

            /// <summary>
            /// Caches the connector delegate for setPattern(String).
            /// </summary>
            private static Delegate GetSetPattern_Ljava_lang_String_Handler()
            {
                if (cb_setPattern_Ljava_lang_String_ == null)
                    cb_setPattern_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetPattern_Ljava_lang_String_);
                return cb_setPattern_Ljava_lang_String_;
            }

            /// <summary>
            /// Forwards the Java string to SetPattern and returns the result as a local reference.
            /// </summary>
            private static IntPtr n_SetPattern_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                NumberFormat __this = Java.Lang.Object.GetObject<NumberFormat>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetPattern(p0));
                if (__ret == IntPtr.Zero)
                    return IntPtr.Zero;
                return __ret;
            }

            /// <summary>
            /// Connector for writeExternal(ObjectOutput). It has no return value, so an Action
            /// delegate is used.
            /// </summary>
            private static Delegate GetWriteExternal_Ljava_io_ObjectOutput_Handler()
            {
                if (cb_writeExternal_Ljava_io_ObjectOutput_ == null)
                    cb_writeExternal_Ljava_io_ObjectOutput_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_WriteExternal_Ljava_io_ObjectOutput_);
                return cb_writeExternal_Ljava_io_ObjectOutput_;
            }

            /// <summary>
            /// Mirrors the readExternal callback: it borrows both handles and wraps the
            /// ObjectOutput through its managed interface.
            /// </summary>
            private static void n_WriteExternal_Ljava_io_ObjectOutput_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                NumberFormat __this = Java.Lang.Object.GetObject<NumberFormat>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Java.IO.IObjectOutput p0 = Java.Lang.Object.GetObject<Java.IO.IObjectOutput>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.WriteExternal(p0);
            }

            // Metadata.xml XPath class reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/class[@name='Builder']"
            [Register("com/google/i18n/phonenumbers/Phonemetadata$NumberFormat$Builder", DoNotGenerateAcw = true)]
            public sealed class Builder : NumberFormat
            {
                /// <summary>
                /// `new` hides NumberFormat's class handle and class_ref, so code written inside
                /// Builder resolves against the Builder Java class. FindClass fills
                /// java_class_handle on first access.
                /// </summary>
                internal static new IntPtr java_class_handle;
                internal static new IntPtr class_ref
                {
                    get
                    {
                        return JNIEnv.FindClass("com/google/i18n/phonenumbers/Phonemetadata$NumberFormat$Builder", ref java_class_handle);
                    }
                }

                /// <summary>
                /// Overridden so that the dispatch checks inherited from NumberFormat make their
                /// nonvirtual calls against the Builder Java class.
                /// </summary>
                protected override IntPtr ThresholdClass
                {
                    get { return class_ref; }
                }

                /// <summary>
                /// Any instance whose runtime type equals this value takes the virtual-call branch
                /// in the inherited methods.
                /// </summary>
                protected override Type ThresholdType
                {
                    get { return typeof(Builder); }
                }

                /// <summary>
                /// Wraps an existing Java reference. The transfer value decides whether this
                /// wrapper takes ownership of the reference.
                /// </summary>
                internal Builder(IntPtr javaReference, JniHandleOwnership transfer)
                    : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// Cached ID of the Java no-arg constructor, resolved on first use.
                /// </summary>
                static IntPtr id_ctor;
                // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/class[@name='Builder']/constructor[@name='Phonemetadata.NumberFormat.Builder' and count(parameter)=0]"
                [Register(".ctor", "()V", "")]
                public unsafe Builder()
                    : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    // A nonzero Handle means a Java peer is already attached, so no second Java
                    // object is created.
                    if (Handle != IntPtr.Zero)
                        return;

                    try
                    {
                        if (GetType() != typeof(Builder))
                        {
                            SetHandle(
                                    JNIEnv.StartCreateInstance(GetType(), "()V"),
                                    JniHandleOwnership.TransferLocalRef);
                            JNIEnv.FinishCreateInstance(Handle, "()V");
                            return;
                        }
                        // For an exact Builder, the Java constructor is found once through
                        // class_ref and its ID is cached.
                        if (id_ctor == IntPtr.Zero)
                            id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                        // Allocation and construction are separate steps. SetHandle attaches the
                        // new local reference to this object before FinishCreateInstance runs the
                        // Java constructor on that handle.
                        SetHandle(
                                JNIEnv.StartCreateInstance(class_ref, id_ctor),
                                JniHandleOwnership.TransferLocalRef);
                        JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
                    }
                    finally
                    {
                    }
                }

                /// <summary>
                /// Cached ID of the Java build method.
                /// </summary>
                static IntPtr id_build;
                // Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/class[@name='Builder']/method[@name='build' and count(parameter)=0]"
                [Register("build", "()Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;", "")]
                public Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat Build()
                {
                    // Build has no ThresholdType check and always makes a virtual call. Because
                    // Builder is sealed, the receiver's runtime type is always Builder.
                    if (id_build == IntPtr.Zero)
                        id_build = JNIEnv.GetMethodID(class_ref, "build", "()Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;");
                    try
                    {
                        // The built Java object comes back as a local reference and is wrapped as
                        // a managed NumberFormat that owns it.
                        return Java.Lang.Object.GetObject<Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat>(JNIEnv.CallObjectMethod(Handle, id_build), JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                    }
                }

                /// <summary>
                /// Holds the JNI method ID for mergeFrom taking a NumberFormat. Like every static
                /// IntPtr, it starts as IntPtr.Zero.
                /// </summary>
                static IntPtr id_mergeFrom_Lcom_google_i18n_phonenumbers_Phonemetadata_NumberFormat_;

            }
        }
    }
}
