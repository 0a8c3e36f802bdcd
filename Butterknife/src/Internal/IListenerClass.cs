namespace Butterknife.Internal
{
    /// <java-name>
    /// butterknife/internal/ListenerClass
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/internal/ListenerClass", "", "Butterknife.Internal.IListenerClassInvoker")]
    public interface IListenerClass : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// callbacks
        /// </java-name>
        [global::Android.Runtime.Register ("callbacks", "()Ljava/lang/Class;", "GetCallbacksHandler:Butterknife.Internal.IListenerClassInvoker, Butterknife")]
        global::Java.Lang.Class Callbacks ();

        /// <java-name>
        /// method
        /// </java-name>
        [global::Android.Runtime.Register ("method", "()[Lbutterknife/internal/ListenerMethod;", "GetMethodHandler:Butterknife.Internal.IListenerClassInvoker, Butterknife")]
        global::Butterknife.Internal.IListenerMethod[] Method ();

        /// <java-name>
        /// remover
        /// </java-name>
        [global::Android.Runtime.Register ("remover", "()Ljava/lang/String;", "GetRemoverHandler:Butterknife.Internal.IListenerClassInvoker, Butterknife")]
        string Remover ();

        /// <java-name>
        /// setter
        /// </java-name>
        [global::Android.Runtime.Register ("setter", "()Ljava/lang/String;", "GetSetterHandler:Butterknife.Internal.IListenerClassInvoker, Butterknife")]
        string Setter ();

        /// <java-name>
        /// targetType
        /// </java-name>
        [global::Android.Runtime.Register ("targetType", "()Ljava/lang/String;", "GetTargetTypeHandler:Butterknife.Internal.IListenerClassInvoker, Butterknife")]
        string TargetType ();

        /// <java-name>
        /// type
        /// </java-name>
        [global::Android.Runtime.Register ("type", "()Ljava/lang/String;", "GetTypeHandler:Butterknife.Internal.IListenerClassInvoker, Butterknife")]
        string Type ();

    }
}
