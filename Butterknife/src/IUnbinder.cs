namespace Butterknife
{
    /// <java-name>
    /// butterknife/Unbinder
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/Unbinder", "", "Butterknife.IUnbinderInvoker")]
    public interface IUnbinder : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// unbind
        /// </java-name>
        [global::Android.Runtime.Register ("unbind", "()V", "GetUnbindHandler:Butterknife.IUnbinderInvoker, Butterknife")]
        void Unbind ();

    }
}
