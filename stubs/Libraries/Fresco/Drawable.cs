// Stand-in for Fresco's drawee library (com.facebook.drawable.base): only what the bindings name.
using System;
using Android.Runtime;

namespace Com.Facebook.Drawable.Base
{
	[Register ("com/facebook/drawable/base/DrawableWithCaches", "", "")]
	public interface IDrawableWithCaches : IJavaObject
	{
		void DropCaches ();
	}
}
