namespace Butterknife.Internal
{
    /// <java-name>
    /// butterknife/internal/ListenerMethod
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/internal/ListenerMethod", "", "Butterknife.Internal.IListenerMethodInvoker")]
    public interface IListenerMethod : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// defaultReturn
        /// </java-name>
        [global::Android.Runtime.Register ("defaultReturn", "()Ljava/lang/String;", "GetDefaultReturnHandler:Butterknife.Internal.IListenerMethodInvoker, Butterknife")]
        string DefaultReturn ();

        /// <java-name>
        /// name
        /// </java-name>
        [global::Android.Runtime.Register ("name", "()Ljava/lang/String;", "GetNameHandler:Butterknife.Internal.IListenerMethodInvoker, Butterknife")]
        string Name ();

        /// <java-name>
        /// parameters
        /// </java-name>
        [global::Android.Runtime.Register ("parameters", "()[Ljava/lang/String;", "GetParametersHandler:Butterknife.Internal.IListenerMethodInvoker, Butterknife")]
        string[] Parameters ();

        /// <java-name>
        /// returnType
        /// </java-name>
        [global::Android.Runtime.Register ("returnType", "()Ljava/lang/String;", "GetReturnTypeHandler:Butterknife.Internal.IListenerMethodInvoker, Butterknife")]
        string ReturnType ();

    }
}
