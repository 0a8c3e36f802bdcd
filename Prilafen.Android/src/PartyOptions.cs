using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilafen.Framework;

namespace Prilafen.Android
{
    /// <summary>
    /// Details of a party: its title, its participants and the per-chat options of ConvoOptions,
    /// plus the service's own party settings when the service offers them. The party comes from
    /// PartyOptionsArgs.
    /// </summary>
    [Activity(Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class PartyOptions : ConvoOptions
    {
        /// <summary>
        /// Request code of the party settings screen (PartyOptionsSettingsBootstrapper).
        /// </summary>
        private const int IntentPartyOptionsSettings = 998;

        private TextView _name, _participantsCount;
        private ListView _participantsList;
        private List<PrilafenParticipant> _participants = new List<PrilafenParticipant>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            _group = PartyOptionsArgs.Group;
            // Started without a group (e.g. recreated after the process died), there is nothing
            // to show.
            if (_group == null)
            {
                Finish();
                return;
            }

            SetContentView(Resource.Layout.PartyOptions);
            Title = Resources.GetString(Resource.String.party_options_title);
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }

            _name = FindViewById<TextView>(Resource.Id.PartyOptionsNameText);
            _participantsCount = FindViewById<TextView>(Resource.Id.PartyOptionsNameParticipantsText);
            _participantsList = FindViewById<ListView>(Resource.Id.PartyOptionsParticipantsList);
            _preferencesList = FindViewById<ListView>(Resource.Id.PartyOptionsPreferencesList);

            _participantsList.ItemClick += (sender, e) =>
            {
                if (e.Position < 0 || e.Position >= _participants.Count)
                    return;
                var dialog = UserInformation.CreateDialog(this, _group.Service, _participants[e.Position]);
                if (dialog != null)
                {
                    dialog.Show();
                }
            };

            LoadParty();

            FetchPreferencesOptions();
            SetupPreferences();
        }

        /// <summary>
        /// Shows the title and the participants the group holds, then asks a running service for
        /// the current participants.
        /// </summary>
        private void LoadParty()
        {
            _name.Text = _group.Title;
            ShowParticipants(_group.Participants);

            if (_group.Service != null && ServiceManager.IsRunning(_group.Service))
            {
                _group.Service.GetBubbleGroupPartyParticipants(_group, participants =>
                {
                    if (participants == null)
                        return;
                    RunOnUiThread(() => ShowParticipants(participants.ToList()));
                });
            }
        }

        private void ShowParticipants(List<PrilafenParticipant> participants)
        {
            _participants = participants ?? new List<PrilafenParticipant>();
            _participantsCount.Text = Resources.GetString(Resource.String.party_options_participant_count, _participants.Count);
            var names = _participants.Select(x => string.IsNullOrWhiteSpace(x.Name) ? x.Address : x.Name).ToList();
            _participantsList.Adapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleListItem1, names);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.PartyOptionsMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            if (_group != null)
            {
                var mute = menu.FindItem(Resource.Id.PartyOptionsMenuMuteNotifications);
                if (mute != null)
                {
                    mute.SetTitle(Resources.GetString(BubbleGroupSettingsManager.GetMute(_group) ? Resource.String.prilafen_unmute_notifications : Resource.String.prilafen_mute_notifications));
                }
                // The settings entry is offered only by services that have party settings.
                var settings = menu.FindItem(Resource.Id.PartyOptionsSettings);
                if (settings != null)
                {
                    settings.SetVisible(_group.Service is IPartyOptionsSettings);
                }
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
            if (item.ItemId == Resource.Id.PartyOptionsMenuMuteNotifications)
            {
                var muted = !BubbleGroupSettingsManager.GetMute(_group);
                BubbleGroupSettingsManager.SetMute(_group, muted);
                Toast.MakeText(this, muted ? Resource.String.muted : Resource.String.unmuted, ToastLength.Short).Show();
                InvalidateOptionsMenu();
                return true;
            }
            if (item.ItemId == Resource.Id.PartyOptionsSettings)
            {
                var intent = new Intent(this, typeof(PartyOptionsSettingsBootstrapper));
                intent.PutExtra("ServiceId", _group.Service.Guid);
                intent.PutExtra("BubbleGroupId", _group.ID);
                StartActivityForResult(intent, IntentPartyOptionsSettings);
                return true;
            }
            if (item.ItemId == Resource.Id.PartyOptionsMenuExportConvo)
            {
                OpenExportConvo();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // The settings screen reports whether the party changed (reload) or is gone from this
            // screen's point of view, e.g. converted to an extended party (exit).
            if (requestCode == IntentPartyOptionsSettings && resultCode == Result.Ok && data != null)
            {
                if (data.GetBooleanExtra("ExitPartyOptions", false))
                {
                    Finish();
                    return;
                }
                if (data.GetBooleanExtra("ReloadRequired", false))
                {
                    LoadParty();
                }
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
