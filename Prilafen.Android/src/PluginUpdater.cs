/*
 * Lays a full-screen overlay over an activity's content view and runs plugin maintenance through
 * it, reporting each stage in the overlay's hero and progress texts. Update collects a set of
 * installed plugins, looks up each one's external manifest, and only if every plugin has a
 * download link does it download, extract and move them, in that order. It stops at the first
 * failing stage and offers a restart and removal of the affected plugins. InstallPlugin runs the
 * same fetch, download, extract and move chain for a single QrResult and hands the outcome to an
 * onClose callback. Update also clears the static NeedsNotification flag and cancels the
 * notification under DeadPluginsNotificationId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using static Android.Content.PM.ScreenOrientation;
using static Prilafen.Android.Common.AndroidUtils;
using static Prilafen.Android.PrilafenApp;
using static Prilafen.Framework.Utils;

namespace Prilafen.Android {
	public static class PluginUpdater {
		/// <summary>
		/// Update sets this to false as its first step; nothing in this class sets it back to true.
		/// </summary>
		public static bool NeedsNotification = true;
		public static bool NeedsUpdating = false;
		/// <summary>
		/// Fixed id used when cancelling the notification; only a notification posted under this
		/// same id is removed by RemoveDeadPluginNotification.
		/// </summary>
		public const int DeadPluginsNotificationId = 35789;

		public static void RemoveDeadPluginNotification(Context c) {
			var compatManager = NotificationManagerCompat.From(c);
			// The null-conditional call makes this a no-op if From yields null, so callers need no
			// check of their own.
			compatManager?.Cancel(DeadPluginsNotificationId);
		}

		/// <summary>
		/// Refreshes either the plugins returned by Plugin.FindDeadPlugins or, with updateAll,
		/// those from Plugin.FindUpdateablePlugins. Every exit leaves the overlay on screen with a
		/// restart button. activity must be an AppCompatActivity because of the SupportActionBar
		/// cast below.
		/// </summary>
		public static async void Update(Activity activity, bool updateAll = false) {
			NeedsNotification = false;
			RemoveDeadPluginNotification(activity);

			// Orientation is locked and the action bar hidden before the one-second wait, so the
			// root view is sized only after the action bar is gone.
			activity.RequestedOrientation = Portrait;
			((AppCompatActivity)activity).SupportActionBar.Hide();
			await Delay(1000);

			int fadeDuration = activity.Resources.GetInteger(global::Android.Resource.Integer.ConfigMediumAnimTime);
			var rootView = (ViewGroup)activity.Window.DecorView.FindViewById(global::Android.Resource.Id.Content);

			// Enabling the drawing cache makes DrawingCache available; only its width, height and
			// config are used, to build a same-sized bitmap that is then filled solid black.
			rootView.DrawingCacheEnabled = true;
			Bitmap screenBitmap = rootView.DrawingCache;
			var screenCenterBitmap = Bitmap.CreateBitmap(screenBitmap.Width, screenBitmap.Height, screenBitmap.GetConfig());
			using (var c = new Canvas(screenCenterBitmap)) {
				c.DrawColor(global::Android.Graphics.Color.Black);
			}
			rootView.DrawingCacheEnabled = false;

			// Inflated with attachToRoot false so the layout params come from rootView, then
			// attached explicitly by AddView once the background image is set.
			var view = activity.LayoutInflater.Inflate(Resource.Layout.ActivationOverlay, rootView, false);
			var backgroundCard = view.FindViewById(Resource.Id.backgroundCard);
			var blurredBackground = view.FindViewById<ImageView>(Resource.Id.overlayBlurredBackground);
			blurredBackground.SetImageBitmap(screenCenterBitmap);
			blurredBackground.Alpha = 0.8f;
			rootView.AddView(view);
			// Attaching any handler marks the image clickable, so it consumes taps instead of
			// letting them reach the content underneath.
			blurredBackground.Click += delegate { /* dummy to make sure you can't click this button */ };
			// Overlay and card start invisible, the card at 85% scale, and both animate to full
			// opacity and scale over the system medium animation time.
			view.Alpha = 0f;
			backgroundCard.Alpha = 0f;
			backgroundCard.ScaleX = backgroundCard.ScaleY = 0.85f;
			view.Animate().Alpha(1f).SetDuration(fadeDuration).Start();
			backgroundCard.Animate().Alpha(1f).ScaleX(1f).ScaleY(1f).SetDuration(fadeDuration).Start();

			var onboardingProgressBar = view.FindViewById<LoadingProgressBar>(Resource.Id.activationProgress);
			var onboardingProgressText = view.FindViewById<TextView>(Resource.Id.activationProgressText);
			var onboardingHero = view.FindViewById<TextView>(Resource.Id.activationHero);
			var onboardingRestart = view.FindViewById<Button>(Resource.Id.activationRestart);
			var onboardingRemovePlugins = view.FindViewById<Button>(Resource.Id.activationRemovePlugins);

			onboardingRestart.Click += delegate {
				Restart(activity);
			};

			// Shared by all three failure branches: asks for confirmation, choosing the single or
			// multiple message by count, then removes the given entries and restarts. Cancel only
			// closes the dialog and leaves the overlay as is.
			Action<IEnumerable<string>> removePlugins = pluginsToDelete => {
				var l = pluginsToDelete.ToList();
				var builder = new AlertDialog.Builder(activity);
				builder.SetMessage(l.Count == 1 ? Resource.String.updaterRemovePluginMessageSingle : Resource.String.updaterRemovePluginMessageMultiple);
				builder.SetPositiveButton(Resource.String.confirm, (sender, e) => {
					Plugin.RemovePlugins(pluginsToDelete);
					Restart(activity);
				});

				builder.SetNegativeButton(Resource.String.cancel, (sender, e) => { });
				// Not cancelable, so the dialog can be dismissed only through one of its two
				// buttons.
				builder.SetCancelable(false);
				builder.Show();
			};

			// Without a connection nothing is fetched; the spinner is hidden and restart is the
			// only action offered.
			if (!InternetIsConnected(activity)) {
				onboardingProgressBar.Visibility = ViewStates.Gone;
				onboardingHero.SetText(Resource.String.onboardingNoInternet);
				onboardingProgressText.SetText(Resource.String.onboardingPlugInInternet);
				onboardingRestart.Visibility = ViewStates.Visible;
				return;
			}
			// Waits out the fade-in before the hero text changes.
			await Delay(fadeDuration);

			onboardingHero.SetText(Resource.String.updaterProgressHero);
			// cantUpdates holds (entry, local manifest); canUpdates adds the download URL as
			// Item3. Item1 is the entry from pluginsToUpdate, later passed to
			// Plugin.RemovePlugins.
			var cantUpdates = new List<Tuple<string, Plugin.PluginManifest>>();
			var canUpdates = new List<Tuple<string, Plugin.PluginManifest, string>>();
			onboardingProgressText.Text = activity.Resources.GetString(Resource.String.updaterProgressFetch);

			IEnumerable<string> pluginsToUpdate;
			// updateAll chooses which set is processed; the rest of the method treats both the
			// same.
			if (!updateAll) {
				pluginsToUpdate = Plugin.FindDeadPlugins(activity);
			} else {
				pluginsToUpdate = await Plugin.FindUpdateablePlugins(activity);
			}

			foreach (var deadPlugin in pluginsToUpdate) {
				string manifestPath = Plugin.GetManifestFilePath(deadPlugin);
				var manifest = Plugin.GetManifest(manifestPath);

				// The manifest's stored ExternalManifestUrl is tried first.
				var externalManifest = await Plugin.FetchExternalManifestAsync(manifest.ExternalManifestUrl);
				if (externalManifest == null) {
					// On failure, candidate URLs found by the plugin's name are tried in order and
					// the first one that yields a manifest wins.
					DebugPrint("Plugin not found! Scraping GitHub..");
					// Plugin has been moved or deleted. Find the plugin by means of scraping!
					var manifestUrls = await Plugin.FetchExternalManifestUrlFromGitHub(manifest.Name);
					foreach (var url in manifestUrls) {
						externalManifest = await Plugin.FetchExternalManifestAsync(url);
						if (externalManifest != null) {
							DebugPrint("Found a working external manifest!");
							break;
						}
					}
				}

				// Still null after every candidate means the plugin cannot be updated; it is
				// recorded and the loop moves on to the next plugin.
				if (externalManifest == null) {
					cantUpdates.Add(new Tuple<string, Plugin.PluginManifest>(deadPlugin, manifest));
					continue;
				}

				// A manifest without a usable link for this activity is handled the same way as a
				// missing manifest.
				var downloadUrl = Plugin.FindExternalUpdateLink(externalManifest, activity);
				if (downloadUrl == null) {
					// Somehow missing from manifest!
					cantUpdates.Add(new Tuple<string, Plugin.PluginManifest>(deadPlugin, manifest));
					continue;
				}

				canUpdates.Add(new Tuple<string, Plugin.PluginManifest, string>(deadPlugin, manifest, downloadUrl));
			}

			// One plugin without a source aborts the whole run before any download starts, so
			// nothing is changed on disk.
			if (cantUpdates.Any()) {
				string content = string.Empty;
				if (cantUpdates.Count == 1)
					content = cantUpdates.First().Item2.Name;
				else {
					// Joins the names with commas; for plugins named A, B and C the placeholder
					// becomes "A, B, C".
					foreach (var pair in cantUpdates) {
						content += pair.Item2.Name;
						if (pair != cantUpdates.Last())
							content += ", ";
					}
				}

				onboardingHero.Text = activity.Resources.GetString(Resource.String.updaterActivationErrorHero);
				// Connectivity is checked again here, so the reason reads website down when the
				// network is up and no internet otherwise.
				onboardingProgressText.Text = activity.Resources.GetString(Resource.String.updaterActivationError)
														.Replace("[cantUpdateString]", content)
														.Replace("[cantUpdateReason]", InternetIsConnected(activity) ? activity.Resources.GetString(Resource.String.updaterActivationErrorWebsiteDown) : activity.Resources.GetString(Resource.String.updaterActivationErrorNoInternet));
				onboardingRestart.Visibility = ViewStates.Visible;
				onboardingProgressBar.Visibility = ViewStates.Gone;
				onboardingRemovePlugins.Visibility = ViewStates.Visible;
				onboardingRemovePlugins.Text = cantUpdates.Count == 1 ? activity.Resources.GetString(Resource.String.updaterActivationErrorRemovePlugin) : activity.Resources.GetString(Resource.String.updaterActivationErrorRemovePlugins);
				// Offers removal of every plugin that could not be sourced, not just the first.
				onboardingRemovePlugins.Click += delegate {
					removePlugins(cantUpdates.Select(x => x.Item1));
				};

				return;
			}

			bool downloadsFailed = false;
			string downloadsFailedName = string.Empty;
			string downloadsFailedPath = string.Empty;
			// Each entry pairs the canUpdates tuple with the local path of the downloaded archive.
			var downloadedPlugins = new List<Tuple<Tuple<string, Plugin.PluginManifest, string>, string>>();

			// One-based index for the progress text; the second of three plugins shows counter 2
			// and max 3.
			int counter = 1;
			foreach (var canUpdate in canUpdates) {
				onboardingProgressText.Text = activity.Resources.GetString(Resource.String.updaterProgressDownloading)
														.Replace("[counter]", counter.ToString())
														.Replace("[max]", canUpdates.Count.ToString())
														.Replace("[pluginName]", canUpdate.Item2.Name)
														.Replace("[percent]", "0");
				// Progress text changes are posted through RunOnUiThread, so the view is touched
				// on the UI thread whichever thread reports a percentage.
				var path = await Plugin.DownloadPlugin(activity, canUpdate.Item3, percent => {
					activity.RunOnUiThread(() => {
						onboardingProgressText.Text = activity.Resources.GetString(Resource.String.updaterProgressDownloadingUpdate)
																   .Replace("[pluginName]", canUpdate.Item2.Name)
																   .Replace("[percent]", percent.ToString());
					});
				}, true);
				// A null path marks a failed download; the loop stops there and only that plugin
				// is offered for removal.
				if (path == null) {
					downloadsFailed = true;
					downloadsFailedName = canUpdate.Item2.Name;
					downloadsFailedPath = canUpdate.Item1;
					break;
				}

				downloadedPlugins.Add(new Tuple<Tuple<string, Plugin.PluginManifest, string>, string>(canUpdate, path));
				counter++;
			}

			if (downloadsFailed) {
				onboardingHero.Text = activity.Resources.GetString(Resource.String.updaterActivationErrorHero);
				onboardingProgressText.Text = activity.Resources.GetString(Resource.String.updaterActivationError)
				        .Replace("[cantUpdateString]", downloadsFailedName)
				        .Replace("[cantUpdateReason]", InternetIsConnected(activity) ? activity.Resources.GetString(Resource.String.updaterActivationErrorWebsiteDown) : activity.Resources.GetString(Resource.String.updaterActivationErrorNoInternet));
				onboardingRestart.Visibility = ViewStates.Visible;
				onboardingProgressBar.Visibility = ViewStates.Gone;
				onboardingRemovePlugins.Visibility = ViewStates.Visible;
				onboardingRemovePlugins.Text = activity.Resources.GetString(Resource.String.updaterActivationErrorRemovePlugin);
				onboardingRemovePlugins.Click += delegate {
					removePlugins(new[] { downloadsFailedPath });
				};
				return;
			}

			// The single or plural wording is chosen by how many archives were downloaded.
			onboardingProgressText.Text = downloadedPlugins.Count == 1 ? activity.Resources.GetString(Resource.String.updaterProgressExtractingSingle) : activity.Resources.GetString(Resource.String.updaterProgressExtractingNplurals);
			bool extractedFailed = false;
			string extractedFailedName = string.Empty;
			string extractedFailedPath = string.Empty;
			var extractedPlugins = new List<Tuple<Tuple<string, Plugin.PluginManifest, string>, string>>();
			foreach (var downloadedPlugin in downloadedPlugins) {
				onboardingProgressText.Text = activity.Resources.GetString(Resource.String.updaterProgressExtracting).Replace("[pluginName]", downloadedPlugin.Item1.Item2.Name);
				// The archive is deleted right after extraction, whether or not extraction
				// succeeded.
				var path = await Plugin.ExtractPluginAsync(activity, downloadedPlugin.Item2);
				if (System.IO.File.Exists(downloadedPlugin.Item2))
					System.IO.File.Delete(downloadedPlugin.Item2);
				// The first plugin that fails to extract ends the loop, and only that plugin is
				// offered for removal.
				if (path == null) {
					extractedFailed = true;
					extractedFailedName = downloadedPlugin.Item1.Item2.Name;
					extractedFailedPath = downloadedPlugin.Item1.Item1;
					break;
				}
				extractedPlugins.Add(new Tuple<Tuple<string, Plugin.PluginManifest, string>, string>(downloadedPlugin.Item1, path));
			}

			if (extractedFailed) {
				onboardingHero.Text = activity.Resources.GetString(Resource.String.updaterActivationErrorHero);
				onboardingProgressText.Text = activity.Resources.GetString(Resource.String.updaterActivationError)
				        .Replace("[cantUpdateString]", extractedFailedName)
				        .Replace("[cantUpdateReason]", InternetIsConnected(activity) ? activity.Resources.GetString(Resource.String.updaterActivationErrorWebsiteDown) : activity.Resources.GetString(Resource.String.updaterActivationErrorNoInternet));
				onboardingRestart.Visibility = ViewStates.Visible;
				onboardingProgressBar.Visibility = ViewStates.Gone;
				onboardingRemovePlugins.Visibility = ViewStates.Visible;
				onboardingRemovePlugins.Text = activity.Resources.GetString(Resource.String.updaterActivationErrorRemovePlugin);
				onboardingRemovePlugins.Click += delegate {
					removePlugins(new[] {extractedFailedPath});
				};
				return;
			}

			// Plugins are moved one at a time in download order; the path returned by
			// MovePluginAsync is not used here.
			onboardingProgressText.Text = extractedPlugins.Count == 1 ? activity.Resources.GetString(Resource.String.updaterProgressInstallationSingle) : activity.Resources.GetString(Resource.String.updaterProgressInstallationNplurals);
			foreach (var extractedPlugin in extractedPlugins) {
				onboardingProgressText.Text = activity.Resources.GetString(Resource.String.updaterProgressInstalling).Replace("[pluginName]", extractedPlugin.Item1.Item2.Name);
				await Plugin.MovePluginAsync(activity, extractedPlugin.Item2);
			}

			onboardingHero.Text = activity.Resources.GetString(Resource.String.updaterActivationSuccessHero);
			// With an empty plugin set every loop is skipped and this shows the plural success
			// text with an amount of 0.
			onboardingProgressText.Text = activity
			        .Resources.GetString(extractedPlugins.Count == 1
			             ? Resource.String.updaterActivationSuccessSingle
			             : Resource.String.updaterActivationSuccessNplurals)
			        .Replace("[amount]", extractedPlugins.Count.ToString());
			onboardingRestart.Visibility = ViewStates.Visible;
			onboardingProgressBar.Visibility = ViewStates.Gone;

			// Deletes any downloaded archive still on disk, checking first so that files already
			// removed after extraction cause no error.
			foreach (var extractedPlugin in downloadedPlugins) {
				if (System.IO.File.Exists(extractedPlugin.Item2))
					System.IO.File.Delete(extractedPlugin.Item2);
			}
		}

		/// <summary>
		/// Outcome handed to InstallPlugin's onClose callback; Reason is always Close, and
		/// PluginPath is set only once the move has finished.
		/// </summary>
		public class InstallResult {
			public enum Reasons { Close };

			public Reasons Reason { get; set; }
			public bool Success { get; set; }
			public string PluginPath { get; set; }
		}

		/// <summary>
		/// Installs one plugin from its QrResult in the same overlay style as Update, but the
		/// overlay is closed by a button instead of a restart. Unlike Update it returns a Task, and
		/// it returns early at each failure with the close button shown.
		/// </summary>
		public static async Task InstallPlugin(Activity activity, Plugin.QrResult plugin, string closeSuccessName = null, string closeFailureName = null, Action<InstallResult> onClose = null) {
			int fadeDuration = activity.Resources.GetInteger(global::Android.Resource.Integer.ConfigMediumAnimTime);
			var rootView = (ViewGroup)activity.Window.DecorView.FindViewById(global::Android.Resource.Id.Content);

			rootView.DrawingCacheEnabled = true;
			Bitmap screenBitmap = rootView.DrawingCache;
			var screenCenterBitmap = Bitmap.CreateBitmap(screenBitmap.Width, screenBitmap.Height, screenBitmap.GetConfig());
			using (var c = new Canvas(screenCenterBitmap)) {
				c.DrawColor(global::Android.Graphics.Color.Black);
			}
			rootView.DrawingCacheEnabled = false;

			var view = activity.LayoutInflater.Inflate(Resource.Layout.OnlineActivationOverlay, rootView, false);
			View backgroundCard = view.FindViewById(Resource.Id.onlineBackgroundCard);
			var blurredBackground = view.FindViewById<ImageView>(Resource.Id.onlineOverlayBlurredBackground);
			blurredBackground.SetImageBitmap(screenCenterBitmap);
			blurredBackground.Alpha = 0.8f;
			rootView.AddView(view);
			blurredBackground.Click += delegate { /* dummy to make sure you can't click this button */ };
			view.Alpha = 0f;
			backgroundCard.Alpha = 0f;
			backgroundCard.ScaleX = backgroundCard.ScaleY = 0.85f;
			view.Animate().Alpha(1f).SetDuration(fadeDuration).Start();
			backgroundCard.Animate().Alpha(1f).ScaleX(1f).ScaleY(1f).SetDuration(fadeDuration).Start();

			var onboardingProgressBar = view.FindViewById<LoadingProgressBar>(Resource.Id.onlineActivationProgress);
			var onboardingProgressText = view.FindViewById<TextView>(Resource.Id.onlineActivationProgressText);
			var onboardingHero = view.FindViewById<TextView>(Resource.Id.onlineActivationHero);
			var onboardingClose = view.FindViewById<Button>(Resource.Id.onlineActivationClose);

			bool success = false;
			string finalPluginLocation = null;

			// closeFailureName is the default label; closeSuccessName replaces it only after a
			// successful install, and a null name keeps the layout's own text.
			if (closeFailureName != null)
				onboardingClose.Text = closeFailureName;
			// The handler reads success and finalPluginLocation when it is clicked, not when it is
			// attached, so the result reflects how far the install got. It also detaches the
			// overlay from rootView.
			onboardingClose.Click += delegate {
				rootView.RemoveView(view);
				onClose?.Invoke(new InstallResult() {
					Reason = InstallResult.Reasons.Close,
					Success = success,
					PluginPath = finalPluginLocation
				});
			};

			if (!InternetIsConnected(activity)) {
				onboardingProgressBar.Visibility = ViewStates.Gone;
				onboardingHero.Text = activity.Resources.GetString(Resource.String.onboardingNoInternet);
				onboardingProgressText.Text = activity.Resources.GetString(Resource.String.onboardingPlugInInternet);
				onboardingClose.Visibility = ViewStates.Visible;
				return;
			}
			await Delay(fadeDuration);

			onboardingHero.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationHero).Replace("[pluginName]", plugin.Name);
			onboardingProgressText.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationProgressStart);

			// Unlike Update, there is no fallback search here; a failed fetch ends the install.
			var externalManifest = await Plugin.FetchExternalManifestAsync(plugin.ExternalManifest);

			if (externalManifest == null) {
				onboardingHero.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationHeroError);
				onboardingProgressText.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationError).Replace("[pluginName]", plugin.Name).Replace("[reason]", InternetIsConnected(activity) ? activity.Resources.GetString(Resource.String.onlineInstallerActivationErrorWebsiteDown) : activity.Resources.GetString(Resource.String.onlineInstallerActivationErrorNoInternet));
				onboardingClose.Visibility = ViewStates.Visible;
				onboardingProgressBar.Visibility = ViewStates.Gone;
				return;
			}

			// A manifest without a download link for this activity gets its own download error
			// message.
			var downloadUrl = Plugin.FindExternalUpdateLink(externalManifest, activity);
			if (downloadUrl == null) {
				onboardingHero.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationHeroError);
				onboardingProgressText.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationDownloadError).Replace("[pluginName]", plugin.Name);
				onboardingClose.Visibility = ViewStates.Visible;
				onboardingProgressBar.Visibility = ViewStates.Gone;
				return;
			}

			onboardingProgressText.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationProgressDownloading);
			string downloadedPath = await Plugin.DownloadPlugin(activity, downloadUrl, percent => {
				activity.RunOnUiThread(() => {
					// Progress percentages are posted to the UI thread before the text is changed.
					onboardingProgressText.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationProgressDownloaded).Replace("[percent]", percent.ToString());
				});
			}, true);

			if (downloadedPath == null) {
				onboardingHero.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationHeroError);
				// Uses the updater's download error template, so it fills the [cantUpdateString]
				// and [cantUpdateReason] placeholders.
				onboardingProgressText.Text = activity.Resources.GetString(Resource.String.updaterActivationDownloadError)
				        .Replace("[cantUpdateString]", plugin.Name)
				        .Replace("[cantUpdateReason]", InternetIsConnected(activity) ? activity.Resources.GetString(Resource.String.onlineInstallerActivationErrorWebsiteDown) : activity.Resources.GetString(Resource.String.onlineInstallerActivationErrorNoInternet));
				onboardingClose.Visibility = ViewStates.Visible;
				onboardingProgressBar.Visibility = ViewStates.Gone;
				return;
			}

			// The downloaded archive is removed right after extraction, on success or failure
			// alike.
			var extractedPath = await Plugin.ExtractPluginAsync(activity, downloadedPath);
			if (System.IO.File.Exists(downloadedPath))
				System.IO.File.Delete(downloadedPath);
			if (extractedPath == null) {
				onboardingHero.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationHeroError);
				onboardingProgressText.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationErrorExtract).Replace("[pluginName]", plugin.Name);
				onboardingClose.Visibility = ViewStates.Visible;
				onboardingProgressBar.Visibility = ViewStates.Gone;
				return;
			}

			// success and the final path are set only after the move returns, so a close click
			// from an earlier failure reports false and a null path.
			var path = await Plugin.MovePluginAsync(activity, extractedPath);
			finalPluginLocation = path;
			success = true;

			// Analytics are sent only on the success path, after the plugin has been moved.
			AndroidAnalytics.SendPluginEvent(global::Prilafen.Framework.Analytics.EventAction.Installed, global::Prilafen.Framework.Analytics.EventCategory.Settings, plugin.Name);
			AndroidAnalytics.SendServiceEvent(global::Prilafen.Framework.Analytics.EventAction.Added, global::Prilafen.Framework.Analytics.EventCategory.Network, plugin);

			// The success label is applied before the button becomes visible, so it never shows
			// the failure text once the install has succeeded.
			if (closeSuccessName != null)
				onboardingClose.Text = closeSuccessName;
			onboardingHero.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationHeroSuccess);
			onboardingProgressText.Text = activity.Resources.GetString(Resource.String.onlineInstallerActivationSuccess).Replace("[pluginName]", plugin.Name);
			onboardingClose.Visibility = ViewStates.Visible;
			onboardingProgressBar.Visibility = ViewStates.Gone;
		}
	}
}
