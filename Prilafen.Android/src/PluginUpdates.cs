/*
 * Warning toast offering plugin updates, plus a static ManualCheck run from a user action. Check
 * is polled: it returns false until the platform is initialized and it has been called five times,
 * and while a snooze timestamp stored in PluginUpdates.txt lies in the future. Past those gates it
 * starts a background lookup that stores its answer in _result and asks the activity to recheck
 * its toasts, so later Check calls return that stored answer. Action opens a menu to update now,
 * snooze for a day or a week by writing a new timestamp, or view changelogs.
 */
using System;
using Android.App;
using Context = Android.Content.Context;
using Prilafen.Framework.Text.Android;
using Android.Content;
using Prilafen.Framework;
using Android.Views;
using System.IO;
using Prilafen.Android.Common;
using Android.Widget;
using System.Threading.Tasks;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Android.Support.V7.App;
using PluginChangelog = Prilafen.Android.Dialogs.Changelog;

namespace Prilafen.Android
{
	public class PluginUpdates : IWarningToast
	{
		readonly Prilafen _prilafen;
		readonly string _tag;

		/// <summary>
		/// Null until a background lookup succeeds; then Check returns it without further work.
		/// </summary>
		bool? _result;
		/// <summary>
		/// Counts Check calls so the first four return false.
		/// </summary>
		int _counter;
		View _view;
		List<Tuple<string, string, string, string>> _changelogInformation;

		public PluginUpdates (Prilafen prilafen)
		{
			_prilafen = prilafen;
			// Random per instance; GetView stores it on the view so the view can be matched to
			// this toast.
			_tag = Guid.NewGuid ().ToString ();
		}

		static string GetLocation ()
		{
			return Path.Combine (Platform.GetSettingsPath (), "PluginUpdates.txt");
		}

		public static async void ManualCheck (Activity activity)
		{
			ProgressDialog dialog;
			if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes) {
				dialog = new ProgressDialog (activity, Resource.Style.Prilafen_Dialog_Dark);
			} else {
				dialog = new ProgressDialog (activity, Resource.Style.Prilafen_Dialog_Light);
			}
			dialog.SetMessage (activity.Resources.GetString (Resource.String.PluginUpdates_Checking));
			dialog.Show ();

			bool hasUpdates = false;
			try {
				var updates = await Plugin.FindUpdateablePlugins (activity);
				// Any exception leaves hasUpdates false, shown to the user as no updates.
				hasUpdates = updates.Any ();
			} catch {
			} finally {
				dialog.Dismiss ();
			}

			if (hasUpdates) {
				var alert = new global::Android.Support.V7.App.AlertDialog.Builder (activity);
				alert.SetMessage (Resource.String.PluginUpdates_HasUpdate);
				alert.SetPositiveButton (Resource.String.PluginUpdates_UpdateNow, delegate (object sender, DialogClickEventArgs e) {
					// Deletes the snooze file so the toast is not held back by an earlier snooze.
					File.Delete (GetLocation ());
					PluginUpdater.NeedsUpdating = true;
					PluginUpdater.Update (activity, true);
				});
				alert.SetNegativeButton (Resource.String.PluginUpdates_Tomorrow, delegate (object sender, DialogClickEventArgs e) {

				});
				alert.Show ();
			} else {
				Toast.MakeText (activity, Resource.String.PluginUpdates_NoUpdatesAvailable, ToastLength.Long).Show ();
			}
		}

		public bool Check ()
		{
			if (!Common.AndroidPlatform.Initialized) {
				return false;
			}

			if (_result.HasValue) {
				return _result.Value;
			}

			// Pre-increment: calls 1 to 4 return false, the fifth goes on.
			if (++_counter < 5) {
				return false;
			}

			var location = GetLocation ();

			try {
				if (File.Exists (location)) {
					// The file holds a Unix timestamp as UTF-8 text; unreadable or unparsable
					// content lands in the catch, which deletes the file and goes on as if no
					// snooze were set.
					var futureTimestamp = long.Parse (Encoding.UTF8.GetString (File.ReadAllBytes (location)));
					if (Time.GetNowUnixTimestamp () < futureTimestamp) {
						return false;
					}
				}
			} catch {
				File.Delete (location);
			}

			// StartNew with an async lambda is not awaited, so Check returns false now and the
			// answer reaches the UI later through CheckWarningToasts.
			Task.Factory.StartNew (async () => {
				try {
					_changelogInformation = await Plugin.FindUpdateablePluginsChangelogInformation (_prilafen);
					_result = _changelogInformation.Any ();

					try {
						// CheckWarningToasts is marshalled to the UI thread; failures there are
						// swallowed.
						_prilafen.RunOnUiThread (() => {
							_prilafen.CheckWarningToasts ();
						});
					} catch {
					}
				} catch (Exception ex) {
					// _result stays null, so the next Check call past the counter starts another
					// lookup.
					Utils.DebugPrint ("Failed to find updateable plugins: " + ex);
				}
			});

			return false;
		}

		public bool DoAsyncCheck {
			get {
				return false;
			}
		}

		public int Priority {
			get {
				return 1001;
			}
		}

		public string Color {
			get {
				return _prilafen.Resources.GetString (Resource.Color.warning_toast_background);
			}
		}

		public string Tag {
			get {
				return _tag;
			}
		}

		public void Action (View anchor)
		{
			Action<bool> delay = delegate (bool tomorrow) {
				var timestamp = Time.GetNowUnixTimestamp ();
				if (tomorrow) {
					// 86400 seconds is one day; the other branch adds 604800, seven days.
					timestamp += 86400;
				} else {
					timestamp += 86400 * 7;
				}
				File.WriteAllBytes (GetLocation (), Encoding.UTF8.GetBytes (timestamp.ToString ()));
				_prilafen.CheckWarningToasts ();
			};

			var popup = new PopupMenu (_prilafen, anchor);
			popup.Menu.Add (0, 0, 0, Resource.String.Menu_Update_Now);
			popup.Menu.Add (0, 1, 0, Resource.String.PluginUpdates_Tomorrow);
			popup.Menu.Add (0, 2, 0, Resource.String.PluginUpdates_NextWeek);
			// The changelog entry appears only after a lookup has produced changelog data.
			if (_changelogInformation != null) {
				popup.Menu.Add (0, 3, 0, Resource.String.View_Changelog);
			}
			popup.MenuItemClick += (sender, e) => {
				switch (e.Item.ItemId) {
				case 0:
					PluginUpdater.NeedsUpdating = true;
					PluginUpdater.Update (_prilafen, true);
					break;
				case 1:
					delay (true);
					break;
				case 2:
					delay (false);
					break;
				case 3:
					var changelogItems = _changelogInformation.Select (x => {
						var item = new PluginChangelog.Item ();
						// Tuple fields as used: Item1 base URL, Item2 name, Item3 current version,
						// Item4 future version; the URL gets a random rnd value, the target
						// version and an alpha flag from Plugin.Production.
						item.Url = x.Item1 + "?rnd=" + Guid.NewGuid () + "&version=" + x.Item4 + "&alpha=" + (Plugin.Production ? "false" : "true");
						item.Name = x.Item2;
						// A non-numeric version string makes int.Parse throw here.
						item.CurrentVersion = int.Parse (x.Item3);
						item.FutureVersion = int.Parse (x.Item4);
						return item;
					}).ToArray ();

					PluginChangelog.Show (_prilafen, changelogItems);
					break;
				}
			};
			popup.Show ();
		}

		public int ActionIcon {
			get {
				return global::Prilafen.Framework.Text.Android.Resource.Drawable.DownloadWhite;
			}
		}

		public bool SupportsAction {
			get {
				return true;
			}
		}

		public void Update ()
		{
			// Do Nothing
		}

		public View GetView ()
		{
			// The view is inflated once and reused on later calls.
			if (_view != null) {
				return _view;
			}

			_view = _prilafen.LayoutInflater.Inflate (Resource.Layout.WarningToast, null);
			_view.SetTag (Resource.Id.CustomView_Tag, _tag);
			return _view;
		}

		public void Destroy ()
		{
		}
	}
}
