/*
 * Binds the Java interface WebpErrorLogger, nested in WebpBitmapFactory, with one callback taking
 * two strings; its C# name joins the outer and inner Java names.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Webp
{

	/// <java-name>com/facebook/common/webp/WebpBitmapFactory$WebpErrorLogger</java-name>
	[Register ("com/facebook/common/webp/WebpBitmapFactory$WebpErrorLogger", "", "Com.Facebook.Common.Webp.IWebpBitmapFactoryWebpErrorLoggerInvoker")]
	public partial interface IWebpBitmapFactoryWebpErrorLogger : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// Signature (Ljava/lang/String;Ljava/lang/String;)V takes two Java strings, mapped to C#
		/// string, and returns no result.
		/// </summary>
		[Register ("onWebpErrorLog", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnWebpErrorLog_Ljava_lang_String_Ljava_lang_String_Handler:Com.Facebook.Common.Webp.IWebpBitmapFactoryWebpErrorLoggerInvoker, Fresco.Core")]
		void OnWebpErrorLog (string p0, string p1);

	}
}
