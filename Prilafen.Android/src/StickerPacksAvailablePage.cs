/*
 * Shows the sticker packs that can be installed, with one pager page per service. OnCreate asks
 * StickerManager for the available packs, and HandleServiceStickerPacks merges each service's
 * result into a shared queue of PageInfo entries. AvailablePagerAdapter reads that queue to size
 * the pager and to set icon views on the tabs. Each AvailableStickerPacksFragment knows only its
 * position, gets its PageInfo back through the activity's GetPageInfo, and stores its list adapter
 * on that entry so later results and RefreshStickerPack calls can reach it. A pack is installed
 * from a row's add button or from the bottom sheet's menu item; both show a progress dialog until
 * StickerManager reports back.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Com.Facebook.Drawee.View;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Stickers;
using FormsView = Xamarin.Forms.View;
using Rect = Android.Graphics.Rect;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentManager = Android.Support.V4.App.FragmentManager;
using ProtoBuf;
using Prilafen.Framework.Mobile;
using Android.Support.V7.App;

namespace Prilafen.Android
{
    [Activity(Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class StickerPacksAvailablePage : StickerPacksPage, StickerPacksPage.IStickerPacksPageHelper, 
	                                         StickersBottomSheetDialogFragment.IListener
	{
		/// <summary>
		/// Prefix for every debug message in this activity and its nested classes.
		/// </summary>
		const string TAG = "[StickerPacksAvailablePage]";
        /// <summary>
        /// One PageInfo per service, in the order entries were first enqueued; that order is the
        /// page position used by GetPageInfo and by the tab icon loop. The pager adapter holds this
        /// same queue, so enqueueing here changes its Count.
        /// </summary>
        ConcurrentQueue<PageInfo> _pageEntries;
        /// <summary>
        /// Created on the first non-empty result and reused for every later one.
        /// </summary>
        AvailablePagerAdapter _pageAdapter;

        protected override void OnCreate(Bundle savedInstanceState)
		{
            base.OnCreate(savedInstanceState);

            // The button style follows night mode and is set after base.OnCreate but before
            // SetContentView, so the inflated layout picks it up.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                SetTheme(Resource.Style.Prilafen_StandardButtonsDark);
            }
            else
            {
                SetTheme(Resource.Style.Prilafen_StandardButtons);
            }

            // The queue exists before GetStickerPacks is called, so a callback that arrives
            // quickly finds it ready.
            _pageEntries = new ConcurrentQueue<PageInfo>();
			SetContentView(Resource.Layout.availablestickerpacks);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.Title = Resources.GetString(Resource.String.stickers_available_title);
            this.SetActionBarColorIfNotAndroidL(true);

            // The first callback gets one list per service. A null or empty result creates no
            // pages, and an exception while merging is logged instead of escaping the callback.
            StickerManager.GetStickerPacks(StickerManager.StickerPackType.Available, currentResult =>
            {
                if (currentResult != null && currentResult.Count > 0)
                {
                    try
                    {
                        HandleServiceStickerPacks(currentResult);
                    }
                    catch (Exception ex)
                    {
                        Utils.DebugPrint(TAG, "OnCreate exception processing sticker pack results: " + ex);
                    }
                }
            }, 
            deltaResult => 
            {
                if (deltaResult != null && deltaResult.StickerPacks != null)
                {
                    int count = deltaResult.StickerPacks.Count;
                }
            }, 
            false);
		}

        #region Overrides

        /// <summary>
        /// Leaving by back, like leaving by the up item below, finishes the page and then asks the
        /// current conversation, if there is one, to show its stickers submenu again.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            Finish();
            RefreshStickersSubmenu();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int itemId = item.ItemId;

            // This is the only item id acted on; the method returns false in every case, including
            // this one.
            if (itemId == 16908332)
            {
                Finish();
                RefreshStickersSubmenu();
            }

            return false;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Valid positions run from 0 to Count - 1. With three entries, position 3 or -1 logs and
        /// returns null. ElementAt walks the queue in enqueue order, so position n is the n-th
        /// service added. The return type is object, and callers cast it to PageInfo.
        /// </summary>
        public object GetPageInfo(int position)
        {
            if (_pageEntries == null || position < 0 || position > _pageEntries.Count - 1)
            {
                Utils.DebugPrint(TAG, "GetPageInfo invalid position in StickerPacksAvailablePage: " + position);
                return null;   
            }

            PageInfo pageInfo = _pageEntries.ElementAt(position);
            return pageInfo;
        }

        /// <summary>
        /// Pushes an updated pack to every page whose fragment has already built its adapter. Each
        /// adapter replaces only the entry with the same service name and id.
        /// </summary>
        public void RefreshStickerPack(StickerPack stickerPack)
        {
            foreach (PageInfo pageInfo in _pageEntries)
            {
                if (pageInfo.StickerPacksAdapter != null)
                {
                    pageInfo.StickerPacksAdapter.RefreshStickerPack(stickerPack);
                }
            }
        }

        /// <summary>
        /// Merges a result into _pageEntries on the UI thread. Services already present keep their
        /// position and only get new packs. New services are appended, sorted by name within this
        /// batch only. For example, if "B" is already at position 0 and a later result brings "A",
        /// then "A" goes to position 1.
        /// </summary>
        void HandleServiceStickerPacks(List<ServiceStickerPacks> serviceStickerPacksResult)
        {
            RunOnUiThread(() =>
            {
                List<PageInfo> pageEntryList = new List<PageInfo>();

                foreach (ServiceStickerPacks serviceStickerPacks in serviceStickerPacksResult)
                {
                    PageInfo pageInfo = new PageInfo();
                    pageInfo.ServiceName = serviceStickerPacks.ServiceName;
                    pageInfo.ServiceStickerPacks = serviceStickerPacks;
                    pageEntryList.Add(pageInfo);
                }   

                // Sorting orders only this batch; the queue here just holds the sorted sequence
                // for the loop below.
                IEnumerable<PageInfo> orderedPageEntries = new ConcurrentQueue<PageInfo>(pageEntryList.OrderBy(x => x.ServiceName));

                foreach (PageInfo pageEntry in orderedPageEntries)
                {
                    // Entries are matched by service name. If a name appears twice in one result,
                    // the first copy is enqueued, and the second copy finds it and replaces its
                    // packs.
                    PageInfo existingPageEntry = _pageEntries.Where(x => x.ServiceName == pageEntry.ServiceName).FirstOrDefault();

                    if (existingPageEntry == null)
                    {
                        _pageEntries.Enqueue(pageEntry);
                    }
                    else
                    {
                        // The existing adapter reads ServiceStickerPacks live, so replacing it and
                        // then notifying is enough to redraw that page's list.
                        existingPageEntry.ServiceStickerPacks = pageEntry.ServiceStickerPacks;

                        if (existingPageEntry.StickerPacksAdapter != null)
                        {
                            existingPageEntry.StickerPacksAdapter.NotifyDataSetChanged();
                        }
                    }
                }

                // On the first result the pager and tab views are looked up, and the adapter is
                // built over the shared queue.
                if (_pageAdapter == null)
                {
                    LockableViewPager availableViewPager = FindViewById<LockableViewPager>(Resource.Id.availableStickerPagerView);
                    TabLayout availableTabLayout = FindViewById<TabLayout>(Resource.Id.availableStickerPackTabs);
                    _pageAdapter = new AvailablePagerAdapter(SupportFragmentManager, _pageEntries, availableTabLayout, this);
                    availableViewPager.Adapter = _pageAdapter;
                    // Both branches refresh the page count and rebuild the tab icons, because new
                    // entries may have been enqueued.
                    _pageAdapter.NotifyAndUpdateIcons();
                }
                else
                {
                    _pageAdapter.NotifyAndUpdateIcons();
                }
            });
		}

        /// <summary>
        /// Does nothing when no conversation is fetched or it has no attachment manager.
        /// </summary>
        void RefreshStickersSubmenu()
        {
            Conversation conversation = Conversation.Fetch(PrilafenInstance.Prilafen);

            if (conversation != null && conversation.AttachmentManager != null)
            {
                conversation.AttachmentManager.DisplayStickersSubmenu();
            }
        }

        #endregion

        #region Classes

        /// <summary>
        /// State for one page. StickerPacksAdapter stays null until that page's fragment runs
        /// OnCreateView.
        /// </summary>
        public class PageInfo
        {
            public string ServiceName { get; set; }
            public ServiceStickerPacks ServiceStickerPacks { get; set; }
            public AvailableStickerPacksAdapter StickerPacksAdapter { get; set; }
        }
        #endregion

        #region Pager Adapter Class

        /// <summary>
        /// The fragments it creates carry only their position; their data is read from the shared
        /// queue when their views are created.
        /// </summary>
        class AvailablePagerAdapter : FragmentStatePagerAdapter
        {
            ConcurrentQueue<PageInfo> _availablePageInfos;
            TabLayout _tabLayout;
            Context _context;

            public AvailablePagerAdapter(FragmentManager SupportFragmentManager, 
                ConcurrentQueue<PageInfo> availablePageInfos, TabLayout tabLayout, Context context) 
                : base(SupportFragmentManager)
            {
                _availablePageInfos = availablePageInfos;
                _tabLayout = tabLayout;
                _context = context;
            }

            /// <summary>
            /// Read live from the shared queue, so the pager sees a new count after
            /// NotifyDataSetChanged.
            /// </summary>
            public override int Count
            {
                get
                {
                    return _availablePageInfos.Count;
                }
            }

            /// <summary>
            /// Tabs get no text title; NotifyAndUpdateIcons gives them custom icon views instead.
            /// </summary>
            public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
            {
                return null;
            }

            /// <summary>
            /// Only the position is passed, so the fragment resolves its PageInfo through the
            /// activity.
            /// </summary>
            public override Fragment GetItem(int position)
            {
                return AvailableStickerPacksFragment.NewInstance(position);
            }
            
            /// <summary>
            /// Posted to the main synchronization context. NotifyDataSetChanged runs first so the
            /// tab count can match the new page count. Then tab i is paired with the i-th queue
            /// entry.
            /// </summary>
            public void NotifyAndUpdateIcons()
            {
                global::Android.App.Application.SynchronizationContext.Post(obj =>
                {
                    NotifyDataSetChanged();
                    string resourceString = _context.Resources.GetResourceEntryName(Resource.Drawable.backbutton);
                    int index = 0;

                    Action<string, Java.Lang.Throwable> iconFailureCallback = (string controllerId, Java.Lang.Throwable throwable) =>
                    {
                        Utils.DebugPrint(TAG, "NotifyAndUpdateIcons exception getting image: " + throwable);
                    };

                    LayoutInflater inflater = LayoutInflater.From(_context);

                    foreach (PageInfo pageInfo in _availablePageInfos)
                    {
                        try
                        {
                            TabLayout.Tab tab = _tabLayout.GetTabAt(index);
                            // The index advances before the null check, so a missing tab does not
                            // shift the pairing of the tabs after it.
                            index++;

                            if (tab == null)
                            {
                                continue;
                            }

                            // A fresh view is inflated on every call and replaces the tab's
                            // previous custom view.
                            View tabView = inflater.Inflate(Resource.Layout.availabletabview, null);
                            SimpleDraweeView tabViewIcon = tabView.FindViewById<SimpleDraweeView>(Resource.Id.tabViewIcon);
                            global::Prilafen.Framework.Service tabService = ServiceManager.GetByName(pageInfo.ServiceName);

                            if (tabService != null)
                            {
                                MediaUtils.SetServiceIconSync(tabViewIcon, tabService, MediaUtils.ServiceIconSize.Small);
                            }
                            else
                            {
                                Utils.DebugPrint(TAG, "NotifyAndUpdateIcons service is null in StickerPacksAvailablePage.");
                            }

                            // The view is set even when the service lookup failed, in which case
                            // no icon has been loaded into it.
                            tab.SetCustomView(tabView);                     
                        }
                        catch (Exception ex)
                        {
                            // A failure on one tab is logged, and the loop goes on to the next
                            // entry.
                            Utils.DebugPrint(TAG, "NotifyAndUpdateIcons exception setting sticker packs tab: " + ex);
                        }
                    }
                }, null);
            }
        }

        #endregion

        #region AvailableStickerPacksFragment Class

        /// <summary>
        /// One page of the pager. The page index is stored in the arguments so a fragment recreated
        /// by the fragment manager still knows its position.
        /// </summary>
        public class AvailableStickerPacksFragment : Fragment
        {
            PageInfo _availablePageInfo;

            public static AvailableStickerPacksFragment NewInstance(int page)
            {
                Bundle args = new Bundle();
                args.PutInt("ARG_PAGE", page);

                AvailableStickerPacksFragment fragment = new AvailableStickerPacksFragment();
                fragment.Arguments = args;

                return fragment;
            }

            public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                int page = this.Arguments.GetInt("ARG_PAGE");

                // If the host activity is not a page helper, or the position is out of range, the
                // fragment returns the bare layout with no list adapter.
                StickerPacksPage.IStickerPacksPageHelper stickerPacksPageHelper = Activity as StickerPacksPage.IStickerPacksPageHelper;

                if (stickerPacksPageHelper != null)
                {
                    _availablePageInfo = stickerPacksPageHelper.GetPageInfo(page) as PageInfo;

                    if (_availablePageInfo == null)
                    {
                        Utils.DebugPrint(TAG, "OnCreateView _availablePageInfo is null in StickerPacksAvailablePage.");                      
                    }
                }
                else
                {
                    Utils.DebugPrint(TAG, "OnCreateView stickerPacksPageHelper is null in StickerPacksAvailablePage.");   
                }

                View view = inflater.Inflate(Resource.Layout.availablestickers, container, false);
                TextView noStickerPacks = view.FindViewById<TextView>(Resource.Id.noAvailableStickerPacks);
                RecyclerView availableStickerPacks = view.FindViewById<RecyclerView>(Resource.Id.availableStickerPacksList);

                if (_availablePageInfo == null)
                {
                    return view;
                }

                // The no-packs text is set only when the list exists and is empty; a null list
                // leaves the text as laid out.
                if (_availablePageInfo.ServiceStickerPacks != null && _availablePageInfo.ServiceStickerPacks.StickerPacks != null
                    && _availablePageInfo.ServiceStickerPacks.StickerPacks.Count() == 0)
                {
                    noStickerPacks.Text = Resources.GetString(Resource.String.text_sticker_packs_available_no);
                }

                // The adapter is stored on the PageInfo so later refreshes reach this list; a
                // recreated fragment overwrites the earlier adapter.
                AvailableStickerPacksAdapter adapter = new AvailableStickerPacksAdapter(this, _availablePageInfo);
                _availablePageInfo.StickerPacksAdapter = adapter;
                availableStickerPacks.SetAdapter(adapter);

                LinearLayoutManager mLayoutManager = new LinearLayoutManager(Activity);
                availableStickerPacks.SetLayoutManager(mLayoutManager);

                DividerItemDecoration mDividerItemDecoration = new DividerItemDecoration(Activity,
                    mLayoutManager.Orientation);
                availableStickerPacks.AddItemDecoration(mDividerItemDecoration);

                ImageView stickersAttributionLogo = view.FindViewById<ImageView>(Resource.Id.stickersAttributionLogo);

                global::Prilafen.Framework.Service tabService = ServiceManager.GetByName(_availablePageInfo.ServiceName);

                // Without a matching service no attribution logo is requested.
                if (tabService == null)
                {
                    Utils.DebugPrint(TAG, "OnCreateView service is null.");
                    return view;
                }

                // The logo bytes may arrive off the main thread. A null result leaves the logo as
                // laid out. Otherwise decoding and showing the image are posted to the main
                // context, and a failure there is logged.
                Action<byte[]> attributionCallback = result =>
                {  
                    if (result == null)
                    {
                        return;
                    }

                    System.Threading.SendOrPostCallback callback = obj =>
                    {
                        try 
                        {
                            Bitmap logoBitmap = BitmapFactory.DecodeByteArray(result, 0, result.Length);
                            stickersAttributionLogo.SetImageBitmap(logoBitmap);
                            stickersAttributionLogo.Visibility = ViewStates.Visible;
                        } 
                        catch (Exception e)
                        {
                            Utils.DebugPrint(TAG, "OnCreateView exception setting attribution logo: " + e);
                        }
                    };

                    global::Android.App.Application.SynchronizationContext.Post(callback, null);
                };
                StickerManager.GetAttributionLogo(tabService, attributionCallback);

                return view;
            }
        }

        /// <summary>
        /// Binds one service's sticker packs as rows. ItemCount and OnBindViewHolder read
        /// _availablePageInfo.ServiceStickerPacks each time, so swapping that object and notifying
        /// shows the new list.
        /// </summary>
        public class AvailableStickerPacksAdapter : RecyclerView.Adapter
        {
            global::Android.Support.V4.App.Fragment _fragment;
            PageInfo _availablePageInfo;
            bool _isPaused;

            public AvailableStickerPacksAdapter(global::Android.Support.V4.App.Fragment fragment, PageInfo availablePageInfo)
            {
                _fragment = fragment;
                _availablePageInfo = availablePageInfo;
                // The animation setting is read once, when the adapter is built; a later change
                // applies only to adapters built after it.
                ISharedPreferences sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(fragment.Context);
                _isPaused = sharedPreferences.GetBoolean("AnimationsPaused", false);
            }

            public override int ItemCount
            {
                get
                {
                    return _availablePageInfo.ServiceStickerPacks.StickerPacks.Count();
                }
            }

            /// <summary>
            /// The id is simply the position.
            /// </summary>
            public override long GetItemId(int position)
            {
                return position;
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                AvailableStickerViewHolder viewHolder = new AvailableStickerViewHolder(LayoutInflater.From(parent.Context).
                    Inflate(Resource.Layout.availablestickers_item, parent, false));
                    
                // In night mode the add button gets the dark background when the holder is
                // created, not on each bind.
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    viewHolder.AddButton.SetBackgroundResource(Resource.Color.grayOutIconDark);
                }

                return viewHolder;
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                StickerPack stickerPack = _availablePageInfo.ServiceStickerPacks.StickerPacks[position];
                AvailableStickerViewHolder vh = holder as AvailableStickerViewHolder;

                vh.Title.Text = stickerPack.Title;

                // The count line is hidden for a count of zero or less. For a count of 12 it reads
                // 12 followed by the stickers string.
                if (stickerPack.Count > 0)
                {
                    vh.Count.Visibility = ViewStates.Visible;
                    vh.Count.Text = (stickerPack.Count + " " + _fragment.GetString(Resource.String.stickers));
                }
                else
                {
                    vh.Count.Visibility = ViewStates.Gone;
                }

                // A pack counts as installed if StickerManager says so or if its local Installed
                // flag was set after a successful install here.
                if (StickerManager.IsStickerPackInstalled(stickerPack) || stickerPack.Installed)
                {
                    vh.AddButton.Clickable = false;
                    vh.AddButton.Visibility = ViewStates.Gone;
                    vh.Checkmark.Visibility = ViewStates.Visible;
                    vh.Checkmark.Background.SetColorFilter(_fragment.Resources.GetColor(Resource.Color.addStatusGreen), PorterDuff.Mode.Multiply);
                }
                else
                {
                    vh.AddButton.Visibility = ViewStates.Visible;
                    vh.Checkmark.Visibility = ViewStates.Gone;
                }

                // The row switches to the checkmark before the result is known. Only a successful
                // install sets Installed and rebinds the list; a failure shows a toast.
                vh.AddButton.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                {
                    vh.AddButton.Clickable = false;
                    vh.AddButton.Visibility = ViewStates.Gone;
                    vh.Checkmark.Visibility = ViewStates.Visible;
                    vh.Checkmark.Background.SetColorFilter(_fragment.Resources.GetColor(Resource.Color.addStatusGreen), PorterDuff.Mode.Multiply);

                    ProgressDialog installProgressDialog;

                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                    {
                        installProgressDialog = new ProgressDialog(_fragment.Context, Resource.Style.Prilafen_ProgressDialogDark);
                    }
                    else
                    {
                        installProgressDialog = new ProgressDialog(_fragment.Context, Resource.Style.Prilafen_ProgressDialog);
                    }

                    installProgressDialog.SetMessage(_fragment.Resources.GetString(Resource.String.dialog_message_installing));
                    installProgressDialog.Indeterminate = true;
                    // The dialog cannot be cancelled, so the user waits for the result. It is
                    // dismissed on the UI thread whatever the outcome.
                    installProgressDialog.SetCancelable(false);
                    installProgressDialog.SetCanceledOnTouchOutside(false);
                    installProgressDialog.Show();

                    // The result is handled on the main thread, and the dialog is dismissed before
                    // either toast.
                    StickerManager.InstallStickerPack(stickerPack, (bool result) =>
                    {
                        global::Android.App.Application.SynchronizationContext.Post(o =>
                        {
                            installProgressDialog.Dismiss();

                            if (result)
                            {
                                Toast.MakeText(_fragment.Context, Resource.String.toast_message_sticker_pack_installed, ToastLength.Long).Show();
                                // Setting the flag makes the installed check at bind show the
                                // checkmark when the list is rebound.
                                stickerPack.Installed = true;
                                NotifyDataSetChanged();
                            }
                            else
                            {
                                Toast.MakeText(_fragment.Context, Resource.String.toast_message_sticker_pack_install_failed, ToastLength.Long).Show();
                            }
                        }, null);
                    });
                }));

                // Tapping the row opens the bottom sheet for this pack in the fragment's child
                // fragment manager.
                vh.ItemView.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                {
                    AvailableBottomSheetDialogFragment bottomSheetFragment = AvailableBottomSheetDialogFragment.NewInstance(StickerManager.StickerPackType.Available, stickerPack);
                    bottomSheetFragment.Show(_fragment.ChildFragmentManager, bottomSheetFragment.Tag);
                }));

                Sticker featuredSticker = stickerPack.FeaturedSticker;

                if (featuredSticker != null)
                {
                    // The animated location is used only when animations are not paused and it is
                    // non-empty; otherwise the still location is loaded.
                    bool isAnimated = !_isPaused && !string.IsNullOrEmpty(featuredSticker.LocationAnimated);
                    String url = isAnimated ? featuredSticker.LocationAnimated : featuredSticker.LocationStill;

                    ImageLoader.LoadFromCache(vh.Image, url, featuredSticker, null, null);
                }
            }

            /// <summary>
            /// Finds the pack with the same service name and id, replaces it, and redraws the list.
            /// If no pack matches, the index is -1 and nothing changes.
            /// </summary>
            public void RefreshStickerPack(StickerPack stickerPack)
            {
                int index = _availablePageInfo.ServiceStickerPacks.StickerPacks.FindIndex(x => x.ServiceName == stickerPack.ServiceName && x.Id == stickerPack.Id);

                if (index != -1)
                {
                    _availablePageInfo.ServiceStickerPacks.StickerPacks[index] = stickerPack;
                    NotifyDataSetChanged();
                }
            }

            /// <summary>
            /// Looks up each row's views once, when the holder is created.
            /// </summary>
            public class AvailableStickerViewHolder : RecyclerView.ViewHolder
            {
                public ImageView ReorderHandle { get; private set;}
                public TextView Title { get; private set;}
                public TextView Count { get; private set;}
                public SimpleDraweeView Image { get; private set;}
                public Button AddButton { get; private set;}
                public ImageView Checkmark { get; private set;}

                public AvailableStickerViewHolder(View itemView) : base(itemView) 
                { 
                    ReorderHandle = itemView.FindViewById<ImageView>(Resource.Id.reorderHandle);
                    Title = itemView.FindViewById<TextView>(Resource.Id.textViewEntityName);
                    Count = itemView.FindViewById<TextView>(Resource.Id.textViewStickerCount);
                    AddButton = itemView.FindViewById<Button>(Resource.Id.buttonAdd);
                    Checkmark = itemView.FindViewById<ImageView>(Resource.Id.buttonCheck);
                    Image = itemView.FindViewById<SimpleDraweeView>(Resource.Id.imageViewStickerPack);
                }
            }
        }
        #endregion

        #region AvailableBottomSheetDialogFragment

        /// <summary>
        /// Adds an install menu item to the base sticker bottom sheet when StickerManager does not
        /// report the pack as installed.
        /// </summary>
        public class AvailableBottomSheetDialogFragment : StickersBottomSheetDialogFragment
        {
            const int MENU_OPTION_ADD_STICKER_PACK = 1;

            /// <summary>
            /// The pack is serialized with protobuf into the arguments bundle, under the base
            /// class's key, next to the pack type. A null pack is only logged, and serialization
            /// still runs.
            /// </summary>
            public static AvailableBottomSheetDialogFragment NewInstance(StickerManager.StickerPackType stickerPackType, StickerPack stickerPack)
            {
                if (stickerPack == null)
                {
                    Utils.DebugPrint(TAG, "NewInstance stickerPack is null in AvailableBottomSheetDialogFragment.");
                }
                    
                Bundle bundle = new Bundle();
                bundle.PutInt(ARG_STICKER_PACK_TYPE, (int)stickerPackType);

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    ProtoBuf.Serializer.Serialize(memoryStream, stickerPack);
                    byte[] bytes = memoryStream.ToArray();
                    bundle.PutByteArray(ARG_STICKER_PACK, bytes);
                }

                AvailableBottomSheetDialogFragment fragment = new AvailableBottomSheetDialogFragment();
                fragment.Arguments = bundle;

                return fragment;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                View view = base.OnCreateView(inflater, container, savedInstanceState);

                // Packs StickerManager reports as installed get the base sheet with no install
                // option.
                if (StickerManager.IsStickerPackInstalled(_stickerPack))
                {
                    return view;
                }

                var menuItem = _toolbar.Menu.Add(0, MENU_OPTION_ADD_STICKER_PACK, 1, Resources.GetString(Resource.String.sticker_pack_install_option));

                // A pack that has its Installed flag set but is not reported installed is offered
                // as a reinstall.
                if (_stickerPack.Installed)
                {
                    menuItem.SetTitle(Resources.GetString(Resource.String.sticker_pack_reinstall_option));
                }

                menuItem.SetShowAsAction(ShowAsAction.Always);
                    
                menuItem.SetOnMenuItemClickListener(new AndroidUtils.MenuItemClick(() =>
                {
                    ProgressDialog installProgressDialog;

                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                    {
                        installProgressDialog = new ProgressDialog(Activity, Resource.Style.Prilafen_ProgressDialogDark);
                    }
                    else
                    {
                        installProgressDialog = new ProgressDialog(Activity, Resource.Style.Prilafen_ProgressDialog);
                    }

                    installProgressDialog.SetMessage(Activity.Resources.GetString(Resource.String.dialog_message_installing));
                    installProgressDialog.Indeterminate = true;
                    installProgressDialog.SetCancelable(false);
                    installProgressDialog.SetCanceledOnTouchOutside(false);
                    installProgressDialog.Show();

                    // On success the pack is marked installed and passed to the base class's
                    // refresh callback. In both cases a toast is shown first, and then the dialog
                    // and the sheet are dismissed on the main thread.
                    StickerManager.InstallStickerPack(_stickerPack, (bool result) =>
                    {
                        global::Android.App.Application.SynchronizationContext.Post(o =>
                        {
                            if (result)
                            {
                                Toast.MakeText(Activity, Resource.String.toast_message_sticker_pack_installed, ToastLength.Long).Show();
                                _stickerPack.Installed = true;
                                _refreshStickerPack(_stickerPack);
                            }
                            else
                            {
                                Toast.MakeText(Activity, Resource.String.toast_message_sticker_pack_install_failed, ToastLength.Long).Show();
                            }

                            installProgressDialog.Dismiss();
                            Dismiss();
                        }, null);
                    });
                }));

                return view;
            }
        }
        #endregion
    }
}
