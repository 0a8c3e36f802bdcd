/*
 * Declares the .NET form of a Java listener with one callback, transferred, which the Register
 * attributes map to a Java method taking a double and returning void.
 */
using Android.Runtime;

namespace Com.Prilafen.Okhttpcustom {
	[Register ("com/prilafen/okhttpcustom/ProgressRequestBodyProgressListener", "", "Com.Prilafen.Okhttpcustom.IProgressRequestBodyProgressListenerInvoker")]
	public interface IProgressRequestBodyProgressListener : IJavaObject {
		
		[Register ("transferred", "(D)V", "GetTransferred_DHandler:Com.Prilafen.Okhttpcustom.IProgressRequestBodyProgressListenerInvoker, OkHttpCustom")]
		void Transferred (double p0);
	}
}
