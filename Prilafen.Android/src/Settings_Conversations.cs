/*
 * Shows the conversation appearance and behaviour page. Hook inflates the preference XML and keeps
 * each preference by key, and Populate copies the shared settings onto them, so Hook has to run
 * first. Clicks are handled in OnPreferenceTreeClick: each one writes into the activity's shared
 * settings object and saves through PersistSettings. Bubble-color and background changes go
 * through dialogs whose callbacks do the same and then call Conversation.ScheduleResetAdapter. The
 * advanced category is shown or removed according to AdvancedMode each time the page is rebuilt.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Preferences;
using Prilafen.Framework;
using Prilafen.Android.Common;

namespace Prilafen.Android
{
	public partial class Settings
	{
		public class Conversations : PreferenceFragmentCompat
		{
			PreferenceScreen _preferenceScreen;
			PreferenceCategory _advancedCategory;
			
			SwitchPreferenceCompatWithLongSummary _disableServiceName;
			SwitchPreferenceCompatWithLongSummary _disableServiceColors;
			SwitchPreferenceCompatWithLongSummary _fastServiceSwitch;
			SwitchPreferenceCompatWithLongSummary _hideEmojiKeyboard;
			SwitchPreferenceCompatWithLongSummary _absoluteTime;
			SwitchPreferenceCompatWithLongSummary _autoKeyboard;
			ColorPickerPreference _backgroundPicker;
			ColorPickerPreference _bubbleColorSettings;

			/// <summary>
			/// Working copy of the four bubble colors. It is passed to the dialog as the starting
			/// point and updated when the dialog finishes, so the next opening starts from the last
			/// choice.
			/// </summary>
			BubbleColors _bubbleColorSettingsCurrentColors;

			/// <summary>
			/// Null when the fragment isn't attached to a Settings activity; every member below
			/// dereferences it without a check.
			/// </summary>
			Settings Settings => Activity as Settings;

			public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
			{
				Hook();

				Populate();
			}

			void Populate()
			{
				_fastServiceSwitch.Checked = Settings._generalSettings.FastServiceSwitch;
				_hideEmojiKeyboard.Checked = Settings._generalSettings.HideEmojiKeyboard;
				_absoluteTime.Checked = Settings._generalSettings.AbsoluteTime;
				_autoKeyboard.Checked = Settings._generalSettings.AutoKeyboard;
				_disableServiceName.Checked = Settings._generalSettings.DisableServiceName;
				_disableServiceColors.Checked = Settings._generalSettings.DisableServiceColors;

				// When ConvoCustomColors.IsDefault says the stored colors are the defaults, the
				// working copy is built from the default constants. Sent and received then share
				// one bubble color and one font color. Otherwise the four stored colors are used
				// as they are.
				if (ConvoCustomColors.IsDefault(Settings._generalSettings))
					_bubbleColorSettingsCurrentColors = new BubbleColors(ConvoCustomColors.DefaultBubbleColor, ConvoCustomColors.DefaultBubbleColor, ConvoCustomColors.DefaultFontColor, ConvoCustomColors.DefaultFontColor);
				else
					_bubbleColorSettingsCurrentColors = new BubbleColors(Settings._generalSettings.SentBubbleColor, Settings._generalSettings.ReceivedBubbleColor, Settings._generalSettings.SentFontColor, Settings._generalSettings.ReceivedFontColor);

				// Makes the picker preference show the bubble preview with sent and received
				// bubble and font colors instead of a single swatch.
				_bubbleColorSettings.IsBubblePicker = true;
				_bubbleColorSettings.SentFontColor = _bubbleColorSettingsCurrentColors.SentFontColor;
				_bubbleColorSettings.ReceivedFontColor = _bubbleColorSettingsCurrentColors.ReceivedFontColor;
				_bubbleColorSettings.BubbleSentColorInt = _bubbleColorSettingsCurrentColors.SentBubbleColor;
				_bubbleColorSettings.BubbleReceivedColorInt = _bubbleColorSettingsCurrentColors.ReceivedBubbleColor;

				// Hook always adds the category, so here it is removed when advanced mode is off.
				// When advanced mode is on, the FindPreference guard keeps it from being added
				// twice. The switch fields stay set either way.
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
				AddPreferencesFromResource(Resource.Layout.Settings_Conversations);

				_preferenceScreen = (PreferenceScreen) FindPreference ("SettingsConversations");
				_fastServiceSwitch = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsFastServiceSwitch");
				_hideEmojiKeyboard = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsHideEmojiKeyboard");
				_absoluteTime = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsAbsoluteTime");
				_autoKeyboard = (SwitchPreferenceCompatWithLongSummary)PreferenceScreen.FindPreference("AutoKeyboard");
				_backgroundPicker = (ColorPickerPreference) PreferenceScreen.FindPreference ("SettingsBackgroundPicker");
				_bubbleColorSettings = (ColorPickerPreference) PreferenceScreen.FindPreference ("SettingsBubbleColors");

				_advancedCategory = (PreferenceCategory) FindPreference ("AdvancedHeaderConversations");
				_disableServiceName = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsDisableServiceName");
				_disableServiceColors = (SwitchPreferenceCompatWithLongSummary) PreferenceScreen.FindPreference ("SettingsDisableServiceColor");

				_preferenceScreen.AddPreference(_advancedCategory);
			}

			/// <summary>
			/// Switch preferences have already toggled when this runs, so each branch reads Checked
			/// as the new value. The method returns true for every preference, marking each click
			/// handled.
			/// </summary>
			public override bool OnPreferenceTreeClick(Preference preference)
			{
				if (preference == _bubbleColorSettings)
				{
					// The defaults are passed alongside the current colors so the dialog has a set
					// to reset to.
					BubbleColors bubblePickerDefaultColors = new BubbleColors(ConvoCustomColors.DefaultBubbleColor, ConvoCustomColors.DefaultBubbleColor, ConvoCustomColors.DefaultFontColor, ConvoCustomColors.DefaultFontColor);

					// The finish callback copies the chosen colors to three places: the working
					// copy, the preview on the preference, and the shared settings. It then saves
					// and asks Conversation to reset its adapter.
					ConvoCustomBubbleDialog.NewInstance(_bubbleColorSettingsCurrentColors, bubblePickerDefaultColors, new ConvoCustomBubbleDialogOnBubbleColorsFinished((BubbleColors obj) =>
					{
						_bubbleColorSettingsCurrentColors.SentBubbleColor = obj.SentBubbleColor;
						_bubbleColorSettingsCurrentColors.ReceivedBubbleColor = obj.ReceivedBubbleColor;
						_bubbleColorSettingsCurrentColors.SentFontColor = obj.SentFontColor;
						_bubbleColorSettingsCurrentColors.ReceivedFontColor = obj.ReceivedFontColor;

						_bubbleColorSettings.SentFontColor = obj.SentFontColor;
						_bubbleColorSettings.ReceivedFontColor = obj.ReceivedFontColor;
						_bubbleColorSettings.BubbleSentColorInt = obj.SentBubbleColor;
						_bubbleColorSettings.BubbleReceivedColorInt = obj.ReceivedBubbleColor;

						Settings._generalSettings.SentBubbleColor = obj.SentBubbleColor;
						Settings._generalSettings.ReceivedBubbleColor = obj.ReceivedBubbleColor;
						Settings._generalSettings.SentFontColor = obj.SentFontColor;
						Settings._generalSettings.ReceivedFontColor = obj.ReceivedFontColor;
						Settings.PersistSettings();
						Conversation.ScheduleResetAdapter();
					})).Show(((Activity)Activity).FragmentManager, "dialog");
				}
				else if (preference == _backgroundPicker)
				{
					// The dialog starts from the stored image path and color. A null image in the
					// callback means a color was chosen: the stored background image is deleted,
					// the color is set and the path cleared. Otherwise the color becomes 0 and the
					// image is saved, with the returned path stored. So only one of the two is set
					// after any choice, and isDefault doesn't affect the result.
					ConvoCustomBackgroundDialog.NewInstance(Settings._generalSettings.BackgroundImagePath, Settings._generalSettings.BackgroundColor, null, ConvoCustomColors.DefaultBackgroundColor, new ConvoCustomBackgroundDialogOnBackgroundFinished((string image, int color, bool isDefault) =>
					{
						if (image == null)
						{
							GeneralSettingsManager.DeleteGlobalBackgroundImage();
							Settings._generalSettings.BackgroundColor = color;
							Settings._generalSettings.BackgroundImagePath = null;
						}
						else
						{
							Settings._generalSettings.BackgroundColor = 0;
							Settings._generalSettings.BackgroundImagePath = GeneralSettingsManager.SaveGlobalBackgroundImage(image);
						}

						Settings.PersistSettings();
						Conversation.ScheduleResetAdapter();
					})).Show(((Activity)Activity).FragmentManager, "dialog");
				}
				else if (preference == _fastServiceSwitch)
				{
					// The remaining switches each copy their checked state into the matching
					// setting and save.
					Settings._generalSettings.FastServiceSwitch = _fastServiceSwitch.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _hideEmojiKeyboard)
				{
					Settings._generalSettings.HideEmojiKeyboard = _hideEmojiKeyboard.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _absoluteTime)
				{
					Settings._generalSettings.AbsoluteTime = _absoluteTime.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _autoKeyboard)
				{
					Settings._generalSettings.AutoKeyboard = _autoKeyboard.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _disableServiceName)
				{
					Settings._generalSettings.DisableServiceName = _disableServiceName.Checked;
					Settings.PersistSettings();
				}
				else if (preference == _disableServiceColors)
				{
					Settings._generalSettings.DisableServiceColors = _disableServiceColors.Checked;
					Settings.PersistSettings();
				}

				return true;
			}
		}
	}
}
