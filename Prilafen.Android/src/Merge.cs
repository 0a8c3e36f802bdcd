using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Prilafen.Android
{
    /// <summary>
    /// Joins the one-to-one conversations in MergeArgs.Groups into one unified conversation. The
    /// user picks the primary conversation, the one new messages are sent through; the first one
    /// is primary until another is tapped.
    /// </summary>
    [Activity(Label = "@string/merge_title", Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class Merge : global::Android.Support.V7.App.AppCompatActivity
    {
        private List<BubbleGroup> _groups;
        private BubbleGroup _primary;
        private ListView _list;
        private MergeRowAdapter _adapter;

        /// <summary>
        /// One row per conversation: name, legible address and service icon. The static GetView
        /// also draws the rows of other lists that show conversations (the forward list of
        /// NewMessage).
        /// </summary>
        public class MergeRowAdapter : BaseAdapter<BubbleGroup>
        {
            private readonly Activity _context;
            private readonly List<BubbleGroup> _groups;
            private readonly ListView _list;
            private readonly Func<BubbleGroup, bool> _isPrimary;

            private class MergeRowHolder : Java.Lang.Object
            {
                public TextView Name, Id;
                public ImageView Photo, ServiceIcon;
            }

            public MergeRowAdapter(Activity context, List<BubbleGroup> groups, ListView list, Func<BubbleGroup, bool> isPrimary = null)
            {
                _context = context;
                _groups = groups;
                _list = list;
                _isPrimary = isPrimary;
            }

            public override BubbleGroup this[int position] { get { return _groups[position]; } }
            public override int Count { get { return _groups.Count; } }

            public override long GetItemId(int position)
            {
                return position;
            }

            public static View GetView(BubbleGroup group, Activity context, int position, View convertView, ViewGroup parent, ListView list)
            {
                View view = convertView;
                MergeRowHolder holder = view == null ? null : view.GetTag(Resource.Id.MergeRowItems) as MergeRowHolder;
                if (holder == null)
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.MergeRow, null);
                    holder = new MergeRowHolder
                    {
                        Name = view.FindViewById<TextView>(Resource.Id.MergeRowName),
                        Id = view.FindViewById<TextView>(Resource.Id.MergeRowID),
                        Photo = view.FindViewById<ImageView>(Resource.Id.MergeRowPhoto),
                        ServiceIcon = view.FindViewById<ImageView>(Resource.Id.MergeRowServiceIcon)
                    };
                    view.SetTag(Resource.Id.MergeRowItems, holder);
                }

                // A merged conversation shows as its primary one.
                var primary = BubbleGroupManager.GetPrimary(group);
                holder.Name.Text = primary.Title;
                MediaUtils.SetImageViewWithBubbleGroupPhoto(primary, context, holder.Photo);
                // A party's address is the service's own key for it, not something to read.
                holder.Id.Text = primary.LegibleId ?? (primary.IsParty ? null : primary.Address);
                if (group.Service != null)
                {
                    // The list is handed on so the icon can be set once it is decoded, after the
                    // row was drawn.
                    MediaUtils.SetServiceIcon(holder.ServiceIcon, group.Service, MediaUtils.ServiceIconSize.Small, list);
                }
                return view;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var group = _groups[position];
                var view = GetView(group, _context, position, convertView, parent, _list);
                if (_isPrimary != null)
                {
                    var id = view.FindViewById<TextView>(Resource.Id.MergeRowID);
                    var legible = group.LegibleId ?? (group.IsParty ? null : group.Address);
                    id.Text = _isPrimary(group) ? legible + " (" + _context.Resources.GetString(Resource.String.merge_primary) + ")" : legible;
                }
                return view;
            }
        }

        /// <summary>
        /// A dialog listing the given conversations; a tap closes it and hands the tapped one to
        /// selected.
        /// </summary>
        public static Dialog CreateMembersSelectDialog(Activity activity, List<BubbleGroup> groups, Action<BubbleGroup> selected)
        {
            var parent = activity.LayoutInflater.Inflate(Resource.Layout.DialogListView, null);
            var list = parent.FindViewById<ListView>(Resource.Id.DialogListViewList);
            list.Adapter = new MergeRowAdapter(activity, groups, list);
            var builder = new AlertDialog.Builder(activity);
            builder.SetView(parent);
            var dialog = builder.Create();
            // The dialog is dismissed before the selection runs, because the selection may
            // finish the activity.
            list.ItemClick += (sender, e) =>
            {
                dialog.Dismiss();
                selected(groups[e.Position]);
            };
            return dialog;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            _groups = MergeArgs.Groups;
            // A merge needs two conversations; anything less (or a recreated screen without its
            // groups) closes it.
            if (_groups == null || _groups.Count < 2)
            {
                Finish();
                return;
            }

            SetContentView(Resource.Layout.Merge);
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }

            _primary = _groups.First();
            _list = FindViewById<ListView>(Resource.Id.MergeList);
            _adapter = new MergeRowAdapter(this, _groups, _list, group => group == _primary);
            _list.Adapter = _adapter;
            _list.ItemClick += (sender, e) =>
            {
                _primary = _groups[e.Position];
                _adapter.NotifyDataSetChanged();
            };

            FindViewById<TextView>(Resource.Id.MergeMoreInfo).SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
            {
                new AlertDialog.Builder(this)
                    .SetTitle(Resource.String.merge_information_title)
                    .SetMessage(Resource.String.merge_information_message)
                    .SetPositiveButton(Resource.String.ok, (s, a) => { })
                    .Show();
            }));

            FindViewById<Button>(Resource.Id.MergeActionBarBottom).Click += (sender, e) => DoMerge();
        }

        private void DoMerge()
        {
            // A merged chat merged again goes, and its notification with it.
            foreach (var old in _groups.Select(x => x.Unified).Where(x => x != null).Distinct().ToList())
                Statics.RemoveNotificationLines(ApplicationContext, old);
            UnifiedBubbleGroup unified = null;
            try
            {
                unified = BubbleGroupFactory.CreateUnified(_groups, _primary);
            }
            catch (Exception ex)
            {
                Utils.DebugPrint("Merge failed: " + ex);
            }

            if (unified == null)
            {
                Toast.MakeText(this, Resource.String.merge_failed, ToastLength.Long).Show();
                return;
            }

            // The groups are handed over once; a later merge sets its own. The factory has already
            // told the chat list that the groups changed, and the chat list leaves its selection.
            MergeArgs.Groups = null;
            // A chat open behind the list is now part of the merged one.
            foreach (var group in _groups)
                Conversation.ScheduleRemoveConversationIfActive(group);
            Conversations.ScheduleUpdateSelections(Conversations.SelectionState.None);
            Conversations.ConversationsAdapter.ScheduleUpdateConversations();
            Finish();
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
