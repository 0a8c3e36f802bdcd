/*
 * Shows and edits one conversation's options as a list of rows: notification channel (or ringtone,
 * vibration and light), bubble colours and background. Each row is a Preference object whose
 * callbacks write the new value through BubbleGroupSettingsManager, refresh the cached field and
 * summary, and call NotifyDataSetChanged so the nested adapter redraws. SetupPreferences reads the
 * cached values that FetchPreferencesOptions loads, so the fetch has to run first. Neither _group
 * nor _preferencesList is assigned in this class, so a deriving activity must set both before
 * SetupPreferences runs. The ringtone row goes out to the system picker and comes back through
 * OnActivityResult under request code IntentRingtonePicker.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Android.Views;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Media;
using Debug = System.Diagnostics.Debug;
using Android.Webkit;
using Prilafen.Android.Common;
using Prilafen.Android.Dialogs;
using Prilafen.Framework;
using static Prilafen.Framework.Analytics;
using Boolean = System.Boolean;
using Console = System.Console;
using Exception = System.Exception;
using Uri = Android.Net.Uri;

namespace Prilafen.Android
{
    /// <summary>
    /// Base activity for the conversation options screens; OnResume tells the PartyOptions and
    /// SoloOptions subclasses apart only to report the right analytics screen.
    /// </summary>
    public class ConvoOptions : AppCompatActivity
    {
        /// <summary>
        /// The conversation whose settings every row reads and writes; the adapter also gets it to
        /// draw the bubble colour previews.
        /// </summary>
        protected BubbleGroup _group;
        /// <summary>
        /// Resolved once in SetupPreferences and shared by the notifications row's create, delete
        /// and open-settings callbacks.
        /// </summary>
        private PrilafenNotificationChannel.ChannelProperties _channelProperties;
        /// <summary>
        /// Kept as fields so the summary setters and the callbacks can change a row after the list
        /// is built. _notifications stays null when MustUseChannels is false.
        /// </summary>
        private Preference _notifications, _ringtone, _vibratePattern, _notificationLed, _bubbleColorSettings, _backgroundPicker;
        /// <summary>
        /// _ringtoneUri null means no ringtone is set, and the summary is then hidden.
        /// _vibrateOption holds an option name that VibratePattern.GetOption parses back.
        /// </summary>
        private string _ringtoneUri, _vibrateOption, _vibrateOptionCustomPattern;
        /// <summary>
        /// A stored value of 0 is replaced by
        /// BubbleGroupSettingsManager.DefaultNotificationLedColor in FetchPreferencesOptions, so
        /// this field is non-zero after the fetch.
        /// </summary>
        private int _notificationLedStore;
        /// <summary>
        /// Working copy of the group's four colours. It is handed to the bubble dialog and updated
        /// in place when the dialog finishes.
        /// </summary>
        private BubbleColors _savedBubbleColors;
        protected ListView _preferencesList;
        private PreferencesAdapter _preferencesListAdapter;
        /// <summary>
        /// Matched in OnActivityResult so that only the ringtone picker's result updates the
        /// ringtone.
        /// </summary>
        private const int IntentRingtonePicker = 999;

        /// <summary>
        /// Row model for the adapter. Rows whose CanDisable is true show a switch checked when
        /// Disabled is false, and a disabled row is dimmed and ignores taps on its body.
        /// </summary>
        private class Preference
        {
            public string Title { get; set; }
            public string Summary { get; set; }
            /// <summary>
            /// A value of 0, or one equal to
            /// BubbleGroupSettingsManager.DefaultNotificationLedColor, makes the adapter show the
            /// text Summary instead of a colour swatch.
            /// </summary>
            public int SummaryColor { get; set; }
            public bool CanDisable { get; set; }
            public bool Disabled { get; set; }
            /// <summary>
            /// Called with the row itself whenever an enabled row is tapped; the adapter calls it
            /// without a null check, so every row must set it.
            /// </summary>
            public Action<Preference> OnClick { get; set; }
            /// <summary>
            /// Called after the adapter has already flipped Disabled, so the handler reads the new
            /// state; every row with CanDisable set needs it.
            /// </summary>
            public Action<Preference> OnDisabledClick { get; set; }
            /// <summary>
            /// Filled by SetBubbleColorPreview with the group's current sent and received bubble
            /// and font colours.
            /// </summary>
            public BubbleColors PreferenceBubbleColors { get; set; }
        }

        /// <summary>
        /// Binds the fixed list of Preference rows to ConvoOptionsItem views, reusing inflated
        /// views through a PreferenceHolder stored in the view's tag.
        /// </summary>
        private class PreferencesAdapter : BaseAdapter<Preference>
        {
            private readonly Activity _context;
            private readonly List<Preference> _preferences;
            /// <summary>
            /// Used only to read the group's bubble and font colours for the bubble colour row's
            /// previews.
            /// </summary>
            private readonly BubbleGroup _group;

            public PreferencesAdapter(Activity context, List<Preference> preferences, BubbleGroup group)
            {
                _context = context;
                _preferences = preferences;
                _group = group;
            }

            /// <summary>
            /// Caches the FindViewById lookups for one row view. It derives from Java.Lang.Object
            /// so it can be stored with View.SetTag.
            /// </summary>
            private class PreferenceHolder : Java.Lang.Object
            {
                public readonly TextView Title, Subtitle, SentPreview, ReceivedPreview;
                public readonly RelativeLayout SubtitleColorContainer, Preference;
                public readonly ImageView SubtitleColor;
                public readonly SwitchCompat Switch;

                public PreferenceHolder(TextView title, TextView subtitle, RelativeLayout subtitleColorContainer, ImageView subtitleColor, RelativeLayout preference, SwitchCompat aSwitch, TextView sentPreview, TextView receivedPreview)
                {
                    Title = title;
                    Subtitle = subtitle;
                    SubtitleColorContainer = subtitleColorContainer;
                    SubtitleColor = subtitleColor;
                    Preference = preference;
                    Switch = aSwitch;
                    SentPreview = sentPreview;
                    ReceivedPreview = receivedPreview;
                }
            }

            public override bool AreAllItemsEnabled()
            {
                return base.AreAllItemsEnabled();
            }

            public override bool IsEnabled(int position)
            {
                return base.IsEnabled(position);
            }

            public override long GetItemId(int position)
            {
                //Can use the database ID here, but as long as it's not the same item twice in the
                //same GridView, a simple count would work fine too.
                return position;
            }

            public override Preference this[int position] {  get { return _preferences[position]; } }
            public override int Count { get { return _preferences.Count; } }

            /// <summary>
            /// A recycled view still carries the previous row's visibility, alpha, listeners and
            /// colours, so every branch below sets each property in both its cases rather than only
            /// the ones that differ from the layout.
            /// </summary>
            public View GetView(Preference preference, Activity context, int position, View convertView, ViewGroup parent)
            {
                View view = convertView;
                PreferenceHolder holder;
                if (view == null)
                    {
                        // Inflated without a parent; the holder is created once per new view and
                        // reused on later binds.
                        view = context.LayoutInflater.Inflate(Resource.Layout.ConvoOptionsItem, null);
                        holder = new PreferenceHolder(view.FindViewById<TextView>(Resource.Id.convoOptionsItemTextView),
                                                      view.FindViewById<TextView>(Resource.Id.convoOptionsItemSubTextView),
                                                      view.FindViewById<RelativeLayout>(Resource.Id.convoOptionsItemSubTextColorContainerView),
                                                      view.FindViewById<ImageView>(Resource.Id.convoOptionsItemSubTextColorView),
                                                      view.FindViewById<RelativeLayout>(Resource.Id.convoOptionsItemView),
                                                      view.FindViewById<SwitchCompat>(Resource.Id.convoOptionsItemSwitch),
														view.FindViewById<TextView>(Resource.Id.convoOptionsItemSendColorPreview),
														view.FindViewById<TextView>(Resource.Id.convoOptionsItemReceivedColorPreview));
                        // Stored under Resource.Id.tag_first, the same key the else branch reads
                        // back.
                        view.SetTag(Resource.Id.tag_first, holder);
                    }
                else
                {
                    holder = (PreferenceHolder)view.GetTag(Resource.Id.tag_first);
                }

                //Fill in the data.
                holder.Title.Text = preference.Title;

                // Example: the light row left at the default colour has SummaryColor equal to the
                // default and Summary null, so this branch hides both the swatch and the subtitle.
                // A chosen red light takes the else branch and shows only a red swatch.
                if (preference.SummaryColor == 0 || preference.SummaryColor == BubbleGroupSettingsManager.DefaultNotificationLedColor)
                {
                    holder.SubtitleColorContainer.Visibility = ViewStates.Gone;

                    if (preference.Summary != null)
                    {
                        holder.Subtitle.Visibility = ViewStates.Visible;
                        holder.Subtitle.Text = preference.Summary;
                    }
                    else
                    {
                        holder.Subtitle.Visibility = ViewStates.Gone;
                    }
                }
                else
                {
                    holder.Subtitle.Visibility = ViewStates.Gone;
                    holder.SubtitleColorContainer.Visibility = ViewStates.Visible;
					holder.SubtitleColor.SetBackgroundResource(Resource.Drawable.ColorPreference);
                    // The int is turned into a colour string and parsed back into a Color. SrcAtop
                    // tints the ColorPreference drawable's shape with that colour.
                    holder.SubtitleColor.Background.SetColorFilter(Color.ParseColor(Utils.ColorIntToString(preference.SummaryColor)), PorterDuff.Mode.SrcAtop);
                }

                // Set even when the switch is hidden, so a recycled view never shows a stale
                // checked state.
                holder.Switch.Checked = !preference.Disabled;
                if (preference.CanDisable)
                {
                    holder.Switch.Visibility = ViewStates.Visible;
                    // A fresh listener is attached on each bind so the switch acts on this row,
                    // not on the row the view last showed. It toggles Disabled before the callback
                    // runs.
                    holder.Switch.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                                                                                        {
                                                                                            preference.Disabled = !preference.Disabled;
                                                                                            preference.OnDisabledClick(preference);
                                                                                        }));
                }
                else
                {
                    holder.Switch.Visibility = ViewStates.Gone;
                    // Cleared so a hidden switch on a recycled view cannot fire the previous row's
                    // callback.
                    holder.Switch.SetOnClickListener(null);
                }

                if (preference.Disabled)
                {
                    // A disabled row is faded to 0.6 and its body stops taking taps; only its
                    // switch can turn it back on.
                    holder.Preference.Alpha = 0.6f;
                    holder.Preference.SetOnClickListener(null);
                }
                else
                {
                    holder.Preference.Alpha = 1;
                    holder.Preference.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                                                                                        {
                                                                                            preference.OnClick(preference);
                                                                                        }));
                }

                // The bubble colour row is recognised by comparing its title with the localised
                // string, so a title change in SetupPreferences must keep this match.
                if (preference.Title != _context.Resources.GetString(Resource.String.ConvoOptions_BubbleColor))
                {
                    holder.SentPreview.Visibility = ViewStates.Gone;
                    holder.ReceivedPreview.Visibility = ViewStates.Gone;
                }
                else
                {
                    holder.SentPreview.Visibility = ViewStates.Visible;
                    holder.ReceivedPreview.Visibility = ViewStates.Visible;
                    // Forces the swatch container visible again, because this row's SummaryColor
                    // of 0 hid it in the branch above.
                    holder.SubtitleColorContainer.Visibility = ViewStates.Visible;
					
					// The sent and received previews get their frame drawables before they are
					// tinted below.
					holder.SentPreview.SetBackgroundDrawable(context.Resources.GetDrawable(Resource.Drawable.tooltip_sent_frame_light));
					holder.ReceivedPreview.SetBackgroundDrawable(context.Resources.GetDrawable(Resource.Drawable.tooltip_frame_light));

                    // A stored colour of 0 means unset, so the preview falls back to
                    // ConvoCustomColors.DefaultBubbleColor. Multiply tints the frame drawable with
                    // the colour.
                    if (BubbleGroupSettingsManager.GetSentBubbleColor(_group) == 0)
                    {
	                    holder.SentPreview.Background.SetColorFilter(Color.ParseColor(Utils.ColorIntToString(ConvoCustomColors.DefaultBubbleColor)), PorterDuff.Mode.Multiply);
                    }
                    else
                    {
                        holder.SentPreview.Background.SetColorFilter(new Color(BubbleGroupSettingsManager.GetSentBubbleColor(_group)), PorterDuff.Mode.Multiply);
                    }

                    if (BubbleGroupSettingsManager.GetReceivedBubbleColor(_group) == 0)
                    {
	                    holder.ReceivedPreview.Background.SetColorFilter(Color.ParseColor(Utils.ColorIntToString(ConvoCustomColors.DefaultBubbleColor)), PorterDuff.Mode.Multiply);
                    }
                    else
                    {
                        holder.ReceivedPreview.Background.SetColorFilter(new Color(BubbleGroupSettingsManager.GetReceivedBubbleColor(_group)), PorterDuff.Mode.Multiply);
                    }

                    // Font colours use the same 0 fallback, to ConvoCustomColors.DefaultFontColor.
                    if (BubbleGroupSettingsManager.GetSentFontColor(_group) == 0)
                    {
                        holder.SentPreview.SetTextColor(Color.ParseColor(Utils.ColorIntToString(ConvoCustomColors.DefaultFontColor)));
                    }
                    else
                    {
                        holder.SentPreview.SetTextColor(Color.ParseColor(Utils.ColorIntToString(BubbleGroupSettingsManager.GetSentFontColor(_group))));
                    }

                    if (BubbleGroupSettingsManager.GetReceivedFontColor(_group) == 0)
                    {
                        holder.ReceivedPreview.SetTextColor(Color.ParseColor(Utils.ColorIntToString(ConvoCustomColors.DefaultFontColor)));
                    }
                    else
                    {
                        holder.ReceivedPreview.SetTextColor(Color.ParseColor(Utils.ColorIntToString(BubbleGroupSettingsManager.GetReceivedFontColor(_group))));
                    }
                }

                return view;
            }

            /// <summary>
            /// The framework entry point: it looks up the row by position and forwards to the
            /// overload with the activity held by the adapter.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                Preference preference = _preferences[position];
              
                return GetView(preference, _context, position, convertView, parent);
            }
        }
        
        /// <summary>
        /// Loads the group's notification settings into the cached fields. A null vibrate option
        /// becomes VibratePattern.NoneString, and an LED colour of 0 becomes the default LED
        /// colour, so the light row then renders with no swatch.
        /// </summary>
        protected void FetchPreferencesOptions()
        {
            _ringtoneUri = BubbleGroupSettingsManager.GetRingtone(_group);
            _vibrateOption = BubbleGroupSettingsManager.GetVibrateOption(_group) ?? VibratePattern.NoneString;
            _vibrateOptionCustomPattern = BubbleGroupSettingsManager.GetVibrateOptionCustomPattern(_group);
            var tempNotificationLed = BubbleGroupSettingsManager.GetNotificationLed(_group);
            _notificationLedStore = tempNotificationLed != 0 ? tempNotificationLed : BubbleGroupSettingsManager.DefaultNotificationLedColor;
        }

        /// <summary>
        /// Opens ExportConvoBootstrapper for this conversation, passing the group's ID under the
        /// "BubbleGroupId" extra.
        /// </summary>
        protected void OpenExportConvo()
        {
            Intent intent = new Intent(this, typeof(ExportConvoBootstrapper));
            intent.PutExtra("BubbleGroupId", _group.ID);
            StartActivity(intent);
        }

        /// <summary>
        /// A null URI gives a null summary, which the adapter turns into a hidden subtitle;
        /// otherwise the summary is the ringtone's display title.
        /// </summary>
        private void SetRingtoneSummary()
        {
            _ringtone.Summary = _ringtoneUri != null ? AndroidUtils.GetRingtoneTitle(this, Uri.Parse(_ringtoneUri)) : null;
        }

        /// <summary>
        /// NoneString leaves the summary empty. A Custom option shows its translated label followed
        /// by ": " and the stored custom pattern text; any other option shows just its translated
        /// label.
        /// </summary>
        private void SetVibratePatternSummary()
        {
            if (_vibrateOption != VibratePattern.NoneString)
            {
                if (VibratePattern.GetOption(_vibrateOption) != VibratePattern.Options.Custom)
                {
                    _vibratePattern.Summary = VibratePattern.TranslateOptions(this, VibratePattern.GetOption(_vibrateOption));
                }
                else
                {
                    _vibratePattern.Summary = VibratePattern.TranslateOptions(this, VibratePattern.GetOption(_vibrateOption)) + ": " +
                    _vibrateOptionCustomPattern;
                }
            }
            else
            {
                _vibratePattern.Summary = null;
            }
        }

        /// <summary>
        /// The light row shows its colour only as a swatch, so the text summary is always cleared
        /// and the colour goes into SummaryColor.
        /// </summary>
        private void SetNotificationLedSummary()
        {
            _notificationLed.Summary = null;
            _notificationLed.SummaryColor = _notificationLedStore;
        }

        /// <summary>
        /// Rebuilt from the group's stored colours each time they change, so it matches what the
        /// dialog just saved.
        /// </summary>
        private void SetBubbleColorPreview()
        {
            _bubbleColorSettings.PreferenceBubbleColors = new BubbleColors(BubbleGroupSettingsManager.GetSentBubbleColor(_group),
                                                    BubbleGroupSettingsManager.GetReceivedBubbleColor(_group),
                                                    BubbleGroupSettingsManager.GetSentFontColor(_group),
                                                    BubbleGroupSettingsManager.GetReceivedFontColor(_group));
        }
        
        /// <summary>
        /// Builds every row, works out the default colours and background, writes those defaults
        /// into the group where it has none of its own, picks which rows to show, and attaches the
        /// adapter. It needs FetchPreferencesOptions to have run and _group and _preferencesList to
        /// be set.
        /// </summary>
        protected void SetupPreferences()
        {
            //------------------- Notification storage channels -------------------//
            
            _channelProperties = PrilafenNotificationChannel.GetConversationChannelProperties(this, _group);

            // When channels are required, one notifications row takes the place of the ringtone,
            // vibration and light rows. Its switch starts on only if the conversation's channel
            // already exists.
            if (PrilafenNotificationChannel.MustUseChannels())
            {
                _notifications = new Preference
                                 {
                                     Title = Resources.GetString(Resource.String.ConvoOptions_Notifications),
                                     CanDisable = true,
                                     Disabled = PrilafenNotificationChannel.GetNotificationChannel(this, _channelProperties) == null,
                                     OnDisabledClick = preference =>
                                                       {
                                                           // Disabled has already been flipped by the adapter,
                                                           // so a row that is now enabled creates the channel
                                                           // from the stored properties, and a disabled row
                                                           // deletes it.
                                                           if (!preference.Disabled)
                                                           {
                                                               PrilafenNotificationChannel.CreateNotificationChannel(this, PrilafenNotificationChannel.HydrateNotificationChannel(_channelProperties));
                                                           }
                                                           else
                                                           {
                                                               PrilafenNotificationChannel.DeleteNotificationChannel(this, _channelProperties);
                                                           }

                                                           _preferencesListAdapter.NotifyDataSetChanged();
                                                       },
                                     OnClick = async preference =>
                                               {
                                                   // Tapping the enabled row opens the system settings
                                                   // for this conversation's channel.
                                                   PrilafenNotificationChannel.OpenChannelSettings(this, _channelProperties);
                                               }
                                 };
            }

            _ringtone = new Preference
            {
                Title = Resources.GetString(Resource.String.ConvoOptions_Ringtone),
                CanDisable = true,
                Disabled = BubbleGroupSettingsManager.GetRingtoneDisabled(_group),
                OnDisabledClick = preference => 
                                  {
                                      // Disabled already holds the toggled value, so it is written
                                      // straight through.
                                      BubbleGroupSettingsManager.SetRingtoneDisabled(_group, preference.Disabled);
                                      _preferencesListAdapter.NotifyDataSetChanged();
                                  },
                OnClick = preference =>
                          {
                              // Opens the system notification ringtone picker with silent and
                              // default entries. The result arrives in OnActivityResult tagged
                              // with IntentRingtonePicker.
                              var intent = new Intent(RingtoneManager.ActionRingtonePicker);
                              intent.PutExtra(RingtoneManager.ExtraRingtoneTitle, Resources.GetString(Resource.String.DialogTitle_ChatAlertRingtone));
                              intent.PutExtra(RingtoneManager.ExtraRingtoneShowSilent, true);
                              intent.PutExtra(RingtoneManager.ExtraRingtoneDefaultUri, RingtoneManager.GetDefaultUri(RingtoneType.Notification));
                              // Preselects the current ringtone, or nothing when none is stored.
                              intent.PutExtra(RingtoneManager.ExtraRingtoneExistingUri, _ringtoneUri == null ? null : Uri.Parse(_ringtoneUri));
                              intent.PutExtra(RingtoneManager.ExtraRingtoneShowDefault, true);
                              intent.PutExtra(RingtoneManager.ExtraRingtoneType, (int)RingtoneType.Notification);

                              StartActivityForResult(intent, IntentRingtonePicker);
                          }
            };

            _vibratePattern = new Preference
            {
                Title = Resources.GetString(Resource.String.ConvoOptions_VibratePattern),
                CanDisable = true,
                Disabled = BubbleGroupSettingsManager.GetVibrateOptionDisabled(_group),
                OnDisabledClick = preference =>
                                  {
                                      BubbleGroupSettingsManager.SetVibrateOptionDisabled(_group, preference.Disabled);
                                      _preferencesListAdapter.NotifyDataSetChanged();
                                  },
                OnClick = preference =>
                          {
                              // The dialog is given the current option and custom pattern. Its
                              // callback receives the chosen option as Item1 and the pattern text
                              // as Item2.
                              VibratePattern.ShowOptions(this, _vibrateOption, options =>
                                                                               {
                                                                                   // The custom pattern is saved only when Custom is
                                                                                   // picked, so choosing another option keeps the last
                                                                                   // custom pattern for next time.
                                                                                   if (options.Item1 == VibratePattern.Options.Custom)
                                                                                   {
                                                                                       _vibrateOptionCustomPattern = options.Item2;
                                                                                       BubbleGroupSettingsManager.SetVibrateOptionCustomPattern(_group, _vibrateOptionCustomPattern);
                                                                                   }
                
                                                                                   // Stored as the enum's name string, which
                                                                                   // SetVibratePatternSummary turns back into the
                                                                                   // option through VibratePattern.GetOption.
                                                                                   _vibrateOption = options.Item1.ToString();
                                                                                   BubbleGroupSettingsManager.SetVibrateOption(_group, _vibrateOption);
                                                                                   SetVibratePatternSummary();
                                                                                   _preferencesListAdapter.NotifyDataSetChanged();
                                                                                   // Called after the summary text changes so the
                                                                                   // list's height is recalculated from its rows.
                                                                                   AndroidUtils.SetListViewHeightBasedOnChildren(_preferencesList);
                                                                               }, _vibrateOptionCustomPattern);       
                          }
            };
            
            _notificationLed = new Preference
            {
                Title = Resources.GetString(Resource.String.ConvoOptions_NotificationLight),
                CanDisable = false,
                OnClick = preference =>
                          {
                              // The dialog opens with the current colour as a string. The first
                              // callback stores the picked colour; the second resets to the
                              // default LED colour. Both refresh the swatch and the list.
                              var customColorDialog = ColorDialog.Create(this, Utils.ColorIntToString(_notificationLedStore), chosenColor =>
                                                                                                                               {
                                                                                                                                   _notificationLedStore = Utils.ColorStringToInt(chosenColor);
                                                                                                                                   BubbleGroupSettingsManager.SetNotificationLed(_group, _notificationLedStore);
                                                                                                                                   SetNotificationLedSummary();
                                                                                                                                   _preferencesListAdapter.NotifyDataSetChanged();
                                                                                                                                   AndroidUtils.SetListViewHeightBasedOnChildren(_preferencesList);
                                                                                                                               }, () =>
                                                                                                                                  {
                                                                                                                                      _notificationLedStore = PrilafenServiceUserSettings.DefaultNotificationLedColor;
                                                                                                                                      BubbleGroupSettingsManager.SetNotificationLed(_group, _notificationLedStore);
                                                                                                                                      SetNotificationLedSummary();
                                                                                                                                      _preferencesListAdapter.NotifyDataSetChanged();
                                                                                                                                      AndroidUtils.SetListViewHeightBasedOnChildren(_preferencesList);
                                                                                                                                  }, true);
                              customColorDialog.Show();
                          }
            };

            // Resolves what the bubble dialog treats as default. A unified service, or a service
            // with no colours of its own, uses the app-wide colours; any other service uses its
            // own.
            BubbleColors defaultColors;

            if (_group.Service is UnifiedService || !_group.Service.UserSettings.BubbleColorsChosen)
            {
                // A sent bubble colour of 0 is taken to mean the app-wide colours are unset, so
                // all four built-in defaults are used instead.
                if (Statics.Settings.SentBubbleColor != 0)
                {
                    defaultColors = new BubbleColors(Statics.Settings.SentBubbleColor, Statics.Settings.ReceivedBubbleColor,
                                                      Statics.Settings.SentFontColor, Statics.Settings.ReceivedFontColor);
                }
                else
                {
                    defaultColors = new BubbleColors(ConvoCustomColors.DefaultBubbleColor, ConvoCustomColors.DefaultBubbleColor,
                                                              ConvoCustomColors.DefaultFontColor, ConvoCustomColors.DefaultFontColor);
                }
            }
            else
            {
                defaultColors = new BubbleColors(_group.Service.UserSettings.SentBubbleColor, _group.Service.UserSettings.ReceivedBubbleColor,
                                                 _group.Service.UserSettings.SentFontColor, _group.Service.UserSettings.ReceivedFontColor);
            }

            _bubbleColorSettings = new Preference
            {
                Title = Resources.GetString(Resource.String.ConvoOptions_BubbleColor),
                Summary = Resources.GetString(Resource.String.CustomColors_ResetButton),
                CanDisable = false,
                Disabled = false,
                OnClick = preference => 
						  {
							  // On finish, the chosen flag is set to the opposite of IsDefault.
							  // The working copy and the stored colours are updated, the preview
							  // is rebuilt, and the open conversation's adapter is scheduled for
							  // reset.
							  ConvoCustomBubbleDialog
										.NewInstance(_savedBubbleColors, defaultColors,
													 new ConvoCustomBubbleDialogOnBubbleColorsFinished(obj =>
																									   {
																										   if (obj.IsDefault)
																										   {
																											   BubbleGroupSettingsManager.SetBubbleColorsChosen(_group, false);
																										   }
																										   else
																										   {
																											   BubbleGroupSettingsManager.SetBubbleColorsChosen(_group, true);
																										   }

																										   // Updated in place so the next time the dialog opens
																										   // it starts from these colours.
																										   _savedBubbleColors.SentBubbleColor = obj.SentBubbleColor;
																										   _savedBubbleColors.ReceivedBubbleColor = obj.ReceivedBubbleColor;
																										   _savedBubbleColors.SentFontColor = obj.SentFontColor;
																										   _savedBubbleColors.ReceivedFontColor = obj.ReceivedFontColor;

																										   BubbleGroupSettingsManager.SetSentBubbleColor(_group, obj.SentBubbleColor);
																										   BubbleGroupSettingsManager.SetReceivedBubbleColor(_group, obj.ReceivedBubbleColor);
																										   BubbleGroupSettingsManager.SetSentFontColor(_group, obj.SentFontColor);
																										   BubbleGroupSettingsManager.SetReceivedFontColor(_group, obj.ReceivedFontColor);

																										   SetBubbleColorPreview();
																										   _preferencesListAdapter.NotifyDataSetChanged();
																										   Conversation.ScheduleResetAdapter();
																									   }))
										.Show(FragmentManager, "dialog");
						  }
            };

            // A group without its own colours has the resolved defaults written into it on every
            // setup, so it follows later changes to the service or app colours.
            if (!BubbleGroupSettingsManager.GetBubbleColorsChosen(_group))
            {
                BubbleGroupSettingsManager.SetSentBubbleColor(_group, defaultColors.SentBubbleColor);
                BubbleGroupSettingsManager.SetReceivedBubbleColor(_group, defaultColors.ReceivedBubbleColor);
                BubbleGroupSettingsManager.SetSentFontColor(_group, defaultColors.SentFontColor);
                BubbleGroupSettingsManager.SetReceivedFontColor(_group, defaultColors.ReceivedFontColor);
            }

            // Read back after the write above, so the working copy holds either the defaults or
            // the group's chosen colours.
            _savedBubbleColors = new BubbleColors(BubbleGroupSettingsManager.GetSentBubbleColor(_group),
                    BubbleGroupSettingsManager.GetReceivedBubbleColor(_group),
                    BubbleGroupSettingsManager.GetSentFontColor(_group),
                    BubbleGroupSettingsManager.GetReceivedFontColor(_group));
            SetBubbleColorPreview();

	        int defaultColor = 0;
	        string defaultPicture = null;

	        // The first two branches copy a default background into the group when the group has
	        // none of its own. The last two leave the group's stored background alone and only set
	        // what the dialog offers as the default.
	        if (_group.Service is UnifiedService || (!_group.Service.UserSettings.BackgroundChosen &&
	                                                 !BubbleGroupSettingsManager.GetBackgroundChosen(_group)))
	        {
		        BubbleGroupSettingsManager.SetBackgroundColor(_group, Statics.Settings.BackgroundColor);
		        BubbleGroupSettingsManager.SetBackgroundImagePath(_group, Statics.Settings.BackgroundImagePath);
		        defaultColor = Statics.Settings.BackgroundColor;
		        defaultPicture = Statics.Settings.BackgroundImagePath;
	        }
	        else if (_group.Service.UserSettings.BackgroundChosen && !BubbleGroupSettingsManager.GetBackgroundChosen(_group))
	        {
		        BubbleGroupSettingsManager.SetBackgroundColor(_group, _group.Service.UserSettings.BackgroundColor);
		        BubbleGroupSettingsManager.SetBackgroundImagePath(_group, _group.Service.UserSettings.BackgroundImagePath);
		        defaultColor = _group.Service.UserSettings.BackgroundColor;
		        defaultPicture = _group.Service.UserSettings.BackgroundImagePath;
	        }
	        else if (_group.Service.UserSettings.BackgroundChosen)
	        {
		        defaultColor = _group.Service.UserSettings.BackgroundColor;
		        defaultPicture = _group.Service.UserSettings.BackgroundImagePath;
	        }
	        else //this should never be called but just in case someone's settings are broken
	        {
		        defaultColor = Statics.Settings.BackgroundColor;
		        defaultPicture = Statics.Settings.BackgroundImagePath;
	        }

            _backgroundPicker = new Preference
            {
                Title = Resources.GetString(Resource.String.ConvoOptions_Background),
                Summary = Resources.GetString(Resource.String.CustomColors_ResetButton),
                CanDisable = false,
                Disabled = false,
                OnClick = preference =>
						  {
							  // The dialog gets the group's current image path and colour plus the
							  // defaults. A null image means a plain colour: the saved image is
							  // deleted and the path cleared. An image sets the colour to 0 and
							  // stores the path returned by SaveBackgroundImage.
							  ConvoCustomBackgroundDialog
										.NewInstance(BubbleGroupSettingsManager.GetBackgroundImagePath(_group),
													 BubbleGroupSettingsManager.GetBackgroundColor(_group), defaultPicture, 
													 defaultColor, new ConvoCustomBackgroundDialogOnBackgroundFinished((image, color, isDefault) =>
																												  {
																													  if (image == null)
																													  {
																														  GeneralSettingsManager.DeleteBackgroundImage(_group);
																														  BubbleGroupSettingsManager.SetBackgroundColor(_group, color);
																														  BubbleGroupSettingsManager.SetBackgroundImagePath(_group, null);
																													  }
																													  else
																													  {
																														  BubbleGroupSettingsManager.SetBackgroundColor(_group, 0);
																														  BubbleGroupSettingsManager.SetBackgroundImagePath(_group, GeneralSettingsManager.SaveBackgroundImage(image, _group));
																													  }
																													  // isDefault clears the group's chosen flag, so the
																													  // next setup copies the default background into the
																													  // group again.
																													  if (isDefault)
																													  {
																														  BubbleGroupSettingsManager.SetBackgroundChosen(_group, false);
																													  }
																													  else
																													  {
																														  BubbleGroupSettingsManager.SetBackgroundChosen(_group, true);
																													  }
																													  // Makes the open conversation pick up the new
																													  // background.
																													  Conversation.ScheduleResetAdapter();
																												  }))
										.Show(FragmentManager, "dialog");
						  }
            };

            // These write into the row objects, so they run only after the rows exist, and they
            // read the cached values from FetchPreferencesOptions.
            SetRingtoneSummary();
            SetVibratePatternSummary();
            SetNotificationLedSummary();

            List<Preference> preferences = new List<Preference>();
            
            // List order is display order. The ringtone, vibration and light rows are built in
            // both cases but listed only when channels are not required.
            if (PrilafenNotificationChannel.MustUseChannels())
            {
                preferences.AddRange(new[] {_notifications, _bubbleColorSettings, _backgroundPicker});
            }
            else
            {
                preferences.AddRange(new[] {_ringtone, _vibratePattern, _notificationLed, _bubbleColorSettings, 
                                            _backgroundPicker});
            }

            // The height is set after the adapter is attached, because it is calculated from the
            // adapter's rows.
            _preferencesListAdapter = new PreferencesAdapter(this, preferences, _group);

            _preferencesList.Adapter = _preferencesListAdapter;
            AndroidUtils.SetListViewHeightBasedOnChildren(_preferencesList);
            _preferencesListAdapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// PartyOptions reports the group detail screen and SoloOptions the addressable detail
        /// screen; any other subclass sends no screen name.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            if (this is PartyOptions)
            {
                AndroidAnalytics.SendScreenName(ScreenName.GroupDetail);
            }
            else if (this is SoloOptions)
            {
                AndroidAnalytics.SendScreenName(ScreenName.AddressableDetail);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // A cancelled picker or any other request leaves the stored ringtone unchanged, and
            // the base class is called in every case.
            if (resultCode == Result.Ok && requestCode == IntentRingtonePicker)
            {
                // Choosing the silent entry gives no URI, so the ringtone is stored as null and
                // its summary is hidden. The as cast also gives null if the extra is not a Uri.
                var pickedUri = data.GetParcelableExtra(RingtoneManager.ExtraRingtonePickedUri) as Uri;
                _ringtoneUri = pickedUri != null ? pickedUri.ToString() : null;
                BubbleGroupSettingsManager.SetRingtone(_group, _ringtoneUri);
                SetRingtoneSummary();
                _preferencesListAdapter.NotifyDataSetChanged();
                AndroidUtils.SetListViewHeightBasedOnChildren(_preferencesList);
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
