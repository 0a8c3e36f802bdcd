namespace Butterknife
{
    /// <java-name>
    /// butterknife/BindColor
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/BindColor", "", "Butterknife.IBindColorInvoker")]
    public interface IBindColor : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindColorInvoker, Butterknife")]
        int Value ();

    }
}
