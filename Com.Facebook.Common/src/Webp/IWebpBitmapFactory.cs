/*
 * Binds the Java interface WebpBitmapFactory. Its four decode methods each return an Android
 * Bitmap from a different source (a byte array with two ints, a file path string, a file
 * descriptor, or a stream), and each takes BitmapFactory.Options as its last argument. Two setters
 * take the other objects the factory works with: an IBitmapCreator and an
 * IWebpBitmapFactoryWebpErrorLogger.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Webp
{

	/// <java-name>com/facebook/common/webp/WebpBitmapFactory</java-name>
	[Register ("com/facebook/common/webp/WebpBitmapFactory", "", "Com.Facebook.Common.Webp.IWebpBitmapFactoryInvoker")]
	public partial interface IWebpBitmapFactory : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The byte array is followed by two ints; BitmapFactory.Options is the nested Android type
		/// that JNI writes as BitmapFactory$Options.
		/// </summary>
		[Register ("decodeByteArray", "([BIILandroid/graphics/BitmapFactory$Options;)Landroid/graphics/Bitmap;", "GetDecodeByteArray_arrayBIILandroid_graphics_BitmapFactory_Options_Handler:Com.Facebook.Common.Webp.IWebpBitmapFactoryInvoker, Fresco.Core")]
		global::Android.Graphics.Bitmap DecodeByteArray (byte[] p0, int p1, int p2, global::Android.Graphics.BitmapFactory.Options p3);

		[Register ("decodeFile", "(Ljava/lang/String;Landroid/graphics/BitmapFactory$Options;)Landroid/graphics/Bitmap;", "GetDecodeFile_Ljava_lang_String_Landroid_graphics_BitmapFactory_Options_Handler:Com.Facebook.Common.Webp.IWebpBitmapFactoryInvoker, Fresco.Core")]
		global::Android.Graphics.Bitmap DecodeFile (string p0, global::Android.Graphics.BitmapFactory.Options p1);

		/// <summary>
		/// Takes a Java.IO.FileDescriptor and an Android.Graphics.Rect before the options; the Rect
		/// argument appears only here and in DecodeStream.
		/// </summary>
		[Register ("decodeFileDescriptor", "(Ljava/io/FileDescriptor;Landroid/graphics/Rect;Landroid/graphics/BitmapFactory$Options;)Landroid/graphics/Bitmap;", "GetDecodeFileDescriptor_Ljava_io_FileDescriptor_Landroid_graphics_Rect_Landroid_graphics_BitmapFactory_Options_Handler:Com.Facebook.Common.Webp.IWebpBitmapFactoryInvoker, Fresco.Core")]
		global::Android.Graphics.Bitmap DecodeFileDescriptor (global::Java.IO.FileDescriptor p0, global::Android.Graphics.Rect p1, global::Android.Graphics.BitmapFactory.Options p2);

		/// <summary>
		/// The Java InputStream is exposed as System.IO.Stream and converted at the binding
		/// boundary.
		/// </summary>
		[Register ("decodeStream", "(Ljava/io/InputStream;Landroid/graphics/Rect;Landroid/graphics/BitmapFactory$Options;)Landroid/graphics/Bitmap;", "GetDecodeStream_Ljava_io_InputStream_Landroid_graphics_Rect_Landroid_graphics_BitmapFactory_Options_Handler:Com.Facebook.Common.Webp.IWebpBitmapFactoryInvoker, Fresco.Core")]
		global::Android.Graphics.Bitmap DecodeStream (global::System.IO.Stream p0, global::Android.Graphics.Rect p1, global::Android.Graphics.BitmapFactory.Options p2);

		/// <summary>
		/// Takes the IBitmapCreator binding from this namespace; because it is a Java interface, a
		/// C# implementation must be a Java.Lang.Object subclass to be passed.
		/// </summary>
		[Register ("setBitmapCreator", "(Lcom/facebook/common/webp/BitmapCreator;)V", "GetSetBitmapCreator_Lcom_facebook_common_webp_BitmapCreator_Handler:Com.Facebook.Common.Webp.IWebpBitmapFactoryInvoker, Fresco.Core")]
		void SetBitmapCreator (global::Com.Facebook.Common.Webp.IBitmapCreator p0);

		/// <summary>
		/// The logger type binds the nested Java interface WebpBitmapFactory$WebpErrorLogger, and
		/// C# flattens that nesting into a single interface name.
		/// </summary>
		[Register ("setWebpErrorLogger", "(Lcom/facebook/common/webp/WebpBitmapFactory$WebpErrorLogger;)V", "GetSetWebpErrorLogger_Lcom_facebook_common_webp_WebpBitmapFactory_WebpErrorLogger_Handler:Com.Facebook.Common.Webp.IWebpBitmapFactoryInvoker, Fresco.Core")]
		void SetWebpErrorLogger (global::Com.Facebook.Common.Webp.IWebpBitmapFactoryWebpErrorLogger p0);

	}
}
