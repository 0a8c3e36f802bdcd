using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

using Prilafen.Android.Common;
using Prilafen.Android.WarningToasts;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Prilafen.Framework.Text.Android.WarningToasts;

using Color = Android.Graphics.Color;
using Fragment = Android.Support.V4.App.Fragment;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace Prilafen.Android
{
    /// <summary>
    /// The main screen and the app's launcher: the conversation list (page 0, the sliding menu)
    /// and the open conversation (page 1) in one pager, the warning banners above them, and the
    /// results of the screens it starts (new message, forward, new channel, pickers).
    /// </summary>
    [Activity(Label = "@string/app_name", MainLauncher = true, Icon = "@drawable/Icon",
        Theme = "@style/Prilafen.DarkActionBar.Light", LaunchMode = LaunchMode.SingleTop,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        WindowSoftInputMode = SoftInput.AdjustResize)]
    [IntentFilter(new[] { Intent.ActionMain }, Categories = new[] { Intent.CategoryLauncher })]
    public class Prilafen : AppCompatActivity
    {
        /// <summary>
        /// What the new-message screen was left with: a conversation to create or open (Create),
        /// a channel to create (CreateChannel), or a conversation to forward to (Forward).
        /// </summary>
        public enum NewMessageResultType
        {
            Create,
            CreateChannel,
            Forward
        }

        private const int PageConversations = 0;
        private const int PageConversation = 1;

        /// <summary>
        /// Request code of the introduction tour (tutorial and terms).
        /// </summary>
        private const int IntentTutorial = 3737;

        /// <summary>
        /// Set when an intent (a share, a link) brought this screen back over the tour, which closes it.
        /// </summary>
        private bool _tutorialInterrupted;

        /// <summary>
        /// Set while storage was asked for and not given: it may be given in the phone's settings
        /// meanwhile, and the next resume starts what it holds back.
        /// </summary>
        private bool _storageAsked;

        /// <summary>
        /// The tour's or the onboarding's result, run as this screen resumes.
        /// </summary>
        private Action _firstRunResult;

        /// <summary>
        /// Request code of the onboarding in Settings, which finishes once the first service is set up.
        /// </summary>
        private const int IntentOnboarding = 3738;

        /// <summary>
        /// Request code of the storage permission, without which the framework does not start.
        /// </summary>
        private const int IntentStoragePermission = 3740;

        private const int AttachmentRequestCodeFirst = 142;
        private const int AttachmentRequestCodeLast = 153;

        /// <summary>
        /// Set when the new-message screen returned a result; the conversation processes it
        /// (NewMessageToggleResult) when it resumes.
        /// </summary>
        public static bool NewMessageToggle { get; set; }

        public static NewMessageResultType NewMessageToggleResult { get; set; }

        /// <summary>
        /// A picker's result, run by the conversation when it resumes.
        /// </summary>
        public static Action AttachmentAction { get; set; }

        private readonly List<IWarningToast> _warningToasts = new List<IWarningToast>();
        private int _warningToastsCheck;

        private Conversations _conversations;
        private Conversation _conversation;

        private LinearLayout _warningToastsLayout;
        private View _actionBarView;
        private TextView _actionBarTitle;
        private View _conversationInfo;

        private bool _optionsVisibility;
        private bool _conversationInfoVisibility;

        public LockableViewPager Pager { get; private set; }

        /// <summary>
        /// Whether this screen is the one in front (between resume and pause).
        /// </summary>
        public bool IsOnTop { get; private set; }

        /// <summary>
        /// Whether the conversation's options show in the action bar (on the conversation page).
        /// </summary>
        public bool OptionsVisibility
        {
            get { return _optionsVisibility; }
            set
            {
                if (_optionsVisibility == value)
                    return;
                _optionsVisibility = value;
                SupportInvalidateOptionsMenu();
            }
        }

        /// <summary>
        /// Whether the conversation's title and presence show in the action bar (on the
        /// conversation page).
        /// </summary>
        public bool ConversationInfoVisibility
        {
            get { return _conversationInfoVisibility; }
            set
            {
                _conversationInfoVisibility = value;
                UpdateActionBar();
            }
        }

        private class PagerAdapter : FragmentPagerAdapter
        {
            private readonly Prilafen _prilafen;

            public PagerAdapter(Prilafen prilafen) : base(prilafen.SupportFragmentManager)
            {
                _prilafen = prilafen;
            }

            public override int Count => 2;

            public override Fragment GetItem(int position)
            {
                return position == PageConversations ? (Fragment)_prilafen.GetConversations() : _prilafen.GetConversation();
            }
        }

        public Conversations GetConversations()
        {
            return _conversations ?? (_conversations = new Conversations());
        }

        public Conversation GetConversation()
        {
            return _conversation ?? (_conversation = new Conversation());
        }

        /// <summary>
        /// Starts the new-message screen, e.g. with a party to start; its result comes back here.
        /// </summary>
        public static void LaunchNewMessageCreate(Intent intent)
        {
            var prilafen = PrilafenInstance.Prilafen;
            if (prilafen == null)
            {
                Utils.DebugPrint("No main screen to launch the new message screen from.");
                return;
            }
            prilafen.StartActivityForResult(intent, NewMessage.IntentCreate);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            var darkMode = AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes;
            SetTheme(darkMode ? Resource.Style.Prilafen_DarkActionBar_Light_Dark : Resource.Style.Prilafen_DarkActionBar_Light);

            base.OnCreate(savedInstanceState);

            PrilafenInstance.PersistPrilafenInstance(this);
            TakeNotification(Intent);

            if (Statics.Settings != null && Statics.Settings.Portrait)
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }

            SetContentView(Resource.Layout.prilafen_main);

            _actionBarView = LayoutInflater.Inflate(Resource.Layout.prilafen_action_bar, null);
            _actionBarTitle = _actionBarView.FindViewById<TextView>(Resource.Id.prilafen_action_bar_title);
            _conversationInfo = _actionBarView.FindViewById<View>(Resource.Id.actionbar_title_conversation_info);
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            SupportActionBar.SetDisplayShowCustomEnabled(true);
            SupportActionBar.SetCustomView(_actionBarView);

            _warningToastsLayout = FindViewById<LinearLayout>(Resource.Id.prilafen_warning_toasts);

            Statics.MenuShowing = true;
            Pager = FindViewById<LockableViewPager>(Resource.Id.prilafen_pager);
            Pager.PageSelected += (sender, e) => PersistSlidingMenuState();
            Pager.Adapter = new PagerAdapter(this);
            Pager.SetCurrentItem(PageConversations, false);

            PersistSlidingMenuState();

            CreateWarningToasts();

            CheckState();

            AndroidAnalytics.Initialize();
            MainService.Start(this);
            Gcm.Register(this);

            // The services' states and a lost connection change the banners (and the framework may
            // still be starting).
            Common.AndroidPlatform.WhenInitialized += OnFrameworkStateChanged;
            Common.AndroidPlatform.WhenServicesInitiallyStarted += OnFrameworkStateChanged;
            ConnectivityReceiver.InternetLost += OnFrameworkStateChanged;
            CheckWarningToasts();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            Intent = intent;
            _tutorialInterrupted = true;
            TakeNotification(intent);
        }

        /// <summary>
        /// A message notification's tap: the conversation opens as this screen resumes.
        /// </summary>
        private static void TakeNotification(Intent intent)
        {
            var id = intent == null ? null : intent.GetStringExtra(Statics.NotificationGroupIdExtra);
            if (id == null)
                return;

            Statics.NotificationGroupId = id;
            Statics.NotificationConvo = true;
            Statics.NotificationState = true;
        }

        protected override void OnResume()
        {
            base.OnResume();
            var firstRunResult = _firstRunResult;
            _firstRunResult = null;
            firstRunResult?.Invoke();
            IsOnTop = true;
            PrilafenInstance.PersistPrilafenInstance(this);
            PersistActionBarColor();
            CheckWarningToasts();
            if (_storageAsked && Permissions.HasStoragePermission(this))
            {
                _storageAsked = false;
                MainService.Start(this);
                CheckState();
            }
        }

        protected override void OnPause()
        {
            IsOnTop = false;
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            Common.AndroidPlatform.WhenInitialized -= OnFrameworkStateChanged;
            Common.AndroidPlatform.WhenServicesInitiallyStarted -= OnFrameworkStateChanged;
            ConnectivityReceiver.InternetLost -= OnFrameworkStateChanged;

            foreach (var warningToast in _warningToasts)
            {
                try
                {
                    warningToast.Destroy();
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to destroy a warning toast: " + e);
                }
            }
            _warningToasts.Clear();

            if (PrilafenInstance.Prilafen == this)
            {
                PrilafenInstance.DerefPrilafenInstance();
            }

            base.OnDestroy();
        }

        private void OnFrameworkStateChanged(object sender, EventArgs e)
        {
            RunOnUiThread(CheckWarningToasts);
        }

        #region First run

        /// <summary>
        /// The first-run steps that are still to do: the introduction tour and the terms, then
        /// the onboarding (adding the first service) in Settings.
        /// </summary>
        private async void CheckState()
        {
            try
            {
                if (!Permissions.HasStoragePermission(this))
                {
                    _storageAsked = true;
                    ActivityCompat.RequestPermissions(this, new[] { global::Android.Manifest.Permission.WriteExternalStorage,
                        global::Android.Manifest.Permission.ReadExternalStorage }, IntentStoragePermission);
                    return;
                }

                var state = await PrilafenState.Fetch(this);
                switch (state)
                {
                    case PrilafenState.State.TutorialLegalAndOnboarding:
                    case PrilafenState.State.Tutorial:
                    case PrilafenState.State.Legal:
                        var tutorial = new Intent(this, typeof(TutorialIntroduction));
                        tutorial.PutExtra("State", (int)state);
                        _tutorialInterrupted = false;
                        StartActivityForResult(tutorial, IntentTutorial);
                        break;
                    // Settings closes at once, and a plug-in is not loaded yet, while the framework
                    // is still starting.
                    case PrilafenState.State.OnboardingStart:
                    case PrilafenState.State.OnboardingNew:
                    case PrilafenState.State.ServiceDelayedActivationAfterRestart:
                    case PrilafenState.State.LaunchServiceSettings:
                        if (!Common.AndroidPlatform.Initialized)
                            Common.AndroidPlatform.WhenInitialized += CheckStateWhenInitialized;
                        else if (state == PrilafenState.State.OnboardingStart || state == PrilafenState.State.OnboardingNew)
                            LaunchOnboarding();
                        // A service installed before a restart has its settings opened now.
                        else
                            await LaunchServiceSettings();
                        break;
                    // The onboarding's end is told once.
                    case PrilafenState.State.OnboardingFinished:
                        await PrilafenState.Write(this, PrilafenState.State.None);
                        new global::Android.Support.V7.App.AlertDialog.Builder(this)
                            .SetTitle(Resource.String.onboarding_finished_title)
                            .SetMessage(Resource.String.onboarding_finished_message)
                            .SetPositiveButton(Resource.String.okay, (s, e) => { })
                            .Show();
                        break;
                    // Past the first run, a plug-in the framework has outgrown is updated first; then
                    // the phone maker's battery savers are asked to spare the app.
                    default:
                        if (!PluginUpdater.NeedsUpdating && Common.Plugin.FindDeadPlugins(this).Any())
                        {
                            PluginUpdater.NeedsUpdating = true;
                            PluginUpdater.Update(this);
                            break;
                        }
                        AppExceptions.Check(this);
                        break;
                }
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to check the first-run state: " + e);
            }
        }

        private void CheckStateWhenInitialized(object sender, EventArgs e)
        {
            Common.AndroidPlatform.WhenInitialized -= CheckStateWhenInitialized;
            RunOnUiThread(CheckState);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            if (requestCode != IntentStoragePermission || !Permissions.HasStoragePermission(this))
                return;
            _storageAsked = false;

            // The application could not start the framework without it; the service does now.
            MainService.Start(this);
            CheckState();
        }

        private void LaunchOnboarding()
        {
            _tutorialInterrupted = false;
            var settings = new Intent(this, typeof(Settings));
            settings.PutExtra("Onboarding", true);
            StartActivityForResult(settings, IntentOnboarding);
        }

        private async Task LaunchServiceSettings()
        {
            await PrilafenState.Write(this, PrilafenState.State.None);

            var serviceName = await PrilafenState.ServiceLaunch.GetServiceThatNeedsSetup();
            await PrilafenState.ServiceLaunch.KillServiceThatNeedsSetup();
            if (string.IsNullOrEmpty(serviceName))
                return;

            var service = ServiceManager.GetByName(serviceName);
            if (service != null)
            {
                AndroidUtils.LaunchPluginSettings(service, this);
            }
        }

        private async void OnTutorialResult(Result resultCode, Intent data)
        {
            if (resultCode != Result.Ok)
            {
                // An intent that brought this screen back closed the tour: it shows again.
                // Otherwise the tour (and with it the terms) must be gone through to use the app.
                if (_tutorialInterrupted)
                    CheckState();
                else
                    Finish();
                return;
            }

            var state = data == null ? PrilafenState.State.Tutorial
                : (PrilafenState.State)data.GetIntExtra("State", (int)PrilafenState.State.Tutorial);
            try
            {
                if (state == PrilafenState.State.TutorialLegalAndOnboarding || state == PrilafenState.State.Legal)
                {
                    await PrilafenState.LegalTimestamp.WriteTime(this);
                }

                if (state == PrilafenState.State.TutorialLegalAndOnboarding)
                {
                    await PrilafenState.Write(this, PrilafenState.State.OnboardingStart);
                    CheckState();
                }
                // Once the terms are accepted, the state stored before them applies again.
                else if (state == PrilafenState.State.Legal)
                {
                    CheckState();
                }
                else
                {
                    await PrilafenState.Write(this, PrilafenState.State.None);
                }
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to save the first-run state: " + e);
            }
        }

        #endregion

        #region Sliding menu

        public void EnableSlidingMenu()
        {
            if (Pager == null)
                return;
            Pager.IsPagerDisabled = false;
            Pager.SetAllowedSwipeDirection(LockableViewPager.SwipeDirection.All);
        }

        public void DisableSlidingMenu()
        {
            if (Pager == null)
                return;
            Pager.IsPagerDisabled = true;
            Pager.SetAllowedSwipeDirection(LockableViewPager.SwipeDirection.None);
        }

        /// <summary>
        /// Opens the conversation list when the conversation shows, and the other way round.
        /// </summary>
        public void ToggleSlidingMenu(bool animate)
        {
            if (Pager == null)
                return;
            Pager.SetCurrentItem(Pager.CurrentItem == PageConversations ? PageConversation : PageConversations, animate);
            PersistSlidingMenuState();
        }

        /// <summary>
        /// Makes Statics.MenuShowing, the action bar and its options follow the page on screen.
        /// </summary>
        public void PersistSlidingMenuState()
        {
            if (Pager == null)
                return;

            var menuShowing = Pager.CurrentItem == PageConversations;
            var changed = Statics.MenuShowing != menuShowing;
            Statics.MenuShowing = menuShowing;

            if (changed && menuShowing)
            {
                AndroidUtils.HideKeyboard(this, Window);
                // The list kept its rows while the chat was on screen; they follow its new order.
                GetConversations()?.ConvosAdapter?.UpdateConversations();
            }
            else if (changed)
            {
                // The chat skipped its updates while the list was on screen; shown now, what came
                // meanwhile is read.
                var conversation = GetConversation();
                var adapter = conversation?.ConvoAdapter;
                var group = Statics.ActiveVisualBubbleGroup;
                if (adapter != null && group != null && BubbleGroupSettingsManager.GetUnread(BubbleGroupManager.GetUnifiedIfPossible(group)))
                {
                    adapter.Swap(group, true, true);
                    Task.Factory.StartNew(() => Statics.RemoveNotificationLines(ApplicationContext, group));
                }
                else
                    adapter?.UpdateConversation();

                if (group != null && Statics.Settings != null && Statics.Settings.AutoKeyboard)
                    conversation?.RequestMessageFocus();
            }

            UpdateActionBar();
            PersistActionBarColor();
            SupportInvalidateOptionsMenu();
        }

        private void UpdateActionBar()
        {
            if (_actionBarTitle == null || _conversationInfo == null)
                return;

            var menuShowing = Statics.MenuShowing;
            _actionBarTitle.Visibility = menuShowing ? ViewStates.Visible : ViewStates.Gone;
            _conversationInfo.Visibility = !menuShowing && _conversationInfoVisibility ? ViewStates.Visible : ViewStates.Gone;
            SupportActionBar.SetDisplayHomeAsUpEnabled(!menuShowing);
        }

        /// <summary>
        /// Colours the action bar (and the status bar) for the theme in use.
        /// </summary>
        public void PersistActionBarColor()
        {
            var dark = AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes;
            var color = Resources.GetColor(dark ? Resource.Color.ActionBarBlack : Resource.Color.colorPrimary);
            SupportActionBar.SetBackgroundDrawable(new ColorDrawable(color));
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.SetStatusBarColor(Resources.GetColor(dark ? Resource.Color.ActionBarBlack : Resource.Color.colorPrimaryDark));
            }
        }

        public override void OnBackPressed()
        {
            var conversation = GetConversation();
            if (!Statics.MenuShowing)
            {
                if (conversation.AttachmentManager != null && conversation.AttachmentManager.OnBackPressed(false))
                    return;
                // An open emoji panel closes first.
                if (conversation.EmojiKeyboard != null && conversation.EmojiKeyboard.Close())
                    return;

                ToggleSlidingMenu(true);
                return;
            }

            // On the chat list, Back first closes the floating menu, then ends a selection.
            var conversations = GetConversations();
            if (conversations.IsFabMenuOpen())
            {
                conversations.CloseFabMenu();
                return;
            }
            if (conversations.OnKeyUp(Keycode.Back, null))
                return;

            base.OnBackPressed();
        }

        #endregion

        #region Options menu

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.prilafen, menu);

            // The menu makes the search field; it takes the hint here.
            var search = menu.FindItem(Resource.Id.menu_search);
            if (search?.ActionView != null)
            {
                search.ActionView.JavaCast<SearchView>().QueryHint = GetString(Resource.String.prilafen_conversation_search_hint);
            }

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            var menuShowing = Statics.MenuShowing;
            SetVisible(menu, Resource.Id.menu_search, menuShowing);
            SetVisible(menu, Resource.Id.snooze, menuShowing);
            SetVisible(menu, Resource.Id.settings, menuShowing);
            SetVisible(menu, Resource.Id.helpAndFeedback, menuShowing);
            SetVisible(menu, Resource.Id.ConversationOverflow, !menuShowing && _optionsVisibility);
            return base.OnPrepareOptionsMenu(menu);
        }

        private static void SetVisible(IMenu menu, int id, bool visible)
        {
            var item = menu.FindItem(id);
            if (item != null)
            {
                item.SetVisible(visible);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                if (!Statics.MenuShowing)
                {
                    var conversation = GetConversation();
                    if (conversation.AttachmentManager != null && conversation.AttachmentManager.OnBackPressed(true))
                        return true;
                    ToggleSlidingMenu(true);
                }
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        #endregion

        #region Results

        private static void ToggleNewMessage(NewMessageResultType resultType)
        {
            NewMessageToggleResult = resultType;
            NewMessageToggle = true;
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            switch (requestCode)
            {
                // Decided as the screen resumes: an intent that closed the tour or the onboarding
                // reaches OnNewIntent only after this result.
                case IntentTutorial:
                    _firstRunResult = () => OnTutorialResult(resultCode, data);
                    return;
                case IntentOnboarding:
                    // An intent that brought this screen back closed the onboarding: it shows again.
                    _firstRunResult = async () =>
                    {
                        if (!_tutorialInterrupted)
                            await PrilafenState.Write(this, PrilafenState.State.OnboardingFinished);
                        CheckState();
                    };
                    return;
                case NewMessage.IntentCreate:
                    if (resultCode == Result.Ok)
                    {
                        // The new-message screen keeps a new channel only while picking its members.
                        ToggleNewMessage(NewChannel.Result is NewChannel.ServiceContainer.Item
                            ? NewMessageResultType.CreateChannel : NewMessageResultType.Create);
                    }
                    else if (resultCode == NewMessage.LaunchNewChannel)
                    {
                        // The new-message screen asked for a new channel of this service.
                        var newChannel = new Intent(this, typeof(NewChannel));
                        newChannel.PutExtra(NewChannel.ServiceIdExtra, data == null ? null : data.GetStringExtra(NewChannel.ServiceIdExtra));
                        StartActivityForResult(newChannel, NewChannel.IntentCreate);
                    }
                    return;
                case NewChannel.IntentCreate:
                    if (resultCode == Result.Ok && NewChannel.Result is NewChannel.ServiceContainer.Item channel)
                    {
                        // The channel's members are picked next, on the channel's service.
                        var members = new Intent(this, typeof(NewMessage));
                        members.PutExtra("StartChannel", true);
                        members.PutExtra("ServiceId", channel.ChannelServiceId);
                        StartActivityForResult(members, NewMessage.IntentCreate);
                    }
                    else if (resultCode == Result.Ok)
                    {
                        // An existing party was picked: both results hold its contact id.
                        ToggleNewMessage(NewMessageResultType.Create);
                    }
                    return;
                case NewMessage.IntentForward:
                    if (resultCode == Result.Ok)
                    {
                        ToggleNewMessage(NewMessageResultType.Forward);
                    }
                    return;
            }

            if (requestCode >= AttachmentRequestCodeFirst && requestCode <= AttachmentRequestCodeLast)
            {
                // The picker's result is attached once the conversation is back on screen.
                AttachmentAction = () => AttachmentManager.HandleDispatchedResult(data, requestCode, resultCode, false);
                return;
            }

            // The rest was started for the conversation (e.g. the place picker).
            GetConversation().OnActivityResult(requestCode, (int)resultCode, data);
        }

        #endregion

        #region Sending

        /// <summary>
        /// Sends a bubble made outside the message field (e.g. a bot's inline result). With
        /// doSuspendInput the screen waits, blocked, until the service took it.
        /// </summary>
        public async void SendBubble(Bubble bubble, bool doSuspendInput = true)
        {
            if (bubble == null)
                return;

            ProgressDialog progress = null;
            if (doSuspendInput)
            {
                DisableSlidingMenu();
                progress = new ProgressDialog(this);
                progress.SetMessage(Resources.GetString(Resource.String.prilafen_wait));
                progress.SetCancelable(false);
                progress.Show();
            }

            bool sent;
            try
            {
                sent = await BubbleManager.Send(bubble);
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to send the bubble: " + e);
                sent = false;
            }

            if (progress != null)
            {
                progress.Dismiss();
                EnableSlidingMenu();
            }

            if (!sent)
            {
                Toast.MakeText(this, Resource.String.prilafen_send_failed, ToastLength.Short).Show();
            }
        }

        #endregion

        #region Warning toasts

        private void CreateWarningToasts()
        {
            var serviceExpired = new ServiceExpired(this);
            var serviceManualSettingsNeeded = new ServiceManualSettingsNeeded(this);
            if (Platform.Ready)
            {
                serviceExpired.Add(ServiceManager.Expired);
                serviceManualSettingsNeeded.Add(ServiceManager.ManualSettingsNeeded);
            }

            _warningToasts.Add(new DefaultSMS(this));
            _warningToasts.Add(new SnoozeNotifications(this));
            _warningToasts.Add(new NoInternet(this));
            _warningToasts.Add(serviceExpired);
            _warningToasts.Add(serviceManualSettingsNeeded);
            _warningToasts.Add(new ServiceAnnouncement(this));
            _warningToasts.Add(new PluginUpdates(this));
            _warningToasts.Add(new MmsInbox(this, CheckWarningToasts));
        }

        /// <summary>
        /// Checks every warning and shows the ones that apply above the pager, the most important
        /// first. Checks that may take long run in the background; the newest call wins.
        /// </summary>
        public async void CheckWarningToasts()
        {
            // A screen that is not on top checks again as it resumes.
            if (_warningToastsLayout == null || !IsOnTop)
                return;

            var check = ++_warningToastsCheck;
            var showing = new List<IWarningToast>();
            foreach (var warningToast in _warningToasts.ToList())
            {
                bool show;
                try
                {
                    show = warningToast.DoAsyncCheck
                        ? await Task.Factory.StartNew(() => warningToast.Check())
                        : warningToast.Check();
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to check a warning toast: " + e);
                    show = false;
                }
                if (show)
                {
                    showing.Add(warningToast);
                }
            }

            if (check != _warningToastsCheck || IsDestroyed)
                return;

            _warningToastsLayout.RemoveAllViews();
            foreach (var warningToast in showing.OrderByDescending(x => x.Priority))
            {
                try
                {
                    _warningToastsLayout.AddView(CreateWarningToastView(warningToast));
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to show a warning toast: " + e);
                }
            }
            _warningToastsLayout.Visibility = showing.Any() ? ViewStates.Visible : ViewStates.Gone;
        }

        private View CreateWarningToastView(IWarningToast warningToast)
        {
            var view = warningToast.GetView();
            if (view.Parent is ViewGroup parent)
            {
                parent.RemoveView(view);
            }
            warningToast.Update();

            var row = new LinearLayout(this) { Orientation = Orientation.Horizontal };
            try
            {
                row.SetBackgroundColor(Color.ParseColor(warningToast.Color));
            }
            catch (Exception)
            {
                // A colour that isn't one leaves the banner uncoloured.
            }
            row.AddView(view, new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1));

            if (warningToast.SupportsAction)
            {
                var action = new ImageView(this);
                action.SetImageResource(warningToast.ActionIcon);
                row.AddView(action, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
                action.Click += (sender, e) => warningToast.Action(action);
                // The toast's view is kept between checks: its listener is replaced, not added to.
                view.SetOnClickListener(new AndroidUtils.ButtonClicked(() => warningToast.Action(action)));
            }

            return row;
        }

        #endregion
    }
}
