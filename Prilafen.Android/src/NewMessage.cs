/*
 * Lets the user pick message recipients, a party, a channel service or an existing conversation
 * from one tab per messaging service, and hands the choice back through the static Result field
 * before finishing. The intent extras read in OnCreate choose a mode: forward/send, participant,
 * start party, start channel, or the search for parties used when there are no extras. The mode
 * decides which ServiceContainer pages the ViewPager gets. Each page is a ServiceFragment that
 * loads its list when first selected, through an Adapter built from service contacts and favorites
 * or from conversations that can take every forwarded bubble. The action-bar search view switches
 * the activity-wide searching state onto the current fragment and sends queries to its adapter.
 * Selected contacts gather in a strip above the pager until Send ends the activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Prilafen.Framework.Bots;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Support.V7.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net.Wifi;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Com.Github.Clans.Fab;
using Prilafen.Android.Common;
using PagerSlidingTabStrip;
using Analytics = Prilafen.Framework.Analytics;
using AppCompatDelegate = Android.Support.V7.App.AppCompatDelegate;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using SearchView = Android.Support.V7.Widget.SearchView;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    [Activity(Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public partial class NewMessage : AppCompatActivity
    {
        public const int IntentForward = 3739;
        public const int IntentAddParticipant = 3849;
        public const int IntentCreate = 2833;
        /// <summary>
        /// Result code that only the new-channel button passes to SetResult. Its intent carries the
        /// service Guid under "ServiceIdExtra", so the caller can tell this outcome apart from
        /// Result.Ok.
        /// </summary>
        public const Result LaunchNewChannel = (Result) 142;
        /// <summary>
        /// Bubbles to forward, set before the activity starts in forward mode. BuildForwardItems
        /// and ForwardableServices keep only targets that can take every one of them. The two
        /// properties below read Length and First() on it, so it must be non-null and, for First(),
        /// non-empty when they are used.
        /// </summary>
        public static VisualBubble[] ForwardBubbles;
        /// <summary>
        /// Outcome handed to the caller; its type depends on the path. It holds a BubbleGroup for a
        /// forward to a conversation, a Contact.ID for a forward to a contact, a participant or a
        /// party, a Contact.ID array from Send, a service Guid for a channel started with no
        /// contacts, the address fetched from a shared link, or null from the new-channel button.
        /// Some paths put only its hash code in the result intent under "Reference".
        /// </summary>
        public static object Result;
        /// <summary>
        /// Copied from the "ForwardFromIntent" extra whenever the intent has extras. Being static,
        /// it keeps its value after this instance is gone.
        /// </summary>
        public static bool ForwardFromIntent;
        /// <summary>
        /// Last selected tab position for each launch mode. They are static so that the next launch
        /// in the same mode reopens that tab. OnPageSelected stores them and OnCreate restores
        /// them, clamped to the page count.
        /// </summary>
        private static int _forwardTabState;
        private static int _participantTabState;
        private static int _startPartyTabState;
        // ReSharper disable once InconsistentNaming
        private readonly List<int> _pageSelectionOrder = new List<int>();
        /// <summary>
        /// Pages whose contacts changed since they were loaded. OnContactsUpdated fills it, and
        /// NeedsRefresh removes an entry when it reports that page stale.
        /// </summary>
        private readonly List<ServiceContainer> _refreshNeededServices = new List<ServiceContainer>();
        private bool _forwardMode;
        private bool _participantMode;
        private bool _startPartyMode;
        private bool _startChannelMode;
        /// <summary>
        /// True only when the activity starts without extras. It decides whether the fragments show
        /// their floating action menu at all.
        /// </summary>
        public bool SearchForParties;
        private bool _noServices;
        private bool _addingContact;
        /// <summary>
        /// Activity-wide searching flag. ToggleSearchingState flips it, and each fragment's adapter
        /// follows it through SetSearchingState.
        /// </summary>
        private bool _searching;
        // ReSharper disable once InconsistentNaming
        private string _lastQuery = string.Empty;
        private global::Android.Views.IMenu _menu;
        private IMenuItem _menuClearSelectedContacts;
        private IMenuItem _menuSearch;
        private IMenuItem _menuAddContact;
        private IMenuItem _menuSend;
        private SearchView _searchView;
        /// <summary>
        /// The search view's magnifier drawable and layout parameters, saved by
        /// RemoveSearchViewIconHint before it blanks the icon.
        /// </summary>
        private Drawable _menuSearchViewIconHintDrawable;
        private ViewGroup.LayoutParams _menuSearchViewIconHintLayoutParams;
        private PagerSlidingTabStrip.PagerSlidingTabStrip _tabs;
        private ToggleViewPager _pager;
        private PagerAdapter _pagerAdapter;
        private LoadingProgressBar _progress;
        private LinearLayout _selectedContactsAccent;
        private RelativeLayout _selectedContactsContainer;
        private LinearLayout _selectedContacts;
        private ScrollView _selectedContactsScrollView;
        private TextView _noItems;
        private TextView _actionbarTextView;
        /// <summary>
        /// Set by InvalidateOptionsMenu and consumed by the next query-text callback: if that
        /// callback carries empty text, it still updates the searching state but runs no search.
        /// </summary>
        private bool _skipEmptyQueryChanged;
        private bool _sendEnabled;
        private bool _contactSelected;
        /// <summary>
        /// Selected contacts in the order chosen. Their views fill the strip, and Send takes the
        /// service of the first entry.
        /// </summary>
        private readonly List<SelectedContact> _selectedContactsItems = new List<SelectedContact>();
        /// <summary>
        /// Page shown before the latest swipe. Its floating menu is closed when another page
        /// becomes selected.
        /// </summary>
        private int _lastPosition;

        /// <summary>
        /// Links a chosen row, the address (sub-item) chosen on it and the chip view shown for it
        /// in the selected-contacts strip.
        /// </summary>
        private class SelectedContact
        {
            public ServiceContainer.Item Item { get; set; }
            public ServiceContainer.Item.SubItem SubItem { get; set; }
            public View View { get; set; }
        }

        public static bool IsSingletonForwardBubble => ForwardBubbles.Length == 1;

        public static VisualBubble FirstForwardBubble => ForwardBubbles.First();

        /// <summary>
        /// Service name of the last tab selected in the default mode. It is looked up by name
        /// rather than by index, so the right tab is found even if the set of running services
        /// changes between launches.
        /// </summary>
        public static string CreateTabState { get; set; }

        /// <summary>
        /// Marker type for the conversations tab of forward mode. Its Service stays null, and type
        /// checks on it send every loading, search and click down the conversation path instead of
        /// the contact path.
        /// </summary>
        private class ForwardServiceContainer : ServiceContainer { }
        /// <summary>
        /// Describes one pager page: its service, tab title, tab colour and what that service
        /// allows, such as fast search, adding contacts and joining shared links.
        /// </summary>
        private class ServiceContainer
        {
            public bool ForwardService { get; set; }

            public string Name { get; set; }

            public Color Color { get; set; }
            public bool FastSearch { get; set; }
            public bool CanAddContact { get; set; }
            public bool CanOpenShareLinks { get; set; }
            public Service Service { get; set; }

            /// <summary>
            /// Row for an existing conversation in the forward tab. Group is the conversation as
            /// shown in the list, and its sub-items hold the inner conversations it joins.
            /// </summary>
            public class ForwardItem : Item
            {
                public BubbleGroup Group { get; set; }
            }

            /// <summary>
            /// Row for a contact or party returned by a service. Contact is what the photo request,
            /// the user-information dialog and the Tag of the returned ID use.
            /// </summary>
            public class ContactItem : Item
            {
                public Contact Contact { get; set; }
            }

            /// <summary>
            /// Row model shared by both kinds of page. Type chooses the layout. FavoriteItems is
            /// used only on the Favorites row and HeaderName only on the Header row. Ids are the
            /// addresses a click can choose from: with one, the click toggles it directly; with
            /// more, a chooser opens.
            /// </summary>
            public class Item
            {
                public ItemType Type { get; set; }
                public List<Item> FavoriteItems { get; set; }
                public string HeaderName { get; set; }
                public string FirstName { get; set; }
                public string Name { get; set; }
                public string Status { get; set; }
                public PrilafenThumbnail Picture { get; set; }
                /// <summary>
                /// Set when a photo request starts, so rebinding a recycled row does not request
                /// the same photo again. With Picture still null afterwards, the row shows the
                /// default image.
                /// </summary>
                public bool PictureRequested { get; set; }
                public long LastSeen { get; set; }
                public PresencePlatformType PresencePlatform { get; set; }
                public PresenceType Presence { get; set; }
                public SubItem[] Ids { get; set; }

                /// <summary>
                /// Address that is an inner conversation of a forward row. Choosing it returns
                /// Group as the result.
                /// </summary>
                public class ForwardSubItem : SubItem
                {
                    public BubbleGroup Group { get; set; }
                }

                /// <summary>
                /// Address from a service contact. ContactId is what selection, Send and the
                /// participant and party results return.
                /// </summary>
                public class ContactSubItem : SubItem
                {
                    public Contact.ID ContactId { get; set; }
                }

                /// <summary>
                /// One address of a row. Id is the identity that every IsContactSelected and
                /// RemoveSelectedContact check compares, LegibleId is the secondary line in the
                /// chooser, and Name is shown in the chooser and as a bracketed suffix on the chip.
                /// </summary>
                public class SubItem
                {
                    public string Id { get; set; }
                    public string LegibleId { get; set; }
                    public string Name { get; set; }
                }

                /// <summary>
                /// Its order must match the first three values of Adapter.ItemType, because
                /// GetItemViewType casts between the two by number: Favorites is 0, Header 1 and
                /// Contact 2 in both.
                /// </summary>
                public enum ItemType
                {
                    Favorites, Header, Contact
                }

                public enum PresencePlatformType
                {
                    Unknown, Mobile, Web
                }

                public enum PresenceType
                {
                    Unknown, Available, Unavailable
                }
            }
        }

        /// <summary>
        /// Builds one ServiceFragment per container and keeps each fragment it creates, so the
        /// activity can reach the live fragment of a page by position.
        /// </summary>
        private class PagerAdapter : FragmentPagerAdapter
        {
            private readonly ServiceContainer[] _servicesContainer;
            private readonly Dictionary<int, ServiceFragment> _fragments = new Dictionary<int, ServiceFragment>();
            /// <summary>
            /// Offset added to every page ID. FragmentPagerAdapter finds its existing fragments by
            /// ID, so raising the offset makes it treat all pages as new and create fresh
            /// fragments.
            /// </summary>
            private long baseId = 0;

            public PagerAdapter(global::Android.Support.V4.App.FragmentManager SupportFragmentManager, ServiceContainer[] servicesContainer) : base (SupportFragmentManager)
            {
                _servicesContainer = servicesContainer;
            }

            /// <summary>
            /// Called by FragmentPagerAdapter only when it has no fragment for the current ID of
            /// this position. The new fragment replaces any older entry for the position, so the
            /// indexer always returns the latest instance.
            /// </summary>
            public override global::Android.Support.V4.App.Fragment GetItem(int position)
            {
                var e = new ServiceFragment(_servicesContainer[position]);
                _fragments[position] = e;
                return e;
            }

            /// <summary>
            /// Returning PositionNone for every object makes NotifyDataSetChanged drop all current
            /// fragments. Together with NotifyChangeInPosition, this rebuilds every page.
            /// </summary>
            public override int GetItemPosition(Java.Lang.Object objectValue)
            {
                return PositionNone;
            }

            public override long GetItemId(int position)
            {
                return baseId + position;
            }

            public override int Count => _servicesContainer.Length;

            public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
            {
                return new Java.Lang.String(_servicesContainer[position].Name);
            }

            public ServiceContainer GetService(int position)
            {
                return _servicesContainer[position];
            }

            /// <summary>
            /// Returns the index of the page whose service has the given name, or -1 if none does.
            /// It reads Service on every container, which is non-null for every page outside
            /// forward mode, the only mode that calls it.
            /// </summary>
            public int GetServiceIndex(string serviceName)
            {
                return System.Array.FindIndex(_servicesContainer, x => serviceName == x.Service.Information.ServiceName);
            }

            /// <summary>
            /// Null until the pager has asked for this position's fragment, which is why callers
            /// check the result before use.
            /// </summary>
            public ServiceFragment this[int position] => _fragments.ContainsKey(position) ? _fragments[position] : null;

            /// <summary>
            /// Moves the ID range past every ID used so far. For example, with 3 pages and n = 1,
            /// baseId goes from 0 to 4, so the IDs 0, 1 and 2 become 4, 5 and 6, and none can match
            /// an old fragment.
            /// </summary>
            public void NotifyChangeInPosition(int n)
            {
                baseId += Count + n;
            }

        }

        /// <summary>
        /// One page of the pager. It inflates the list, pull-to-refresh and floating menu, loads
        /// its items on first selection and forwards searches to its Adapter.
        /// </summary>
        private class ServiceFragment : global::Android.Support.V4.App.Fragment
        {
            private global::Android.Views.View _view;
            private readonly ServiceContainer _serviceContainer;
            private ProgressBar _progress;
            private FloatingActionMenu _fabMenu;
            private Dictionary<string, FloatingActionButton> _fabs;
            private const string FabContactsGroupsToggleKey = "FabContactsGroupsToggleKey";
            private const string FabNewChannelKey = "FabNewChannelKey";
            private const string FabSharedLinkKey = "FabSharedLinkKey";
            private ListView _list;
            private SwipeRefreshLayout _refresh;
            private Adapter _adapter;
            private TextView _noItems;
            private bool _hasLoaded;
            /// <summary>
            /// Set only by the parameterless constructor, which Android uses when it recreates a
            /// fragment on its own. Such an instance has no container, so OnCreateView returns the
            /// bare layout without wiring anything. The activity's OnCreate removes these fragments
            /// before building the pager.
            /// </summary>
            private bool _phoenixInstance;
            /// <summary>
            /// Actions waiting for the adapter. SetSearchingState queues here before loading has
            /// finished, and SetAdapter runs and clears them.
            /// </summary>
            private readonly List<Action> _postAdapterSetActions = new List<Action>();

            /// <summary>
            /// Null while the fragment is detached. The load callback in FragmentSelected checks
            /// for that before touching the activity.
            /// </summary>
            private NewMessage NewMessageInstance => Activity as NewMessage;

            private static NewMessage GetNewMessageInstance(Activity activity)
            {
                return activity as NewMessage;
            }

            public ServiceFragment(ServiceContainer serviceContainer)
            {
                _serviceContainer = serviceContainer;
            }

            public ServiceFragment()
            {
                _phoenixInstance = true;
            }

            /// <summary>
            /// Minimum number of favorites before BuildServiceItems shows a favorites row; with
            /// fewer, only the plain contact list is shown.
            /// </summary>
            private static readonly int FAVORITES_THRESHOLD_COUNT = 8;

            /// <summary>
            /// Builds one row per eligible conversation, holding the inner conversations whose
            /// service can take every bubble in ForwardBubbles.
            /// </summary>
            private List<ServiceContainer.Item> BuildForwardItems()
            {
                var items = new List<ServiceContainer.Item>();
                // Only conversations that accept input are offered as forward targets, a merged
                // conversation once rather than with the conversations it joins. They are
                // sorted by newest last message first, which is why the comparison is negated.
                var bubbleGroups = BubbleGroupManager.DisplayImmutable.Where(b => !b.InputDisabled && !b.IsUnified).ToList();
                // TimSort is stable, so conversations with equal times keep their display order,
                // and a conversation with no last bubble counts as time 0 and sorts last. For
                // example, with times 5 and 9, -(5.CompareTo(9)) is 1, so the conversation at 9
                // comes first.
                bubbleGroups.TimSort((x, y) => -(x.LastBubbleSafe()?.Time ?? 0).CompareTo(y.LastBubbleSafe()?.Time ?? 0));
                foreach (var contact in bubbleGroups)
                {
                    var primary = BubbleGroupManager.GetPrimary(contact);
                    var item = new ServiceContainer.ForwardItem
                    {
                        Type = ServiceContainer.Item.ItemType.Contact,
                        Name = primary.Title ?? contact.Service.Information.ServiceName,
                        Group = contact
                    };
                    var subItems = new List<ServiceContainer.Item.SubItem>();
                    var innerBubbleGroups = BubbleGroupManager.GetInner(contact);
                    // When a row joins several conversations, each address is labelled with its
                    // service name so the member picker can tell them apart; a single address gets
                    // no label.
                    var showInNameInstead = innerBubbleGroups.Count > 1;
                    foreach (var innerBubbleGroup in innerBubbleGroups)
                    {
                        // An inner conversation is kept only if the count of forwardable bubbles
                        // equals the total. For example, with 3 bubbles of which 2 are
                        // forwardable, the conversation is dropped.
                        if (NewMessage.ForwardBubbles.Count(bubble => NewMessage.CanForward(innerBubbleGroup.Service, bubble)) == NewMessage.ForwardBubbles.Length)
                        {
                            var subItem = new ServiceContainer.Item.ForwardSubItem()
                            {
                                Group = innerBubbleGroup,
                                Id = innerBubbleGroup.ID,
                                Name = showInNameInstead ? innerBubbleGroup.Service.Information.ServiceName : null
                            };
                            subItems.Add(subItem);
                        }
                    }

                    // Rows with no qualifying inner conversation are left out, so every listed
                    // forward row has at least one Id.
                    if (subItems.Any())
                    {
                        item.Ids = subItems.ToArray();
                        items.Add(item);
                    }
                }
                return items;
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
            }

            public override void OnPause()
            {
                base.OnPause();
            }

            /// <summary>
            /// The view is inflated once and reused each time the pager recreates the view. A view
            /// can have only one parent, so the cached view is detached from its old parent first,
            /// and any failure while doing so is ignored.
            /// </summary>
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                if (_view != null)
                {
                    try
                    {
                        var parent = _view.Parent;
                        if (parent != null)
                        {
                            var viewGroup = parent as ViewGroup;
                            viewGroup?.RemoveView(_view);
                        }
                    }
                    catch
                    {
                        // ignored
                    }

                    return _view;
                }

                _view = inflater.Inflate(Resource.Layout.FragmentNewMessage, container, false);

                if (_phoenixInstance)
                {
                    return _view;
                }

                _progress = _view.FindViewById<ProgressBar>(Resource.Id.FragmentNewMessageProgressBar);
                _noItems = _view.FindViewById<TextView>(Resource.Id.FragmentNewMessageNoItems);
                // The forward tab gets its own empty-list text in place of the layout's default.
                if (_serviceContainer is ForwardServiceContainer)
                {
                    _noItems.Text = Resources.GetString(Resource.String.fragment_new_message_favorites_none);
                }

                _list = _view.FindViewById<ListView>(Resource.Id.FragmentNewMessageListView);
                _list.ItemClick += ListItemClick;
                _refresh = _view.FindViewById<SwipeRefreshLayout>(Resource.Id.FragmentNewMessageSwipeRefresh);
                // Pull-to-refresh syncs the phone book for the current page and reloads it. The
                // spinner is stopped in the callback, which SyncAndRefreshCurrentPage calls on
                // every path, including failures.
                _refresh.Refresh += async (sender, e) =>
                {
                    NewMessageInstance.SyncAndRefreshCurrentPage(() =>
                    {
                        _refresh.Refreshing = false;
                    });
                };
                _refresh.SetColorScheme(
                    global::Android.Resource.Color.HoloBlueBright,
                    global::Android.Resource.Color.HoloGreenLight,
                    global::Android.Resource.Color.HoloOrangeLight,
                    global::Android.Resource.Color.HoloRedLight
                );
                // Must run after _list is assigned, because the menu setup attaches the scroll
                // listener to the list.
                HookFabMenu();

                return _view;
            }

            /// <summary>
            /// Builds the floating action menu. Its colours come from resources, or are derived
            /// from the service colour when the page has a service; the buttons are the
            /// contacts/parties toggle, plus new channel and join link where the service supports
            /// them.
            /// </summary>
            private void HookFabMenu()
            {
                _fabMenu = _view.FindViewById<FloatingActionMenu>(Resource.Id.FragmentNewMessageFloatingActionMenu);
                _fabMenu.SetClosedOnTouchOutside(true);
                _fabMenu.MenuIconView.SetImageResource(Resource.Drawable.FabIconNew);
                _fabMenu.SetMenuButtonHideAnimation(AnimationUtils.LoadAnimation(Activity, Resource.Animation.hide_to_bottom));
                _fabMenu.SetMenuButtonShowAnimation(AnimationUtils.LoadAnimation(Activity, Resource.Animation.show_from_bottom));

                var normal = Resources.GetColor(Resource.Color.PrilafenFabColorNormal);
                var pressed = Resources.GetColor(Resource.Color.PrilafenFabColorPressed);
                var ripple = Resources.GetColor(Resource.Color.PrilafenFabColorRipple);

                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    _fabMenu.SetPrilafenBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.PrilafenFabMenuBackgroundBlack));
                }
                else
                {
                    _fabMenu.SetPrilafenBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.PrilafenFabMenuBackground));
                }

                // Integer forms of the pressed and ripple colours. For a service page they are
                // replaced by the service colour darkened by factors of 0.85 and 0.7.
                var pc = pressed.ToArgb();
                var rc = ripple.ToArgb();

                // The forward tab has no Service, so it keeps the resource colours.
                if (_serviceContainer.Service != null)
                {
                    var serviceDefaultColor = _serviceContainer.Service.UserSettings.ServiceColor;
                    pc = AndroidUtils.DarkenColorForState(serviceDefaultColor, 0.85);
                    rc = AndroidUtils.DarkenColorForState(serviceDefaultColor, 0.7);
                    normal = Color.ParseColor(Utils.ColorIntToString(serviceDefaultColor));
                    pressed = Color.ParseColor(Utils.ColorIntToString(pc));
                    ripple = Color.ParseColor(Utils.ColorIntToString(rc));

                    int[][] states = new int[][] {
                        new[] { global::Android.Resource.Attribute.StateEnabled }, // enabled
                        new[] { global::Android.Resource.Attribute.StatePressed }  // pressed
                    };

                    int[] colors = new int[] {
                        normal,
                        pressed
                    };

                    _fabMenu.SetLabelsTextColor(new global::Android.Content.Res.ColorStateList(states, colors));
                }

                _fabMenu.MenuButtonColorNormal = normal;
                _fabMenu.MenuButtonColorPressed = pressed;
                _fabMenu.MenuButtonColorRipple = ripple;

                _fabs = new Dictionary<string, FloatingActionButton>();

                //When we are in "Search for parties"
                if (NewMessageInstance.SearchForParties)
                {
                    _list.SetOnScrollListener(new AndroidUtils.FabOnListViewScrollListener(_fabMenu, scrollState =>
                    {
                        if (scrollState != ScrollState.Idle)
                        {
                            AndroidUtils.HideKeyboard(NewMessageInstance, NewMessageInstance.Window);
                        }
                    }));
                    _fabMenu.Visibility = ViewStates.Visible;
                }
                else
                {
                    _list.SetOnScrollListener(null);
                    _fabMenu.Visibility = ViewStates.Gone;
                }

                // Copies of the final colours shared by every button added below.
                var normalColor = normal;
                var pressedColor = pressed;
                var rippleColor = ripple;

                var fabContactsGroupsToggle = new FloatingActionButton(Context)
                {
                    ButtonSize = FloatingActionButton.SizeMini,
                    ColorNormal = normalColor,
                    ColorPressed = pressedColor,
                    ColorRipple = rippleColor
                };
                // Shows the label and icon for the current PartySearch value. It runs once at
                // build time and again after each toggle.
                Action setSwitchImage = () =>
                {
                    if (NewMessageInstance.PartySearch)
                    {
                        fabContactsGroupsToggle.LabelText = Resources.GetString(Resource.String.fragment_new_message_fab_parties_toggle);
                        fabContactsGroupsToggle.SetImageResource(Resource.Drawable.FabIconToggleOptionParty);
                    }
                    else
                    {
                        fabContactsGroupsToggle.LabelText = Resources.GetString(Resource.String.fragment_new_message_fab_contacts_toggle);
                        fabContactsGroupsToggle.SetImageResource(Resource.Drawable.FabIconToggleOptionContacts);
                    }
                };
                setSwitchImage();
                // PartySearch belongs to the activity, so toggling it affects every page.
                // ResetAllPages makes every fragment be recreated and reload in the new mode, and
                // OnPageSelected then loads the current page again.
                fabContactsGroupsToggle.Click += (sender, e) =>
                {
                    NewMessageInstance.PartySearch = !NewMessageInstance.PartySearch;
                    setSwitchImage();

                    NewMessageInstance.ResetAllPages();
                    NewMessageInstance.OnPageSelected();
                };
                _fabs[FabContactsGroupsToggleKey] = fabContactsGroupsToggle;
                _fabMenu.AddMenuButton(fabContactsGroupsToggle);

                //If this service implements creating a new channel
                if (_serviceContainer.Service is INewChannel)
                {
                    var fabNewChannel = new FloatingActionButton(Context)
                    {
                        LabelText = Resources.GetString(Resource.String.fragment_new_message_fab_new_channel),
                        ButtonSize = FloatingActionButton.SizeMini,
                        ColorNormal = normalColor,
                        ColorPressed = pressedColor,
                        ColorRipple = rippleColor
                    };
                    fabNewChannel.SetImageResource(Resource.Drawable.FabIconNewChannel);
                    // Clears Result, finishes with LaunchNewChannel and the service Guid, then
                    // brings the main activity to the front.
                    fabNewChannel.Click += (sender, e) =>
                    {
                        NewMessage.Result = null;
                        var newChannelIntent = new Intent(Context, typeof (NewMessage));
                        newChannelIntent.PutExtra("ServiceIdExtra", _serviceContainer.Service.Guid);
                        Activity.SetResult(LaunchNewChannel, newChannelIntent);
                        Activity.Finish();
                        NewMessageInstance.RemoveAllActivitiesBesidesPrilafen();
                    };
                    _fabs[FabNewChannelKey] = fabNewChannel;
                    _fabMenu.AddMenuButton(fabNewChannel);
                }

                //If service on the current tab supports joining shared links
                if (_serviceContainer.CanOpenShareLinks)
                {
                    var fabSharedLink = new FloatingActionButton(Context)
                    {
                        LabelText = Resources.GetString(Resource.String.fragment_new_message_fab_title_join_link),
                        ButtonSize = FloatingActionButton.SizeMini,
                        ColorNormal = normalColor,
                        ColorPressed = pressedColor,
                        ColorRipple = rippleColor
                    };
                    fabSharedLink.SetImageResource(Resource.Drawable.FabIconSharedLink);
                    fabSharedLink.Click += (sender, e) =>
                    {
                        OpenFromSharedLink();
                    };
                    _fabs[FabSharedLinkKey] = fabSharedLink;
                    _fabMenu.AddMenuButton(fabSharedLink);
                }

                // The listener takes over the menu button click, hiding the empty-list text and
                // toggling the menu.
                _fabMenu.SetOnMenuButtonClickListener(new FabOnClickListener(this));
            }

            /// <summary>
            /// Asks for a shared link and resolves it through the service. Blank input is ignored,
            /// a stopped service gets an alert, and a result with either part null shows a toast. A
            /// valid result becomes Result with the first part stored as its Tag, and the activity
            /// finishes with Result.Ok. If the service lacks the fetch method, OK does nothing.
            /// </summary>
            private void OpenFromSharedLink()
            {
                // Posts to the UI thread, because it is called from the service's fetch callback.
                Action showLinkInvalidToast = () =>
                {
                    Activity.RunOnUiThread(() =>
                    {
                        Toast.MakeText(Context, Resource.String.nmsl_item_error, ToastLength.Long).Show();
                    });
                };

                // BuildEditor returns the dialog builder and the text field it holds, as Item1 and
                // Item2.
                var dialog = AndroidUtils.BuildEditor(Context);
                var builder = dialog.Item1;
                builder.SetTitle(Resources.GetString(Resource.String.nmsl_item_join));
                builder.SetMessage(Resources.GetString(Resource.String.nmsl_item_join_link));
                builder.SetPositiveButton(Resource.String.Ok, (sender, e) =>
                {
                    if (string.IsNullOrWhiteSpace(dialog.Item2.Text))
                    {
                        return;
                    }
                    if (!ServiceManager.IsRunning(_serviceContainer.Service))
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            var d = new AlertDialog.Builder(Context);
                            d.SetMessage(Resources.GetString(Resource.String.service_not_running_message).Replace("[service]", _serviceContainer.Service.Information.ServiceName));
                            d.SetPositiveButton(Resource.String.Ok, (s, evt) =>
                            {

                            });
                            d.Show();
                        });
                        return;
                    }
                    if (!PrilafenFrameworkMethods.Missing(_serviceContainer.Service, PrilafenFrameworkMethods.INewMessageFetchBubbleGroupAddressFromLink))
                    {
                        (_serviceContainer.Service as INewMessage).FetchBubbleGroupAddressFromLink(dialog.Item2.Text, (result) =>
                        {
                            if (result.Item1 == null || result.Item2 == null)
                            {
                                showLinkInvalidToast();
                                return;
                            }
                            // The second part is returned and carries the first part in its Tag,
                            // so the caller receives both through Result.
                            result.Item2.Tag = result.Item1;
                            Activity.RunOnUiThread(() =>
                            {
                                NewMessage.Result = result.Item2;
                                Activity.SetResult(global::Android.App.Result.Ok);
                                Activity.Finish();
                                NewMessageInstance.RemoveAllActivitiesBesidesPrilafen();
                            });
                        });
                    }
                });
                builder.SetNegativeButton(Resource.String.Cancel, (sender, e) =>
                {

                });
                builder.Show();
            }

            /// <summary>
            /// Removes the scroll listener together with the menu, so scrolling cannot bring the
            /// menu back while it is hidden.
            /// </summary>
            public void HideFab()
            {
                _list.SetOnScrollListener(null);
                _fabMenu.Visibility = ViewStates.Gone;
            }

            public void ShowFab()
            {
                // The menu belongs to the search for parties alone, as when it was hooked.
                if (!NewMessageInstance.SearchForParties)
                    return;
                _list.SetOnScrollListener(new AndroidUtils.FabOnListViewScrollListener(_fabMenu, scrollState =>
                {
                    if (scrollState != ScrollState.Idle)
                    {
                        AndroidUtils.HideKeyboard(NewMessageInstance, NewMessageInstance.Window);
                    }
                }));
                _fabMenu.Visibility = ViewStates.Visible;
            }

            public void CloseFab()
            {
                _fabMenu.Close(true);
            }

            /// <summary>
            /// Hides the empty-list text and toggles the menu open or closed with animation.
            /// </summary>
            private class FabOnClickListener : Java.Lang.Object, View.IOnClickListener
            {
                private readonly ServiceFragment _newMessageServiceFragment;

                public FabOnClickListener(ServiceFragment newMessageServiceFragment)
                {
                    _newMessageServiceFragment = newMessageServiceFragment;
                }

                public void OnClick(View v)
                {
                    _newMessageServiceFragment._noItems.Visibility = ViewStates.Gone;
                    _newMessageServiceFragment._fabMenu.Toggle(true);
                }
            }

            /// <summary>
            /// Uses the adapter's current list, which during a search holds the search results
            /// rather than the full list.
            /// </summary>
            private void ListItemClick(object sender, AdapterView.ItemClickEventArgs e)
            {
                var item = _adapter[e.Position];
                DoContactOperation(_serviceContainer, NewMessageInstance, item);
            }

            /// <summary>
            /// Resolves a click into a selection. A row with one address toggles it in or out of
            /// the selection. A forward row with several addresses opens the member picker, and a
            /// contact with several addresses opens the chooser; both of these only ever add.
            /// </summary>
            private static void DoContactOperation(ServiceContainer serviceContainer, NewMessage newMessageInstance, ServiceContainer.Item item)
            {
                //Normal email/group
                if (item.Ids.Length == 1)
                {
                    var id = item.Ids.First();
                    if (!newMessageInstance.IsContactSelected(id))
                    {
                        newMessageInstance.AddSelectedContact(item, id);
                    }
                    else
                    {
                        newMessageInstance.RemoveSelectedContact(id);
                    }
                }
                //Forward and multiple addresses
                else
                {
                    // The member picker lists the inner conversations. The one picked is mapped
                    // back to its address by comparing groups.
                    if (serviceContainer is ForwardServiceContainer)
                    {
                        (Merge.CreateMembersSelectDialog(newMessageInstance,
                            item.Ids.Select(x => ((ServiceContainer.Item.ForwardSubItem) x).Group).ToList(),
                            bubbleGroup =>
                            {
                                var v = item.Ids.FirstOrDefault(x => ((ServiceContainer.Item.ForwardSubItem) x).Group ==
                                                                     bubbleGroup);
                                newMessageInstance.AddSelectedContact(item, v);
                            })).Show();
                        return;
                    }
                    CreateContactChoiceSelector(newMessageInstance, item.Ids, (selection) =>
                    {
                        newMessageInstance.AddSelectedContact(item, selection);
                    }).Show();
                }
            }

            /// <summary>
            /// Shows a contact's addresses in a list dialog. The dialog is dismissed before the
            /// callback runs, so the callback can open other UI or finish the activity.
            /// </summary>
            private static Dialog CreateContactChoiceSelector(
                Activity activity, ServiceContainer.Item.SubItem[] items, Action<ServiceContainer.Item.SubItem> selection)
            {
                var parent = activity.LayoutInflater.Inflate(Resource.Layout.DialogListView, null);
                var list = parent.FindViewById<ListView>(Resource.Id.DialogListViewList);
                list.Adapter = new ContactChoiceAdapter(activity, items.ToList(), true);
                var builder = new AlertDialog.Builder(activity);
                builder.SetView(parent);
                var dialog = builder.Create();
                list.ItemClick += (sender, e) =>
                {
                    dialog.Dismiss();
                    selection(items[e.Position]);
                };
                return dialog;
            }

            /// <summary>
            /// Lists a contact's addresses. The legible ID appears only when it is not blank, and
            /// the name text can be shown in capitals.
            /// </summary>
            private class ContactChoiceAdapter : BaseAdapter<ServiceContainer.Item.SubItem>
            {
                private readonly List<ServiceContainer.Item.SubItem> _subItems;
                private readonly Activity _context;
                private readonly bool _capitalizeType;
                public ContactChoiceAdapter(Activity context, List<ServiceContainer.Item.SubItem> subItems, bool capitializeType)
                {
                    _subItems = subItems;
                    _context = context;
                    _capitalizeType = capitializeType;
                }
                public override long GetItemId(int position)
                {
                    return position;
                }

                public override View GetView(int position, View convertView, ViewGroup parent)
                {
                    // A new row is inflated on each call and convertView is not reused.
                    var row = _context.LayoutInflater.Inflate(Resource.Layout.DialogListViewRowItem, null);
                    var legibleId = row.FindViewById<TextView>(Resource.Id.DialogListViewRowItemLegibleId);
                    var id = row.FindViewById<TextView>(Resource.Id.DialogListViewRowItemId);
                    if (_capitalizeType)
                    {
                        id.SetAllCaps(true);
                    }
                    var item = _subItems[position];
                    if (!string.IsNullOrWhiteSpace(item.LegibleId))
                    {
                        legibleId.Visibility = ViewStates.Visible;
                        legibleId.Text = item.LegibleId;
                    }
                    else
                    {
                        legibleId.Visibility = ViewStates.Gone;
                    }
                    id.Text = item.Name;
                    return row;
                }

                public override int Count => _subItems.Count;

                public override ServiceContainer.Item.SubItem this[int position] => _subItems[position];
            }

            /// <summary>
            /// Favorites and Header rows are layout rows, not contacts. IsEnabled uses this so they
            /// cannot be clicked as list items.
            /// </summary>
            private static bool IsNotContact(ServiceContainer.Item item)
            {
                if (item.Type == ServiceContainer.Item.ItemType.Favorites || item.Type == ServiceContainer.Item.ItemType.Header)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Shows the progress bar and list as opposites of each other. Reading or setting it
            /// needs OnCreateView to have run on a non-recreated instance.
            /// </summary>
            public bool Progress
            {
                get => _progress.Visibility == ViewStates.Visible;
                set
                {
                    _progress.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
                    _list.Visibility = !value ? ViewStates.Visible : ViewStates.Gone;
                }
            }

            public bool HasLoaded()
            {
                return _hasLoaded;
            }

            /// <summary>
            /// Makes the next FragmentSelected reload the list instead of just hiding the progress
            /// bar.
            /// </summary>
            public void ResetForRefresh()
            {
                _hasLoaded = false;
            }

            /// <summary>
            /// Loads the page's items once. After that, calls only hide the progress bar and do not
            /// run the callback, so refresh paths call ResetForRefresh first. The forward tab
            /// builds its list at once. Service pages wait for both the contacts and favorites
            /// callbacks.
            /// </summary>
            public void FragmentSelected(Action callback = null)
            {
                if (_hasLoaded)
                {
                    Progress = false;
                    return;
                }

                _hasLoaded = true;

                // Runs on the UI thread after the adapter is built. It returns early if the
                // fragment has been detached, and otherwise shows or hides the empty-list text,
                // attaches the adapter, hides progress and runs the caller's callback.
                Action end = () =>
                {
                    if (NewMessageInstance == null)
                    {
                        return;
                    }
                    // ReSharper disable once AccessToModifiedClosure
                    NewMessageInstance.RunOnUiThread(() =>
                    {
                        // ReSharper disable once AccessToModifiedClosure
                        if (_adapter.Count == 0)
                        {
                            _noItems.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            _noItems.Visibility = ViewStates.Gone;
                        }
                        SetAdapter();
                        Progress = false;
                        callback?.Invoke();
                    });
                };

                if (_serviceContainer is ForwardServiceContainer)
                {
                    _adapter = new Adapter(_serviceContainer, Activity, this, BuildForwardItems(), _noItems);
                    end();
                    return;
                }

                // Two flags join the two service callbacks: whichever finishes second sees the
                // other's flag set and builds the adapter. For example, if favorites arrive first,
                // favoritesSet is true and nothing happens until the contacts callback finds it
                // and calls setAdapter.
                var contactsSet = false;
                var favoritesSet = false;

                List<Contact> contacts = null;
                List<Contact> favorites = null;

                Action setAdapter = () =>
                {
                    // The fragment may have been detached while the service was working; nothing
                    // is built then.
                    if (Activity == null)
                    {
                        return;
                    }
                    _adapter = new Adapter(_serviceContainer, Activity, this, BuildServiceItems(Activity, contacts, favorites), _noItems);
                    end();
                };

                var iService = _serviceContainer.Service as INewMessage;
                iService.GetContacts(null, NewMessageInstance.PartySearch, result =>
                {
                    contacts = result;
                    contactsSet = true;
                    if (favoritesSet)
                    {
                        setAdapter();
                    }
                });
                // Party searches have no favorites, so that half of the join is completed here.
                if (!NewMessageInstance.PartySearch)
                {
                    iService.GetContactsFavorites(favoritesResult =>
                    {
                        favorites = favoritesResult;
                        favoritesSet = true;
                        if (contactsSet)
                        {
                            setAdapter();
                        }
                    });
                }
                else
                {
                    favorites = null;
                    favoritesSet = true;
                    if (contactsSet)
                    {
                        setAdapter();
                    }
                }
            }

            /// <summary>
            /// Builds the rows for a service page. A favorites row plus a header row are added only
            /// if there are at least FAVORITES_THRESHOLD_COUNT favorites, and at most 8 go into the
            /// row; every contact follows. For example, 10 favorites and 30 contacts give 32 rows:
            /// the favorites row with 8 entries, the header and 30 contacts. Search results are
            /// built with no favorites, so they give contact rows only.
            /// </summary>
            private static List<ServiceContainer.Item> BuildServiceItems(Context context, List<Contact> contactsContacts, List<Contact> favoritesContacts)
            {
                List<ServiceContainer.Item> items;

                if (favoritesContacts != null && favoritesContacts.Count >= FAVORITES_THRESHOLD_COUNT)
                {
                    var favorites = new List<ServiceContainer.Item>();
                    foreach (var favorite in favoritesContacts)
                    {
                        var contactItem = new ServiceContainer.ContactItem
                        {
                            Name = favorite.FullName,
                            FirstName = favorite.FirstName,
                            Type = ServiceContainer.Item.ItemType.Contact,
                            Contact = favorite,
                            LastSeen = favorite.LastSeen
                        };
                        var available = favorite.Available;
                        // A null availability maps to Unknown, true to Available and false to
                        // Unavailable.
                        contactItem.Presence = !available.HasValue
                            ? ServiceContainer.Item.PresenceType.Unknown
                            : available.Value
                                ? ServiceContainer.Item.PresenceType.Available
                                : ServiceContainer.Item.PresenceType.Unavailable;
                        var subItems = new List<ServiceContainer.Item.SubItem>();
                        foreach (var id in favorite.Ids)
                        {
                            subItems.Add(new ServiceContainer.Item.ContactSubItem
                            {
                                Id = id.Id,
                                Name = id.Name,
                                LegibleId = id.LegibleId,
                                ContactId = id
                            });
                        }
                        contactItem.Ids = subItems.ToArray();
                        favorites.Add(contactItem);
                        // The grid holds at most 8 favorites; the rest are left out.
                        if (favorites.Count >= 8)
                        {
                            break;
                        }
                    }
                    items = new List<ServiceContainer.Item>
                    {
                        new ServiceContainer.Item
                        {
                            Type = ServiceContainer.Item.ItemType.Favorites,
                            FavoriteItems = favorites
                        },
                        new ServiceContainer.Item
                        {
                            Type = ServiceContainer.Item.ItemType.Header,
                            HeaderName = context.Resources.GetString(
                                Resource.String.fragment_new_message_label_contacts
                            ).ToUpper()
                        }
                    };
                }
                else
                {
                    items = new List<ServiceContainer.Item>();
                }

                if (contactsContacts != null && contactsContacts.Any())
                {
                    foreach (var contact in contactsContacts)
                    {
                        // Contact rows carry Status for the second line, while favorites carry
                        // FirstName, which is what the favorites grid shows.
                        var ci = new ServiceContainer.ContactItem
                        {
                            Type = ServiceContainer.Item.ItemType.Contact,
                            Name = contact.FullName,
                            Status = contact.Status,
                            Contact = contact,
                            LastSeen = contact.LastSeen
                        };
                        var available = contact.Available;
                        ci.Presence = !available.HasValue ? ServiceContainer.Item.PresenceType.Unknown
                            : available.Value
                                ? ServiceContainer.Item.PresenceType.Available
                                : ServiceContainer.Item.PresenceType.Unavailable;
                        var subItems = new List<ServiceContainer.Item.SubItem>();
                        foreach (var id in contact.Ids)
                        {
                            subItems.Add(new ServiceContainer.Item.ContactSubItem
                            {
                                Id = id.Id,
                                Name = id.Name,
                                LegibleId = id.LegibleId,
                                ContactId = id
                            });
                        }
                        ci.Ids = subItems.ToArray();
                        items.Add(ci);
                    }
                }

                return items;
            }

            /// <summary>
            /// Attaches the adapter with a 300 ms fade-in, then runs the actions that were waiting
            /// for it. The list is iterated on a copy so that removing each action does not change
            /// the list being iterated.
            /// </summary>
            public void SetAdapter()
            {
                var anim = new AlphaAnimation(0, 1);
                anim.Interpolator = new DecelerateInterpolator();
                anim.Duration = 300;
                if (_list != null)
                {
                    _list.Adapter = _adapter;
                }
                _list.StartAnimation(anim);

                foreach (var callback in _postAdapterSetActions.ToList())
                {
                    callback();
                    _postAdapterSetActions.Remove(callback);
                }
            }

            public void SelectedContactAddedOrDeleted()
            {
                _adapter?.NotifyDataSetChanged();
            }

            /// <summary>
            /// Searches the adapter, then updates the empty-list text on the UI thread and scrolls
            /// back to the first row. The scroll is posted so it runs once the list has taken in
            /// the new data. Nothing runs if there is no adapter yet.
            /// </summary>
            public void Search(string query, Action callback)
            {
                Action cb = () =>
                {
                    NewMessageInstance.RunOnUiThread(() =>
                    {
                        if (_adapter.Count == 0)
                        {
                            _noItems.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            _list.Post(() =>
                            {
                                try
                                {
                                    _list.SetSelectionAfterHeaderView();
                                }
                                catch
                                {
                                    // ignored
                                }
                            });
                            _noItems.Visibility = ViewStates.Gone;
                        }
                    });
                    callback();
                };

                _adapter?.Search(query, cb);
            }

            /// <summary>
            /// Pull-to-refresh is disabled while searching. If the list has not loaded, the state
            /// change and any follow-up action wait until SetAdapter.
            /// </summary>
            public void SetSearchingState(bool searching, Action additional = null)
            {
                Action callback = () =>
                {
                    if (_adapter != null)
                    {
                        _adapter.SetSearchingState(searching);
                    }
                    if (additional != null)
                    {
                        additional();
                    }
                };

                _refresh.Enabled = !searching;
                if (_adapter != null)
                {
                    callback();
                }
                else
                {
                    _postAdapterSetActions.Add(callback);
                }
            }

            /// <summary>
            /// Fills a row's picture. If a photo was already requested and none came back, the
            /// default image is shown. A contact whose photo has not been requested gets an empty
            /// image while the service fetches it. A row with a picture, or a non-contact row
            /// without one, is drawn at once.
            /// </summary>
            private static void SetThumbnail(ServiceContainer serviceContainer, Activity activity, ImageView picture, ServiceContainer.Item item, bool preview, bool round)
            {
                Action loadDefault = () =>
                {
                    if (round)
                    {
                        GenericImageLoader.LoadDefaultRound(picture, item.Name);
                    }
                    else
                    {
                        GenericImageLoader.LoadDefault(picture, item.Name);
                    }
                };
                Action loadNull = () => { GenericImageLoader.LoadNull(picture); };
                Action loadThumb = () =>
                {
                    if (round)
                    {
                        GenericImageLoader.LoadRound(picture, item.Picture.Location);
                    }
                    else
                    {
                        GenericImageLoader.Load(picture, item.Picture.Location);
                    }
                };

                //If no thumbnail was requested already
                if (item.PictureRequested && item.Picture == null)
                {
                    loadDefault();
                    return;
                }

                var contactItem = item as ServiceContainer.ContactItem;

                if (!item.PictureRequested && item.Picture == null && contactItem != null)
                {
                    item.PictureRequested = true;
                    // A fresh tag on the image view lets a late photo callback tell whether the
                    // view has since been reused for another row. Only a matching tag draws the
                    // photo or default.
                    var tag = Guid.NewGuid().ToString();
                    picture.SetTag(Resource.Id.SearchableListHolder, tag);
                    (serviceContainer.Service as INewMessage).GetContactPhoto(contactItem.Contact, preview, result =>
                    {
                        item.Picture = result;
                        activity.RunOnUiThread(() =>
                        {
                            if (tag == (string) picture.GetTag(Resource.Id.SearchableListHolder))
                            {
                                if (item.Picture != null)
                                {
                                    loadThumb();
                                }
                                else
                                {
                                    loadDefault();
                                }
                            }
                        });
                    });
                    loadNull();
                    return;
                }
                    
                if (item.Picture == null)
                {
                    loadDefault();
                }
                else
                {
                    loadThumb();
                }
            }

            /// <summary>
            /// List adapter for one page. _allItems is a fixed snapshot of the loaded rows, and
            /// _items is what is shown, which search results or removal of the favorites and header
            /// rows can change.
            /// </summary>
            private class Adapter : BaseAdapter<ServiceContainer.Item>
            {
                /// <summary>
                /// Adds ContactForward to the item types, so forward rows get their own recycled
                /// views; ViewTypeCount counts these four names.
                /// </summary>
                public enum ItemType
                {
                    Favorites,
                    Header,
                    Contact,
                    ContactForward,
                }

                private bool _searching;
                private readonly NewMessage _context;
                private readonly ServiceFragment _serviceFragment;
                private readonly IReadOnlyList<ServiceContainer.Item> _allItems;
                private List<ServiceContainer.Item> _items;
                private readonly ServiceContainer _serviceContainer;
                /// <summary>
                /// Created on the first bind of the favorites row and reused afterwards, so later
                /// binds keep the favorites from that first bind.
                /// </summary>
                private FavoritesAdapter favoritesAdapter;
                /// <summary>
                /// Favorites and header rows taken out while searching, kept so they can be put
                /// back when searching ends.
                /// </summary>
                private ServiceContainer.Item _cachedFavorites;
                private ServiceContainer.Item _cachedHeader;
                private readonly TextView _noItems;

                public Adapter(ServiceContainer serviceContainer, Activity context, ServiceFragment serviceFragment, List<ServiceContainer.Item> items, TextView noItems)
                {
                    _context = GetNewMessageInstance(context);
                    _serviceFragment = serviceFragment;
                    _allItems = items == null ? new List<ServiceContainer.Item>() : items.ToList();
                    _items = items == null ? new List<ServiceContainer.Item>() : items.ToList();
                    _serviceContainer = serviceContainer;
                    _noItems = noItems;
                }

                public override long GetItemId(int position)
                {
                    return position;
                }

                /// <summary>
                /// Entering a search removes the favorites and header rows and keeps them aside.
                /// Leaving a search puts them back unless both are already present, inserting the
                /// header at 0 and then the favorites at 0, so favorites end up first. When the
                /// flag actually changes to false, the list is also reset from _allItems, which
                /// drops any search results and restores the loaded order.
                /// </summary>
                public void SetSearchingState(bool searching)
                {
                    if (searching)
                    {
                        var favoriteItem = _items.FirstOrDefault(x => x.Type == ServiceContainer.Item.ItemType.Favorites);
                        var headerItem = _items.FirstOrDefault(x => x.Type == ServiceContainer.Item.ItemType.Header);
                        if (favoriteItem != null)
                        {
                            _items.Remove(favoriteItem);
                            _cachedFavorites = favoriteItem;
                        }

                        if (headerItem != null)
                        {
                            _items.Remove(headerItem);
                            _cachedHeader = headerItem;
                        }

                        NotifyDataSetChanged();
                    }
                    else
                    {
                        var existingHeader = _items.FirstOrDefault(x => x.Type == ServiceContainer.Item.ItemType.Header) != null;
                        var existingFavorite = _items.FirstOrDefault(x => x.Type == ServiceContainer.Item.ItemType.Favorites) != null;

                        if (existingHeader && existingFavorite)
                        {
                            return;
                        }
                        
                        if (_cachedHeader != null)
                        {
                            _items.Insert(0, _cachedHeader);
                        }

                        if (_cachedFavorites != null)
                        {
                            _items.Insert(0, _cachedFavorites);
                        }
                        
                        NotifyDataSetChanged();
                    }

                    if (_searching != searching)
                    {
                        //Update for changes
                        _searching = searching;
                        if (!_searching)
                        {
                            _items = _allItems.ToList();
                            NotifyDataSetChanged();
                            if (Count == 0)
                            {
                                _noItems.Visibility = ViewStates.Visible;
                            }
                            else
                            {
                                _serviceFragment._list.Post(() =>
                                {
                                    try
                                    {
                                        _serviceFragment._list.SetSelectionAfterHeaderView();
                                    }
                                    catch {
                                        // ignored
                                    }
                                });
                                _noItems.Visibility = ViewStates.Gone;
                            }
                        }
                    }
                }

                /// <summary>
                /// Returns at once when not searching. The forward tab filters the loaded
                /// conversations by name on a worker task. Service pages query the service with the
                /// trimmed query stripped of diacritics. A result that arrives after searching has
                /// ended is dropped, though finished still runs.
                /// </summary>
                public async void Search(string query, Action finished)
                {
                    if (!_searching)
                    {
                        finished();
                        return;
                    }
                    if (_serviceContainer is ForwardServiceContainer)
                    {
                        _items = await Task<List<ServiceContainer.Item>>.Factory.StartNew(() => _allItems.Where(item => Utils.Search(item.Name, query)).ToList());
                        NotifyDataSetChanged();
                        finished();
                        return;
                    }
                    (_serviceContainer.Service as INewMessage).GetContacts(
                        Utils.RemoveDiacritics(query.Trim()),
                        _context.PartySearch,
                        result =>
                    {
                        _context.RunOnUiThread(() =>
                        {
                            if (!_searching)
                            {
                                finished();
                                return;
                            }
                            _items = BuildServiceItems(_context, result, null);
                            NotifyDataSetChanged();
                            finished();
                        });
                    });
                }

                /// <summary>
                /// Chooses the layout by view type. Favorites, header and contact rows reuse
                /// convertView and keep their child views in a holder stored under the
                /// SearchableListHolder tag, while forward rows are drawn by the merge row
                /// renderer.
                /// </summary>
                public override View GetView(int position, View convertView, ViewGroup parent)
                {
                    var inflater = ((Activity) _context).LayoutInflater;
                    var itemType = (ItemType)GetItemViewType(position);
                    var serviceItem = this[position];
                    switch (itemType)
                    {
                        case ItemType.Favorites:
                        {
                            FavoritesHolder holder;
                            View view;
                            if (convertView == null)
                            {
                                view = inflater.Inflate(Resource.Layout.FragmentNewMessageFavorites, null);
                                holder = new FavoritesHolder
                                {
                                    Favorites = view.FindViewById<GridView>(Resource.Id.FragmentNewMessageFavoritesFavorites)
                                };
                                view.SetTag(Resource.Id.SearchableListHolder, holder);
                            }
                            else
                            {
                                view = convertView;
                                holder = (FavoritesHolder)convertView.GetTag(Resource.Id.SearchableListHolder);
                            }
                            // Only the first favorites row bound sets the grid's items.
                            if (favoritesAdapter == null)
                            {
                                favoritesAdapter = new FavoritesAdapter(_serviceContainer, _context, _serviceFragment,
                                    serviceItem.FavoriteItems);
                            }
                            holder.Favorites.Adapter = favoritesAdapter;
                            return view;
                        }
                        case ItemType.Header:
                        {
                            HeaderHolder holder;
                            View view;
                            if (convertView == null)
                            {
                                view = inflater.Inflate(Resource.Layout.FragmentNewMessageHeader, null);
                                holder = new HeaderHolder
                                {
                                    Header = view.FindViewById<TextView>(Resource.Id.FragmentNewMessageHeaderHeader)
                                };
                                view.SetTag(Resource.Id.SearchableListHolder, holder);
                            }
                            else
                            {
                                view = convertView;
                                holder = (HeaderHolder)convertView.GetTag(Resource.Id.SearchableListHolder);
                            }
                            holder.Header.Text = serviceItem.HeaderName;
                            return view;
                        }
                        case ItemType.ContactForward:
                        {
                            var view = Merge.MergeRowAdapter.GetView((serviceItem as ServiceContainer.ForwardItem).Group,
                                _context, position, convertView, parent, _serviceFragment._list);
                            // A conversation row is highlighted when any of its addresses is
                            // selected, with a darker overlay in night mode.
                            if (_context.IsContactSelected(serviceItem.Ids))
                            {
                                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                                {
                                    view.SetBackgroundResource(Resource.Drawable.PrilafenContactSelectedBlackOverlay);
                                }
                                else
                                {
                                    view.SetBackgroundResource(Resource.Drawable.PrilafenContactSelectedOverlay);
                                }
                            }
                            else
                            {
                                view.SetBackgroundDrawable(null);
                            }
                            return view;
                        }
                        case ItemType.Contact:
                        {
                            ContactHolder holder;
                            View view;
                            if (convertView == null)
                            {
                                view = inflater.Inflate(Resource.Layout.FragmentNewMessageABHSContactItem, null);
                                holder = new ContactHolder
                                {
                                    Name = view.FindViewById<TextView>(Resource.Id.FragmentNewMessageABHSContactItemName),
                                    Status = view.FindViewById<TextView>(Resource.Id.FragmentNewMessageABHSContactItemStatus),
                                    Picture =
                                        view.FindViewById<ImageView>(Resource.Id.FragmentNewMessageABHSContactItemPicture),
                                    PresenceContainer =
                                        view.FindViewById<View>(Resource.Id.FragmentNewMessageABHSContactItemPresenceContainer),
                                    Presence =
                                        view.FindViewById<ImageView>(Resource.Id.FragmentNewMessageABHSContactItemPresence),
                                    PresencePlatform =
                                        view.FindViewById<TextView>(
                                            Resource.Id.FragmentNewMessageABHSContactItemPresencePlatform),
                                    LastSeenContainer =
                                        view.FindViewById<View>(Resource.Id.FragmentNewMessageABHSContactItemLastSeenContainer),
                                    LastSeen =
                                        view.FindViewById<TextView>(Resource.Id.FragmentNewMessageABHSContactItemLastSeen)
                                };
                                view.SetTag(Resource.Id.SearchableListHolder, holder);
                            }
                            else
                            {
                                view = convertView;
                                holder = (ContactHolder)convertView.GetTag(Resource.Id.SearchableListHolder);
                            }
                            // The highlight is set or cleared on every bind, because a recycled
                            // view may still carry the previous row's state.
                            if (_context.IsContactSelected(serviceItem.Ids))
                            {
                                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                                {
                                    view.SetBackgroundResource(Resource.Drawable.PrilafenContactSelectedBlackOverlay);
                                }
                                else
                                {
                                    view.SetBackgroundResource(Resource.Drawable.PrilafenContactSelectedOverlay);
                                }
                            }
                            else
                            {
                                view.SetBackgroundDrawable(null);
                            }
                            holder.Name.SetEmojiText(serviceItem.Name ?? string.Empty, _serviceFragment._list);
                            if (string.IsNullOrWhiteSpace(serviceItem.Status))
                            {
                                holder.Status.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                holder.Status.Visibility = ViewStates.Visible;
                                // Status is treated as HTML and trimmed before it is shown with
                                // emoji.
                                holder.Status.SetEmojiText(Html.FromHtml(serviceItem.Status.Trim()), _serviceFragment._list);
                            }
                            SetThumbnail(_serviceContainer, _context, holder.Picture, serviceItem, true, true);
                            SetPresence(serviceItem, holder);
                            // Tapping the picture opens the user-information dialog. Party
                            // contacts and contacts for which no dialog is built do nothing.
                            holder.Picture.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                            {
                                var contactItem = serviceItem as ServiceContainer.ContactItem;
                                if (contactItem?.Contact is PartyContact)
                                {
                                    return;
                                }
                                var dialog = UserInformation.CreateDialog(_context,
                                    ((ServiceContainer.ContactItem) serviceItem).Contact);
                                if (dialog == null)
                                {
                                    return;
                                }
                                dialog.Show();
                            }));
                            return view;
                        }
                        default:
                        {
                            return null;
                        }
                    }
                }

                /// <summary>
                /// Unknown and any other platform give null, which SetPresence turns into a hidden
                /// platform label.
                /// </summary>
                private string PresencePlatformToString(ServiceContainer.Item.PresencePlatformType item)
                {
                    switch (item)
                    {
                        case ServiceContainer.Item.PresencePlatformType.Mobile:
                            return _context.Resources.GetString(Resource.String.fragment_new_message_presence_platform_mobile);
                        case ServiceContainer.Item.PresencePlatformType.Web:
                            return _context.Resources.GetString(Resource.String.fragment_new_message_presence_platform_web);
                        default:
                            return null;
                    }
                }

                /// <summary>
                /// Available shows the online dot and platform label. Unavailable with LastSeen of
                /// 0 shows the offline dot only. Unavailable with a LastSeen time shows the
                /// relative last-seen text in place of the dot. Unknown hides both containers.
                /// </summary>
                private void SetPresence(ServiceContainer.Item item, ContactHolder holder)
                {
                    Action showPlatform = () =>
                    {
                        var platform = PresencePlatformToString(item.PresencePlatform);
                        if (string.IsNullOrWhiteSpace(platform))
                        {
                            holder.PresencePlatform.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            holder.PresencePlatform.Text = platform;
                            holder.PresencePlatform.Visibility = ViewStates.Visible;
                        }
                    };
                    if (item.Presence == ServiceContainer.Item.PresenceType.Available)
                    {
                        holder.PresenceContainer.Visibility = ViewStates.Visible;
                        holder.Presence.Visibility = ViewStates.Visible;
                        holder.Presence.SetImageResource(Resource.Drawable.PrilafenPresenceOnline);
                        showPlatform();
                        holder.LastSeenContainer.Visibility = ViewStates.Gone;
                        return;
                    }
                    if (item.Presence == ServiceContainer.Item.PresenceType.Unavailable)
                    {
                        if (item.LastSeen == 0)
                        {
                            holder.PresenceContainer.Visibility = ViewStates.Visible;
                            holder.Presence.Visibility = ViewStates.Visible;
                            holder.Presence.SetImageResource(Resource.Drawable.PrilafenPresenceOffline);
                            holder.PresencePlatform.Visibility = ViewStates.Gone;
                            holder.LastSeenContainer.Visibility = ViewStates.Gone;
                            return;
                        }
                        holder.PresenceContainer.Visibility = ViewStates.Gone;
                        holder.LastSeen.Visibility = ViewStates.Visible;
                        holder.LastSeen.Text = TimeFormatter.GetRelativeLastSeen(item.LastSeen);
                        holder.LastSeenContainer.Visibility = ViewStates.Visible;
                        return;
                    }
                    if (item.Presence == ServiceContainer.Item.PresenceType.Unknown)
                    {
                        holder.PresenceContainer.Visibility = ViewStates.Gone;
                        holder.LastSeenContainer.Visibility = ViewStates.Gone;
                    }
                }

                public override int Count => _items.Count;

                /// <summary>
                /// Layout rows are never enabled, so clicking them raises no item click.
                /// </summary>
                public override bool IsEnabled(int position)
                {
                    if (IsNotContact(this[position]))
                    {
                        return false;
                    }

                    return base.IsEnabled(position);
                }

                public override ServiceContainer.Item this[int index] => _items[index];

                /// <summary>
                /// Maps a row to a view type number. Favorites give 0 and Header 1. A contact row
                /// that is not a ForwardItem gives 2. Anything else, including every ForwardItem,
                /// gives 3 (ContactForward).
                /// </summary>
                public override int GetItemViewType(int position)
                {
                    var item = this[position];
                    var type = item.Type;
                    if (type != ServiceContainer.Item.ItemType.Favorites && type != ServiceContainer.Item.ItemType.Header)
                    {
                        if (type == ServiceContainer.Item.ItemType.Contact && !(item is ServiceContainer.ForwardItem))
                        {
                            return (int)type;
                        }
                        return (int)ItemType.ContactForward;
                    }
                    return (int)type;
                }

                /// <summary>
                /// Four names give four view types, which must cover every number GetItemViewType
                /// returns, from 0 to 3.
                /// </summary>
                public override int ViewTypeCount => System.Enum.GetNames(typeof(ItemType)).Length;

                private class FavoritesHolder : Java.Lang.Object
                {
                    public GridView Favorites { get; set; }
                }

                private class HeaderHolder : Java.Lang.Object
                {
                    public TextView Header { get; set; }
                }

                private class ContactHolder : Java.Lang.Object
                {
                    public TextView Name { get; set; }
                    public TextView Status { get; set; }
                    public ImageView Picture { get; set; }
                    public View PresenceContainer { get; set; }
                    public ImageView Presence { get; set; }
                    public TextView PresencePlatform { get; set; }
                    public View LastSeenContainer { get; set; }
                    public TextView LastSeen { get; set; }
                }

                /// <summary>
                /// Grid of favorite contacts inside the favorites row. Each cell shows the round
                /// photo and first name, with the name coloured by presence.
                /// </summary>
                private class FavoritesAdapter : BaseAdapter<ServiceContainer.Item>
                {
                    /// <summary>
                    /// Light-theme presence text colours; the Dark set below is used in night mode.
                    /// </summary>
                    private static readonly Color PresenceUnknown = Color.ParseColor("#aa000000");
                    private static readonly Color PresenceAvailable = Color.ParseColor("#cc006400");
                    private static readonly Color PresenceUnavailable = Color.ParseColor("#cc800517");
                    private static readonly Color PresenceUnknownDark = Color.ParseColor("#aaFFFFFF");
                    private static readonly Color PresenceAvailableDark = Color.ParseColor("#ccFF64FF");
                    private static readonly Color PresenceUnavailableDark = Color.ParseColor("#cc8FF517");
                    private readonly List<ServiceContainer.Item> _items;
                    private readonly NewMessage _context;
                    private readonly ServiceFragment _serviceFragment;
                    private readonly ServiceContainer _serviceContainer;

                    private class Holder : Java.Lang.Object
                    {
                        public ImageView Picture { get; set; }
                        public TextView Name { get; set; }
                        public View Item { get; set; }
                        public View Presence { get; set; }
                    }

                    public FavoritesAdapter(ServiceContainer serviceContainer, Activity context, ServiceFragment serviceFragment, List<ServiceContainer.Item> items)
                    {
                        _context = GetNewMessageInstance(context);
                        _serviceFragment = serviceFragment;
                        _items = items;
                        _serviceContainer = serviceContainer;
                    }

                    public override long GetItemId(int position)
                    {
                        return position;
                    }

                    public override View GetView(int position, View convertView, ViewGroup parent)
                    {
                        var serviceItem = _items[position];
                        View view;
                        Holder holder;
                        if (convertView == null)
                        {
                            view = _context.LayoutInflater.Inflate(Resource.Layout.FragmentNewMessageFavoritesItem, null);
                            holder = new Holder
                            {
                                Picture = view.FindViewById<ImageView>(Resource.Id.FragmentNewMessageFavoritesItemPicture),
                                Name = view.FindViewById<TextView>(Resource.Id.FragmentNewMessageFavoritesItemName),
                                Item = view.FindViewById<View>(Resource.Id.FragmentNewMessageFavoritesItemItem),
                                Presence = view.FindViewById<View>(Resource.Id.FragmentNewMessageFavoritesItemPresence)
                            };
                            view.SetTag(Resource.Id.SearchableListHolder, holder);
                        }
                        else
                        {
                            view = convertView;
                            holder = (Holder)convertView.GetTag(Resource.Id.SearchableListHolder);
                        }

                        SetThumbnail(_serviceContainer, _context, holder.Picture, serviceItem, false, true);
                        SetPresenceColor(serviceItem.Presence, holder.Name);
                        holder.Name.Text = serviceItem.FirstName;
                        // The click listener is set on every bind, so a recycled cell acts on the
                        // item it now shows and goes through the same selection rules as a list
                        // click.
                        holder.Item.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                        {
                            DoContactOperation(_serviceContainer, _context, serviceItem);
                        }));
                        return view;
                    }

                    /// <summary>
                    /// Unavailable and Available get their own colours. Unknown and any other value
                    /// use the Unknown colour.
                    /// </summary>
                    private static void SetPresenceColor(ServiceContainer.Item.PresenceType presence, TextView view)
                    {
                        if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                        {
                            switch (presence)
                            {
                                case ServiceContainer.Item.PresenceType.Available:
                                    view.SetTextColor(PresenceAvailableDark);
                                    break;
                                case ServiceContainer.Item.PresenceType.Unavailable:
                                    view.SetTextColor(PresenceUnavailableDark);
                                    break;
                                default:
                                    view.SetTextColor(PresenceUnknownDark);
                                    break;
                            }
                        }
                        else
                        {
                            switch (presence)
                            {
                                case ServiceContainer.Item.PresenceType.Available:
                                    view.SetTextColor(PresenceAvailable);
                                    break;
                                case ServiceContainer.Item.PresenceType.Unavailable:
                                    view.SetTextColor(PresenceUnavailable);
                                    break;
                                default:
                                    view.SetTextColor(PresenceUnknown);
                                    break;
                            }
                        }
                    }

                    public override int Count => _items.Count;

                    public override ServiceContainer.Item this[int position] => _items[position];
                }
            }
        }

        /// <summary>
        /// Chooses between contacts and parties for every page. Fragments read it when loading and
        /// when searching the service, and disabling add-contact also depends on it.
        /// </summary>
        public bool PartySearch { get; set; }
        
        /// <summary>
        /// Rebuilds the menu only when the value changes, so that the Send and Clear items show or
        /// hide.
        /// </summary>
        private bool SendEnabled
        {
            get { return _sendEnabled; }
            set
            {
                if (value != _sendEnabled)
                {
                    _sendEnabled = value;
                    InvalidateOptionsMenu();
                }
            }
        }

        /// <summary>
        /// The floating menu stays hidden while adding a contact or while contacts are selected.
        /// Tabs and paging are changed here only when nothing is selected, because ContactSelected
        /// controls them otherwise.
        /// </summary>
        private bool AddingContact
        {
            get { return _addingContact; }
            set
            {
                _addingContact = value;
                if (_addingContact || _contactSelected)
                {
                    HideFab();
                }
                else
                {
                    ShowFab();
                }
                if (!ContactSelected)
                {
                    _tabs.Visibility = _addingContact ? ViewStates.Gone : ViewStates.Visible;
                    _pager.Enabled = !_addingContact;
                }
            }
        }

        /// <summary>
        /// Unsubscribes from the static contacts event, since the handler would otherwise keep this
        /// activity reachable.
        /// </summary>
        protected override void OnDestroy()
        {
            AndroidUtils.HideKeyboard(this, Window);
            base.OnDestroy();
            ServiceEvents.ContactsUpdated -= OnContactsUpdated;
        }

        /// <summary>
        /// Reads the launch mode, builds the page list and pager, then selects the starting tab on
        /// a posted action. It ends by subscribing to contact updates.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Removes fragments that Android restored after the activity was recreated. They are
            // parameterless instances with no container, and the new PagerAdapter creates fresh
            // ones.
            if (SupportFragmentManager.Fragments.Any())
            {
                var transaction = SupportFragmentManager.BeginTransaction();
                foreach (var f in SupportFragmentManager.Fragments)
                {
                    transaction.Remove(f);
                }
                transaction.Commit();
            }

            // The theme is set before SetContentView so that the inflated layout uses it.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                SetTheme(Resource.Style.Prilafen_DarkActionBarDark);
            }
            else
            {
                SetTheme(Resource.Style.Prilafen_DarkActionBarLight);
            }

            if ((int) global::Android.OS.Build.VERSION.SdkInt >= 21)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }

            Service soloService = null;
            string address = null;
            if (Intent.Extras != null)
            {
                var forward = Intent.Extras.GetBoolean("Forward", false);
                var send = Intent.Extras.GetBoolean("Send", false);
                var participant = Intent.Extras.GetBoolean("Participant", false);
                var startParty = Intent.Extras.GetBoolean("StartParty", false);
                ForwardFromIntent = Intent.Extras.GetBoolean("ForwardFromIntent", false);
                var startChannel = Intent.Extras.GetBoolean("StartChannel", false);
                // Send and forward share one mode and differ only in title.
                _forwardMode = (send || forward);
                _participantMode = participant;
                _startPartyMode = startParty;
                _startChannelMode = startChannel;
                SearchForParties = false;

                if (forward)
                {
                    SupportActionBar.Title = Resources.GetString(Resource.String.fragment_new_message_label_forward_title);
                }
                else if (send)
                {
                    SupportActionBar.Title = Resources.GetString(Resource.String.fragment_new_message_label_send_title);
                }
                else if (participant)
                {
                    SupportActionBar.Title = Resources.GetString(Resource.String.fragment_new_message_label_new_participant_title);
                    var serviceId = Intent.Extras.GetString("ServiceId");
                    soloService = ServiceManager.Get<Service>(serviceId);
                }
                else if (startParty)
                {
                    SupportActionBar.Title = Resources.GetString(Resource.String.fragment_new_message_label_new_group_name);
                    address = Intent.Extras.GetString("Address");
                    var serviceId = Intent.Extras.GetString("ServiceId");
                    soloService = ServiceManager.Get<Service>(serviceId);
                }
                else if (startChannel)
                {
                    SupportActionBar.Title = Resources.GetString(Resource.String.nmpsc_title);
                    var serviceId = Intent.Extras.GetString("ServiceId");
                    soloService = ServiceManager.Get<Service>(serviceId);
                }
            }
            else
            {
                // No extras means the default search for parties, the only mode that shows the
                // floating menu.
                SearchForParties = true;
                SupportActionBar.Title = Resources.GetString(Resource.String.fragment_new_message_label_new_group_name);
            }

            Title = SupportActionBar.Title;
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            SetContentView(Resource.Layout.ActivityNewMessage);
            _selectedContacts = FindViewById<LinearLayout>(Resource.Id.ActivityNewMessageSelectedContacts);
            _selectedContactsAccent = FindViewById<LinearLayout>(Resource.Id.ActivityNewMessageSelectedContactsAccent);
            _selectedContactsContainer = FindViewById<RelativeLayout>(Resource.Id.ActivityNewMessageSelectedContactsContainer);
            _selectedContactsScrollView = FindViewById<ScrollView>(Resource.Id.ActivityNewMessageSelectedContactsScrollView);
            _progress = FindViewById<LoadingProgressBar>(Resource.Id.ActivityNewMessageProgressBar);
            _tabs = FindViewById<PagerSlidingTabStrip.PagerSlidingTabStrip>(Resource.Id.ActivityNewMessageTabStrip);
            _pager = FindViewById<ToggleViewPager>(Resource.Id.ActivityNewMessagePager);
            // A 4 dp gap between pages, converted to pixels for the current screen.
            int pageMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 4, Resources.DisplayMetrics);
            _pager.PageMargin = pageMargin;

            var services = new List<ServiceContainer>();
            // NewChannel.Result is cleared in every mode except starting a channel.
            if (!_startChannelMode)
            {
                NewChannel.Result = null;
            }
            // The conversations tab comes first and is added only when some service is running.
            if (_forwardMode && ServiceManager.RunningNoUnified.Any())
            {
                services.Add(new ForwardServiceContainer
                {
                    Name = Resources.GetString(Resource.String.fragment_new_message_favorites),
                    Color = Resources.GetColor(Resource.Color.PrilafenGenericColorPrimary),
                    FastSearch = true
                });
            }
            // Participant and party modes show only the one service named in the extras, and only
            // if it is running; otherwise the list stays empty and the no-services text shows.
            if (_participantMode || _startPartyMode)
            {
                INewMessage iMessage = soloService as INewMessage;
                if (ServiceManager.IsRunning(soloService))
                {
                    //We have the contact already
                    if (_startPartyMode)
                    {
                        (soloService as INewMessage).GetContactFromAddress(address,
                            (Contact c, Contact.ID cId) =>
                            {
                                if (c == null)
                                {
                                    RunOnUiThread(() =>
                                    {
                                        Toast.MakeText(this, Resource.String.fragment_new_message_unknown_address,
                                                ToastLength.Long)
                                            .Show();
                                    });
                                    return;
                                }
                                (soloService as INewMessage).GetContactPhoto(c, true,
                                    (p) =>
                                    {
                                        var item = new ServiceContainer.ContactItem
                                        {
                                            Contact = c,
                                            Picture = p,
                                            Name = c.FullName
                                        };
                                        // Uses the ID the service matched, or the contact's first
                                        // ID. The sub-item's Id is the address itself, which is
                                        // what later selection checks compare.
                                        var id = cId ?? c.Ids.First();
                                        var subItem = new ServiceContainer.Item.ContactSubItem()
                                        {
                                            Id = address,
                                            Name = id.Name,
                                            ContactId = id
                                        };
                                        RunOnUiThread(() =>
                                        {
                                            AddSelectedContact(item, subItem);
                                        });
                                    });
                            });
                    }
                    var supportsShareLinks = false;
                    // SupportsShareLinks is an optional member of the interface, so it is read
                    // only when the framework reports the service implements it.
                    if (!PrilafenFrameworkMethods.Missing(soloService, PrilafenFrameworkMethods.INewMessageSupportsShareLinks))
                    {
                        supportsShareLinks = iMessage.SupportsShareLinks;
                    }
                    services.Add(new ServiceContainer
                    {
                        Name = soloService.Information.ServiceName,
                        Service = soloService,
                        Color = Color.ParseColor(Utils.ColorIntToString(soloService.UserSettings.ServiceColor)),
                        FastSearch = iMessage.FastSearch,
                        CanAddContact = iMessage.CanAddContact,
                        CanOpenShareLinks = supportsShareLinks
                    });
                }
            }
            else if (_startChannelMode)
            {
                INewMessage iMessage = soloService as INewMessage;
                if (ServiceManager.IsRunning(soloService))
                {
                    services.Add(new ServiceContainer
                    {
                        Name = soloService.Information.ServiceName,
                        Service = soloService,
                        Color = Color.ParseColor(Utils.ColorIntToString(soloService.UserSettings.ServiceColor)),
                        FastSearch = iMessage.FastSearch,
                        CanAddContact =  iMessage.CanAddContact
                    });
                }
                // Send is available from the start in channel mode, because a channel can be
                // created with no contacts.
                SendEnabled = true;
            }
            else
            {
                // Forward mode lists only services that can take every bubble. The default mode
                // lists running services that implement INewMessage. Both are sorted by service
                // name.
                foreach (var service in
                    (_forwardMode
                        ? ForwardableServices(ForwardBubbles).OrderBy(x => x.Information.ServiceName)
                        : ServiceManager.RunningNoUnified.Where(x => x is INewMessage).OrderBy(x => x.Information.ServiceName)))
                {
                    INewMessage iMessage = service as INewMessage;
                    var supportsShareLinks = false;
                    if (!PrilafenFrameworkMethods.Missing(service, PrilafenFrameworkMethods.INewMessageSupportsShareLinks))
                    {
                        supportsShareLinks = iMessage.SupportsShareLinks;
                    }
                    services.Add(new ServiceContainer
                    {
                        Name = service.Information.ServiceName,
                        Service = service,
                        Color = Color.ParseColor(Utils.ColorIntToString(service.UserSettings.ServiceColor)),
                        FastSearch = iMessage.FastSearch,
                        CanAddContact = iMessage.CanAddContact,
                        CanOpenShareLinks = supportsShareLinks
                    });
                }
            }
            // A conversations tab on its own is dropped, so the no-services message shows instead.
            if (services.Count == 1 && services.First() is ForwardServiceContainer)
            {
                services.Clear();
            }
            _pagerAdapter = new PagerAdapter(SupportFragmentManager, services.ToArray());
            _pager.Adapter = _pagerAdapter;
            _tabs.SetViewPager(_pager);
            _noItems = FindViewById<TextView>(Resource.Id.ActivityNewMessageNoItems);
            // The message depends on whether services are registered but not running, none are
            // registered, or (in participant mode) the one service is unavailable. The pager is
            // hidden and the menu hides search and add-contact.
            if (!services.Any())
            {
                if (!_participantMode)
                {
                    if (ServiceManager.RegisteredNoUnified.Any())
                    {
                        _noItems.Text = Resources.GetString(Resource.String.activity_message_group_no_enabled);
                    }
                    else
                    {
                        _noItems.Text = Resources.GetString(Resource.String.activity_message_group_no_installed);
                    }
                }
                else
                {
                    _noItems.Text = Resources.GetString(Resource.String.ncpsc_no_enabled);
                }
                _pager.Visibility = ViewStates.Gone;
                _noServices = true;
                _noItems.Visibility = ViewStates.Visible;
                InvalidateOptionsMenu();
                SetColor(Resources.GetColor(Resource.Color.PrilafenGenericColorPrimary),
                    Resources.GetColor(Resource.Color.PrilafenColorPrimaryDark));
                return;
            }

            // Runs on a later turn of the UI message loop, after the pager adapter has been set
            // up.
            _pager.Post(() =>
            {
                int position = 0; //Default to the first service

                //An item can only exist in one state per call
                if (_forwardMode)
                {
                    position = _forwardTabState;
                }
                else if (_startPartyMode)
                {
                    position = _startPartyTabState;
                }
                else if (_participantMode)
                {
                    position = _participantTabState;
                }
                else if (!string.IsNullOrEmpty(CreateTabState))
                {
                    var index = _pagerAdapter.GetServiceIndex(CreateTabState);
                    if (index != -1)
                    {
                        position = index;
                    }
                }

                //In case that an extra service was removed mid process
                if (position > services.Count - 1)
                {
                    position = services.Count - 1;
                }
                
                SetColor(_pagerAdapter.GetService(position).Color);
                _pager.CurrentItem = position;
                // NeedsRefresh removes the page's stale entry as it answers, so a true answer
                // leads to exactly one reload.
                if (NeedsRefresh(position))
                {
                    RefreshPage(_pagerAdapter[position], position, true);
                }
                else
                {
                    SetPageSelected(position, true);
                }
                AndroidAnalytics.SendScreenName(Analytics.ScreenName.SendMessage);

                // Subscribed only after the first page is set, so setting CurrentItem above does
                // not run OnPageSelected. Each later swipe first closes the previous page's
                // floating menu.
                _pager.PageSelected += (sender, e) =>
                {
                    var fragment = _pagerAdapter[_lastPosition];
                    fragment?.CloseFab();
                    OnPageSelected(e.Position);
                };
            });

            ServiceEvents.ContactsUpdated += OnContactsUpdated;
        }

        /// <summary>
        /// The contacts event is handled on the UI thread. Every page whose service can add
        /// contacts is marked stale. Only the visible page is reloaded now; the others reload when
        /// next selected.
        /// </summary>
        private void OnContactsUpdated(object sender, Service e)
        {
            RunOnUiThread(() =>
            {
                MarkAllServicesToBeRefreshedIfCanAddContact();
                if (NeedsRefresh(_pager.CurrentItem))
                {
                    // A running search is carried onto the reloaded list, as onto a newly
                    // selected page.
                    RefreshCurrentPage(() =>
                    {
                        if (_searching)
                        {
                            ToggleSearchingState(true);
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Saves the tab for the current mode, recolours the bars, loads or reloads the page, then
        /// replays the last query on it if a search is running.
        /// </summary>
        private void OnPageSelected(int position)
        {
            _lastPosition = position;
            AndroidAnalytics.SendScreenName(Analytics.ScreenName.SendMessage);

            if (_forwardMode)
            {
                _forwardTabState = position;
            }
            else if (_startPartyMode)
            {
                _startPartyTabState = position;
            }
            else if (_participantMode)
            {
                _participantTabState = position;
            }
            else
            {
                // Outside the three special modes, the tab is saved by service name for the next
                // launch.
                CreateTabState = _pagerAdapter.GetService(position).Service.Information.ServiceName;
            }

            SetColor(_pagerAdapter.GetService(position).Color);

            if (NeedsRefresh(position))
            {
                RefreshPage(_pagerAdapter[position], position);
            }
            else
            {
                SetPageSelected(position);
            }

            ToggleSearchingState(true, position);
        }

        /// <summary>
        /// Raising the ID offset and returning PositionNone from GetItemPosition makes the pager
        /// recreate every fragment, so all pages load again in the current mode.
        /// </summary>
        public void ResetAllPages()
        {
            _pagerAdapter.NotifyChangeInPosition(1);
            _pagerAdapter.NotifyDataSetChanged();
        }

        private void OnPageSelected()
        {
            OnPageSelected(_pager.CurrentItem);
        }

        private void HideFab()
        {
            _pagerAdapter[_pager.CurrentItem]?.HideFab();
        }

        private void ShowFab()
        {
            _pagerAdapter[_pager.CurrentItem]?.ShowFab();
        }

        private void CloseFab()
        {
            _pagerAdapter[_pager.CurrentItem]?.CloseFab();
        }

        /// <summary>
        /// Debounces loading. For example, swiping 0 to 1 to 2 adds three entries, and after the
        /// 250 ms wait only the call for 2 still matches the last entry and loads. skipWait skips
        /// the wait, and so does a page that has already loaded, which then only hides its progress
        /// bar. setProgress decides whether the list is swapped for the progress bar while loading.
        /// </summary>
        private async void SetPageSelected(int position, bool skipWait = false, bool setProgress = true, Action pageSelected = null)
        {
            //Update target overlay
            InvalidateOptionsMenu();

            var fragment = _pagerAdapter[position];
            if (fragment != null && setProgress)
            {
                fragment.Progress = true;
            }
            _pageSelectionOrder.Add(position);
            
            if (!skipWait)
            {
                if (fragment == null || !fragment.HasLoaded())
                {
                    await Utils.Delay(250);
                }
            }

            if (_pageSelectionOrder.Last() == position && fragment != null)
            {
                fragment.FragmentSelected(pageSelected);
            }
        }

        /// <summary>
        /// Reloads the visible page without swapping the list for the progress bar, and runs
        /// refreshFinished once the new adapter is attached.
        /// </summary>
        private void RefreshCurrentPage(Action refreshFinished = null)
        {
            var fragment = _pagerAdapter[_pager.CurrentItem];
            if (fragment != null)
            {
                fragment.ResetForRefresh();
                SetPageSelected(_pager.CurrentItem, true, false, refreshFinished);
            }
        }

        /// <summary>
        /// Reloads a page without showing its progress bar; skipWait is true only for the first
        /// selection in OnCreate.
        /// </summary>
        private void RefreshPage(ServiceFragment fragment, int position, bool skipWait = false)
        {
            fragment?.ResetForRefresh();
            SetPageSelected(position, skipWait, false);
        }

        /// <summary>
        /// Colours the tabs, the selected-contacts strip, the action bar and the status bar from
        /// the page colour. Night mode ignores the colour and uses black. Without a darkColor, the
        /// status bar gets the page colour darkened once, and the strip accent is darkened twice.
        /// Before API 21, the helper sets the action bar instead.
        /// </summary>
        private void SetColor(Color color, Color? darkColor = null)
        {
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                var blackThemeTabColor = new Color(Resources.GetColor(Resource.Color.ActionBarBlack));
                _tabs.TabColor = blackThemeTabColor;
                _selectedContactsContainer.SetBackgroundColor(AndroidUtils.DarkenColor(blackThemeTabColor));
                _selectedContactsAccent.SetBackgroundColor(AndroidUtils.DarkenColor(AndroidUtils.DarkenColor(blackThemeTabColor)));
                if ((int)global::Android.OS.Build.VERSION.SdkInt >= 21)
                {
                    SupportActionBar.SetBackgroundDrawable(
                        new ColorDrawable(Resources.GetColor(Resource.Color.ActionBarBlack))
                    );
                    Window.SetStatusBarColor(global::Android.Graphics.Color.Black);
                }
                else
                {
                    AndroidUtils.SetActionBarColorIfNotAndroidL(this, true);
                }
            }
            else
            {
                _tabs.TabColor = color;
                _selectedContactsContainer.SetBackgroundColor(AndroidUtils.DarkenColor(color));
                _selectedContactsAccent.SetBackgroundColor(AndroidUtils.DarkenColor(AndroidUtils.DarkenColor(color)));
                if ((int) global::Android.OS.Build.VERSION.SdkInt >= 21)
                {
                    SupportActionBar.SetBackgroundDrawable(
                        new ColorDrawable(color)
                    );
                    Window.SetStatusBarColor(darkColor ?? AndroidUtils.DarkenColor(color));
                }
                else
                {
                    AndroidUtils.SetActionBarColorIfNotAndroidL(this, true, color, darkColor ?? AndroidUtils.DarkenColor(color));
                }
            }
            _tabs.IndicatorColor = global::Android.Graphics.Color.White;
            _tabs.TextColor = global::Android.Graphics.Color.White;
        }

        /// <summary>
        /// While contacts are selected, the strip replaces the tabs and paging is locked. That
        /// keeps the selection on the current page, whose MaximumParticipants limits it. Each side
        /// effect runs only when the value changes.
        /// </summary>
        public bool ContactSelected
        {
            get { return _contactSelected; }
            set
            {
                if (_contactSelected != value)
                {
                    _contactSelected = value;
                    if (_addingContact || _contactSelected)
                    {
                        HideFab();
                    }
                    else
                    {
                        ShowFab();
                    }

                    // In channel mode, Send stays available whether or not contacts are selected.
                    if (!_startChannelMode)
                    {
                        SendEnabled = _contactSelected;
                    }
                    _tabs.Visibility = _contactSelected ? ViewStates.Gone : ViewStates.Visible;
                    _selectedContactsAccent.Visibility = _contactSelected ? ViewStates.Visible : ViewStates.Gone;
                    _selectedContactsContainer.Visibility = _contactSelected ? ViewStates.Visible : ViewStates.Gone;
                    _pager.Enabled = !_contactSelected;
                }
            }
        }

        private void DisplayServiceNotRunning(Service service)
        {
            var builder = new AlertDialog.Builder(this);
            builder.SetMessage(Resources.GetString(Resource.String.service_not_running_message).Replace(
                "[service]", service.Information.ServiceName));
            builder.SetPositiveButton(Resource.String.Ok, (sender, e) => { });
            builder.Show();
        }

        private void DisplayCannotStartBot()
        {
            var builder = new AlertDialog.Builder(this);
            builder.SetMessage(Resources.GetString(Resource.String.fragment_new_message_cannot_start_bot));
            builder.SetPositiveButton(Resource.String.Ok, (sender, e) => { });
            builder.Show();
        }

        /// <summary>
        /// ClearTop brings the existing main activity to the front and finishes the activities
        /// above it in its task.
        /// </summary>
        public void RemoveAllActivitiesBesidesPrilafen()
        {
            var goBack = new Intent(ApplicationContext, typeof (Prilafen));
            goBack.AddFlags(ActivityFlags.ClearTop);
            goBack.SetAction(Intent.ActionMain);
            goBack.AddCategory(Intent.CategoryLauncher);
            StartActivity(goBack);
        }

        /// <summary>
        /// A party pick ends the activity at once, with its Contact.ID as Result. It returns true
        /// whenever the item is a party, even if the service is not running, so the caller stops
        /// either way.
        /// </summary>
        private bool ProcessPartyContact(ServiceContainer.Item item, ServiceContainer.Item.SubItem subItem)
        {
            ServiceContainer.ContactItem contactItem = item as ServiceContainer.ContactItem;
            if (contactItem != null && contactItem.Contact is PartyContact)
            {
                Service service = (subItem as ServiceContainer.Item.ContactSubItem).ContactId.Service;
                if (!ServiceManager.IsRunning(service))
                {
                    DisplayServiceNotRunning(service);
                    return true;
                }
                Result = (subItem as ServiceContainer.Item.ContactSubItem).ContactId;
                SetResult(global::Android.App.Result.Ok);
                Finish();
                RemoveAllActivitiesBesidesPrilafen();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if the pick may join the selection. A bot may only be chosen alone: a bot
        /// is refused while anything is selected, and any contact is refused while a bot is
        /// selected. A bot on a stopped service is also refused.
        /// </summary>
        private bool ProcessBotContact(ServiceContainer.Item item, ServiceContainer.Item.SubItem subItem)
        {
            ServiceContainer.ContactItem contactItem = item as ServiceContainer.ContactItem;
            if (contactItem != null && contactItem.Contact is BotContact)
            {
                Service service = (subItem as ServiceContainer.Item.ContactSubItem).ContactId.Service;
                
                if (!ServiceManager.IsRunning(service))
                {
                    DisplayServiceNotRunning(service);
                    return false;
                }

                if (_selectedContactsItems.Count > 0)
                {
                    DisplayCannotStartBot();
                    return false;
                }
            }
            else
            {
                foreach (var selectedItem in _selectedContactsItems)
                {
                    var cItem = selectedItem.Item as ServiceContainer.ContactItem;
                    if (cItem != null && cItem.Contact is BotContact)
                    {
                        DisplayCannotStartBot();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Handles a pick. Parties return at once. In participant mode a dialog asks whether to add
        /// to the existing conversation, which returns the ID, or do nothing. Forward mode returns
        /// the conversation or contact ID at once. Otherwise the contact joins the selection strip,
        /// subject to the page's participant limit, duplicates and the bot rule.
        /// </summary>
        private void AddSelectedContact(ServiceContainer.Item item, ServiceContainer.Item.SubItem subItem)
        {
            if (ProcessPartyContact(item, subItem))
            {
                return;
            }

            if (_participantMode)
            {
                var builder = new AlertDialog.Builder(this);
                builder.SetMessage(Resources.GetString(Resource.String.fragment_new_message_add_parties_message).Replace(
                    "[participant]", item.Name));
                builder.SetPositiveButton(Resource.String.fragment_new_message_add_parties_add_to_existing, (sender, e) =>
                {
                    var contactItem = item as ServiceContainer.ContactItem;
                    var idItem = subItem as ServiceContainer.Item.ContactSubItem;
                    if (!ServiceManager.IsRunning(idItem.ContactId.Service))
                    {
                        DisplayServiceNotRunning(idItem.ContactId.Service);
                        return;
                    }
                    // The ID carries its contact in Tag, so the caller gets both through Result;
                    // "Reference" holds Result's hash code for the caller to match.
                    idItem.ContactId.Tag = contactItem.Contact;
                    Result = idItem.ContactId;
                    var resultIntent = new Intent();
                    resultIntent.PutExtra("Reference", Result.GetHashCode());
                    SetResult(global::Android.App.Result.Ok, resultIntent);
                    Finish();
                });
                builder.SetNegativeButton(Resource.String.fragment_new_message_add_parties_start_new, (sender, e) => { });
                builder.Show();
            }
            else if (_forwardMode)
            {
                ServiceContainer.Item.ForwardSubItem forwardSubItem = subItem as ServiceContainer.Item.ForwardSubItem;
                ServiceContainer.Item.ContactSubItem contactSubIem = subItem as ServiceContainer.Item.ContactSubItem;
                if (forwardSubItem != null)
                {
                    Result = forwardSubItem.Group;
                }
                else if (contactSubIem != null)
                {
                    if (!ServiceManager.IsRunning(contactSubIem.ContactId.Service))
                    {
                        DisplayServiceNotRunning(contactSubIem.ContactId.Service);
                        return;
                    }
                    var contactItem = item as ServiceContainer.ContactItem;
                    contactSubIem.ContactId.Tag = contactItem.Contact;
                    Result = contactSubIem.ContactId;
                }
                var resultIntent = new Intent();
                resultIntent.PutExtra("Reference", Result.GetHashCode());
                SetResult(global::Android.App.Result.Ok, resultIntent);
                Finish();
                RemoveAllActivitiesBesidesPrilafen();
            }
            else
            {
                var page = _pagerAdapter.GetService(_pager.CurrentItem);
                // The limit is checked before adding. For example, with a maximum of 2 and 2
                // already selected, a third pick only shows a toast.
                if (_selectedContactsItems.Count >= (page.Service as INewMessage).MaximumParticipants)
                {
                    Toast.MakeText(this, Resource.String.fragment_new_message_max_participants, ToastLength.Long).Show();
                    return;
                }
                if (IsContactSelected(subItem))
                {
                    return;
                }
                if (!ProcessBotContact(item, subItem))
                {
                    return;
                }
                var view = LayoutInflater.Inflate(Resource.Layout.FragmentNewMessageSelectedContact, null);
                var container = view.FindViewById<LinearLayout>(Resource.Id.FragmentNewMessageSelectedContactContainer);
                var picture = view.FindViewById<ImageView>(Resource.Id.FragmentNewMessageSelectedContactPicture);
                var name = view.FindViewById<TextView>(Resource.Id.FragmentNewMessageSelectedContactName);
                var remove = view.FindViewById<RelativeLayout>(Resource.Id.FragmentNewMessageSelectedContactRemove);
                var removeImage = view.FindViewById<ImageView>(Resource.Id.FragmentNewMessageSelectedContactRemoveImage);
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    removeImage.InvertColors();
                }
                // Tapping a chip switches between its picture and its remove button; the first tap
                // shows the button.
                var toggle = true;
                container.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                {
                    picture.Visibility = toggle ? ViewStates.Gone : ViewStates.Visible;
                    remove.Visibility = toggle ? ViewStates.Visible : ViewStates.Gone;
                    toggle = !toggle;
                }));
                var contactSubIem = subItem as ServiceContainer.Item.ContactSubItem;
                // Only contact sub-items get here, since forward picks returned earlier; the
                // contact travels in the ID's Tag for Send.
                contactSubIem.ContactId.Tag = (item as ServiceContainer.ContactItem).Contact;
                var selectedContact = new SelectedContact()
                {
                    View = view,
                    Item = item,
                    SubItem = subItem
                };
                name.Text = item.Name + (string.IsNullOrWhiteSpace(subItem.Name)
                    ? string.Empty
                    : " (" + subItem.Name + ")");
                if (item.Picture == null)
                {
                    GenericImageLoader.LoadDefault(picture, item.Name);
                }
                else
                {
                    GenericImageLoader.Load(picture, item.Picture.Location);
                }
                remove.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                {
                    RemoveSelectedContact(selectedContact);
                }));
                _selectedContactsItems.Add(selectedContact);
                
                UpdateSelectedContacts();
                ContactSelected = true;
                FireSelectedContactAddedOrDeletedEvent();

                // Clearing the query after a pick ends the search and brings back the full list.
                if (_searchView != null)
                {
                    _searchView.SetQuery(string.Empty, true);
                }
            }
        }

        private void FireSelectedContactAddedOrDeletedEvent()
        {
            var currentFrag = _pagerAdapter[_pager.CurrentItem];
            if (currentFrag == null)
            {
                return;
            }
            currentFrag.SelectedContactAddedOrDeleted();
        }

        /// <summary>
        /// Compares by Id string only, so the same address counts as selected whichever row or tab
        /// it came from.
        /// </summary>
        private bool IsContactSelected(ServiceContainer.Item.SubItem subItem)
        {
            foreach (var item in _selectedContactsItems)
            {
                if (subItem.Id == item.SubItem.Id)
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsContactSelected(ServiceContainer.Item.SubItem[] subItems)
        {
            foreach (var item in _selectedContactsItems)
            {
                foreach (var subItem in subItems)
                {
                    if (subItem.Id == item.SubItem.Id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Fills the strip with every selected chip. Once the value PopulateViews returns reaches
        /// the pixels for 143 dp less those for 10 dp, the scroll view is capped at 143 dp; below
        /// that it wraps its content. After an add, it scrolls to the bottom so the newest chip
        /// shows.
        /// </summary>
        private void UpdateSelectedContacts(bool remove = false)
        {
            var px = 143;
            RelativeLayout.LayoutParams p;
            if (AndroidUtils.PopulateViews(this, _selectedContacts, _selectedContactsItems.Select(x => x.View).ToArray()) >=
                MediaUtils.GetPixels(this, px) - MediaUtils.GetPixels(this, 10))
            {
                p = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, MediaUtils.GetPixels(this, px));
            }
            else
            {
                p = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.WrapContent);
            }
            _selectedContactsScrollView.LayoutParameters = p;
            if (!remove)
            {
                _selectedContactsScrollView.Post(() => { _selectedContactsScrollView.FullScroll(FocusSearchDirection.Down); });
            }
        }

        private void RemoveAllSelectedContacts()
        {
            _selectedContactsItems.Clear();
            UpdateSelectedContacts(true);

            ContactSelected = false;
            
            FireSelectedContactAddedOrDeletedEvent();
        }

        private void RemoveSelectedContact(ServiceContainer.Item.SubItem subItem)
        {
            var item = _selectedContactsItems.FirstOrDefault(x => x.SubItem.Id == subItem.Id);
            if (item != null)
            {
                RemoveSelectedContact(item);
            }
        }

        /// <summary>
        /// Ignores a contact that is no longer selected. The strip is laid out again only while
        /// chips remain; removing the last one sets ContactSelected false, which hides the strip
        /// and shows the tabs again.
        /// </summary>
        private void RemoveSelectedContact(SelectedContact selectedContact)
        {
            if (!IsContactSelected(selectedContact.SubItem))
            {
                return;
            }
            _selectedContactsItems.Remove(selectedContact);
            var contactsAvailable = _selectedContactsItems.Any();
            if (contactsAvailable)
            {
                UpdateSelectedContacts(true);
            }
            
            ContactSelected = contactsAvailable;
            
            FireSelectedContactAddedOrDeletedEvent();
        }

        /// <summary>
        /// Finds the search view's magnifier by its platform ID name, keeps its drawable and
        /// layout, then blanks and shrinks it to zero size. Any failure, such as the view not being
        /// found, is ignored.
        /// </summary>
        private void RemoveSearchViewIconHint(SearchView searchView)
        {
            try
            {
                searchView.SetIconifiedByDefault(false);
                var magImage = searchView.FindViewById<ImageView>(searchView.Context.Resources
                    .GetIdentifier("android:id/search_mag_icon", null, null));
                _menuSearchViewIconHintDrawable = magImage.Drawable;
                _menuSearchViewIconHintLayoutParams = magImage.LayoutParameters;
                magImage.SetImageDrawable(null);
                magImage.LayoutParameters = new LinearLayout.LayoutParams(0, 0);
            }
            catch
            {
                //ignore
            }
        }

        private void SetSearchViewHintTextColor(SearchView searchView)
        {
            AndroidUtils.SetSearchViewHintTextColor(searchView);
        }

        /// <summary>
        /// Updates the existing menu items in place, and sets the flag so that an empty-text
        /// callback right after this does not run a search.
        /// </summary>
        public override void InvalidateOptionsMenu()
        {
            _skipEmptyQueryChanged = true;
            UpdateActionBar();
        }

        public override bool OnCreateOptionsMenu(global::Android.Views.IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.NewGroup, menu);
            _menu = menu;
            UpdateActionBar();
            return true;
        }

        /// <summary>
        /// Finds and caches each menu item once, then sets visibility: Send and Clear follow
        /// SendEnabled, add-contact needs services and a page that allows it, and search needs
        /// services. The search view is set up only once, and its text listener is set again on
        /// every call.
        /// </summary>
        private void UpdateActionBar()
        {
            var menu = _menu;
            if (menu == null)
            {
                return;
            }

            if (_menuSend == null)
            {
                _menuSend = menu.FindItem(Resource.Id.MenuNewSend);
            }
            
            _menuSend.SetVisible(SendEnabled);

            if (_menuClearSelectedContacts == null)
            {
                _menuClearSelectedContacts = menu.FindItem(Resource.Id.MenuNewClearSelectedContacts);
            }

            _menuClearSelectedContacts.SetVisible(SendEnabled);

            if (_menuAddContact == null)
            {
                _menuAddContact = menu.FindItem(Resource.Id.MenuNewAddContact);
            }

            if (AddingContact)
            {
                _menuAddContact.SetVisible(false);
            }
            else
            {
                // Add-contact is hidden with no services, in party search and on pages whose
                // service cannot add contacts.
                _menuAddContact.SetVisible(!_noServices && CurrentServiceCanAddContact());
            }

            if (_menuSearch == null)
            {
                _menuSearch = menu.FindItem(Resource.Id.MenuNewSearch);
            }

            _menuSearch.SetVisible(!_noServices);

            if (_searchView == null)
            {
                // The hint comes from the current page's service if it provides one, else from
                // resources. The view starts expanded and focused without its magnifier.
                _searchView = global::Android.Support.V4.View.MenuItemCompat.GetActionView(_menuSearch).JavaCast<SearchView>();
                string serviceDefault = null;
                var bubbleGroup = _noServices ? null : _pagerAdapter.GetService(_pager.CurrentItem);
                if (bubbleGroup != null && bubbleGroup.Service != null &&
                    !PrilafenFrameworkMethods.Missing(bubbleGroup.Service, PrilafenFrameworkMethods.INewMessageSearchHint))
                {
                    serviceDefault = (bubbleGroup.Service as INewMessage).SearchHint;
                }
                if (serviceDefault != null) 
                {
                    _searchView.QueryHint = serviceDefault;
                }
                else
                {
                    _searchView.QueryHint = Resources.GetString(Resource.String.fragment_new_message_search);
                }
                _searchView.SetIconifiedByDefault(false);
                _searchView.Iconified = false;
                RemoveSearchViewIconHint(_searchView);
                _searchView.RequestFocus();

                _searchView.SetOnQueryTextFocusChangeListener(new AndroidUtils.OnFocusChangedListener((view, hasFocus) =>
                {
                    if (!hasFocus)
                    {
                        // Losing focus on the search field closes the current page's floating
                        // menu.
                        CloseFab();
                    }
                }));
                
                //We must do this here as OnMenuItemActionCollapse triggers when toggling ToggleSearchingState
                _menuSearch.ExpandActionView();
                // The search is always expanded, so collapsing it, as the back action does, closes
                // the activity.
                global::Android.Support.V4.View.MenuItemCompat.SetOnActionExpandListener(_menuSearch, new AndroidUtils.OnMenuitemCollapsed(() =>
                {
                    Finish();
                }));
            }

            // Set on a posted action, after the search view has finished handling the changes made
            // above.
            _searchView.Post(() =>
            {
                _searchView.SetOnQueryTextListener(new AndroidUtils.QueryText(
                    newText =>
                    {
                        // The query is not recorded while adding a contact, so the last real
                        // search survives.
                        if (!_addingContact)
                        {
                            _lastQuery = newText;
                        }

                        // Searching starts when the text goes from empty to non-empty and stops
                        // when it becomes empty again. For example, typing "a" starts it and
                        // clearing the field ends it.
                        if (_searching && newText == string.Empty)
                        {
                            ToggleSearchingState();
                        }
                        else if (!_searching && newText != string.Empty)
                        {
                            ToggleSearchingState();
                        }

                        // The skip flag applies once: it is cleared here whatever the text is.
                        bool skip = _skipEmptyQueryChanged;
                        _skipEmptyQueryChanged = false;

                        if (skip && newText == string.Empty)
                        {
                            return;
                        }

                        if (_pagerAdapter == null || _pager == null)
                        {
                            return;
                        }
                        var currentPage = _pagerAdapter.GetService(_pager.CurrentItem);
                        if (currentPage == null)
                        {
                            return;
                        }

                        // Fast-search pages search on every keystroke. Other pages search only on
                        // submit, with the activity progress bar shown.
                        if (currentPage.FastSearch)
                        {
                            DoSearch(newText, _pager.CurrentItem, true);
                        }
                    }, query =>
                    {
                        if (_pagerAdapter == null || _pager == null)
                        {
                            return;
                        }

                        if (_pagerAdapter.GetService(_pager.CurrentItem) == null)
                        {
                            return;
                        }
                        DoSearch(query, _pager.CurrentItem, false);
                    }
                ));
            });
        }

        private bool CurrentServiceCanAddContact()
        {
            if (_pager == null || _pagerAdapter == null)
            {
                return false;
            }
            if (_pagerAdapter.Count == 0)
            {
                return false;
            }
            if (PartySearch)
            {
                return false;
            }
            return _pagerAdapter.GetService(_pager.CurrentItem).CanAddContact;
        }

        /// <summary>
        /// With persist false, the searching flag flips. With persist true, it stays as it is and
        /// the last query is replayed once the page's adapter is ready, using fast search only
        /// where the page allows it. currentItem lets OnPageSelected target the page being
        /// selected. Nothing happens while that page has no fragment yet.
        /// </summary>
        public void ToggleSearchingState(bool persist = false, int? currentItem = null)
        {
            if (_pager == null || _pagerAdapter == null)
            {
                return;
            }

            int index;
            if (currentItem == null)
            {
                index = _pager.CurrentItem;
            }
            else
            {
                index = (int)currentItem;
            }

            var currentFragment = _pagerAdapter[index];
            if (currentFragment == null)
            {
                return;
            }

            var currentService = _pagerAdapter.GetService(index);
            if (currentService == null)
            {
                return;
            }

            if (!persist)
            {
                _searching = !_searching;
            }

            Action callback = null;
            if (persist)
            {
                callback = () =>
                {
                    DoSearch(_lastQuery, index, currentService.FastSearch);
                };
            }

            currentFragment.SetSearchingState(_searching, callback);
        }

        /// <summary>
        /// Only three fixed service names count as using the phone book; only those need the
        /// contacts permission before a sync.
        /// </summary>
        public static bool SupportsPhonebook(Service service)
        {
            var serviceName = service.Information.ServiceName;
            return serviceName == "Text" || serviceName == "Telegram" || serviceName == "Facebook";
        }

        /// <summary>
        /// Syncs the phone book for the current page's service, then reloads that page. Without
        /// write-contacts permission it opens the app's rationale screen or asks for permission and
        /// returns. The callback runs on every path, including exceptions, so the pull-to-refresh
        /// spinner always stops.
        /// </summary>
        public async void SyncAndRefreshCurrentPage(Action callback = null)
        {
            if (_pagerAdapter.Count == 0)
            {
                return;
            }
            var service = _pagerAdapter.GetService(_pager.CurrentItem).Service;
            try
            {
                if (SupportsPhonebook(service) &&
                    ContextCompat.CheckSelfPermission(this, Manifest.Permission.WriteContacts) != Permission.Granted)
                {
                    if (!ActivityCompat.ShouldShowRequestPermissionRationale(this, Manifest.Permission.WriteContacts))
                    {
                        Permissions.OpenPermissionRationale(this, Permissions.Permission.Contacts);
                    }
                    else
                    {
                        ActivityCompat.RequestPermissions(this,
                            new[] { Manifest.Permission.ReadContacts, Manifest.Permission.WriteContacts },
                            474);
                    }
                    callback?.Invoke();
                    return;
                }
                await PhoneBook.ForceUpdate(service);
                RefreshCurrentPage(() =>
                {
                    callback?.Invoke();
                });
            }
            catch
            {
                callback?.Invoke();
            }
        }

        /// <summary>
        /// Marks every page whose service can add contacts as stale, once each, skipping the
        /// conversations tab.
        /// </summary>
        private void MarkAllServicesToBeRefreshedIfCanAddContact()
        {
            if (_pagerAdapter == null)
            {
                return;
            }
            for (var i = 0; i < _pagerAdapter.Count; i++)
            {
                var service = _pagerAdapter.GetService(i);
                if (service is ForwardServiceContainer) continue;
                if (service.CanAddContact && _refreshNeededServices.FirstOrDefault(x => x == service) == null)
                {
                    _refreshNeededServices.Add(service);
                }
            }
        }

        /// <summary>
        /// Answers and consumes in one step: a page marked stale returns true once and is then
        /// unmarked, so a second call returns false.
        /// </summary>
        private bool NeedsRefresh(int position)
        {
            if (_pagerAdapter == null)
            {
                return false;
            }
            if (_pagerAdapter.Count == 0)
            {
                return false;
            }
            
            var refreshService = _pagerAdapter.GetService(position);
            var resultService = _refreshNeededServices.FirstOrDefault(x => x == refreshService);
            if (resultService != null)
            {
                _refreshNeededServices.Remove(resultService);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clear drops the whole selection. Search flips the searching state. Send returns the
        /// selected contact IDs, or the service Guid when a channel is started with none, after
        /// checking that the service is running. Home finishes. Add-contact opens the system
        /// contact editor, asking for permission first if needed. Every case still goes on to the
        /// base handler.
        /// </summary>
        public override bool OnOptionsItemSelected(global::Android.Views.IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.MenuNewClearSelectedContacts:
                    RemoveAllSelectedContacts();
                    break;
                case Resource.Id.MenuNewSearch:
                    ToggleSearchingState();
                    InvalidateOptionsMenu();
                    break;
                case Resource.Id.MenuNewSend:
                    Service service = null;
                    if (_startChannelMode)
                    {
                        // Channel mode has one page, so its service is the one the channel is
                        // created on.
                        service = _pagerAdapter.GetService(0).Service;
                    }
                    else
                    {
                        // Outside channel mode, Send is visible only while contacts are selected,
                        // so First() has an entry, and the first contact's service is used for the
                        // whole selection.
                        service =
                            (_selectedContactsItems.First().SubItem as ServiceContainer.Item.ContactSubItem).
                                ContactId.Service;
                    }
                    if (!ServiceManager.IsRunning(service))
                    {
                        DisplayServiceNotRunning(service);
                        break;
                    }
                    var items =
                        _selectedContactsItems.Select(x => (x.SubItem as ServiceContainer.Item.ContactSubItem).ContactId)
                            .ToArray();
                    if (_startChannelMode && items.Count() == 0)
                    {
                        Result = service.Guid;
                    }
                    else
                    {
                        Result = items;
                    }
                    SetResult(global::Android.App.Result.Ok);
                    Finish();
                    RemoveAllActivitiesBesidesPrilafen();
                    break;
                case global::Android.Resource.Id.Home:
                    Finish();
                    break;
                case Resource.Id.MenuNewAddContact:
                    if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.WriteContacts) != Permission.Granted)
                    {
                        if (!ActivityCompat.ShouldShowRequestPermissionRationale(this,
                            Manifest.Permission.WriteContacts))
                        {
                            Permissions.OpenPermissionRationale(this, Permissions.Permission.Contacts);
                        }
                        else
                        {
                            ActivityCompat.RequestPermissions(this,
                                new[] { Manifest.Permission.ReadContacts, Manifest.Permission.WriteContacts },
                                474);
                        }
                        break;
                    }
                    try
                    {
                        // Opens the system contact editor; a device with no app for it is ignored.
                        // The new contact reaches this list through the contacts-updated event.
                        var addContactIntent = new Intent("android.intent.action.INSERT");
                        addContactIntent.SetType("vnd.android.cursor.dir/contact");
                        StartActivity(addContactIntent);
                    }
                    catch
                    {
                        // ignored
                    }
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Every Finish in this class, including those in fragments and dialogs, ends with the
        /// slide-down exit animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.no_change, Resource.Animation.slide_out_down);
        }

        /// <summary>
        /// Searches one page. Only slow searches show the activity progress bar, which is hidden
        /// again on the UI thread when the search finishes.
        /// </summary>
        public void DoSearch(string query, int position, bool fastSearch)
        {
            var page = _pagerAdapter[position];
            if (page == null)
            {
                return;
            }
            Action end = () =>
            {
                RunOnUiThread(() =>
                {
                    if (!fastSearch)
                    {
                        _progress.Visibility = ViewStates.Gone;
                    }
                });
            };
            if (!fastSearch)
            {
                _progress.Visibility = ViewStates.Visible;
            }
            page.Search(query, end);
        }

        /// <summary>
        /// Checks the file extension of a video or audio bubble against the service's parameters
        /// for that media; any other bubble gives false.
        /// </summary>
        private static bool AudioOrVideoBubbleSupportsServiceExtension(Service s, VisualBubble bubble)
        {
            if (bubble is VideoBubble)
            {
                return s.VideoParameters.DoesSupportExtension(MediaManager.GetExtensionFromPath(((VideoBubble)bubble).VideoPath));
            }
            if (bubble is AudioBubble)
            {
                return s.AudioParameters.DoesSupportExtension(MediaManager.GetExtensionFromPath(((AudioBubble)bubble).AudioPath));
            }
            return false;
        }

        /// <summary>
        /// Images and contacts always count as media. Audio and video count only if the service
        /// accepts the file's extension. A file with no MIME type or another type, and any non-file
        /// bubble, gives false.
        /// </summary>
        private static bool FileBubbleIsMedia(Service s, VisualBubble bubble)
        {
            //Prevents websites, stickers, etc
            var fileBubble = bubble as FileBubble;
            if (fileBubble != null && !string.IsNullOrWhiteSpace(fileBubble.MimeType))
            {
                if (MediaUtils.IsAudioMimeType(fileBubble.MimeType))
                {
                    return s.AudioParameters.DoesSupportExtension(MediaManager.GetExtensionFromPath(fileBubble.Path));
                }
                if (MediaUtils.IsImageMimeType(fileBubble.MimeType))
                {
                    return true;
                }
                if (MediaUtils.IsVideoMimeType(fileBubble.MimeType))
                {
                    return s.VideoParameters.DoesSupportExtension(MediaManager.GetExtensionFromPath(fileBubble.Path));
                }
                if (MediaUtils.IsContactMimeType(fileBubble.MimeType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps running services for which the count of forwardable bubbles equals the total, so
        /// each one can take every bubble.
        /// </summary>
        private static IEnumerable<Service> ForwardableServices(VisualBubble[] bubbles)
        {
            return
                ServiceManager.RunningNoUnified.Where(
                    service => bubbles.Count(bubble => CanForward(service, bubble)) == bubbles.Length);
        }

        /// <summary>
        /// Checks run in order. A service that supports file bubbles takes anything but text. A
        /// media file bubble passes if FileBubbleIsMedia accepts it. Files, images, text, locations
        /// and contacts need the service to support that type. Anything else, such as audio or
        /// video, also needs an accepted extension. For example, an ImageBubble to a service that
        /// supports FileBubble passes the first check. A TextBubble to one without text support
        /// fails every check.
        /// </summary>
        public static bool CanForward(Service service, VisualBubble bubble)
        {
            if (service.Information.DoesSupport(typeof(FileBubble)) && !(bubble is TextBubble))
            {
                return true;
            }
            if (FileBubbleIsMedia(service, bubble))
            {
                return true;
            }
            if (bubble is FileBubble || bubble is ImageBubble || bubble is TextBubble || bubble is LocationBubble || bubble is ContactBubble)
            {
                return service.Information.DoesSupport(bubble.GetType());
            }
            return service.Information.DoesSupport(bubble.GetType()) && AudioOrVideoBubbleSupportsServiceExtension(service, bubble);
        }
    }
}
