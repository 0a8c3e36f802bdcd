using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.OS;
using Android.Widget;
using Android.Views;

using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Prilafen.Android.Common;
using Android.Views.InputMethods;
using Android.Preferences;
using Prilafen.Framework;
using Prilafen.Framework.Gifs;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
/// <summary>
/// Gifs search view.
/// </summary>
public class GifsSearchFragment : global::Android.Support.V4.App.Fragment {
    #region Constructors and General Views

    /// <summary>
    /// LOG TAG.
    /// </summary>
    private const string TAG = "[GifsSearchFragment]";

    /// <summary>
    /// Creates and returns a new GifsSearchFragment in the context of the activity.
    /// </summary>
    /// <returns>The new GifsSearchFragment instance.</returns>
    public static GifsSearchFragment NewInstance() {
        var frag = new GifsSearchFragment();
        return frag;
    }

    /// <summary>
    /// Called when the fragment is created created.
    /// </summary>
    /// <param name="inflater">https://developer.android.com/reference/android/view/LayoutInflater.html</param>
    /// <param name="container">https://developer.android.com/reference/android/view/ViewGroup.html</param>
    /// <param name="savedInstanceState">https://developer.android.com/reference/android/os/Bundle.html</param>
    public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
    Bundle savedInstanceState) {
        View view = inflater.Inflate(Resource.Layout.fragment_gifs_search, container, false);
        // The query, page and list are reset on every view creation, so each new view starts on
        // trending.
        _gifsSearchQuery = string.Empty;
        _gifsPage = 0;
        _gifsList.Clear();
        var preferences = PreferenceManager.GetDefaultSharedPreferences(Activity);
        _dataWarningViewed = preferences.GetBoolean("GifsDataWarningViewed", false);
        _gifsPaused = preferences.GetBoolean("AnimationsPaused", false);
        _selectedSearchService = preferences.GetString("GifsSearchService", "Giphy");
        // An unknown saved name falls back to "Giphy". The service lookup is not repeated, so
        // searchService can still be null when it is passed to SetSearchServiceSwitchUI below.
        var searchService = ServiceManager.GetByName(_selectedSearchService);
        if (searchService == null) {
            // Just in case.
            _selectedSearchService = "Giphy";
        }

        // General View initializations.
        _searchEditText = view.FindViewById<EmojiEditText>(Resource.Id.edittext_gifs_search_query);
        _searchServiceContainer = view.FindViewById<RelativeLayout>(Resource.Id.gifs_search_service_container);
        _searchServiceIcon1 = view.FindViewById<ImageView>(Resource.Id.gifs_search_service_icon1);
        _searchServiceIcon2 = view.FindViewById<ImageView>(Resource.Id.gifs_search_service_icon2);
        var _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_gifs);
        _trendingText = view.FindViewById<TextView>(Resource.Id.gifs_text_trending);
        _noGifs = view.FindViewById<TextView>(Resource.Id.gifs_text_noresults);
        _gifsProgress = view.FindViewById<ProgressBar>(Resource.Id.gifs_progress);
        _dataWarningGifs = view.FindViewById<TextView>(Resource.Id.gifs_text_datawarning);
        _dataConfirmationGifs = view.FindViewById<Button>(Resource.Id.gifs_button_datawarning);
        _gifsCollapseContainer = view.FindViewById<RelativeLayout>(Resource.Id.gifs_collapse_container);
        _gifsCollapseIcon = view.FindViewById<ImageView>(Resource.Id.gifs_collapse_icon);
        _gifsAttributionContainer = view.FindViewById<RelativeLayout>(Resource.Id.gifs_attribution_container);
        _gifsAttributionLogo = view.FindViewById<ImageView>(Resource.Id.gifs_attribution_logo);
        _gifsPauseContainer = view.FindViewById<RelativeLayout>(Resource.Id.gifs_pause_container);
        _gifsPauseIcon = view.FindViewById<ImageView>(Resource.Id.gifs_pause_icon);

        // UI modifications.
        if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes) {
            _trendingText.SetTextColor(Resources.GetColor(Resource.Color.white));
            _searchServiceIcon1.SetBackgroundResource(Resource.Drawable.circlewhite);
            _searchServiceIcon2.SetBackgroundResource(Resource.Drawable.circlewhite);
        }

        // Data warning UI care.
        if (!_dataWarningViewed) {
            _gifsProgress.Visibility = ViewStates.Gone;
            _dataWarningGifs.Visibility = ViewStates.Visible;
            _dataConfirmationGifs.Visibility = ViewStates.Visible;
        } else {
            _gifsAttributionContainer.Visibility = ViewStates.Visible;
            _trendingText.Visibility = ViewStates.Visible;
        }
        var prefsEditor = preferences.Edit();
        _dataConfirmationGifs.SetOnClickListener(new AndroidUtils.ButtonClicked(() => {
            _dataWarningGifs.Visibility = ViewStates.Gone;
            _dataConfirmationGifs.Visibility = ViewStates.Gone;
            _gifsAttributionContainer.Visibility = ViewStates.Visible;
            _trendingText.Visibility = ViewStates.Visible;
            // The first fetch happens on confirmation. The viewed flag is then saved so the
            // warning never shows again.
            GetGifs(_gifsSearchQuery, _gifsPage);
            _dataWarningViewed = true;
            prefsEditor.PutBoolean("GifsDataWarningViewed", true);
            prefsEditor.Apply();
        }));

        // Search EditText care.
        _searchEditText.InputType = global::Android.Text.InputTypes.ClassText;
        _searchEditText.SetHintTextColor(global::Android.Graphics.Color.Gray);
        // Both branches set the same drawable, so the collapsed flag has no visible effect here.
        if (_bottomSheetCollapsed) {
            _searchEditText.SetCompoundDrawablesWithIntrinsicBounds(
                Resources.GetDrawable(Resource.Drawable.ic_search_black_24dp_dark), null,
                null, null);
        } else {
            _searchEditText.SetCompoundDrawablesWithIntrinsicBounds(
                Resources.GetDrawable(Resource.Drawable.ic_search_black_24dp_dark), null,
                null, null);
        }

        // Get AttachmentManager to get collapse removal state of current conversation.
        var convo = Conversation.Fetch(Activity as Prilafen);
        if (convo != null && convo.AttachmentManager != null) {
            // Set initial icon.
            if (convo.AttachmentManager.GetAttachmentSubmenuState() != 3) {
                _gifsCollapseIcon.SetImageResource(Resource.Drawable.ic_keyboard_arrow_up_black_24dp);
            } else {
                _gifsCollapseIcon.SetImageResource(Resource.Drawable.ic_keyboard_arrow_down_black_24dp);
            }
            // Each time the image is set, the icon's colours are inverted again for night mode.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes) {
                _gifsCollapseIcon.InvertColors();
            }
            _gifsCollapseContainer.SetOnClickListener(new AndroidUtils.ButtonClicked(() => {
                if (convo.AttachmentManager.GetAttachmentSubmenuState() != 3) {
                    _gifsCollapseIcon.SetImageResource(Resource.Drawable.ic_keyboard_arrow_down_black_24dp);
                    convo.AttachmentManager.SetAttachmentSubmenuState(3);
                } else {
                    _gifsCollapseIcon.SetImageResource(Resource.Drawable.ic_keyboard_arrow_up_black_24dp);
                    convo.AttachmentManager.SetAttachmentSubmenuState(4);
                }

                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes) {
                    _gifsCollapseIcon.InvertColors();
                }
            }));
        }

        // Search EditText select care.
        _searchEditText.SetOnTouchListener(new OnTouchListener((View vw, MotionEvent evt) => {
            if (evt.Action == MotionEventActions.Up) {
                // Touching the search box sets submenu state 3 and forces the keyboard open. The
                // touch is consumed by returning true.
                convo?.AttachmentManager?.SetAttachmentSubmenuState(3);
                _searchEditText.RequestFocus();
                var inputMethodManager = Activity.GetSystemService(global::Android.Content.Context.InputMethodService) as InputMethodManager;
                inputMethodManager.ShowSoftInput(_searchEditText, global::Android.Views.InputMethods.ShowFlags.Forced);
                inputMethodManager.ToggleSoftInput(global::Android.Views.InputMethods.ShowFlags.Forced, global::Android.Views.InputMethods.HideSoftInputFlags.ImplicitOnly);
            }
            // Returning true consumes every touch event, not only Up.
            return true;
        }));

        // Respond to the search query.
        _searchEditText.SetOnEditorActionListener(new OnEditorActionListener((TextView textView, ImeAction imeAction, KeyEvent keyEvent) => {
            // Only the Search action starts a query. Other editor actions fall through to the
            // default handling.
            if (imeAction == ImeAction.Search) {
                _searchEditText.ClearFocus();
                var manager = (InputMethodManager)Context.GetSystemService(global::Android.Content.Context.InputMethodService);
                manager.HideSoftInputFromWindow(_searchEditText.WindowToken, 0);
                // Clear search GIFs.
                _gifsList.Clear();
                // Refreshes the adapter on the UI thread so it stays in step with the cleared
                // list.
                Activity.RunOnUiThread(() => { _gifsAdapter.NotifyDataSetChanged(); });
                // The query is stored so the scroll listener can request further pages of the same
                // search.
                _gifsSearchQuery = ((EditText)textView).Text;
                _gifsPage = 0;
                GetGifs(_gifsSearchQuery, _gifsPage);
                return true;
            }
            return false;
        }));

        // Gifs Search Service Switcher.
        SetSearchServiceSwitchUI(searchService);
        _searchServiceContainer.SetOnClickListener(new AndroidUtils.ButtonClicked(() => { HandleSearchServiceClicked(); }));

        // RecyclerView initializations.
        _gifsAdapter = new GifsAdapter(_gifsList);
        // The adapter and the layout manager each hold a copy of the pause state, so
        // HandlePauseClicked updates both.
        _gifsAdapter.IsPaused = _gifsPaused;
        _recyclerView.SetAdapter(_gifsAdapter);
        // The grid is built with 100 passed to GifsGridLayoutManager alongside the adapter.
        _gifsGridLayoutManager = new GifsGridLayoutManager(Activity, 100, _gifsAdapter);
        _gifsGridLayoutManager.IsPaused = _gifsPaused;
        _recyclerView.SetLayoutManager(_gifsGridLayoutManager);
        _recyclerView.SetOnScrollListener(new GifsAdapter.RecyclerViewOnScrollListener(null, (RecyclerView recyclerView, int dx, int dy) => {
            var lastItem = _gifsGridLayoutManager.FindLastVisibleItemPosition();
            // A -1 result, meaning no visible item, is treated as position 0.
            var lastVisibleItemPosition = lastItem == -1 ? 0 : lastItem;
            var noOfItems = _gifsAdapter.ItemCount;

            // Loads the next page when the last visible position is within the final five items.
            // For example, with 20 items, positions 16 to 19 trigger a load. Position 0 never
            // does, because FindLastVisibleItemPosition returns -1 for an empty list and that is
            // mapped to 0.
            if (lastVisibleItemPosition > 0 && lastVisibleItemPosition > noOfItems - 5) {
                // Only search results are paged. Trending always stays on the single page that was
                // requested first.
                if (!string.IsNullOrEmpty(_gifsSearchQuery) && !_isSearching && _gifsList.Count < GIFS_TOTAL_LIMIT) {
                    // The page counter rises only when GetGifs will not return early because of
                    // the limit or an in-flight request.
                    _gifsPage++;
                    GetGifs(_gifsSearchQuery, _gifsPage);
                }
            }
        }));

        // Pause UI care.
        if (_gifsPaused) {
            _gifsPauseIcon.SetImageResource(Resource.Drawable.ic_play_arrow_white_24dp);
        } else {
            _gifsPauseIcon.SetImageResource(Resource.Drawable.ic_pause_white_24dp);
        }
        _gifsPauseContainer.SetOnClickListener(new AndroidUtils.ButtonClicked(() => { HandlePauseClicked(); }));

        // Check to see if we have viewed the data warning and start grabbing gifs for user.
        if (_dataWarningViewed) {
            GetGifs(string.Empty, 0);
        }

        return view;
    }

    /// <summary>
    /// Handles the pause icon being clicked.
    /// </summary>
    private void HandlePauseClicked() {
        ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(Activity).Edit();
        // The toggle is saved to the shared "AnimationsPaused" key, which this fragment also reads
        // at start-up.
        _gifsPaused = !_gifsPaused;
        editor.PutBoolean("AnimationsPaused", _gifsPaused);
        editor.Apply();
        if (_gifsPaused) {
            _gifsPauseIcon.SetImageResource(Resource.Drawable.ic_play_arrow_white_24dp);
        } else {
            _gifsPauseIcon.SetImageResource(Resource.Drawable.ic_pause_white_24dp);
        }
        _gifsAdapter.IsPaused = _gifsPaused;
        _gifsGridLayoutManager.IsPaused = _gifsPaused;
        // The adapter is rebound so that visible items pick up the new pause state.
        _gifsAdapter.NotifyDataSetChanged();
    }

    /// <summary>
    /// Handles the search service being clicked/tapped.
    /// </summary>
    private void HandleSearchServiceClicked() {
        Service currentService = ServiceManager.GetByName(_selectedSearchService);
        ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(Activity);
        ISharedPreferencesEditor editor = preferences.Edit();
        var availableServices =
        ServiceManager.RegisteredNoUnified.Where(x => x is IGifs && (x as IGifs).HasSearchGifs).ToList();
        // With two or fewer services, a tap cycles straight to the next one. The popup list is
        // only shown with three or more.
        if (availableServices.Count() <= 2) {
            // Just switch.
            Service nextSelected = GetNextSearchService(currentService);
            if (nextSelected == null) {
                Utils.DebugPrint(TAG,
                    "HandleSearchServiceClicked nextSearchService is null in GifsSearchFragment.");
                return;
            }
            _selectedSearchService = nextSelected.Information.ServiceName;
            // Set the user's preference.
            editor.PutString("GifsSearchService", _selectedSearchService);
            editor.Apply();
            SetSearchServiceSwitchUI(nextSelected);
            // The new service is loaded with the current text and starts at page 0 on a cleared
            // list.
            _gifsList.Clear();
            _gifsAdapter.NotifyDataSetChanged();
            _gifsSearchQuery = _searchEditText.Text;
            _gifsPage = 0;
            GetGifs(_searchEditText.Text, 0);
        } else {
            // Show the list popup. 
            var popup = new global::Android.Support.V7.Widget.ListPopupWindow(this.Context);
            popup.SetBackgroundDrawable(new global::Android.Graphics.Drawables.ColorDrawable(global::Android.Graphics.Color.White));
            popup.AnchorView = _searchServiceContainer;
            popup.Modal = true;

            // Populate items we show in the popup.
            var items = new List<SearchServiceSwitcherItem>();
            foreach (var service in availableServices) {
                var item = new SearchServiceSwitcherItem {
                    Service = service,
                    ServiceIsCurrent = (service == currentService)
                };
                items.Add(item);
            }

            // Set the adapter for view creation and links to data.
            var adapter = new SearchServiceSwitcherAdapter(items);
            popup.SetAdapter(adapter);
            // Picking an item dismisses the popup, saves the chosen service and reloads from page
            // 0.
            popup.SetOnItemClickListener(new AndroidUtils.AdapterViewOnItemClickListener((parent, view, position, id) => {
                popup.Dismiss();
                var item = items[position];
                _selectedSearchService = item.Service.Information.ServiceName;
                // Set the user's preference.
                editor.PutString("GifsSearchService", _selectedSearchService);
                editor.Apply();
                SetSearchServiceSwitchUI(item.Service);
                _gifsList.Clear();
                _gifsAdapter.NotifyDataSetChanged();
                _gifsSearchQuery = _searchEditText.Text;
                _gifsPage = 0;
                GetGifs(_searchEditText.Text, 0);
            }));

            // We have to give the PopupWindow a width and height since we don't set them in the xml.
            popup.Height = ViewGroup.LayoutParams.WrapContent;
            var width = AndroidUtils.MeasureAdapterWidth(adapter);
            popup.Width = width;

            // Set the dropdown to be under the indicator.
            popup.HorizontalOffset = -(width - _searchServiceContainer.Width);

            // Correct the dropdown so that it is actually under the indicator by moving it down half its height.
            // We have to offset it by the opposite value since it is drawn upwards from our perspective. 
            float heightRatio = 0.5f;
            // With heightRatio 0.5 this moves the popup up a quarter of the container height. For
            // example, a 40 px container gives an offset of -10. The integer division happens
            // before the multiply.
            popup.VerticalOffset = -(int)(heightRatio * (_searchServiceContainer.Height / 2));
            popup.Show();
        }
    }

    /// <summary>
    /// Gets the next search service capable of searching gifs.
    /// </summary>
    /// <returns>The next search service.</returns>
    private Service GetNextSearchService(Service currentSearchService) {
        var availableServices =
        ServiceManager.RegisteredNoUnified.Where(x => x is IGifs && (x as IGifs).HasSearchGifs).ToList();
        int index = -1;
        for (int i = 0; i < availableServices.Count; i++) {
            if (currentSearchService == availableServices[i]) {
                index = i;
                break;
            }
        }
        if (index == -1) {
            return null;
        }
        // Moves to the next service and wraps from the last back to the first. If the current
        // service is not in the list, null is returned.
        index++;
        if (index > availableServices.Count - 1) {
            index = 0;
        }
        return availableServices[index];
    }

    /// <summary>
    /// Sets the search service switch UI.
    /// </summary>
    /// <param name="searchService">Search service.</param>
    private void SetSearchServiceSwitchUI(Service searchService) {
        // The switcher is shown only when at least two services can search GIFs.
        if (ServiceManager.RegisteredNoUnified.Where(x => x is IGifs && (x as IGifs).HasSearchGifs).ToList().Count < 2) {
            _searchServiceContainer.Visibility = ViewStates.Gone;
        } else {
            // More than 1 service capable of searching GIFs.
            _searchServiceContainer.Visibility = ViewStates.Visible;
            MediaUtils.SetServiceIcon(_searchServiceIcon1, searchService, MediaUtils.ServiceIconSize.Size32, null, false);
            _searchServiceIcon2.Visibility = ViewStates.Gone;
            Service nextService = GetNextSearchService(searchService);
            if (nextService != null) {
                _searchServiceIcon2.Visibility = ViewStates.Visible;
                MediaUtils.SetServiceIcon(_searchServiceIcon2, nextService, MediaUtils.ServiceIconSize.Size32, null, false);
            } else {
                Utils.DebugPrint(TAG,
                    "SetSearchServiceSwitchUI nextSearchService is null in GifsSearchFragment.");
            }
        }
        // Get GIPHY powered attribution logo.
        _gifsAttributionLogo.Visibility = ViewStates.Gone;
        GifManager.GetAttributionLogo(searchService, (byte[] result) => {
            if (result == null) {
                return;
            }
            // The callback may run off the UI thread, so the view update is posted to the
            // application's main context.
            global::Android.App.Application.SynchronizationContext.Post(_ => {
                try {
                    // A decode or view failure is only logged, so the logo stays hidden.
                    var bitmap = global::Android.Graphics.BitmapFactory.DecodeByteArray(result, 0, result.Length);
                    _gifsAttributionLogo.SetImageBitmap(bitmap);
                    _gifsAttributionLogo.Visibility = ViewStates.Visible;
                } catch (Exception ex) {
                    Utils.DebugPrint(TAG,
                        "SetSearchServiceSwitchUI exception setting attribution logo: " + ex);
                }
            }, null);
        });
    }

    /// <summary>
    /// Gets the trending GIFs when there is no search query, otherwise searches for GIFs.
    /// </summary>
    /// <param name="searchQuery">The search query.</param>
    /// <param name="page">The page to fetch.</param>
    private void GetGifs(string searchQuery, int page) {
        // Stops loading once 36 items are held, so infinite scroll ends there. This guard applies
        // to every call, including a fresh query or a service switch: a full list of 36 blocks a
        // new search unless the list was cleared first, as the editor action handler does.
        if (_gifsList.Count >= GIFS_TOTAL_LIMIT) {
            return;
        }
        // Only one request runs at a time; a scroll or tap during a request is dropped, not
        // queued. The flag is cleared only inside the callbacks below, so a callback
        // that never arrives leaves further loads blocked.
        if (_isSearching) {
            return;
        }
        _isSearching = true;

        if (string.IsNullOrEmpty(searchQuery)) {
            // Trending GIFs.
            GifManager.GetTrendingGifs(ServiceManager.GetByName(_selectedSearchService), page, (List<Gif> trendingGifs) => {
                var activity = Activity;
                if (activity == null) {
                    _isSearching = false;
                    return;
                }
                activity.RunOnUiThread(() => {
                    _trendingText.Visibility = ViewStates.Visible;
                    if (trendingGifs == null || trendingGifs.Count == 0) {
                        _noGifs.Visibility = ViewStates.Visible;
                        // A null result means the request failed and an empty list means no
                        // matches, so each gets a different message.
                        if (trendingGifs == null) {
                            _noGifs.Text = Resources.GetString(Resource.String.gifs_error);
                        } else {
                            _noGifs.Text = Resources.GetString(Resource.String.gifs_noresults);
                        }
                        // Trending always replaces the list, whatever page was passed.
                        _gifsList.Clear();
                    } else {
                        _noGifs.Visibility = ViewStates.Gone;
                        _gifsList.Clear();
                        _gifsList.AddRange(trendingGifs);
                    }
                    _gifsAdapter.NotifyDataSetChanged();
                    _isSearching = false;
                });
            });
            return;
        }

        // Searched GIFs.
        GifManager.SearchGifs(ServiceManager.GetByName(_selectedSearchService), searchQuery, page, (List<Gif> searchGifs) => {
            var activity = Activity;
            if (activity == null) {
                _isSearching = false;
                return;
            }
            activity.RunOnUiThread(() => {
                _trendingText.Visibility = ViewStates.Gone;
                if (searchGifs == null || searchGifs.Count == 0) {
                    // On later pages an empty or failed result keeps the items already shown, so
                    // scrolling past the end shows no error.
                    if (page == 0) {
                        _noGifs.Visibility = ViewStates.Visible;
                        if (searchGifs == null) {
                            _noGifs.Text = Resources.GetString(Resource.String.gifs_error);
                        } else {
                            _noGifs.Text = Resources.GetString(Resource.String.gifs_noresults);
                        }
                        _gifsList.Clear();
                    }
                } else {
                    _noGifs.Visibility = ViewStates.Gone;
                    // Page 0 replaces the list and later pages append to it. Paging depends on
                    // this, together with GIFS_TOTAL_LIMIT.
                    if (page == 0) {
                        _gifsList.Clear();
                    }
                    _gifsList.AddRange(searchGifs);
                }
                _gifsAdapter.NotifyDataSetChanged();
                _isSearching = false;
            });
        });
    }

    private class OnTouchListener : Java.Lang.Object, View.IOnTouchListener {
        private Func<View, MotionEvent, bool> _onTouch;

        public OnTouchListener(Func<View, MotionEvent, bool> onTouch) { _onTouch = onTouch; }

        public bool OnTouch(View v, MotionEvent e) { return _onTouch(v, e); }
    }

    private class OnEditorActionListener : Java.Lang.Object, TextView.IOnEditorActionListener {
        private Func<TextView, ImeAction, KeyEvent, bool> _onEditorAction;

        public OnEditorActionListener(Func<TextView, ImeAction, KeyEvent, bool> onEditorAction) { _onEditorAction = onEditorAction; }

        public bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e) { return _onEditorAction(v, actionId, e); }
    }

    /// <summary>
    /// Loading progress indicator.
    /// </summary>
    private ProgressBar _gifsProgress;

    /// <summary>
    /// Icon to collapse this view.
    /// </summary>
    private ImageView _gifsCollapseIcon;

    /// <summary>
    /// Container for the collapse icon.
    /// </summary>
    private RelativeLayout _gifsCollapseContainer;

    /// <summary>
    /// Logo for services that require an attribution logo.
    /// </summary>
    private ImageView _gifsAttributionLogo;

    /// <summary>
    /// Container for the attribution logo.
    /// </summary>
    private RelativeLayout _gifsAttributionContainer;

    /// <summary>
    /// The icon to pause/play the GIFs uniformly.
    /// </summary>
    private ImageView _gifsPauseIcon;

    /// <summary>
    /// The container for the animation pausing control.
    /// </summary>
    private RelativeLayout _gifsPauseContainer;

    /// <summary>
    /// The currently selected gifs search service.
    /// </summary>
    private string _selectedSearchService;

    /// <summary>
    /// The gifs search query.
    /// </summary>
    private string _gifsSearchQuery;

    /// <summary>
    /// The gifs search page.
    /// </summary>
    private int _gifsPage;

    /// <summary>
    /// Data warning message.
    /// </summary>
    private TextView _dataWarningGifs;

    /// <summary>
    /// Data warning confirmation button.
    /// </summary>
    private Button _dataConfirmationGifs;

    #endregion

    #region Search

    /// <summary>
    /// True if a search for GIFs is in progress.
    /// </summary>
    private bool _isSearching;

    /// <summary>
    /// Indicate if the data warning has been viewed.
    /// </summary>
    private bool _dataWarningViewed;

    /// <summary>
    /// Indicate if the GIFs are current paused.
    /// </summary>
    private bool _gifsPaused;

    /// <summary>
    /// Search EditText.
    /// </summary>
    private EmojiEditText _searchEditText;

    /// <summary>
    /// Container for the search service indicator.
    /// </summary>
    private RelativeLayout _searchServiceContainer;

    /// <summary>
    /// The icon for the primary search service.
    /// </summary>
    private ImageView _searchServiceIcon1;

    /// <summary>
    /// The icon for the secondary search service.
    /// </summary>
    private ImageView _searchServiceIcon2;

    /// <summary>
    /// Text denoting the trending GIFs.
    /// </summary>
    private TextView _trendingText;

    /// <summary>
    /// Text denoting no GIFs.
    /// </summary>
    private TextView _noGifs;
    #endregion

    #region GIFs

    /// <summary>
    /// List of GIFs shown.
    /// </summary>
    private List<Gif> _gifsList = new List<Gif>();

    /// <summary>
    /// The gifs adapter.
    /// </summary>
    private GifsAdapter _gifsAdapter;

    /// <summary>
    /// The grid layout manager for the adapter.
    /// </summary>
    private GifsGridLayoutManager _gifsGridLayoutManager;

    #endregion

    private bool _bottomSheetCollapsed = true;

    /// <summary>
    ///  The maximum GIFs count.
    /// </summary>
    private const int GIFS_TOTAL_LIMIT = 36;

    /// <summary>
    /// A search service switcher item.
    /// </summary>
    private class SearchServiceSwitcherItem : Java.Lang.Object {
        /// <summary>
        /// The service.
        /// </summary>
        public Service Service;

        /// <summary>
        /// True if this is the currently selected service.
        /// </summary>
        public bool ServiceIsCurrent;
    }
    private class SearchServiceSwitcherAdapter : BaseAdapter<SearchServiceSwitcherItem> {
        /// <summary>
        /// The items.
        /// </summary>
        private readonly List<SearchServiceSwitcherItem> _items;

        public SearchServiceSwitcherAdapter(List<SearchServiceSwitcherItem> items) { _items = items; }

        public override SearchServiceSwitcherItem this[int position] { get { return _items[position]; } }

        public override int Count { get { return _items.Count; } }

        public override long GetItemId(int position) { return position; }

        public override View GetView(int position, View convertView, ViewGroup parent) {
            var inflater = LayoutInflater.From(parent.Context);
            var item = this[position];
            // Views are recycled, and the holder is kept under the serviceswitcher tag id. A
            // recycled view is assumed to carry that tag.
            if (convertView == null) {
                convertView = inflater.Inflate(Resource.Layout.list_item_searchserviceswitcher, null);
                var holder = new SearchServiceSwitcherHolder {
                    Title = convertView.FindViewById<TextView>(Resource.Id.text_searchserviceswitch_item),
                    Icon = convertView.FindViewById<ImageView>(Resource.Id.icon_searchserviceswitch_item),
                    CurrentIndicator = convertView.FindViewById<FrameLayout>(Resource.Id.icon_searchserviceswitch_current)
                };
                convertView.SetTag(Resource.Id.serviceswitcher, holder);
            }
            var h = (SearchServiceSwitcherHolder)convertView.GetTag(Resource.Id.serviceswitcher);
            h.Title.Text = item.Service.Information.ServiceName;
            MediaUtils.SetServiceIcon(h.Icon, item.Service, MediaUtils.ServiceIconSize.Size32, null, false);
            // The service colour is turned into a string and then parsed back into a Color.
            h.CurrentIndicator.SetBackgroundColor(global::Android.Graphics.Color.ParseColor(
                Utils.ColorIntToString(item.Service.UserSettings.ServiceColor)));
            // Invisible rather than Gone, so the indicator keeps its space and the rows stay
            // aligned.
            h.CurrentIndicator.Visibility = item.ServiceIsCurrent ? ViewStates.Visible : ViewStates.Invisible;
            return convertView;
        }

        private class SearchServiceSwitcherHolder : Java.Lang.Object {
            /// <summary>
            /// The service name.
            /// </summary>
            public TextView Title { get; set; }

            /// <summary>
            /// The service icon.
            /// </summary>
            public ImageView Icon { get; set; }

            /// <summary>
            /// Colored indicator for the service, used if this is the currently selected service.
            /// </summary>
            public FrameLayout CurrentIndicator { get; set; }
        }
    }
}
}
