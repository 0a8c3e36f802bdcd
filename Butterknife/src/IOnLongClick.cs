namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnLongClick
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnLongClick", "", "Butterknife.IOnLongClickInvoker")]
    public interface IOnLongClick : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnLongClickInvoker, Butterknife")]
        int[] Value ();

    }
}
