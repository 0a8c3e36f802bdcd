namespace Butterknife
{
    /// <java-name>
    /// butterknife/BindString
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/BindString", "", "Butterknife.IBindStringInvoker")]
    public interface IBindString : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindStringInvoker, Butterknife")]
        int Value ();

    }
}
