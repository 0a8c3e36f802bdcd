using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;

namespace Prilafen.Android
{
    /// <summary>
    /// Details of a one-to-one conversation: who it is with, and the per-chat options of
    /// ConvoOptions. The conversation comes from SoloOptionsArgs.
    /// </summary>
    [Activity(Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class SoloOptions : ConvoOptions
    {
        private TextView _name, _address;

        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            _group = SoloOptionsArgs.Group;
            // Started without a group (e.g. recreated after the process died), there is nothing
            // to show.
            if (_group == null)
            {
                Finish();
                return;
            }

            SetContentView(Resource.Layout.SoloOptions);
            Title = Resources.GetString(Resource.String.solo_options_title);
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }

            _name = FindViewById<TextView>(Resource.Id.SoloOptionsName);
            _address = FindViewById<TextView>(Resource.Id.SoloOptionsAddress);
            _preferencesList = FindViewById<ListView>(Resource.Id.SoloOptionsPreferencesList);

            // A unified chat is shown as its primary one.
            var shown = BubbleGroupManager.GetPrimary(_group);
            _name.Text = shown.Title;
            _address.Text = shown.LegibleId ?? shown.Address;
            // The name opens the contact's information (or the merged contacts of a unified chat).
            _name.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
            {
                var unified = _group as UnifiedBubbleGroup;
                var dialog = unified != null
                    ? UserInformation.CreateDialog(this, unified)
                    : UserInformation.CreateDialog(this, _group);
                if (dialog != null)
                {
                    dialog.Show();
                }
            }));

            FetchPreferencesOptions();
            SetupPreferences();

            // The chat's pictures show in a strip that opens its gallery; without any it is hidden.
            var gallery = FindViewById<ConversationGalleryPreview>(Resource.Id.SoloOptionsGallery);
            gallery.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
            {
                var intent = new Intent(this, typeof(ConversationGallery));
                intent.PutExtra("BubbleGroupId", _group.ID);
                StartActivity(intent);
            }));
            gallery.Visibility = await gallery.LoadPreviews(_group) ? ViewStates.Visible : ViewStates.Gone;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.SoloOptionsMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            var mute = menu.FindItem(Resource.Id.SoloOptionsMenuMuteNotifications);
            if (mute != null && _group != null)
            {
                mute.SetTitle(Resources.GetString(BubbleGroupSettingsManager.GetMute(_group) ? Resource.String.prilafen_unmute_notifications : Resource.String.prilafen_mute_notifications));
            }
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            if (item.ItemId == Resource.Id.SoloOptionsMenuMuteNotifications)
            {
                var muted = !BubbleGroupSettingsManager.GetMute(_group);
                BubbleGroupSettingsManager.SetMute(_group, muted);
                Toast.MakeText(this, muted ? Resource.String.muted : Resource.String.unmuted, ToastLength.Short).Show();
                InvalidateOptionsMenu();
                return true;
            }
            if (item.ItemId == Resource.Id.SoloOptionsMenuExportConvo)
            {
                OpenExportConvo();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
