namespace Butterknife
{
    /// <java-name>
    /// butterknife/BindViews
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/BindViews", "", "Butterknife.IBindViewsInvoker")]
    public interface IBindViews : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IBindViewsInvoker, Butterknife")]
        int[] Value ();

    }
}
