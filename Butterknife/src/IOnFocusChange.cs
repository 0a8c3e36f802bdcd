namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnFocusChange
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnFocusChange", "", "Butterknife.IOnFocusChangeInvoker")]
    public interface IOnFocusChange : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnFocusChangeInvoker, Butterknife")]
        int[] Value ();

    }
}
