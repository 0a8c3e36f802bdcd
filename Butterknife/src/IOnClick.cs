namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnClick
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnClick", "", "Butterknife.IOnClickInvoker")]
    public interface IOnClick : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnClickInvoker, Butterknife")]
        int[] Value ();

    }
}
