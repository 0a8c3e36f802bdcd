namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnItemSelected
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnItemSelected", "", "Butterknife.IOnItemSelectedInvoker")]
    public interface IOnItemSelected : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// callback
        /// </java-name>
        [global::Android.Runtime.Register ("callback", "()Lbutterknife/OnItemSelected$Callback;", "GetCallbackHandler:Butterknife.IOnItemSelectedInvoker, Butterknife")]
        global::Butterknife.OnItemSelectedCallback Callback ();

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnItemSelectedInvoker, Butterknife")]
        int[] Value ();

    }
}
