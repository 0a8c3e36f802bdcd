using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Request
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.imagepipeline.request']/interface[@name='RepeatedPostprocessorRunner']"
	[global::Android.Runtime.Register ("com/facebook/imagepipeline/request/RepeatedPostprocessorRunner", "", "Com.Facebook.Imagepipeline.Request.IRepeatedPostprocessorRunnerInvoker")]
	public partial interface IRepeatedPostprocessorRunner : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.imagepipeline.request']/interface[@name='RepeatedPostprocessorRunner']/method[@name='update' and count(parameter)=0]"
		[global::Android.Runtime.Register ("update", "()V", "GetUpdateHandler:Com.Facebook.Imagepipeline.Request.IRepeatedPostprocessorRunnerInvoker, Fresco.ImagePipeline")]
		void Update ();

	}
}
