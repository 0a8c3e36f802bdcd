namespace Butterknife
{
    /// <java-name>
    /// butterknife/BindDrawable
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/BindDrawable", "", "Butterknife.IBindDrawableInvoker")]
    public interface IBindDrawable : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// tint
        /// </java-name>
        [global::Android.Runtime.Register ("tint", "()I", "GetTintHandler:Butterknife.IBindDrawableInvoker, Butterknife")]
        int Tint ();

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindDrawableInvoker, Butterknife")]
        int Value ();

    }
}
