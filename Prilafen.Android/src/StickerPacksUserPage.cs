using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Stickers;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Prilafen.Android
{
    /// <summary>
    /// "Edit your stickers": the installed sticker packs of every service in their saved order.
    /// A pack can be moved up, archived or removed; the archived and trending pages are one tap
    /// away.
    /// </summary>
    [Activity(Label = "@string/sticker_packs_user_title", Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class StickerPacksUserPage : StickerPacksPage
    {
        private readonly List<StickerPack> _stickerPacks = new List<StickerPack>();
        // Archived packs too: the saved order holds them.
        private List<StickerPack> _allStickerPacks = new List<StickerPack>();
        private ListView _list;
        private TextView _empty;
        private UserStickerPacksAdapter _adapter;

        private class UserStickerPacksAdapter : BaseAdapter<StickerPack>
        {
            private readonly Activity _context;
            private readonly List<StickerPack> _stickerPacks;

            public UserStickerPacksAdapter(Activity context, List<StickerPack> stickerPacks)
            {
                _context = context;
                _stickerPacks = stickerPacks;
            }

            public override StickerPack this[int position] { get { return _stickerPacks[position]; } }
            public override int Count { get { return _stickerPacks.Count; } }

            public override long GetItemId(int position)
            {
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.StickerPacksUserPageItem, null);
                var stickerPack = _stickerPacks[position];
                view.FindViewById<TextView>(Resource.Id.StickersUserStickerPackTitle).Text = stickerPack.Title;
                view.FindViewById<TextView>(Resource.Id.StickerPacksUserPageItemCount).Text =
                    _context.Resources.GetString(Resource.String.stickers_stickers_count, stickerPack.Count);
                return view;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.StickerPacksUserPage);
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }

            _list = FindViewById<ListView>(Resource.Id.StickerPacksUserPageDraggableList);
            _empty = FindViewById<TextView>(Resource.Id.StickerPacksUserPageEmpty);
            _adapter = new UserStickerPacksAdapter(this, _stickerPacks);
            _list.Adapter = _adapter;
            _list.ItemClick += (sender, e) => ShowStickerPackOptions(e.Position);

            FindViewById<LinearLayout>(Resource.Id.StickerPacksUserPageArchivedLayout).SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
            {
                StartActivity(new Intent(this, typeof(StickerPacksArchivedPage)));
            }));
            FindViewById<LinearLayout>(Resource.Id.StickerPacksUserPageTrendingTextLayout).SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
            {
                StartActivity(new Intent(this, typeof(StickerPacksTrendingPage)));
            }));
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Archiving or installing on the other pages changes this list, so it is read again
            // whenever the page comes back.
            LoadStickerPacks();
        }

        private void LoadStickerPacks()
        {
            StickerManager.GetStickerPacks(StickerManager.StickerPackType.User, current =>
            {
                var packs = current == null ? new List<StickerPack>() : current.Where(x => x != null && x.StickerPacks != null).SelectMany(x => x.StickerPacks).ToList();
                Application.SynchronizationContext.Post(obj => ShowStickerPacks(packs), null);
            }, delta =>
            {
                // Packs a service delivers after the stored ones take the place of those with
                // the same id.
                if (delta != null && delta.StickerPacks != null)
                    Application.SynchronizationContext.Post(obj => ShowStickerPacks(_allStickerPacks.Where(x => !delta.StickerPacks.Any(y => y.Id == x.Id)).Concat(delta.StickerPacks).ToList()), null);
            }, true);
        }

        private void ShowStickerPacks(List<StickerPack> packs)
        {
            _allStickerPacks = packs;
            _stickerPacks.Clear();
            _stickerPacks.AddRange(packs.Where(x => !x.Archived));
            _adapter.NotifyDataSetChanged();
            _empty.Visibility = _stickerPacks.Any() ? ViewStates.Gone : ViewStates.Visible;
        }

        private void ShowStickerPackOptions(int position)
        {
            if (position < 0 || position >= _stickerPacks.Count)
                return;
            var stickerPack = _stickerPacks[position];

            var view = LayoutInflater.Inflate(Resource.Layout.StickerPacksUserDialog, null);
            var builder = new AlertDialog.Builder(this);
            builder.SetTitle(stickerPack.Title);
            builder.SetView(view);
            if (position > 0)
            {
                builder.SetNeutralButton(Resource.String.sticker_packs_user_move_up, (s, e) =>
                {
                    StickerManager.SetStickerPackOrder(stickerPack, _allStickerPacks.IndexOf(_stickerPacks[position - 1]));
                    LoadStickerPacks();
                });
            }
            var dialog = builder.Create();

            view.FindViewById<Button>(Resource.Id.StickerPacksUserDialogArchive).Click += (s, e) =>
            {
                dialog.Dismiss();
                Change(Resource.String.stickers_archiving_sticker_pack, Resource.String.stickers_archived_sticker_pack_success,
                    Resource.String.stickers_archived_sticker_pack_error, result => StickerManager.ArchiveStickerPack(stickerPack, result));
            };
            view.FindViewById<Button>(Resource.Id.StickerPacksUserDialogRemove).Click += (s, e) =>
            {
                dialog.Dismiss();
                Change(Resource.String.stickers_uninstalling_sticker_pack, Resource.String.stickers_uninstalled_sticker_pack_success,
                    Resource.String.stickers_uninstalled_sticker_pack_error, result => StickerManager.UninstallStickerPack(stickerPack, result));
            };
            dialog.Show();
        }

        /// <summary>
        /// Runs one archive or remove with a progress dialog, reports the outcome and reloads the
        /// list.
        /// </summary>
        private void Change(int progressText, int successText, int errorText, System.Action<System.Action<bool>> change)
        {
            var progress = new ProgressDialog(this);
            progress.SetMessage(Resources.GetString(progressText));
            progress.Show();
            change(success =>
            {
                Application.SynchronizationContext.Post(obj =>
                {
                    progress.Dismiss();
                    Toast.MakeText(this, success ? successText : errorText, ToastLength.Short).Show();
                    LoadStickerPacks();
                }, null);
            });
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
