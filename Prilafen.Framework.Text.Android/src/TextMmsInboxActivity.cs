/*
 * Shows the stored MMS messages whose download failed and lets the user retry or delete them, one
 * at a time or all at once. The messages are read from a SQL store under MmsHandler.MmsInboxLock.
 * OnCreate merges the store into the static _mmss list, which outlives any one activity, and hands
 * that list to Adapter, whose rows start downloads through DoDownload. A download either runs at
 * once through EnableMmsReceiver.Process or is queued until a connectivity broadcast reports a
 * connected MobileMms network. Process reports back through static hooks that OnCreate sets and
 * OnDestroy clears. After the activity is destroyed, Process removes successful items directly
 * from the store and the list.
 */
namespace Prilafen.Framework.Text.Android
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using global::Android.App;
    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.Net;
    using global::Android.OS;
    using global::Android.Support.V7.App;
    using global::Android.Views;
    using global::Android.Widget;

    using Com.Prilafen.Googlemmswrapper;

    using Prilafen.Android.Common;
    using static Prilafen.Android.Common.AndroidUtils;

    using AlertDialog = global::Android.Support.V7.App.AlertDialog;

    /// <summary>
    /// The theme named here is replaced in OnCreate by the light or dark variant that matches the
    /// current night mode.
    /// </summary>
    [Activity(Label = "@string/text_mms_inbox_title", Theme = "@style/Prilafen.DarkActionBar.Light")]
    public class TextMmsInboxActivity : AppCompatActivity
    {
        #region Fields

        /// <summary>
        /// Static so that EnableMmsReceiver.Process, which has no instance, can tell whether the
        /// screen still exists; OnCreate sets it false and OnDestroy sets it true.
        /// </summary>
        private static bool _isDestroyed;

        /// <summary>
        /// Assigned only when OnCreate gets past the connectivity and sending checks, so it stays
        /// null on a screen that shows only a warning.
        /// </summary>
        private ListView _list;

        /// <summary>
        /// Made visible when _mmss has no rows, both on opening and after the last item is removed.
        /// </summary>
        private LinearLayout _empty;

        private LinearLayout _noInternet;

        private LinearLayout _sendingMms;

        /// <summary>
        /// Static and shared by every instance and by RemoveMmsFromInboxWhenActivityDestroyed, so
        /// rows outlive the activity. OnCreate only adds ids it lacks, and entries leave only
        /// through the two remove methods.
        /// </summary>
        private static readonly List<MmsInboxHolder> _mmss = new List<MmsInboxHolder>();

        /// <summary>
        /// Read by CanSendOrReceive and IsUsingSystemMms to decide whether and how a download can
        /// run.
        /// </summary>
        private TextSettings _settings;

        #endregion

        #region Methods

        /// <summary>
        /// Chooses the theme, clears the inbox notification, and builds the list only when MMS can
        /// be sent or received and none is being sent. Otherwise it shows the matching warning
        /// panel and returns early.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            // SetTheme comes after base.OnCreate but before SetContentView, so the layout inflates
            // with the chosen theme.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                SetTheme(Resource.Style.Prilafen_DarkActionBar_Dark);
            else
                SetTheme(Resource.Style.Prilafen_DarkActionBar_Light);

            SetContentView(Resource.Layout.TextMmsInbox);

            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            this.SetActionBarColorIfNotAndroidL(true);

            // Reset here because the static flag still holds true from any earlier instance that
            // was destroyed.
            _isDestroyed = false;

            // Remove the notification
            WarningToasts.MmsInbox.Notification.Remove(this);

            _settings = (TextSettings)SettingsManager.Load(ServiceManager.Get(typeof(Text)));

            _noInternet = (LinearLayout)FindViewById(Resource.Id.TextMmsInboxNoInternet);

            // Returning here leaves _list, _empty and the receiver hooks unset.
            if (!MmsHandler.CanSendOrReceive(ApplicationContext, _settings))
            {
                _noInternet.Visibility = ViewStates.Visible;

                return;
            }

            _sendingMms = (LinearLayout)FindViewById(Resource.Id.TextMmsInboxSendingMms);

            if (MmsHandler.IsSending())
            {
                _sendingMms.Visibility = ViewStates.Visible;

                return;
            }

            // Shares the lock with both remove methods, so reading the store never interleaves
            // with a removal.
            lock (MmsHandler.MmsInboxLock)
            {
                using (var index = new SqlDatabase<DownloadFailedMms>(MmsHandler.GetMmsInboxLocation(this)))
                {

                // Every stored record is wrapped in a new holder whose Downloading flag starts
                // false.
                List<MmsInboxHolder> failedMmssList = index.Store.ToList().Select(x => new MmsInboxHolder(x)).ToList();

                // Only ids not already in the shared list are added, so reopening the screen
                // duplicates nothing. For example, with ids 3 and 5 stored and 3 already listed,
                // only 5 is added; Except also yields each id once.
                var failedMmssDifference =
                    failedMmssList.Select(x => x.Mms.Id).Except(_mmss.Select(y => y.Mms.Id)).ToList();

                if (failedMmssDifference.Any())
                    foreach (int failedMmssDifferenceId in failedMmssDifference)
                    {
                        // Takes the first holder with the id, so a record stored twice still gives
                        // a single row.
                        MmsInboxHolder item = failedMmssList.FirstOrDefault(z => z.Mms.Id == failedMmssDifferenceId);

                        if (item != null)
                            _mmss.Add(item);
                    }
                }
            }

            // These static hooks let EnableMmsReceiver.Process reach this instance. Each OnCreate
            // that gets this far overwrites them.
            EnableMmsReceiver.Activity = this;
            EnableMmsReceiver.RemoveMmsItem = RemoveMmsFromInbox;
            // Redraws the rows; a failed item then shows its buttons again because Process has
            // already cleared its Downloading flag.
            EnableMmsReceiver.UpdateAdapter = () => ((Adapter)_list.Adapter).NotifyDataSetChanged();

            _empty = (LinearLayout)FindViewById(Resource.Id.TextMmsInboxEmpty);

            if (!_mmss.Any())
                _empty.Visibility = ViewStates.Visible;

            _list = (ListView)FindViewById(Resource.Id.TextMmsInboxList);

            // The adapter gets the same list object, so changes to _mmss appear after
            // NotifyDataSetChanged. The registered Text service, taken as IMmsInbox, supplies
            // contact names.
            _list.Adapter = new Adapter(this, _mmss, ServiceManager.Registered.FirstOrDefault(x => x is Text) as IMmsInbox,
                                        RemoveMmsFromInbox, _settings);
        }

        /// <summary>
        /// Deletes one item from the store and the shared list, then refreshes the views. It
        /// touches views, so callers reach it from the delete dialogs or through RunOnUiThread in
        /// Process.
        /// </summary>
        private void RemoveMmsFromInbox(MmsInboxHolder item)
        {
            lock (MmsHandler.MmsInboxLock)
            {
                using (var index = new SqlDatabase<DownloadFailedMms>(MmsHandler.GetMmsInboxLocation(this)))
                {

                index.Remove(item.Mms);

                _mmss.Remove(item);

                if (!_mmss.Any())
                {
                    _empty.Visibility = ViewStates.Visible;

                    // Once nothing is left, the notification flag is cleared so no inbox warning
                    // remains.
                    WarningToasts.MmsInbox.Notification.Has = false;
                }

                ((Adapter)_list.Adapter).NotifyDataSetChanged();
                }
            }
        }

        /// <summary>
        /// The variant used after the activity is destroyed touches no views. The activity is
        /// needed only to locate the store.
        /// </summary>
        private static void RemoveMmsFromInboxWhenActivityDestroyed(MmsInboxHolder item, Activity activity)
        {
            lock (MmsHandler.MmsInboxLock)
            {
                using (var index = new SqlDatabase<DownloadFailedMms>(MmsHandler.GetMmsInboxLocation(activity)))
                {

                index.Remove(item.Mms);

                _mmss.Remove(item);

                // While items remain, the notification flag stays set and nothing else happens.
                if (_mmss.Any()) return;

                WarningToasts.MmsInbox.Notification.Has = false;

                // Posted to the main looper so the warning toasts are rechecked on the UI thread,
                // whatever thread this runs on.
                new Handler(Looper.MainLooper).Post(() =>
                {
                    if (WarningToasts.MmsInbox.Instance?.CheckWarningToasts != null)
                    {
                        WarningToasts.MmsInbox.Instance.CheckWarningToasts();
                    }
                });
                }
            }
        }

        /// <summary>
        /// Inflates the menu that holds the delete-all and download-all items.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.TextMmsInboxActivityMenu, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Clearing the hooks makes a later Process call return at its null check. A Process
        /// already awaiting keeps its own captured activity.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            _isDestroyed = true;
            EnableMmsReceiver.Activity = null;
            EnableMmsReceiver.RemoveMmsItem = null;
            EnableMmsReceiver.UpdateAdapter = null;
        }

        /// <summary>
        /// Home closes the screen. The two menu items act on the whole shared list.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home:
                {
                    Finish();

                    break;
                }
                default:
                {
                    if (item.ItemId == Resource.Id.TextMmsInboxActivityMenuDeleteAll
                        || item.ItemId == Resource.Id.TextMmsInboxActivityMenuDownloadAll)
                    {
                        // Without its list (offline, or an MMS sending) the screen shows only the
                        // warning, though rows of an earlier opening are still kept.
                        if (_list == null)
                            break;

                        // With no rows, a toast explains that there is nothing to act on.
                        if (!_mmss.Any())
                        {
                            Toast.MakeText(this, Resource.String.text_mms_inbox_no_failed, ToastLength.Long)
                                 .Show();

                            break;
                        }

                        if (item.ItemId == Resource.Id.TextMmsInboxActivityMenuDownloadAll)
                        {
                            // Every item is marked before the refresh, so every row shows progress
                            // and drops its listeners before any download starts.
                            foreach (MmsInboxHolder holder in _mmss)
                                holder.Downloading = true;

                            ((Adapter)_list.Adapter).NotifyDataSetChanged();

                            foreach (MmsInboxHolder failedMms in _mmss)
                            {
                                // The same choice DoDownload makes: when using system MMS or when
                                // EnableMms returns 0, the item is processed now. Otherwise it
                                // waits in the receiver's queue.
                                if (TextMmsHelper.IsUsingSystemMms(_settings)
                                    || MmsNetwork.EnableMms(ApplicationContext) == 0)
                                    EnableMmsReceiver.Process(failedMms);
                                else
                                    EnableMmsReceiver.Add(failedMms);
                            }
                        }
                        else
                        {
                            var builder = new AlertDialog.Builder(this);

                            builder.SetMessage(Resource.String.text_mms_inbox_delete_all_failed);

                            builder.SetPositiveButton(Resource.String.prilafen_yes,
                                                      delegate
                                                      {
                                                          // Iterates a copy because RemoveMmsFromInbox removes
                                                          // from _mmss. Enumerating the live list while it
                                                          // shrinks would throw InvalidOperationException.
                                                          foreach (MmsInboxHolder holder in _mmss.ToList())
                                                              RemoveMmsFromInbox(holder);
                                                      });

                            builder.SetNegativeButton(Resource.String.prilafen_no, delegate { });

                            builder.Show();
                        }
                    }
                    
                    break;
                }
            }

            // Returns true for every item, so base handling never runs.
            return true;
        }

        #endregion

        /// <summary>
        /// Pairs a stored record with the in-memory Downloading flag. The adapter reads that flag
        /// to choose between the progress bar and the buttons.
        /// </summary>
        private class MmsInboxHolder
        {
            public MmsInboxHolder(DownloadFailedMms mms)
            {
                Mms = mms;
            }

            public DownloadFailedMms Mms { get; set; }

            public bool Downloading { get; set; }
        }

        /// <summary>
        /// Listens for connectivity changes with priority 1000 and drains queued downloads when the
        /// MMS network connects.
        /// </summary>
        [BroadcastReceiver(Enabled = true, Label = "EnableMMS Download Failed Receiver")]
        [IntentFilter(new[] { ConnectivityManager.ConnectivityAction }, Priority = 1000)]
        private class EnableMmsReceiver : BroadcastReceiver
        {
            #region Static Properties

            // Gives Process a context and a UI thread; it is null whenever no activity has set it.
            public static Activity Activity { get; set; }

            public static Action<MmsInboxHolder> RemoveMmsItem { get; set; }

            public static Action UpdateAdapter { get; set; }

            #endregion

            #region Static Fields

            // A separate queue from the activity's _mmss despite the shared name. It holds items
            // waiting for the MMS network.
            private static readonly List<MmsInboxHolder> _mmss = new List<MmsInboxHolder>();

            #endregion

            #region Methods

            // GoAsync keeps the broadcast alive while the checks and queue draining run on a task.
            // Finish is called only after that task ends.
            public override async void OnReceive(Context context, Intent intent)
            {
                PendingResult pendingIntent = GoAsync();

                await Task.Factory.StartNew(() =>
                    {
                        // Nothing is drained unless the MMS service is running and the broadcast
                        // reports a connected MobileMms network; otherwise the queue is kept for a
                        // later broadcast.
                        if (MmsHandler.Service == null || !ServiceManager.IsRunning(MmsHandler.Service)) return;

                        if (intent.Action != ConnectivityManager.ConnectivityAction) return;

                        var networkInfo = intent.GetParcelableExtra("networkInfo") as NetworkInfo;

                        if (networkInfo == null || networkInfo.Type != ConnectivityType.MobileMms) return;

                        if (!networkInfo.IsConnected) return;

                        Utils.DebugPrint("Got the EnableMMS (DownloadFailedMms)");

                        // Iterates a copy because items are removed inside the loop. Process is
                        // async void, so each item leaves the queue as soon as its processing
                        // starts, not when it ends.
                        foreach (MmsInboxHolder failedMms in _mmss.ToList())
                        {
                            Process(failedMms);

                            _mmss.Remove(failedMms);
                        }
                    });

                pendingIntent.Finish();
            }

            // Queues an item until the next qualifying connectivity broadcast.
            public static void Add(MmsInboxHolder mms)
            {
                _mmss.Add(mms);
            }

            // Downloads one item manually, then updates either the store or the open screen
            // depending on whether the activity still exists.
            public static async void Process(MmsInboxHolder failedMms)
            {
                // Captured before the await, so the destroyed branch can still use this activity
                // even if OnDestroy clears the hook during the download.
                var activity = Activity;
                if (activity == null) return;

                IEnumerable<MmsHandler.MmsDownloadReceipt> receipts =
                    (await MmsHandler.ProcessManual(new[] { failedMms.Mms }, activity.ApplicationContext))
                    .OfType<MmsHandler.MmsDownloadReceipt>();

                // The record's Base64 Serialized data is decoded and checksummed to pick this
                // item's receipt from those returned. When no receipt matches, result stays null
                // and counts as a failure.
                var checksum = MmsHandler.MmsDownloadReceipt.CalculateChecksum(Convert.FromBase64String(failedMms.Mms.Serialized));

                MmsHandler.MmsDownloadReceipt result = receipts.FirstOrDefault(x => x.Md5Checksum == checksum);

                // Cleared before either branch, so any redraw shows the row's buttons again.
                failedMms.Downloading = false;

                // When the screen is gone there is no adapter or UI thread to use, so a downloaded
                // item is removed straight from the store and the shared list.
                if (_isDestroyed)
                {
                    if (result != null && result.Success)
                        RemoveMmsFromInboxWhenActivityDestroyed(failedMms, activity);
                }
                else
                {
                    // Failures from the UI-thread call and from the hooks are swallowed, so the
                    // item simply stays listed.
                    try
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            if (result != null && result.Success)
                            {
                                try
                                {
                                    // On success the row is removed through RemoveMmsFromInbox,
                                    // which also deletes the stored record.
                                    RemoveMmsItem?.Invoke(failedMms);
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                try
                                {
                                    // On failure only the views are refreshed; the item stays in
                                    // the store and the list for another try.
                                    UpdateAdapter?.Invoke();
                                }
                                catch
                                {
                                }
                            }
                        });
                    }
                    catch
                    {
                    }
                }
            }

            #endregion
        }
        
        /// <summary>
        /// Binds the shared holder list to rows with download and delete buttons.
        /// </summary>
        private class Adapter : BaseAdapter<MmsInboxHolder>
        {
            private List<MmsInboxHolder> _mmss;

            private readonly Activity _context;

            private readonly IMmsInbox _mmsInbox;

            private readonly Action<MmsInboxHolder> _deleteItem;

            private readonly TextSettings _settings;

            public Adapter(Activity context, List<MmsInboxHolder> failedMmss, IMmsInbox mmsInbox,
                           Action<MmsInboxHolder> deleteItem, TextSettings settings)
            {
                _context = context;
                _mmss = failedMmss;
                _mmsInbox = mmsInbox;
                _deleteItem = deleteItem;
                _settings = settings;
            }

            /// <summary>
            /// Uses the position as the id, so ids shift after any removal.
            /// </summary>
            public override long GetItemId(int position)
            {
                return position;
            }

            public override MmsInboxHolder this[int position] => _mmss[position];

            /// <summary>
            /// Rows cannot be selected; only their buttons respond.
            /// </summary>
            public override bool IsEnabled(int position)
            {
                return false;
            }

            public override int Count => _mmss.Count;

            public override bool AreAllItemsEnabled()
            {
                return true;
            }

            /// <summary>
            /// Checks for a SIM with signal and for MMS being allowed, choosing a roaming-specific
            /// toast when that applies. It then marks the item, switches the row to progress, and
            /// starts or queues the download.
            /// </summary>
            private async void DoDownload(Action downloading, MmsInboxHolder failedMms)
            {
                if (!MmsHandler.HasSimCardAndSignal(_context))
                {
                    Toast.MakeText(_context, Resource.String.text_mms_inbox_cant_download, ToastLength.Long).Show();

                    return;
                }

                if (!MmsHandler.CanSendOrReceive(_context, _settings))
                {
                    if (MmsHandler.IsRoamingAndRoamingEnabled(_context, _settings))
                        Toast.MakeText(_context, Resource.String.text_mms_inbox_cant_download_roaming, ToastLength.Long)
                             .Show();
                    else
                        Toast.MakeText(_context, Resource.String.text_mms_inbox_cant_download, ToastLength.Long)
                             .Show();

                    return;
                }

                failedMms.Downloading = true;

                // Updates this row's views directly, without a NotifyDataSetChanged.
                downloading();

                if (TextMmsHelper.IsUsingSystemMms(_settings)
                    || MmsNetwork.EnableMms(_context.ApplicationContext) == 0)
                    EnableMmsReceiver.Process(failedMms);
                else
                    EnableMmsReceiver.Add(failedMms);
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // A recycled row is reused; a new row is inflated without a parent.
                View row = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.TextMmsInboxMmsRow, null);

                MmsInboxHolder mms = _mmss[position];

                // The view holder is cached on the row's tag, so the lookups and icon inversion
                // run once per inflated row.
                if (!(row.GetTag(Resource.Id.GlideTag) is Holder holder))
                {
                    holder = new Holder(
                        row.FindViewById<TextView>(Resource.Id.TextMmsInboxRowFrom),
                        row.FindViewById<TextView>(Resource.Id.TextMmsInboxRowDate),
                        row.FindViewById<ImageView>(Resource.Id.TextMmsInboxRowDownload),
                        row.FindViewById<ImageView>(Resource.Id.TextMmsInboxRowDelete),
                        row.FindViewById<ProgressBar>(Resource.Id.TextMmsInboxRowDownloadProgress));

                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                    {
                        holder.Download.InvertColors();
                        holder.Delete.InvertColors();
                    }

                    row.SetTag(Resource.Id.GlideTag, holder);
                }

                holder.From.Text = _mmsInbox.GetContactName(mms.Mms.Address);

                holder.Date.Text = Time.GetAbsoluteDisplayTime(mms.Mms.Time);

                // Both actions capture this binding's holder, so they switch this row between
                // progress and buttons.
                Action downloading = () =>
                    {
                        holder.DownloadProgress.Visibility = ViewStates.Visible;

                        holder.Download.Visibility = ViewStates.Gone;
                        holder.Delete.Visibility = ViewStates.Gone;
                    };

                Action retry = () =>
                    {
                        holder.DownloadProgress.Visibility = ViewStates.Gone;

                        holder.Download.Visibility = ViewStates.Visible;
                        holder.Delete.Visibility = ViewStates.Visible;
                    };

                if (!mms.Downloading)
                {
                    retry();

                    // Listeners are replaced on every bind, so a recycled row acts on its current
                    // item.
                    holder.Download.SetOnClickListener(new ButtonClicked(() =>
                                                                             {
                                                                                 DoDownload(downloading, mms);
                                                                             }));

                    holder.Delete.SetOnClickListener(new ButtonClicked(() =>
                                                                           {
                                                                               var builder =
                                                                                   new AlertDialog.Builder(_context);

                                                                               // The string resource's "[contactName]" placeholder
                                                                               // is replaced with the sender's contact name.
                                                                               builder.SetMessage(_context.Resources
                                                                                          .GetString(
                                                                                              Resource.String
                                                                                                  .text_mms_inbox_delete_mms)
                                                                                          .Replace("[contactName]",
                                                                                                   _mmsInbox
                                                                                                .GetContactName(
                                                                                                    mms.Mms.Address)));

                                                                               builder.SetPositiveButton(
                                                                                   Resource.String.prilafen_yes,
                                                                                   delegate { _deleteItem(mms); });

                                                                               builder.SetNegativeButton(
                                                                                   Resource.String.prilafen_no,
                                                                                   delegate { });

                                                                               builder.Show();
                                                                           }));
                }
                else
                {
                    // While a download runs, progress is shown and both listeners are removed, so
                    // the item cannot be downloaded twice or deleted meanwhile.
                    downloading();

                    holder.Download.SetOnClickListener(null);
                    holder.Delete.SetOnClickListener(null);
                }

                return row;
            }

            /// <summary>
            /// Derives from Java.Lang.Object because View.SetTag stores only Java objects.
            /// </summary>
            private class Holder : Java.Lang.Object
            {
                public TextView From { get; set; }

                public TextView Date { get; set; }

                public ImageView Download { get; set; }

                public ProgressBar DownloadProgress { get; set; }

                public ImageView Delete { get; set; }

                public Holder(TextView from, TextView date, ImageView download, ImageView delete,
                              ProgressBar downloadProgress)
                {
                    From = from;
                    Date = date;
                    Download = download;
                    Delete = delete;
                    DownloadProgress = downloadProgress;
                }
            }
        }
    }
}
