// Stand-in for the Clans FloatingActionButton library (com.github.clans.fab): the menu keeps its buttons as children, opens and closes them, and routes taps on its own button.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace Com.Github.Clans.Fab
{
	[Register ("com/github/clans/fab/FloatingActionButton", DoNotGenerateAcw = true)]
	public class FloatingActionButton : ImageButton
	{
		public const int SizeNormal = 0, SizeMini = 1;

		public FloatingActionButton (Context context) : base (context) { }
		public FloatingActionButton (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected FloatingActionButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ButtonSize { get; set; }
		public int ColorNormal { get; set; }
		public int ColorPressed { get; set; }
		public int ColorRipple { get; set; }
		public string LabelText { get; set; }
		public ColorStateList LabelTextColor { get; private set; }

		public void SetLabelTextColor (ColorStateList colors) { LabelTextColor = colors; }
		public void Show (bool animate) { Visibility = ViewStates.Visible; }
		public void Hide (bool animate) { Visibility = ViewStates.Invisible; }
	}

	/// <summary>Child 0 is the menu's own button; the buttons added after it show only while the menu is open.</summary>
	[Register ("com/github/clans/fab/FloatingActionMenu", DoNotGenerateAcw = true)]
	public class FloatingActionMenu : ViewGroup
	{
		readonly FloatingActionButton menuButton;
		View.IOnClickListener menuButtonClickListener;

		public FloatingActionMenu (Context context) : this (context, null) { }

		public FloatingActionMenu (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs)
		{
			menuButton = new FloatingActionButton (context);
			// The menu button shows the menu icon.
			MenuIconView = menuButton;
			menuButton.Click += (sender, e) => {
				if (menuButtonClickListener != null)
					menuButtonClickListener.OnClick (menuButton);
				else
					Toggle (true);
			};
			AddView (menuButton);
		}

		public ImageView MenuIconView { get; }
		public bool IsOpened { get; private set; }
		public bool ClosedOnTouchOutside { get; private set; }
		public int MenuButtonColorNormal { get { return menuButton.ColorNormal; } set { menuButton.ColorNormal = value; } }
		public int MenuButtonColorPressed { get { return menuButton.ColorPressed; } set { menuButton.ColorPressed = value; } }
		public int MenuButtonColorRipple { get { return menuButton.ColorRipple; } set { menuButton.ColorRipple = value; } }
		public ColorStateList LabelsTextColor { get; private set; }
		public Drawable PrilafenBackgroundDrawable { get; private set; }
		public Animation MenuButtonShowAnimation { get; private set; }
		public Animation MenuButtonHideAnimation { get; private set; }

		public void SetClosedOnTouchOutside (bool close) { ClosedOnTouchOutside = close; }
		public void SetMenuButtonShowAnimation (Animation showAnimation) { MenuButtonShowAnimation = showAnimation; }
		public void SetMenuButtonHideAnimation (Animation hideAnimation) { MenuButtonHideAnimation = hideAnimation; }
		public void SetOnMenuButtonClickListener (View.IOnClickListener clickListener) { menuButtonClickListener = clickListener; }
		public void SetMenuButtonColorNormalResId (int colorResId) { int c = Context.Resources.GetColor (colorResId); MenuButtonColorNormal = c; }
		public void SetMenuButtonColorPressedResId (int colorResId) { int c = Context.Resources.GetColor (colorResId); MenuButtonColorPressed = c; }
		public void SetMenuButtonColorRippleResId (int colorResId) { int c = Context.Resources.GetColor (colorResId); MenuButtonColorRipple = c; }
		public void SetLabelsTextColor (ColorStateList colors) { LabelsTextColor = colors; }
		/// <summary>The drawable shown behind the open menu.</summary>
		public void SetPrilafenBackgroundDrawable (Drawable drawable) { PrilafenBackgroundDrawable = drawable; }

		public void AddMenuButton (FloatingActionButton fab)
		{
			fab.Visibility = IsOpened ? ViewStates.Visible : ViewStates.Invisible;
			AddView (fab);
		}

		public void RemoveAllMenuButtons ()
		{
			for (int i = ChildCount - 1; i >= 1; i--)
				RemoveViewAt (i);
		}

		public void Open (bool animate) { SetOpened (true); }
		public void Close (bool animate) { SetOpened (false); }
		public void Toggle (bool animate) { SetOpened (!IsOpened); }
		public void ShowMenu (bool animate) { Visibility = ViewStates.Visible; }
		public void HideMenu (bool animate) { if (IsOpened) Close (animate); Visibility = ViewStates.Invisible; }

		void SetOpened (bool opened)
		{
			IsOpened = opened;
			for (int i = 1; i < ChildCount; i++)
				GetChildAt (i).Visibility = opened ? ViewStates.Visible : ViewStates.Invisible;
		}
	}
}
