namespace Butterknife
{
    /// <java-name>
    /// butterknife/BindInt
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/BindInt", "", "Butterknife.IBindIntInvoker")]
    public interface IBindInt : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindIntInvoker, Butterknife")]
        int Value ();

    }
}
