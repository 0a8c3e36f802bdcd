/*
 * Binds the generic Java interface ResourceReleaser with type parameter T, which is erased, so
 * Release takes a Java.Lang.Object.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.References
{

	/// <java-name>com/facebook/common/references/ResourceReleaser</java-name>
	[Register ("com/facebook/common/references/ResourceReleaser", "", "Com.Facebook.Common.References.IResourceReleaserInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] { "T" })]
	public partial interface IResourceReleaser : global::Android.Runtime.IJavaObject, IDisposable
	{

		// IPool also inherits this interface and redeclares Release with the same Java name and
		// signature.
		[Register ("release", "(Ljava/lang/Object;)V", "GetRelease_Ljava_lang_Object_Handler:Com.Facebook.Common.References.IResourceReleaserInvoker, Fresco.Core")]
		void Release (global::Java.Lang.Object p0);

	}
}
