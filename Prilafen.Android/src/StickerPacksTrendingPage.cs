/*
 * Shows trending sticker packs as one pager tab per service. Each tab holds a list of packs with
 * install buttons and a detail bottom sheet. OnCreate asks StickerManager for the trending packs.
 * HandleServiceStickerPacks turns each service's result into a PageInfo in the shared _pageEntries
 * queue, which the pager adapter reads for its page count and tab icons. Each page fragment looks
 * up its PageInfo through the activity by position and stores the list adapter it builds back on
 * that PageInfo. Installs from a row or from the bottom sheet set the pack's Installed flag, and
 * RefreshStickerPack pushes an updated pack to every page's adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.IO;

using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using V7Widget = Android.Support.V7.Widget;
using Android.Graphics;

using Com.Facebook.Drawee.View;

using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Stickers;
using System.Threading;
using Android.Content;
using Android.Preferences;
using static ProtoBuf.Serializer;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
	[Activity(Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
	public class StickerPacksTrendingPage: StickerPacksPage, StickerPacksPage.IStickerPacksPageHelper, StickersBottomSheetDialogFragment.IListener
	{
		/// <summary>
		/// One pager page: the service it belongs to, that service's trending packs, and the list
		/// adapter, which stays null until the page's fragment has built it.
		/// </summary>
		public class PageInfo
		{
			#region Properties

			public string ServiceName
			{
				get;
				set;
			}

			public ServiceStickerPacks ServiceStickerPacks
			{
				get;
				set;
			}

			public TrendingStickerPacksAdapter StickerPacksAdapter
			{
				get;
				set;
			}

			#endregion
		}

		/// <summary>
		/// Pager over the activity's _pageEntries queue; page position n is the nth entry in
		/// enqueue order, and tab n of the tab layout gets that entry's service icon.
		/// </summary>
		private class TrendingPagerAdapter: FragmentStatePagerAdapter
		{
			#region Private members

			/// <summary>
			/// Same queue instance as the activity's _pageEntries, so pages enqueued there show up
			/// here without a new adapter.
			/// </summary>
			private ConcurrentQueue<PageInfo> _trendingPageInfos;
			private TabLayout _tabLayout;
			private Context _context;

			#endregion

			public TrendingPagerAdapter(global::Android.Support.V4.App.FragmentManager SupportFragmentManager, ConcurrentQueue<PageInfo> trendingPageInfos, TabLayout tabLayout, Context context) : base(SupportFragmentManager)
			{
				_trendingPageInfos = trendingPageInfos;
				_tabLayout = tabLayout;
				_context = context;
			}

			public override int Count
			{
				get
				{
					// Counted on each call, so Count follows entries enqueued after construction.
					return _trendingPageInfos.Count();
				}
			}

			public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
			{
				// Returns null so tabs get no title text; NotifyAndUpdateIcons gives each tab an
				// icon view instead.
				return null;
			} // end GetPageTitleFormatted

			public override global::Android.Support.V4.App.Fragment GetItem(int position)
			{
				// Only the position is passed; the fragment fetches its PageInfo from the activity
				// in OnCreateView using the index kept in its arguments.
				return StickerPacksTrendingPage.TrendingStickerPacksFragment.NewInstance(position);
			} // end GetItem

			/// <summary>
			/// Posts its work to the application's main SynchronizationContext, so it can be called
			/// from any thread; the posted work refreshes the pages and then rebuilds the icon view
			/// of every tab.
			/// </summary>
			public void NotifyAndUpdateIcons()
			{
				global::Android.App.Application.SynchronizationContext.Post((state) => {
					NotifyDataSetChanged();

					// i walks the tabs in step with the queue's enumeration order, so tab i gets
					// the icon of page i.
					int i = 0;
					var inflater = LayoutInflater.From(_context);
					foreach(var pageInfo in _trendingPageInfos)
					{
						try
						{
							var tab = _tabLayout.GetTabAt(i);
							// Incremented before the null check so a missing tab still uses up its
							// index and later pages stay aligned with their tabs.
							i++;

							// When the tab layout has fewer tabs than there are pages, the extra
							// pages are skipped instead of failing.
							if(tab == null)
								continue;

							// A fresh icon view is inflated for each tab on every call and
							// replaces that tab's previous custom view.
							View view = inflater.Inflate(Resource.Layout.StickerPacksTrendingPageTabIconLayout, null);
							SimpleDraweeView tabIcon = (SimpleDraweeView)view.FindViewById(Resource.Id.stickerPacksTrendingPageTabViewIcon);
							Service service = ServiceManager.GetByName(pageInfo.ServiceName);
							if(service == null)
							{
								Utils.DebugPrint(TAG, "NotifyAndUpdateIcons service is null in StickerPacksTrendingPage.");
							} else
								MediaUtils.SetServiceIconSync(tabIcon, service, MediaUtils.ServiceIconSize.Small);

							tab.SetCustomView(view);
						}catch(Exception ex)
						{
							// A failure on one tab is logged and the loop goes on with the next
							// tab.
							Utils.DebugPrint(TAG, "NotifyAndUpdateIcons exception setting sticker packs tab: " + ex);
						}
					}
				}, null);
			} // end NotifyAndUpdateIcons
		}

		/// <summary>
		/// One pager page: the list of a single service's trending packs plus that service's
		/// attribution logo.
		/// </summary>
		public class TrendingStickerPacksFragment : global::Android.Support.V4.App.Fragment
		{
			#region Private members

			private PageInfo _trendingPageInfo = null;

			#endregion

			/// <summary>
			/// Only the page index is stored, in the arguments bundle under ARG_PAGE.
			/// </summary>
			public static TrendingStickerPacksFragment NewInstance(int page)
			{
				var args = new Bundle();
				args.PutInt(ARG_PAGE, page);

				var fragment = new TrendingStickerPacksFragment();
				fragment.Arguments = args;

				return fragment;
			} // end NewInstance

			public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
			{
				var page = Arguments.GetInt(ARG_PAGE);

				// The hosting activity supplies page data through IStickerPacksPageHelper; any
				// other host gets no PageInfo and the page stays blank.
				var helper = Activity as IStickerPacksPageHelper;
				if(helper != null)
				{
					_trendingPageInfo = helper.GetPageInfo(page) as PageInfo;
					if(_trendingPageInfo == null)
					{
						Utils.DebugPrint(TAG, "OnCreateView _trendingPageInfo is null in StickerPacksTrendingPage.");
					}
				} else
				{
					Utils.DebugPrint(TAG, "OnCreateView stickerPacksPageHelper is null in StickerPacksTrendingPage.");
				}

				var rootView = inflater.Inflate(Resource.Layout.StickerPacksTrendingPageFragment, container, false);
				// Without a PageInfo the inflated layout is returned with no adapter, empty text
				// or logo.
				if(_trendingPageInfo == null)
					return rootView;

				var emptyStickerPacksText = rootView.FindViewById<TextView>(Resource.Id.stickerPacksTrendingPageFragmentEmptyText);
				var stickersTrendingRecyclerView = rootView.FindViewById<V7Widget.RecyclerView>(Resource.Id.stickerPacksTrendingPageFragmentRecyclerView);

				// The empty message appears only when the list exists and has zero packs; a null
				// list leaves the text as the layout defines it.
				if(_trendingPageInfo.ServiceStickerPacks != null && _trendingPageInfo.ServiceStickerPacks.StickerPacks != null && _trendingPageInfo.ServiceStickerPacks.StickerPacks.Count == 0)
				{
					emptyStickerPacksText.Text = Resources.GetString(Resource.String.StickerPacksTrendingPageEmptyText);
				}

				var trendingStickerPacksPageadapter = new TrendingStickerPacksAdapter(this, _trendingPageInfo);
				// Stored on the shared PageInfo so the activity can reach this adapter from
				// HandleServiceStickerPacks and RefreshStickerPack.
				_trendingPageInfo.StickerPacksAdapter = trendingStickerPacksPageadapter;
				stickersTrendingRecyclerView.SetAdapter(trendingStickerPacksPageadapter);

				var layoutManager = new V7Widget.LinearLayoutManager(Activity);
				stickersTrendingRecyclerView.SetLayoutManager(layoutManager);

				// Add divider line
				var dividerItemDecoration = new V7Widget.DividerItemDecoration(Activity, layoutManager.Orientation);
				stickersTrendingRecyclerView.AddItemDecoration(dividerItemDecoration);

				var stickersAttributionLogo = rootView.FindViewById<ImageView>(Resource.Id.stickerPacksTrendingPageAttributionImage);

				// Set attribution logo on bottom
				var service = ServiceManager.GetByName(_trendingPageInfo.ServiceName);
				if(service == null)
				{
					Utils.DebugPrint(TAG, "OnCreateView service is null.");
				} else
				{
					// The logo bytes arrive through a callback; a null result leaves the logo view
					// as the layout set it.
					StickerManager.GetAttributionLogo(service, (byte[] result) => {
						if(result != null)
						{
							// Decoding and setting the bitmap are posted to the main
							// SynchronizationContext so the view is touched on the UI thread;
							// decode errors are caught and logged.
							global::Android.App.Application.SynchronizationContext.Post((state) => {
								try
								{
									var bitmap = BitmapFactory.DecodeByteArray(result, 0, result.Length);
									stickersAttributionLogo.SetImageBitmap(bitmap);
									// Made visible only after a bitmap has been set.
									stickersAttributionLogo.Visibility = ViewStates.Visible;
								} catch(Exception ex)
								{
									Utils.DebugPrint(TAG, "OnCreateView exception setting attribution logo: " + ex);
								}
							}, null);
						}
					});
				}

				return rootView;
			} // end OnCreateView
		}

		/// <summary>
		/// Lists the packs of one PageInfo and reads its ServiceStickerPacks.StickerPacks on every
		/// call. Replacing that list and calling NotifyDataSetChanged is therefore enough to show
		/// new data.
		/// </summary>
		public class TrendingStickerPacksAdapter : V7Widget.RecyclerView.Adapter
		{
			private global::Android.Support.V4.App.Fragment _fragment;
			private PageInfo _trendingPageInfo;
			private bool _isPaused;

			public TrendingStickerPacksAdapter(global::Android.Support.V4.App.Fragment fragment, PageInfo trendingPageInfo)
			{
				_fragment = fragment;
				_trendingPageInfo = trendingPageInfo;

				var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(fragment.Context);
				// The animation pause setting is read once here, so a change to it shows only in
				// adapters created afterwards.
				_isPaused = sharedPreferences.GetBoolean("AnimationsPaused", false);
			} // end constructor

			public override int ItemCount
			{
				get
				{
					return _trendingPageInfo.ServiceStickerPacks.StickerPacks.Count;
				}
			}

			public override long GetItemId(int position)
			{
				// The item id is simply the position.
				return position;
			} // end GetItemId

			public override V7Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.TrendingStickerPackItemLayout, parent, false);

				var viewHolder = new TrendingStickerViewHolder(view);
				// In night mode the add button gets its dark background; otherwise it keeps the
				// layout's own background.
				if(AppCompatDelegate.DefaultNightMode == (int)AppCompatDelegate.ModeNightYes)
				{
					viewHolder.AddButton.SetBackgroundResource(Resource.Drawable.sticker_pack_add_button_dark);
				}

				return viewHolder;
			} // end OnCreateViewHolder

			public override void OnBindViewHolder(V7Widget.RecyclerView.ViewHolder holder, int position)
			{
				var stickerPack = _trendingPageInfo.ServiceStickerPacks.StickerPacks[position];

				var vh = holder as TrendingStickerViewHolder;
				vh.Title.Text = stickerPack.Title;
				// Example: a pack with Count 12 shows "12 " followed by the localized stickers
				// word, while a Count of 0 hides the line.
				if(stickerPack.Count > 0)
				{
					vh.Count.Visibility = ViewStates.Visible;
					vh.Count.Text = stickerPack.Count + " " + _fragment.GetString(Resource.String.StickersPacksTrendingPageStickersText);
				} else
				{
					vh.Count.Visibility = ViewStates.Gone;
				}

				// A pack counts as installed when StickerManager reports it or when an install in
				// this activity has set its Installed flag. In that case the checkmark replaces
				// the add button and is tinted with the primary color by multiply.
				if(StickerManager.IsStickerPackInstalled(stickerPack) || stickerPack.Installed)
				{
					vh.AddButton.Clickable = false;
					vh.AddButton.Visibility = ViewStates.Gone;
					vh.Checkmark.Visibility = ViewStates.Visible;
					vh.Checkmark.Background.SetColorFilter(_fragment.Resources.GetColor(Resource.Color.primary), PorterDuff.Mode.Multiply);
				} else
				{
					vh.AddButton.Visibility = ViewStates.Visible;
					vh.Checkmark.Visibility = ViewStates.Gone;
				}

				// The listener is replaced on every bind, so it always acts on the pack now bound
				// at this position.
				vh.AddButton.SetOnClickListener(new global::Prilafen.Android.Common.AndroidUtils.ButtonClicked(() => {
					// The row switches to the installed look before the install starts, which
					// keeps the button from being pressed a second time.
					vh.AddButton.Clickable = false;
					vh.AddButton.Visibility = ViewStates.Gone;
					vh.Checkmark.Visibility = ViewStates.Visible;
					vh.Checkmark.Background.SetColorFilter(_fragment.Resources.GetColor(Resource.Color.primary), PorterDuff.Mode.Multiply);

					ProgressDialog installProgressDialog = null;
					if(AppCompatDelegate.DefaultNightMode == (int)AppCompatDelegate.ModeNightYes)
					{
						installProgressDialog = new ProgressDialog(_fragment.Context, Resource.Style.Theme_ProgressDialog_ActionBarColor_Dark);
					} else
					{
						installProgressDialog = new ProgressDialog(_fragment.Context, Resource.Style.Theme_ProgressDialog_ActionBarColor_Light);
					}

					installProgressDialog.SetMessage(_fragment.Resources.GetString(Resource.String.InstallingStickerPack));
					installProgressDialog.Indeterminate = true;
					// Neither the back key nor an outside touch can cancel the dialog; only the
					// install callback dismisses it.
					installProgressDialog.SetCancelable(false);
					installProgressDialog.SetCanceledOnTouchOutside(false);
					installProgressDialog.Show();

					StickerManager.InstallStickerPack(stickerPack, (bool result) => {
						// The install callback's work is posted to the UI thread because it
						// touches the dialog, toasts and the adapter.
						global::Android.App.Application.SynchronizationContext.Post((o) => {
							// The progress dialog is dismissed whether or not the install succeeded.
							installProgressDialog.Dismiss();

							if(result)
							{
								Toast.MakeText(_fragment.Context, Resource.String.StickerPackInstalledToast, ToastLength.Long).Show();
								// Setting the flag and then notifying makes the next bind show the
								// checkmark through the Installed test above.
								stickerPack.Installed = true;
								NotifyDataSetChanged();
							} else
								Toast.MakeText(_fragment.Context, Resource.String.StickerPackInstalledToastError, ToastLength.Long).Show();
						}, null);
					});
				}));

				vh.ItemView.SetOnClickListener(new global::Prilafen.Android.Common.AndroidUtils.ButtonClicked(() => {
					// Tapping the row opens the pack's bottom sheet as a child of this page's
					// fragment.
					var modal = TrendingBottomSheetDialogFragment.NewInstance(StickerManager.StickerPackType.Trending, stickerPack);
					modal.Show(_fragment.ChildFragmentManager, modal.Tag);
				}));

				var stickerKey = stickerPack.FeaturedSticker;
				if(stickerKey != null)
				{
					// The animated image is used only when animations are not paused and an
					// animated location exists; otherwise the still image loads.
					var useAnimatedStickers = !_isPaused && !string.IsNullOrEmpty(stickerKey.LocationAnimated);
					ImageLoader.LoadFromCache(vh.Image, useAnimatedStickers ? stickerKey.LocationAnimated : stickerKey.LocationStill, stickerKey, null, null);
				}
			} // end OnBindViewHolder

			public void RefreshStickerPack(StickerPack stickerPack)
			{
				// Packs match on ServiceName and Id together, so an update for a pack on another
				// service's page finds no index and is ignored.
				var index = _trendingPageInfo.ServiceStickerPacks.StickerPacks.FindIndex(x => x.ServiceName == stickerPack.ServiceName && x.Id == stickerPack.Id);
				if(index != -1)
				{
					// The stored pack is swapped for the updated instance before the list is
					// redrawn.
					_trendingPageInfo.ServiceStickerPacks.StickerPacks[index] = stickerPack;
					NotifyDataSetChanged();
				}
			} // end RefreshStickerPack

			/// <summary>
			/// Holds the row views, each found once by id in the item layout.
			/// </summary>
			public class TrendingStickerViewHolder : V7Widget.RecyclerView.ViewHolder
			{
				#region Properties

				public ImageView ReorderHandle { get; private set; }
				public TextView Title { get; private set; }
				public TextView Count { get; private set; }
				public SimpleDraweeView Image { get; private set; }
				public Button AddButton { get; private set; }
				public ImageView Checkmark { get; private set; }

				#endregion

				public TrendingStickerViewHolder(View itemView) : base(itemView)
				{
					ReorderHandle = itemView.FindViewById<ImageView>(Resource.Id.trendingStickerPackItemLayoutReorderHandle);
					Title = itemView.FindViewById<TextView>(Resource.Id.trendingStickerPackItemLayoutTitle);
					Count = itemView.FindViewById<TextView>(Resource.Id.trendingStickerPackItemLayoutCount);
					AddButton = itemView.FindViewById<Button>(Resource.Id.trendingStickerPackItemLayoutAddButton);
					Checkmark = itemView.FindViewById<ImageView>(Resource.Id.trendingStickerPackItemLayoutCheckmark);
					Image = itemView.FindViewById<SimpleDraweeView>(Resource.Id.trendingStickerPackItemLayoutImage);
				}
			} // end TrendingStickerViewHolder
		} // end TrendingStickerPacksAdapter

		/// <summary>
		/// Bottom sheet for a trending pack that adds an install action to the inherited toolbar
		/// when StickerManager does not report the pack as installed.
		/// </summary>
		public class TrendingBottomSheetDialogFragment : StickersBottomSheetDialogFragment
		{
			#region Private members

			private const int MENU_OPTION_ADD_STICKER_PACK = 1;

			#endregion

			public static TrendingBottomSheetDialogFragment NewInstance(StickerManager.StickerPackType stickerPackType, StickerPack stickerPack)
			{
				// A null pack is only logged; the fragment is still built.
				if(stickerPack == null)
				{
					Utils.DebugPrint(TAG, "NewInstance stickerPack is null in TrendingBottomSheetDialogFragment.");
				}

				var arguments = new Bundle();
				arguments.PutInt(ARG_STICKER_PACK_TYPE, (int)stickerPackType);
				// The pack goes into the arguments as a protobuf byte array, because a bundle
				// holds plain values and not arbitrary objects.
				using(var memoryStream = new MemoryStream())
				{
					Serialize(memoryStream, stickerPack);
					var bytes = memoryStream.ToArray();
					arguments.PutByteArray(ARG_STICKER_PACK, bytes);
				}

				var fragment = new TrendingBottomSheetDialogFragment();
				fragment.Arguments = arguments;
				return fragment;
			}

			public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
			{
				// _stickerPack, _toolbar and _refreshStickerPack used below are inherited from
				// StickersBottomSheetDialogFragment.
				var view = base.OnCreateView(inflater, container, savedInstanceState);

				// A pack that StickerManager already reports as installed gets no install menu
				// item.
				if(StickerManager.IsStickerPackInstalled(_stickerPack))
				{
					return view;
				}

				var installItem = _toolbar.Menu.Add(0, MENU_OPTION_ADD_STICKER_PACK, 1, Resources.GetString(Resource.String.AddStickerPackMenuOption));
				// A pack installed earlier in this activity keeps the item but shows the added
				// title; tapping it still runs the install.
				if(_stickerPack.Installed)
					installItem.SetTitle(Resources.GetString(Resource.String.AddedStickerPackMenuOption));
				// Always keeps the item as a visible toolbar button and not in the overflow menu.
				installItem.SetShowAsAction(ShowAsAction.Always);
				installItem.SetOnMenuItemClickListener(new global::Prilafen.Android.Common.AndroidUtils.MenuItemClick(() => {
					ProgressDialog installProgressDialog = null;
					if(AppCompatDelegate.DefaultNightMode == (int)AppCompatDelegate.ModeNightYes)
					{
						installProgressDialog = new ProgressDialog(Activity, Resource.Style.Theme_ProgressDialog_ActionBarColor_Dark);
					} else
					{
						installProgressDialog = new ProgressDialog(Activity, Resource.Style.Theme_ProgressDialog_ActionBarColor_Light);
					}

					installProgressDialog.SetMessage(Activity.Resources.GetString(Resource.String.InstallingStickerPack));
					installProgressDialog.Indeterminate = true;
					installProgressDialog.SetCancelable(false);
					installProgressDialog.SetCanceledOnTouchOutside(false);
					installProgressDialog.Show();

					StickerManager.InstallStickerPack(_stickerPack, (bool result) => {
						global::Android.App.Application.SynchronizationContext.Post((o) => {
							if(result)
							{
								Toast.MakeText(Activity, Resource.String.StickerPackInstalledToast, ToastLength.Long).Show();
								_stickerPack.Installed = true;
								// After a successful install, the pack with its Installed flag set
								// is handed to the inherited refresh callback.
								_refreshStickerPack.Invoke(_stickerPack);
							} else
								Toast.MakeText(Activity, Resource.String.StickerPackInstalledToastError, ToastLength.Long).Show();

							// The progress dialog and the sheet both close after either outcome.
							installProgressDialog.Dismiss();
							Dismiss();
						}, null);
					});
				}));

				return view;
			}
		}

		/// <summary>
		/// Log tag for the debug messages in this activity.
		/// </summary>
		private const string TAG = "[StickerPacksTrendingPage]";

		#region Private members

		/// <summary>
		/// Pages in display order, shared with the pager adapter and changed only on the UI thread
		/// inside HandleServiceStickerPacks. Entries are added or updated there, never removed.
		/// </summary>
		private System.Collections.Concurrent.ConcurrentQueue<PageInfo> _pageEntries;
		/// <summary>
		/// Created on the first non-empty result and reused for later ones.
		/// </summary>
		private TrendingPagerAdapter _pageAdapter;

		#endregion

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The theme is chosen after base.OnCreate but before SetContentView, so the layout
			// inflates with it.
			if(AppCompatDelegate.DefaultNightMode == (int)AppCompatDelegate.ModeNightYes)
			{
				SetTheme(Resource.Style.Theme_Prilafen_DarkActionBar_Light);
			} else
			{
				SetTheme(Resource.Style.Theme_Prilafen_DarkActionBar);
			}

			_pageEntries = new ConcurrentQueue<PageInfo>();

			SetContentView(Resource.Layout.StickerPacksTrendingPage);

			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.Title = Resources.GetString(Resource.String.TrendingActivityTitle);

			// Set the action bar color if older than Android L
			AndroidUtils.SetActionBarColorIfNotAndroidL(this, true);

			// Only the full result list is handled: a null or empty list leaves the activity
			// without pages, and any processing error is logged.
			StickerManager.GetStickerPacks(StickerManager.StickerPackType.Trending, (List<ServiceStickerPacks> currentResult) => {
				if(currentResult != null && currentResult.Count > 0)
				{
					try
					{
						HandleServiceStickerPacks(currentResult);
					} catch(Exception ex)
					{
						Utils.DebugPrint(TAG, "OnCreate exception processing sticker pack results: " + ex);
					}
				}
			}, (ServiceStickerPacks deltaResult) => {
			},
			false);
		} // end OnCreate

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Up navigation closes the activity; false is returned for every item.
			if(item.ItemId == global::Android.Resource.Id.Home)
			{
				this.Finish();
			}

			return false;
		} // end OnOptionsItemSelected

		public object GetPageInfo(int position)
		{
			// Example: with three pages, positions 0 to 2 return entries, while 3 or -1 are logged
			// and return null.
			if(_pageEntries == null || position < 0 || position > _pageEntries.Count - 1)
			{
				Utils.DebugPrint(TAG, "GetPageInfo invalid position in StickerPacksTrendingPage: " + position);
				return null;
			}

			// ElementAt walks the queue in enqueue order, which matches the pager's page order.
			return _pageEntries.ElementAt(position);
		} // end GetPageInfo

		public void RefreshStickerPack(StickerPack stickerPack)
		{
			// Every page is offered the pack. Adapters not yet built are skipped, and each adapter
			// ignores packs it does not list.
			foreach(var pageEntry in _pageEntries)
			{
				pageEntry.StickerPacksAdapter?.RefreshStickerPack(stickerPack);
			}
		} // end RefreshStickerPack

		private void HandleServiceStickerPacks(List<ServiceStickerPacks> serviceStickerPacksResult)
		{
			// Runs on the UI thread because it changes adapters and views.
			RunOnUiThread(() => {
				List<PageInfo> list = new List<PageInfo>();
				foreach(var serviceStickerPacks in serviceStickerPacksResult)
				{
					list.Add(
						new PageInfo
						{
							ServiceName = serviceStickerPacks.ServiceName,
							ServiceStickerPacks = serviceStickerPacks
						}
					);
				}

				// Example: a first result for services b and a is sorted to a, b and enqueued as
				// pages 0 and 1. A later result for c and a updates page a in place and appends c
				// as page 2, so the sort order holds within one result but not across results.
				foreach(var pageEntry in new ConcurrentQueue<PageInfo>(list.OrderBy(x => x.ServiceName)))
				{
					var existing = _pageEntries.Where(x => x.ServiceName == pageEntry.ServiceName).FirstOrDefault();
					if(existing == null)
					{
						_pageEntries.Enqueue(pageEntry);
					} else
					{
						// An existing page keeps its fragment and adapter; only its pack list is
						// swapped and its list redrawn.
						existing.ServiceStickerPacks = pageEntry.ServiceStickerPacks;
						if(existing.StickerPacksAdapter != null)
						{
							existing.StickerPacksAdapter.NotifyDataSetChanged();
						}
					}
				}

				// The pager and tab layout are wired up on the first result; later results only
				// refresh the pages and icons.
				if(_pageAdapter == null)
				{
					var stickersTrendingPages = FindViewById<LockableViewPager>(Resource.Id.stickerPacksTrendingPagePager);
					var serviceTabs = FindViewById<TabLayout>(Resource.Id.sticketPacksTrendingPageTabs);
					_pageAdapter = new TrendingPagerAdapter(SupportFragmentManager, _pageEntries, serviceTabs, this);
					stickersTrendingPages.Adapter = _pageAdapter;
					_pageAdapter.NotifyAndUpdateIcons();
				} else
				{
					_pageAdapter.NotifyAndUpdateIcons();
				}
			});
		} // end HandleServiceStickerPacks
	} // end StickerPacksTrendingPage
}
