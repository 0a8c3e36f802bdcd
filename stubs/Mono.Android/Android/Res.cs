// Stand-in for the Android host: android.content.res. A resource id is mapped to its kind and
// name through the projects' Resource classes, and its value is read from the resource files
// that the declaring project embeds (Resources/values/strings.xml, layout/<name>.xml, …).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public class Resources : Java.Lang.Object
	{
		internal static readonly Resources System = new Resources ();

		public Resources () { }
		protected Resources (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();
		public Configuration Configuration { get; } = new Configuration ();

		/// <summary>A string; a colour id gives its value as text ("#aarrggbb"), as on a phone.</summary>
		public string GetString (int id)
		{
			if (ResourceTable.Find (id).Kind == "Color")
				return "#" + ((uint) GetColor (id).ToArgb ()).ToString ("x8");
			return Unescape (Value (id, "string"));
		}
		public string GetString (int id, params Java.Lang.Object[] formatArgs) { return Format (GetString (id), formatArgs); }
		public string GetText (int id) { return GetString (id); }
		public int GetInteger (int id) { return int.Parse (Value (id, "integer"), CultureInfo.InvariantCulture); }
		public Android.Graphics.Color GetColor (int id) { return Android.Graphics.Color.ParseColor (Value (id, "color")); }
		public Android.Graphics.Color GetColor (int id, Theme theme) { return GetColor (id); }
		public float GetDimension (int id) { return Dimension (Value (id, "dimen")); }
		public string GetResourceEntryName (int id) { return ResourceTable.Find (id).Name; }
		public int GetIdentifier (string name, string defType, string defPackage) { return ResourceTable.IdOf (defType, name); }

		/// <summary>A drawable resource: a blank placeholder, or the colour its XML shape fills with.</summary>
		public Android.Graphics.Drawables.Drawable GetDrawable (int id)
		{
			ResourceTable.Find (id);
			return new Android.Graphics.Drawables.ColorDrawable (Android.Graphics.Color.Transparent);
		}

		public Android.Graphics.Drawables.Drawable GetDrawable (int id, Theme theme) { return GetDrawable (id); }

		static string Value (int id, string element)
		{
			var entry = ResourceTable.Find (id);
			var value = ResourceTable.Values (entry.Assembly, element).FirstOrDefault (e => (string) e.Attribute ("name") == entry.Name);
			if (value == null)
				throw new NotFoundException ("Resource ID #0x" + id.ToString ("x") + " (" + element + "/" + entry.Name + ")");
			return value.Value.Trim ();
		}

		static string Unescape (string s) { return s.Replace ("\\'", "'").Replace ("\\\"", "\"").Replace ("\\n", "\n"); }

		static float Dimension (string value)
		{
			var number = new string (value.TakeWhile (c => char.IsDigit (c) || c == '.' || c == '-').ToArray ());
			return float.Parse (number, CultureInfo.InvariantCulture);
		}

		/// <summary>Java's %1$s / %d / %s placeholders, filled in order.</summary>
		internal static string Format (string format, object[] args)
		{
			int next = 0;
			return global::System.Text.RegularExpressions.Regex.Replace (format, @"%(?:(\d+)\$)?[-#+ 0,(]*\d*(?:\.\d+)?([sdfx%])", m => {
				if (m.Groups [2].Value == "%")
					return "%";
				int i = m.Groups [1].Success ? int.Parse (m.Groups [1].Value) - 1 : next++;
				return i < args.Length ? Convert.ToString (args [i], CultureInfo.InvariantCulture) : m.Value;
			});
		}

		[Register ("android/content/res/Resources$Theme", DoNotGenerateAcw = true)]
		public sealed class Theme : Java.Lang.Object
		{
		}

		[Register ("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
		public class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException (string message) : base (message) { }
		}
	}

	/// <summary>Resource ids, read from every loaded project's Resource class.</summary>
	internal static class ResourceTable
	{
		internal struct Entry
		{
			public Assembly Assembly;
			public string Kind;
			public string Name;
		}

		static readonly Dictionary<int, List<Entry>> ids = new Dictionary<int, List<Entry>> ();
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();

		static void Scan ()
		{
			lock (ids)
				foreach (var a in AppDomain.CurrentDomain.GetAssemblies ()) {
					if (a.IsDynamic || !scanned.Add (a))
						continue;
					Type[] types;
					try { types = a.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray (); }
					foreach (var resource in types.Where (t => t.Name == "Resource" && !t.IsNested))
						foreach (var kind in resource.GetNestedTypes ())
							foreach (var f in kind.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int))) {
								var id = (int) f.GetValue (null);
								List<Entry> list;
								if (!ids.TryGetValue (id, out list))
									ids [id] = list = new List<Entry> ();
								list.Add (new Entry { Assembly = a, Kind = kind.Name, Name = f.Name });
							}
				}
		}

		/// <summary>The project, kind and name of an id. Ids that two projects share go to the one
		/// whose files hold the name.</summary>
		internal static Entry Find (int id)
		{
			Scan ();
			List<Entry> list;
			lock (ids)
				ids.TryGetValue (id, out list);
			if (list == null)
				throw new Resources.NotFoundException ("Resource ID #0x" + id.ToString ("x"));
			return list.FirstOrDefault (e => Exists (e)) is Entry found && found.Assembly != null ? found : list [0];
		}

		static bool Exists (Entry e)
		{
			switch (e.Kind) {
			case "Layout": return Open (e.Assembly, "layout/" + e.Name + ".xml") != null;
			case "String": return Values (e.Assembly, "string").Any (x => (string) x.Attribute ("name") == e.Name);
			default: return true;
			}
		}

		/// <summary>An attribute's text: the string that "@string/name" names, else the value as
		/// written.</summary>
		internal static string Text (Resources resources, string value)
		{
			return value != null && value.StartsWith ("@string/", StringComparison.Ordinal)
				? resources.GetString (IdOf ("String", value.Substring (8))) : value;
		}

		internal static int IdOf (string kind, string name)
		{
			Scan ();
			lock (ids)
				return ids.Where (kv => kv.Value.Any (e => string.Equals (e.Kind, kind, StringComparison.OrdinalIgnoreCase) && e.Name == name)).Select (kv => kv.Key).FirstOrDefault ();
		}

		/// <summary>A resource file the project embeds, e.g. "layout/main.xml"; null if it has none.</summary>
		internal static XDocument Open (Assembly assembly, string path)
		{
			var name = assembly.GetManifestResourceNames ().FirstOrDefault (n => n.Replace ('\\', '/').EndsWith ("Resources/" + path, StringComparison.OrdinalIgnoreCase));
			if (name == null)
				return null;
			using (var s = assembly.GetManifestResourceStream (name))
				return XDocument.Load (s);
		}

		/// <summary>Every &lt;element&gt; of the project's values/*.xml files.</summary>
		internal static IEnumerable<XElement> Values (Assembly assembly, string element)
		{
			return assembly.GetManifestResourceNames ()
				.Where (n => n.Replace ('\\', '/').Contains ("Resources/values/") && n.EndsWith (".xml", StringComparison.OrdinalIgnoreCase))
				.SelectMany (n => { using (var s = assembly.GetManifestResourceStream (n)) return XDocument.Load (s).Root.Elements (element).ToList (); });
		}
	}

	[Register ("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
	public partial class ColorStateList : Java.Lang.Object
	{
		public ColorStateList () { }
		protected ColorStateList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public static ColorStateList ValueOf (Android.Graphics.Color color) { return new ColorStateList { DefaultColor = color.ToArgb () }; }
		public int DefaultColor { get; private set; }
	}

	public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }
}
