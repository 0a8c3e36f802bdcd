/*
 * An Android screen that lists archived user sticker packs, one pager page and tab per service,
 * and lets the user unarchive them. OnCreate asks StickerManager for the user packs, and
 * HandleServiceStickerPacks merges them into the shared _pageEntries queue on the UI thread. It
 * then creates or refreshes the pager adapter. Each page fragment finds its PageInfo by position
 * through IStickerPacksPageHelper and builds a list adapter over that service's archived packs.
 * Unarchiving runs from a row button or from a bottom sheet, and both post their results back to
 * the UI thread before they touch views.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Support.V7.App;
using Android.Support.V4.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Facebook.Drawee.View;
using Android.Support.Design.Widget;
using ProtoBuf;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Stickers;
using Application = Android.App.Application;
using ActivityAttribute = Android.App.ActivityAttribute;
using ProgressDialog = Android.App.ProgressDialog;

namespace Prilafen.Android
{
    /// <summary>
    /// With Orientation and ScreenSize declared as handled configuration changes, a rotation does
    /// not recreate the activity, so _pageEntries and the pager adapter stay in place.
    /// </summary>
    [Activity(Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class StickerPacksArchivedPage : StickerPacksPage, StickerPacksPage.IStickerPacksPageHelper, StickersBottomSheetDialogFragment.IListener
    {
        /// <summary>
        /// Per-service state shared by the pager, the page fragment and the list adapter for that
        /// service.
        /// </summary>
        public class PageInfo
        {
            public string ServiceName { get; set; }
            public ServiceStickerPacks ServiceStickerPacks { get; set; }
            /// <summary>
            /// Stays null until that page's fragment has built its view, which is why
            /// RefreshStickerPack and HandleServiceStickerPacks check it first.
            /// </summary>
            public ArchivedStickerPacksAdapter StickerPacksAdapter { get; set; }
        }

        const string TAG = "[StickerPacksArchivedPage]";

        /// <summary>
        /// Enqueue order sets page and tab order, because positions are resolved with ElementAt.
        /// The same queue object is handed to ArchivedPagerAdapter, so anything enqueued here shows
        /// up in its Count.
        /// </summary>
        private ConcurrentQueue<PageInfo> _pageEntries;

        /// <summary>
        /// Created on the first HandleServiceStickerPacks call and reused after that; null means
        /// the pager has not been bound yet.
        /// </summary>
        private ArchivedPagerAdapter _pageAdapter;

        /// <summary>
        /// A state-saving pager adapter whose pages are ArchivedStickerPacksFragment instances
        /// indexed by position into the shared queue; tabs show service icons instead of titles.
        /// </summary>
        private class ArchivedPagerAdapter : FragmentStatePagerAdapter
        {
            private ConcurrentQueue<PageInfo> _archivedPageInfos;
            private TabLayout _tabLayout;
            private Context _context;

            public ArchivedPagerAdapter(FragmentManager SupportFragmentManager, ConcurrentQueue<PageInfo> archivedPageInfos, TabLayout tabLayout, Context context) : base(SupportFragmentManager)
            {
                _archivedPageInfos = archivedPageInfos;
                _tabLayout = tabLayout;
                _context = context;
            }

            public override int Count
            {
                get
                {
                    // Counts a live snapshot of the shared queue, so the page count grows as new
                    // services are enqueued once NotifyDataSetChanged is called.
                    return _archivedPageInfos.Count();
                }
            }

            public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
            {
                // No title text; tabs get an icon view in NotifyAndUpdateIcons instead.
                return null;
            }

            public override Fragment GetItem(int position)
            {
                // Only the position is passed; the fragment looks up its PageInfo from the
                // activity when it creates its view, and the position survives in the arguments
                // bundle if the fragment is restored.
                return ArchivedStickerPacksFragment.NewInstance(position);
            }

            /// <summary>
            /// Posts to the UI synchronization context so tab views are touched on the main thread
            /// even when the caller is elsewhere.
            /// </summary>
            public void NotifyAndUpdateIcons()
            {
                Application.SynchronizationContext.Post(_ =>
                {
                    // Notified first so the pager and tabs reflect the current page count before
                    // icons are attached to tabs by index.
                    NotifyDataSetChanged();

                    var jellyfishResName = _context.Resources.GetResourceEntryName(global::Prilafen.Android.Resource.Mipmap.nonexistent_service);
                    Action<Exception> loadServiceIconFailure = exception =>
                    {
                        Utils.DebugPrint("Image Loading Error Response", $"NotifyAndUpdateIcons exception getting sticker: {exception}");
                    };

                    // index follows the queue's enumeration order, which is the page order, so the
                    // Nth entry's icon goes on the Nth tab.
                    var index = 0;
                    var inflater = LayoutInflater.From(_context);
                    foreach (var pageInfo in _archivedPageInfos)
                    {
                        try
                        {
                            var tab = _tabLayout.GetTabAt(index);
                            // Incremented before the null check so that a missing tab skips only
                            // its own entry; the entries after it keep their positions.
                            index++;

                            if (tab == null)
                            {
                                continue;
                            }

                            var icon = inflater.Inflate(global::Prilafen.Android.Resource.Layout.StickerPacksTabTemplate, null).FindViewById<SimpleDraweeView>(global::Prilafen.Android.Resource.Id.socialNetworkTabImageView);
                            var service = ServiceManager.GetByName(pageInfo.ServiceName);

                            if (service != null)
                            {
                                // A service name with no registered service leaves the inflated
                                // icon without a service image, but the tab still gets the view.
                                MediaUtils.SetServiceIconSync(icon, service, MediaUtils.ServiceIconSize.Small);
                            }
                            else
                            {
                                Utils.DebugPrint(TAG, "NotifyAndUpdateIcons service is null in StickerPacksArchivedPage.");
                            }
                            tab.SetCustomView(icon);
                        }
                        catch (Exception exception)
                        {
                            // A failure on one tab is logged, and the loop goes on with the next
                            // entry.
                            Utils.DebugPrint(TAG, $"NotifyAndUpdateIcons exception setting sticker packs tab: {exception}");
                        }
                    }
                }, null);
            }
        }

        /// <summary>
        /// A single pager page: the list of archived packs for one service, plus that service's
        /// attribution logo.
        /// </summary>
        public class ArchivedStickerPacksFragment : Fragment
        {
            private PageInfo _archivedPageInfo;

            /// <summary>
            /// Stores the page position in the arguments under "ARG_PAGE" so OnCreateView can read
            /// it back.
            /// </summary>
            public static ArchivedStickerPacksFragment NewInstance(int page)
            {
                var args = new Bundle();
                args.PutInt("ARG_PAGE", page);
                var fragment = new ArchivedStickerPacksFragment { Arguments = args };
                return fragment;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                // The position returns to the same PageInfo because GetPageInfo indexes
                // _pageEntries in enqueue order.
                var ip = this.Arguments.GetInt("ARG_PAGE");
                if (Activity is IStickerPacksPageHelper stickerPacksPageHelper)
                {
                    _archivedPageInfo = stickerPacksPageHelper.GetPageInfo(ip) as PageInfo;
                    if (_archivedPageInfo == null)
                    {
                        Utils.DebugPrint(TAG, "OnCreateView _archivedPageInfo is null in StickerPacksArchivedPage.");
                    }
                }
                else
                {
                    Utils.DebugPrint(TAG, "OnCreateView stickerPacksPageHelper is null in StickerPacksArchivedPage.");
                }

                var view = inflater.Inflate(global::Prilafen.Android.Resource.Layout.StickerPacksArchivedPageContent, container, false);
                var archivedStickerPacksNotFound = view.FindViewById<TextView>(global::Prilafen.Android.Resource.Id.archivedStickerPacksNotFoundText);

                var archivedStickersView = view.FindViewById<RecyclerView>(global::Prilafen.Android.Resource.Id.archivedStickersView);
                // The "not found" text is filled in only when a pack list exists and none of its
                // packs is archived; otherwise the text view keeps its layout content.
                if (_archivedPageInfo.ServiceStickerPacks != null && _archivedPageInfo.ServiceStickerPacks.StickerPacks != null)
                {
                    var count = _archivedPageInfo.ServiceStickerPacks.StickerPacks.Where(x => x.Archived).Count();
                    if (count == 0)
                    {
                        archivedStickerPacksNotFound.Text = Resources.GetString(global::Prilafen.Android.Resource.String.ArchivedStickerPacksNotFoundTextKey);
                    }
                }

                // The adapter is stored back on the shared PageInfo so the activity can reach it
                // later for refreshes and removals.
                var archivedAdapter = new ArchivedStickerPacksAdapter((AppCompatActivity)Activity, _archivedPageInfo);
                _archivedPageInfo.StickerPacksAdapter = archivedAdapter;
                archivedStickersView.SetAdapter(archivedAdapter);
                var layoutManager = new LinearLayoutManager(Activity);
                archivedStickersView.SetLayoutManager(layoutManager);
                // The divider takes the layout manager's orientation, which is vertical for a
                // default LinearLayoutManager.
                var dividerItemDecoration = new DividerItemDecoration(Activity, layoutManager.Orientation);
                archivedStickersView.AddItemDecoration(dividerItemDecoration);

                var stickersAttributionLogo = view.FindViewById<ImageView>(global::Prilafen.Android.Resource.Id.stickersAttributionLogoImageView);
                var service = ServiceManager.GetByName(_archivedPageInfo.ServiceName);
                if (service == null)
                {
                    Utils.DebugPrint(TAG, "OnCreateView service is null.");
                }
                else
                {
                    // The logo callback may run off the UI thread, so decoding and view updates
                    // are posted to the synchronization context. A null result leaves the logo
                    // view as the layout left it.
                    StickerManager.GetAttributionLogo(service, result =>
                    {
                        if (result == null)
                        {
                            return;
                        }

                        Application.SynchronizationContext.Post(_ =>
                        {
                            try
                            {
                                // Decodes the whole byte array; any exception in decoding or
                                // display is caught and logged, so a bad logo does not break the
                                // page.
                                var bitmap = BitmapFactory.DecodeByteArray(result, 0, result.Length);
                                stickersAttributionLogo.SetImageBitmap(bitmap);
                                stickersAttributionLogo.Visibility = ViewStates.Visible;
                            }
                            catch (Exception exception)
                            {
                                Utils.DebugPrint(TAG, $"OnCreateView exception setting attribution logo: {exception}");
                            }
                        }, null);
                    });
                }


                return view;
            }
        }

        /// <summary>
        /// RecyclerView adapter over the archived packs of one service. Rows support an unarchive
        /// button and open a bottom sheet when tapped.
        /// </summary>
        public class ArchivedStickerPacksAdapter : RecyclerView.Adapter
        {

            private AppCompatActivity _activity;
            private PageInfo _archivedPageInfo;
            /// <summary>
            /// Read once when the adapter is built from the "AnimationsPaused" preference,
            /// defaulting to false; a later change to the setting is not seen by an existing
            /// adapter.
            /// </summary>
            private bool _isPaused;
            /// <summary>
            /// Starts empty so ItemCount is 0 when the page info or its pack list is missing.
            /// </summary>
            private List<StickerPack> _archivedStickerPacks;

            public ArchivedStickerPacksAdapter(AppCompatActivity activity, PageInfo archivedPageInfo)
            {
                _activity = activity;
                _archivedPageInfo = archivedPageInfo;
                var prefs = PreferenceManager.GetDefaultSharedPreferences(activity);
                _isPaused = prefs.GetBoolean("AnimationsPaused", false);
                _archivedStickerPacks = new List<StickerPack>();
                if (_archivedPageInfo != null && _archivedPageInfo.ServiceStickerPacks != null && _archivedPageInfo.ServiceStickerPacks.StickerPacks != null)
                {
                    // A filtered copy holding only the archived packs. Rows are later removed from
                    // this list by the unarchive handler and by RefreshStickerPack, not by
                    // re-filtering.
                    _archivedStickerPacks = _archivedPageInfo.ServiceStickerPacks.StickerPacks.Where(x => x.Archived).ToList();  
                } else
                {
                    Utils.DebugPrint(TAG, "ArchivedStickerPacksAdapter _archivedPageInfo.ServiceStickerPacks.StickerPacks contains a null.");
                }
            }

            public override int ItemCount
            {
                get
                {
                    return _archivedStickerPacks.Count();
                }
            }

            public override long GetItemId(int position)
            {
                // Ids are positions, so an item's id changes when an earlier row is removed.
                return position;
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                var itemView = LayoutInflater.From(parent.Context).Inflate(global::Prilafen.Android.Resource.Layout.StickerPacksArchivedEntry, parent, false);
                var vh = new ArchivedStickerViewHolder(itemView);
                // A click hides the unarchive button; binding shows it again.
                vh.UnarchiveButton.Visibility = ViewStates.Visible;
                vh.UnarchiveButton.Text = parent.Context.Resources.GetString(global::Prilafen.Android.Resource.String.StickerPackUnarchive);
                // In night mode the button gets the dark background drawable; otherwise it keeps
                // its layout background.
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    vh.UnarchiveButton.SetBackgroundResource(global::Prilafen.Android.Resource.Drawable.main_button_background_dark);
                }

                return vh;
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                // Position indexes the filtered list, not the service's full pack list.
                var stickerPack = _archivedStickerPacks[position];
                var vh = holder as ArchivedStickerViewHolder;
                vh.Title.Text = stickerPack.Title;
                if (stickerPack.Count > 0)
                {
                    vh.Count.Visibility = ViewStates.Visible;
                    // For example, a pack with Count 12 shows "12 " followed by the localized
                    // count text; a count of 0 hides the view.
                    vh.Count.Text = $"{stickerPack.Count} {_activity.GetString(Resource.String.StickerCountTextKey)}";
                }
                else
                {
                    vh.Count.Visibility = ViewStates.Gone;
                }

                // Recycled holders may carry a button hidden by an earlier click, so it is shown
                // again on every bind.
                vh.UnarchiveButton.Visibility = ViewStates.Visible;
                // A new listener is set on each bind, so the closure always refers to the pack now
                // bound to this holder.
                vh.UnarchiveButton.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                {
                    vh.UnarchiveButton.Visibility = ViewStates.Gone;
                    ProgressDialog unarchiveProgressDialog;
                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                    {
                        unarchiveProgressDialog = new ProgressDialog(_activity, Resource.Style.StickerPackProgressDialogTheme);
                    }
                    else
                    {
                        unarchiveProgressDialog = new ProgressDialog(_activity, Resource.Style.StickerPackLightProgressDialogTheme);
                    }
                    unarchiveProgressDialog.SetMessage(_activity.Resources.GetString(Resource.String.StickerPackUnarchiving));
                    unarchiveProgressDialog.Indeterminate = true;
                    // The dialog cannot be cancelled by back or an outside tap, so it stays up
                    // until the result callback hides it.
                    unarchiveProgressDialog.SetCancelable(false);
                    unarchiveProgressDialog.SetCanceledOnTouchOutside(false);
                    unarchiveProgressDialog.Show();

                    StickerManager.UnarchiveStickerPack(stickerPack, result =>
                    {
                        // The unarchive callback is posted to the UI thread because it updates the
                        // dialog, a toast and the list.
                        Application.SynchronizationContext.Post(o =>
                        {
                            unarchiveProgressDialog.Hide();
                            if (result)
                            {
                                Toast.MakeText(_activity, Resource.String.StickerPackUnarchiveSucceeded, ToastLength.Long).Show();

                                // Removing the pack object from the filtered list and notifying
                                // drops the row. On failure the row stays, with its button hidden
                                // until the next bind.
                                _archivedStickerPacks.Remove(stickerPack);
                                NotifyDataSetChanged();
                            }
                            else
                            {
                                Toast.MakeText(_activity, Resource.String.StickerPackUnarchiveFailed, ToastLength.Long).Show();
                            }
                        }, null);
                    });
                }));

                // Tapping anywhere else on the row opens the bottom sheet for this pack, shown
                // through the activity's support fragment manager.
                vh.ItemView.SetOnClickListener(new AndroidUtils.ButtonClicked(() => {
                    var dialogFragment = ArchivedBottomSheetDialogFragment.NewInstance(StickerManager.StickerPackType.User, stickerPack);
                    dialogFragment.Show(_activity.SupportFragmentManager, dialogFragment.Tag);
                }));

                var featuredSticker = stickerPack.FeaturedSticker;
                if (featuredSticker != null)
                {
                    // Uses the animated location only when animations aren't paused and one
                    // exists; otherwise it uses the still image.
                    var isAnimated = !_isPaused && !string.IsNullOrEmpty(featuredSticker.LocationAnimated);
                    ImageLoader.LoadFromCache(vh.Image, isAnimated ? featuredSticker.LocationAnimated : featuredSticker.LocationStill, featuredSticker);
                }
            }

            /// <summary>
            /// Called when a pack was unarchived elsewhere, such as from the bottom sheet. It
            /// matches on ServiceName and Id rather than by reference, because the bottom sheet
            /// receives the pack as protobuf bytes and may hold a different object. If nothing
            /// matches, nothing changes.
            /// </summary>
            public void RefreshStickerPack(StickerPack stickerPack)
            {
                var index = _archivedStickerPacks.FindIndex(x => x.ServiceName == stickerPack.ServiceName && x.Id == stickerPack.Id);
                if (index != -1)
                {
                    _archivedStickerPacks.RemoveAt(index);
                    NotifyDataSetChanged();
                }
            }

            /// <summary>
            /// Looks up the row's child views once per holder so that binding does not search the
            /// view tree again.
            /// </summary>
            public class ArchivedStickerViewHolder : RecyclerView.ViewHolder
            {
                public ImageView ReorderHandle { get; private set; }
                public TextView Title { get; private set; }
                public TextView Count { get; private set; }
                public SimpleDraweeView Image { get; private set; }
                public Button UnarchiveButton { get; private set; }
                public ImageView Checkmark { get; private set; }

                public ArchivedStickerViewHolder(View itemView) : base(itemView)
                {
                    ReorderHandle = itemView.FindViewById<ImageView>(global::Prilafen.Android.Resource.Id.reorderStickerPackView);
                    Title = itemView.FindViewById<TextView>(global::Prilafen.Android.Resource.Id.stickerPackTitle);
                    Count = itemView.FindViewById<TextView>(global::Prilafen.Android.Resource.Id.stickerPackCount);
                    UnarchiveButton = itemView.FindViewById<Button>(global::Prilafen.Android.Resource.Id.stickerPackUnarchive);
                    Checkmark = itemView.FindViewById<ImageView>(global::Prilafen.Android.Resource.Id.stickerPackSelectedView);
                    Image = itemView.FindViewById<SimpleDraweeView>(global::Prilafen.Android.Resource.Id.stickerPackThumb);
                }
            }
        }

        /// <summary>
        /// A bottom sheet for one pack that adds an unarchive action to the toolbar inherited from
        /// StickersBottomSheetDialogFragment.
        /// </summary>
        public class ArchivedBottomSheetDialogFragment : StickersBottomSheetDialogFragment
        {
            /// <summary>
            /// The menu item id checked by nothing but this fragment's own click listener.
            /// </summary>
            private const int MENU_OPTION_UNARCHIVE_STICKER_PACK = 1;

            public static ArchivedBottomSheetDialogFragment NewInstance(StickerManager.StickerPackType stickerPackType, StickerPack stickerPack)
            {
                if (stickerPack == null)
                {
                    Utils.DebugPrint(TAG, "NewInstance stickerPack is null in ArchivedBottomSheetDialogFragment.");
                }
                var args = new Bundle();
                // The pack type is stored as its integer value; ARG_STICKER_PACK_TYPE and
                // ARG_STICKER_PACK are keys inherited from the base fragment.
                args.PutInt(ARG_STICKER_PACK_TYPE, (int)stickerPackType);
                using (var stream = new MemoryStream())
                {
                    // The pack is serialized with protobuf into a byte array so it fits in the
                    // arguments bundle and survives fragment recreation.
                    ProtoBuf.Serializer.Serialize(stream, stickerPack);

                    var buffer = stream.ToArray();
                    args.PutByteArray(ARG_STICKER_PACK, buffer);
                }
                var fragment = new ArchivedBottomSheetDialogFragment { Arguments = args };
                return fragment;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                // The base view is built first, because _toolbar comes from it and the menu item
                // is added to it afterwards.
                var view = base.OnCreateView(inflater, container, savedInstanceState);

                var unarchiveMenuItem = _toolbar.Menu.Add(Menu.None, MENU_OPTION_UNARCHIVE_STICKER_PACK, Menu.First, Resources.GetString(global::Prilafen.Android.Resource.String.StickerPackUnarchive));
                // ShowAsAction.Always keeps the unarchive action as a visible toolbar button
                // rather than an overflow entry.
                unarchiveMenuItem.SetShowAsAction(ShowAsAction.Always);
                unarchiveMenuItem.SetOnMenuItemClickListener(new AndroidUtils.MenuItemClick(() => {
                    ProgressDialog unarchiveProgressDialog;
                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                    {
                        unarchiveProgressDialog = new ProgressDialog(Activity, Resource.Style.StickerPackProgressDialogTheme);
                    }
                    else
                    {
                        unarchiveProgressDialog = new ProgressDialog(Activity, Resource.Style.StickerPackLightProgressDialogTheme);
                    }
                    unarchiveProgressDialog.SetMessage(Activity.Resources.GetString(Resource.String.StickerPackUnarchiving));
                    unarchiveProgressDialog.Indeterminate = true;
                    unarchiveProgressDialog.SetCancelable(false);
                    unarchiveProgressDialog.SetCanceledOnTouchOutside(false);
                    unarchiveProgressDialog.Show();

                    // _stickerPack is the base class's pack field used for the request.
                    StickerManager.UnarchiveStickerPack(_stickerPack, result =>
                    {
                        Application.SynchronizationContext.Post(o =>
                        {                            
                            if (result)
                            {
                                Toast.MakeText(Activity, Resource.String.StickerPackUnarchiveSucceeded, ToastLength.Long).Show();
                                // On success the inherited _refreshStickerPack callback is handed
                                // the pack so the owning list can drop its row.
                                _refreshStickerPack(_stickerPack);
                            }
                            else
                            {
                                Toast.MakeText(Activity, Resource.String.StickerPackUnarchiveFailed, ToastLength.Long).Show();
                            }

                            // The dialog and the sheet are dismissed after both success and
                            // failure, once the toast is shown.
                            unarchiveProgressDialog.Dismiss();
                            Dismiss();
                        }, null);
                    });
                }));

                return view;
            }
        }

        /// <summary>
        /// The theme is chosen from the night-mode setting before SetContentView inflates the
        /// layout, so the layout takes on that theme.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                SetTheme(Resource.Style.Prilafen_DarkActionBar_SubActivity);
            }
            else
            {
                SetTheme(Resource.Style.Prilafen_LightActionBar_SubActivity);
            }

            // Created before any data request so that GetPageInfo and RefreshStickerPack find an
            // empty queue rather than null.
            _pageEntries = new ConcurrentQueue<PageInfo>();

            SetContentView(Resource.Layout.StickerPacksArchivedPage);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = Resources.GetString(Resource.String.StickerPacksArchivedTitleTextKey);
            AndroidUtils.SetActionBarColorIfNotAndroidL(this);

            // Only a non-null, non-empty first result builds pages; an empty result leaves the
            // pager unbound. Exceptions while handling the result are caught and logged.
            StickerManager.GetStickerPacks(StickerManager.StickerPackType.User, currentResult =>
            {
                if (currentResult != null && currentResult.Count > 0)
                {
                    try
                    {
                        HandleServiceStickerPacks(currentResult);
                    }
                    catch (Exception exception)
                    {
                        Utils.DebugPrint(TAG, $"OnCreate exception processing sticker pack results: {exception}");
                    }
                }
            }, deltaResult =>
            {
                if (deltaResult != null && deltaResult.StickerPacks != null)
                {
                    var count = deltaResult.StickerPacks.Count;
                }
            }, false);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home:
                    Finish();
                    break;
            }
            return false;
        }

        public object GetPageInfo(int position)
        {
            // Bounds check on the snapshot count: with 3 entries, positions 0 to 2 are valid, and
            // 3 or -1 log and return null.
            if (_pageEntries == null || position < 0 || position > _pageEntries.Count - 1)
            {
                Utils.DebugPrint(TAG, $"GetPageInfo invalid position in StickerPacksArchivedPage: {position}");
                return null;
            }
            // ElementAt walks the queue in enqueue order, so a position maps to the same entry as
            // long as entries are only appended.
            return _pageEntries.ElementAt(position);
        }

        /// <summary>
        /// Sends the refresh to every page's adapter. Each adapter removes the pack only if it
        /// holds a matching ServiceName and Id, and pages without an adapter yet are skipped.
        /// </summary>
        public void RefreshStickerPack(StickerPack stickerPack)
        {
            foreach (var pageEntry in _pageEntries)
            {
                pageEntry.StickerPacksAdapter?.RefreshStickerPack(stickerPack);
            }
        }

        private void HandleServiceStickerPacks(List<ServiceStickerPacks> serviceStickerPacksResult)
        {
            // All the merging runs on the UI thread, because it changes state read by the pager,
            // the fragments and the list adapters.
            RunOnUiThread(() =>
            {
                var serviceStickerPacksList = new List<PageInfo>();
                foreach (var serviceStickerPacks in serviceStickerPacksResult)
                {
                    serviceStickerPacksList.Add(new PageInfo
                    {
                        ServiceName = serviceStickerPacks.ServiceName,
                        ServiceStickerPacks = serviceStickerPacks
                    });
                }

                // Sorting by ServiceName decides the order in which new services are appended.
                // With existing pages [A, C] and a result [B, C], C is updated in place and B is
                // added after it, giving A, C, B.
                foreach (var pageEntry in new ConcurrentQueue<PageInfo>(serviceStickerPacksList.OrderBy(x => x.ServiceName)))
                {
                    // Matching is by service name. If the same name appears twice in one result,
                    // the first occurrence is enqueued and the second replaces its
                    // ServiceStickerPacks.
                    var existing = _pageEntries.Where(x => x.ServiceName == pageEntry.ServiceName).FirstOrDefault();
                    if (existing == null)
                    {
                        _pageEntries.Enqueue(pageEntry);
                    }
                    else
                    {
                        // Only the PageInfo's pack source is replaced here; the existing list
                        // adapter is then notified so its rows are bound again.
                        existing.ServiceStickerPacks = pageEntry.ServiceStickerPacks;
                        if (existing.StickerPacksAdapter != null) {
                            existing.StickerPacksAdapter.NotifyDataSetChanged();
                        }
                    }
                }

                // The first call finds the pager and tab strip, binds the adapter over the shared
                // queue, and sets the tab icons; later calls only refresh the page count and
                // icons.
                if (_pageAdapter == null)
                {
                    var viewPager = FindViewById<LockableViewPager>(Resource.Id.archivedPager);
                    var slidingTabStrip = FindViewById<TabLayout>(Resource.Id.tabLayout);
                    _pageAdapter = new ArchivedPagerAdapter(SupportFragmentManager, _pageEntries, slidingTabStrip, this);
                    viewPager.Adapter = _pageAdapter;
                    _pageAdapter.NotifyAndUpdateIcons();
                }
                else
                {
                    _pageAdapter.NotifyAndUpdateIcons();
                }
            });
        }
    }
}
