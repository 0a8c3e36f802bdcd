/*
 * Runs the settings screen for the Text service, where the user picks an MMS APN from a spinner,
 * adds, edits or removes custom APNs, and toggles texting options in a nested preference fragment.
 * OnCreate keeps two settings objects built from the service settings. _initialSettings decides
 * whether APNs are looked up and drives that lookup. _adjustedSettings is the working copy that
 * the spinner handler, OnActivityResult and the fragment all write into. APN lists load on a
 * background task and reach the spinner on the UI thread. Nothing is stored until OnDestroy saves
 * _adjustedSettings and restarts the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Support.V7.App;
using Android.Support.V7.Preferences;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Thought.vCards;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Prilafen.Framework.Text.Android
{
	[PluginSettingsUI (typeof (Text))]
	[Activity (Label = "@string/text_settings_activity_title", Theme = "@style/Prilafen.DarkActionBar.Light")]
	internal class TextSettingsActivity : AppCompatActivity, Prilafen.Android.Common.PluginActivity
	{
		#region Resource Views

		/// <summary>
		/// The spinner container and the saved-APN label take turns on screen: the spinner shows
		/// while APNs are being chosen, and the label shows when the stored APN is kept.
		/// </summary>
		RelativeLayout _spinnerContainer;
		Spinner _spinner;
		TextView _saved;
		Button _reload;

		/// <summary>
		/// These controls are visible only while the selected spinner entry is a custom APN.
		/// </summary>
		RelativeLayout _removeCustomApn;
		ImageView _removeCustomApnIcon;
		RelativeLayout _editCustomApn;
		ImageView _editCustomApnIcon;
		LinearLayout _customApnControls;

		/// <summary>
		/// Wired up only when the activity is opened for onboarding; otherwise _setup is hidden.
		/// </summary>
		Button _completeSetup;
		Button _finishSetup;
		View _setup;
		#endregion

		Text _service;
		/// <summary>
		/// Backs the spinner index for index, so every change to it rebuilds the adapter from it.
		/// It stays null until the APN lookup task has finished.
		/// </summary>
		List<MmsApns.MmsApn> _organizedApns;
		ArrayAdapter<string> _spinnerArrayAdapter;

		/// <summary>
		/// Working copy that every handler writes to and OnDestroy saves.
		/// </summary>
		TextSettings _adjustedSettings;
		/// <summary>
		/// Kept as loaded; used for the APN lookup and to decide at start whether APNs must be
		/// reloaded.
		/// </summary>
		TextSettings _initialSettings;

		/// <summary>
		/// Last real choice, restored when the add-APN activity is cancelled, since picking the Add
		/// entry moves the spinner off it.
		/// </summary>
		int _lastSpinnerSelectedIndex;

		/// <summary>
		/// Set when a real APN is picked, so that an Ok result from the default-SMS request reads
		/// the SIM serial again.
		/// </summary>
		bool _persistSimSerial;

		/// <summary>
		/// Pending removal of the APN being edited; OnActivityResult runs it only when the edit
		/// comes back Ok.
		/// </summary>
		Action _removeEditedApn;

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			// Saving and restarting run off the UI thread. Abort is awaited so the old instance
			// stops before Start; any failure is only logged.
			System.Threading.Tasks.Task.Factory.StartNew (() => {
				try {
					SettingsManager.Save (_service, _adjustedSettings);

					if (ServiceManager.IsRunning (_service)) {
						Utils.DebugPrint ("Service is running. Aborting...");
						ServiceManager.Abort (_service).Wait ();
					}
					Utils.DebugPrint ("Starting the service...!");
					ServiceManager.Start (_service, true, 10);
				} catch (Exception ex) {
					Utils.DebugPrint ("Failed to start the text service in TextSettings on back press. " + ex);
				}
			});
		}

		string GetSimSerial ()
		{
			// Returns the SIM serial, or a new random GUID when it is blank, or null when there is
			// no telephony service or the read throws. With a blank serial each call yields a
			// different GUID, so the comparison in OnCreate never matches and APNs are looked up
			// on every open.
			try {
				var telephonyManager = (TelephonyManager)GetSystemService (Context.TelephonyService);
				if (telephonyManager == null)
					return null;

				string result = telephonyManager.SimSerialNumber;
				if (String.IsNullOrWhiteSpace (result))
					result = Guid.NewGuid ().ToString ();
				return result;
			} catch {
				return null;
			}
		}

		protected override void OnActivityResult (int requestCode, [global::Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
		{
			// 56 is the code OnCreate uses for the default-SMS request; the APN activities use 0.
			const int SMS_DEFAULT_REQUEST = 56;
			if (requestCode == SMS_DEFAULT_REQUEST) {
				if (_persistSimSerial && resultCode == Result.Ok) {
					_adjustedSettings.SimSerial = GetSimSerial ();
					_persistSimSerial = false;
				}
				// Returns early so the default-SMS result never touches APN state.
				return;
			}

			// Taken and cleared first so a stale removal cannot run on a later result.
			var removeEditedApn = _removeEditedApn;
			_removeEditedApn = null;

			if (resultCode == Result.Ok) {
				// The old entry is removed while the spinner still points at it, before the new
				// one is inserted.
				if (removeEditedApn != null)
					removeEditedApn ();

				string customApnString = data.GetStringExtra ("apn");
				MmsApns.MmsApn customApn = MmsApns.GetApnFromCustom (customApnString);

				// Appends by copying into a longer array, e.g. ["a","b"] plus "c" gives
				// ["a","b","c"].
				if (_adjustedSettings.CustomApns == null) {
					_adjustedSettings.CustomApns = new[] { customApnString };
				} else {
					var copy = _adjustedSettings.CustomApns;
					_adjustedSettings.CustomApns = new string[_adjustedSettings.CustomApns.Length + 1];
					for (int i = 0; i < copy.Length; i++) {
						_adjustedSettings.CustomApns [i] = copy [i];
					}
					_adjustedSettings.CustomApns [_adjustedSettings.CustomApns.Length - 1] = customApnString;
				}

				// A new custom APN goes after the last one that isn't a fixed entry (the phone's own
				// MMS entry is there from Android 5.0 only).
				var position = _organizedApns.FindLastIndex (x => !(x is MmsApns.SystemMmsApn || x is MmsApns.NoMmsApn || x is MmsApns.AddMmsApn)) + 1;
				// FindLastIndex returns -1 when there is no such entry, which puts the new APN at
				// 0. With [X, Y, None, Add] and X and Y not fixed, Y is index 1, so the new APN
				// goes to 2.
				_organizedApns.Insert (position, customApn);

				// The adapter is rebuilt so spinner labels stay aligned with _organizedApns.
				_spinnerArrayAdapter = new ArrayAdapter<string> (this, Resource.Layout.TextSettingsAPNsRow, _organizedApns.Select (organizedApn => organizedApn.Carrier).ToArray ());
				_spinnerArrayAdapter.SetDropDownViewResource (global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
				_spinner.Adapter = _spinnerArrayAdapter;

				_spinner.SetSelection (position);
			} else if (resultCode == Result.Canceled) {
				// On cancel, the spinner goes back from the Add entry to the previous choice.
				_spinner.SetSelection (_lastSpinnerSelectedIndex);
			}
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			MenuInflater.Inflate (Resource.Menu.TextSettingsActivityMenu, menu);

			return base.OnCreateOptionsMenu (menu);
		}

		// Called when an action bar item is selected.
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// Finishing leads to OnDestroy, which saves the settings.
			if (item.ItemId == global::Android.Resource.Id.Home)
				Finish ();
			else if (item.ItemId == Resource.Id.TextSettingsActivityQuestions)
				Platform.LaunchViewIntent ("http://www.messenger-help.example/faq.html?s=text");

			// Every item is reported as handled.
			return true;
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// The theme is set before SetContentView so the layout inflates with it.
			if ((AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes))
				SetTheme (Resource.Style.Prilafen_DarkActionBar_Dark);
			else
				SetTheme (Resource.Style.Prilafen_DarkActionBar_Light);

			string defaultSmsPackage = TextHelper.GetDefaultSmsPackage (this);
			// If another app is the default SMS app, asks to become the default. Request code 56
			// routes the answer to OnActivityResult. When this app already is the default, nothing
			// is shown.
			if (defaultSmsPackage != null && defaultSmsPackage != PackageName) {
				var intent = new Intent (Telephony.Sms.Intents.ActionChangeDefault);
				intent.PutExtra (Telephony.Sms.Intents.ExtraPackageName, PackageName);
				StartActivityForResult (intent, 56);
			} else if (defaultSmsPackage == null) {
				// Show dialog saying that this should be the default SMS app
				var alert = new AlertDialog.Builder (this);
				alert.SetCancelable (false);
				alert.SetMessage (Resource.String.text_settings_third_party_app_conflict);
				alert.SetPositiveButton (Resource.String.prilafen_ok, (sender2, e2) => {
				});
				alert.Show ();
			}

			string id = Intent.GetStringExtra ("ServiceId");
			_service = ServiceManager.Get<Text> (id);
			// An unknown ServiceId ends the activity before any view is bound.
			if (_service == null) {
				Finish ();
				return;
			}

			SetContentView (Resource.Layout.TextSettings);

			SupportActionBar.SetDisplayHomeAsUpEnabled (true);

			AndroidUtils.SetActionBarColorIfNotAndroidL (this, true);

			bool isOnboarding = Intent.GetBooleanExtra ("Onboarding", false);

			// Built separately so edits to _adjustedSettings never change _initialSettings.
			_initialSettings = Utils.Clone (_service.Settings) ?? new TextSettings ();
			_adjustedSettings = Utils.Clone (_service.Settings) ?? new TextSettings ();

			_setup = FindViewById<View> (Resource.Id.TextSettingsSetupControls);

			if (isOnboarding) {
				_completeSetup = FindViewById<Button> (Resource.Id.TextSettingsCompleteSetup);
				_completeSetup.Click += (sender, e) => {
					Finish ();
				};

				_finishSetup = FindViewById<Button> (Resource.Id.TextSettingsCancelSetup);
				_finishSetup.Click += (sender, e) => {
					PrilafenState.Onboarding.BuildSetupCancelDialog (_service, this).Show ();
				};
			} else {
				_setup.Visibility = ViewStates.Gone;
			}

			_saved = FindViewById<TextView> (Resource.Id.TextSettingsSavedAPN);
			_reload = FindViewById<Button> (Resource.Id.TextSettingsReloadAPNs);
			_spinnerContainer = FindViewById<RelativeLayout> (Resource.Id.TextSettingsSelectedAPNContainer);
			_spinner = FindViewById<Spinner> (Resource.Id.TextSettingsSelectedAPN);
			_spinner.ItemSelected += (sender, e) => {
				// Ignores positions outside the current list.
				if (e.Position > _organizedApns.Count - 1 || e.Position < 0)
					return;

				var organizedApn = _organizedApns [e.Position];
				if (organizedApn == null)
					return;
				
				_customApnControls.Visibility = organizedApn.CustomApn ? ViewStates.Visible : ViewStates.Gone;

				// The Add entry opens the new-APN activity without updating
				// _lastSpinnerSelectedIndex, so a cancel can restore the earlier choice.
				if (organizedApn is MmsApns.AddMmsApn) {
					StartActivityForResult (typeof(TextSettingsNewApnActivity), 0);
				} else {
					_lastSpinnerSelectedIndex = _spinner.SelectedItemPosition;
					// Choosing None turns MMS off and clears every MMS field.
					if (organizedApn is MmsApns.NoMmsApn) {
						_adjustedSettings.MmsEnabled = false;
						_adjustedSettings.Carrier = null;
						_adjustedSettings.Mmsc = null;
						_adjustedSettings.MmsPort = 0;
						_adjustedSettings.MmsProxy = null;
						// The current SIM serial is stored so the next open can tell whether the
						// SIM changed.
						_adjustedSettings.SimSerial = GetSimSerial ();
					} else {
						_adjustedSettings.MmsEnabled = true;
						_adjustedSettings.Carrier = organizedApn.Carrier;
						_adjustedSettings.Mmsc = organizedApn.Mmsc;
						_adjustedSettings.MmsPort = organizedApn.MmsPort;
						_adjustedSettings.MmsProxy = organizedApn.MmsProxy;
						_adjustedSettings.SimSerial = GetSimSerial ();
						_persistSimSerial = true;
					}
				}
			};

			_removeCustomApn = FindViewById<RelativeLayout> (Resource.Id.TextSettingsRemoveCustomApn);
			_removeCustomApnIcon = FindViewById<ImageView> (Resource.Id.TextSettingsRemoveCustomApnIcon);
			_editCustomApn = FindViewById<RelativeLayout> (Resource.Id.TextSettingsEditCustomApn);
			_editCustomApnIcon = FindViewById<ImageView> (Resource.Id.TextSettingsEditCustomApnIcon);
			_customApnControls = FindViewById<LinearLayout> (Resource.Id.TextSettingsCustomApnControls);

			// Removes the selected entry from the spinner list and its Data string from
			// CustomApns. List.Remove drops only the first matching string.
			Action removeSelectedApn = () => {
				var selectedApn = _organizedApns [_spinner.SelectedItemPosition];

				_organizedApns.Remove (selectedApn);
				_spinnerArrayAdapter = new ArrayAdapter<string> (this, Resource.Layout.TextSettingsAPNsRow, _organizedApns.Select (organizedApn => organizedApn.Carrier).ToArray ());
				_spinnerArrayAdapter.SetDropDownViewResource (global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
				_spinner.Adapter = _spinnerArrayAdapter;

				var customApns = System.Linq.Enumerable.ToList (_adjustedSettings.CustomApns);
				customApns.Remove (selectedApn.Data);
				_adjustedSettings.CustomApns = customApns.ToArray ();
			};

			if ((AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes))
				_removeCustomApnIcon.InvertColors ();

			_removeCustomApn.Click += (sender, e) => {
				var alert = new AlertDialog.Builder (this);
				alert.SetTitle (Resource.String.text_settings_delete_mms_apn_title);
				alert.SetMessage (Resource.String.text_settings_delete_mms_apn_message);
				alert.SetPositiveButton (Resource.String.prilafen_yes, (sender2, e2) => {
					removeSelectedApn ();
				});
				alert.SetNegativeButton (Resource.String.prilafen_no, (sender2, e2) => {
				});
				alert.Show ();
			};
			_editCustomApn.Click += (sender, e) => {
				// The selected entry is turned back into its custom string and passed as the "apn"
				// extra.
				var customApn = MmsApns.GetCustomFromApn (_organizedApns [_spinner.SelectedItemPosition]);
				var intent = new Intent (this, typeof(TextSettingsNewApnActivity));
				intent.PutExtra ("apn", customApn);

				// The edited APN comes back as a new custom entry through OnActivityResult, so the
				// old one is removed once the edit is saved rather than replaced in place.
				StartActivityForResult (intent, 0);

				// Stored after launching; OnActivityResult decides whether it runs.
				_removeEditedApn = removeSelectedApn;
			};

			if ((AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes))
				_editCustomApnIcon.InvertColors ();

			// Loads the APN list for the current network and fills the spinner. The try covers
			// only the operator parsing; the task body runs outside it.
			Action getApns = () => {
				try {
					int? mcc = null;
					int? mnc = null;
					var telephony = (TelephonyManager)GetSystemService (Context.TelephonyService);
					if (telephony != null) {
						var networkOperator = telephony.NetworkOperator;
						if (!String.IsNullOrWhiteSpace (networkOperator)) {
							// The operator string splits into MCC and MNC, e.g. "310260" gives 310
							// and 260. A parse failure shows a toast and closes the activity.
							mcc = Int32.Parse (networkOperator.Substring (0, 3));
							mnc = Int32.Parse (networkOperator.Substring (3));
						}
					}

					System.Threading.Tasks.Task.Factory.StartNew (() => {
						var sw = new Stopwatch ();
						sw.Start ();

						// The lookup uses _initialSettings, not the working copy.
						_organizedApns = MmsApns.GetApns (_initialSettings, this, mcc, mnc).ToList ();

						sw.Stop ();
						Utils.DebugPrint ("Finding APNs took " + sw.ElapsedMilliseconds + "ms.");

						// The adapter must be set on the UI thread.
						RunOnUiThread (() => {
							// Counts entries other than None and Add; when none are left, a dialog
							// says no APNs were found.
							if (_organizedApns.Where (x => {
								if (x is MmsApns.NoMmsApn)
									return false;
								if (x is MmsApns.AddMmsApn)
									return false;
								return true;
							}).Count () < 1) {
								var alert = new AlertDialog.Builder (this);
								alert.SetTitle (Resource.String.text_settings_no_apns_found_title);
								alert.SetMessage (Resource.String.text_settings_no_apns_found_message);
								alert.Show ();
							}

							_spinnerArrayAdapter = new ArrayAdapter<string> (this, Resource.Layout.TextSettingsAPNsRow, _organizedApns.Select (organizedApn => organizedApn.Carrier).ToArray ());
							_spinnerArrayAdapter.SetDropDownViewResource (global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
							_spinner.Adapter = _spinnerArrayAdapter;
						});
					});
				} catch (Exception) {
					Toast.MakeText (this, Resource.String.text_settings_no_carrier_info, ToastLength.Long).Show ();
					Finish ();
					return;
				}
			};
			// Reloading needs confirmation; it then swaps the saved label for the spinner and runs
			// the lookup again.
			_reload.Click += (sender, e) => {
				var alert = new AlertDialog.Builder (this);
				alert.SetTitle (Resource.String.text_settings_reload_apns_title);
				alert.SetMessage (Resource.String.text_settings_reload_apns_message);
				alert.SetPositiveButton (Resource.String.prilafen_yes, (a, b) => {
					_reload.Visibility = ViewStates.Gone;
					_spinnerContainer.Visibility = ViewStates.Visible;
					_saved.Visibility = ViewStates.Gone;

					getApns ();
				});
				alert.SetNegativeButton (Resource.String.prilafen_no, (a, b) => {
				});
				alert.Show ();
			};

			// APNs are looked up when no SIM serial was saved, or when system MMS is not in use
			// and the SIM serial differs. Otherwise the saved carrier is shown, or a no-APN
			// message when Carrier is null.
			if (_initialSettings.SimSerial == null || (!TextMmsHelper.IsUsingSystemMms (_initialSettings) && GetSimSerial () != _initialSettings.SimSerial)) {
				_reload.Visibility = ViewStates.Gone;
				_spinnerContainer.Visibility = ViewStates.Visible;
				_saved.Visibility = ViewStates.Gone;

				getApns ();
			} else {
				_spinnerContainer.Visibility = ViewStates.Gone;
				_saved.Visibility = ViewStates.Visible;
				if (_initialSettings.Carrier != null)
					_saved.Text = Resources.GetString (Resource.String.text_settings_saved_apn) + " " + _initialSettings.Carrier;
				else
					_saved.SetText (Resource.String.text_settings_no_apn_avail);
			}
		}

		/// <summary>
		/// Reads and writes the hosting activity's _adjustedSettings directly through the Activity
		/// cast.
		/// </summary>
		public class TextSettingsFragment : PreferenceFragmentCompat
		{
			TextSettingsActivity TextSettingsActivity {
				get { return Activity as TextSettingsActivity; }
			}

			#region Preferences

			/// <summary>
			/// Makes sure the switches load their values only on the first resume after the
			/// preferences are created, so later resumes don't overwrite what the user toggled.
			/// </summary>
			bool _hasHooked;

			SwitchPreferenceCompatWithLongSummary _roaming;
			SwitchPreferenceCompatWithLongSummary _smsDelivery;
			SwitchPreferenceCompatWithLongSummary _convertToMms;
			SwitchPreferenceCompatWithLongSummary _disableWifi;
			SwitchPreferenceCompatWithLongSummary _autoMmsDownload;

			#endregion

			public override void OnCreatePreferences (global::Android.OS.Bundle savedInstanceState, string rootKey)
			{
				AddPreferencesFromResource (Resource.Layout.TextSettingsText);

				_hasHooked = false;
			}

			public override void OnResume ()
			{
				base.OnResume ();

				if (!_hasHooked) {
					_roaming = (SwitchPreferenceCompatWithLongSummary)PreferenceScreen.FindPreference ("TextSettingsRoaming");
					_roaming.Checked = TextSettingsActivity._adjustedSettings != null && TextSettingsActivity._adjustedSettings.RoamingMms;

					_smsDelivery = (SwitchPreferenceCompatWithLongSummary)PreferenceScreen.FindPreference ("TextSettingsSMSDelivery");
					_smsDelivery.Checked = TextSettingsActivity._adjustedSettings != null && TextSettingsActivity._adjustedSettings.SmsDelivery;

					_convertToMms = (SwitchPreferenceCompatWithLongSummary)PreferenceScreen.FindPreference ("TextSettingsConvertToMms");
					_convertToMms.Checked = TextSettingsActivity._adjustedSettings != null && TextSettingsActivity._adjustedSettings.ConvertToMms;

					_disableWifi = (SwitchPreferenceCompatWithLongSummary)PreferenceScreen.FindPreference ("TextSettingsDisableWifi");
					_disableWifi.Checked = TextSettingsActivity._adjustedSettings != null && TextSettingsActivity._adjustedSettings.DisableWifi;

					_autoMmsDownload = (SwitchPreferenceCompatWithLongSummary)PreferenceScreen.FindPreference ("TextSettingsAutoDownloadMms");
					// The switch is inverted: auto-download on means ManualMmsDownload is false.
					_autoMmsDownload.Checked = TextSettingsActivity._adjustedSettings != null && !TextSettingsActivity._adjustedSettings.ManualMmsDownload;

					_hasHooked = true;
				}
			}

			public override bool OnPreferenceTreeClick (global::Android.Support.V7.Preferences.Preference preference)
			{
				// Each switch copies its Checked state into the matching setting.
				if (preference == _roaming)
					TextSettingsActivity._adjustedSettings.RoamingMms = _roaming.Checked;
				else if (preference == _smsDelivery)
					TextSettingsActivity._adjustedSettings.SmsDelivery = _smsDelivery.Checked;
				else if (preference == _convertToMms)
					TextSettingsActivity._adjustedSettings.ConvertToMms = _convertToMms.Checked;
				else if (preference == _disableWifi)
					TextSettingsActivity._adjustedSettings.DisableWifi = _disableWifi.Checked;
				else if (preference == _autoMmsDownload)
					TextSettingsActivity._adjustedSettings.ManualMmsDownload = !_autoMmsDownload.Checked;
				else if (preference.Key == "TextSettingsPrivacyList") {
					var intent = new Intent (Activity, AndroidUtils.FetchPrivacyList ());
					// The privacy list gets the service's Guid under the same "ServiceId" key that
					// OnCreate reads.
					intent.PutExtra ("ServiceId", TextSettingsActivity._service.Guid);
					StartActivity (intent);
				} else if (preference.Key == "TextSettingsMmsInbox")
					StartActivity (new Intent (Activity, typeof(TextMmsInboxActivity)));

				// Returns true for every preference, including ones matched by no branch.
				return true;
			}
		}
	}
}
