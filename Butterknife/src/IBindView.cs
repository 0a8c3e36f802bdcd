namespace Butterknife
{
    /// <java-name>
    /// butterknife/BindView
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/BindView", "", "Butterknife.IBindViewInvoker")]
    public interface IBindView : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindViewInvoker, Butterknife")]
        int Value ();

    }
}
