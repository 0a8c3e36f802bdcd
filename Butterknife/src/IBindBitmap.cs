namespace Butterknife
{
    /// <java-name>
    /// butterknife/BindBitmap
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/BindBitmap", "", "Butterknife.IBindBitmapInvoker")]
    public interface IBindBitmap : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()I", "GetValueHandler:Butterknife.IBindBitmapInvoker, Butterknife")]
        int Value ();

    }
}
