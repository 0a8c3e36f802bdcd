using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Prilafen.Framework;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    /// <summary>
    /// The blocked addresses of one service (extra "ServiceId", an IPrivacyList), opened from
    /// the service's settings page. Add blocks an address typed in; a tap on one offers to
    /// remove it.
    /// </summary>
    [Activity(Label = "@string/privacy_list_title", Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class PrivacyList : AppCompatActivity
    {
        private Service _service;
        private IPrivacyList _privacyList;
        private ListView _list;
        private TextView _empty;
        private List<string> _addresses = new List<string>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            _service = Intent.Extras == null ? null : ServiceManager.Get<Service>(Intent.GetStringExtra("ServiceId"));
            // The list belongs to a service; without one there is nothing to show.
            if (_service == null)
            {
                Finish();
                return;
            }
            _privacyList = _service as IPrivacyList;

            SetContentView(Resource.Layout.PrivacyList);
            Title = Resources.GetString(Resource.String.privacy_list_title) + " - " + _service.Information.ServiceName;
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }

            _list = FindViewById<ListView>(Resource.Id.PrivacyList);
            _empty = FindViewById<TextView>(Resource.Id.PrivacyNoBans);
            _list.ItemClick += (sender, e) => ConfirmRemove(_addresses[e.Position]);
            Tips.Tip.DisplayIfNeeded(new Tips.PrivacyList(this), FindViewById(Resource.Id.TipMessage));
            Refresh();
        }

        private void Refresh()
        {
            _addresses = _privacyList == null ? new List<string>() : _privacyList.GetPrivacyList();
            _list.Adapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleListItem1, _addresses);
            _empty.Visibility = _addresses.Any() ? ViewStates.Gone : ViewStates.Visible;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.PrivacyListMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            if (item.ItemId == Resource.Id.PrivacyListMenuRefresh)
            {
                Refresh();
                return true;
            }
            if (item.ItemId == Resource.Id.PrivacyListMenuAdd)
            {
                AskAddress();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void AskAddress()
        {
            if (_privacyList == null)
            {
                return;
            }
            var input = new EditText(this) { InputType = InputTypes.ClassPhone };
            new global::Android.Support.V7.App.AlertDialog.Builder(this)
                .SetTitle(Resource.String.prilafen_add_contact)
                .SetView(input)
                .SetPositiveButton(Resource.String.ok, (sender, e) =>
                {
                    var address = input.Text.Trim();
                    if (address.Length == 0)
                    {
                        return;
                    }
                    if (!_privacyList.AddToPrivacyList(address))
                    {
                        Toast.MakeText(this, Resource.String.privacy_list_contact_already_banned, ToastLength.Short).Show();
                    }
                    Refresh();
                })
                .SetNegativeButton(Resource.String.Cancel, (sender, e) => { })
                .Show();
        }

        private void ConfirmRemove(string address)
        {
            new global::Android.Support.V7.App.AlertDialog.Builder(this)
                .SetTitle(address)
                .SetPositiveButton(Resource.String.prilafen_remove, (sender, e) =>
                {
                    _privacyList.RemoveFromPrivacyList(address);
                    Refresh();
                })
                .SetNegativeButton(Resource.String.Cancel, (sender, e) => { })
                .Show();
        }
    }
}
