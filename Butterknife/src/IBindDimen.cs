namespace Butterknife
{
    /// <java-name>
    /// butterknife/BindDimen
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/BindDimen", "", "Butterknife.IBindDimenInvoker")]
    public interface IBindDimen : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindDimenInvoker, Butterknife")]
        int Value ();

    }
}
