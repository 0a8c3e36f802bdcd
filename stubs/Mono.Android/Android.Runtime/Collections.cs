// Stand-in for the Android host: the marshalers that hand managed strings, lists, maps and
// streams to Java. With no Java VM, each value is kept under a fake handle and given back as is.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Android.Runtime
{
	public static class CharSequence
	{
		public static IntPtr ToLocalJniHandle (Java.Lang.ICharSequence value) { return JNIEnv.NewString (value); }
	}

	public static class JavaList
	{
		public static IntPtr ToLocalJniHandle (IList items) { return JNIEnv.NewValue (items); }
		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.GetPeer (handle) as IList; }
	}

	public static class JavaList<T>
	{
		public static IntPtr ToLocalJniHandle (IList<T> items) { return JNIEnv.NewValue (items); }
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.GetPeer (handle) as IList<T>; }
	}

	public static class JavaSet<T>
	{
		public static IntPtr ToLocalJniHandle (ICollection<T> items) { return JNIEnv.NewValue (items); }
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.GetPeer (handle) as ICollection<T>; }
	}

	public static class JavaDictionary<K, V>
	{
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> items) { return JNIEnv.NewValue (items); }
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.GetPeer (handle) as IDictionary<K, V>; }
	}

	public static class InputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle (Stream stream) { return JNIEnv.NewValue (stream); }
	}

	public static class InputStreamInvoker
	{
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.GetPeer (handle) as Stream; }
	}
}

namespace Android.Runtime
{
	public static class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
		{
			return instance as TResult ?? (instance == null ? null : Java.Lang.Object.GetObject<TResult> (instance.Handle, JniHandleOwnership.DoNotTransfer));
		}
	}
}

namespace Java.Interop
{
	public static class JavaObjectExtensions
	{
		public static TResult JavaCast<TResult> (this Java.Lang.Object instance) where TResult : class, Android.Runtime.IJavaObject
		{
			return Android.Runtime.Extensions.JavaCast<TResult> (instance);
		}
	}
}

namespace Android.Runtime
{
	// On a phone this copies the app's resource ids into each library's Resource class; here every
	// Resource class keeps the ids it is compiled with, so there is nothing to copy.
	public static class ResourceIdManager
	{
		public static void UpdateIdValues () { }
	}
}
