/*
 * Drives a tabbed sticker panel whose pages are, in order, search, recent, one page per unarchived
 * user sticker pack, then add and settings. AssignViewPager wires the pager, tab bar and page
 * listener, then requests user packs from StickerManager. The result flows through
 * HandleTabCreation, which rebuilds _pageInfos, and then NotifyAndUpdateIcons, which attaches the
 * adapter and puts icons on the tabs. GetItem and HandlePageSelected rely on that fixed order by
 * position. AssignViewPager must run before Count is read, because it is what creates _pageInfos.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Preferences;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Facebook.Drawee.View;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Stickers;
using Java.Lang;
using Thought.vCards;
using Xamarin.Forms.Platform.Android;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentManager = Android.Support.V4.App.FragmentManager;

namespace Prilafen.Android
{
    /// <summary>
    /// Pages are fragments created on demand by GetItem, and the page count comes from _pageInfos,
    /// so the list of tabs and the list of pages stay in step.
    /// </summary>
    public class StickerAttachmentsPagerAdapter : FragmentStatePagerAdapter
    {
        private const string TAG = "[StickerAttachmentsPagerAdapter]";

        /// <summary>
        /// These keys mark the four fixed tabs; tabs for user packs carry a null key and set
        /// StickerPack instead.
        /// </summary>
        const string StickerAttachmentTabSearchKey = "StickerAttachmentTabSearchKey";
        const string StickerAttachmentTabRecentKey = "StickerAttachmentTabRecentKey";
        const string StickerAttachmentTabAddKey = "StickerAttachmentTabAddKey";
        const string StickerAttachmentTabSettingsKey = "StickerAttachmentTabSettingsKey";

        /// <summary>
        /// Each entry sets either a tab key or a sticker pack, never both, and NotifyAndUpdateIcons
        /// picks the tab icon from whichever one is set.
        /// </summary>
        class StickerAttachmentTabInfo
        {
            public string StickerAttachmentTabKey { get; set; }

            public StickerPack StickerPack { get; set; }
        }

        /// <summary>
        /// Only page selection is forwarded to the callback; the scroll callbacks are left empty.
        /// </summary>
        class OnPageSelectedListener : Java.Lang.Object, ViewPager.IOnPageChangeListener
        {
            Action<int> _onPageSelected;

            public OnPageSelectedListener(Action<int> onPageSelected)
            {
                _onPageSelected = onPageSelected;
            }

            public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
            {
            }

            public void OnPageScrollStateChanged(int state)
            {
            }

            public void OnPageSelected(int position)
            {
                _onPageSelected.Invoke(position);
            }
        }

        private Context _context;

        private LockableViewPager _stickerAttachmentsPager;

        private TabLayout _tabLayout;

        /// <summary>
        /// Holds the last page that was neither add nor settings, starting at 0, so the pager can
        /// return there after one of those pages launches an activity.
        /// </summary>
        private int _lastTabPosition;

        /// <summary>
        /// The order of items in this queue is the order of tabs and pages; Count and every
        /// position check depend on it.
        /// </summary>
        private ConcurrentQueue<StickerAttachmentTabInfo> _pageInfos;

        /// <summary>
        /// Replaced as a whole by HandleTabCreation, so GetItem reads a snapshot rather than a list
        /// that changes while it is read.
        /// </summary>
        private ConcurrentQueue<StickerPack> _userStickerPacks;

        public StickerAttachmentsPagerAdapter(FragmentManager SupportFragmentManager) : base(SupportFragmentManager)
        {
        }

        public override int Count
        {
            get
            {
                return _pageInfos.Count;
            }
        }

        /// <summary>
        /// Maps a position to a fragment using the fixed layout. With three user packs Count is 7:
        /// 0 is search, 1 is recent, 2 to 4 are packs, 5 is add and 6 is settings. Add and settings
        /// only get placeholder pages.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            if (position == 0)
            {
                return StickersSearchFragment.NewInstance();
            }
            else if (position == 1)
            {
                return StickersRecentFragment.NewInstance();
            }
            else if (position == Count - 2)
            {
                return StickerAttachmentsPlaceholderFragment.NewInstance(position);
            }
            else if (position == Count - 1)
            {
                return StickerAttachmentsPlaceholderFragment.NewInstance(position);
            }
            else
            {
                // The two fixed leading tabs are skipped, so with Count 7, position 4 maps to pack
                // index 2.
                var userPacksPosition = position - 2;

                if (userPacksPosition >= 0 && userPacksPosition < _userStickerPacks.Count)
                {
                    // The queue cannot be indexed directly, so it is copied to a list in queue
                    // order, which matches the order of the pack tabs.
                    var userPack = _userStickerPacks.ToList()[userPacksPosition];

                    if (userPack != null)
                    {
                        return StickersUserFragment.NewInstance(userPack);
                    }
                }

                Utils.DebugPrint(TAG, "GetItem should never get here in code.");

                // Something is wrong
                return StickerAttachmentsPlaceholderFragment.NewInstance(position);
            }
        }

        public void AssignViewPager(LockableViewPager viewPager, ProgressBar progressBar)
        {
            // The event is static, so clearing it first drops the handlers of any earlier adapter.
            // The new handler captures only a weak reference, so the static event does not keep
            // this adapter alive.
            OnStickerAttachmentTabsUpdate = null;
            var weakSelf = new WeakReference<StickerAttachmentsPagerAdapter>(this);
            OnStickerAttachmentTabsUpdate += (sender, e) => {
                StickerAttachmentsPagerAdapter self;
                if (weakSelf.TryGetTarget(out self))
                {
                    self.HandleStickerAttachmentTabsUpdate(sender, e);
                }
            };

            _context = viewPager.Context;

            _stickerAttachmentsPager = viewPager;
            // The tab bar is looked up as a child of the pager view, not of the activity.
            _tabLayout = _stickerAttachmentsPager.FindViewById<TabLayout>(Resource.Id.stickerAttachmentsTabBarOptions);

            // Every page selection is routed to HandlePageSelected, which redirects the add and
            // settings tabs.
            _stickerAttachmentsPager.SetOnPageChangeListener(new OnPageSelectedListener((position) => { HandlePageSelected(position); }));

            // These queues start empty, so Count is 0 until HandleTabCreation fills them.
            _pageInfos = new ConcurrentQueue<StickerAttachmentTabInfo>();

            _userStickerPacks = new ConcurrentQueue<StickerPack>();

            // The first callback flattens every pack group into one list; when the result is null
            // or empty, an empty list is passed on, which still yields the four fixed tabs.
            StickerManager.GetStickerPacks(StickerManager.StickerPackType.User, (currentResult) => {
                var stickerPacks = new List<StickerPack>();

                if (currentResult != null && currentResult.Count > 0)
                {
                    foreach (var stickerPackGroup in currentResult)
                    {
                        stickerPacks.AddRange(stickerPackGroup.StickerPacks);
                    }
                }

                HandleTabCreation(stickerPacks);

                // Hide progress bar onces it is done
                Application.SynchronizationContext.Post((obj) => {
                    // The progress bar is hidden through the synchronization context only after
                    // HandleTabCreation has queued its own work.
                    progressBar.Visibility = ViewStates.Gone;
                }, null);
            }, (deltaResult) => {

                if(deltaResult != null && deltaResult.StickerPacks != null)
                {
                    var count = deltaResult.StickerPacks.Count;
                }
            }, true);
        }

        private static event EventHandler OnStickerAttachmentTabsUpdate;

        public static void RaiseOnStickerAttachmentTabsUpdate()
        {
            OnStickerAttachmentTabsUpdate?.Invoke(null, null);
        }

        private void HandleStickerAttachmentTabsUpdate(object sender, EventArgs e)
        {
        }

        private void HandleTabCreation(List<StickerPack> userStickerPacks)
        {
            // Posted through the application's synchronization context, so the rebuild runs there;
            // NotifyAndUpdateIcons posts again, so icons are set after this rebuild finishes.
            Application.SynchronizationContext.Post((obj) => {
                // When the new list is null or empty, _userStickerPacks is left as it was, so
                // previously known packs keep their tabs.
                if (userStickerPacks != null && userStickerPacks.Count > 0)
                {
                    // Reuse the existing sticker user pack instances where possible
                    var newStickerPacks = new List<StickerPack>();

                    foreach (var userStickerPack in userStickerPacks)
                    {
                        if (!userStickerPack.Archived)
                        {
                            // Packs are matched on both Id and ServiceName, and the stored
                            // instance is kept, so any state already held on it survives the
                            // refresh.
                            var existingStickerPack = _userStickerPacks.Where(x => { return x.Id == userStickerPack.Id && x.ServiceName == userStickerPack.ServiceName; }).FirstOrDefault();

                            if (existingStickerPack == null)
                            {
                                newStickerPacks.Add(userStickerPack);
                            }
                            else
                            {
                                newStickerPacks.Add(existingStickerPack);
                            }
                        }
                    }

                    // Archived packs are left out here, so they never get a tab.
                    _userStickerPacks = new ConcurrentQueue<StickerPack>(newStickerPacks);
                }

                // The list is rebuilt from scratch each time, so repeated updates never duplicate
                // tabs.
                _pageInfos.Clear();

                _pageInfos.Enqueue(new StickerAttachmentTabInfo()
                {
                    StickerAttachmentTabKey = StickerAttachmentTabSearchKey,
                    StickerPack = null
                });

                _pageInfos.Enqueue(new StickerAttachmentTabInfo()
                {
                    StickerAttachmentTabKey = StickerAttachmentTabRecentKey,
                    StickerPack = null
                });

                if (_userStickerPacks.Count > 0)
                {
                    foreach (var userStickerPack in _userStickerPacks)
                    {
                        _pageInfos.Enqueue(new StickerAttachmentTabInfo()
                        {
                            StickerAttachmentTabKey = null,
                            StickerPack = userStickerPack
                        });
                    }
                }

                _pageInfos.Enqueue(new StickerAttachmentTabInfo()
                {
                    StickerAttachmentTabKey = StickerAttachmentTabAddKey,
                    StickerPack = null
                });

                _pageInfos.Enqueue(new StickerAttachmentTabInfo()
                {
                    StickerAttachmentTabKey = StickerAttachmentTabSettingsKey,
                    StickerPack = null
                });

                // Called only after _pageInfos is complete, so the adapter count and tab icons
                // reflect the full layout.
                NotifyAndUpdateIcons();
            }, null);
        }

        private void NotifyAndUpdateIcons()
        {
            Application.SynchronizationContext.Post((obj) => {
                // The adapter is attached here rather than in AssignViewPager, so the pager first
                // reads Count once pages exist.
                _stickerAttachmentsPager.Adapter = this;
                NotifyDataSetChanged();

                var animationsPaused = PreferenceManager.GetDefaultSharedPreferences(_context).GetBoolean("AnimationsPaused", false);

                // Runs once an icon loads; in forced night mode it inverts the icon colors.
                System.Action<SimpleDraweeView> success = (a) => {
                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                    {
                        a.InvertColors();
                    }
                };

                int i = 0;

                var inflater = LayoutInflater.From(_context);

                foreach (var stickerAttachmentTabInfo in _pageInfos)
                {
                    // The index moves forward for every entry, even when no tab exists, so tab i
                    // always matches page i.
                    var tab = _tabLayout.GetTabAt(i++);

                    if (tab != null)
                    {
                        var view = inflater.Inflate(Resource.Layout.row_attachment_panel_tab, null);
                        var draweeView = view.FindViewById<SimpleDraweeView>(Resource.Id.attachmentPanelTabIcon);

                        if (stickerAttachmentTabInfo.StickerAttachmentTabKey == StickerAttachmentTabSearchKey)
                        {
                            ImageLoader.Load(draweeView, Resource.Drawable.ic_search_black_24dp, (controllerId, imageInfo, animatable) =>
                            {
                                success(draweeView);
                            }, null);
                        }
                        else if (stickerAttachmentTabInfo.StickerAttachmentTabKey == StickerAttachmentTabRecentKey)
                        {
                            ImageLoader.Load(draweeView, Resource.Drawable.ic_access_time_black_24dp, (controllerId, imageInfo, animatable) =>
                            {
                                success(draweeView);
                            }, null);
                        }
                        else if (stickerAttachmentTabInfo.StickerAttachmentTabKey == StickerAttachmentTabAddKey)
                        {
                            ImageLoader.Load(draweeView, Resource.Drawable.ic_add_circle_black_24dp, (controllerId, imageInfo, animatable) =>
                            {
                                success(draweeView);
                            }, null);
                        }
                        else if (stickerAttachmentTabInfo.StickerAttachmentTabKey == StickerAttachmentTabSettingsKey)
                        {
                            ImageLoader.Load(draweeView, Resource.Drawable.ic_mode_edit_black_24dp, (controllerId, imageInfo, animatable) =>
                            {
                                success(draweeView);
                            }, null);
                        }
                        else if (stickerAttachmentTabInfo.StickerPack != null && stickerAttachmentTabInfo.StickerPack.FeaturedSticker != null)
                        {
                            // An animated sticker plays only when animations are not paused in
                            // preferences and an animated location exists; otherwise the still
                            // image is used.
                            var playAnimations = !animationsPaused && !string.IsNullOrEmpty(stickerAttachmentTabInfo.StickerPack.FeaturedSticker.LocationAnimated);

                            ImageLoader.LoadFromCache(draweeView, playAnimations ? stickerAttachmentTabInfo.StickerPack.FeaturedSticker.LocationAnimated : stickerAttachmentTabInfo.StickerPack.FeaturedSticker.LocationStill, stickerAttachmentTabInfo.StickerPack.FeaturedSticker, null, null);
                        }

                        // The custom view replaces the tab's default content; entries whose pack
                        // has no featured sticker still get the inflated view, just without an
                        // icon.
                        tab.SetCustomView(view);
                    }
                }
            }, null);
        }

        private void HandlePageSelected(int position)
        {
            // Count minus 3 is the last content page: with Count 7 it is position 4, the last
            // pack, and with no packs and Count 4 it is position 1, recent.
            if (position == Count - 3)
            {
                // Do not allow scrolling to Add and Settings
                _stickerAttachmentsPager.SetAllowedSwipeDirection(LockableViewPager.SwipeDirection.Left);
            }
            else
            {
                _stickerAttachmentsPager.SetAllowedSwipeDirection(LockableViewPager.SwipeDirection.All);
            }

            // Add and settings act as buttons: selecting them opens a page instead of showing
            // content.
            if (position == Count - 2)
            {
                // Invoke the AddPack activity
                Application.SynchronizationContext.Post((obj) => {
                    var addPackIntent = new Intent(_context, typeof(StickerPacksAvailablePage));

                    _context.StartActivity(addPackIntent);

                    // Moving back to the last content page means add or settings never stays
                    // selected. _lastTabPosition is not updated for these pages, which keeps that
                    // return target correct.
                    _stickerAttachmentsPager.SetCurrentItem(_lastTabPosition, true);
                }, null);
            }
            else if (position == Count - 1)
            {
                Application.SynchronizationContext.Post((obj) => {
                    // Edit your stickers
                    var editPackIntent = new Intent(_context, typeof(StickerPacksUserPage));

                    _context.StartActivity(editPackIntent);

                    // The same return step is used as for add, so both button-like tabs behave
                    // alike.
                    _stickerAttachmentsPager.SetCurrentItem(_lastTabPosition, true);
                }, null);
            }
            else
            {
                // Only content pages are recorded, since add and settings always move away again.
                _lastTabPosition = position;
            }
        }
    }
}
