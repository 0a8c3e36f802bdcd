using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    /// <summary>
    /// "Personalize" for one service (extra "guid"): its colour, the bubble colours and the
    /// background its conversations start from, and from Android O its notification channel.
    /// Every change is written into the service's UserSettings and announced through
    /// ServiceEvents.ServiceUserSettingsChanged.
    /// </summary>
    [Activity(Label = "@string/service_user_settings_title", Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class ServiceUserSettings : AppCompatActivity
    {
        private const int RowServiceColor = 0;
        private const int RowBubbleColors = 1;
        private const int RowBackground = 2;
        private const int RowNotifications = 3;

        private Service _service;
        private ListView _list;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            _service = Intent.Extras == null ? null : ServiceManager.Get<Service>(Intent.GetStringExtra("guid"));
            // An unknown service has no settings to personalize.
            if (_service == null || _service.UserSettings == null)
            {
                Finish();
                return;
            }

            SetContentView(Resource.Layout.ServiceUserSettings);
            Title = _service.Information.ServiceName;
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }

            _list = FindViewById<ListView>(Resource.Id.ServiceUserSettingsList);
            var rows = new List<string>
            {
                Resources.GetString(Resource.String.service_user_settings_service_color),
                Resources.GetString(Resource.String.service_user_settings_bubble_colors),
                Resources.GetString(Resource.String.service_user_settings_service_background),
            };
            if (PrilafenNotificationChannel.MustUseChannels())
                rows.Add(Resources.GetString(Resource.String.service_user_settings_notification_customize_enable_title));
            _list.Adapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleListItem1, rows);
            _list.ItemClick += (sender, e) =>
            {
                switch (e.Position)
                {
                    case RowServiceColor:
                        ChooseServiceColor();
                        break;
                    case RowBubbleColors:
                        ChooseBubbleColors();
                        break;
                    case RowBackground:
                        ChooseBackground();
                        break;
                    // The service's channel, which its conversations without one of their own use.
                    case RowNotifications:
                        PrilafenNotificationChannel.OpenChannelSettings(this,
                            PrilafenNotificationChannel.GetServiceChannelProperties(this, _service.Information.ServiceName));
                        break;
                }
            };
        }

        private PrilafenServiceUserSettings UserSettings
        {
            get { return _service.UserSettings; }
        }

        private void Changed()
        {
            ServiceEvents.RaiseServiceUserSettingsChanged(_service);
            Conversation.ScheduleResetAdapter();
        }

        private void ChooseServiceColor()
        {
            ColorDialog.Create(this, Utils.ColorIntToString(UserSettings.ServiceColor), color =>
            {
                UserSettings.ServiceColor = Utils.ColorStringToInt(color);
                Changed();
            }, () =>
            {
                // The service colour has no default of its own to go back to, so Default keeps it.
            }, false).Show();
        }

        private void ChooseBubbleColors()
        {
            // Without colours of its own the service starts from the global choice, or from the
            // built-in defaults when there is none, as ConvoOptions does for a conversation.
            BubbleColors defaults = Framework.Statics.Settings.SentBubbleColor != 0
                ? new BubbleColors(Framework.Statics.Settings.SentBubbleColor, Framework.Statics.Settings.ReceivedBubbleColor, Framework.Statics.Settings.SentFontColor, Framework.Statics.Settings.ReceivedFontColor)
                : new BubbleColors(ConvoCustomColors.DefaultBubbleColor, ConvoCustomColors.DefaultBubbleColor, ConvoCustomColors.DefaultFontColor, ConvoCustomColors.DefaultFontColor);
            BubbleColors current = UserSettings.BubbleColorsChosen
                ? new BubbleColors(UserSettings.SentBubbleColor, UserSettings.ReceivedBubbleColor, UserSettings.SentFontColor, UserSettings.ReceivedFontColor)
                : new BubbleColors(defaults.SentBubbleColor, defaults.ReceivedBubbleColor, defaults.SentFontColor, defaults.ReceivedFontColor);

            ConvoCustomBubbleDialog.NewInstance(current, defaults, new ConvoCustomBubbleDialogOnBubbleColorsFinished(colors =>
            {
                UserSettings.BubbleColorsChosen = !colors.IsDefault;
                UserSettings.SentBubbleColor = colors.SentBubbleColor;
                UserSettings.ReceivedBubbleColor = colors.ReceivedBubbleColor;
                UserSettings.SentFontColor = colors.SentFontColor;
                UserSettings.ReceivedFontColor = colors.ReceivedFontColor;
                Changed();
            })).Show(FragmentManager, "dialog");
        }

        private void ChooseBackground()
        {
            var currentPicture = UserSettings.BackgroundChosen ? UserSettings.BackgroundImagePath : Framework.Statics.Settings.BackgroundImagePath;
            var currentColor = UserSettings.BackgroundChosen ? UserSettings.BackgroundColor : Framework.Statics.Settings.BackgroundColor;

            ConvoCustomBackgroundDialog.NewInstance(currentPicture, currentColor, Framework.Statics.Settings.BackgroundImagePath, Framework.Statics.Settings.BackgroundColor,
                new ConvoCustomBackgroundDialogOnBackgroundFinished((image, color, isDefault) =>
                {
                    // A colour and a picture are exclusive, as for a conversation's background; a
                    // colour deletes the saved picture.
                    if (image == null)
                    {
                        GeneralSettingsManager.DeleteServiceBackgroundImage(_service);
                        UserSettings.BackgroundColor = color;
                        UserSettings.BackgroundImagePath = null;
                    }
                    else
                    {
                        UserSettings.BackgroundColor = 0;
                        UserSettings.BackgroundImagePath = GeneralSettingsManager.SaveServiceBackgroundImage(image, _service);
                    }
                    UserSettings.BackgroundChosen = !isDefault;
                    Changed();
                })).Show(FragmentManager, "dialog");
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.ServiceUserSettingsMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            if (item.ItemId == Resource.Id.ServiceUserSettingsRevert)
            {
                // Revert drops the bubble and background choices; the service keeps its colour,
                // which has no other default to go back to.
                var serviceColor = UserSettings.ServiceColor;
                _service.UserSettings = new PrilafenServiceUserSettings { ServiceColor = serviceColor };
                Changed();
                Toast.MakeText(this, Resource.String.service_user_settings_reverted, ToastLength.Short).Show();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
