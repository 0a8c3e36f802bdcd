using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Prilafen.Framework.Text.Android
{
	/// <summary>
	/// Lets the user enter an MMS access point by hand: name, MMSC, proxy, port, and the network
	/// (MCC and MNC) it is for. Each setting is a row that opens a field to type it in. An "apn"
	/// extra (MmsApns' stored form) fills the rows for editing. Finishing returns Ok with the access
	/// point in the "apn" extra; leaving any other way returns the edited one as it came (the
	/// settings screen has taken it out of its list), or Canceled for a new one.
	/// </summary>
	[Activity(Label = "@string/text_settings_new_apn_activity_title", Theme = "@style/Prilafen.DarkActionBar.Light")]
	public class TextSettingsNewApnActivity : AppCompatActivity
	{
		MmsApns.MmsApn _apn;

		TextView _name;
		TextView _mmsc;
		TextView _proxy;
		TextView _port;
		TextView _mcc;
		TextView _mnc;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
				SetTheme(Resource.Style.Prilafen_DarkActionBar_Dark);
			else
				SetTheme(Resource.Style.Prilafen_DarkActionBar_Light);

			SetContentView(Resource.Layout.NewAPN);

			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			AndroidUtils.SetActionBarColorIfNotAndroidL(this, true);

			var editing = Intent.GetStringExtra("apn");
			_apn = editing != null ? MmsApns.GetApnFromCustom(editing) : new MmsApns.MmsApn { CustomApn = true };

			_name = FindViewById<TextView>(Resource.Id.NewAPNNameSetting);
			_mmsc = FindViewById<TextView>(Resource.Id.NewAPNMMSCSetting);
			_proxy = FindViewById<TextView>(Resource.Id.NewAPNProxySetting);
			_port = FindViewById<TextView>(Resource.Id.NewAPNPortSetting);
			_mcc = FindViewById<TextView>(Resource.Id.NewAPNMCCSetting);
			_mnc = FindViewById<TextView>(Resource.Id.NewAPNMNCSetting);

			Hook(Resource.Id.NewAPNNameClick, Resource.String.text_settings_new_apn_name, false, () => _apn.Carrier, x => _apn.Carrier = x);
			Hook(Resource.Id.NewAPNMMSCClick, Resource.String.text_settings_new_apn_mmsc, false, () => _apn.Mmsc, x => _apn.Mmsc = x);
			Hook(Resource.Id.NewAPNProxyClick, Resource.String.text_settings_new_apn_proxy, false, () => _apn.MmsProxy, x => _apn.MmsProxy = x);
			Hook(Resource.Id.NewAPNPortClick, Resource.String.text_settings_new_apn_port, true,
				() => _apn.MmsPort == 0 ? null : _apn.MmsPort.ToString(), x => _apn.MmsPort = ParseNumber(x) ?? 0);
			Hook(Resource.Id.NewAPNMCCClick, Resource.String.text_settings_new_apn_mcc, true,
				() => _apn.Mcc == null ? null : _apn.Mcc.ToString(), x => _apn.Mcc = ParseNumber(x));
			Hook(Resource.Id.NewAPNMNCClick, Resource.String.text_settings_new_apn_mnc, true,
				() => _apn.Mnc == null ? null : _apn.Mnc.ToString(), x => _apn.Mnc = ParseNumber(x));

			Refresh();

			if (editing != null)
				SetResult(Result.Ok, new Intent().PutExtra("apn", editing));
			else
				SetResult(Result.Canceled);
		}

		static int? ParseNumber(string text)
		{
			int number;
			return Int32.TryParse(text, out number) && number >= 0 ? number : (int?)null;
		}

		/// <summary>
		/// A click on the row asks for the setting in a dialog; an empty entry clears it.
		/// </summary>
		void Hook(int rowId, int titleId, bool number, Func<string> get, Action<string> set)
		{
			FindViewById<View>(rowId).Click += (sender, e) =>
			{
				var input = new EditText(this);
				input.Text = get();
				if (number)
					input.InputType = InputTypes.ClassNumber;

				var alert = new AlertDialog.Builder(this);
				alert.SetTitle(titleId);
				alert.SetView(input);
				alert.SetPositiveButton(Resource.String.prilafen_ok, (sender2, e2) =>
				{
					var text = input.Text == null ? null : input.Text.Trim();
					set(String.IsNullOrEmpty(text) ? null : text);
					Refresh();
				});
				alert.SetNegativeButton(Resource.String.prilafen_no, (sender2, e2) =>
				{
				});
				alert.Show();
			};
		}

		void Refresh()
		{
			Show(_name, _apn.Carrier);
			Show(_mmsc, _apn.Mmsc);
			Show(_proxy, _apn.MmsProxy);
			Show(_port, _apn.MmsPort == 0 ? null : _apn.MmsPort.ToString());
			Show(_mcc, _apn.Mcc == null ? null : _apn.Mcc.ToString());
			Show(_mnc, _apn.Mnc == null ? null : _apn.Mnc.ToString());
		}

		void Show(TextView view, string value)
		{
			if (String.IsNullOrEmpty(value))
				view.SetText(Resource.String.text_settings_new_apn_not_set);
			else
				view.Text = value;
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.TextSettingsNewApnActivityMenu, menu);

			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == global::Android.Resource.Id.Home)
				Finish();
			else if (item.ItemId == Resource.Id.TextSettingsNewApnActivityMenuFinish)
				Complete();

			return true;
		}

		/// <summary>
		/// An access point needs a name and an MMSC.
		/// </summary>
		void Complete()
		{
			if (String.IsNullOrWhiteSpace(_apn.Carrier))
			{
				Toast.MakeText(this, Resource.String.text_settings_new_apn_no_empty_name, ToastLength.Long).Show();
				return;
			}

			if (String.IsNullOrWhiteSpace(_apn.Mmsc))
			{
				Toast.MakeText(this, Resource.String.text_settings_new_apn_no_empty_mmsc, ToastLength.Long).Show();
				return;
			}

			var result = new Intent();
			result.PutExtra("apn", MmsApns.GetCustomFromApn(_apn));
			SetResult(Result.Ok, result);
			Finish();
		}
	}
}
