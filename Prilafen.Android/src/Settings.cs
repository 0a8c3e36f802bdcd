/*
 * Hosts the settings screen: a tab strip over a ViewPager with five pages. The pages are nested
 * classes of this activity. It loads one general-settings object that every page reads and edits
 * through its Settings property, and each change is saved through PersistSettings. OnCreate stops
 * early if the platform isn't ready. Otherwise it picks the theme from the night-mode flag, wires
 * the tabs and analytics, handles the onboarding and plugin-manager extras, and subscribes to
 * service events. After a short delay it reports expired services and services needing manual
 * settings. OnActivityResult drives the onboarding flow through request codes 3000 to 3002.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Preferences;
using Prilafen.Framework;
using static Prilafen.Framework.Analytics;
using Prilafen.Android.Common;
using DE.Ixrono.Android.Widget.Crouton;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    [Activity (Label = "@string/settings_title", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, Theme = "@style/Prilafen.DarkActionBar.Light")]
    public partial class Settings : AppCompatActivity
    {
        /// <summary>
        /// Key for the dark-mode flag that the General page writes into the default shared
        /// preferences.
        /// </summary>
        public const string DARK_MODE_STATE = "dark_mode_state";
        public const string SHARED_PREFERENCES_KEY_ANIMATIONS_PAUSED = "AnimationsPaused";

        /// <summary>
        /// Built once in OnCreate and reused by ReloadPages, which assigns the same instance again.
        /// </summary>
        FragmentAdapter _fragmentAdapter;
        ViewPager _viewPager;
        PagerSlidingTabStrip.PagerSlidingTabStrip _tabs;

        /// <summary>
        /// Placeholder service shown as the "add" row on the Services page and passed to
        /// LaunchPluginSettings when the plugin manager is opened from here.
        /// </summary>
        AddService _addService;

        bool Logging { get; set; }

        /// <summary>
        /// Shared, mutable settings object: every page fragment reaches it through Activity as
        /// Settings, so all pages edit this one instance. OnRestart replaces it with a fresh load.
        /// </summary>
        PrilafenGeneralSettings _generalSettings;

        /// <summary>
        /// Because OnCreate is async void, the framework sees it return once the await below starts
        /// waiting, and the rest of the method runs later when the delay completes.
        /// </summary>
        protected override async void OnCreate (Bundle bundle)
        {
            // Loaded before anything else in OnCreate, so the field is set by the time any page
            // reads it.
            _generalSettings = (PrilafenGeneralSettings)GeneralSettingsManager.LoadGeneral();

            // Keeps an existing placeholder if the field is already set, so only one instance
            // exists per activity object.
            if (_addService == null)
            {
                _addService = new AddService();
            }

            base.OnCreate (bundle);

            // If the platform layer isn't initialized or ready, the screen closes at once; nothing
            // below runs, so no event handlers are registered and OnDestroy's unsubscribes have
            // nothing to remove.
            if (!Common.AndroidPlatform.Initialized || !Platform.Ready)
            {
                Finish();
                return;
            }

            // The theme follows the global night-mode flag that the General page's dark-mode
            // switch sets. It is applied before SetContentView so the inflated layout uses it.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
				SetTheme (Resource.Style.Prilafen_DarkActionBar_Light_NightMode);
            }
            else
                SetTheme (Resource.Style.Prilafen_DarkActionBar_Light);

			// The up arrow reports Home, which OnOptionsItemSelected answers with Finish. The
			// custom title view replaces the default title and shows the activity's Title text.
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
			SupportActionBar.SetDisplayShowCustomEnabled (true);
			SupportActionBar.SetCustomView (Resource.Layout.ActionBarWithTitleForSettings);
			var title = SupportActionBar.CustomView.FindViewById<TextView>(Resource.Id.titleComposeNew);
			title.Text = Title;
            title.Visibility = ViewStates.Visible;

			AndroidUtils.SetActionBarColorIfNotAndroidL(this, false);

			SetContentView (Resource.Layout.Settings);

			// The adapter takes the activity so it can read the tab titles from string resources.
			_fragmentAdapter = new FragmentAdapter (this, SupportFragmentManager);
			_viewPager = FindViewById<ViewPager> (Resource.Id.stMainPager);
			_viewPager.Adapter = _fragmentAdapter;
			// On each page change the fragment at the new position is looked up with
			// InstantiateItem. For a FragmentStatePagerAdapter this returns the page already held
			// for that position, and its type decides which screen name is sent to analytics.
			_viewPager.PageSelected += delegate (object sender, ViewPager.PageSelectedEventArgs e)
			{
			    var item = _fragmentAdapter.InstantiateItem(_viewPager, e.Position);

			    if (item is Services)
			        AndroidAnalytics.SendScreenName(ScreenName.SettingsServices);
			    else if (item is Notifications)
			        AndroidAnalytics.SendScreenName(ScreenName.SettingsNotifications);
			    else if (item is General)
			        AndroidAnalytics.SendScreenName(ScreenName.SettingsGeneral);
			    else if (item is Conversations)
			        AndroidAnalytics.SendScreenName(ScreenName.SettingsConversations);
			    else if (item is Information)
			        AndroidAnalytics.SendScreenName(ScreenName.SettingsInformation);
			};

		    // The first page, Services at position 0, is reported here because PageSelected is not
		    // raised for the page a ViewPager starts on.
		    AndroidAnalytics.SendScreenName(ScreenName.SettingsServices);

			// Only the tab background follows night mode; the indicator and the tab text stay
			// white in both modes.
			Color accentColor;
			if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
			{
				accentColor = Resources.GetColor(Resource.Color.tabs_background_night_mode);
			}
			else
				accentColor = Resources.GetColor(Resource.Color.tabs_background);

			_tabs = FindViewById<PagerSlidingTabStrip.PagerSlidingTabStrip>(Resource.Id.stMainTabs);
			_tabs.SetViewPager(_viewPager);
			_tabs.TabColor = accentColor;
			_tabs.IndicatorColor = Color.White;
			_tabs.TextColor = Color.White;

            // The General page sets "dark_mode_tab" to 2 when it rebuilds the task after a
            // dark-mode toggle, so the screen reopens on the General tab without animation. The
            // extra is removed so a later recreation from the same Intent doesn't jump to that tab
            // again.
            int startPage = Intent.GetIntExtra("dark_mode_tab", -1);
            if (startPage != -1)
            {
                _viewPager.SetCurrentItem(startPage, false);
                Intent.RemoveExtra("dark_mode_tab");
            }

			// The advanced switch starts from the stored AdvancedMode value. A click reads the new
			// checked state and shows the info crouton only when turning it on. It then stores and
			// saves the flag and reloads the pages, so General and Conversations add or remove
			// their advanced categories.
			var advancedSwitch = FindViewById<global::Android.Support.V7.Widget.SwitchCompat>(Resource.Id.advancedSettingsSwitch);
			advancedSwitch.Checked = _generalSettings.AdvancedMode;
			advancedSwitch.Click += delegate 
			{
				var isChecked = advancedSwitch.Checked;

				if (isChecked)
                {
                    Crouton.MakeText(this, Resource.String.advanced_settings_toast, Style.Info).Show();
                }

				_generalSettings.AdvancedMode = isChecked;

				PersistSettings();

				ReloadPages();
			};
			
			// "Onboarding" starts the onboarding chain. "OpenPluginManager" opens the plugin
			// settings for the placeholder under request 3000, and OnActivityResult closes this
			// screen when that returns.
			if (Intent != null)
			{
			    if (Intent.GetBooleanExtra("Onboarding", false))
				    LaunchOnboardingAddServiceOrServiceSettingsIfNeeded();

			    if (Intent.GetBooleanExtra("OpenPluginManager", false))
			        AndroidUtils.LaunchPluginSettings(_addService, this, false, 3000);
			}

            // Both handlers move their work onto the UI thread themselves; the subscriptions are
            // removed in OnDestroy.
            ServiceEvents.ManualSettingsNeeded += HandleManualSettingsNeeded;
            ServiceEvents.Expired += HandleExpired;

		    // The initial check waits half a second. If the activity was finished or destroyed in
		    // the meantime, for example by the onboarding results, nothing is shown.
		    await Utils.Delay(500);

		    if (IsDestroyed || IsFinishing)
		        return;

			// Null arguments make each handler scan all services instead of reporting a single
			// one.
			HandleManualSettingsNeeded (null, null);
			HandleExpired (null, null);
		}

        /// <summary>
        /// Assigning the adapter again makes the ViewPager drop and re-create its pages, so each
        /// page reads the settings again. Assigning an adapter also moves the pager back to
        /// position 0, so the current position is saved first and restored without animation.
        /// </summary>
        private void ReloadPages()
        {
			var current = _viewPager.CurrentItem;
			_viewPager.Adapter = _fragmentAdapter;
			_viewPager.SetCurrentItem(current, false);
		}

		/// <summary>
		/// 3001 is the plugin manager opened during onboarding; only an OK result moves on to
		/// per-service setup. For 3002, the service settings opened during onboarding, result code
		/// 5 loops back into the onboarding check and any other result closes the screen. 3000, the
		/// plugin manager opened from the intent extra, closes the screen whatever the result.
		/// </summary>
		protected override async void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

		    if (resultCode == Result.Ok && requestCode == 3001)
		    {
                await LaunchOnboardingServiceSettingsIfNeeded();
		    }
		    else if (requestCode == 3002)
		    {
		        if (resultCode == (Result)5)
                    LaunchOnboardingAddServiceOrServiceSettingsIfNeeded();
		        else
		            Finish();
		    }
		    else if (requestCode == 3000)
		    {
		        Finish();
		    }
		}

		/// <summary>
		/// Static so the General page can call it with its own switch. The new checked state is
		/// captured when the dialog opens. OK applies it to storage and restarts the app; cancel
		/// flips the switch back. The dialog can't be cancelled, so one of the two buttons must be
		/// chosen.
		/// </summary>
		public static void SwitchToPublicStorage(Activity activity, SwitchPreferenceCompat preference)
		{
			var isChecked = preference.Checked;
			var alert = new AlertDialog.Builder(activity);
			alert.SetTitle(Resource.String.enable_public_storage_dialog_title);
			alert.SetCancelable(false);
			alert.SetMessage(Resource.String.enable_public_storage_dialog_message);
			alert.SetPositiveButton(Resource.String.dialog_ok, delegate
			{
				Common.AndroidPlatform.SetPublicStorage(activity, isChecked);
				PrilafenApp.Restart(activity);
			});

			alert.SetNegativeButton(Resource.String.settings_cancel_dialog_button, delegate
			{
				preference.Checked = !isChecked;
			});

			alert.Create().Show();
		}

		/// <summary>
		/// Runs the per-service step first. Only when it reports nothing pending (null) is the
		/// plugin manager opened for the placeholder under 3001, whose OK result comes back through
		/// OnActivityResult to the per-service step. A false result ends the chain here.
		/// </summary>
		async void LaunchOnboardingAddServiceOrServiceSettingsIfNeeded()
        {
            var result = await LaunchOnboardingServiceSettingsIfNeeded();

            if (result == null)
                AndroidUtils.LaunchPluginSettings(_addService, this, true, 3001);
        }

        /// <summary>
        /// Returns true when a service's settings screen was launched under 3002. It returns false
        /// when the pending service name matches no registered service, after that pending entry is
        /// removed. It returns null when the pending value isn't a string; the type pattern case
        /// string service matches only non-null strings, so a null value also gives null.
        /// </summary>
        async Task<bool?> LaunchOnboardingServiceSettingsIfNeeded()
        {
            var needsSetup = await PrilafenState.Onboarding.GetServiceThatNeedsSetup();

            switch (needsSetup)
            {
                case string service:
                    {
                        // Matches on ServiceName among RegisteredNoUnified; if several share the
                        // name, the first wins.
                        var realService = ServiceManager.RegisteredNoUnified.FirstOrDefault(x => x.Information.ServiceName == service);

                        if (realService != null)
                        {
                            AndroidUtils.LaunchPluginSettings(realService, this, true, 3002);
                            return true;
                        }

                        Utils.DebugPrint("Service that needs to be setup cannot be found. Killing.");

                        await PrilafenState.Onboarding.KillServiceThatNeedsSetup();
                        return false;
                    }
            }

            return null;
        }

		/// <summary>
		/// With a service argument, shows the single-service message with its name put in place of
		/// "[serviceName]". With null, as in the first check from OnCreate, it collects expired
		/// services that aren't starting: one gives the single message with that name, two or more
		/// give the plural message, and none shows nothing.
		/// </summary>
		void HandleExpired (object sender, Service e)
		{
			RunOnUiThread(() => 
			{
	            if (e == null)
	            {
	            	var expired = ServiceManager.Expired.Where(x => !ServiceManager.IsStarting(x)).ToList();

	            	if (expired.Any ()) 
		            {
		            	if (expired.Count == 1)
			                Crouton.MakeText(this, Resources.GetString(Resource.String.service_expired_single).Replace ("[serviceName]", expired [0].Information.ServiceName), Style.Alert).Show();
			            else
			                Crouton.MakeText(this, Resource.String.service_expired_multiple, Style.Alert).Show ();
		            }
	            }
	            else
	                Crouton.MakeText(this, Resources.GetString(Resource.String.service_expired_single).Replace ("[serviceName]", e.Information.ServiceName), Style.Alert).Show();
			});
		}

		/// <summary>
		/// Same pattern as HandleExpired, applied to services that need manual settings.
		/// </summary>
		void HandleManualSettingsNeeded (object sender, Service e)
		{
			RunOnUiThread(() => 
			{
				if (e == null)
				{
					var needed = ServiceManager.ManualSettingsNeeded.Where(x => !ServiceManager.IsStarting(x)).ToList();

					if (needed.Any ()) 
					{
						if (needed.Count == 1)
							Crouton.MakeText(this, Resources.GetString(Resource.String.service_manual_settings_needed_single).Replace ("[serviceName]", needed [0].Information.ServiceName), Style.Alert).Show();
						else
							Crouton.MakeText(this, Resource.String.service_manual_settings_needed_multiple, Style.Alert).Show ();
					}
				}
				else
					Crouton.MakeText(this, Resources.GetString(Resource.String.service_manual_settings_needed_single).Replace ("[serviceName]", e.Information.ServiceName), Style.Alert).Show();
			});
		}

		/// <summary>
		/// The add-service screen saves its alpha-channel switch itself, so the settings are read
		/// again when this screen comes back from under it, or the next save here would write the
		/// old value back.
		/// </summary>
		protected override void OnRestart()
		{
			base.OnRestart();
			_generalSettings = (PrilafenGeneralSettings)GeneralSettingsManager.LoadGeneral();
		}

		/// <summary>
		/// Supplies the miBackup item handled in OnOptionsItemSelected.
		/// </summary>
		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.settings, menu);

			return base.OnCreateOptionsMenu(menu);
		}

		/// <summary>
		/// Removes the static event subscriptions so a destroyed activity no longer receives
		/// service events, then cancels all pending croutons.
		/// </summary>
		protected override void OnDestroy ()
		{
			base.OnDestroy ();

	        ServiceEvents.ManualSettingsNeeded -= HandleManualSettingsNeeded;
	        ServiceEvents.Expired -= HandleExpired;

			Crouton.CancelAllCroutons ();
		}

        /// <summary>
        /// The save point for every page: writes the shared object, then raises the update event
        /// with that same object so listeners elsewhere see the change.
        /// </summary>
        private void PersistSettings()
		{
			GeneralSettingsManager.SaveGeneral (_generalSettings);
			Statics.RaiseGeneralSettingsUpdated (_generalSettings);
		}

	    /// <summary>
	    /// Returns true for every item, including ones not handled here.
	    /// </summary>
	    public override bool OnOptionsItemSelected(IMenuItem item)
	    {
	        if (item.ItemId == global::Android.Resource.Id.Home)
	        {
				Finish ();
	        }
	        else if (item.ItemId == Resource.Id.miBackup)
	        {
				StartActivity (typeof(SettingsBackup));
	        }
			
			return true;
	    }

	    public void OnActionBarOverflowItemSelected(int index)
	    {
			if (index == global::Android.Resource.Id.Home)
			{
				Finish ();
			}
		}

		/// <summary>
		/// Shows a restart prompt that can't be dismissed without a choice. OK runs accepted and
		/// then restarts the app; Cancel runs declined, which callers use to flip their switch
		/// back.
		/// </summary>
		void PromptRestart (Action accepted = null, Action declined = null)
		{
			var alert = new AlertDialog.Builder (this);
			alert.SetTitle (Resource.String.restart_required_dialog_title);
			alert.SetMessage (Resource.String.restart_required_dialog_message);
			alert.SetCancelable (false);
			alert.SetPositiveButton (Resource.String.settings_restart_dialog_button, delegate 
			{
				accepted();

				PrilafenApp.Restart (this);
			});

			alert.SetNegativeButton (Resource.String.dialog_cancel, delegate 
			{
				declined();
			});

			alert.Create ().Show ();
		}
    }
}
