/*
 * Binds the Java interface LoggingDelegate, which is made of four kinds of member: an int level
 * property, an int check returning bool, a Log call taking an int and two strings, and six
 * short-named method groups. Each of the six groups comes as a pair, in which one overload takes
 * two strings and the other adds a Java.Lang.Throwable as a third argument. Overloads share a Java
 * name and differ only in JNI signature, and the handler name in the third Register argument
 * encodes that signature, so each overload binds to its own callback.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Logging
{

	/// <java-name>com/facebook/common/logging/LoggingDelegate</java-name>
	[Register ("com/facebook/common/logging/LoggingDelegate", "", "Com.Facebook.Common.Logging.ILoggingDelegateInvoker")]
	public partial interface ILoggingDelegate : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The property is read and written through separate Java methods, getMinimumLoggingLevel
		/// and setMinimumLoggingLevel, so an implementation must provide both accessors.
		/// </summary>
		int MinimumLoggingLevel {
			[Register ("getMinimumLoggingLevel", "()I", "GetGetMinimumLoggingLevelHandler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
			get;
			// The setter signature (I)V takes the new int value and returns nothing.
			[Register ("setMinimumLoggingLevel", "(I)V", "GetSetMinimumLoggingLevel_IHandler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
			set;
		}

		/// <summary>
		/// Both arguments map java/lang/String to C# string and are passed in order, p0 then p1.
		/// </summary>
		[Register ("d", "(Ljava/lang/String;Ljava/lang/String;)V", "GetD_Ljava_lang_String_Ljava_lang_String_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void D (string p0, string p1);

		/// <summary>
		/// The third argument is Java.Lang.Throwable, not System.Exception, so a .NET exception
		/// must be wrapped as a Java throwable before it is passed.
		/// </summary>
		[Register ("d", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void D (string p0, string p1, global::Java.Lang.Throwable p2);

		[Register ("e", "(Ljava/lang/String;Ljava/lang/String;)V", "GetE_Ljava_lang_String_Ljava_lang_String_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void E (string p0, string p1);

		[Register ("e", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetE_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void E (string p0, string p1, global::Java.Lang.Throwable p2);

		[Register ("i", "(Ljava/lang/String;Ljava/lang/String;)V", "GetI_Ljava_lang_String_Ljava_lang_String_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void I (string p0, string p1);

		[Register ("i", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetI_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void I (string p0, string p1, global::Java.Lang.Throwable p2);

		/// <summary>
		/// Signature (I)Z takes a Java int and returns a bool; the int is the same Java int type
		/// used by MinimumLoggingLevel and by the first argument of Log.
		/// </summary>
		[Register ("isLoggable", "(I)Z", "GetIsLoggable_IHandler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		bool IsLoggable (int p0);

		/// <summary>
		/// Log is the only member here that puts an int before its two strings, and it has no
		/// Throwable overload.
		/// </summary>
		[Register ("log", "(ILjava/lang/String;Ljava/lang/String;)V", "GetLog_ILjava_lang_String_Ljava_lang_String_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void Log (int p0, string p1, string p2);

		[Register ("v", "(Ljava/lang/String;Ljava/lang/String;)V", "GetV_Ljava_lang_String_Ljava_lang_String_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void V (string p0, string p1);

		[Register ("v", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetV_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void V (string p0, string p1, global::Java.Lang.Throwable p2);

		[Register ("w", "(Ljava/lang/String;Ljava/lang/String;)V", "GetW_Ljava_lang_String_Ljava_lang_String_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void W (string p0, string p1);

		[Register ("w", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetW_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void W (string p0, string p1, global::Java.Lang.Throwable p2);

		/// <summary>
		/// Wtf follows the same two-overload pattern as the one-letter groups above, with its
		/// Throwable form last in the interface.
		/// </summary>
		[Register ("wtf", "(Ljava/lang/String;Ljava/lang/String;)V", "GetWtf_Ljava_lang_String_Ljava_lang_String_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void Wtf (string p0, string p1);

		[Register ("wtf", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetWtf_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Facebook.Common.Logging.ILoggingDelegateInvoker, Fresco.Core")]
		void Wtf (string p0, string p1, global::Java.Lang.Throwable p2);

	}
}
