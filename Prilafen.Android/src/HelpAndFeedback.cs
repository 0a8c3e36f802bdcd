/*
 * Shows a help screen built from one fixed list of items: section headers, tappable entries and a
 * final row of social-media icons. OnCreate picks the light or dark theme, sets up the
 * RecyclerView and calls ResetAdapter. ResetAdapter builds the Item list with its click delegates
 * and hands it to RecyclerAdapter. The adapter maps each Item's Type to a layout and holder, then
 * on bind copies the text and attaches listeners that call back into the Item's delegates. Icon
 * taps pass their index to GetSocialMediaUrl, and the options menu either closes the screen or
 * opens the tutorial activity.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Android;
using Android.Content.PM;
using Android.Content;
using Android.Graphics;
using Android.Net;

namespace Prilafen.Android
{
	[Activity(Label = "@string/help_and_feedback_title", Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class HelpAndFeedback : AppCompatActivity
	{
		RecyclerView _list;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// The theme is chosen after base.OnCreate but before SetContentView, so the inflated
			// layout already uses the dark variant when night mode is on.
			if(AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
				SetTheme(Resource.Style.Prilafen_DarkActionBar_Light_Dark);
			else
				SetTheme(Resource.Style.Prilafen_DarkActionBar_Light);
			SetContentView(Resource.Layout.HelpAndFeedback);

			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			this.SetActionBarColorIfNotAndroidL(true);

			_list = FindViewById<RecyclerView>(Resource.Id.list);
			// Tells the RecyclerView that its own size does not depend on the adapter contents, so
			// changes to the contents need no re-measure of the list itself.
			_list.HasFixedSize = true;
			var layout = new LinearLayoutManager(this);
			_list.SetLayoutManager(layout);

			ResetAdapter();
		}

		/// <summary>
		/// One row of the help list; Type chooses the layout, Click serves Entry rows and
		/// SocialMediaClick serves the icon row.
		/// </summary>
		class Item : Java.Lang.Object
		{
			public enum ItemType
			{
				Header, Entry, SocialMedia
			}

			public ItemType Type { get; set; }
			public string Title { get; set; }
			public string Subtitle { get; set; }
			public Action Click { get; set; }
			/// <summary>
			/// Receives the position of the tapped icon within the social-media container, which
			/// ResetAdapter maps to a link through GetSocialMediaUrl.
			/// </summary>
			public Action<int> SocialMediaClick { get; set; }
		}

		/// <summary>
		/// Binds the fixed Item list to three holder kinds; view types are the integer values of
		/// Item.ItemType produced by GetItemViewType.
		/// </summary>
		class RecyclerAdapter : RecyclerView.Adapter
		{
			readonly List<Item> _items;

			public RecyclerAdapter(List<Item> items)
			{
				_items = items;
			}

			class EntryHolder : RecyclerView.ViewHolder
			{
				public TextView Title { get; set; }
				public TextView Subtitle { get; set; }
				public View Entry { get; set; }

				public EntryHolder(View view) : base(view)
				{
					Title = view.FindViewById<TextView>(Resource.Id.title);
					Subtitle = view.FindViewById<TextView>(Resource.Id.subtitle);
					Entry = view.FindViewById<View>(Resource.Id.help_and_feedback_entry);
				}
			}

			class HeaderHolder : RecyclerView.ViewHolder
			{
				public TextView Header { get; set; }

				public HeaderHolder(View view) : base(view)
				{
					Header = view.FindViewById<TextView>(Resource.Id.header);
				}
			}

			class SocialMediaHolder : RecyclerView.ViewHolder
			{
				public FlowLayout SocialMediaContainer { get; set; }

				public SocialMediaHolder(View view) : base(view)
				{
					SocialMediaContainer = view.FindViewById<FlowLayout>(Resource.Id.social_media);
				}
			}

			public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				var inflater = LayoutInflater.From(parent.Context);

				// viewType comes from GetItemViewType, so it is always a cast of one of the three
				// ItemType values.
				var type = (Item.ItemType)viewType;

				int layoutId = 0;
				switch (type)
				{
					case Item.ItemType.Header: layoutId = Resource.Layout.HelpAndFeedbackItemHeader; break;
					case Item.ItemType.Entry: layoutId = Resource.Layout.HelpAndFeedbackItemEntry; break;
					case Item.ItemType.SocialMedia: layoutId = Resource.Layout.HelpAndFeedbackItemSocialMedia; break;
				}

				var view = LayoutInflater.From(parent.Context).Inflate(layoutId, parent, false);

				switch (type)
				{
					case Item.ItemType.Header: return new HeaderHolder(view);
					case Item.ItemType.Entry: return new EntryHolder(view);
					case Item.ItemType.SocialMedia: return new SocialMediaHolder(view);
				}

				return null;
			}

			/// <summary>
			/// A holder matches exactly one of the three casts, and the matching branch fills it
			/// from the item at the same position.
			/// </summary>
			public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
			{
				var hh = holder as HeaderHolder;
				var eh = holder as EntryHolder;
				var sh = holder as SocialMediaHolder;

				var item = _items[position];

				if (hh != null)
				{
					hh.Header.Text = item.Title;
				}
				else if (sh != null)
				{
					// Spacing of 10 is passed through MediaUtils.GetPixels on both axes, so the
					// gap between icons follows the device's screen metrics.
					sh.SocialMediaContainer.HorizontalSpacing = MediaUtils.GetPixels(sh.SocialMediaContainer.Context, 10);
					sh.SocialMediaContainer.VerticalSpacing = MediaUtils.GetPixels(sh.SocialMediaContainer.Context, 10);

					for (int i = 0; i < sh.SocialMediaContainer.ChildCount; i++)
					{
						Console.WriteLine(i);
						// Each child of the container is treated as a ViewGroup wrapper, and its
						// first child is the view that takes the tap.
						var v = (sh.SocialMediaContainer.GetChildAt(i) as ViewGroup).GetChildAt(0);

						int iClosed = i; // here we store the index as a local for the closure
						// Icon order in the layout must match the cases in GetSocialMediaUrl,
						// since the icon's index is what gets passed on.
						v.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
						{
							if (item.SocialMediaClick != null)
								item.SocialMediaClick.Invoke(iClosed);
						}));
					}
				}
				else if (eh != null)
				{
					eh.Title.Text = item.Title;
					eh.Subtitle.Text = item.Subtitle;
					// Visibility is set in both branches because holders are recycled, so a row
					// without a subtitle must hide a view that an earlier row may have shown.
					if (item.Subtitle == null)
						eh.Subtitle.Visibility = ViewStates.Gone;
					else
						eh.Subtitle.Visibility = ViewStates.Visible;
					// The listener is replaced on every bind so a recycled holder calls the
					// delegate of the item it now shows, not an earlier one.
					eh.Entry.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
					{
						if (item.Click != null)
							item.Click();
					}));
				}
			}

			public override int ItemCount
			{
				get
				{
					return _items.Count;
				}
			}

			public override int GetItemViewType(int p0)
			{
				return (int)_items[p0].Type;
			}
		}

		/// <summary>
		/// Maps an icon index to its page link; indexes 0 to 4 have a link and any other value
		/// gives null, which the caller skips.
		/// </summary>
		public static string GetSocialMediaUrl(int item)
		{
			string url = null;
			switch (item)
			{
				case 0:
					url = "https://www.facebook.com/pages/ExampleMessenger/000000000000000"; break;
				case 1:
					url = "https://plus.google.com/u/0/communities/000000000000000000000"; break;
				case 2:
					url = "http://www.reddit.com/r/examplemessenger"; break;
				case 3:
					url = "https://twitter.com/examplemessenger"; break;
				case 4:
					url = "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID"; break;
			}
			return url;
		}

		/// <summary>
		/// Builds the list in display order, each header followed by its entries, with the
		/// social-media row last, and installs a new adapter on _list.
		/// </summary>
		private void ResetAdapter()
		{
			var adapter = new RecyclerAdapter(new List<Item>() {
				new Item() { Type = Item.ItemType.Header, Title = Resources.GetString(Resource.String.help_and_feedback_item_support) },
				new Item() { Type = Item.ItemType.Entry, Title = Resources.GetString(Resource.String.help_and_feedback_item_support_faq), Subtitle = Resources.GetString(Resource.String.help_and_feedback_item_support_faq_subtitle), Click = () => Platform.LaunchViewIntent("http://www.messenger.example/faq.html") },
				new Item() { Type = Item.ItemType.Entry, Title = Resources.GetString(Resource.String.help_and_feedback_item_support_ask_community), Subtitle = Resources.GetString(Resource.String.help_and_feedback_item_support_ask_community_subtitle), Click = () => Platform.LaunchViewIntent("https://plus.google.com/u/0/communities/000000000000000000000/stream/00000000-0000-0000-0000-000000000001") },
				new Item() { Type = Item.ItemType.Entry, Title = Resources.GetString(Resource.String.help_and_feedback_item_support_report_bugs), Subtitle = Resources.GetString(Resource.String.help_and_feedback_item_support_report_bugs_subtitle), Click = () => Platform.LaunchViewIntent("https://plus.google.com/u/0/communities/000000000000000000000/stream/00000000-0000-0000-0000-000000000002") },
				new Item() { Type = Item.ItemType.Header, Title = Resources.GetString(Resource.String.help_and_feedback_item_news) },
				new Item() { Type = Item.ItemType.Entry, Title = Resources.GetString(Resource.String.help_and_feedback_item_news_announcements), Click = () => Platform.LaunchViewIntent("https://plus.google.com/u/0/communities/000000000000000000000/stream/00000000-0000-0000-0000-000000000001") },
				new Item() { Type = Item.ItemType.Header, Title = Resources.GetString(Resource.String.help_and_feedback_item_about) },
				new Item() { Type = Item.ItemType.Entry, Title = Resources.GetString(Resource.String.help_and_feedback_item_about_translation), Click = () => Platform.LaunchViewIntent("http://localize.messenger.example") },
				new Item() { Type = Item.ItemType.Entry, Title = Resources.GetString(Resource.String.help_and_feedback_item_about_opensource), Click = () => Platform.LaunchViewIntent("http://messenger.example/opensource.html") },
				new Item() { Type = Item.ItemType.Header, Title = Resources.GetString(Resource.String.help_and_feedback_item_general) },
				new Item() { Type = Item.ItemType.Entry, Title = Resources.GetString(Resource.String.help_and_feedback_item_general_rate_app), Click = () => {
						// First tries the market: scheme with this app's package name; if starting
						// that activity throws, it falls back to the store's web page, and a
						// second failure is only logged.
						try
						{
							Intent intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=" + PackageName));
							intent.AddFlags(ActivityFlags.NewTask);
							this.StartActivity(intent);
						}
						catch (Exception e) {
							Utils.DebugPrint("HelpAndFeedback", "Error launching google app store intent: " + e);
							try {
								Intent intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + PackageName));
								intent.AddFlags(ActivityFlags.NewTask);
								this.StartActivity(intent);
							} catch(Exception e2) {
								Utils.DebugPrint("HelpAndFeedback", "Error launching google app store intent (using browser): " + e2);
							}
						}
					}
				},
				new Item() { Type = Item.ItemType.SocialMedia, SocialMediaClick = (item) => {
						// A null url means the index has no link, so the tap does nothing.
						var url = GetSocialMediaUrl(item);
						if(url != null)
							Platform.LaunchViewIntent(url);
					}
				},
			});

			_list.SetAdapter(adapter);
		}

		/// <summary>
		/// Inflates the screen's menu and leaves the return value to the base implementation.
		/// </summary>
		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.HelpAndFeedbackMenu, menu);
			return base.OnCreateOptionsMenu(menu);
		}

		/// <summary>
		/// Returns true for every item, including ids that match neither branch.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			int itemId = item.ItemId;

			if (itemId == global::Android.Resource.Id.Home)
			{
				// The up arrow enabled in OnCreate arrives here as the Home id and simply closes
				// this activity.
				this.Finish();
			}
			else if(itemId == Resource.Id.whats_new)
			{
				var i = new Intent(this, typeof(TutorialIntroduction));
				// The "State" extra of 2 and request code 42 are passed to TutorialIntroduction
				// unchanged.
				i.PutExtra("State", 2);
				this.StartActivityForResult(i, 42);
			}
				
			return true;
		}
	}
}
