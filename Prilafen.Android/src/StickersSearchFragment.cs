/*
 * Shows a grid of stickers from a sticker search service that the user picks. When the query is
 * empty it shows trending stickers, and otherwise search results that load more pages as the user
 * scrolls. OnCreateView reads saved preferences, binds the views, wires every listener and, once
 * the data warning has been accepted, starts the first fetch. GetStickers is the single fetch
 * path: it is gated by _isSearching and by the STICKERS_TOTAL_LIMIT cap, and it fills the shared
 * _stickersList on the UI thread. Switching service or toggling pause saves the choice to the
 * default shared preferences and refreshes the icons, the adapter and the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Preferences;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using Java.IO;

using Fragment = Android.Support.V4.App.Fragment;
using FragmentManager = Android.Support.V4.App.FragmentManager;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;
using Android.Support.V7.App;
using Android.Support.V7.Widget;

using Prilafen.Android;
using Prilafen.Android.Common;
using static Prilafen.Android.Common.AndroidUtils;
using Prilafen.Framework;
using Prilafen.Framework.Stickers;

namespace Prilafen.Android
{
	/// <summary>
	/// Hosts the sticker search panel. All UI wiring happens in OnCreateView, so the fields below
	/// are only usable after that method has run.
	/// </summary>
	public class StickersSearchFragment : Fragment
	{
		/// <summary>
		/// Log prefix passed to Utils.DebugPrint by every message this class writes.
		/// </summary>
		private const string TAG = "[StickersSearchFragment]";
		/// <summary>
		/// Creates the fragment with no arguments. All state is read from preferences in
		/// OnCreateView, not from a bundle.
		/// </summary>
		public static StickersSearchFragment NewInstance()
		{
			var frag2 = new StickersSearchFragment();
			return frag2;
		}

		/// <summary>
		/// The one backing list shown by the grid. It is passed to StickersAdapter once and never
		/// reassigned; the code only clears and refills it, and calls NotifyDataSetChanged after
		/// each change.
		/// </summary>
		private List<Sticker> _stickersList = new List<Sticker>();
        private string _stickersSearchQuery;
        /// <summary>
        /// Zero-based page of the current query. A new search resets it to 0, and the scroll
        /// listener raises it by one for each extra page.
        /// </summary>
        private int _stickersPage;
        /// <summary>
        /// Set by GetStickers before a request and cleared in its UI-thread callback. While it is
        /// true, further GetStickers calls return at once.
        /// </summary>
        private bool _isSearching;
        /// <summary>
        /// Mirrors the "StickersDataWarningViewed" preference. Until it is true, OnCreateView
        /// fetches nothing.
        /// </summary>
        private bool _dataWarningViewed;
        private bool _stickersPaused;
        private bool _bottomSheetCollapsed = true;
        /// <summary>
        /// Service name, not a service object. Each fetch and switch resolves it again through
        /// ServiceManager.GetByName.
        /// </summary>
        private string _selectedSearchService;

        private TextView _dataWarningStickers;
        private Button _dataConfirmationStickers;
        private EmojiEditText _searchEditText;
        private RelativeLayout _searchServiceContainer;
        private ImageView _searchServiceIcon1;
        private ImageView _searchServiceIcon2;
        private TextView _trendingText;
        private TextView _noStickers;
        private ProgressBar _stickersProgress;
        private RelativeLayout _stickersCollapseContainer;
        private ImageView _stickersCollapseIcon;
        private RelativeLayout _stickersAttributionContainer;
        private ImageView _stickersAttributionLogo;
        private RelativeLayout _stickersPauseContainer;
        private ImageView _stickersPauseIcon;
        private StickersAdapter _stickersAdapter;
        private StickersGridLayoutManager _stickersGridLayoutManager;

        /// <summary>
        /// GetStickers refuses to start a request once the list holds 36 or more stickers. The
        /// check runs before a request, and a whole page is appended, so the list can exceed 36:
        /// with 30 loaded and a page of 25 it reaches 55, and then no more pages are asked for.
        /// </summary>
        private const int STICKERS_TOTAL_LIMIT = 36;

        /// <summary>
        /// Resets the query and page, then loads three settings from default shared preferences:
        /// warning accepted, animations paused, and service name (default "Giphy"). It binds the
        /// views, styles them for night mode and attaches the listeners. The adapter and layout
        /// manager are created late, but the listener lambdas only read them when they fire.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.StickersSearch, container, false);

            _stickersSearchQuery = string.Empty;
            _stickersPage = 0;
            var appPrefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            _dataWarningViewed = appPrefs.GetBoolean("StickersDataWarningViewed", false);
            _stickersPaused = appPrefs.GetBoolean("AnimationsPaused", false);
            _selectedSearchService = appPrefs.GetString("StickersSearchService", "Giphy");
            // A saved service name that no longer resolves falls back to the Giphy name, and the
            // local searchService is resolved again from that name before it is handed to
            // SetSearchServiceSwitchUI.
            var searchService = ServiceManager.GetByName(_selectedSearchService);
            if (searchService == null)
            {
                _selectedSearchService = "Giphy";
                searchService = ServiceManager.GetByName(_selectedSearchService);
            }
            _searchEditText = view.FindViewById<EmojiEditText>(Resource.Id.StickersSearchEditText);
            _searchServiceContainer = view.FindViewById<RelativeLayout>(Resource.Id.StickersSearchServiceContainer);
            _searchServiceIcon1 = view.FindViewById<ImageView>(Resource.Id.StickersSearchServiceIconFront);
            _searchServiceIcon2 = view.FindViewById<ImageView>(Resource.Id.StickersSearchServiceIconBack);
            var listView = view.FindViewById<RecyclerView>(Resource.Id.StickersRecyclerView);
            _trendingText = view.FindViewById<TextView>(Resource.Id.StickersTrendingText);
            _noStickers = view.FindViewById<TextView>(Resource.Id.StickersSearchNoStickers);
            _stickersProgress = view.FindViewById<ProgressBar>(Resource.Id.StickersSearchProgress);
            _dataWarningStickers = view.FindViewById<TextView>(Resource.Id.StickersDataWarning);
            _dataConfirmationStickers = view.FindViewById<Button>(Resource.Id.StickersDataWarningConfirmationButton);
            _stickersCollapseContainer = view.FindViewById<RelativeLayout>(Resource.Id.StickersCollapseContainer);
            _stickersCollapseIcon = view.FindViewById<ImageView>(Resource.Id.StickersCollapseIcon);
            _stickersAttributionContainer = view.FindViewById<RelativeLayout>(Resource.Id.StickersAttributionContainer);
            _stickersAttributionLogo = view.FindViewById<ImageView>(Resource.Id.StickersAttributionLogo);
            _stickersPauseContainer = view.FindViewById<RelativeLayout>(Resource.Id.StickersPauseContainer);
            _stickersPauseIcon = view.FindViewById<ImageView>(Resource.Id.StickersPauseIcon);

            // In night mode the trending label and both service icon backgrounds are swapped for
            // their dark variants.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                _trendingText.SetTextColor(Resources.GetColor(Resource.Color.dark_text));
                _searchServiceIcon1.SetBackgroundResource(Resource.Drawable.tabswitcher_service_icon_background_darkmode);
                _searchServiceIcon2.SetBackgroundResource(Resource.Drawable.tabswitcher_service_icon_background_darkmode);
            }

            // Before the warning is accepted, only the warning and its button show, and no
            // stickers are fetched. Sticker pack lists are still requested here. Otherwise the
            // attribution and trending label show at once, and the trending fetch runs at the end
            // of this method.
            if (!_dataWarningViewed)
            {
                _stickersProgress.Visibility = ViewStates.Gone;
                _dataWarningStickers.Visibility = ViewStates.Visible;
                _dataConfirmationStickers.Visibility = ViewStates.Visible;

                InitializeStickerPacks();
            }
            else
            {
                _stickersAttributionContainer.Visibility = ViewStates.Visible;
                _trendingText.Visibility = ViewStates.Visible;
            }

            // One editor is created here and captured by the confirm button lambda, which writes
            // the accepted flag through it.
            var prefsEditor = appPrefs.Edit();

            _dataConfirmationStickers.SetOnClickListener(new ButtonClicked(() => {
                //Instead of getting trending stickers on launch, prompt the user to confirm data usage on launch.
                _dataWarningStickers.Visibility = ViewStates.Gone;
                _dataConfirmationStickers.Visibility = ViewStates.Gone;
                _stickersAttributionContainer.Visibility = ViewStates.Visible;
                _trendingText.Visibility = ViewStates.Visible;

                // Uses the fields as they are now, so with no search typed yet this is the
                // trending fetch for page 0.
                GetStickers(_stickersSearchQuery, _stickersPage);

                _dataWarningViewed = true;
                prefsEditor.PutBoolean("StickersDataWarningViewed", true);
                prefsEditor.Apply();
			}));

            _searchEditText.InputType = InputTypes.ClassText;
            _searchEditText.SetHintTextColor(global::Android.Graphics.Color.Gray);

            if (_bottomSheetCollapsed)
            {
                _searchEditText.SetCompoundDrawablesWithIntrinsicBounds(
                            Resources.GetDrawable(Resource.Drawable.edittext_sticker_searchglass),
                            null, null, null);
            }
            else
            {
                _searchEditText.SetCompoundDrawablesWithIntrinsicBounds(
                            Resources.GetDrawable(Resource.Drawable.edittext_sticker_searchglass),
                            null, null, null);
            }

            // The collapse button is wired only when a conversation and its AttachmentManager
            // exist. Otherwise it stays without a click handler.
            var conversation = Conversation.Fetch(Activity as Prilafen);
            if (conversation != null)
            {
                if (conversation.AttachmentManager != null)
                {
                    // The icon mirrors the submenu state: the expand icon while the sticker search
                    // submenu is open, the collapse icon otherwise.
                    if (conversation.AttachmentManager.GetAttachmentSubmenuState() == AttachmentMenuSubmenuType.SearchStickers)
                    {
                        _stickersCollapseIcon.SetImageResource(Resource.Drawable.keyboard_expand);
                    }
                    else
                    {
                        _stickersCollapseIcon.SetImageResource(Resource.Drawable.keyboard_collapse);
                    }
                    // In night mode InvertColors is applied after the icon is set, and again after
                    // every later change in the click handler.
                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                        _stickersCollapseIcon.InvertColors();

                    // Toggles the attachment submenu between SearchStickers and MainMenu and swaps
                    // the icon to match the new state.
                    _stickersCollapseContainer.SetOnClickListener(new ButtonClicked(() => {
                        if (conversation.AttachmentManager.GetAttachmentSubmenuState() == AttachmentMenuSubmenuType.SearchStickers)
                        {
                            _stickersCollapseIcon.SetImageResource(Resource.Drawable.keyboard_collapse);
                            conversation.AttachmentManager.SetAttachmentSubmenuState(AttachmentMenuSubmenuType.MainMenu);
                        }
                        else
                        {
                            _stickersCollapseIcon.SetImageResource(Resource.Drawable.keyboard_expand);
                            conversation.AttachmentManager.SetAttachmentSubmenuState(AttachmentMenuSubmenuType.SearchStickers);
                        }

                        if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                            _stickersCollapseIcon.InvertColors();
					}));
                }
            }

            // Returning true for every event consumes the touch, so the edit text's own touch
            // handling does not run. On finger-up the code therefore opens the sticker submenu,
            // requests focus and forces the soft keyboard by hand.
            _searchEditText.SetOnTouchListener(new OnTouchListener((vw, evt) => {
                if (evt.Action == MotionEventActions.Up)
                {
                    if (conversation != null && conversation.AttachmentManager != null)
                        conversation.AttachmentManager.SetAttachmentSubmenuState(AttachmentMenuSubmenuType.SearchStickers);
                    _searchEditText.RequestFocus();
                    var methodManager =
                        Activity.GetSystemService(Context.InputMethodService) as
                            InputMethodManager;
                    methodManager.ShowSoftInput(_searchEditText, ShowFlags.Forced);
                    methodManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
				}
                return true;
			}));
            // Only the IME Search action starts a new query. Any other action returns false, so
            // the default editor handling still applies.
            _searchEditText.SetOnEditorActionListener(new OnEditorActionListener((textView, imeAction, keyEvent) => {
                if (imeAction == ImeAction.Search)
                {
                    _searchEditText.ClearFocus();
					((InputMethodManager)Context.GetSystemService(Context.InputMethodService)).HideSoftInputFromWindow(_searchEditText.WindowToken, HideSoftInputFlags.None);
                    // The list is cleared before the fetch so that the 36-item cap in GetStickers
                    // cannot block the new query's first page.
                    _stickersList.Clear();
                    Activity.RunOnUiThread(() =>
                    {
                        _stickersAdapter.NotifyDataSetChanged();
					});
                    // The query is saved in the field because the scroll listener reuses it for
                    // later pages.
                    _stickersSearchQuery = ((EditText)textView).Text;
                    _stickersPage = 0;
                    GetStickers(_stickersSearchQuery, _stickersPage);
                    return true;
                }
                return false;
            }));

            // Draws the service switcher for the service resolved above, before the adapter
            // exists. It only touches icons and the attribution logo.
            SetSearchServiceSwitchUI(searchService);
            _searchServiceContainer.SetOnClickListener(new ButtonClicked(() => {
                HandleSearchServiceClicked();
			}));

            _stickersAdapter = new StickersAdapter(StickerManager.StickerPackType.None, _stickersList);
            // The paused flag goes to both the adapter and the layout manager. HandlePauseClicked
            // keeps the two in step afterwards.
            _stickersAdapter.IsPaused = _stickersPaused;
			listView.SetAdapter(_stickersAdapter);
            _stickersGridLayoutManager = new StickersGridLayoutManager(Activity, 100, _stickersAdapter);
            _stickersGridLayoutManager.IsPaused = _stickersPaused;
            listView.SetLayoutManager(_stickersGridLayoutManager);
            // Requests the next page when the last visible position comes within five items of the
            // end. For example, with 25 items, a last visible position of 21 is greater than 20
            // and triggers a request. Position -1 (nothing visible) is treated as 0 and ignored.
            // Only a non-empty query pages, so trending is never extended by scrolling.
            listView.SetOnScrollListener(new StickersAdapter.RecyclerViewOnScrollListener(null, (RecyclerView recyclerView, int dx, int dy) =>
            {
                int visibleItemCount = _stickersGridLayoutManager.FindLastVisibleItemPosition();
                if (( visibleItemCount == -1 ? 0 : visibleItemCount ) > 0)
                {
                    if (visibleItemCount > _stickersAdapter.ItemCount - 5)
                    {
                        if (!string.IsNullOrEmpty(_stickersSearchQuery) && !_isSearching)
                        {
                            // The page number is advanced only when no request is busy, so no
                            // page is skipped.
                            _stickersPage++;
                            GetStickers(_stickersSearchQuery, _stickersPage);
                        }
                    }
                }
            }));

            // The icon shows the action a tap will perform: play while paused, pause while
            // playing.
            if (_stickersPaused)
                _stickersPauseIcon.SetImageResource(Resource.Drawable.ic_action_play);
            else
                _stickersPauseIcon.SetImageResource(Resource.Drawable.media_pause);

            _stickersPauseContainer.SetOnClickListener(new ButtonClicked(() => {
                HandlePauseClicked();
            }));

            // The initial trending fetch runs only when the warning was accepted earlier.
            // Otherwise the confirm button starts it.
            if (_dataWarningViewed)
                GetStickers(string.Empty, 0);

            return view;
        }

        /// <summary>
        /// Asks StickerManager for the available, user and trending sticker pack lists. The
        /// callbacks passed in do nothing. Any exception thrown by these calls is logged and
        /// swallowed, so view creation goes on.
        /// </summary>
        private void InitializeStickerPacks()
        {
            try
            {
                StickerManager.GetStickerPacks(StickerManager.StickerPackType.Available, (List<ServiceStickerPacks> c) => { return; }, (ServiceStickerPacks d) => { return; }, false);
                StickerManager.GetStickerPacks(StickerManager.StickerPackType.User, (List<ServiceStickerPacks> c) => { return; }, (ServiceStickerPacks d) => { return; }, false);
                StickerManager.GetStickerPacks(StickerManager.StickerPackType.Trending, (List<ServiceStickerPacks> c) => { return; }, (ServiceStickerPacks d) => { return; }, false);
            }
            catch (Exception ex)
            {
                Utils.DebugPrint(TAG, "InitializeStickerPacks exception in StickersSearchFragment: " + ex);
            }
            return;
        }

        /// <summary>
        /// Flips the paused flag and saves it under the same "AnimationsPaused" key that
        /// OnCreateView reads. It updates the icon and pushes the flag to the adapter and layout
        /// manager. NotifyDataSetChanged then rebinds the visible stickers so the new state takes
        /// effect.
        /// </summary>
        private void HandlePauseClicked()
        {
            var prefsEditor = PreferenceManager.GetDefaultSharedPreferences(Activity).Edit();
            _stickersPaused = !_stickersPaused;

            prefsEditor.PutBoolean("AnimationsPaused", _stickersPaused);
            prefsEditor.Apply();
            
            if (_stickersPaused)
                _stickersPauseIcon.SetImageResource(Resource.Drawable.ic_action_play);
            else
                _stickersPauseIcon.SetImageResource(Resource.Drawable.media_pause);

            _stickersAdapter.IsPaused = _stickersPaused;
            _stickersGridLayoutManager.IsPaused = _stickersPaused;
            _stickersAdapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// With at most two search services, a tap moves straight to the next one. With more, a
        /// popup lists them all for the user to choose from. Both paths save the name, redraw the
        /// switcher and reload page 0 with the text now in the search field.
        /// </summary>
        private void HandleSearchServiceClicked()
        {
            var currentSearchService = ServiceManager.GetByName(_selectedSearchService);
            var searchPrefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            var editor = searchPrefs.Edit();
            // Search services are the registered ones, excluding the unified entry, that implement
            // IStickers with HasSearchStickers. The same filter is repeated in
            // GetNextSearchService and SetSearchServiceSwitchUI.
            var searchServices = ServiceManager.RegisteredNoUnified.Where(x => x is IStickers &&
                                                  (x as IStickers).HasSearchStickers
                                             ).ToList();
			// With exactly two services the next one is simply the other. With one,
			// SetSearchServiceSwitchUI hides the switcher, so this handler is not reachable by
			// tapping.
			if (searchServices.Count() <= 2)
            {
                var nextSearchService = GetNextSearchService(currentSearchService);
                // Null means the saved service is not in the filtered list, so the selection is
                // left unchanged.
                if (nextSearchService == null)
                {
                    Utils.DebugPrint(TAG, "HandleSearchServiceClicked nextSearchService is null in StickersSearchFragment.");
                    return;
                }
                else
                    _selectedSearchService = nextSearchService.Information.ServiceName;
                editor.PutString("StickersSearchService", _selectedSearchService);
                editor.Apply();
                SetSearchServiceSwitchUI(nextSearchService);
                // After a switch, the current text is fetched from page 0. The list is cleared
                // first so that the cap check does not block this fetch.
                _stickersList.Clear();
                _stickersAdapter.NotifyDataSetChanged();
                GetStickers(_searchEditText.Text, 0);
            }
            else
            {
                // A modal popup anchored to the switcher. Each row shows a service's name and
                // icon, and the current one carries a colored indicator.
                var pw = new global::Android.Support.V7.Widget.ListPopupWindow(Context);
                pw.SetBackgroundDrawable(new ColorDrawable(global::Android.Graphics.Color.White));
                pw.AnchorView = _searchServiceContainer;
                pw.Modal = true;
                
                var searchServiceSwitcherItems = new List<SearchServiceSwitcherItem>();
                foreach (var searchService in searchServices)
                {
                    var searchServiceSwitcherItem = new SearchServiceSwitcherItem
                    {
                        Service = searchService,
                        ServiceIsCurrent = searchService == currentSearchService
                    };

                    searchServiceSwitcherItems.Add(searchServiceSwitcherItem);
                }

                var adapter = new SearchServiceSwitcherAdapter(searchServiceSwitcherItems);

                pw.SetAdapter(adapter);
                // The chosen row follows the same steps as the two-service path: dismiss, save,
                // redraw the switcher, clear the list, then fetch page 0.
                pw.SetOnItemClickListener(new AdapterViewOnItemClickListener((AdapterView parent, View view, int position, long id) => {
                    pw.Dismiss();
                    var searchServiceSwitcherItem = searchServiceSwitcherItems[position];

                    _selectedSearchService = searchServiceSwitcherItem.Service.Information.ServiceName;

                    editor.PutString("StickersSearchService", _selectedSearchService);
                    editor.Apply();

                    SetSearchServiceSwitchUI(searchServiceSwitcherItem.Service);
                    _stickersList.Clear();
                    _stickersAdapter.NotifyDataSetChanged();
                    GetStickers(_searchEditText.Text, 0);
                }));

                pw.Height = ViewGroup.LayoutParams.WrapContent;
                // The popup is as wide as its widest row. The negative horizontal offset moves it
                // left by the amount it is wider than the anchor. For example, a 300 px popup on a
                // 100 px anchor gets an offset of -200.
                var measuredAdapterWidth = AndroidUtils.MeasureAdapterWidth(adapter);
                pw.Width = measuredAdapterWidth;
                pw.HorizontalOffset = -(measuredAdapterWidth - _searchServiceContainer.Width);
                // Moves the popup up by a quarter of the anchor height, with integer division
                // first. A height of 81 gives 81/2 = 40, then 0.5 * 40 = 20, so the offset is -20.
                pw.VerticalOffset = -(int)(0.5 * (_searchServiceContainer.Height / 2));

                pw.Show();
			}
        }

        /// <summary>
        /// Returns the service after the given one in the filtered search list, wrapping at the
        /// end. With three services, index 2 becomes 3, which is past the last index 2, so it wraps
        /// to 0. A service that is not in the list, including null, gives null.
        /// </summary>
        private global::Prilafen.Framework.Service GetNextSearchService(global::Prilafen.Framework.Service currentSearchService)
        {
            var searchServices = ServiceManager.RegisteredNoUnified.Where(x => x is IStickers &&
                      (x as IStickers).HasSearchStickers
                 ).ToList();
            
            int currentIndex = -1;
            for (var i = 0; i < searchServices.Count; i++)
            {
                if (currentSearchService == searchServices[i])
                {
                    currentIndex = i;
                    break;
                }
            }
            if (currentIndex == -1)
                return null;

            currentIndex++;
            if (currentIndex > searchServices.Count - 1)
                currentIndex = 0;

            var nextSearchService = searchServices[currentIndex];

            return nextSearchService;
        }

        /// <summary>
        /// Hides the switcher when fewer than two search services exist. Otherwise the front icon
        /// shows the given service and the back icon shows the one a tap would switch to. It then
        /// loads that service's attribution logo.
        /// </summary>
        private void SetSearchServiceSwitchUI(global::Prilafen.Framework.Service searchService)
        {
            var searchServices = ServiceManager.RegisteredNoUnified.Where(x => x is IStickers &&
                                                            (x as IStickers).HasSearchStickers
                                                       ).ToList();
            if (searchServices.Count < 2)
            {
                _searchServiceContainer.Visibility = ViewStates.Gone;
            }
            else
            {
                _searchServiceContainer.Visibility = ViewStates.Visible;
                MediaUtils.SetServiceIcon(_searchServiceIcon1, searchService, MediaUtils.ServiceIconSize.MEDIUM);
                _searchServiceIcon2.Visibility = ViewStates.Gone;
                var nextSearchService = GetNextSearchService(searchService);
                if (nextSearchService != null)
                {
                    _searchServiceIcon2.Visibility = ViewStates.Visible;
                    MediaUtils.SetServiceIcon(_searchServiceIcon2, nextSearchService, MediaUtils.ServiceIconSize.MEDIUM);
                }
                else
                {
                    Utils.DebugPrint(TAG, "SetSearchServiceSwitchUI nextSearchService is null in StickersSearchFragment.");
                }
            }

            // The logo stays hidden until bytes arrive. A null result leaves it hidden.
            _stickersAttributionLogo.Visibility = ViewStates.Gone;
            StickerManager.GetAttributionLogo(searchService, (byte[] result) => {
                if (result == null) return;

                // The byte callback does not touch views directly. Decoding and display are posted
                // to Application.SynchronizationContext, and a decode or display failure is logged
                // while the logo stays hidden.
                Application.SynchronizationContext.Post(obj =>
                {
                    try
                    {
                        Bitmap btmp = global::Android.Graphics.BitmapFactory.DecodeByteArray(result, 0, result.Length);
                        _stickersAttributionLogo.SetImageBitmap(btmp);
                        _stickersAttributionLogo.Visibility = ViewStates.Visible;
                    }
                    catch (Exception ex)
                    {
                        Utils.DebugPrint(TAG, "SetSearchServiceSwitchUI exception setting attribution logo: " + ex);
                    }
                }, null);
            });
        }

        /// <summary>
        /// Takes the trending path for a null or empty query and the search path otherwise. Both
        /// look up the service by _selectedSearchService at call time. The results are applied
        /// inside Activity.RunOnUiThread, which also hides the progress bar and clears
        /// _isSearching.
        /// </summary>
        private void GetStickers(string searchQuery, int page)
        {
            // The cap is checked before the busy flag, so a full list returns without touching
            // _isSearching.
            if (_stickersList.Count >= STICKERS_TOTAL_LIMIT)
                return;

            if (_isSearching)
                return;

            _isSearching = true;
            if (string.IsNullOrEmpty(searchQuery))
            {
                StickerManager.GetTrendingStickers(ServiceManager.GetByName(_selectedSearchService), page, (List<Sticker> trendingStickers) =>
                {
                    Activity.RunOnUiThread(() =>
                    {
                        _trendingText.Visibility = ViewStates.Visible;
                        // A null result shows the failure text and an empty one shows the
                        // no-stickers text. Both clear the list whatever the page. A non-empty
                        // page 0 replaces the list, and a later page is appended.
                        if (trendingStickers == null || trendingStickers.Count == 0)
                        {
                            _noStickers.Visibility = ViewStates.Visible;
                            if (trendingStickers == null)
                                _noStickers.Text = Resources.GetString(Resource.String.attachment_stickers_getting_trending_failed);
                            else
                                _noStickers.Text = Resources.GetString(Resource.String.attachment_stickers_no_trending_stickers);
                            _stickersList.Clear();
                        }
                        else
                        {
                            _noStickers.Visibility = ViewStates.Gone;
                            if (page == 0)
                                _stickersList.Clear();
                            foreach (var sticker in trendingStickers)
                                _stickersList.Add(sticker);
                        }
                        _stickersAdapter.NotifyDataSetChanged();

                        _stickersProgress.Visibility = ViewStates.Gone;
                        _isSearching = false;
                    });
                });
                return;
            }

            // The search path mirrors the trending path, except that it hides the trending label,
            // pages by query, and keeps loaded stickers when a later page comes back empty.
            StickerManager.SearchStickers(ServiceManager.GetByName(_selectedSearchService), searchQuery, page, (List<Sticker> searchStickers) =>
            {
                Activity.RunOnUiThread(() =>
                {
                    _trendingText.Visibility = ViewStates.Gone;
                    // Shows the message when the result is null on any page, or empty on page 0.
                    // An empty later page takes the else branch: the message is hidden, nothing is
                    // added, and the stickers already shown stay.
                    if ((searchStickers == null || searchStickers.Count == 0) && (page == 0 || searchStickers == null))
                    {
                        _noStickers.Visibility = ViewStates.Visible;
                        if (searchStickers == null)
                            _noStickers.Text = Resources.GetString(Resource.String.attachment_stickers_getting_trending_failed);
                        else
                            _noStickers.Text = Resources.GetString(Resource.String.attachment_stickers_no_trending_stickers);
                        _stickersList.Clear();
                    }
                    else
                    {
                        _noStickers.Visibility = ViewStates.Gone;
                        if (page == 0)
                            _stickersList.Clear();
                        foreach (var sticker in searchStickers)
                            _stickersList.Add(sticker);
                    }
                    _stickersAdapter.NotifyDataSetChanged();

                    _stickersProgress.Visibility = ViewStates.Gone;
                    _isSearching = false;
				});
            });
        }

        /// <summary>
        /// Wraps a C# delegate as an Android touch listener. It derives from Java.Lang.Object so it
        /// can be passed where Android expects a Java listener.
        /// </summary>
        private class OnTouchListener : Java.Lang.Object, View.IOnTouchListener
        {
            private Func<View, MotionEvent, bool> _onTouch;
            public OnTouchListener(Func<View, MotionEvent, bool> onTouch)
            {
                _onTouch = onTouch;
            }
            public bool OnTouch(View v, MotionEvent e)
            {
                return _onTouch(v, e);
            }
        }

        /// <summary>
        /// Wraps a C# delegate as an Android editor-action listener. The delegate's bool result is
        /// returned to Android as whether the action was handled.
        /// </summary>
        private class OnEditorActionListener : Java.Lang.Object, TextView.IOnEditorActionListener
        {
            private Func<TextView, ImeAction, KeyEvent, bool> _onEditorAction;
            public OnEditorActionListener(Func<TextView, ImeAction, KeyEvent, bool> onEditorAction)
            {
                _onEditorAction = onEditorAction;
            }

            public bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e)
            {
                return _onEditorAction(v, actionId, e);
            }
        }
        
        /// <summary>
        /// One popup row: a service and whether it is the one now selected.
        /// </summary>
        private class SearchServiceSwitcherItem : Java.Lang.Object
        {
            public global::Prilafen.Framework.Service Service;
            public bool ServiceIsCurrent;
        }

        /// <summary>
        /// Feeds the service popup from a fixed list built in HandleSearchServiceClicked. Row ids
        /// are just positions.
        /// </summary>
        private class SearchServiceSwitcherAdapter : BaseAdapter<SearchServiceSwitcherItem>
        {
            private readonly List<SearchServiceSwitcherItem> _items;
            public SearchServiceSwitcherAdapter(List<SearchServiceSwitcherItem> items)
            {
                _items = items;
            }

            public override SearchServiceSwitcherItem this[int position]
            {
                get
                {
                    return _items[position];
                }
            }

            public override int Count
            {
                get { return _items.Count; }
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            /// <summary>
            /// Inflates a row only when no view is recycled. The child views are cached in a holder
            /// stored under the chats_switcher_item_obj tag key and read back for every row. Each
            /// service's row has its indicator colored with the service color, and only the current
            /// service's indicator is visible. Invisible keeps the row layout the same size.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var inflater = LayoutInflater.From(parent.Context);

                var item = this[position];
                if (convertView == null)
                {
                    convertView = inflater.Inflate(Resource.Layout.ChatsServiceSwitcherItem, null);

                    convertView.SetTag(Resource.Id.chats_switcher_item_obj, new SearchServiceSwitcherHolder
                    {
                        Title = convertView.FindViewById<TextView>(Resource.Id.chats_switcher_item_title),
                        Icon = convertView.FindViewById<ImageView>(Resource.Id.chats_switcher_item_icon),
                        CurrentIndicator = convertView.FindViewById<FrameLayout>(Resource.Id.chats_switcher_item_current_indicator)
                    });
                }

                var holder = (SearchServiceSwitcherHolder)convertView.GetTag(Resource.Id.chats_switcher_item_obj);
                holder.Title.Text = item.Service.Information.ServiceName;
                MediaUtils.SetServiceIcon(holder.Icon, item.Service, MediaUtils.ServiceIconSize.MEDIUM);
                // The service color int is turned into a string by Utils.ColorIntToString and
                // parsed back by Color.ParseColor.
                holder.CurrentIndicator.SetBackgroundColor(global::Android.Graphics.Color.ParseColor(Utils.ColorIntToString(item.Service.UserSettings.ServiceColor)));
                holder.CurrentIndicator.Visibility = item.ServiceIsCurrent ? ViewStates.Visible : ViewStates.Invisible;

                return convertView;
            }

            private class SearchServiceSwitcherHolder : Java.Lang.Object
            {
                public TextView Title { get; set; }
                public ImageView Icon { get; set; }
                public FrameLayout CurrentIndicator { get; set; }
            }
        }
    }
}
