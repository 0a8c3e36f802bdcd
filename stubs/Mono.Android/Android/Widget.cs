// Stand-in for the Android host: android.widget. Widgets keep their state (text, checked state,
// progress, adapters, items) and raise their events when the host taps or types into them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	public enum ToastLength { Short = 0, Long = 1 }

	[Register ("android/widget/Toast", DoNotGenerateAcw = true)]
	public class Toast : Java.Lang.Object
	{
		readonly string text;
		Toast (string text) { this.text = text; }
		public static Toast MakeText (Context context, string text, ToastLength duration) { return new Toast (text); }
		public static Toast MakeText (Context context, Java.Lang.ICharSequence text, ToastLength duration) { return new Toast (text == null ? null : text.ToString ()); }
		public static Toast MakeText (Context context, int resId, ToastLength duration) { return new Toast (context.GetString (resId)); }
		public void Show () { Android.Runtime.Host.Record ("toast: " + text); }
	}

	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : View
	{
		string text = "";
		// The spanned text last set, kept with its spans until plain text replaces it.
		Android.Text.ISpanned spanned;

		public TextView (Context context) : base (context) { }
		public TextView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public TextView (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Text {
			get { return text; }
			set { Replace (value, null); }
		}

		void Replace (string value, Android.Text.ISpanned formatted)
		{
			var before = text;
			text = value ?? "";
			spanned = formatted;
			OnTextChanged (new Java.Lang.String (text), 0, before.Length, text.Length);
			var h = TextChanged;
			if (h != null) h (this, new Android.Text.TextChangedEventArgs (text, 0, before.Length, text.Length));
			var a = AfterTextChanged;
			if (a != null) a (this, new Android.Text.AfterTextChangedEventArgs (null));
		}

		public Java.Lang.ICharSequence TextFormatted {
			get { return spanned ?? (Java.Lang.ICharSequence) new Java.Lang.String (text); }
			set { Replace (value == null ? null : value.ToString (), value is Android.Text.ISpanned s ? new Android.Text.SpannableStringBuilder (s) : null); }
		}
		public string Hint { get; set; }
		public int CurrentTextColor { get; private set; } = Color.Black;
		public float TextSize { get; set; } = 14f;
		public Typeface Typeface { get; set; }
		public GravityFlags Gravity { get; set; }
		public int MaxLines { get; private set; } = int.MaxValue;
		public Android.Text.TextUtils.TruncateAt Ellipsize { get; set; }
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public Android.Text.InputTypes InputType { get; set; }
		public int Length () { return text.Length; }

		public void SetText (Java.Lang.ICharSequence value, BufferType type) { TextFormatted = value; }
		public void SetText (int resid) { Text = Context.GetString (resid); }
		public void SetTextColor (Color color) { CurrentTextColor = color; }
		public void SetHintTextColor (Color color) { }
		public Android.Text.TextPaint Paint { get; } = new Android.Text.TextPaint ();
		public int TotalPaddingLeft { get { return PaddingLeft; } }
		public int TotalPaddingTop { get { return PaddingTop; } }
		public new Android.Text.Layout Layout { get { return new Android.Text.Layout (text); } }
		public void SetTextSize (Android.Util.ComplexUnitType unit, float size) { TextSize = size; }
		public void SetMaxLines (int maxLines) { MaxLines = maxLines; }
		public void SetTypeface (Typeface tf, TypefaceStyle style) { Typeface = tf; }

		protected virtual void OnTextChanged (Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter) { }
		public virtual bool OnTextContextMenuItem (int id) { return false; }

		public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
		public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;
		public event EventHandler<EditorActionEventArgs> EditorAction;

		/// <summary>The keyboard's action key (send, search, done) pressed in this field.</summary>
		public bool OnEditorAction (Android.Views.InputMethods.ImeAction action)
		{
			var h = EditorAction;
			if (h == null)
				return false;
			var e = new EditorActionEventArgs (true, action, null);
			h (this, e);
			return e.Handled;
		}

		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
			public bool Handled { get; set; }
			public Android.Views.InputMethods.ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}
	}

	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public partial class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		public EditText (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public EditText (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int SelectionStart { get; private set; }
		public int SelectionEnd { get; private set; }
		public void SetSelection (int index) { SelectionStart = SelectionEnd = Math.Min (index, Length ()); }
		public void SetSelection (int start, int stop) { SelectionStart = start; SelectionEnd = stop; }
	}

	[Register ("android/widget/Button", DoNotGenerateAcw = true)]
	public class Button : TextView
	{
		public Button (Context context) : base (context) { }
		public Button (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/CompoundButton", DoNotGenerateAcw = true)]
	public abstract class CompoundButton : Button
	{
		bool isChecked;
		protected CompoundButton (Context context) : base (context) { }
		protected CompoundButton (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public bool Checked {
			get { return isChecked; }
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				var h = CheckedChange;
				if (h != null) h (this, new CheckedChangeEventArgs (value));
			}
		}

		public void Toggle () { Checked = !Checked; }
		public void SetOnCheckedChangeListener (IOnCheckedChangeListener listener) { CheckedChange += (s, e) => listener.OnCheckedChanged (this, e.IsChecked); }
		public interface IOnCheckedChangeListener : IJavaObject { void OnCheckedChanged (CompoundButton buttonView, bool isChecked); }
		public override bool PerformClick () { Toggle (); return base.PerformClick (); }
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	[Register ("android/widget/CheckBox", DoNotGenerateAcw = true)]
	public class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
		public CheckBox (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}

	[Register ("android/widget/RadioButton", DoNotGenerateAcw = true)]
	public class RadioButton : CompoundButton
	{
		public RadioButton (Context context) : base (context) { }
		public RadioButton (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}

	[Register ("android/widget/Switch", DoNotGenerateAcw = true)]
	public class Switch : CompoundButton
	{
		public Switch (Context context) : base (context) { }
		public Switch (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public ImageView (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Drawable Drawable { get; private set; }
		public ColorFilter ColorFilter { get; private set; }
		public bool ClipToOutline { get; set; }
		public void SetImageDrawable (Drawable drawable) { Drawable = drawable; }
		public void SetImageBitmap (Bitmap bm) { Drawable = bm == null ? null : new BitmapDrawable (Context.Resources, bm); }
		public void SetImageResource (int resId) { Drawable = resId == 0 ? null : Context.Resources.GetDrawable (resId); }
		public void SetScaleType (ScaleType scaleType) { }
		public void SetColorFilter (Color color, PorterDuff.Mode mode) { ColorFilter = new PorterDuffColorFilter (color, mode); }
		public void SetColorFilter (ColorFilter cf) { ColorFilter = cf; }
		public void ClearColorFilter () { ColorFilter = null; }

		[Register ("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
		public sealed class ScaleType : Java.Lang.Enum
		{
			ScaleType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
			public static readonly ScaleType CenterCrop = new ScaleType (), CenterInside = new ScaleType (), FitCenter = new ScaleType (), FitXy = new ScaleType (), Center = new ScaleType (), Matrix = new ScaleType ();
		}
	}

	[Register ("android/widget/ImageButton", DoNotGenerateAcw = true)]
	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { }
		public ImageButton (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected ImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/ProgressBar", DoNotGenerateAcw = true)]
	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context) { }
		public ProgressBar (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public ProgressBar (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected ProgressBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int Progress { get; set; }
		public int Max { get; set; } = 100;
		public bool Indeterminate { get; set; }
		public Drawable IndeterminateDrawable { get; set; }
	}

	[Register ("android/widget/SeekBar", DoNotGenerateAcw = true)]
	public class SeekBar : ProgressBar
	{
		IOnSeekBarChangeListener listener;
		public SeekBar (Context context) : base (context) { }
		public SeekBar (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public void SetOnSeekBarChangeListener (IOnSeekBarChangeListener l) { listener = l; }

		public interface IOnSeekBarChangeListener : IJavaObject
		{
			void OnProgressChanged (SeekBar seekBar, int progress, bool fromUser);
			void OnStartTrackingTouch (SeekBar seekBar);
			void OnStopTrackingTouch (SeekBar seekBar);
		}
	}

	public enum Orientation { Horizontal = 0, Vertical = 1 }

	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Orientation Orientation { get; set; }
		public GravityFlags Gravity { get; private set; }
		public void SetGravity (GravityFlags gravity) { Gravity = gravity; }
		internal override ViewGroup.LayoutParams NewLayoutParams (int width, int height) { return new LayoutParams (width, height); }

		[Register ("android/widget/LinearLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, float weight) : base (width, height) { Weight = weight; }
			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
	}

	public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignBaseline = 4, AlignLeft = 5, AlignTop = 6, AlignRight = 7, AlignBottom = 8, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15 }

	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public RelativeLayout (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		internal override ViewGroup.LayoutParams NewLayoutParams (int width, int height) { return new LayoutParams (width, height); }

		[Register ("android/widget/RelativeLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int> ();
			public LayoutParams (int width, int height) : base (width, height) { }
			public void AddRule (LayoutRules verb) { rules [verb] = -1; }
			public void AddRule (LayoutRules verb, int subject) { rules [verb] = subject; }
		}
	}

	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public partial class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		internal override ViewGroup.LayoutParams NewLayoutParams (int width, int height) { return new LayoutParams (width, height); }

		[Register ("android/widget/FrameLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public GravityFlags Gravity { get; set; }
		}
	}

	[Register ("android/widget/ScrollView", DoNotGenerateAcw = true)]
	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public void FullScroll (FocusSearchDirection direction) { }
	}

	public enum FocusSearchDirection { Up = 33, Down = 130, Left = 17, Right = 66 }

	public interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter { }

	[Register ("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		internal event EventHandler Changed;
		protected BaseAdapter () { }
		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public virtual int ViewTypeCount { get { return 1; } }
		public virtual int GetItemViewType (int position) { return 0; }
		public virtual bool IsEnabled (int position) { return true; }
		public virtual bool AreAllItemsEnabled () { return true; }
		public virtual void NotifyDataSetChanged () { var h = Changed; if (h != null) h (this, EventArgs.Empty); }
		public virtual void NotifyDataSetInvalidated () { NotifyDataSetChanged (); }
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		protected BaseAdapter () { }
		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract T this [int position] { get; }
		public override Java.Lang.Object GetItem (int position) { return this [position] as Java.Lang.Object; }
	}

	[Register ("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
	public class ArrayAdapter : BaseAdapter
	{
		internal readonly List<object> Items;
		readonly int resource;
		readonly Context context;
		public ArrayAdapter (Context context, int textViewResourceId, System.Collections.IEnumerable objects) { this.context = context; resource = textViewResourceId; Items = objects.Cast<object> ().ToList (); }
		public override int Count { get { return Items.Count; } }
		public override Java.Lang.Object GetItem (int position) { return Items [position] as Java.Lang.Object ?? new Java.Lang.String (Convert.ToString (Items [position])); }
		public override long GetItemId (int position) { return position; }
		public void Clear () { Items.Clear (); NotifyDataSetChanged (); }
		public void SetDropDownViewResource (int resource) { }
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var view = convertView as TextView ?? (LayoutInflater.From (context).Inflate (resource, parent, false) as TextView) ?? new TextView (context);
			view.Text = Convert.ToString (Items [position]);
			return view;
		}
	}

	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects) : base (context, textViewResourceId, objects) { }
		public ArrayAdapter (Context context, int textViewResourceId, T[] objects) : base (context, textViewResourceId, objects) { }
		public new T GetItem (int position) { return (T) Items [position]; }
		public void Add (T item) { Items.Add (item); NotifyDataSetChanged (); }
	}

	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<ItemClickEventArgs> ItemClick;
		public interface IOnItemClickListener : IJavaObject { void OnItemClick (AdapterView parent, View view, int position, long id); }
		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		public bool PerformItemClick (View view, int position, long id)
		{
			var h = ItemClick;
			if (h == null)
				return false;
			h (this, new ItemClickEventArgs (this, view, position, id));
			return true;
		}

		public bool PerformItemLongClick (View view, int position, long id)
		{
			var h = ItemLongClick;
			if (h == null)
				return false;
			var e = new ItemLongClickEventArgs (true, this, view, position, id);
			h (this, e);
			return e.Handled;
		}

		protected void OnItemSelected (View view, int position, long id)
		{
			var h = ItemSelected;
			if (h != null) h (this, new ItemSelectedEventArgs (this, view, position, id));
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class ItemLongClickEventArgs : ItemClickEventArgs
		{
			public ItemLongClickEventArgs (bool handled, AdapterView parent, View view, int position, long id) : base (parent, view, position, id) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public class ItemSelectedEventArgs : ItemClickEventArgs
		{
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id) : base (parent, view, position, id) { }
		}
	}

	/// <summary>A list that shows one child view per adapter item, rebuilt when the adapter changes.</summary>
	[Register ("android/widget/AbsListView", DoNotGenerateAcw = true)]
	public abstract class AbsListView : AdapterView
	{
		IListAdapter adapter;
		protected AbsListView (Context context) : base (context) { }
		protected AbsListView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected AbsListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual IListAdapter Adapter {
			get { return adapter; }
			set {
				if (adapter is BaseAdapter old) old.Changed -= Refresh;
				adapter = value;
				if (adapter is BaseAdapter b) b.Changed += Refresh;
				// As on a phone, a new adapter gets none of the rows the list had.
				RemoveAllViews ();
				types.Clear ();
				Refresh (this, EventArgs.Empty);
			}
		}

		public void SetAdapter (IListAdapter value) { Adapter = value; }
		public int Count { get { return adapter == null ? 0 : adapter.Count; } }
		public int FirstVisiblePosition { get { return 0; } }
		public bool StackFromBottom { get; set; }
		public Drawable Divider { get; set; }
		public int DividerHeight { get; set; }
		public void InvalidateViews () { Refresh (this, EventArgs.Empty); }
		public event EventHandler<ScrollEventArgs> Scroll;

		// A screen shows this many rows, from the one scrolled to (the last screen's first at most);
		// every row stays a child, the first child row 0.
		const int ScreenRows = 10;

		/// <summary>Scrolls to the row, and the list tells its scroll to its event and its listener.</summary>
		public void SetSelection (int position)
		{
			var first = Math.Max (0, Math.Min (position, Count - ScreenRows));
			var visible = Math.Min (ScreenRows, Count - first);
			var h = Scroll;
			if (h != null) h (this, new ScrollEventArgs (this, first, visible, Count));
			if (scrollListener != null) scrollListener.OnScroll (this, first, visible, Count);
		}
		public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;
		IOnScrollListener scrollListener;
		public void SetOnScrollListener (IOnScrollListener l) { scrollListener = l; }

		List<int> types = new List<int> ();

		void Refresh (object sender, EventArgs e)
		{
			var old = Enumerable.Range (0, ChildCount).Select (GetChildAt).ToList ();
			var oldTypes = types;
			types = new List<int> ();
			RemoveAllViews ();
			if (adapter == null)
				return;
			for (int i = 0; i < adapter.Count; i++) {
				// As on a phone, a row is handed back only a view of its own type.
				types.Add (adapter is BaseAdapter typed ? typed.GetItemViewType (i) : 0);
				var view = adapter.GetView (i, i < old.Count && i < oldTypes.Count && oldTypes [i] == types [i] ? old [i] : null, this);
				if (view.Parent is ViewGroup p)
					p.RemoveView (view);
				AddView (view);
			}
		}

		public interface IOnScrollListener : IJavaObject
		{
			void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
			void OnScrollStateChanged (AbsListView view, ScrollState scrollState);
		}

		public class ScrollEventArgs : EventArgs
		{
			public ScrollEventArgs (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount) { View = view; FirstVisibleItem = firstVisibleItem; VisibleItemCount = visibleItemCount; TotalItemCount = totalItemCount; }
			public AbsListView View { get; }
			public int FirstVisibleItem { get; }
			public int VisibleItemCount { get; }
			public int TotalItemCount { get; }
		}

		public class ScrollStateChangedEventArgs : EventArgs
		{
			public AbsListView View { get; }
			public ScrollState ScrollState { get; }
		}
	}

	public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

	[Register ("android/widget/ListView", DoNotGenerateAcw = true)]
	public class ListView : AbsListView
	{
		public ListView (Context context) : base (context) { }
		public ListView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected ListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public void SetSelectionAfterHeaderView () { }
	}

	[Register ("android/widget/GridView", DoNotGenerateAcw = true)]
	public class GridView : AbsListView
	{
		public GridView (Context context) : base (context) { }
		public GridView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected GridView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Text
{
	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs (IEditable editable) { Editable = editable; }
		public IEditable Editable { get; }
	}

	public interface IEditable : Java.Lang.ICharSequence
	{
		IEditable Insert (int where, Java.Lang.ICharSequence text);
		IEditable Replace (int st, int en, Java.Lang.ICharSequence text);
	}

	[Flags]
	public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, TextFlagMultiLine = 131072, TextFlagCapSentences = 16384, TextVariationPassword = 128 }

	public static partial class TextUtils
	{
		public static bool IsEmpty (string str) { return string.IsNullOrEmpty (str); }
		public enum TruncateAt { Start = 0, Middle = 1, End = 2, Marquee = 3 }
	}
}

namespace Android.Text.Method
{
	public interface IMovementMethod : IJavaObject { }
}

namespace Android.Views.InputMethods
{
	public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7 }
}

namespace Android.Graphics
{
	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

	[Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public class Typeface : Java.Lang.Object
	{
		Typeface (string family, TypefaceStyle style) { Family = family; Style = style; }
		public string Family { get; }
		public TypefaceStyle Style { get; }
		public static Typeface Default { get; } = new Typeface ("sans-serif", TypefaceStyle.Normal);
		public static Typeface DefaultFromStyle (TypefaceStyle style) { return new Typeface ("sans-serif", style); }
		public static Typeface Create (string familyName, TypefaceStyle style) { return new Typeface (familyName, style); }
		public static Typeface Create (Typeface family, TypefaceStyle style) { return new Typeface (family == null ? "sans-serif" : family.Family, style); }
		public static Typeface CreateFromAsset (Android.Content.Res.AssetManager mgr, string path) { return new Typeface (path, TypefaceStyle.Normal); }
	}

	public static class PorterDuff
	{
		public enum Mode { Clear = 0, Src = 1, Dst = 2, SrcOver = 3, DstOver = 4, SrcIn = 5, DstIn = 6, SrcOut = 7, DstOut = 8, SrcAtop = 9, DstAtop = 10, Xor = 11, Darken = 16, Lighten = 17, Multiply = 13, Screen = 14, Add = 12, Overlay = 15 }
	}

	[Register ("android/graphics/PorterDuffColorFilter", DoNotGenerateAcw = true)]
	public class PorterDuffColorFilter : ColorFilter
	{
		public PorterDuffColorFilter (Color color, PorterDuff.Mode mode) { Color = color; Mode = mode; }
		public Color Color { get; }
		public PorterDuff.Mode Mode { get; }
	}
}

namespace Android.Content.Res
{
	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager ();
		/// <summary>The app package's assets: the files packaged beside the app.</summary>
		public Stream Open (string fileName) { return File.OpenRead (Path.Combine (AppContext.BaseDirectory, fileName)); }
	}
}

namespace Android.Views
{
	public enum Keycode { Back = 4, Del = 67, Enter = 66, Menu = 82 }
	public enum KeyEventActions { Down = 0, Up = 1 }

	[Register ("android/view/KeyEvent", DoNotGenerateAcw = true)]
	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
	}
}
