/*
 * Runs the backup and restore screen, which saves the app's data to device storage or Google Drive
 * and restores it from either. The nested preference fragment handles taps: it opens a backup or
 * restore dialog, and confirming it hides the action bar, shows a processing overlay through
 * EnableProcessingOnboarding, stops running services, calls Backup and then restarts the services.
 * The Drive path runs through callbacks. The account picker returns to OnActivityResult, which
 * builds and connects a GoogleApiClient. OnConnected then asks for new Drive contents or queries
 * for zip files, and OnResult handles either reply. The callbacks share the activity's fields and
 * choose their branch from _restoreMode and _changingAccount, so these flags must be set before a
 * Drive call starts.
 */
namespace Prilafen.Android
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Threading.Tasks;

	using global::Android.App;
	using global::Android.Content;
	using global::Android.Content.PM;
	using global::Android.Gms.Common;
	using global::Android.Gms.Common.Apis;
	using global::Android.Gms.Drive;
	using global::Android.Gms.Drive.Query;
	using global::Android.Graphics;
	using global::Android.Net;
	using global::Android.OS;
	using global::Android.Runtime;
	using global::Android.Text;
	using global::Android.Text.Method;
	using global::Android.Util;
	using global::Android.Views;
	using global::Android.Widget;

	using Java.IO;

	using global::Prilafen.Android.Common;
	using global::Prilafen.Framework;
	using File = Java.IO.File;
	using Path = System.IO.Path;
	using Service = global::Prilafen.Framework.Service;
	using Thread = System.Threading.Thread;
	using Uri = global::Android.Net.Uri;
	using AlertDialog = global::Android.Support.V7.App.AlertDialog;
	using global::Android.Support.V7.App;
	using global::Android.Support.V7.Widget;

	[Activity(Label = "@string/settings_backup_restore_name", Theme = "@style/Prilafen.DarkActionBar.Light", ScreenOrientation = ScreenOrientation.SensorPortrait)]
	public class SettingsBackup : AppCompatActivity, GoogleApiClient.IConnectionCallbacks, IResultCallback
	{
		/// <summary>
		/// Prefixes for debug output; the shared callbacks pick one of them from _restoreMode.
		/// </summary>
		private const string TAG_BACKUP = "[Backup]";
		private const string TAG_RESTORE = "[Restore]";

		/// <summary>
		/// Overlay widgets assigned by EnableProcessingOnboarding; they stay null until an overlay
		/// has been shown, yet the backup-mode branches of the callbacks write to them.
		/// </summary>
		private LoadingProgressBar _onboardingProgressBar;
		private TextView _onboardingProgressText;
		private TextView _onboardingHero;
		private Button _onboardingDone;

		/// <summary>
		/// Used for the account picker and for connection resolution alike; OnActivityResult
		/// branches on the result code only and never checks this value.
		/// </summary>
		private const int RequestCodeResolution = 3;
		
		/// <summary>
		/// Path of the local zip built during a Drive backup; OnResult deletes it after the upload
		/// attempt.
		/// </summary>
		private string _zipPath;

		/// <summary>
		/// Built by SetupDrive and replaced each time an account is picked; it is not connected
		/// until Connect is called.
		/// </summary>
		private GoogleApiClient _googleApiClient;
		/// <summary>
		/// Holds the latest Drive query result, released in OnResult when a newer one replaces it.
		/// Restore reads it by the index in _selectedDriveItem, so its order must match the names
		/// shown in the list.
		/// </summary>
		private MetadataBuffer _metadataBuffer;

		/// <summary>
		/// Drive file titles without their extension, in the same order as _metadataBuffer.
		/// </summary>
		private string[] _fileNames;
		private RestoreDialogViewPagerAdapter _adapter;

		private ProgressBar _progressBar;
		private View _restoreView;

		/// <summary>
		/// Index into _metadataBuffer, set as a side effect of GoogleDrive.FetchLocation when
		/// Restore is pressed.
		/// </summary>
		private int _selectedDriveItem;

		/// <summary>
		/// The "no backups" text of the restore dialog currently built; it is shown for empty lists
		/// and on connection errors.
		/// </summary>
		private TextView _empty;

		private Button _restoreButton;
		private Button _refreshButton;

		/// <summary>
		/// True while the overlay is working; OnBackPressed ignores the back key during that time.
		/// </summary>
		private bool _processing;
		/// <summary>
		/// Chooses whether OnActivityResult, OnConnected, OnResult and OnConnectionFailed continue
		/// the restore flow or the backup flow.
		/// </summary>
		private bool _restoreMode;
		/// <summary>
		/// Set while the user is switching accounts; the connection and result callbacks then clear
		/// it and return without doing any backup or restore work.
		/// </summary>
		private bool _changingAccount;
		/// <summary>
		/// Whether the Drive backup includes media, kept for OnResult, which builds the archive
		/// later.
		/// </summary>
		private bool _media;
		/// <summary>
		/// Set when the account picker cannot be launched; the Canceled branch of OnActivityResult
		/// then closes the overlay or skips the error toast.
		/// </summary>
		private bool _noPlayServices;
		/// <summary>
		/// Account name returned by the picker; the account dialogs may also store the localized
		/// "none" text here when no account is known.
		/// </summary>
		private string _connectedAccount;
		private ProgressDialog _connectingDialog;

		/// <summary>
		/// The theme is set before SetContentView so the layout inflates with the dark or light
		/// variant that matches the app's night mode.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			if(AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
				SetTheme(Resource.Style.Prilafen_DarkActionBar_Light_Dark);
			else
				SetTheme(Resource.Style.Prilafen_DarkActionBar_Light);

			SetContentView(Resource.Layout.SettingsBackup);

			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			AndroidUtils.SetActionBarColorIfNotAndroidL(this);
		}

		protected override void OnResume()
		{
			base.OnResume();

			AndroidAnalytics.SendScreenName(global::Prilafen.Framework.Analytics.ScreenName.SettingsBackup);
		}

		/// <summary>
		/// Maps a tab index to a storage location: 0 gives device storage and any other value gives
		/// Google Drive.
		/// </summary>
		private Location ConvertLocationIndex(int index)
		{
			if(index == 0)
				return Location.DeviceStorage;
			else
				return Location.GoogleDrive;
		}

		private void ShowHelp(string text)
		{
			var helpDialog = new AlertDialog.Builder(this);
			helpDialog.SetPositiveButton(Resource.String.string_ok, delegate { });
			helpDialog.SetMessage(text);
			helpDialog.Show();
		}

		/// <summary>
		/// Builds, without showing, the restore dialog for local or Drive backups. It stores the
		/// dialog view, adapter, progress bar and buttons in fields because OnResult and
		/// OnActivityResult update them later. For Drive it disables both buttons and then either
		/// launches the account picker or queries right away if a connected client exists.
		/// </summary>
		private AlertDialog CreateRestoreDialog(Action<string, int> onRestore, bool isDrive)
		{
			var restoreDialogBuilder = new AlertDialog.Builder(this);

			var dialogView = LayoutInflater.Inflate(Resource.Layout.DialogRestore, null);

			var restoreFrom = dialogView.FindViewById<TextView>(Resource.Id.restoreFrom);

			if(isDrive)
				restoreFrom.Text = Resources.GetString(Resource.String.dialog_restore_drive_from);
			else
				restoreFrom.Text = Resources.GetString(Resource.String.dialog_restore_local_from);

			var note = dialogView.FindViewById<TextView>(Resource.Id.driveNote);
			var driveNote = dialogView.FindViewById<TextView>(Resource.Id.driveNote2);
			var notePiece = Resources.GetString(Resource.String.drive_note_piece);
			var spannableDriveNote = new SpannableString(notePiece);
			// Tapping the span in the Drive note launches a view intent for a fixed web page.
			var clickableSpan = new AndroidUtils.ClickableSpanOnClick(v =>
			{
				Framework.Platform.LaunchViewIntent("https://issuetracker.google.com/issues/36761419");
			});
			spannableDriveNote.SetSpan(clickableSpan, 0, notePiece.Length - 1, SpanTypes.ExclusiveExclusive);
			driveNote.SetText(spannableDriveNote, TextView.BufferType.Spannable);
			// Without a movement method the TextView would not pass taps to the clickable span.
			driveNote.MovementMethod = TextViewLinkHandler.Instance;

			// Each new dialog overwrites these fields, so later callbacks always update the most
			// recently created dialog.
			_empty = dialogView.FindViewById<TextView>(Resource.Id.empty_restore_text);

			_restoreView = dialogView;
			_adapter = new RestoreDialogViewPagerAdapter(this, isDrive);

			var viewPager = dialogView.FindViewById<global::Android.Support.V4.View.ViewPager>(Resource.Id.viewpager);
			viewPager.Adapter = _adapter;

			var accent = Resources.GetColor(Resource.Color.Accent);

			restoreDialogBuilder.SetView(dialogView);
			var builtDialog = restoreDialogBuilder.Create();

			_progressBar = _restoreView.FindViewById<ProgressBar>(Resource.Id.driveRefresh);

			_restoreButton = dialogView.FindViewById<Button>(Resource.Id.restoreButton);
			// The dialog is dismissed even when nothing is selected; in that case Restore shows a
			// toast and onRestore is not called.
			_restoreButton.Click += delegate
			{
				_adapter.Restore(viewPager.CurrentItem, onRestore);
				builtDialog.Dismiss();
			};

			_refreshButton = dialogView.FindViewById<Button>(Resource.Id.refreshButton);
			// Refresh clears the list and notifies the adapter; because GetItemPosition returns
			// PositionNone, the page is rebuilt empty. It then queries again, and OnResult refills
			// the list.
			_refreshButton.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
			{
				_progressBar.Visibility = ViewStates.Visible;
				_adapter._pages.Items = new string[0];
				_adapter.NotifyDataSetChanged();

				// Only files whose MIME type is application/zip are requested.
				var queryClass = new QueryClass.Builder().
					AddFilter(Filters.Eq(SearchableField.MimeType, "application/zip")).Build();
				Utils.DebugPrint(TAG_RESTORE, "CreateRestoreDialog Refresh Button querying for zip files: " + queryClass);
				DriveClass.DriveApi.Query(_googleApiClient, queryClass).SetResultCallback(this);
			}));

			if(isDrive)
			{
				_empty.Visibility = ViewStates.Gone;

				// Both buttons stay disabled until OnResult or one of the failure branches in
				// OnActivityResult or OnConnectionFailed enables them again.
				_restoreButton.Enabled = false;
				_refreshButton.Enabled = false;

				// Set before any picker or query call so that every later callback follows the
				// restore flow.
				_restoreMode = true;

				if(AndroidUtils.InternetIsConnected(this))
				{
					_progressBar.Visibility = ViewStates.Visible;

					// With no client or a disconnected client, the account picker is shown;
					// OnActivityResult then builds and connects a client, and OnConnected runs the
					// query. With a connected client the query starts here directly.
					if(_googleApiClient == null)
					{
						Utils.DebugPrint(TAG_RESTORE, "CreateRestoreDialog displaying Google account selection dialog when Google API Client is null.");

						// Prompt the user to select an account
						var intent = AccountPicker.NewChooseAccountIntent(null, null, new[] { "com.google" },
							false, null, null, null, null);
						StartActivityForResult(intent, RequestCodeResolution);
					}
					else if(!_googleApiClient.IsConnected)
					{
						try
						{
							Utils.DebugPrint(TAG_RESTORE, "CreateRestoreDialog displaying Google account selection dialog when Google API Client is not connected.");
							var intent = AccountPicker.NewChooseAccountIntent(null, null, new[] {"com.google"},
								false, null, null, null, null);
							StartActivityForResult(intent, RequestCodeResolution);
						}
						catch(Exception ex)
						{
							Utils.DebugPrint(TAG_RESTORE, "CreateRestoreDialog exception thrown from displaying Google account selection dialog: " + ex);
							_noPlayServices = true;
							Toast.MakeText(this, Resource.String.Toast_Backup_Failure_NoGooglePlayServices, ToastLength.Long).Show();
							// The dialog is still returned so the caller can show it, with the
							// empty text in place of the progress bar.
							_progressBar.Visibility = ViewStates.Gone;
							_empty.Visibility = ViewStates.Visible;
							return builtDialog;
						}
					}
					else
					{
						var queryClass = new QueryClass.Builder().
							AddFilter(Filters.Eq(SearchableField.MimeType, "application/zip")).Build();
						Utils.DebugPrint(TAG_RESTORE, "CreateRestoreDialog querying for zip files: " + queryClass);
						DriveClass.DriveApi.Query(_googleApiClient, queryClass).SetResultCallback(this);
					}
				}
				else
				{
					Utils.DebugPrint(TAG_RESTORE, "CreateRestoreDialog connection error from AndroidUtils.InternetIsConnected.");
					Toast.MakeText(this, Resource.String.Toast_Backup_Failure_NeedInternet, ToastLength.Long).Show();
					_progressBar.Visibility = ViewStates.Gone;
					_empty.Visibility = ViewStates.Visible;
				}
			}
			else
			{
				// Local restores need neither refresh nor the Drive notes, so those views are
				// hidden.
				_refreshButton.Visibility = ViewStates.Gone;

				driveNote.Visibility = ViewStates.Gone;
				note.Visibility = ViewStates.Gone;
			}

			return builtDialog;
		}

		/// <summary>
		/// Builds, without showing, the local or Drive backup dialog. The Drive layout also shows
		/// the current account name. The backup button passes the media switch's state, read at the
		/// moment of the click, to onBackup and then dismisses the dialog.
		/// </summary>
		private AlertDialog CreateBackupManualDialog(Action<bool> onBackup, bool isDrive)
		{
			var backupDialogBuilder = new AlertDialog.Builder(this);
			View dialogView;

			if(isDrive)
			{
				dialogView = LayoutInflater.Inflate(Resource.Layout.DialogBackupGoogleDrive, null);

				var status = dialogView.FindViewById<TextView>(Resource.Id.driveAccount);
				// With no known account the placeholder text is stored in _connectedAccount
				// itself, so later dialogs show it too.
				if(_connectedAccount == null)
				{
					_connectedAccount = Resources.GetString(Resource.String.google_none);
				}
				status.Text = _connectedAccount;
			}
			else
			{
				dialogView = LayoutInflater.Inflate(Resource.Layout.DialogBackupLocal, null);
			}

			backupDialogBuilder.SetView(dialogView);
			var backupButton = dialogView.FindViewById<Button>(Resource.Id.backupButton);
			var media = dialogView.FindViewById<SwitchCompat>(Resource.Id.mediaSwitch);

			// Clicking the media row opens its help text; the switch's value is read only when
			// backup is pressed.
			dialogView.FindViewById(Resource.Id.mediaRow).Click += delegate
			{
				ShowHelp(Resources.GetString(Resource.String.backup_media_help));
			};

			var backupDialog = backupDialogBuilder.Create();
			backupButton.Click += delegate
			{
				onBackup(media.Checked);
				backupDialog.Dismiss();
			};

			return backupDialog;
		}

		/// <summary>
		/// Static, so any context can show it. On "yes" it aborts every running service, waiting
		/// for each abort in turn, deletes all contents of the app's data directory and ends the
		/// process, so nothing keeps using the deleted files.
		/// </summary>
		public static void RestoreDefaults(Context c)
		{
			var restoreDefaultsDialog = new AlertDialog.Builder(c);
			restoreDefaultsDialog.SetMessage(Resource.String.p_restore_defaults_details);
			restoreDefaultsDialog.SetTitle(Resource.String.p_restore_defaults_warning);
			restoreDefaultsDialog.SetPositiveButton(Resource.String.string_yes, delegate
			{
				// The abort tasks are waited on synchronously inside the click handler, so the
				// dialog callback blocks until every service has stopped.
				foreach(var service in ServiceManager.RunningNoUnified)
					ServiceManager.Abort(service).Wait();

				Empty(new DirectoryInfo(Common.AndroidPlatform.GetPrilafenPath(c)));
				// The process is killed first; the two exit calls run only if the kill returns.
				global::Android.OS.Process.KillProcess(global::Android.OS.Process.MyPid());
				Java.Lang.JavaSystem.Exit(0);
				System.Environment.Exit(0);
			});

			restoreDefaultsDialog.SetNegativeButton(Resource.String.string_cancel, delegate { });

			restoreDefaultsDialog.Show();
		}

		/// <summary>
		/// Aborts the running services one at a time, awaiting each, and returns exactly those
		/// services so StartAllServices can restart the same set after a backup or restore.
		/// </summary>
		public static async Task<IEnumerable<Service>> StopAllServicesAsync()
		{
			var stoppedServices = new List<Service>();

			foreach (var service in ServiceManager.RunningNoUnified)
			{
				Utils.DebugPrint("Stopping " + service.Information.ServiceName);
				await ServiceManager.Abort(service);
				stoppedServices.Add(service);
			}

			return stoppedServices;
		}

		/// <summary>
		/// Restarts each service from the list returned by StopAllServicesAsync, passing the same
		/// fixed arguments every time.
		/// </summary>
		public static void StartAllServices(IEnumerable<Service> stoppedServices)
		{
			foreach (var service in stoppedServices)
			{
				Utils.DebugPrint("Starting " + service.Information.ServiceName);
				ServiceManager.Start(service, true, 10);
			}
		}

		/// <summary>
		/// Deletes every file and every subdirectory, recursively, but leaves the directory itself
		/// in place.
		/// </summary>
		private static void Empty(DirectoryInfo directory)
		{
			foreach(var file in directory.GetFiles()) file.Delete();
			foreach(var subDirectory in directory.GetDirectories()) subDirectory.Delete(true);
		}

		/// <summary>
		/// Adds a modal overlay over the content view, fades and scales it in, wires its Done
		/// button, waits for the fade-in time and then calls finished. The overlay widget fields
		/// are assigned before finished runs, which callers rely on. Because the method is async
		/// void, callers cannot await it or catch its exceptions.
		/// </summary>
		public async void EnableProcessingOnboarding(Action finished, Action onboardingClosed = null)
		{
			var shortAnimTime = Resources.GetInteger(global::Android.Resource.Integer.ConfigShortAnimTime);

			var rootView = (ViewGroup)Window.DecorView.FindViewById(global::Android.Resource.Id.Content);

			// The drawing cache is turned on only to read the content view's size and bitmap
			// config, and turned off again afterwards.
			rootView.DrawingCacheEnabled = true;
			var bitmap = rootView.DrawingCache;

			// A new bitmap of the same size is painted black, so the cover is a black layer at 80%
			// opacity rather than a copy of the screen.
			var screenshot = Bitmap.CreateBitmap(bitmap.Width, bitmap.Height, bitmap.GetConfig());

			using(var canvas = new Canvas(screenshot))
				canvas.DrawColor(Color.Black);

			rootView.DrawingCacheEnabled = false;

			var view = LayoutInflater.Inflate(Resource.Layout.Onboarding_ProcessingOverlay, rootView, false);
			var mainContainer = view.FindViewById(Resource.Id.mainContainer);
			var cover = view.FindViewById<ImageView>(Resource.Id.cover);

			cover.SetImageBitmap(screenshot);
			cover.Alpha = 0.8f;

			rootView.AddView(view);

			// The empty handler makes the cover consume taps so the views underneath cannot be
			// used while the overlay is up.
			cover.Click += delegate { }; // Do nothing, just intercepting the touches

			view.Alpha = 0;
			mainContainer.Alpha = 0;
			// The overlay starts transparent and the container at 85% scale; both animate to full
			// opacity and full size over the short animation time.
			mainContainer.ScaleX = mainContainer.ScaleY = 0.85f;
			view.Animate().Alpha(1).SetDuration(shortAnimTime).Start();
			mainContainer.Animate().Alpha(1).
				ScaleX(1).ScaleY(1).
				SetDuration(shortAnimTime).Start();

			_onboardingProgressBar = view.FindViewById<LoadingProgressBar>(Resource.Id.progressBar);

			_onboardingProgressText = view.FindViewById<TextView>(Resource.Id.progressStatus);
			_onboardingHero = view.FindViewById<TextView>(Resource.Id.progressStatusHero);
			
			_onboardingDone = view.FindViewById<Button>(Resource.Id.doneButton);
			// Done fades the overlay out, then shows the action bar again (callers hid it),
			// removes the overlay and calls onboardingClosed if one was given.
			_onboardingDone.Click += delegate
			{
				view.Animate().Alpha(0f).SetListener(new AndroidUtils.EndAction(() =>
				{
					SupportActionBar.Show();
					rootView.RemoveView(view);

					if(onboardingClosed != null)
						onboardingClosed();
				}));
			};
			
			// Waiting the same duration as the animations means finished runs once the overlay is
			// fully visible.
			await Framework.Utils.Delay(shortAnimTime);

			finished();
		}

		public override void OnBackPressed()
		{
			if(_processing) return;

			base.OnBackPressed();
		}

		/// <summary>
		/// Restores the extra items that Backup reports as available, each paired with true. With
		/// none, it calls onFinish at once. Otherwise it calls onFinish only after a successful
		/// restore and after writing the SettingsRestored state, and calls onFail if the restore
		/// returns false.
		/// </summary>
		private async void RestoreExtra(Action onFinish, Action onFail)
		{
			var extra = Backup.RestorePrilafenMoveExtraOptions(this).Select(x => new Tuple<string, bool>(x, true)).ToList();

			if(extra.Any())
			{
				_onboardingProgressText.SetText(Resource.String.restoring_data_finish);

				if(await Backup.RestorePrilafenMoveExtra(this, extra))
				{
					await PrilafenState.Write(this, PrilafenState.State.SettingsRestored);
					onFinish();
				}
				else
				{
					onFail();
				}
			}
			else
			{
				onFinish();
			}
		}

		/// <summary>
		/// The home (up) button closes the activity; the method returns true for every item, so no
		/// menu selection is passed on.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if(item.ItemId == global::Android.Resource.Id.Home) Finish();

			return true;
		}

		/// <summary>
		/// Handles the account picker and resolution results. Ok stores the account, replaces the
		/// client and connects it, and OnConnected continues. The other results undo the pending
		/// step, depending on whether the user was switching accounts, backing up (overlay) or
		/// restoring (dialog).
		/// </summary>
		protected override async void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			var tag = _restoreMode ? TAG_RESTORE : TAG_BACKUP;

			switch(resultCode)
			{
				case Result.Ok:

					// The Ok branch expects a result intent carrying the account name under
					// "authAccount".
					_connectedAccount = data.GetStringExtra("authAccount");

					Utils.DebugPrint(tag, "OnActivityResult selecting Google Account succeeded for: " + _connectedAccount);
					
					var message = Resources.GetString(Resource.String.string_connecting);

					Utils.DebugPrint(tag, "OnActivityResult proceeding to setup Google Drive for acccount: " + _connectedAccount);

					// The previous client is disconnected before SetupDrive replaces the field.
					if(_googleApiClient != null) _googleApiClient.Disconnect();
					// SetupDrive runs on a pool task and is awaited, so _googleApiClient holds the
					// new client before Connect is called.
					await Task.Factory.StartNew(() => SetupDrive());

					_googleApiClient.Connect();

					// Only an account switch shows the connecting dialog; OnConnected dismisses
					// it, and cancelling it disconnects the client and drops the switch.
					if(_changingAccount)
					{
						if(AppCompatDelegate.DefaultNightMode ==
							AppCompatDelegate.ModeNightYes)
						{
							_connectingDialog = new ProgressDialog(this, Resource.Style.Prilafen_Dialog_Dark);
						}
						else
						{
							_connectingDialog = new ProgressDialog(this, Resource.Style.Prilafen_Dialog);
						}

						_connectingDialog.SetMessage(Resources.GetString(Resource.String.google_settings_connecting));
						_connectingDialog.Indeterminate = true;
						_connectingDialog.SetCancelable(true);
						_connectingDialog.CancelEvent += (a, b) =>
						{
							_googleApiClient.Disconnect();
							_connectedAccount = null;
							_changingAccount = false;
						};
						_connectingDialog.SetCanceledOnTouchOutside(false);
						_connectingDialog.Show();
					}

					Utils.DebugPrint(tag, "OnActivityResult finished setup of Google Drive for acccount: " + _connectedAccount);

					break;
				case Result.Canceled:

					Utils.DebugPrint(tag, "OnActivityResult unable to select Google account.");

					// When the picker is cancelled during a switch, only the flag is reset. During
					// a backup the overlay reports the error, or closes itself when Play Services
					// were missing. During a restore the dialog shows its empty text again.
					if(_changingAccount)
					{
						// Just close the message
						_changingAccount = false;
					}
					else if(!_restoreMode)
					{
						if(_noPlayServices)
						{
							// Just move on
							_onboardingDone.PerformClick();
						}
						else
						{
							_onboardingProgressText.SetText(Resource.String.encountered_error_google_play);
							_onboardingHero.SetText(Resource.String.could_not_connect);
							_onboardingDone.Visibility = ViewStates.Visible;
							_onboardingProgressBar.Visibility = ViewStates.Gone;
						}
						_processing = false;
					}
					else
					{
						if(!_noPlayServices)
							Toast.MakeText(this, Resource.String.Toast_Google_Play_Error, ToastLength.Long).Show();
						_empty.Visibility = ViewStates.Visible;
						_progressBar.Visibility = ViewStates.Gone;
						_restoreButton.Enabled = true;
						// Refresh stays usable only if an earlier client is still connected, since
						// refresh queries through that client.
						_refreshButton.Enabled = _googleApiClient != null && _googleApiClient.IsConnected;
					}

					break;
				// RESULT_FIRST_USER is treated as a failed sign-in; the account is forgotten so
				// the next attempt starts over.
				case Result.FirstUser:

					Utils.DebugPrint(tag, "OnActivityResult Unable to sign in: RESULT_FIRST_USER.");

					if(_changingAccount)
					{
						Toast.MakeText(this, Resource.String.Toast_Google_Play_Sync_Error, ToastLength.Long).Show();
						_changingAccount = false;
						_connectedAccount = null;
					}
					else
					{
						if(!_restoreMode)
						{
							_onboardingProgressText.SetText(Resource.String.encountered_error_google_play);
							_onboardingHero.SetText(Resource.String.could_not_connect);
							_onboardingDone.Visibility = ViewStates.Visible;
							_processing = false;
							_onboardingProgressBar.Visibility = ViewStates.Gone;
						}
						else
						{
							Toast.MakeText(this, Resource.String.Toast_Google_Play_Sync_Error, ToastLength.Long).Show();
							_empty.Visibility = ViewStates.Visible;
							_progressBar.Visibility = ViewStates.Gone;
							_restoreButton.Enabled = true;
							_refreshButton.Enabled = true;
						}

						_connectedAccount = null;
					}

					break;

				// Any other result code is handled like a failed connection.
				default:

					Utils.DebugPrint(tag, "OnActivityResult should never be here: " + resultCode);

					if(_changingAccount)
					{
						Toast.MakeText(this, Resource.String.string_connection_failed, ToastLength.Long).Show();
						_changingAccount = false;
						_connectedAccount = null;
					}
					else
					{
						if(!_restoreMode)
						{
							_onboardingProgressText.SetText(Resource.String.encountered_error_google_play);
							_onboardingHero.SetText(Resource.String.could_not_connect);
							_onboardingDone.Visibility = ViewStates.Visible;
							_processing = false;
							_onboardingProgressBar.Visibility = ViewStates.Gone;
						}
						else
						{
							Toast.MakeText(this, Resource.String.string_connection_failed, ToastLength.Long).Show();
							_empty.Visibility = ViewStates.Visible;
							_progressBar.Visibility = ViewStates.Gone;
							_restoreButton.Enabled = true;
							_refreshButton.Enabled = true;
						}

						_connectedAccount = null;
					}

					break;
			}
		}

		/// <summary>
		/// Continues the flow once the client connects. An account switch only closes the
		/// connecting dialog. A backup asks for new Drive contents, and a restore waits five
		/// seconds and then queries for zip files; both replies arrive in OnResult.
		/// </summary>
		public async void OnConnected(Bundle connectionHint)
		{
			var tag = _restoreMode ? TAG_RESTORE : TAG_BACKUP;

			Utils.DebugPrint(tag, "OnConnected Client connected: " + _connectedAccount);

			if(_changingAccount)
			{
				_changingAccount = false;
				_connectingDialog.Dismiss();
				return;
			}

			if(!_restoreMode)
			{
				Utils.DebugPrint(tag, "OnConnected continuing Google Drive backup flow with call to NewDriveContents.");
				DriveClass.DriveApi.NewDriveContents(_googleApiClient).SetResultCallback(this);
			}
			else
			{
				Utils.DebugPrint(tag, "OnConnected continuing Google Drive restore flow with query for zip files.");
				await Utils.Delay(5000);
				var queryClass = new QueryClass.Builder().
					AddFilter(Filters.Eq(SearchableField.MimeType, "application/zip")).Build();
				DriveClass.DriveApi.Query(_googleApiClient, queryClass).SetResultCallback(this);
			}
		}

		/// <summary>
		/// Handles both Drive replies. In backup mode it stops services, builds the archive,
		/// restarts services, checks the contents status, streams the zip into the Drive contents,
		/// creates the file in the app folder and always deletes the zip. In restore mode it lists
		/// the query's file titles in the dialog and always re-enables its buttons.
		/// </summary>
		public async void OnResult(Java.Lang.Object result)
		{
			// A result that arrives during an account switch is dropped.
			if (_changingAccount)
			{
				_changingAccount = false;
				return;
			}

			if(!_restoreMode)
			{
				_onboardingHero.SetText(Resource.String.backing_up_data);

				// Services are stopped only while the archive is built; they restart before the
				// upload, which reads nothing but the finished zip.
				var stoppedServices = await StopAllServicesAsync();

				Utils.DebugPrint(TAG_BACKUP, "OnResult performing the backup. Media set to: " + _media);

				// The status callback goes through RunOnUiThread, so it can safely be called from
				// any thread.
				var archiveFile = await Backup.BackupPrilafen(this, status => RunOnUiThread(() => _onboardingProgressText.Text = status), _media);

				// A null path means the archive could not be created; the overlay shows the error
				// and the services are restarted before returning.
				if(archiveFile == null)
				{
					Utils.DebugPrint(TAG_BACKUP, "OnResult completed backup with archiveFile set to null");
					_onboardingProgressText.SetText(Resource.String.encountered_error_backup);
					_onboardingHero.SetText(Resource.String.could_not_connect);
					_onboardingDone.Visibility = ViewStates.Visible;
					_onboardingProgressBar.Visibility = ViewStates.Gone;
					_processing = false;
					StartAllServices(stoppedServices);
					return;
				}
				Utils.DebugPrint(TAG_BACKUP, "OnResult completed backup with archiveFile: " + archiveFile);
				_onboardingProgressText.SetText(Resource.String.finishing_backup);
				_onboardingHero.SetText(Resource.String.finishing);
				_zipPath = archiveFile;
				StartAllServices(stoppedServices);

				// The backup zip is built before the Drive contents status is checked. If the
				// status fails, the zip is deleted and the overlay is reset here, because the
				// finally block below does not run.
				var contentResults = result.JavaCast<IDriveApiDriveContentsResult>();

				if(!contentResults.Status.IsSuccess)
				{
					Utils.DebugPrint(TAG_BACKUP, "OnResult completed backup with contentResults.Status.IsSuccess set to false.");
					if(System.IO.File.Exists(_zipPath)) System.IO.File.Delete(_zipPath);
					_onboardingProgressText.SetText(Resource.String.Toast_Backup_Failure_NeedInternet);
					_onboardingHero.SetText(Resource.String.could_not_connect);
					_onboardingDone.Visibility = ViewStates.Visible;
					_onboardingProgressBar.Visibility = ViewStates.Gone;
					_processing = false;
					return;
				}

				// write content to DriveContents
				try
				{
					Utils.DebugPrint(TAG_BACKUP, "OnResult writing backup out to our new Google Drive file.");

					long readBytes;
					double progress;

					using(var outputStream = contentResults.DriveContents.OutputStream)
					{
						using(var x = System.IO.File.OpenRead(_zipPath))
						{
							_onboardingHero.SetText(Resource.String.drive_backing_up_file);
							// The percentage is bytes copied times 100 over the zip length in
							// integer arithmetic, e.g. 10240 of 30720 bytes gives 1024000 / 30720
							// = 33.
							await CopyBackupStreamAsync(x, outputStream, xx =>
							{
								readBytes = xx;
								progress = readBytes * 100 / x.Length;

								_onboardingProgressText.Text = Resources.GetString(Resource.String.drive_backing_up_progress).Replace("[progress]", progress.ToString());
							});
						}
					}

					var builder = new MetadataChangeSet.Builder();

					// The Drive title comes from Backup._zipFileDateName, and the MIME type
					// matches the filter that restore queries use.
					builder = builder.SetTitle(Backup._zipFileDateName);

					builder = builder.SetMimeType("application/zip");

					// The file is created in the app folder, which the app-folder scope requested
					// in SetupDrive gives access to.
					var result4 = await DriveClass.DriveApi
						.GetAppFolder(_googleApiClient)
						.CreateFile(_googleApiClient, builder.Build(), contentResults.DriveContents);

					// A failed CreateFile only changes the overlay text; the finally block still
					// deletes the zip and shows Done.
					if(!result4.JavaCast<IResult>().Status.IsSuccess)
					{
						Utils.DebugPrint(TAG_BACKUP, "OnResult CreateFile returned a non-success status.");
						_onboardingProgressText.SetText(Resource.String.Toast_Backup_Failure_NeedInternet);
						_onboardingHero.SetText(Resource.String.could_not_connect);
					}
				}
				catch (Exception ex)
				{
					Utils.DebugPrint(TAG_BACKUP, "OnResult exception when writing backup out to our new Google Drive file: " + ex);
					_onboardingProgressText.SetText(Resource.String.Toast_Backup_Failure_NeedInternet);
					_onboardingHero.SetText(Resource.String.could_not_connect);
				}
				finally
				{
					// Even if there is an error we should clean up.
					Utils.DebugPrint(TAG_BACKUP, "OnResult cleaning up: " + _zipPath);

					if(System.IO.File.Exists(_zipPath)) System.IO.File.Delete(_zipPath);

					_onboardingDone.Visibility = ViewStates.Visible;
					_onboardingProgressBar.Visibility = ViewStates.Gone;
					_processing = false;
				}

				Utils.DebugPrint(TAG_BACKUP, "OnResult finished backup.");
			}
			else
			{
				try
				{
					// In restore mode the result is a query reply, so it is cast to a metadata
					// buffer result.
					var metadataBuffer = result.JavaCast<IDriveApiMetadataBufferResult>().MetadataBuffer;
					System.Console.WriteLine("BUFFER NUM: " + metadataBuffer.Count);

					var st = new List<string>();

					// Titles are added in buffer order, so a list position is also the index
					// FetchLocation uses in _metadataBuffer.
					for(var i = 0; i < metadataBuffer.Count; i++)
						st.Add(Path.GetFileNameWithoutExtension(metadataBuffer.ElementAt(i).Title));
					
					// The previous buffer is released only once its replacement is in hand; the
					// new buffer stays open because the restore reads it by index later.
					if(_metadataBuffer != null) _metadataBuffer.Release();
					_metadataBuffer = metadataBuffer;
					_fileNames = st.ToArray();
					System.Console.WriteLine("RESULTS NUM: " + _fileNames.Length);
					
					// Assigning Items and notifying the adapter rebuilds the page with the new
					// names, since GetItemPosition returns PositionNone.
					_adapter._pages.Items = _fileNames;
					_adapter.NotifyDataSetChanged();
				}
				catch (Exception)
				{
					Toast.MakeText(this, Resource.String.Toast_Backup_Failure_NeedInternet, ToastLength.Long).Show();
				}

				_restoreButton.Enabled = true;
				_refreshButton.Enabled = true;
				_progressBar.Visibility = ViewStates.Gone;
			}
		}

		/// <summary>
		/// Registered in SetupDrive. Without a resolution it shows the Play Services error dialog
		/// and resets the overlay or the restore dialog. With one it starts the resolution, whose
		/// result returns to OnActivityResult; if that cannot start, it applies the same reset.
		/// </summary>
		protected void OnConnectionFailed(ConnectionResult result)
		{
			Utils.DebugPrint("GoogleApiClient connection failed: " + result);
			if(!result.HasResolution)
			{
				// Request code 0 is passed for the error dialog; no result for it is handled.
				GoogleApiAvailability.Instance.GetErrorDialog(this, result.ErrorCode, 0).Show();

				if(!_restoreMode)
				{
					_onboardingProgressText.SetText(Resource.String.encountered_error_google_play);
					_onboardingHero.SetText(Resource.String.could_not_connect);
					_onboardingDone.Visibility = ViewStates.Visible;
					_processing = false;
				}
				else
				{
					Toast.MakeText(this, Resource.String.string_connection_failed, ToastLength.Long).Show();
					_empty.Visibility = ViewStates.Visible;
					_progressBar.Visibility = ViewStates.Gone;
					_restoreButton.Enabled = true;
					_refreshButton.Enabled = true;
				}

				_connectedAccount = null;

				return;
			}
			try
			{
				result.StartResolutionForResult(this, RequestCodeResolution);
			}
			catch(IntentSender.SendIntentException e)
			{
				Utils.DebugPrint("Error logging into Drive: " + e);
				if(!_restoreMode)
				{
					_onboardingProgressText.SetText(Resource.String.encountered_error_google_play);
					_onboardingHero.SetText(Resource.String.could_not_connect);
					_onboardingDone.Visibility = ViewStates.Visible;
					_onboardingProgressBar.Visibility = ViewStates.Gone;
					_processing = false;
				}
				else
				{
					Toast.MakeText(this, Resource.String.string_connection_failed, ToastLength.Long).Show();
					_empty.Visibility = ViewStates.Visible;
					_progressBar.Visibility = ViewStates.Gone;
					_restoreButton.Enabled = true;
					_refreshButton.Enabled = true;
				}
				_connectedAccount = null;
			}
		}

		/// <summary>
		/// Suspension is only logged; the flow waits for the client to reconnect or fail.
		/// </summary>
		public void OnConnectionSuspended(int cause)
		{
			Utils.DebugPrint(_restoreMode ? TAG_RESTORE : TAG_BACKUP, "OnConnectionSuspended cause: " + cause);
		}

		/// <summary>
		/// Copies in 10240-byte chunks until the count reaches from.Length, reporting the running
		/// total after each chunk. For 25000 bytes it reports 10240, 20480 and 25000. The source
		/// must report its length, and an empty source makes no reports.
		/// </summary>
		public async Task CopyBackupStreamAsync(Stream from, Stream to, Action<long> progress)
		{
			const int bufferSize = 10240;

			var buffer = new byte[bufferSize];
			var totalRead = 0L;

			while(totalRead < from.Length)
			{
				var read = await from.ReadAsync(buffer, 0, bufferSize);

				await to.WriteAsync(buffer, 0, read);

				totalRead += read;

				progress(totalRead);
			}
		}

		/// <summary>
		/// Copies until a read returns -1, which the loop treats as end of data, so no length is
		/// needed. The outer loop runs once: a normal finish breaks out, and any exception is
		/// logged and thrown to the caller.
		/// </summary>
		public async Task CopyRestoreStreamAsync(FileInputStream from, Stream to, Action<long> progress)
		{
			const int bufferSize = 10240;

			var buffer = new byte[bufferSize];
			long totalRead = 0;
			int read = 0;

			while (true)
			{
				try
				{
					while (read != -1)
					{
						read = await from.ReadAsync(buffer, 0, bufferSize);
						if (read != -1)
						{
							await to.WriteAsync(buffer, 0, read);
						}

						totalRead += read;

						progress(totalRead);
					}
					break;
				}
				catch (Exception ex)
				{
					Utils.DebugPrint(TAG_RESTORE, "CopyRestoreStreamAsync caught and throwing exception: " + ex);
					throw ex;
				}
			}
		}

		/// <summary>
		/// Builds, without connecting, a client for _connectedAccount with the Drive API and
		/// app-folder scope, this activity as connection callbacks and OnConnectionFailed as
		/// failure listener. The caller must call Connect.
		/// </summary>
		public void SetupDrive()
		{
			System.Console.WriteLine("Account setup: " + _connectedAccount);
			_googleApiClient = new GoogleApiClient.Builder(this)
			.AddApi(DriveClass.API)
			.AddScope(DriveClass.ScopeAppfolder)
				.SetAccountName(_connectedAccount)
			.AddConnectionCallbacks(this)
			.AddOnConnectionFailedListener(OnConnectionFailed)
				.Build();
		}

		/// <summary>
		/// Preference screen inside the activity; every action reaches the host activity's fields
		/// and methods through the SettingsBackup property.
		/// </summary>
		public class SettingsBackupFragment : global::Android.Support.V7.Preferences.PreferenceFragmentCompat
		{
			private global::Android.Support.V7.Preferences.Preference _localBackup;
			private global::Android.Support.V7.Preferences.Preference _driveBackup;
			private global::Android.Support.V7.Preferences.Preference _scheduledBackup;
			private global::Android.Support.V7.Preferences.Preference _localRestore;
			private global::Android.Support.V7.Preferences.Preference _driveRestore;
			private global::Android.Support.V7.Preferences.Preference _restoreDefaults;
			private global::Android.Support.V7.Preferences.Preference _changeDriveAccount;
			private SwitchPreferenceCompatWithLongSummary _publicStorage;

			/// <summary>
			/// Null if the fragment is hosted by any other activity.
			/// </summary>
			private SettingsBackup SettingsBackup
			{
				get { return Activity as SettingsBackup; }
			}

			/// <summary>
			/// When the intent flags onboarding, backup and restore-defaults are disabled and the
			/// public-storage switch is added; otherwise that switch is removed. With no intent
			/// neither happens. Scheduled backup is disabled in every case.
			/// </summary>
			public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
			{
				AddPreferencesFromResource(Resource.Xml.fragment_settings_backup);

				_localBackup = PreferenceScreen.FindPreference("SettingsBackupLocalBackup");
				_localRestore = PreferenceScreen.FindPreference("SettingsBackupLocalRestore");
				_scheduledBackup = PreferenceScreen.FindPreference("SettingsBackupScheduledBackup");
				_driveBackup = PreferenceScreen.FindPreference("SettingsBackupDriveBackup");
				_driveRestore = PreferenceScreen.FindPreference("SettingsBackupDriveRestore");
				_restoreDefaults = PreferenceScreen.FindPreference("SettingsBackupRestoreDefaults");
				_changeDriveAccount = PreferenceScreen.FindPreference("SettingsDriveAccount");
				_publicStorage = (SwitchPreferenceCompatWithLongSummary)PreferenceScreen.FindPreference("SettingsBackupPublicStorage");

				var settingsBackup = (global::Android.Support.V7.Preferences.PreferenceCategory)FindPreference("SettingsBackup");
				if(Activity.Intent != null)
				{
					if(Activity.Intent.GetBooleanExtra("Onboarding", false))
					{
						// Disable all options.
						_localBackup.Enabled = false;
						_driveBackup.Enabled = false;
						_restoreDefaults.Enabled = false;

						settingsBackup.AddPreference(_publicStorage);
					}
					else
					{
						settingsBackup.RemovePreference(_publicStorage);
					}
				}

				_scheduledBackup.Enabled = false;
			}

			/// <summary>
			/// Returns true for every preference, so no click is passed on to the base handler.
			/// </summary>
			public override bool OnPreferenceTreeClick(global::Android.Support.V7.Preferences.Preference preference)
			{
				if(preference == _localBackup)
				{
					// Local backup: after the dialog, processing is marked, the action bar hidden
					// and, after 500 ms, the overlay shown; its finished callback stops services,
					// builds the archive, reports the outcome and restarts the services.
					SettingsBackup.CreateBackupManualDialog(async media =>
					{
						SettingsBackup._processing = true;

						((AppCompatActivity)Activity).SupportActionBar.Hide();

						await Utils.Delay(500);

						SettingsBackup.EnableProcessingOnboarding(async () =>
						{
							SettingsBackup._onboardingHero.SetText(Resource.String.backing_up_data);

							// Stop all services
							var stoppedServices = await SettingsBackup.StopAllServicesAsync();
							var performBackup = await Backup.BackupPrilafen(Activity, (status) =>
							{
								Activity.RunOnUiThread(() => SettingsBackup._onboardingProgressText.Text = status);
							}, media);

							// A non-null result is the archive path and counts as success; the
							// archive stays on the device.
							if(performBackup != null)
							{
								SettingsBackup._onboardingProgressText.SetText(Resource.String.finishing_backup);
								SettingsBackup._onboardingHero.SetText(Resource.String.finishing);
							}
							else
							{
								SettingsBackup._onboardingProgressText.SetText(Resource.String.encountered_error_backup);
								SettingsBackup._onboardingHero.SetText(Resource.String.could_not_connect);
							}

							SettingsBackup._onboardingProgressBar.Visibility = ViewStates.Gone;
							SettingsBackup._onboardingDone.Visibility = ViewStates.Visible;
							SettingsBackup._processing = false;

							SettingsBackup.StartAllServices(stoppedServices);

						}, null);
					}, false).Show();
				}
				else if(preference == _publicStorage)
				{
					Settings.SwitchToPublicStorage(Activity, _publicStorage);
				}
				else if(preference == _driveBackup)
				{
					Utils.DebugPrint(TAG_BACKUP, "OnPreferenceTreeClick displaying Google Drive backup dialog.");

					// Drive backup: the overlay's finished callback sets _restoreMode and _media
					// first, because OnActivityResult, OnConnected and OnResult read them.
					SettingsBackup.CreateBackupManualDialog(async media =>
					{
						SettingsBackup._processing = true;

						((AppCompatActivity)Activity).SupportActionBar.Hide();

						await Utils.Delay(500);

						SettingsBackup.EnableProcessingOnboarding(() =>
						{
							SettingsBackup._restoreMode = false;
							SettingsBackup._media = media;

							if (AndroidUtils.InternetIsConnected(Activity))
							{
								// A newly built client is never connected, so the first Drive
								// backup always goes through the account picker.
								if (SettingsBackup._googleApiClient == null)
								{
									Utils.DebugPrint(TAG_BACKUP, "OnPreferenceTreeClick setting up Google Drive.");

									SettingsBackup.SetupDrive();
								}

								if (!SettingsBackup._googleApiClient.IsConnected)
								{
									try
									{
										Utils.DebugPrint(TAG_BACKUP, "OnPreferenceTreeClick launching google account chooser.");

										// Prompt the user to select an account
										var intent = AccountPicker.NewChooseAccountIntent(null, null, new[] { "com.google" },
											true, null, null, null, null);
										StartActivityForResult(intent, RequestCodeResolution);
									}
									catch (Exception ex)
									{
										Utils.DebugPrint(TAG_BACKUP, "OnPreferenceTreeClick exception caught: " + ex);

										SettingsBackup._noPlayServices = true;
										Toast.MakeText(Activity,
											Resource.String.Toast_Backup_Failure_NoGooglePlayServices,
											ToastLength.Long).Show();
									}
								}
								else
								{
									Utils.DebugPrint(TAG_BACKUP, "OnPreferenceTreeClick launching google NewDriveContents.");

									// This branch starts NewDriveContents and keeps the overlay
									// in its progress state. OnResult later
									// replaces the overlay text once its callback runs.
									DriveClass.DriveApi.NewDriveContents(SettingsBackup._googleApiClient).SetResultCallback(SettingsBackup);

									SettingsBackup._onboardingProgressText.SetText(Resource.String.string_connecting);
									SettingsBackup._onboardingHero.SetText(Resource.String.backing_up_data);
									SettingsBackup._onboardingDone.Visibility = ViewStates.Gone;
									SettingsBackup._onboardingProgressBar.Visibility = ViewStates.Visible;
									return;
								}
							}
							else
							{
								Utils.DebugPrint(TAG_BACKUP, "OnPreferenceTreeClick connection error from AndroidUtils.InternetIsConnected.");
								SettingsBackup._onboardingProgressText.SetText(Resource.String.Toast_Backup_Failure_NeedInternet);
								SettingsBackup._onboardingHero.SetText(Resource.String.could_not_connect);
								SettingsBackup._onboardingDone.Visibility = ViewStates.Visible;
								SettingsBackup._onboardingProgressBar.Visibility = ViewStates.Gone;
							}
						}, null);
					}, true).Show();
				}
				else if(preference == _restoreDefaults)
				{
					SettingsBackup.RestoreDefaults(Activity);
				}
				else if(preference == _localRestore)
				{
					// Local restore: the callback receives the full path of the chosen local zip.
					// Services are stopped, RestorePrilafen runs and the result picks onSuccess
					// (through RestoreExtra) or onFail.
					SettingsBackup.CreateRestoreDialog(async (location, tabIndex) =>
					{
						SettingsBackup._processing = true;

						((AppCompatActivity)Activity).SupportActionBar.Hide();

						await Utils.Delay(500);

						SettingsBackup.EnableProcessingOnboarding(async () =>
						{
							SettingsBackup._onboardingHero.SetText(Resource.String.restoring_data);

							// Stop all services
							var stoppedServices = await SettingsBackup.StopAllServicesAsync();
							var performRestore = await Backup.RestorePrilafen(location, Activity, status =>
							{
								Activity.RunOnUiThread(() => SettingsBackup._onboardingProgressText.Text = status);
							});

							// Ends the overlay's busy state; the services are restarted only when
							// asked, and the success path skips it because the app restarts.
							Action<bool> endOnboarding = startServices =>
							{
								SettingsBackup._onboardingProgressBar.Visibility = ViewStates.Gone;
								SettingsBackup._onboardingDone.Visibility = ViewStates.Visible;
								SettingsBackup._processing = false;

								if(startServices) SettingsBackup.StartAllServices(stoppedServices);
							};

							Action onSuccess = async () =>
							{
								SettingsBackup._onboardingHero.SetText(Resource.String.after_restore_title);
								// The screen may be left during the countdown, so the app's context,
								// which restarts it, is taken now.
								var context = Activity.ApplicationContext;

								// Restart
								endOnboarding(false);

								// Counts 5 down to 0, one second apart, using the singular text
								// for 1 and 0. At 0 it closes the activity, waits one more second
								// and restarts the app, about six seconds in all.
								for(int i = 5; i >= 0; i--)
								{
									try
									{
										// The text update may throw once the activity is gone, so
										// errors are ignored and the countdown goes on.
										var message = i <= 1 ? Activity.Resources.GetString(Resource.String.after_restore_countdown_singular) : Activity.Resources.GetString(Resource.String.after_restore_countdown);
										SettingsBackup._onboardingProgressText.Text = message.Replace("[countdown]",
											i.ToString());
									}
									catch { }
									if(i == 0)
									{
										try { Activity.Finish(); }
										catch(Exception) { }

										await Utils.Delay(1000);
										PrilafenApp.Restart(context);
										break;
									}
									await Utils.Delay(1000);
								}
							};

							Action onFail = () =>
							{
								SettingsBackup._onboardingProgressText.SetText(Resource.String.restore_error_into_default);
								SettingsBackup._onboardingHero.SetText(Resource.String.after_restore_title_default);
								endOnboarding(true);
							};

							if(!performRestore)
							{
								onFail();
							}
							else
							{
								SettingsBackup.RestoreExtra(onSuccess, onFail);
							}

						}, null);
					}, false).Show();
				}
				else if(preference == _driveRestore)
				{
					Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick displaying Google Drive restore dialog.");

					// Drive restore: location is a path in the personal folder named after the
					// chosen Drive title. FetchLocation has already set _selectedDriveItem, so
					// _metadataBuffer holds that item whenever this callback runs.
					SettingsBackup.CreateRestoreDialog(async (location, tabIndex) =>
					{
						SettingsBackup._processing = true;

						((AppCompatActivity)Activity).SupportActionBar.Hide();

						await Utils.Delay(500);

						SettingsBackup.EnableProcessingOnboarding(async () =>
						{
							var proceedWithDriveBackup = true;
							SettingsBackup._onboardingHero.SetText(Resource.String.restoring_data);

							// Stop all services
							var stoppedServices = await SettingsBackup.StopAllServicesAsync();

							Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick retrieving driveContents.");
							var driveContentResult = await SettingsBackup._metadataBuffer.ElementAt(SettingsBackup._selectedDriveItem).DriveId
								.AsDriveFile().OpenAsync(SettingsBackup._googleApiClient, DriveFile.ModeReadOnly,
								null);

							// A cancelled or interrupted open skips the download, and onFail later
							// shows the connection message.
							if (driveContentResult.Status.IsCanceled || driveContentResult.Status.IsInterrupted)
							{
								Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick DriveFile.OpenAsync returned: " + driveContentResult.Status + " aborting.");
								proceedWithDriveBackup = false;
							}

							if(proceedWithDriveBackup)
							{
								var driveContents = driveContentResult.DriveContents;

								Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick retrieved driveContents, now writing out to location: " + location);
								long readBytes;
								double progress;

								var retryCount = 0;
								try
								{
									using(var x = System.IO.File.OpenWrite(location))
									{
										while (true)
										{
											try
											{
												using(var d1 = new Java.IO.FileInputStream(driveContents.ParcelFileDescriptor.FileDescriptor))
												{
													SettingsBackup._onboardingHero.SetText(Resource.String.drive_restoring_file);
													await
														SettingsBackup.CopyRestoreStreamAsync(d1, x, xx =>
														{
															readBytes = xx;
															// Progress is measured against the Drive file size,
															// e.g. 5120 of 20480 bytes gives 25.
															progress = readBytes * 100 / SettingsBackup._metadataBuffer.ElementAt(SettingsBackup._selectedDriveItem).FileSize;

															Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick wrote drive contents out to location: " +
																location + "; now updating UI.");

															SettingsBackup._onboardingProgressText.Text =
																Resources.GetString(Resource.String.drive_restoring_progress).Replace("[progress]", progress.ToString());
														});
												}
												break;
											}
											catch (Exception ex)
											{
												retryCount++;

												// Only one retry is made; a second failure ends the
												// download and the restore is skipped.
												if (retryCount > 1)
												{
													Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick caught second exception for Google Drive restore, aborting: " + ex);
													proceedWithDriveBackup = false;
													break;
												}

												Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick caught first exception for Google Drive restore, resetting and trying again: " + ex);
												// On the first failure the output file is rewound to
												// the start and emptied, and the copy runs again from a
												// fresh FileInputStream over newly opened contents. On a
												// second failure the restore is abandoned and the
												// zip is later deleted.
												x.Seek(0, SeekOrigin.Begin);
												x.SetLength(0);
												var reopened = await SettingsBackup._metadataBuffer.ElementAt(SettingsBackup._selectedDriveItem).DriveId
													.AsDriveFile().OpenAsync(SettingsBackup._googleApiClient, DriveFile.ModeReadOnly, null);
												driveContents.Discard(SettingsBackup._googleApiClient);
												driveContents = reopened.DriveContents;
											}
										}
									}
								}
								catch (Exception ex)
								{
									Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick exception writing driveContents out to location: " + location + "; Exception: " + ex);
									proceedWithDriveBackup = false;
								}

								// The contents are discarded after the copy; a replaced set was
								// already discarded inside the retry branch.
								if(driveContents != null) driveContents.Discard(SettingsBackup._googleApiClient);
							}
						
							// restore using selected "file" if result not null
							var performRestore = false;
							// The restore runs only on a fully downloaded zip; otherwise
							// performRestore stays false and onFail runs.
							if(proceedWithDriveBackup)
							{
								Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick proceeding with restore.");
								performRestore = await Backup.RestorePrilafen(location, Activity, status =>
								{
									Activity.RunOnUiThread(() => SettingsBackup._onboardingProgressText.Text = status);
								});
							}

							Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick finished restore with result: " + performRestore);

							// Cleanup - delete zip file
							if(System.IO.File.Exists(location))
							{
								Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick performing clean-up of  location: " + location);
								System.IO.File.Delete(location);
							}

							Action<bool> endOnboarding = startServices =>
							{
								SettingsBackup._onboardingProgressBar.Visibility = ViewStates.Gone;
								SettingsBackup._onboardingDone.Visibility = ViewStates.Visible;
								SettingsBackup._processing = false;

								if(startServices) SettingsBackup.StartAllServices(stoppedServices);
							};

							Action onSuccess = async () =>
							{
								SettingsBackup._onboardingHero.SetText(Resource.String.after_restore_title);
								// The screen may be left during the countdown, so the app's context,
								// which restarts it, is taken now.
								var context = Activity.ApplicationContext;

								// Restart
								endOnboarding(false);

								for(int i = 5; i >= 0; i--)
								{
									try
									{
										var message = i <= 1 ? Resources.GetString(Resource.String.after_restore_countdown_singular) : Resources.GetString(Resource.String.after_restore_countdown);

										SettingsBackup._onboardingProgressText.Text = message.Replace("[countdown]", i.ToString());
									}
									catch { }

									if (i == 0)
									{
										try { Activity.Finish(); }
										catch (Exception) { }

										await Utils.Delay(1000);
										PrilafenApp.Restart(context);
										break;
									}
									await Utils.Delay(1000);
								}
							};

							Action onFail = () =>
							{
								SettingsBackup._onboardingProgressText.SetText(Resource.String.restore_error_into_default);
								SettingsBackup._onboardingHero.SetText(Resource.String.after_restore_title_default);

								// When the download itself failed, the connection message replaces
								// the generic restore error.
								if(!proceedWithDriveBackup)
								{
									SettingsBackup._onboardingProgressText.SetText(Resource.String.Toast_Backup_Failure_NeedInternet);
									SettingsBackup._onboardingHero.SetText(Resource.String.could_not_connect);
								}

								endOnboarding(true);
							};

							if (!performRestore)
							{
								onFail();
							}
							else
							{
								Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick proceeding with restore of extras.");
								try
								{
									SettingsBackup.RestoreExtra(onSuccess, onFail);
								}
								catch (Exception ex)
								{
									Utils.DebugPrint(TAG_RESTORE, "OnPreferenceTreeClick exception in restore of extras: " + ex);
								}
							}

						}, null);
					},true).Show();
				}
				else if(preference == _changeDriveAccount)
				{
					// Switching accounts: the dialog shows the current account or the placeholder.
					// The button marks the switch and opens the picker, and OnActivityResult then
					// builds and connects a client for the new account. The switch flag makes the
					// callbacks stop after connecting.
					if(AndroidUtils.InternetIsConnected(Activity))
					{
						var changeDialog = new AlertDialog.Builder(Activity);
						var view = LayoutInflater.Inflate(Resource.Layout.DialogChangeDriveAccount, null);
						var button = view.FindViewById<Button>(Resource.Id.backupButton);
						var driveAccount = view.FindViewById<TextView>(Resource.Id.driveAccount);

						if(SettingsBackup._connectedAccount == null)
						{
							SettingsBackup._connectedAccount = Resources.GetString(Resource.String.google_none);
						}

						driveAccount.Text = SettingsBackup._connectedAccount;

						changeDialog.SetView(view);
						var aDialog = changeDialog.Create();

						button.Click += delegate
						{
							SettingsBackup._changingAccount = true;

							try
							{
								var intent = AccountPicker.NewChooseAccountIntent(null, null, new[] { "com.google" },
							false, null, null, null, null);
								// The result reaches the activity's OnActivityResult, which
								// branches on the result code only, so the request code used here
								// does not matter.
								StartActivityForResult(intent, RequestCodeResolution);
							}
							catch
							{
								// If the picker cannot start, the switch is undone so later
								// callbacks are not dropped.
								SettingsBackup._changingAccount = false;
								SettingsBackup._noPlayServices = true;
								Toast.MakeText(Activity, Resource.String.Toast_Backup_Failure_NoGooglePlayServices, ToastLength.Long)
									.Show();
							}

							aDialog.Dismiss();
						};

						aDialog.Show();
					}
					else
					{
						Toast.MakeText(Activity, Resource.String.Toast_Backup_Failure_NeedInternet, ToastLength.Long)
							.Show();
					}
				}

				return true;
			}
		}

		/// <summary>
		/// Single-page pager for the restore dialog; the page lists Drive titles or local zip
		/// files. It remembers the selected index per page, and Restore turns that index into a
		/// file location.
		/// </summary>
		private class RestoreDialogViewPagerAdapter : global::Android.Support.V4.View.PagerAdapter
		{
			/// <summary>
			/// A page's key is added only when the page is built with at least one item, so Restore
			/// on an empty list finds no key and shows the toast.
			/// </summary>
			private readonly Dictionary<Page, int> _lastItemSelected = new Dictionary<Page, int>();

			private readonly SettingsBackup _context;
			/// <summary>
			/// Public so the activity can put new Drive titles into the page after a query or a
			/// refresh.
			/// </summary>
			public readonly Page _pages;
			private readonly bool _isDrive;

			public interface Page
			{
				string Name { get; }

				string[] Items { get; set; }
				string FetchLocation(int itemSelected);
			}

			/// <summary>
			/// Drive page: its items stay null until the first query result arrives, and the getter
			/// throws NotImplementedException until then, which InstantiateItem catches.
			/// </summary>
			private class GoogleDrive : Page
			{
				private readonly SettingsBackup _context;

				private string[] _items;

				public GoogleDrive(SettingsBackup context)
				{
					_context = context;
				}

				/// <summary>
				/// Returns a path in the personal folder named after the full Drive title,
				/// extension included, and records the index for the download step.
				/// </summary>
				public string FetchLocation(int itemSelected)
				{
					var path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), 
						_context._metadataBuffer.ElementAt(itemSelected).Title);
					_context._selectedDriveItem = itemSelected;
					return path;
				}

				public string Name
				{
					get { return _context.GetString(Resource.String.tab_google_drive); }
				}

				public string[] Items
				{
					get
					{
						if(_items == null)
							throw new NotImplementedException();

						return _items;
					}
					set
					{
						_items = value;
					}
				}
			}

			/// <summary>
			/// Local page: the files are listed once at construction, most recently accessed first,
			/// so a later backup appears only in a newly created dialog.
			/// </summary>
			private class DeviceStorage : Page
			{
				private readonly SettingsBackup _context;
				private readonly string[] _items;

				public DeviceStorage(SettingsBackup context)
				{
					_items = Backup.GetLocalBackedUpFiles(context).OrderByDescending(System.IO.File.GetLastAccessTime).ToArray();
					_context = context;
				}

				public string FetchLocation(int itemSelected)
				{
					return _items[itemSelected];
				}

				public string Name
				{
					get { return _context.GetString(Resource.String.tab_local_backups); }
				}

				/// <summary>
				/// Display names are the file names without extension, in the same order as the
				/// paths FetchLocation returns.
				/// </summary>
				private string[] GetTimes() => _items.Select(Path.GetFileNameWithoutExtension).ToArray();

				public string[] Items
				{
					get { return GetTimes(); }
					// Assignments are ignored, so clearing the items on refresh has no effect on
					// this page.
					set
					{

					}
				}
			}

			public RestoreDialogViewPagerAdapter(SettingsBackup context, bool isDrive)
			{
				if(isDrive)
				{
					_pages = new GoogleDrive(context);
				}
				else
				{
					_pages = new DeviceStorage(context);
				}
				_context = context;
				_isDrive = isDrive;
			}

			/// <summary>
			/// Returning PositionNone makes the pager destroy and rebuild the page on every
			/// NotifyDataSetChanged, which is how new items appear.
			/// </summary>
			public override int GetItemPosition(Java.Lang.Object itemObject)
			{
				return PositionNone;
			}

			/// <summary>
			/// InstantiateItem returns the page view itself, so the key object and the view are
			/// compared directly.
			/// </summary>
			public override bool IsViewFromObject(View view, Java.Lang.Object @object)
			{
				return view == @object;
			}

			/// <summary>
			/// Any error, such as a missing selection or an index outside the Drive buffer, shows
			/// the choose-a-file toast instead of restoring.
			/// </summary>
			public void Restore(int selectedPage, Action<string, int> onRestore)
			{
				try
				{
					var location = _pages.FetchLocation(_lastItemSelected[_pages]);
					onRestore(location, selectedPage);
				}
				catch
				{
					Toast.MakeText(_context, Resource.String.toast_choose_zip_file, ToastLength.Long).Show();
				}
			}

			private class SelectableItem
			{
				public bool Selected { get; set; }
				public string Text { get; set; }

				public SelectableItem(bool selected, string text)
				{
					Selected = selected;
					Text = text;
				}
			}

			/// <summary>
			/// List adapter using a view holder stored in the row's tag under restoreItemHolder.
			/// The radio button is made non-clickable so that only the list's item click changes
			/// the selection.
			/// </summary>
			private class ListAdapter : BaseAdapter<SelectableItem>
			{
				private readonly List<SelectableItem> _items;
				private readonly Activity _context;

				public ListAdapter(Activity context, List<SelectableItem> items)
				{
					_context = context;
					_items = items;
				}

				public override long GetItemId(int position)
				{
					return position;
				}

				public override SelectableItem this[int position]
				{
					get
					{
						return _items[position];
					}
				}

				public override int Count
				{
					get { return _items.Count; }
				}

				public override View GetView(int position, View convertView, ViewGroup parent)
				{
					var view = convertView;
					ItemHolder holder;

					if(view == null)
					{
						view = _context.LayoutInflater.Inflate(Resource.Layout.RestoreItem, null);
						holder = new ItemHolder(view.FindViewById<TextView>(Resource.Id.restoreItemText), view.FindViewById<RadioButton>(Resource.Id.restoreItemCheck));
						view.SetTag(Resource.Id.restoreItemHolder, holder);
					}
					else
					{
						holder = (ItemHolder)view.GetTag(Resource.Id.restoreItemHolder);
					}

					var item = this[position];

					holder.Text.Text = item.Text;

					holder.Check.Clickable = false;
					holder.Check.Checked = item.Selected;

					return view;
				}

				private class ItemHolder : Java.Lang.Object
				{
					public RadioButton Check { get; private set; }
					public TextView Text { get; private set; }
					public ItemHolder(TextView text, RadioButton check)
					{
						Text = text;
						Check = check;
					}
				}
			}

			/// <summary>
			/// The pager always has a single page.
			/// </summary>
			public override int Count
			{
				get
				{
					return 1;
				}
			}

			/// <summary>
			/// Builds the list page. The first item is preselected and recorded, a tap moves the
			/// single selection and records its position, and an empty list shows the empty text.
			/// If the Drive items have not loaded yet, the empty text stays hidden while the
			/// dialog's progress bar is showing.
			/// </summary>
			public override Java.Lang.Object InstantiateItem(ViewGroup p0, int p1)
			{
				var v = ((Activity)_context).LayoutInflater.Inflate(Resource.Layout.PageRestoreSelectable, null);

				var searchView = v.FindViewById<ListView>(Resource.Id.searchList);
				var page = _pages;

				try
				{
					// Reading Items throws on a Drive page that has not received a query result
					// yet.
					var selectableItems = page.Items.Select(x => new SelectableItem(false, x)).ToList();

					if(selectableItems.Any())
					{
						_context._empty.Visibility = ViewStates.Gone;

						selectableItems.First().Selected = true;
						_lastItemSelected[page] = 0;
					}
					else
					{
						_context._empty.Visibility = ViewStates.Visible;
					}

					var adapter = new ListAdapter(_context, selectableItems);

					searchView.Adapter = adapter;

					searchView.ItemClick += (sender, e) =>
					{
						foreach(var it in selectableItems)
							it.Selected = false;

						selectableItems[e.Position].Selected = true;

						adapter.NotifyDataSetChanged();

						_lastItemSelected[page] = e.Position;
					};
				}
				catch(NotImplementedException)
				{
					if(!_isDrive)
					{
						_context._empty.Visibility = ViewStates.Visible;
					}
				}

				p0.AddView(v);
				return v;
			}

			/// <summary>
			/// The tab title is the page's localized name.
			/// </summary>
			public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
			{
				return new Java.Lang.String(_pages.Name);
			}

			public override void DestroyItem(ViewGroup p0, int p1, Java.Lang.Object p2)
			{
				// Items are the views themselves, so any other object is ignored.
				var v = p2 as View;

				if(v == null) return;

				p0.RemoveView(v);
			}
		}

		/// <summary>
		/// The two restore sources; ConvertLocationIndex maps tab indexes onto them.
		/// </summary>
		private enum Location
		{
			DeviceStorage, GoogleDrive
		}
	}
}
