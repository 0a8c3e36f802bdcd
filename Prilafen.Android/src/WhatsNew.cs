/*
 * Presents a paged walkthrough of new features, one colored page per Slide, with a row of progress
 * bubbles and a next button that cross-fades to a checkmark on the last page. OnCreate fills
 * _slides and then calls FindViews and HookViews in that order, because HookViews uses the views
 * and slides those steps set up. PagerAdapter creates a SlideFragment per position, or a
 * ChangelogFragment for slides flagged IsChangelog. Each SlideFragment reads its Slide back from
 * the host activity by index. Leaving through the last next tap, the up button or back runs the
 * static OnFinishAction at most once.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Prilafen.Android.Common;
using Android.Media;
using Android.Content;
using Android.Content.PM;
using Android.Webkit;
using Android.Graphics.Drawables;
using Android.Net;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentManager = Android.Support.V4.App.FragmentManager;

namespace Prilafen.Android
{
	[Activity(Theme = "@style/Prilafen.DarkActionBar.Light", Label = "@string/whats_new_title", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
	public class WhatsNew : AppCompatActivity
	{
		/// <summary>
		/// Builds the changelog address from the installed package's version: for VersionName
		/// "1.2.3" and VersionCode 45 the version part is "123-45", and alpha is "true" only when
		/// VersionName contains a capital A.
		/// </summary>
		public static string GenerateChangelogUrl(Context c)
		{
			PackageInfo packageInfo = c.PackageManager.GetPackageInfo(c.PackageName, 0);
			bool isAlpha = packageInfo.VersionName.Contains("A");
			var version = packageInfo.VersionName.Replace(".", "") + "-" + packageInfo.VersionCode;
			return "http://www.messenger.example/changelog.html?hidenav=true&version=" + version + "&alpha=" + (isAlpha ? "true" : "false");
		}

        /// <summary>
        /// Clears the action right after running it, so whichever exit path fires first runs it and
        /// later exits find null.
        /// </summary>
        void DoOnFinishActionIfPossible()
        {
            if(OnFinishAction != null)
            {
                OnFinishAction();
                OnFinishAction = null;
            }
        }

        /// <summary>
        /// Static, so the action is set before the activity starts and outlives any single instance
        /// until it runs.
        /// </summary>
        public static Action OnFinishAction { get; set; }

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.WhatsNew);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			this.SetActionBarColorIfNotAndroidL(true);

			_slides = new Slide[]
			{
				new Slide() { Color = "#C2185B", Layout = Resource.Layout.WhatsNewPageEmoji },
				new Slide() { Color = "#4DB6AC", Layout = Resource.Layout.WhatsNewNotificationForegroundPage },
				new Slide() { Color = "#D8B5B8", Layout = Resource.Layout.WhatsNewVideoCompressionPage },
				new Slide() { Color = "#112F41", Layout = Resource.Layout.WhatsNewEmailInvitationCodesPage },
				new Slide() { Color = "#003E6F", Layout = Resource.Layout.WhatsNewAndroidChangesPage },
			};

			FindViews();
			HookViews();
		}

        /// <summary>
        /// Forwards the resume to every slide that registered an OnResume callback; _slides is null
        /// only if OnCreate has not set it.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            if(_slides != null)
            {
                foreach(var i in _slides)
                {
                    if (i.OnResume != null)
                        i.OnResume();
                }
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int itemId = item.ItemId;

            if (itemId == global::Android.Resource.Id.Home)
            {
                DoOnFinishActionIfPossible();
                this.Finish();
            }

            return true;
        }

        public override void OnBackPressed()
        {
            DoOnFinishActionIfPossible();
            base.OnBackPressed();
        }

		/// <summary>
		/// Once the video is prepared it loops forever and the VideoView's background is cleared to
		/// transparent so the playing video shows through.
		/// </summary>
		private class LoopVideo : Java.Lang.Object, MediaPlayer.IOnPreparedListener
		{
			readonly VideoView _view;

			public LoopVideo(VideoView view)
			{
				_view = view;
			}

			public void OnPrepared(MediaPlayer mp)
			{
				mp.Looping = true;
				_view.SetBackgroundColor(Color.Transparent);
			}
		}

		/// <summary>
		/// Describes one page: Color is a hex string parsed by Color.ParseColor, Layout is the
		/// page's layout resource, and the three callbacks receive the page's inflated view or the
		/// activity's resume.
		/// </summary>
		class Slide
		{
            public bool IsChangelog { get; set; }
			public string Color { get; set; }
			public int Layout { get; set; }
			public Action<View> CustomView { get; set; }
            public Action<View> OnCreate { get; set; }
            public Action OnResume { get; set; }
		}

		class PagerAdapter : FragmentStatePagerAdapter
		{
			readonly Slide[] _slides;
			public PagerAdapter(FragmentManager fm, Slide[] slides) : base(fm)
			{
				_slides = slides;
			}

			/// <summary>
			/// Slides flagged IsChangelog get a web page fragment; all others get a SlideFragment
			/// that only carries its index.
			/// </summary>
			public override Fragment GetItem(int position)
			{
                if (_slides[position].IsChangelog)
                {
                    return new ChangelogFragment();
                }
                else
                {
                    return SlideFragment.NewInstance(position);
                }
			}

			public override int Count
			{
				get
				{
					return _slides.Length;
				}
			}
		}

        class ChangelogFragment : Fragment
        {
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                var v = inflater.Inflate(Resource.Layout.WhatsNewChangelogPage, container, attachToRoot: false);
                var web = v.FindViewById<WebView>(Resource.Id.webview);
                var loading = v.FindViewById<ProgressBar>(Resource.Id.loading);
                web.Settings.JavaScriptEnabled = true;
                web.Settings.CacheMode = CacheModes.NoCache;
                // With no connection an inline HTML message with the localized no-internet text is
                // shown instead of loading the remote changelog.
                if (!AndroidUtils.InternetIsConnected(container.Context))
                {
                    var noInternet = Resources.GetString(Resource.String.no_internet);
                    var loadFail = "<style> #heading { float:left; width:100%; font-size:18px; position:relative; text-align: center; } </style> <br> <br> <br> <br> <div id=\"heading\"> " + noInternet + " </div>";
                    web.LoadDataWithBaseURL(null, loadFail, "text/html", "UTF-8", null);
                }
                else
                {
                    // The spinner stays visible until the WebPageLoaded callback reports that the
                    // page has finished loading.
                    loading.Visibility = ViewStates.Visible;
                    web.LoadUrl(WhatsNew.GenerateChangelogUrl(container.Context));
                    web.SetWebViewClient(new AndroidUtils.WebPageLoaded(() =>
                    {
                        loading.Visibility = ViewStates.Gone;
                    }));
                }
                return v;
            }
        }

		class SlideFragment : Fragment
		{
			int _position;
			/// <summary>
			/// The position travels in the fragment's Arguments bundle, so it is still available
			/// when the fragment is recreated.
			/// </summary>
			public static SlideFragment NewInstance(int position)
			{
				var fragment = new SlideFragment();
				var args = new Bundle();
				args.PutInt("position", position);
				fragment.Arguments = args;
				return fragment;
			}

			public override void OnCreate(Bundle savedInstanceState)
			{
				base.OnCreate(savedInstanceState);
				// A missing bundle or missing key both end as -1, which OnCreateView treats as no
				// slide.
				var positionMaybe = Arguments?.GetInt("position", -1);
				if (positionMaybe != null && positionMaybe != -1)
					_position = positionMaybe.Value;
				else
					_position = -1;
			}

			public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
			{
				if (_position != -1)
				{
					var activity = Activity as WhatsNew;
					// The Slide is looked up in the host activity's _slides, which its OnCreate
					// fills before the pager is set up.
					var slide = activity._slides[_position];
					var view = inflater.Inflate(slide.Layout, container, false);

					if (slide.Color != null)
						view.SetBackgroundColor(Color.ParseColor(slide.Color));

					if(slide.CustomView != null)
						slide.CustomView(view);

                    if (slide.OnCreate != null)
                        slide.OnCreate(view);

					return view;
				}

				// With no valid position an empty View is returned, so the page shows nothing.
				return new View(inflater.Context);
			}
		}

		private View _bottomBarNext;
		private ImageView _bottomBarNextImage;
		private Slide[] _slides;
		private ViewPager _pager;
		PagerAdapter _pagerAdapter;
		private ImageView[] _progresses;

		void FindViews()
		{
			_bottomBarNext = FindViewById<View>(Resource.Id.bottomBarRight);
			_bottomBarNextImage = FindViewById<ImageView>(Resource.Id.bottomBarRightImg);
			_pager = FindViewById<ViewPager>(Resource.Id.pager);

			// Fixed at six bubbles; HideUneededProgressBubbles hides those beyond the slide count.
			_progresses = new ImageView[6] { FindViewById<ImageView>(Resource.Id.whatsNewProgress1), FindViewById<ImageView>(Resource.Id.whatsNewProgress2), FindViewById<ImageView>(Resource.Id.whatsNewProgress3), FindViewById<ImageView>(Resource.Id.whatsNewProgress4), FindViewById<ImageView>(Resource.Id.whatsNewProgress5), FindViewById<ImageView>(Resource.Id.whatsNewProgress6) };
		}

		/// <summary>
		/// With five slides, bubbles 0 to 4 stay visible, bubble 5 is hidden, and bubble 4 loses
		/// its right margin; edge makes only the first hidden bubble trim its neighbour's margin.
		/// </summary>
		void HideUneededProgressBubbles()
		{
			bool edge = false;
			for (int i = 0; i < _progresses.Length; i++)
			{
				if (i < _slides.Length)
					_progresses[i].Visibility = ViewStates.Visible;
				else
				{
					_progresses[i].Visibility = ViewStates.Gone;
					if (!edge)
					{
						if (i - 1 >= 0)
						{
							var lp = _progresses[i - 1].LayoutParameters as LinearLayout.LayoutParams;
							lp.RightMargin = 0;
							_progresses[i - 1].LayoutParameters = lp;

							edge = true;
						}
					}
				}
			}
		}

		void HookViews()
		{
			HideUneededProgressBubbles();

			// The lambda reads _pagerAdapter when tapped, so assigning it a few lines later is in
			// time; on the last page a tap runs the finish action and closes, otherwise it moves
			// one page forward.
			_bottomBarNext.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
			{
				if (_pager.CurrentItem >= _pagerAdapter.Count - 1)
				{
                    DoOnFinishActionIfPossible();
					Finish();
				}
				else
				{
					_pager.CurrentItem += 1;
				}
			}));

			_pagerAdapter = new PagerAdapter(SupportFragmentManager, _slides);
			_pager.Adapter = _pagerAdapter;

			var rightArrowToCheckDrawable = new TransitionDrawable(new[] { Resources.GetDrawable(Resource.Drawable.ic_arrow_blue), Resources.GetDrawable(Resource.Drawable.ic_checkmark) }) { CrossFadeEnabled = true };

			// With fewer than two pages the button shows the checkmark at once, the single bubble
			// is hidden, and no page listener is attached.
			if (_pagerAdapter.Count < 2)
			{
				_bottomBarNextImage.SetImageResource(Resource.Drawable.ic_checkmark);
				_progresses[0].Visibility = ViewStates.Gone;
				return;
			}

			_pager.PageSelected += (object sender, ViewPager.PageSelectedEventArgs e) =>
			{
				// Exactly one bubble, the one at the selected position, gets the selected image.
				for (int i = 0; i < _pagerAdapter.Count; i++)
					_progresses[i].SetImageResource(e.Position == i ? Resource.Drawable.ic_albumthumb_selected : Resource.Drawable.ic_albumthumb_unselected);

				if (e.Position == _pagerAdapter.Count - 1)
				{
					// The tag records that the cross-fade already ran, so selecting the last page
					// again does not restart it.
					if (_bottomBarNextImage.GetTag(Resource.Id.tag_drawable) != rightArrowToCheckDrawable)
					{
						_bottomBarNextImage.SetImageDrawable(rightArrowToCheckDrawable);
						rightArrowToCheckDrawable.StartTransition(300);
						_bottomBarNextImage.SetTag(Resource.Id.tag_drawable, rightArrowToCheckDrawable);
					}
				}
				else if (e.Position == _pagerAdapter.Count - 2)
				{
					// Coming back from the last page to the one before it reverses the fade and
					// clears the tag, so a later visit to the last page runs the fade again.
					if (_bottomBarNextImage.GetTag(Resource.Id.tag_drawable) == rightArrowToCheckDrawable)
					{
						rightArrowToCheckDrawable.ReverseTransition(300);
						_bottomBarNextImage.SetTag(Resource.Id.tag_drawable, null);
					}
				}
			};
		}
	}
}
