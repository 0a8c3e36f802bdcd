// Stand-in for the OkHttp library (com.squareup.okhttp): only what the bindings and the app call; requests go out for real through HttpClient.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Android.Runtime;

namespace Com.Squareup.Okhttp
{
	[Register ("com/squareup/okhttp/MediaType", DoNotGenerateAcw = true)]
	public sealed class MediaType : Java.Lang.Object
	{
		readonly string text;
		MediaType (string text) { this.text = text; }

		/// <summary>Null if the text is not a media type, as in the Java library.</summary>
		public static MediaType Parse (string @string)
		{
			MediaTypeHeaderValue value;
			return MediaTypeHeaderValue.TryParse (@string, out value) ? new MediaType (@string) : null;
		}

		public override string ToString () { return text; }
	}

	[Register ("com/squareup/okhttp/RequestBody", DoNotGenerateAcw = true)]
	public abstract class RequestBody : Java.Lang.Object
	{
		protected RequestBody () { }
		protected RequestBody (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract MediaType ContentType ();

		/// <summary>The bytes sent; a body bound to Java (none here) has none.</summary>
		internal virtual byte[] Content { get { return null; } }

		public static RequestBody Create (MediaType contentType, byte[] content) { return new BytesBody (contentType, content); }
		public static RequestBody Create (MediaType contentType, string content) { return new BytesBody (contentType, System.Text.Encoding.UTF8.GetBytes (content)); }

		sealed class BytesBody : RequestBody
		{
			readonly MediaType type;
			readonly byte[] content;
			public BytesBody (MediaType type, byte[] content) { this.type = type; this.content = content; }
			public override MediaType ContentType () { return type; }
			internal override byte[] Content { get { return content; } }
		}
	}

	[Register ("com/squareup/okhttp/Request", DoNotGenerateAcw = true)]
	public sealed class Request : Java.Lang.Object
	{
		Request () { }

		string url, method;
		RequestBody body;
		public string UrlString () { return url; }
		public string Method () { return method; }
		public RequestBody Body () { return body; }
		internal List<KeyValuePair<string, string>> Headers { get; } = new List<KeyValuePair<string, string>> ();

		[Register ("com/squareup/okhttp/Request$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			readonly Request request = new Request { method = "GET" };

			public Builder Url (string url) { request.url = url; return this; }
			public Builder Header (string name, string value) { request.Headers.RemoveAll (h => string.Equals (h.Key, name, StringComparison.OrdinalIgnoreCase)); return AddHeader (name, value); }
			public Builder AddHeader (string name, string value) { request.Headers.Add (new KeyValuePair<string, string> (name, value)); return this; }
			public Builder Get () { request.method = "GET"; request.body = null; return this; }
			public Builder Post (RequestBody body) { request.method = "POST"; request.body = body; return this; }

			public Request Build ()
			{
				if (request.url == null)
					throw new Java.Lang.IllegalStateException ("url == null");
				return request;
			}
		}
	}

	[Register ("com/squareup/okhttp/ResponseBody", DoNotGenerateAcw = true)]
	public sealed class ResponseBody : Java.Lang.Object
	{
		readonly byte[] bytes;
		readonly MediaType type;
		internal ResponseBody (byte[] bytes, MediaType type) { this.bytes = bytes; this.type = type; }

		public MediaType ContentType () { return type; }
		public long ContentLength () { return bytes.Length; }
		public byte[] Bytes () { return bytes; }
		public System.IO.Stream ByteStream () { return new System.IO.MemoryStream (bytes, false); }
		public string String () { return System.Text.Encoding.UTF8.GetString (bytes); }
	}

	[Register ("com/squareup/okhttp/Response", DoNotGenerateAcw = true)]
	public sealed class Response : Java.Lang.Object
	{
		readonly ResponseBody body;
		internal Response (Request request, int code, string message, ResponseBody body) { Request = request; Code = code; Message = message; this.body = body; }

		public Request Request { get; }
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

		/// <summary>Sends the request and reads the whole response; a network failure is an IOException.</summary>
		public Response Execute ()
		{
			if (executed)
				throw new Java.Lang.IllegalStateException ("Already Executed");
			executed = true;
			try {
				using (var message = new HttpRequestMessage (new HttpMethod (request.Method ()), request.UrlString ())) {
					var content = request.Body () == null ? null : request.Body ().Content;
					if (content != null) {
						message.Content = new ByteArrayContent (content);
						var type = request.Body ().ContentType ();
						if (type != null)
							message.Content.Headers.ContentType = MediaTypeHeaderValue.Parse (type.ToString ());
					}
					foreach (var h in request.Headers)
						message.Headers.TryAddWithoutValidation (h.Key, h.Value);
					using (var response = client.Http.SendAsync (message).GetAwaiter ().GetResult ()) {
						var bytes = response.Content.ReadAsByteArrayAsync ().GetAwaiter ().GetResult ();
						var mediaType = response.Content.Headers.ContentType;
						return new Response (request, (int) response.StatusCode, response.ReasonPhrase,
							new ResponseBody (bytes, mediaType == null ? null : MediaType.Parse (mediaType.ToString ())));
					}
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
