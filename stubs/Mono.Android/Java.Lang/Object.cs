// Stand-in for the Android host: the managed peer base of every Java object. Each instance
// holds a fake JNI handle; GetObject finds the managed peer registered for a handle, or makes
// one of the type asked for (an interface's or abstract class's through its Invoker).
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject
	{
		IntPtr handle;

		public Object () { SetHandle (IntPtr.Zero, JniHandleOwnership.DoNotTransfer); }

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		// A view of another peer's handle (a Throwable seen as an Object): not registered.
		internal Object (IntPtr peerHandle) { handle = peerHandle; }

		public IntPtr Handle { get { return handle; } }

		protected virtual IntPtr ThresholdClass { get { return JNIEnv.FindClass (GetType ()); } }
		protected virtual Type ThresholdType { get { return GetType (); } }

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = JNIEnv.AddPeer (this, value);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject (handle, transfer, typeof (T)) as T;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = JNIEnv.GetPeer (handle);
			if (peer is string s)
				return new String (s);
			if (peer == null && type != null) {
				var t = type.IsInterface || type.IsAbstract ? type.Assembly.GetType (type.FullName + "Invoker") : type;
				var ctor = t == null ? null : t.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
				if (ctor != null)
					peer = ctor.Invoke (new object [] { handle, transfer });
			}
			return peer;
		}

		public Class Class { get { return new Class (GetType ()); } }

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle != IntPtr.Zero)
				JNIEnv.RemovePeer (handle);
			handle = IntPtr.Zero;
		}

		public static implicit operator Object (string value) { return value == null ? null : new String (value); }
		public static explicit operator string (Object value) { return value == null ? null : value.ToString (); }
		public static implicit operator Object (int value) { return new Integer (value); }
		public static explicit operator int (Object value) { return ((Integer) value).Value; }
	}
}
