/*
 * Shows the Notifications page. On creation it loads the stored values into local fields, falling
 * back where none are stored, sets the summaries, and decides which controls to show. Clicks write
 * back into the shared settings and save through PersistSettings, then refresh the affected
 * summary. The ringtone is chosen in the system picker, whose result returns through
 * OnActivityResult with request code 999. When notification channels must be used, the per-setting
 * sound, vibration, LED and in-app controls are hidden, and one entry opening the channel settings
 * is shown instead.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Support.V7.Preferences;
using Prilafen.Framework;
using Prilafen.Android.Common;
using Uri = Android.Net.Uri;

namespace Prilafen.Android
{
	public partial class Settings
	{
		public class Notifications : PreferenceFragmentCompat
		{
			/// <summary>
			/// Used when no LED color is stored (a stored 0 counts as unset) and by the reset
			/// button in the color dialog. It is also added as a prohibited color in the picker.
			/// </summary>
			const int DefaultLedNotificationColor = 0xffffff;
			/// <summary>
			/// Stored as the ringtone value in place of a URI to mean no sound; it is never parsed
			/// as a URI.
			/// </summary>
			const string SilentRingtone = "silent";

			Preference _customize;
			SwitchPreferenceCompatWithLongSummary _vibrate;
			SwitchPreferenceCompatWithLongSummary _repeatNotifications;
			Preference _vibratePattern;
			Preference _ringtone;
			ColorPickerPreference _notificationLed;
			SwitchPreferenceCompatWithLongSummary _notificationWakeScreen;
			SwitchPreferenceCompatWithLongSummary _inAppAlerts;

			/// <summary>
			/// Working copies of the stored values. The dialogs and summaries read these, and each
			/// change updates both the copy and the shared settings.
			/// </summary>
			string _ringtoneUri;
			int _notificationLedStore;
			string _vibrateOption;
			string _vibrateOptionCustomPattern;

			Settings Settings => Activity as Settings;

			public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
			{
				AddPreferencesFromResource(Resource.Layout.Settings_Notifications);

				_customize = PreferenceScreen.FindPreference("SettingsCustomize");
				_vibrate = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsVibrate");
				_vibratePattern = PreferenceScreen.FindPreference ("SettingsVibratePattern");
				_ringtone = PreferenceScreen.FindPreference ("SettingsRingtone");
				_notificationLed = (ColorPickerPreference) PreferenceScreen.FindPreference ("SettingsNotificationLed");
				_notificationWakeScreen = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsNotificationWakeScreen");
				_inAppAlerts = (SwitchPreferenceCompatWithLongSummary)PreferenceScreen.FindPreference("SettingsNotificationInAppAlerts");
				_repeatNotifications = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsRepeatNotifications");
				var defaultRingtone = RingtoneManager.GetDefaultUri(RingtoneType.Notification);

				// Fallback order: the stored ringtone, then the system default notification sound,
				// then the silent marker if the system has no default.
				_ringtoneUri = Settings._generalSettings.Ringtone ?? (defaultRingtone == null ? SilentRingtone : defaultRingtone.ToString());
				_notificationLedStore = Settings._generalSettings.NotificationLed != 0 ? Settings._generalSettings.NotificationLed : DefaultLedNotificationColor;
				// With no stored option the normal pattern is used; the custom pattern text is
				// kept as stored, possibly null.
				_vibrateOption = Settings._generalSettings.VibrateOption ?? VibratePattern.NormalString;
				_vibrateOptionCustomPattern = Settings._generalSettings.VibrateOptionCustomPattern;

				_notificationWakeScreen.Checked = Settings._generalSettings.NotificationWakeScreen;
				_inAppAlerts.Checked = Settings._generalSettings.InAppAlerts;
				_vibrate.Checked = Settings._generalSettings.Vibrate;
				_repeatNotifications.Checked = Settings._generalSettings.RepeatNotifications;

				SetNotificationLedSummary();
				_notificationLed.AddProhibitedColorInt(DefaultLedNotificationColor);

				SetVibratePatternSummary();
				SetRingtoneSummary();

				// When channels must be used, these controls are hidden, but their values above
				// are still loaded. Wake-screen and repeat stay visible in both cases.
				if (PrilafenNotificationChannel.MustUseChannels())
				{
					_vibrate.Visible = false;
					_vibratePattern.Visible = false;
					_ringtone.Visible = false;
					_notificationLed.Visible = false;
					_inAppAlerts.Visible = false;
					_customize.Visible = true;
				}
				else
					_customize.Visible = false;
			}

			/// <summary>
			/// The picker title is used when it can be found. A null title, like the silent marker,
			/// shows the "silent" text.
			/// </summary>
			void SetRingtoneSummary()
			{
				if (_ringtoneUri != SilentRingtone)
				{
					_ringtone.Summary = AndroidUtils.GetRingtoneTitle(Activity, Uri.Parse (_ringtoneUri)) ?? Resources.GetString(Resource.String.settings_notifications_ringtone_silent);
				}
				else
				{
					_ringtone.Summary = Resources.GetString(Resource.String.settings_notifications_ringtone_silent);
				}
			}

			/// <summary>
			/// For the Custom option the pattern is appended after a colon, as in the translated
			/// name of Custom followed by ": " and the stored pattern text.
			/// </summary>
			void SetVibratePatternSummary()
			{
				if (VibratePattern.GetOption(_vibrateOption) != VibratePattern.Options.Custom)
				{
					_vibratePattern.Summary = VibratePattern.TranslateOptions(Activity, VibratePattern.GetOption(_vibrateOption));
				}
				else
					_vibratePattern.Summary = VibratePattern.TranslateOptions(Activity, VibratePattern.GetOption(_vibrateOption)) + ": " + _vibrateOptionCustomPattern;
			}
				
			void SetNotificationLedSummary()
			{
				_notificationLed.ColorInt = _notificationLedStore;
			}

			public override bool OnPreferenceTreeClick(Preference preference)
			{
				if (preference == _vibrate) 
				{
					Settings._generalSettings.Vibrate = _vibrate.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _vibratePattern)
				{
					// The custom pattern is replaced only when Custom is chosen. Switching to
					// another option keeps the last custom pattern stored for a later return. The
					// option is saved as the enum member's name.
					VibratePattern.ShowOptions(Activity, _vibrateOption, (options) =>
						{
							if (options.Item1 == VibratePattern.Options.Custom)
								_vibrateOptionCustomPattern = options.Item2;
							
							_vibrateOption = options.Item1.ToString();

							Settings._generalSettings.VibrateOptionCustomPattern = _vibrateOptionCustomPattern;
							Settings._generalSettings.VibrateOption = _vibrateOption;
							Settings.PersistSettings();

							SetVibratePatternSummary();
						}, _vibrateOptionCustomPattern, false);
				}
				else if (preference == _ringtone) 
				{
					// The picker offers silent and default entries and marks the current sound. A
					// null existing URI stands for silent, since the marker can't be parsed. Its
					// result arrives under 999.
					Intent intent = new Intent(RingtoneManager.ActionRingtonePicker);
					intent.PutExtra(RingtoneManager.ExtraRingtoneTitle, Resources.GetString(Resource.String.settings_notifications_ringtone_picker_title));
					intent.PutExtra(RingtoneManager.ExtraRingtoneShowSilent, true);
					intent.PutExtra(RingtoneManager.ExtraRingtoneDefaultUri, RingtoneManager.GetDefaultUri(RingtoneType.Notification));
					intent.PutExtra(RingtoneManager.ExtraRingtoneExistingUri, _ringtoneUri == SilentRingtone ? null : Uri.Parse (_ringtoneUri));
					intent.PutExtra(RingtoneManager.ExtraRingtoneShowDefault, true);
					intent.PutExtra(RingtoneManager.ExtraRingtoneType, (int)RingtoneType.Notification);
					StartActivityForResult(intent, 999);
				}
				else if (preference == _notificationLed) 
				{
					// The dialog starts from the current color as a string. The first callback
					// stores the chosen color, and the second resets to the default. Both save and
					// refresh the preview.
					ColorDialog.Create(Activity, Utils.ColorIntToString(_notificationLedStore), (string chosenColor) =>
						{
							_notificationLedStore = Utils.ColorStringToInt(chosenColor);
							Settings._generalSettings.NotificationLed = _notificationLedStore;
							Settings.PersistSettings();
							SetNotificationLedSummary();
						}, () =>
						{
							_notificationLedStore = DefaultLedNotificationColor;
							Settings._generalSettings.NotificationLed = _notificationLedStore;
							Settings.PersistSettings();
							SetNotificationLedSummary();
						}, true).Show();
				}
				else if (preference == _notificationWakeScreen) 
				{
					Settings._generalSettings.NotificationWakeScreen = _notificationWakeScreen.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _inAppAlerts)
				{
					Settings._generalSettings.InAppAlerts = _inAppAlerts.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _repeatNotifications) 
				{
					Settings._generalSettings.RepeatNotifications = _repeatNotifications.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _customize) 
				{
					PrilafenNotificationChannel.OpenChannelSettings (Activity, PrilafenNotificationChannel.GetGlobalChannelProperties (Activity));
				}

				return true;
			}

			public override void OnActivityResult (int requestCode, int resultCode, Intent data)
			{
				// Only an OK result for 999 is handled. A null picked URI means the user chose
				// silent and is stored as the marker; a cancelled picker leaves the ringtone
				// unchanged.
				if (resultCode == (int)Result.Ok && requestCode == 999)
				{
					var uri = data.GetParcelableExtra (RingtoneManager.ExtraRingtonePickedUri) as Uri;
					_ringtoneUri = uri != null ? uri.ToString() : SilentRingtone;
					Settings._generalSettings.Ringtone = _ringtoneUri;
					Settings.PersistSettings();
					SetRingtoneSummary ();
				}

				base.OnActivityResult (requestCode, resultCode, data);
			}
		}
	}
}
