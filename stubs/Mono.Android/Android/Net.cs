// Stand-in for the Android host: android.net.Uri, parsed with .NET's Uri where it is absolute.
using System;
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		protected Uri () { }
		protected Uri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract string Scheme { get; }
		public abstract string Path { get; }
		public abstract string SchemeSpecificPart { get; }
		public string LastPathSegment {
			get {
				var p = Path;
				if (string.IsNullOrEmpty (p))
					return null;
				var parts = p.TrimEnd ('/').Split ('/');
				return parts [parts.Length - 1];
			}
		}

		public static Uri Parse (string uriString) { return new StringUri (uriString); }
		// The path is encoded segment by segment, so a '#', '?' or '%' in a file name stays in Path.
		public static Uri FromFile (Java.IO.File file) { return new StringUri ("file://" + string.Join ("/", Array.ConvertAll (file.AbsolutePath.Split ('/'), Encode))); }
		public static Uri FromParts (string scheme, string ssp, string fragment) { return new StringUri (scheme + ":" + Encode (ssp) + (fragment == null ? "" : "#" + Encode (fragment))); }
		public static Uri WithAppendedPath (Uri baseUri, string pathSegment) { return new StringUri (baseUri.ToString ().TrimEnd ('/') + "/" + Encode (pathSegment)); }
		public static string Encode (string s) { return s == null ? null : System.Uri.EscapeDataString (s); }

		sealed class StringUri : Uri
		{
			readonly string text;
			public StringUri (string text) { this.text = text ?? ""; }

			public override string Scheme {
				get {
					int colon = text.IndexOf (':');
					int slash = text.IndexOf ('/');
					return colon > 0 && (slash < 0 || colon < slash) ? text.Substring (0, colon) : null;
				}
			}

			public override string SchemeSpecificPart {
				get {
					var s = Scheme;
					var rest = s == null ? text : text.Substring (s.Length + 1);
					int hash = rest.IndexOf ('#');
					return System.Uri.UnescapeDataString (hash < 0 ? rest : rest.Substring (0, hash));
				}
			}

			// The query and fragment are cut off before the path is decoded.
			public override string Path {
				get {
					var s = Scheme;
					var rest = s == null ? text : text.Substring (s.Length + 1);
					int end = rest.IndexOfAny (new[] { '?', '#' });
					if (end >= 0)
						rest = rest.Substring (0, end);
					if (rest.StartsWith ("//", StringComparison.Ordinal)) {
						int slash = rest.IndexOf ('/', 2);
						rest = slash < 0 ? "" : rest.Substring (slash);
					} else if (s != null && !rest.StartsWith ("/", StringComparison.Ordinal))
						return null;
					return System.Uri.UnescapeDataString (rest);
				}
			}

			public override string ToString () { return text; }
			public override bool Equals (object obj) { return obj is StringUri u && u.text == text; }
			public override int GetHashCode () { return text.GetHashCode (); }
		}
	}
}
