/*
 * Binds the generic Java interface Pool with type parameter V. It combines IMemoryTrimmable and
 * IResourceReleaser with an int-taking Get and a Release, both typed as Java.Lang.Object because V
 * is erased.
 */
using System;
using Android.Runtime;
using Java.IO;
using Com.Facebook.Common.References;

namespace Com.Facebook.Common.Memory {

	/// <java-name>com/facebook/common/memory/Pool</java-name>
	[Register ("com/facebook/common/memory/Pool", "", "Com.Facebook.Common.Memory.IPoolInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] { "V" })]
	public partial interface IPool : IMemoryTrimmable, global::Android.Runtime.IJavaObject, IDisposable, IResourceReleaser {

		// Signature (I)Ljava/lang/Object; takes an int and returns an erased V that the caller
		// casts.
		[Register ("get", "(I)Ljava/lang/Object;", "GetGet_IHandler:Com.Facebook.Common.Memory.IPoolInvoker, Fresco.Core")]
		global::Java.Lang.Object Get (int p0);

		// Has the same Java name and signature as IResourceReleaser.Release, so one public Release
		// method in an implementing class satisfies both interfaces.
		[Register ("release", "(Ljava/lang/Object;)V", "GetRelease_Ljava_lang_Object_Handler:Com.Facebook.Common.Memory.IPoolInvoker, Fresco.Core")]
		void Release (global::Java.Lang.Object p0);
	}
}
