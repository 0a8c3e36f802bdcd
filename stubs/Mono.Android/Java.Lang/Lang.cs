// Stand-in for the Android host: java.lang types, as managed classes.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public interface ICharSequence : IJavaObject
	{
		int Length ();
		char CharAt (int index);
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String (string value) { this.value = value ?? ""; }
		public int Length () { return value.Length; }
		public char CharAt (int index) { return value [index]; }
		public override string ToString () { return value; }
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed partial class Class : Object
	{
		readonly Type type;
		public Class (Type type) { this.type = type; }
		public string Name { get { return type.FullName; } }
		public static Class FromType (Type type) { return new Class (type); }
		public Class Superclass { get { return type.BaseType == null ? null : new Class (type.BaseType); } }
		public bool IsInstance (Object obj) { return obj != null && type.IsInstanceOfType (obj); }
		public override bool Equals (object obj) { return obj is Class c && c.type == type; }
		public override int GetHashCode () { return type.GetHashCode (); }
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject
	{
		IntPtr handle;
		public Throwable () { SetHandle (IntPtr.Zero, JniHandleOwnership.DoNotTransfer); }
		public Throwable (string message) : base (message) { SetHandle (IntPtr.Zero, JniHandleOwnership.DoNotTransfer); }
		public Throwable (IntPtr javaReference, JniHandleOwnership transfer)
		{
			if (javaReference != IntPtr.Zero)
				SetHandle (javaReference, transfer);
		}
		public IntPtr Handle { get { return handle; } }
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) { handle = JNIEnv.AddPeer (this, value); }
		protected virtual IntPtr ThresholdClass { get { return JNIEnv.FindClass (GetType ()); } }
		protected virtual Type ThresholdType { get { return GetType (); } }
		public Class Class { get { return new Class (GetType ()); } }
		public void Dispose () { Dispose (true); }
		protected virtual void Dispose (bool disposing) { }
		public static explicit operator Object (Throwable value) { return value == null ? null : new Object (value.handle); }
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/NullPointerException", DoNotGenerateAcw = true)]
	public class NullPointerException : RuntimeException { }

	[Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException () { }
		public IllegalArgumentException (string message) : base (message) { }
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		public Integer (int value) { Value = value; }
		public int Value { get; }
		public override string ToString () { return Value.ToString (); }
	}
}

namespace Java.Lang
{
	[Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException () { }
		public IllegalStateException (string message) : base (message) { }
	}
}
