// Stand-in for the Android host: Xamarin.Android's JNI bridge, with no Java VM behind it.
// Classes, methods, fields, objects and strings get stable fake handles; calls into Java
// return the type's default (a new object handle for an object) and are remembered in LastCall.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg) { return dlg; }
	}

	public struct JValue
	{
		public readonly long Value;
		public readonly double Real;
		public JValue (bool value) { Value = value ? 1 : 0; Real = 0; }
		public JValue (char value) : this ((long) value) { }
		public JValue (int value) : this ((long) value) { }
		public JValue (long value) { Value = value; Real = 0; }
		public JValue (float value) : this ((double) value) { }
		public JValue (double value) { Value = 0; Real = value; }
		public JValue (IntPtr value) : this (value.ToInt64 ()) { }
		public JValue (IJavaObject value) : this (value == null ? IntPtr.Zero : value.Handle) { }
	}

	public static class JNIEnv
	{
		static readonly object sync = new object ();
		static long next = 0x10000;
		static readonly Dictionary<string, IntPtr> ids = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<IntPtr, string> names = new Dictionary<IntPtr, string> ();
		static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<IntPtr, WeakReference> peers = new Dictionary<IntPtr, WeakReference> ();

		/// <summary>The last Java method called on this thread: "class.name(signature)".</summary>
		public static string LastCall { get { return lastCall; } }
		[ThreadStatic] static string lastCall;

		static IntPtr NewHandle ()
		{
			return new IntPtr (System.Threading.Interlocked.Increment (ref next));
		}

		static IntPtr Id (string key)
		{
			lock (sync) {
				IntPtr h;
				if (!ids.TryGetValue (key, out h)) {
					ids [key] = h = NewHandle ();
					names [h] = key;
				}
				return h;
			}
		}

		static string Name (IntPtr handle)
		{
			lock (sync) {
				string n;
				return names.TryGetValue (handle, out n) ? n : null;
			}
		}

		internal static IntPtr AddPeer (object peer, IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				handle = NewHandle ();
			lock (sync)
				peers [handle] = new WeakReference (peer);
			return handle;
		}

		internal static object GetPeer (IntPtr handle)
		{
			lock (sync) {
				WeakReference r;
				object v;
				if (peers.TryGetValue (handle, out r))
					return r.Target;
				return values.TryGetValue (handle, out v) ? v : null;
			}
		}

		internal static void RemovePeer (IntPtr handle)
		{
			lock (sync)
				peers.Remove (handle);
		}

		internal static IntPtr NewValue (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var h = NewHandle ();
			lock (sync)
				values [h] = value;
			return h;
		}

		public static IntPtr FindClass (string classname) { return Id (classname); }
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}
		public static IntPtr FindClass (Type type)
		{
			var r = (RegisterAttribute) Attribute.GetCustomAttribute (type, typeof (RegisterAttribute));
			return FindClass (r != null ? r.Name : type.FullName.Replace ('.', '/'));
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) { return Id (Name (kls) + "." + name + signature); }
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) { return GetMethodID (kls, name, signature); }
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) { return Id (Name (kls) + "#" + name + ":" + signature); }
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) { return GetFieldID (kls, name, signature); }

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			var peer = GetPeer (jobject);
			return peer == null ? FindClass ("java/lang/Object") : FindClass (peer.GetType ());
		}
		public static string GetClassNameFromInstance (IntPtr jobject) { return Name (GetObjectClass (jobject)).Replace ('/', '.'); }
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) { return obj != IntPtr.Zero; }

		public static IntPtr NewGlobalRef (IntPtr jobject) { return jobject; }
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteLocalRef (IntPtr jobject) { }
		public static IntPtr ToLocalJniHandle (IJavaObject value) { return value == null ? IntPtr.Zero : value.Handle; }

		public static IntPtr NewString (string text) { return NewValue (text); }
		public static IntPtr NewString (Java.Lang.ICharSequence text) { return NewValue (text == null ? null : text.ToString ()); }
		public static string GetString (IntPtr value, JniHandleOwnership transfer) { return GetPeer (value) as string; }

		public static IntPtr NewArray<T> (T[] array) { return NewValue (array == null ? null : (T[]) array.Clone ()); }
		public static T[] GetArray<T> (IntPtr array_ptr) { return GetPeer (array_ptr) is Array a ? Copy<T> (a) : null; }
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) { return GetPeer (array_ptr) as Array; }
		public static void CopyArray<T> (IntPtr src, T[] dest) { if (GetPeer (src) is Array a) Array.Copy (a, dest, Math.Min (a.Length, dest.Length)); }
		public static void CopyArray<T> (T[] src, IntPtr dest) { if (GetPeer (dest) is Array a) Array.Copy (src, a, Math.Min (a.Length, src.Length)); }

		static T[] Copy<T> (Array a)
		{
			var r = new T [a.Length];
			for (int i = 0; i < a.Length; i++) {
				var v = a.GetValue (i);
				r [i] = v is T t ? t : default (T);
			}
			return r;
		}

		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] args) { return StartCreateInstance (FindClass (jniClassName), signature, args); }
		public static IntPtr StartCreateInstance (Type type, string signature, params JValue[] args) { return StartCreateInstance (FindClass (type), signature, args); }
		public static unsafe IntPtr StartCreateInstance (Type type, string signature, JValue* args) { return StartCreateInstance (type, signature); }
		public static IntPtr StartCreateInstance (IntPtr kls, string signature, params JValue[] args)
		{
			Called (GetMethodID (kls, "<init>", signature));
			return NewHandle ();
		}
		public static IntPtr StartCreateInstance (IntPtr kls, IntPtr ctor, params JValue[] args) { Called (ctor); return NewHandle (); }
		public static unsafe IntPtr StartCreateInstance (IntPtr kls, IntPtr ctor, JValue* args) { return StartCreateInstance (kls, ctor); }
		public static void FinishCreateInstance (IntPtr instance, IntPtr kls, IntPtr ctor, params JValue[] args) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr kls, IntPtr ctor, JValue* args) { }
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] args) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, string signature, JValue* args) { }
		public static IntPtr NewObject (IntPtr kls, IntPtr ctor, params JValue[] args) { Called (ctor); return NewHandle (); }

		static void Called (IntPtr method) { lastCall = Name (method); }

		public static IntPtr GetStaticObjectField (IntPtr kls, IntPtr field) { return IntPtr.Zero; }
		public static IntPtr GetObjectField (IntPtr obj, IntPtr field) { return IntPtr.Zero; }
		public static int GetIntField (IntPtr obj, IntPtr field) { return 0; }
		public static void SetField (IntPtr obj, IntPtr field, IntPtr value) { }
		public static void SetField (IntPtr obj, IntPtr field, int value) { }
		public static void SetStaticField (IntPtr kls, IntPtr field, IntPtr value) { }

		// Instance calls: (object, method, args).
		public static void CallVoidMethod (IntPtr o, IntPtr m, params JValue[] a) { Called (m); }
		public static unsafe void CallVoidMethod (IntPtr o, IntPtr m, JValue* a) { Called (m); }
		public static IntPtr CallObjectMethod (IntPtr o, IntPtr m, params JValue[] a) { Called (m); return NewHandle (); }
		public static unsafe IntPtr CallObjectMethod (IntPtr o, IntPtr m, JValue* a) { Called (m); return NewHandle (); }
		public static bool CallBooleanMethod (IntPtr o, IntPtr m, params JValue[] a) { Called (m); return false; }
		public static unsafe bool CallBooleanMethod (IntPtr o, IntPtr m, JValue* a) { Called (m); return false; }
		public static int CallIntMethod (IntPtr o, IntPtr m, params JValue[] a) { Called (m); return 0; }
		public static unsafe int CallIntMethod (IntPtr o, IntPtr m, JValue* a) { Called (m); return 0; }
		public static long CallLongMethod (IntPtr o, IntPtr m, params JValue[] a) { Called (m); return 0; }
		public static unsafe long CallLongMethod (IntPtr o, IntPtr m, JValue* a) { Called (m); return 0; }
		public static float CallFloatMethod (IntPtr o, IntPtr m, params JValue[] a) { Called (m); return 0; }
		public static double CallDoubleMethod (IntPtr o, IntPtr m, params JValue[] a) { Called (m); return 0; }

		// Non-virtual calls: (object, class, method, args).
		public static void CallNonvirtualVoidMethod (IntPtr o, IntPtr c, IntPtr m, params JValue[] a) { Called (m); }
		public static unsafe void CallNonvirtualVoidMethod (IntPtr o, IntPtr c, IntPtr m, JValue* a) { Called (m); }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr o, IntPtr c, IntPtr m, params JValue[] a) { Called (m); return NewHandle (); }
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr o, IntPtr c, IntPtr m, JValue* a) { Called (m); return NewHandle (); }
		public static bool CallNonvirtualBooleanMethod (IntPtr o, IntPtr c, IntPtr m, params JValue[] a) { Called (m); return false; }
		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr o, IntPtr c, IntPtr m, JValue* a) { Called (m); return false; }
		public static int CallNonvirtualIntMethod (IntPtr o, IntPtr c, IntPtr m, params JValue[] a) { Called (m); return 0; }
		public static unsafe int CallNonvirtualIntMethod (IntPtr o, IntPtr c, IntPtr m, JValue* a) { Called (m); return 0; }
		public static long CallNonvirtualLongMethod (IntPtr o, IntPtr c, IntPtr m, params JValue[] a) { Called (m); return 0; }
		public static unsafe long CallNonvirtualLongMethod (IntPtr o, IntPtr c, IntPtr m, JValue* a) { Called (m); return 0; }
		public static double CallNonvirtualDoubleMethod (IntPtr o, IntPtr c, IntPtr m, params JValue[] a) { Called (m); return 0; }

		// Static calls: (class, method, args).
		public static void CallStaticVoidMethod (IntPtr c, IntPtr m, params JValue[] a) { Called (m); }
		public static unsafe void CallStaticVoidMethod (IntPtr c, IntPtr m, JValue* a) { Called (m); }
		public static IntPtr CallStaticObjectMethod (IntPtr c, IntPtr m, params JValue[] a) { Called (m); return NewHandle (); }
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr c, IntPtr m, JValue* a) { Called (m); return NewHandle (); }
		public static bool CallStaticBooleanMethod (IntPtr c, IntPtr m, params JValue[] a) { Called (m); return false; }
		public static unsafe bool CallStaticBooleanMethod (IntPtr c, IntPtr m, JValue* a) { Called (m); return false; }
		public static unsafe int CallStaticIntMethod (IntPtr c, IntPtr m, JValue* a) { Called (m); return 0; }
		public static unsafe sbyte CallStaticByteMethod (IntPtr c, IntPtr m, JValue* a) { Called (m); return 0; }
		public static float CallStaticFloatMethod (IntPtr c, IntPtr m, params JValue[] a) { Called (m); return 0; }
	}
}
