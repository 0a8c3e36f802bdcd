/*
 * Binds the Java interface FileTreeVisitor, whose three callbacks each take one java.io.File and
 * return void, differing only in their Java method names.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.File
{

	/// <java-name>com/facebook/common/file/FileTreeVisitor</java-name>
	[Register ("com/facebook/common/file/FileTreeVisitor", "", "Com.Facebook.Common.File.IFileTreeVisitorInvoker")]
	public partial interface IFileTreeVisitor : global::Android.Runtime.IJavaObject, IDisposable
	{

		/// <summary>
		/// The parameter is Java.IO.File, the binding of java.io.File, not a System.IO type, so
		/// paths cross as Java file objects.
		/// </summary>
		[Register ("postVisitDirectory", "(Ljava/io/File;)V", "GetPostVisitDirectory_Ljava_io_File_Handler:Com.Facebook.Common.File.IFileTreeVisitorInvoker, Fresco.Core")]
		void PostVisitDirectory (global::Java.IO.File p0);

		[Register ("preVisitDirectory", "(Ljava/io/File;)V", "GetPreVisitDirectory_Ljava_io_File_Handler:Com.Facebook.Common.File.IFileTreeVisitorInvoker, Fresco.Core")]
		void PreVisitDirectory (global::Java.IO.File p0);

		[Register ("visitFile", "(Ljava/io/File;)V", "GetVisitFile_Ljava_io_File_Handler:Com.Facebook.Common.File.IFileTreeVisitorInvoker, Fresco.Core")]
		void VisitFile (global::Java.IO.File p0);

	}
}
