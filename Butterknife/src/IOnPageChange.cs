namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnPageChange
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnPageChange", "", "Butterknife.IOnPageChangeInvoker")]
    public interface IOnPageChange : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// callback
        /// </java-name>
        [global::Android.Runtime.Register ("callback", "()Lbutterknife/OnPageChange$Callback;", "GetCallbackHandler:Butterknife.IOnPageChangeInvoker, Butterknife")]
        global::Butterknife.OnPageChangeCallback Callback ();

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnPageChangeInvoker, Butterknife")]
        int[] Value ();

    }
}
