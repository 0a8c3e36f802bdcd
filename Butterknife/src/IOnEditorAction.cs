namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnEditorAction
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnEditorAction", "", "Butterknife.IOnEditorActionInvoker")]
    public interface IOnEditorAction : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnEditorActionInvoker, Butterknife")]
        int[] Value ();

    }
}
