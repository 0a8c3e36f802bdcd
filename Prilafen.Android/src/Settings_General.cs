/*
 * Shows the General page, built the same way as Conversations: Hook finds preferences by key,
 * Populate fills them and toggles the advanced category. Some values come from elsewhere than the
 * shared settings object: public storage from AndroidPlatform, the foreground service from
 * ForegroundServiceSetting, and dark mode from AppCompatDelegate. Changes that need a restart are
 * stored only after the user confirms, and a declined change flips its switch back. A dark-mode
 * toggle saves and applies the mode, then relaunches the task so the screens are recreated in the
 * new theme.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Preferences;
using Prilafen.Android.Common;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Prilafen.Android
{
	public partial class Settings
	{
		class General : PreferenceFragmentCompat
		{
			PreferenceScreen _preferenceScreen;
			PreferenceCategory _advancedCategory;
			SwitchPreferenceCompatWithLongSummary _disableLogging;
			SwitchPreferenceCompatWithLongSummary _saveToPublicStorage;
			SwitchPreferenceCompatWithLongSummary _portrait;
			SwitchPreferenceCompatWithLongSummary _simCardLocale;
			SwitchPreferenceCompatWithLongSummary _autoDownload;
			SwitchPreferenceCompatWithLongSummary _foreground;
			SwitchPreferenceCompatWithLongSummary _disableNoMedias;
			SwitchPreferenceCompatWithLongSummary _lowReceptionBackoff;
			SwitchPreferenceCompatWithLongSummary _darkMode;

			Settings Settings => Activity as Settings;

			public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
			{
				Hook();

				Populate();
			}

			void Populate()
			{
				_portrait.Checked = Settings._generalSettings.Portrait;
				_simCardLocale.Checked = Settings._generalSettings.SimCardLocale;
				_autoDownload.Checked = Settings._generalSettings.AutoDownload;
				_disableNoMedias.Checked = Settings._generalSettings.DisableNoMedias;
				// The switch's checked state is the Logging value as it is, with no inversion,
				// both here and in the click handler.
				_disableLogging.Checked = Settings._generalSettings.Logging;
				_saveToPublicStorage.Checked = Common.AndroidPlatform.IsUsingPublicStorage(Activity);
				_foreground.Checked = ForegroundServiceSetting.GetEnabled(Activity);
				_lowReceptionBackoff.Checked = Settings._generalSettings.LowReceptionBackoff;
				_darkMode.Checked = AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes;

				// From API level 26 the foreground switch is still shown but can't be changed.
				if ((int)Build.VERSION.SdkInt >= 26)
				{
					_foreground.Enabled = false;
				}

				// Same category handling as on the Conversations page: Hook always adds it, so it
				// is removed here unless advanced mode is on.
				if (!Settings._generalSettings.AdvancedMode)
				{
					_preferenceScreen.RemovePreference(_advancedCategory);
				}
				else if (_preferenceScreen.FindPreference(_advancedCategory.Key) == null)
				{
					_preferenceScreen.AddPreference(_advancedCategory);
				}
			}

			void Hook()
			{
				AddPreferencesFromResource(Resource.Layout.Settings_General);

				_preferenceScreen = (PreferenceScreen) FindPreference ("SettingsGeneral");
				_portrait = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsPortrait");
				_simCardLocale = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsSIMCardLocale");
				_autoDownload = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsAutoDownload");
				_foreground = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsForeground");
				_darkMode = (SwitchPreferenceCompatWithLongSummary)PreferenceScreen.FindPreference("SettingsDarkMode");

				_advancedCategory = (PreferenceCategory) FindPreference ("AdvancedHeaderGeneral");
				_disableNoMedias = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsDisableNoMedias");
				_lowReceptionBackoff = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsLowReceptionBackoff");
				_disableLogging = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsDisableLogging");
				_saveToPublicStorage = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsSaveToPublicStorage");

				_preferenceScreen.AddPreference(_advancedCategory);
			}

			public override bool OnPreferenceTreeClick(Preference preference)
			{
				// After saving and applying the mode, a new back stack is started: the main
				// activity, then this screen's own Intent carrying dark_mode_tab 2. The settings
				// screen on top therefore reopens on the General tab.
				if (preference == _darkMode)
				{
					SetDarkMode(_darkMode.Checked);

					TaskStackBuilder stackBuilder = TaskStackBuilder.Create(Activity);
					stackBuilder.AddNextIntent(new Intent(Activity, typeof(Prilafen)));

					Activity.Intent.PutExtra("dark_mode_tab", 2);
					stackBuilder.AddNextIntent(Activity.Intent);
					stackBuilder.StartActivities();
				}
				else if (preference == _simCardLocale)
				{
					// The SIM-card locale is written only if the restart is accepted. On decline,
					// the switch, which has already toggled, is flipped back.
					Settings.PromptRestart(() =>
					{
						Settings._generalSettings.SimCardLocale = _simCardLocale.Checked;
						Settings.PersistSettings();
					}, () =>
					{
						_simCardLocale.Checked = !_simCardLocale.Checked;
					});
				}
				else if (preference == _portrait) 
				{
					Settings._generalSettings.Portrait = _portrait.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _autoDownload)
				{
					Settings._generalSettings.AutoDownload = _autoDownload.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _foreground)
				{
					// On accept, the settings are saved, the foreground flag is stored in
					// ForegroundServiceSetting rather than the shared settings object, and
					// KillForeground is invoked if set. PromptRestart then restarts the app.
					Settings.PromptRestart(() =>
					{
						Settings.PersistSettings();
						ForegroundServiceSetting.SetEnabled(Activity, _foreground.Checked);
						MainService.KillForeground?.Invoke();
					}, () =>
					{
						_foreground.Checked = !_foreground.Checked;
					});
				}
				else if (preference == _disableNoMedias)
				{
					// The checked state is captured first so the cancel buttons can restore the
					// opposite value. Turning the option on shows a dialog with an extra warning
					// added after a blank line. Turning it off uses the common restart prompt. In
					// both cases DisableNoMedias is written only on confirmation.
					var isChecked = _disableNoMedias.Checked;

					if (isChecked)
					{
						var alert = new AlertDialog.Builder(Activity);
						alert.SetCancelable(false);

						alert.SetTitle(Resource.String.restart_required_dialog_title);
						alert.SetMessage(GetString(Resource.String.restart_required_dialog_message) + System.Environment.NewLine + System.Environment.NewLine + GetString(Resource.String.settings_information_no_services_variant_warning));
						alert.SetPositiveButton(Resource.String.dialog_ok, delegate
						{
							Settings._generalSettings.DisableNoMedias = true;
							Settings.PersistSettings();

							PrilafenApp.Restart(Activity);
						});

						alert.SetNegativeButton(Resource.String.settings_cancel_dialog_button, delegate
						{
							_disableNoMedias.Checked = !isChecked;
						});

						alert.Create().Show();
					}
					else
					{
						Settings.PromptRestart(() =>
						{
							Settings._generalSettings.DisableNoMedias = false;
							Settings.PersistSettings();
						}, () =>
						{
							_disableNoMedias.Checked = !isChecked;
						});
					}
				}
				else if (preference == _lowReceptionBackoff)
				{
					Settings._generalSettings.LowReceptionBackoff = _lowReceptionBackoff.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _disableLogging)
				{
					Settings._generalSettings.Logging = _disableLogging.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _saveToPublicStorage)
				{
					// The shared static dialog stores the storage choice and restarts, or flips
					// this switch back on cancel.
					Settings.SwitchToPublicStorage(Activity, _saveToPublicStorage);
				}

				return true;
			}

			/// <summary>
			/// Saves the flag to shared preferences with Apply, which writes in the background. The
			/// color and background comparisons read ConvoCustomColors before DefaultNightMode
			/// changes, and the assignments read them after. A user still on the default colors is
			/// therefore set to whatever the defaults are under the new mode, while custom colors
			/// and a custom background color are left alone.
			/// </summary>
			void SetDarkMode(bool isDark)
			{
				var editor = PreferenceManager.GetDefaultSharedPreferences(Activity.ApplicationContext).Edit();
				editor.PutBoolean(Settings.DARK_MODE_STATE, isDark);
				editor.Apply();

				bool areColorsDefault = false;
				bool isBackgroundDefault = false;

				if (Settings._generalSettings.SentBubbleColor == ConvoCustomColors.DefaultBubbleColor
									  && Settings._generalSettings.ReceivedBubbleColor == ConvoCustomColors.DefaultBubbleColor
					 && Settings._generalSettings.SentFontColor == ConvoCustomColors.DefaultFontColor
					 && Settings._generalSettings.ReceivedFontColor == ConvoCustomColors.DefaultFontColor)
				{
					areColorsDefault = true;
				}

				if (Settings._generalSettings.BackgroundColor == ConvoCustomColors.DefaultBackgroundColor)
				{
					isBackgroundDefault = true;
				}

				if (isDark)
				{
					AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightYes;
				}
				else
					AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightNo;

				
				if (areColorsDefault)
				{
					Settings._generalSettings.SentBubbleColor = ConvoCustomColors.DefaultBubbleColor;
					Settings._generalSettings.ReceivedBubbleColor = ConvoCustomColors.DefaultBubbleColor;
					Settings._generalSettings.SentFontColor = ConvoCustomColors.DefaultFontColor;
					Settings._generalSettings.ReceivedFontColor = ConvoCustomColors.DefaultFontColor;
				}

				if (isBackgroundDefault)
				{
					Settings._generalSettings.BackgroundColor = ConvoCustomColors.DefaultBackgroundColor;
				}

				Settings.PersistSettings();
			}
		}
	}
}
