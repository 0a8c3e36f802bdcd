namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnTextChanged
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnTextChanged", "", "Butterknife.IOnTextChangedInvoker")]
    public interface IOnTextChanged : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// callback
        /// </java-name>
        [global::Android.Runtime.Register ("callback", "()Lbutterknife/OnTextChanged$Callback;", "GetCallbackHandler:Butterknife.IOnTextChangedInvoker, Butterknife")]
        global::Butterknife.OnTextChangedCallback Callback ();

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnTextChangedInvoker, Butterknife")]
        int[] Value ();

    }
}
