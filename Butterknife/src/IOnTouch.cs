namespace Butterknife
{
    /// <java-name>
    /// butterknife/OnTouch
    /// </java-name>
    [global::Android.Runtime.Register ("butterknife/OnTouch", "", "Butterknife.IOnTouchInvoker")]
    public interface IOnTouch : global::Java.Lang.Annotation.IAnnotation, global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register ("value", "()[I", "GetValueHandler:Butterknife.IOnTouchInvoker, Butterknife")]
        int[] Value ();

    }
}
