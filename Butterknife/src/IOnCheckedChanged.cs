namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnCheckedChanged
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnCheckedChanged", "", "Butterknife.IOnCheckedChangedInvoker")]
    public interface IOnCheckedChanged : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnCheckedChangedInvoker, Butterknife")]
        int[] Value ();

    }
}
