// Stand-in for the Android host: android.util's sparse array (a real int-keyed map, in key order)
// and Base64 (real encoding, with Android's flags: line wrapping at 76, no padding, url-safe).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/SparseArray", DoNotGenerateAcw = true)]
	public class SparseArray<E> : Java.Lang.Object
	{
		readonly SortedList<int, E> map = new SortedList<int, E> ();
		public SparseArray () { }
		public E Get (int key) { return Get (key, default (E)); }
		public E Get (int key, E valueIfKeyNotFound) { E v; return map.TryGetValue (key, out v) ? v : valueIfKeyNotFound; }
		public void Put (int key, E value) { map [key] = value; }
		public void Delete (int key) { map.Remove (key); }
		public void Remove (int key) { map.Remove (key); }
		public void Clear () { map.Clear (); }
		public int Size () { return map.Count; }
		public int IndexOfKey (int key) { return map.IndexOfKey (key); }
	}

	[Flags]
	public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8, NoClose = 16 }

	public static class Base64
	{
		public static string EncodeToString (byte[] input, Base64Flags flags) { return EncodeToString (input, 0, input.Length, flags); }

		/// <summary>Base64 as Android writes it: unless NoWrap, a line break after every 76 characters and at the end.</summary>
		public static string EncodeToString (byte[] input, int offset, int len, Base64Flags flags)
		{
			var s = Convert.ToBase64String (input, offset, len);
			if ((flags & Base64Flags.UrlSafe) != 0) s = s.Replace ('+', '-').Replace ('/', '_');
			if ((flags & Base64Flags.NoPadding) != 0) s = s.TrimEnd ('=');
			if ((flags & Base64Flags.NoWrap) != 0 || s.Length == 0) return s;
			var eol = (flags & Base64Flags.Crlf) != 0 ? "\r\n" : "\n";
			var sb = new StringBuilder ();
			for (int i = 0; i < s.Length; i += 76)
				sb.Append (s, i, Math.Min (76, s.Length - i)).Append (eol);
			return sb.ToString ();
		}

		public static byte[] Decode (byte[] input, Base64Flags flags) { return Decode (Encoding.ASCII.GetString (input), flags); }

		/// <summary>Decodes either alphabet, with or without padding and line breaks; bad input throws IllegalArgumentException.</summary>
		public static byte[] Decode (string str, Base64Flags flags)
		{
			var s = new string ((str ?? "").Where (c => !char.IsWhiteSpace (c)).ToArray ()).TrimEnd ('=').Replace ('-', '+').Replace ('_', '/');
			if (s.Length % 4 == 1)
				throw new Java.Lang.IllegalArgumentException ("bad base-64");
			s = s.PadRight (s.Length + (4 - s.Length % 4) % 4, '=');
			try { return Convert.FromBase64String (s); } catch (FormatException) { throw new Java.Lang.IllegalArgumentException ("bad base-64"); }
		}
	}
}
