namespace Butterknife
{
    /// <java-name>
    /// butterknife/BindArray
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/BindArray", "", "Butterknife.IBindArrayInvoker")]
    public interface IBindArray : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindArrayInvoker, Butterknife")]
        int Value ();

    }
}
