/*
 * Maps an MMS charset number to a .NET Encoding by reflection over the class's own public static
 * fields. Each int field holds a charset number, and a string field named MIMENAME_ plus that
 * field's name holds the encoding name.
 */
using System.Linq;
using System.Text;

namespace Prilafen.Framework.Text.Android
{
	internal static class TextMmsCharsets
	{
		/// <summary>
		/// Example: 106 matches UTF_8, whose name field MIMENAME_UTF_8 gives utf-8. Zero, a number
		/// with no int field, or an int field without its name field falls back to UTF-8. A new
		/// charset needs both fields, public and static, named to match.
		/// </summary>
		public static Encoding GetEncoding(int charset)
		{
			if (charset == 0)
			{
				Utils.DebugPrint("No encoding for MmsCharset.");
				return Encoding.UTF8;
			}

			var i =
				typeof (TextMmsCharsets).GetFields()
					.Where(x => x.FieldType == typeof (int) && x.IsStatic);

			foreach (var k in i)
			{
				if ((int) k.GetValue(null) != charset)
					continue;

				var mimeName = k.Name;

				var e =
					typeof (TextMmsCharsets).GetFields()
						.Where(x => x.FieldType == typeof (string) && x.IsStatic);

				foreach (var v in e)
				{
					if (v.Name != "MIMENAME_" + mimeName)
						continue;

					Utils.DebugPrint("Encoding found for MmsCharset.");
					// A name the runtime does not support makes Encoding.GetEncoding throw, and
					// that is not caught here.
					return Encoding.GetEncoding((string) v.GetValue(null));
				}
			}

			Utils.DebugPrint("Encoding not found for MmsCharset. Assuming UTF-8");
			return Encoding.UTF8;
		}

		public static int US_ASCII = 3;
		public static int ISO_8859_1 = 4;
		public static int ISO_8859_2 = 5;
		public static int ISO_8859_3 = 6;
		public static int ISO_8859_4 = 7;
		public static int ISO_8859_5 = 8;
		public static int ISO_8859_6 = 9;
		public static int ISO_8859_7 = 10;
		public static int ISO_8859_8 = 11;
		public static int ISO_8859_9 = 12;
		public static int SHIFT_JIS = 17;
		public static int UTF_8 = 106;
		public static int BIG5 = 2026;
		public static int UCS2 = 1000;
		public static int UTF_16 = 1015;
		public static string MIMENAME_US_ASCII = "us-ascii";
		public static string MIMENAME_ISO_8859_1 = "iso-8859-1";
		public static string MIMENAME_ISO_8859_2 = "iso-8859-2";
		public static string MIMENAME_ISO_8859_3 = "iso-8859-3";
		public static string MIMENAME_ISO_8859_4 = "iso-8859-4";
		public static string MIMENAME_ISO_8859_5 = "iso-8859-5";
		public static string MIMENAME_ISO_8859_6 = "iso-8859-6";
		public static string MIMENAME_ISO_8859_7 = "iso-8859-7";
		public static string MIMENAME_ISO_8859_8 = "iso-8859-8";
		public static string MIMENAME_ISO_8859_9 = "iso-8859-9";
		public static string MIMENAME_SHIFT_JIS = "shift_JIS";
		public static string MIMENAME_UTF_8 = "utf-8";
		public static string MIMENAME_BIG5 = "big5";
		public static string MIMENAME_UCS2 = "iso-10646-ucs-2";
		public static string MIMENAME_UTF_16 = "utf-16";
	}
}
