/*
 * Exposes a Java helper class's static methods to C# through JNI. Each public method resolves its
 * Java method ID on first call and caches it in a static field. It then packs its arguments into a
 * stack-allocated JValue buffer, invokes the static method on class_ref, and converts the returned
 * reference into a managed object. class_ref looks up the Java class lazily, so every call depends
 * on that lookup. ArrayOf and ListOf also marshal their params array into a temporary Java array
 * and copy it back once the call returns.
 */
using System;
using Android.Runtime;

namespace Butterknife.Internal
{
    /// <java-name>
    /// butterknife/internal/Utils
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/internal/Utils", DoNotGenerateAcw=true)]
    public sealed class Utils : global::Java.Lang.Object
    {

        /// <summary>
        /// Holds the JNI class handle; it stays zero until class_ref is first read, when FindClass
        /// stores the found handle here through its ref parameter.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method ID lookup and every static call in this class goes through this property,
        /// so later reads reuse the handle cached in java_class_handle.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("butterknife/internal/Utils", ref java_class_handle);
            }
        }

        /// <summary>
        /// Tells the binding runtime which Java class this wrapper stands for; it resolves to the
        /// same class handle the static calls use.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Gives the managed type paired with ThresholdClass, so the runtime can tell that an
        /// instance is exactly this wrapper.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (Utils); }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer states how ownership of
        /// javaReference is handled.
        /// </summary>
        internal Utils (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }


        /// <summary>
        /// JNI method ID for arrayOf; zero means it has not been looked up yet.
        /// </summary>
        static IntPtr id_arrayOf_arrayLjava_lang_Object_;
        /// <java-name>
        /// arrayOf
        /// </java-name>
        [global::Android.Runtime.Register ("arrayOf", "([Ljava/lang/Object;)[Ljava/lang/Object;", "")]
        [global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T"})]
        public static unsafe global::Java.Lang.Object[] ArrayOf (params global::Java.Lang.Object[] views)
        {
            // The ID is looked up only on the first call, and the cached value is reused
            // afterwards.
            if (id_arrayOf_arrayLjava_lang_Object_ == IntPtr.Zero)
                id_arrayOf_arrayLjava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "arrayOf", "([Ljava/lang/Object;)[Ljava/lang/Object;");
            // Converts the managed params array into a new Java array local reference that the
            // call receives in place of the managed one.
            IntPtr native_views = JNIEnv.NewArray (views);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_views);
                // TransferLocalRef hands the returned local reference to GetArray, which converts
                // the Java array into a managed Java.Lang.Object[] and takes ownership of the
                // reference.
                global::Java.Lang.Object[] __rsval = (global::Java.Lang.Object[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_arrayOf_arrayLjava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
                return __rsval;
            } finally {
                // Only for a non-null views array, any element changes made on the Java side are
                // copied back into it and the temporary Java array's local reference is deleted,
                // even if the call threw.
                if (views != null) {
                    JNIEnv.CopyArray (native_views, views);
                    JNIEnv.DeleteLocalRef (native_views);
                }
            }
        }

        /// <summary>
        /// Cached JNI method ID for getColor, filled on the first GetColor call.
        /// </summary>
        static IntPtr id_getColor_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I;
        /// <java-name>
        /// getColor
        /// </java-name>
        [global::Android.Runtime.Register ("getColor", "(Landroid/content/res/Resources;Landroid/content/res/Resources$Theme;I)I", "")]
        public static unsafe int GetColor (global::Android.Content.Res.Resources res, global::Android.Content.Res.Resources.Theme theme, int id)
        {
            if (id_getColor_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I == IntPtr.Zero)
                id_getColor_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I = JNIEnv.GetStaticMethodID (class_ref, "getColor", "(Landroid/content/res/Resources;Landroid/content/res/Resources$Theme;I)I");
            // No temporary Java objects are created here, so the finally block has nothing to
            // release.
            try {
                JValue* __args = stackalloc JValue [3];
                // res and theme are passed as their JNI handles, and id is passed as a plain int,
                // in the order of the JNI signature.
                __args [0] = new JValue (res);
                __args [1] = new JValue (theme);
                __args [2] = new JValue (id);
                // The color comes back as a primitive int, so there is no reference to convert or
                // free.
                int __rsval = JNIEnv.CallStaticIntMethod  (class_ref, id_getColor_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I, __args);
                return __rsval;
            } finally {
            }
        }

        /// <summary>
        /// Cached JNI method ID for getColorStateList, filled on the first call.
        /// </summary>
        static IntPtr id_getColorStateList_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I;
        /// <java-name>
        /// getColorStateList
        /// </java-name>
        [global::Android.Runtime.Register ("getColorStateList", "(Landroid/content/res/Resources;Landroid/content/res/Resources$Theme;I)Landroid/content/res/ColorStateList;", "")]
        public static unsafe global::Android.Content.Res.ColorStateList GetColorStateList (global::Android.Content.Res.Resources res, global::Android.Content.Res.Resources.Theme theme, int id)
        {
            if (id_getColorStateList_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I == IntPtr.Zero)
                id_getColorStateList_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I = JNIEnv.GetStaticMethodID (class_ref, "getColorStateList", "(Landroid/content/res/Resources;Landroid/content/res/Resources$Theme;I)Landroid/content/res/ColorStateList;");
            try {
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (res);
                __args [1] = new JValue (theme);
                __args [2] = new JValue (id);
                // GetObject wraps the returned local reference in a managed ColorStateList and
                // takes ownership of it; a null Java result gives null.
                global::Android.Content.Res.ColorStateList __rsval = global::Java.Lang.Object.GetObject<global::Android.Content.Res.ColorStateList> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getColorStateList_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I, __args), JniHandleOwnership.TransferLocalRef);
                return __rsval;
            } finally {
            }
        }

        /// <summary>
        /// Cached JNI method ID for getDrawable, filled on the first call.
        /// </summary>
        static IntPtr id_getDrawable_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I;
        /// <java-name>
        /// getDrawable
        /// </java-name>
        [global::Android.Runtime.Register ("getDrawable", "(Landroid/content/res/Resources;Landroid/content/res/Resources$Theme;I)Landroid/graphics/drawable/D" +
            "rawable;", "")]
        public static unsafe global::Android.Graphics.Drawables.Drawable GetDrawable (global::Android.Content.Res.Resources res, global::Android.Content.Res.Resources.Theme theme, int id)
        {
            if (id_getDrawable_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I == IntPtr.Zero)
                id_getDrawable_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I = JNIEnv.GetStaticMethodID (class_ref, "getDrawable", "(Landroid/content/res/Resources;Landroid/content/res/Resources$Theme;I)Landroid/graphics/dr" +
                        "awable/Drawable;");
            try {
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (res);
                __args [1] = new JValue (theme);
                __args [2] = new JValue (id);
                // The returned reference is wrapped as a managed Drawable in the same way as in
                // GetColorStateList.
                global::Android.Graphics.Drawables.Drawable __rsval = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDrawable_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_I, __args), JniHandleOwnership.TransferLocalRef);
                return __rsval;
            } finally {
            }
        }

        /// <summary>
        /// Cached JNI method ID for getTintedDrawable, whose signature ends in two int parameters.
        /// </summary>
        static IntPtr id_getTintedDrawable_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_II;
        /// <java-name>
        /// getTintedDrawable
        /// </java-name>
        [global::Android.Runtime.Register ("getTintedDrawable", "(Landroid/content/res/Resources;Landroid/content/res/Resources$Theme;II)Landroid/graph" +
            "ics/drawable/Drawable;", "")]
        public static unsafe global::Android.Graphics.Drawables.Drawable GetTintedDrawable (global::Android.Content.Res.Resources res, global::Android.Content.Res.Resources.Theme theme, int id, int tintAttrId)
        {
            if (id_getTintedDrawable_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_II == IntPtr.Zero)
                id_getTintedDrawable_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_II = JNIEnv.GetStaticMethodID (class_ref, "getTintedDrawable", "(Landroid/content/res/Resources;Landroid/content/res/Resources$Theme;II)Landroid" +
                        "/graphics/drawable/Drawable;");
            try {
                JValue* __args = stackalloc JValue [4];
                __args [0] = new JValue (res);
                __args [1] = new JValue (theme);
                __args [2] = new JValue (id);
                // tintAttrId is the fourth argument, matching the second int in the signature
                // "II".
                __args [3] = new JValue (tintAttrId);
                // The result is converted to a managed Drawable, with ownership of the local
                // reference passed to GetObject.
                global::Android.Graphics.Drawables.Drawable __rsval = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getTintedDrawable_Landroid_content_res_Resources_Landroid_content_res_Resources_Theme_II, __args), JniHandleOwnership.TransferLocalRef);
                return __rsval;
            } finally {
            }
        }

        /// <summary>
        /// Cached JNI method ID for listOf, filled on the first ListOf call.
        /// </summary>
        static IntPtr id_listOf_arrayLjava_lang_Object_;
        /// <java-name>
        /// listOf
        /// </java-name>
        [global::Android.Runtime.Register ("listOf", "([Ljava/lang/Object;)Ljava/util/List;", "")]
        [global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T"})]
        public static unsafe global::System.Collections.IList ListOf (params global::Java.Lang.Object[] views)
        {
            if (id_listOf_arrayLjava_lang_Object_ == IntPtr.Zero)
                id_listOf_arrayLjava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "listOf", "([Ljava/lang/Object;)Ljava/util/List;");
            // The params array is marshalled into a temporary Java array, as in ArrayOf.
            IntPtr native_views = JNIEnv.NewArray (views);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_views);
                // JavaList.FromJniHandle wraps the returned java.util.List as a managed IList and
                // takes over its local reference.
                global::System.Collections.IList __rsval = global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_listOf_arrayLjava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
                return __rsval;
            } finally {
                // As in ArrayOf, the copy-back and the deletion of the temporary array run only
                // when views is not null.
                if (views != null) {
                    JNIEnv.CopyArray (native_views, views);
                    JNIEnv.DeleteLocalRef (native_views);
                }
            }
        }

        /// <summary>
        /// Managed wrapper for the nested Java class Utils$SupportV4; it declares no members of its
        /// own.
        /// </summary>
        [global::Android.Runtime.Register ("butterknife/internal/Utils$SupportV4", DoNotGenerateAcw=true)]
        public class SupportV4 : global::Java.Lang.Object
        {

            /// <summary>
            /// Lets the runtime or a subclass wrap an existing Java reference of this nested type.
            /// </summary>
            protected SupportV4 (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }
        }
    }
}
