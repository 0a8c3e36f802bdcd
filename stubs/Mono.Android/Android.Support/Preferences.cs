// Stand-in for the Android host: the support library's preferences (android.support.v7.preference).
// A preference screen is read from its XML file; its fragment shows one row per preference (title,
// summary, switch) and a tap on an enabled row toggles a switch and reaches OnPreferenceTreeClick. Switch
// values persist under their keys in the default shared preferences.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Preferences
{
	[Register ("android/support/v7/preference/Preference", DoNotGenerateAcw = true)]
	public class Preference : Java.Lang.Object
	{
		public Preference (Context context) { Context = context; }
		public Preference (Context context, Android.Util.IAttributeSet attrs) : this (context)
		{
			if (attrs == null)
				return;
			Key = attrs.GetAttributeValue (null, "key");
			TitleFormatted = ResourceTable.Text (Context.Resources, attrs.GetAttributeValue (null, "title"));
			SummaryFormatted = ResourceTable.Text (Context.Resources, attrs.GetAttributeValue (null, "summary"));
		}
		public Preference (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		protected Preference (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context { get; }
		public string Key { get; set; }
		public string TitleFormatted { get; set; }
		public string SummaryFormatted { get; set; }
		public string Title { get { return TitleFormatted; } set { TitleFormatted = value; } }
		public string Summary { get { return SummaryFormatted; } set { SummaryFormatted = value; } }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public int Order { get; set; }
		public PreferenceGroup Parent { get; internal set; }

		public event EventHandler<PreferenceClickEventArgs> PreferenceClick;
		public event EventHandler<PreferenceChangeEventArgs> PreferenceChange;

		public virtual void OnBindViewHolder (PreferenceViewHolder holder) { }

		/// <summary>The fragment shows the preference's row again.</summary>
		internal void NotifyChanged ()
		{
			var root = this;
			while (root.Parent != null)
				root = root.Parent;
			(root as PreferenceScreen)?.RowsChanged?.Invoke ();
		}

		/// <summary>What a tap on the preference's row does before the fragment hears of it.</summary>
		protected internal virtual void OnClick () { }

		internal bool Clicked ()
		{
			var h = PreferenceClick;
			if (h == null)
				return false;
			var e = new PreferenceClickEventArgs (true, this);
			h (this, e);
			return e.Handled;
		}

		protected bool CallChangeListener (Java.Lang.Object newValue)
		{
			var h = PreferenceChange;
			if (h == null)
				return true;
			var e = new PreferenceChangeEventArgs (true, this, newValue);
			h (this, e);
			return e.Handled;
		}

		/// <summary>The row the fragment shows: the OS's title, summary and widget frame views; the host names it by the key.</summary>
		internal virtual Android.Views.View CreateRow ()
		{
			var row = new LinearLayout (Context) { IdName = Key };
			row.AddView (new TextView (Context) { Id = Android.Resource.Id.Title, IdName = "Title", Text = Title });
			row.AddView (new TextView (Context) { Id = Android.Resource.Id.Summary, IdName = "Summary", Text = Summary ?? "" });
			row.AddView (new LinearLayout (Context) { Id = Android.Resource.Id.WidgetFrame, IdName = "WidgetFrame" });
			row.Visibility = Visible ? ViewStates.Visible : ViewStates.Gone;
			row.Enabled = Enabled;
			return row;
		}

		public class PreferenceClickEventArgs : EventArgs
		{
			public PreferenceClickEventArgs (bool handled, Preference preference) { Handled = handled; Preference = preference; }
			public bool Handled { get; set; }
			public Preference Preference { get; }
		}

		public class PreferenceChangeEventArgs : EventArgs
		{
			public PreferenceChangeEventArgs (bool handled, Preference preference, Java.Lang.Object newValue) { Handled = handled; Preference = preference; NewValue = newValue; }
			public bool Handled { get; set; }
			public Preference Preference { get; }
			public Java.Lang.Object NewValue { get; }
		}
	}

	[Register ("android/support/v7/preference/TwoStatePreference", DoNotGenerateAcw = true)]
	public abstract class TwoStatePreference : Preference
	{
		bool isChecked;
		protected TwoStatePreference (Context context) : base (context) { }
		protected TwoStatePreference (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }

		/// <summary>Checked persists under the preference's key.</summary>
		public bool Checked {
			get { return Key == null ? isChecked : Android.Preferences.PreferenceManager.GetDefaultSharedPreferences (Context).GetBoolean (Key, isChecked); }
			set {
				isChecked = value;
				if (Key != null)
					Android.Preferences.PreferenceManager.GetDefaultSharedPreferences (Context).Edit ().PutBoolean (Key, value).Apply ();
				NotifyChanged ();
			}
		}

		protected internal override void OnClick ()
		{
			var value = !Checked;
			if (CallChangeListener (new Java.Lang.Boolean (value)))
				Checked = value;
		}

		internal override Android.Views.View CreateRow ()
		{
			var row = base.CreateRow ();
			var frame = (ViewGroup) row.FindViewById (Android.Resource.Id.WidgetFrame);
			frame.AddView (new Android.Support.V7.Widget.SwitchCompat (Context) { Checked = Checked });
			return row;
		}
	}

	[Register ("android/support/v7/preference/SwitchPreferenceCompat", DoNotGenerateAcw = true)]
	public class SwitchPreferenceCompat : TwoStatePreference
	{
		public SwitchPreferenceCompat (Context context) : base (context) { }
		public SwitchPreferenceCompat (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public SwitchPreferenceCompat (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
	}

	[Register ("android/support/v7/preference/PreferenceGroup", DoNotGenerateAcw = true)]
	public abstract class PreferenceGroup : Preference
	{
		readonly List<Preference> children = new List<Preference> ();
		protected PreferenceGroup (Context context) : base (context) { }
		protected PreferenceGroup (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }

		public bool AddPreference (Preference preference) { if (!children.Contains (preference)) children.Add (preference); preference.Parent = this; return true; }
		public bool RemovePreference (Preference preference) { preference.Parent = null; return children.Remove (preference); }

		public Preference FindPreference (string key)
		{
			if (Key == key)
				return this;
			foreach (var p in children) {
				if (p.Key == key)
					return p;
				if (p is PreferenceGroup g && g.FindPreference (key) is Preference found)
					return found;
			}
			return null;
		}

		internal IEnumerable<Preference> All ()
		{
			foreach (var p in children) {
				yield return p;
				if (p is PreferenceGroup g)
					foreach (var c in g.All ())
						yield return c;
			}
		}
	}

	[Register ("android/support/v7/preference/PreferenceCategory", DoNotGenerateAcw = true)]
	public class PreferenceCategory : PreferenceGroup
	{
		public PreferenceCategory (Context context) : base (context) { }
		public PreferenceCategory (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public PreferenceCategory (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
	}

	[Register ("android/support/v7/preference/PreferenceScreen", DoNotGenerateAcw = true)]
	public sealed class PreferenceScreen : PreferenceGroup
	{
		public PreferenceScreen (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		internal Action RowsChanged;
	}

	[Register ("android/support/v7/preference/PreferenceViewHolder", DoNotGenerateAcw = true)]
	public class PreferenceViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
	{
		internal PreferenceViewHolder (Android.Views.View itemView) : base (itemView) { }
		public Android.Views.View FindViewById (int id) { return ItemView.FindViewById (id); }
	}

	[Register ("android/support/v7/preference/PreferenceFragmentCompat", DoNotGenerateAcw = true)]
	public abstract class PreferenceFragmentCompat : Android.Support.V4.App.Fragment
	{
		Android.Support.V7.Widget.RecyclerView list;

		public PreferenceScreen PreferenceScreen { get; set; }
		public abstract void OnCreatePreferences (Bundle savedInstanceState, string rootKey);
		public virtual bool OnPreferenceTreeClick (Preference preference) { return false; }
		public Preference FindPreference (string key) { return PreferenceScreen == null ? null : PreferenceScreen.FindPreference (key); }

		/// <summary>Reads the preference XML: each element becomes its preference class.</summary>
		public void AddPreferencesFromResource (int preferencesResId)
		{
			var entry = ResourceTable.Find (preferencesResId);
			var doc = ResourceTable.Open (entry.Assembly, (entry.Kind == "Layout" ? "layout/" : "xml/") + entry.Name + ".xml");
			if (doc == null)
				throw new Resources.NotFoundException (entry.Kind + "/" + entry.Name);
			var root = Create (doc.Root) as PreferenceScreen ?? new PreferenceScreen (Activity, null);
			if (PreferenceScreen == null)
				PreferenceScreen = root;
			else
				foreach (var p in root.All ().Where (p => p.Parent == root).ToList ())
					PreferenceScreen.AddPreference (p);
		}

		Preference Create (XElement e)
		{
			var attrs = new ElementAttributes (e);
			Type type = null;
			var tag = e.Name.LocalName;
			if (!tag.Contains ("."))
				type = typeof (Preference).Assembly.GetType ("Android.Support.V7.Preferences." + tag);
			else
				foreach (var a in AppDomain.CurrentDomain.GetAssemblies ())
					type = type ?? a.GetType (tag);
			if (type == null)
				throw new InflateException ("Error inflating class " + tag);
			var p = (Preference) Activator.CreateInstance (type, Activity, attrs);
			if (p is PreferenceGroup g)
				foreach (var c in e.Elements ())
					g.AddPreference (Create (c));
			return p;
		}

		public override Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			OnCreatePreferences (savedInstanceState, null);
			list = new Android.Support.V7.Widget.RecyclerView (Activity);
			list.SetAdapter (new RowAdapter (this));
			if (PreferenceScreen != null)
				PreferenceScreen.RowsChanged = () => list.GetAdapter ().NotifyDataSetChanged ();
			return list;
		}

		/// <summary>A tap on a preference's row, as the user would make it.</summary>
		public void Click (Preference preference)
		{
			if (!preference.Enabled)
				return;
			preference.OnClick ();
			if (!preference.Clicked ())
				OnPreferenceTreeClick (preference);
			if (list != null)
				list.GetAdapter ().NotifyDataSetChanged ();
		}

		sealed class RowAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
		{
			readonly PreferenceFragmentCompat fragment;
			List<Preference> rows;
			public RowAdapter (PreferenceFragmentCompat fragment) { this.fragment = fragment; }
			List<Preference> Rows { get { return rows = fragment.PreferenceScreen == null ? new List<Preference> () : fragment.PreferenceScreen.All ().ToList (); } }
			public override int ItemCount { get { return Rows.Count; } }
			public override int GetItemViewType (int position) { return position; }
			public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType)
			{
				var p = rows [viewType];
				var row = p.CreateRow ();
				row.Click += (s, e) => fragment.Click (p);
				return new PreferenceViewHolder (row);
			}
			public override void OnBindViewHolder (Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position) { rows [position].OnBindViewHolder ((PreferenceViewHolder) holder); }
		}

		sealed class ElementAttributes : Java.Lang.Object, Android.Util.IAttributeSet
		{
			readonly XAttribute[] attributes;
			public ElementAttributes (XElement e) { attributes = e.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToArray (); }
			public int AttributeCount { get { return attributes.Length; } }
			public string GetAttributeName (int index) { return attributes [index].Name.LocalName; }
			public string GetAttributeValue (int index) { return attributes [index].Value; }
			public string GetAttributeValue (string namespaceUri, string name) { var a = attributes.FirstOrDefault (x => x.Name.LocalName == name); return a == null ? null : a.Value; }
		}
	}
}

namespace Java.Lang
{
	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object
	{
		public Boolean (bool value) { Value = value; }
		public bool Value { get; }
		public override string ToString () { return Value ? "true" : "false"; }
	}
}
