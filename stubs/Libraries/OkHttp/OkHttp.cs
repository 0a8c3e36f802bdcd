// Stand-in for the OkHttp library (com.squareup.okhttp): only what the bindings and the app call.
using System;
using Android.Runtime;

namespace Com.Squareup.Okhttp
{
	[Register ("com/squareup/okhttp/MediaType", DoNotGenerateAcw = true)]
	public sealed class MediaType : Java.Lang.Object
	{
	}

	[Register ("com/squareup/okhttp/RequestBody", DoNotGenerateAcw = true)]
	public abstract class RequestBody : Java.Lang.Object
	{
		protected RequestBody (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract MediaType ContentType ();
	}
}
