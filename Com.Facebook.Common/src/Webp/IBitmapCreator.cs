/*
 * Binds the Java interface BitmapCreator, whose single method returns an Android Bitmap from two
 * ints and a Bitmap.Config.
 */
using System;
using Android.Graphics;
using Android.Runtime;

namespace Com.Facebook.Common.Webp
{

	/// <java-name>com/facebook/common/webp/BitmapCreator</java-name>
	[Register ("com/facebook/common/webp/BitmapCreator", "", "Com.Facebook.Common.Webp.IBitmapCreatorInvoker")]
	public partial interface IBitmapCreator : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// Signature (IILandroid/graphics/Bitmap$Config;) takes two ints followed by the nested
		/// Bitmap.Config type, which JNI writes with $ because it is a nested Java class.
		/// </summary>
		[Register ("createNakedBitmap", "(IILandroid/graphics/Bitmap$Config;)Landroid/graphics/Bitmap;", "GetCreateNakedBitmap_IILandroid_graphics_Bitmap_Config_Handler:Com.Facebook.Common.Webp.IBitmapCreatorInvoker, Fresco.Core")]
		global::Android.Graphics.Bitmap CreateNakedBitmap (int p0, int p1, global::Android.Graphics.Bitmap.Config p2);

	}
}
