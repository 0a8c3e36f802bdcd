/*
 * Binds the generic Java interface Supplier; its type parameter T is erased, so Get returns
 * Java.Lang.Object.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Common.Internal
{

	/// <java-name>com/facebook/common/internal/Supplier</java-name>
	[Register ("com/facebook/common/internal/Supplier", "", "Com.Facebook.Common.Internal.ISupplierInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] { "T" })]
	public partial interface ISupplier : global::Android.Runtime.IJavaObject, IDisposable
	{

		// Callers cast the Java.Lang.Object result to the type they expect.
		[Register ("get", "()Ljava/lang/Object;", "GetGetHandler:Com.Facebook.Common.Internal.ISupplierInvoker, Fresco.Core")]
		global::Java.Lang.Object Get ();

	}
}
