using System;
using Android.Runtime;

namespace Com.Facebook.Imagepipeline.Drawable {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.imagepipeline.drawable']/interface[@name='DrawableFactory']"
	[Register ("com/facebook/imagepipeline/drawable/DrawableFactory", "", "Com.Facebook.Imagepipeline.Drawable.IDrawableFactoryInvoker")]
	public partial interface IDrawableFactory : IJavaObject {
	}
}
