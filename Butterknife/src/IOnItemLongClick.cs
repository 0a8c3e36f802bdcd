namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnItemLongClick
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnItemLongClick", "", "Butterknife.IOnItemLongClickInvoker")]
    public interface IOnItemLongClick : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnItemLongClickInvoker, Butterknife")]
        int[] Value ();

    }
}
