namespace Butterknife
{
    /// <java-name>
    /// butterknife/BindBool
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/BindBool", "", "Butterknife.IBindBoolInvoker")]
    public interface IBindBool : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindBoolInvoker, Butterknife")]
        int Value ();

    }
}
