namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnItemClick
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnItemClick", "", "Butterknife.IOnItemClickInvoker")]
    public interface IOnItemClick : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnItemClickInvoker, Butterknife")]
        int[] Value ();

    }
}
