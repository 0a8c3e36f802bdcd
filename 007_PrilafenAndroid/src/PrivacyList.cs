using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Prilafen.Framework;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    /// <summary>
    /// The blocked addresses of one service (extra "ServiceId"), opened from the service's
    /// settings page. The framework gives a service no call to list what it blocks, so the list
    /// shows the service's blocked addresses only once such a source exists; until then it shows
    /// that nobody is blocked.
    /// </summary>
    [Activity(Label = "@string/privacy_list_title", Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class PrivacyList : AppCompatActivity
    {
        private Service _service;
        private ListView _list;
        private TextView _empty;
        private readonly List<string> _addresses = new List<string>();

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

            SetContentView(Resource.Layout.PrivacyList);
            Title = Resources.GetString(Resource.String.privacy_list_title) + " - " + _service.Information.ServiceName;
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }

            _list = FindViewById<ListView>(Resource.Id.PrivacyList);
            _empty = FindViewById<TextView>(Resource.Id.PrivacyListEmpty);
            Tips.Tip.DisplayIfNeeded(new Tips.PrivacyList(this), FindViewById(Resource.Id.TipMessage));
            Refresh();
        }

        private void Refresh()
        {
            _list.Adapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleListItem1, _addresses.ToList());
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
            return base.OnOptionsItemSelected(item);
        }
    }
}
