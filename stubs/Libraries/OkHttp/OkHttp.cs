// Stand-in for the OkHttp library (com.squareup.okhttp): only what the bindings and the app call; requests go out for real through HttpClient.
using System;
using System.Net.Http;
using Android.Runtime;

namespace Com.Squareup.Okhttp
{
	[Register ("com/squareup/okhttp/MediaType", DoNotGenerateAcw = true)]
	public sealed class MediaType : Java.Lang.Object
	{
		MediaType () { }
	}

	[Register ("com/squareup/okhttp/RequestBody", DoNotGenerateAcw = true)]
	public abstract class RequestBody : Java.Lang.Object
	{
		protected RequestBody () { }
		protected RequestBody (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract MediaType ContentType ();
	}

	[Register ("com/squareup/okhttp/Request", DoNotGenerateAcw = true)]
	public sealed class Request : Java.Lang.Object
	{
		Request () { }

		internal string Url { get; private set; }

		[Register ("com/squareup/okhttp/Request$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			readonly Request request = new Request ();

			public Builder Url (string url) { request.Url = url; return this; }

			public Request Build ()
			{
				if (request.Url == null)
					throw new Java.Lang.IllegalStateException ("url == null");
				return request;
			}
		}
	}

	[Register ("com/squareup/okhttp/ResponseBody", DoNotGenerateAcw = true)]
	public sealed class ResponseBody : Java.Lang.Object
	{
		readonly byte[] bytes;
		internal ResponseBody (byte[] bytes) { this.bytes = bytes; }

		public byte[] Bytes () { return bytes; }
	}

	[Register ("com/squareup/okhttp/Response", DoNotGenerateAcw = true)]
	public sealed class Response : Java.Lang.Object
	{
		readonly ResponseBody body;
		internal Response (int code, string message, ResponseBody body) { Code = code; Message = message; this.body = body; }

		public int Code { get; }
		public string Message { get; }
		public bool IsSuccessful { get { return Code >= 200 && Code < 300; } }
		public ResponseBody Body () { return body; }
	}

	[Register ("com/squareup/okhttp/Call", DoNotGenerateAcw = true)]
	public class Call : Java.Lang.Object
	{
		readonly OkHttpClient client;
		readonly Request request;
		bool executed;
		internal Call (OkHttpClient client, Request request) { this.client = client; this.request = request; }

		/// <summary>Sends the GET request and reads the whole response; a network failure is an IOException.</summary>
		public Response Execute ()
		{
			if (executed)
				throw new Java.Lang.IllegalStateException ("Already Executed");
			executed = true;
			try {
				using (var response = client.Http.GetAsync (request.Url).GetAwaiter ().GetResult ()) {
					var bytes = response.Content.ReadAsByteArrayAsync ().GetAwaiter ().GetResult ();
					return new Response ((int) response.StatusCode, response.ReasonPhrase, new ResponseBody (bytes));
				}
			} catch (HttpRequestException e) {
				throw new Java.IO.IOException (e.Message);
			} catch (System.Threading.Tasks.TaskCanceledException e) {
				throw new Java.IO.IOException (e.Message);
			}
		}
	}

	[Register ("com/squareup/okhttp/OkHttpClient", DoNotGenerateAcw = true)]
	public class OkHttpClient : Java.Lang.Object
	{
		static readonly HttpClient shared = new HttpClient ();

		public OkHttpClient () { }

		internal HttpClient Http { get { return shared; } }
		public Call NewCall (Request request) { return new Call (this, request); }
	}
}
