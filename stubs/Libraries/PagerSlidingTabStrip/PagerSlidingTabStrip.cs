// Stand-in for the PagerSlidingTabStrip library (C# port of com.astuetz.PagerSlidingTabStrip): one tab per page of the pager, titled from its adapter; a tapped tab selects its page and the tab of the selected page is marked.
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

namespace PagerSlidingTabStrip
{
	[Register ("pagerslidingtabstrip/PagerSlidingTabStrip", DoNotGenerateAcw = true)]
	public class PagerSlidingTabStrip : HorizontalScrollView
	{
		readonly LinearLayout tabsContainer;
		ViewPager pager;

		public PagerSlidingTabStrip (Context context) : this (context, null) { }

		public PagerSlidingTabStrip (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs)
		{
			tabsContainer = new LinearLayout (context) { Orientation = Orientation.Horizontal };
			AddView (tabsContainer);
		}

		public int TabColor { get; set; }
		public int IndicatorColor { get; set; }
		public int TextColor { get; set; }

		public void SetViewPager (ViewPager pager)
		{
			if (pager.Adapter == null)
				throw new Java.Lang.IllegalStateException ("ViewPager does not have adapter instance.");
			if (this.pager != null)
				this.pager.PageSelected -= OnPageSelected;
			this.pager = pager;
			pager.PageSelected += OnPageSelected;
			NotifyDataSetChanged ();
		}

		/// <summary>Builds the tabs again from the pager's adapter.</summary>
		public void NotifyDataSetChanged ()
		{
			tabsContainer.RemoveAllViews ();
			var adapter = pager.Adapter;
			for (int i = 0; i < adapter.Count; i++) {
				int position = i;
				var title = adapter.GetPageTitleFormatted (i);
				var tab = new TextView (Context) { Text = title == null ? "" : title.ToString (), Focusable = true };
				tab.Click += (sender, e) => pager.CurrentItem = position;
				tabsContainer.AddView (tab);
			}
			Select (pager.CurrentItem);
		}

		void OnPageSelected (object sender, ViewPager.PageSelectedEventArgs e) { Select (e.Position); }

		void Select (int position)
		{
			for (int i = 0; i < tabsContainer.ChildCount; i++)
				tabsContainer.GetChildAt (i).Selected = i == position;
		}
	}
}
