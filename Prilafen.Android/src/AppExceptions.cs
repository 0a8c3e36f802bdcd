/*
 * For each entry in a fixed list, shows at most one dialog per check that can open a particular
 * system activity, unless a saved preference flag says to skip it. The flag lives in a per-entry
 * preferences file. It is read with a default of false and written by the dialog's "do not show
 * again" checkbox. If the target activity cannot be resolved, the flag is set to true instead. The
 * positive button launches the activity with an "am start" shell command on a background thread,
 * and every error from that launch is swallowed.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Prilafen.Framework;
using Java.Lang;
using Process = Android.OS.Process;

namespace Prilafen.Android
{
	public static class AppExceptions
    {
		/// <summary>
		/// Entries are checked in list order, and each resolvable, unskipped entry shows its own
		/// dialog without waiting for the others. The context therefore has to be one that can show
		/// dialogs.
		/// </summary>
		public static void Check(Context c)
		{
			foreach (AppException exception in _exceptions)
			{
				Check(exception, c);
			}
		}

		private static void Check(AppException exception, Context c)
		{
			// Item1 names the preferences file and Item2 the boolean key inside it. Because a
			// missing key reads as false, a fresh install shows the dialog.
			var check = c.GetSharedPreferences(exception.SharedPreferences.Item1, FileCreationMode.Private);
			var saveIfSkip = exception.SharedPreferences.Item2;

			if (!check.GetBoolean(saveIfSkip, false))
			{
				// One editor is created per check and captured by the checkbox listener, so every
				// toggle writes through the same editor.
				var editor = check.Edit();

				var intent = new Intent();
				intent.SetClassName(exception.ClassName.Item1, exception.ClassName.Item2);

				// Resolving with MatchDefaultOnly keeps the dialog from offering a button that
				// could open nothing. When nothing resolves, the else branch stores true so later
				// checks skip this entry for good.
				if (IsCallable(c, intent))
				{
					// Workaround to add a view to our dialog :).
                    var customView = global::Android.Views.View.Inflate(c, Resource.Layout.do_not_show_again_view, null);
					var customCheckbox = (CheckBox)customView.FindViewById(Resource.Id.do_not_show_again);

					customCheckbox.SetText(Resource.String.do_not_show_again);
					// Ticking stores true and unticking stores false immediately with Apply,
					// whichever button later closes the dialog, so the choice persists even if the
					// dialog is just dismissed.
					customCheckbox.SetOnCheckedChangeListener(
						new OnClick(isChecked =>
						{
							editor.PutBoolean(saveIfSkip, isChecked);
							editor.Apply();
						})
					);

					new global::Android.Support.V7.App.AlertDialog.Builder(c)
						.SetTitle(exception.MessageTitleResource)
						.SetMessage(c.GetString(exception.MessageResource).Replace("[name]", c.GetString(Resource.String.app_name)))
						.SetView(customView)
						.SetPositiveButton(exception.PositiveButtonResource,
							(sender, time) =>
							{
								// Opening the activity does not set the flag, so the dialog
								// returns on the next check unless the box was ticked; "later"
								// likewise leaves the flag untouched.
								OpenActivity(c, exception);
							})
						.SetNegativeButton(Resource.String.dialog_later, (sender, time) =>
						 {
						 })
						.Show();
					// Workaround end.
				}
				else
				{
					editor.PutBoolean(saveIfSkip, true);
					editor.Apply();
				}
			}
		}

		/// <summary>
		/// One target: the preferences file and key, the package and class used for the
		/// resolvability test, the string resources for the dialog, and ActivityName in the
		/// package/.Class form passed to "am start -n".
		/// </summary>
		private class AppException
		{
            public Tuple<string, string> SharedPreferences { get; set; }
            public Tuple<string, string> ClassName { get; set; }
            public int MessageTitleResource { get; set; }
			public int MessageResource { get; set; }
			public int PositiveButtonResource { get; set; }
			public string ActivityName { get; set; }
		}

        /// <summary>
        /// Each entry uses its own preferences file and key, so skipping one entry never affects
        /// the other.
        /// </summary>
        private static readonly List<AppException> _exceptions = new List<AppException>
        {
            new AppException
            {
                SharedPreferences = new Tuple<string, string>("ProtectedApps", "skipProtectedAppsMessage"),
                ClassName = new Tuple<string, string>("com.huawei.systemmanager", "com.huawei.systemmanager.optimize.process.ProtectActivity"),
                MessageTitleResource = Resource.String.protected_apps_title,
                MessageResource = Resource.String.protected_apps_message,
                PositiveButtonResource = Resource.String.protected_apps_add,
                ActivityName = "com.huawei.systemmanager/.optimize.process.ProtectActivity"
            },

            new AppException
            {
                SharedPreferences = new Tuple<string, string>("HighPowerUsageApps", "skipHighPowerUsageApps"),
                ClassName = new Tuple<string, string>("com.oneplus.security", "com.oneplus.security.highpowerapp.view.HighPowerAppActivity"),
                MessageTitleResource = Resource.String.high_power_apps_title,
                MessageResource = Resource.String.high_power_apps_message,
                PositiveButtonResource = Resource.String.high_power_apps_add,
                ActivityName = "com.oneplus.security/.highpowerapp.view.HighPowerAppActivity"
            }
        };

		private static bool IsCallable(Context c, Intent intent)
		{
			// A count above zero means at least one activity matches the explicit package and
			// class name.
			return c.PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly).Count > 0;
		}

		private static void OpenActivity(Context c, AppException exception)
		{
			try
			{
                var name = exception.ActivityName;
                // Produces for example "am start -n pkg/.Class --user 10" for an app uid of
                // 1010123, since 1010123 / 100000 is 10 under integer division.
                var command = "am start -n " + name;

                // From API 17 the command gets the current user's id so the activity starts
                // for this profile rather than the default user.
                if ((int)Build.VERSION.SdkInt >= 17)
                {
                    command += " --user " + (Process.MyUid() / 100000);
                }

                // Exec returns once the process is started. Waiting for it and destroying it
                // happen on a pool thread so the caller is not blocked, and the outer catch makes
                // a failed start silent to the user.
                var process = Runtime.GetRuntime().Exec(command);
                System.Threading.Tasks.Task.Run(() =>
                {
                    try
                    {
                        process.WaitFor();
                    }
                    catch (System.Exception)
                    {
                        // Ignored.
                    }
                    finally
                    {
                        process.Destroy();
                    }
                });
			}
			catch (System.Exception)
			{
				// Ignored.
			}
		}

		/// <summary>
		/// Adapts a C# delegate to the Java listener interface; deriving from Java.Lang.Object
		/// supplies the Java peer Android needs to call it.
		/// </summary>
		private class OnClick : Java.Lang.Object, CompoundButton.IOnCheckedChangeListener
		{
			private readonly Action<bool> _action;

			public OnClick(Action<bool> action)
			{
				_action = action;
			}

			public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
			{
				_action.Invoke(isChecked);
			}
		}
	}

}
