/*
 * Shows a grid of media thumbnails for the bubble group named by the "BubbleGroupId" intent extra,
 * paging them in from a MediaFlipper.BubbleGroupAgent. OnCreate fetches the first page, binds that
 * list to the adapter and gives the scroll listener a loadMore closure. When the grid is scrolled
 * to its end, the listener runs the closure, which appends the next page to the same list and
 * refreshes the adapter. The listener's Loading flag keeps a second fetch from starting while one
 * is pending, and a null page unregisters the closure. Tapping a cell fills MediaFlipper's static
 * fields and starts that activity.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using Com.Bumptech.Glide;
using Prilafen.Framework;
using Prilafen.Android.Common;
using Prilafen.Framework.Bubbles;
using Context = Android.Content.Context;
using Intent = Android.Content.Intent;

namespace Prilafen.Android
{
	[Activity (Label = "@string/conversation_gallery_title", Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
	public class ConversationGallery : AppCompatActivity
	{
		bool _conversationAnimation;

		/// <summary>
		/// async void: Android regains control at the first await, so the layout with its spinner
		/// is on screen while the first page loads.
		/// </summary>
		protected override async void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			BubbleGroup group;
			// Without extras or a known group the activity closes at once; the return keeps the
			// rest of setup from running.
			if (Intent.Extras != null && (group = BubbleGroupManager.Find (Intent.Extras.GetString ("BubbleGroupId"))) != null) {

			} else {
				Finish ();
				return;
			}

			// SetTheme runs before SetContentView so that the layout is inflated with the chosen
			// theme.
			if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes) {
				SetTheme (Resource.Style.Prilafen_DarkActionBar);
			} else {
				SetTheme (Resource.Style.Prilafen_DarkActionBar_Light);
			}

			// Read here for Finish; when Finish runs earlier, on the missing-group path, this is
			// still false and no custom transition is applied.
			_conversationAnimation = Intent.Extras.GetBoolean ("ConversationAnimation", false);

			this.SetContentView (Resource.Layout.ConversationGallery);

			SupportActionBar.SetDisplayHomeAsUpEnabled (true);

			AndroidUtils.SetActionBarColorIfNotAndroidL (this, true, null, null);

			var agent = new MediaFlipper.BubbleGroupAgent (group);

			var gv = FindViewById<GridView> (Resource.Id.conversationGallery_gridView);
			var loading = FindViewById<ProgressBar> (Resource.Id.conversationGallery_loading);
			var loadingMore = FindViewById<LoadingProgressBar> (Resource.Id.conversationGallery_loadingMore);
			var noItems = FindViewById<TextView> (Resource.Id.conversationGallery_noItemsLabel);

			loading.Visibility = ViewStates.Visible;
			// The same agent instance is reused by loadMore for every later page.
			var medias = await agent.FetchNext ();
			loading.Visibility = ViewStates.Gone;

			if (!medias.Any ()) {
				noItems.Visibility = ViewStates.Visible;
				return;
			}

			// The adapter keeps this same List, so pages that loadMore appends appear once
			// NotifyDataSetChanged runs.
			var adapter = new SampleGridViewAdapter (this, medias);
			gv.Adapter = adapter;

			var scrollListener = new SampleScrollListener (this);
			Action loadMore = null;
			loadMore = async () => {
				// Set before the await so that OnScroll calls arriving during the fetch return
				// early.
				scrollListener.Loading = true;
				loadingMore.Visibility = ViewStates.Visible;
				try {
					var _medias = await agent.FetchNext ();

					if (_medias != null) {
						medias.AddRange (_medias);
					} else {
						// A null page ends paging: with no closure registered, OnScroll stops
						// asking for more.
						scrollListener.RegisterLoadMore (null);
					}
				} catch (Exception ex) {
					// A failed page leaves loadMore registered, so a later scroll can fetch again.
					Utils.DebugPrint ("ConversationGallery: failed to load more media: " + ex);
				} finally {
					// In finally so the refresh and the Loading reset happen on success, on the
					// last page and on failure; if Loading stayed true, no later fetch could
					// start.
					adapter.NotifyDataSetChanged ();

					scrollListener.Loading = false;
					loadingMore.Visibility = ViewStates.Gone;
				}
			};
			scrollListener.RegisterLoadMore (loadMore);
			gv.SetOnScrollListener (scrollListener);

			gv.ItemClick += (sender, e) => {
				var m = adapter [e.Position];

				MediaFlipper.Group = group;
				MediaFlipper.CurrentId = m.Id;
				// Forwarding stores the bubble on NewMessage.ForwardBubbles and starts NewMessage
				// from PrilafenInstance.Prilafen, not from this gallery.
				MediaFlipper.Forward = delegate (VisualBubble bubble) {
					NewMessage.ForwardBubbles = new [] { bubble };
					var forwardIntent = new Intent (PrilafenInstance.Prilafen, typeof (NewMessage));
					forwardIntent.PutExtra ("Forward", true);
					PrilafenInstance.Prilafen.StartActivityForResult (forwardIntent, 3739);
				};
				var intent = new Intent (this, typeof (MediaFlipper));
				StartActivity (intent);
			};
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			if (item.ItemId == global::Android.Resource.Id.Home) {
				Conversations.ScheduleUpdateSelections (Conversations.SelectionState.None);
				Finish ();
			}
			// Returns true for every item, so each menu item counts as handled even when nothing
			// is done.
			return true;
		}

		public override void Finish ()
		{
			base.Finish ();

			if (_conversationAnimation) {
				// Runs after base.Finish so it replaces the default exit transition.
				OverridePendingTransition (Resource.Animation.ActivityAnimationSlightRight, Resource.Animation.ActivityAnimationSlideOutRight);
			}
		}

		class SampleGridViewAdapter : BaseAdapter<MediaFlipper.Media>
		{
			readonly Context _context;
			readonly List<MediaFlipper.Media> _medias;
			readonly RequestManager _glide;

			public SampleGridViewAdapter (Context context, List<MediaFlipper.Media> medias)
			{
				_context = context;
				_medias = medias;

				_glide = Glide.With (_context);
			}

			/// <summary>
			/// Recycles convertView when given; before a cell is measured its Size is 0, so no size
			/// override is sent and Glide sizes the load itself.
			/// </summary>
			public override View GetView (int position, View convertView, ViewGroup parent)
			{
				var view = (SquareImageView)convertView;
				if (view == null) {
					view = new SquareImageView (_context);
					view.SetScaleType (ImageView.ScaleType.CenterCrop);
				}

				var media = this [position];
				var request = _glide.Load ("file://" + media.Location);
				if (view.Size > 0) {
					request.CenterCrop ().Override (view.Size, view.Size);
				}
				request.Into (view);

				return view;
			}

			public override int Count {
				get {
					return _medias.Count;
				}
			}

			public override MediaFlipper.Media this [int index] {
				get {
					return _medias [index];
				}
			}

			public override long GetItemId (int position)
			{
				return position;
			}
		}

		class SampleScrollListener : Java.Lang.Object, AbsListView.IOnScrollListener
		{
			readonly Context _context;

			Action _loadMore;
			public bool Loading { private get; set; }

			public SampleScrollListener (Context context)
			{
				_context = context;
			}

			public void RegisterLoadMore (Action loadMore)
			{
				_loadMore = loadMore;
			}

			public void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
			{
				// E.g. first visible 20, 12 visible, 32 in total: 32 is not below 32, so the end
				// is reached and loadMore runs.
				if (Loading) {
					return;
				}

				if ((firstVisibleItem + visibleItemCount) < totalItemCount) {
					return;
				}

				if (_loadMore != null) {
					_loadMore ();
				}
			}

			public void OnScrollStateChanged (AbsListView view, ScrollState scrollState)
			{
				var glide = Glide.With (_context);
				// Image loads continue while idle or dragged by a finger and pause during a fling.
				if (scrollState == ScrollState.Idle || scrollState == ScrollState.TouchScroll) {
					glide.ResumeRequests ();
				} else {
					glide.PauseRequests ();
				}
			}
		}
	}
}
