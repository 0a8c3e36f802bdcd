namespace Butterknife.Internal
{
    /// <java-name>
    /// butterknife/internal/ViewBinder
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/internal/ViewBinder", "", "Butterknife.Internal.IViewBinderInvoker")]
    [global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T"})]
    public interface IViewBinder : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// bind
        /// </java-name>
        [global::Android.Runtime.Register ("bind", "(Lbutterknife/internal/Finder;Ljava/lang/Object;Ljava/lang/Object;)Lbutterknife/Unbinder;", "GetBind_Lbutterknife_internal_Finder_Ljava_lang_Object_Ljava_lang_Object_Handler:Butterknife.Internal.IViewBinderInvoker, Butterknife")]
        global::Butterknife.IUnbinder Bind (global::Butterknife.Internal.Finder p0, global::Java.Lang.Object p1, global::Java.Lang.Object p2);

    }
}
