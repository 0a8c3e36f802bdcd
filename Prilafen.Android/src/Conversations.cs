/*
 * Shows the conversation list and lets the user act on it: a search filter, a multi-selection mode
 * whose bottom bar can delete, disband, merge or mute, and a floating action menu that starts a
 * new message on a chosen service. Taps and long taps edit _longClickedGroups, and
 * UpdateSelections turns that list into button visibility, adapter highlights and the swap between
 * the floating menu and the bottom bar. The nested ConversationsAdapter takes the groups from
 * BubbleGroupManager.DisplayImmutable, narrows them to the current search, sorts them newest first
 * and binds one row per group. OnCreateView must find and hook the views before OnActivityCreated
 * builds the adapter, so ConvosAdapter is null until then. Static methods queue work in
 * ScheduleOnResume, and the next resumed instance runs that work and empties the queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Com.Github.Clans.Fab;
using Prilafen.Android.Common;
using Prilafen.Android.Tips;
using Prilafen.Framework;
using static Prilafen.Framework.Analytics;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using Java.Interop;
using AndroidUtils = Prilafen.Android.Common.AndroidUtils;
using DialogInterfaceOnClickListener = Android.Content.IDialogInterfaceOnClickListener;
using Extensions = Prilafen.Android.Common.Extensions;
using SearchView = Android.Support.V7.Widget.SearchView;
using ColorStateList = Android.Content.Res.ColorStateList;

namespace Prilafen.Android
{
    /// <summary>
    /// A support-library Fragment that expects to be hosted by the Prilafen activity; the Prilafen
    /// property below is null when it is hosted by anything else or detached.
    /// </summary>
    public class Conversations : Fragment
    {
        /// <summary>
        /// Created in OnActivityCreated, so it is null while the view is being built; ItemLongClick
        /// and the refresh callbacks test for that.
        /// </summary>
        public ConversationsAdapter ConvosAdapter;
        /// <summary>
        /// The current selection in the order it was tapped; null when nothing is selected, because
        /// UpdateSelections(None) drops the reference rather than emptying the list.
        /// </summary>
        private List<BubbleGroup> _longClickedGroups;
        private ListView _list;
        private FrameLayout _layout;
        /// <summary>
        /// Bottom-bar action buttons; only UpdateSelections changes their visibility.
        /// </summary>
        private RelativeLayout _delete, _cancel, _merge, _disband, _mute;
        private ImageView _deleteIcon, _cancelIcon, _mutedIcon, _mergeIcon, _disbandIcon;
        private BottomRelativeLayout _bottomBar;
        private LinearLayout _empty;
        private FrameLayout _layer;
        private FloatingActionMenu _fabMenu;
        /// <summary>
        /// Buttons of the floating menu, keyed by service Guid plus one "AddService" entry; built
        /// on the first menu press and emptied by ClearFab so the next press rebuilds them.
        /// </summary>
        private Dictionary<string, FloatingActionButton> _fabs;
        /// <summary>
        /// True while the search box holds text; OnKeyUp leaves the selection alone while it is
        /// true.
        /// </summary>
        private bool _searching;
        /// <summary>
        /// The active query, or null when the box is empty; it is reapplied after deletions and by
        /// ScheduleUpdateConversations so the list keeps the user's filter.
        /// </summary>
        private string _lastSearch;
        private ProgressBar _loading;
        private View _mergingConversations;
        /// <summary>
        /// Mute state of the first selected group, as last read or toggled; it decides which bell
        /// icon is shown.
        /// </summary>
        private bool _muted;
        /// <summary>
        /// Mirrors the last state passed to UpdateSelections, so the back key can tell whether
        /// there is a selection to cancel.
        /// </summary>
        private SelectionState CurrentSelection = SelectionState.None;
        /// <summary>
        /// Static, so actions queued while no instance is at hand are shared by all instances;
        /// OnResume runs them in queue order and then clears the list.
        /// </summary>
        private static readonly List<Action<Conversations>> ScheduleOnResume = new List<Action<Conversations>>();

        /// <summary>
        /// Delegates to the hosting activity, which owns the fragment instance.
        /// </summary>
        public static Conversations Fetch(Prilafen prilafen)
        {
            return prilafen.GetConversations();
        }

        /// <summary>
        /// An "as" cast, so it yields null instead of throwing when the fragment has no activity or
        /// a different one.
        /// </summary>
        private Prilafen Prilafen => Activity as Prilafen;

        /// <summary>
        /// Must run before HookViews, which dereferences every field assigned here.
        /// </summary>
        private void FindViews(View frame)
        {
            _layout = frame.FindViewById<FrameLayout>(Resource.Id.layoutConversationList);
            _cancel = frame.FindViewById<RelativeLayout>(Resource.Id.conversationCancel);
            _cancelIcon = frame.FindViewById<ImageView>(Resource.Id.conversationCancelIcon);
            _delete = frame.FindViewById<RelativeLayout>(Resource.Id.conversationDelete);
            _deleteIcon = frame.FindViewById<ImageView>(Resource.Id.conversationDeleteIcon);
            _disband = frame.FindViewById<RelativeLayout>(Resource.Id.conversationDisband);
            _disbandIcon = frame.FindViewById<ImageView>(Resource.Id.conversationDisbandIcon);
            _merge = frame.FindViewById<RelativeLayout>(Resource.Id.conversationMerge);
            _mergeIcon = frame.FindViewById<ImageView>(Resource.Id.conversationMergeIcon);
            _mute = frame.FindViewById<RelativeLayout>(Resource.Id.conversationMute);
            _mutedIcon = frame.FindViewById<ImageView>(Resource.Id.conversationMutedIcon);
            _list = frame.FindViewById<ListView>(Resource.Id.conversation_items);
            _empty = frame.FindViewById<LinearLayout>(Resource.Id.conversationEmpty);
            _fabMenu = frame.FindViewById<FloatingActionMenu>(Resource.Id.FabMenu);
            _bottomBar = frame.FindViewById<BottomRelativeLayout>(Resource.Id.layoutConversationBottomBar);
            _layer = frame.FindViewById<FrameLayout>(Resource.Id.layoutConversationLayer);
            _loading = frame.FindViewById<ProgressBar>(Resource.Id.loadingConversation);
            _mergingConversations = frame.FindViewById<View>(Resource.Id.mergingConversations);
        }

        private void HookViews()
        {
            // Leaving selection mode also nulls _longClickedGroups and brings the floating menu
            // back.
            _cancel.Click += (sender, e) =>
            {
                UpdateSelections(SelectionState.None);
            };

            // The list reference is captured now; because ending the selection nulls the field
            // instead of clearing the list, the captured groups are still intact when the dialog's
            // yes button fires.
            _delete.Click += (sender, e) =>
            {
                var deletionGroups = _longClickedGroups;
                if (deletionGroups.Count == 0) return;

                bool singularDeletion = deletionGroups.Count == 1;
                bool unifiedDeletion = deletionGroups.OfType<UnifiedBubbleGroup>().Any();

                AlertDialog.Builder dialog = new AlertDialog.Builder(Prilafen);
                dialog.SetTitle(Resource.String.conversationDeleteConfirmTitle);
                // The message is the singular or plural confirmation, plus one extra sentence when
                // any chosen group is unified; for two groups with one unified it becomes the
                // plural text, a space, then the merged-conversation warning.
                dialog.SetMessage((singularDeletion ?
                    Resources.GetString(Resource.String.conversationDeleteConfirm)
                    : Resources.GetString(Resource.String.conversationsDeleteConfirm))
                    + (!unifiedDeletion ? string.Empty
                    : (" " + Resources.GetString(Resource.String.conversationDeleteMergedConfirm))));
                dialog.SetPositiveButton(Resource.String.yesReply, (a, b) =>
                {
                    DeleteBubbleGroup(deletionGroups);
                });
                // The negative button does nothing beyond letting the dialog close.
                dialog.SetNegativeButton(Resource.String.noReply, (a, b) =>
                {

                });
                dialog.Show();
            };

            _disband.Click += (sender, e) =>
            {
                // Only unified groups are taken apart; any other selected group is left untouched.
                foreach (var bubbleGroupOriginal in _longClickedGroups)
                {
                    if (bubbleGroupOriginal is UnifiedBubbleGroup unified)
                    {
                        Conversation.Fetch(Prilafen).RemoveConversationIfActive(bubbleGroupOriginal);
                        // Its notification goes with it: nothing could take it off afterwards.
                        Statics.RemoveNotificationLines(Prilafen.ApplicationContext, unified);
                        BubbleGroupFactory.DeleteUnified(unified, false);
                    }
                }

                // Drops any search filter so the list reloads in full, with the disbanded groups
                // gone, before the selection is cleared.
                ConvosAdapter.KillFilter();
                UpdateSelections(SelectionState.None);
            };

            _merge.Click += (sender, e) =>
            {
                List<BubbleGroup> merges = _longClickedGroups;
                if (merges.Count == 0) return;

                // Merging needs two or more groups, and none of them may be a party group; each
                // refusal shows a toast and keeps the selection.
                if (merges.Count == 1)
                {
                    Toast.MakeText(Prilafen, Resource.String.mergeNeedTwoSpecial, ToastLength.Long).Show();
                    return;
                }

                if (merges.Any((group) => group.IsParty))
                {
                    Toast.MakeText(Prilafen, Resource.String.mergeCannotBeParty, ToastLength.Long).Show();
                    return;
                }

                // The merge screen gets its input through the static MergeArgs.Groups, which must
                // be set before the activity starts; GetInnerMany expands the selection before it
                // is stored.
                MergeArgs.Groups = BubbleGroupManager.GetInnerMany(merges).ToList();

                StartActivity(new Intent(Prilafen, typeof(Merge)));
            };

            // The mute button is shown only when exactly one group is selected (see
            // UpdateSelections), so the first group is the whole selection here.
            _mute.Click += (sender, e) =>
            {
                var groups = _longClickedGroups;

                // Determine current mute status (assumption is all groups have same status)
                _muted = BubbleGroupSettingsManager.GetMute(groups.First());
                // Flip the stored state, write it back, then switch the bell icon and show a toast
                // to match.
                _muted = !_muted;

                BubbleGroupSettingsManager.SetMute(groups.First(), _muted);

                if (_muted)
                {
                    _mutedIcon.SetImageResource(Resource.Drawable.ic_notifications_24px_3);
                    Toast.MakeText(Prilafen, Resource.String.muted, ToastLength.Short).Show();
                }
                else
                {
                    _mutedIcon.SetImageResource(Resource.Drawable.ic_notifications_24px);
                    Toast.MakeText(Prilafen, Resource.String.unmuted, ToastLength.Short).Show();
                }
            };

            // While a selection exists, a plain tap toggles the row's selection instead of opening
            // it, matching the long-tap behaviour.
            _list.ItemClick += (sender, e) =>
            {
                if ((_longClickedGroups != null) && _longClickedGroups.Any())
                {
                    ItemLongClick(e.Position);
                    return;
                }

                Action action = () =>
                {
                    // The position is resolved when the action runs, against the adapter's current
                    // sorted list.
                    Conversation.Fetch(Prilafen).ConversationLoad(ConvosAdapter.TranslateRelevanceBubbleGroup(e.Position));
                };

                // The open action is handed to this call; when it returns true, this handler
                // returns without running the action itself.
                if (Conversation.Fetch(Prilafen).DisplayDiscardMessageComposeIfNeeded(action))
                {
                    return;
                }

                action();
            };

            _bottomBar.ResizableView = _layer;

            // Touching outside closes the menu; the icon rotates 90 degrees on hide and back on
            // show; FabOnClickListener decides what a press of the main button does.
            _fabMenu.SetClosedOnTouchOutside(true);
            _fabMenu.MenuIconView.SetImageResource(Resource.Drawable.fltr_fab_menu_icon_48px);
            _fabMenu.SetMenuButtonHideAnimation(AnimationUtils.LoadAnimation(Activity, Resource.Animation.fab_menu_rotate_zero_to_90));
            _fabMenu.SetMenuButtonShowAnimation(AnimationUtils.LoadAnimation(Activity, Resource.Animation.fab_menu_rotate_90_to_zero));
            _fabMenu.Clickable = true;
            _fabMenu.SetOnMenuButtonClickListener(new FabOnClickListener(this));
            _fabMenu.SetMenuButtonColorNormalResId(Resource.Color.colorPrimary);
            _fabMenu.SetMenuButtonColorPressedResId(Resource.Color.colorPrimaryDark);
            _fabMenu.SetMenuButtonColorRippleResId(Resource.Color.colorAccent);

            // The theme is read once, when the views are hooked; night mode swaps the backgrounds
            // to their dark variants and inverts the bottom-bar icons.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                _fabMenu.SetPrilafenBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.copperDark));
                _bottomBar.SetBackgroundColor(Activity.Resources.GetColor(Resource.Color.scarletDark));

                _cancelIcon.InvertColors();
                _deleteIcon.InvertColors();
                _disbandIcon.InvertColors();
                _mergeIcon.InvertColors();
                _mutedIcon.InvertColors();
            }
            else
            {
                _fabMenu.SetPrilafenBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.copperLight));
                _bottomBar.SetBackgroundColor(Activity.Resources.GetColor(Resource.Color.scarlet));
            }
        }

        /// <summary>
        /// False before the views exist, so callers need no null test of their own.
        /// </summary>
        public bool IsFabMenuOpen()
        {
            return _fabMenu != null && _fabMenu.IsOpened;
        }

        /// <summary>
        /// The close is posted to the UI thread, so this may be called from any thread.
        /// </summary>
        public void CloseFabMenu()
        {
            if (_fabMenu != null)
            {
                Prilafen.RunOnUiThread(() =>
                {
                    _fabMenu.Close(false);
                });
            }
        }

        /// <summary>
        /// The three service-event handlers can run off the UI thread and after the fragment has
        /// lost its activity; Prilafen.RunOnUiThread then throws, and the exception is swallowed so
        /// the event source is not disturbed.
        /// </summary>
        private void HandleStarted(object sender, Service service)
        {
            try { ClearFab(); }
            catch (Exception) { }
        }

        /// <summary>
        /// Removes every menu button and empties _fabs, so FabOnClickListener rebuilds the buttons
        /// from the current service list on the next press; returns quietly if the views do not
        /// exist.
        /// </summary>
        private void ClearFab()
        {
            Prilafen.RunOnUiThread(() =>
            {
                if (_fabMenu == null) return;
                _fabMenu.RemoveAllMenuButtons();
                _fabs?.Clear();
            });
        }

        private void HandleServiceSettingsChanged(object sender, Service e)
        {
            try { ClearFab(); }
            catch (Exception) { }
        }

        private void HandleUnRegistered(object sender, Service e)
        {
            try { ClearFab(); }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds one mini button for the floating menu. A null service yields the settings button
        /// that opens the plugin manager; otherwise the button carries the service name, icon and
        /// colours. Callers pass distinct ids: services use their index and the add-service button
        /// uses services.Count.
        /// </summary>
        private FloatingActionButton CreateFloatingActionButton(int buttonId, Service service)
        {
            FloatingActionButton fab = new FloatingActionButton(_fabMenu.Context) { Id = buttonId, ButtonSize = FloatingActionButton.SizeMini, ColorNormal = Color.White.ToArgb(), ColorPressed = (int)Resources.GetColor(Resource.Color.colorPrimaryDark), ColorRipple = (int)Resources.GetColor(Resource.Color.colorAccent) };
            if (service == null)
            {
                fab.LabelText = Resources.GetString(Resource.String.actionSetings);
                fab.SetImageResource(Resource.Drawable.ic_build_48px);
                fab.Click += (sender, e) =>
                {
                    // Presses are ignored until the platform is initialized.
                    if (Common.AndroidPlatform.Initialized)
                    {
                        Intent intent = new Intent(Prilafen, typeof(Settings));
                        intent.PutExtra("OpenPluginManager", true);
                        StartActivity(intent);
                        // The menu is closed 500 ms later, once the new screen has started to
                        // cover it.
                        _fabMenu.PostDelayed(() => { _fabMenu.Close(false); }, 500);
                    }
                };
            }
            else
            {
                fab.LabelText = service.Information.ServiceName;
                // Pressed and ripple shades come from the service's own colour darkened by factors
                // 0.85 and 0.7; each is turned into a string and parsed back into a Color.
                int r = service.UserSettings.ServiceColor;
                int darkR = AndroidUtils.DarkenColorForState(r, .85d);
                int veryDarkR = AndroidUtils.DarkenColorForState(r, .7d);

                fab.ColorPressed = (int)Color.ParseColor(Utils.ColorIntToString(darkR));
                fab.ColorRipple = (int)Color.ParseColor(Utils.ColorIntToString(veryDarkR));

                MediaUtils.SetServiceIconSync(fab, service);

                fab.Click += (sender, e) =>
                {
                    if (Common.AndroidPlatform.Initialized)
                    {
                        // For a running service the compose screen opens with that service's tab
                        // preselected through the static NewMessage.CreateTabState, which has to
                        // be set before the activity starts.
                        if (ServiceManager.IsRunning(service))
                        {
                            NewMessage.CreateTabState = service.Information.ServiceName;
                            Prilafen.StartActivityForResult(new Intent(Prilafen, typeof(NewMessage)), 2833);
                            Prilafen.OverridePendingTransition(Resource.Animation.slide_down_and_in, Resource.Animation.slide_down_and_out);
                            _fabMenu.PostDelayed(() => { _fabMenu.Close(false); }, 500);
                        }
                        else
                        {
                            // A stopped service closes the menu with animation and shows a notice
                            // with the "[service]" placeholder replaced by the service name.
                            _fabMenu.Close(true);
                            AlertDialog.Builder dialog = new AlertDialog.Builder(Prilafen);
                            dialog.SetMessage(Resources.GetString(Resource.String.notRunning).Replace("[service]", service.Information.ServiceName));
                            dialog.SetPositiveButton(Resource.String.okay, (s, evt) =>
                            {

                            });
                            dialog.Show();
                        }
                    }
                };
            }

            return fab;
        }

        /// <summary>
        /// For each group: close it if it is open, drop its notification lines and pending
        /// attachment and quote previews, then delete it. Null entries are skipped. Afterwards the
        /// current search is reapplied, so the list reflects the deletion, and the selection is
        /// cleared.
        /// </summary>
        public void DeleteBubbleGroup(List<BubbleGroup> deletionGroups)
        {
            Conversation convo = Conversation.Fetch(Prilafen);

            foreach (BubbleGroup group in deletionGroups)
            {
                if (group == null) continue;
                convo.RemoveConversationIfActive(group);
                Statics.RemoveNotificationLines(Prilafen.ApplicationContext, group, null);
                convo.RemovePreviewAttach(group, true);
                convo.RemovePreviewQuote(group);
                BubbleGroupFactory.Delete(group);
            }

            ConvosAdapter.PerformFilter(_lastSearch);
            UpdateSelections(SelectionState.None);
        }

        /// <summary>
        /// Lets code without a fragment instance request a selection change; it takes effect on the
        /// next OnResume of whichever instance resumes.
        /// </summary>
        public static void ScheduleUpdateSelections(SelectionState options)
        {
            ScheduleOnResume.Add((conversations) =>
            {
                conversations.UpdateSelections(options);
            });
        }

        /// <summary>
        /// Applies a selection state to the bottom bar, the adapter highlights and the floating
        /// menu. The flags are computed before a None state nulls the list, and they stay null when
        /// there was no list, in which case "?? true" shows the button. Example: three groups
        /// selected, two of them unified, gives allUnifiedSelected false and onlyOneSelected false,
        /// so both disband and mute are hidden.
        /// </summary>
        public void UpdateSelections(SelectionState selection)
        {
            bool? allUnifiedSelected = null;
            bool? onlyOneSelected = null;

            if (_longClickedGroups != null)
            {
                allUnifiedSelected = _longClickedGroups.OfType<UnifiedBubbleGroup>().Count() == _longClickedGroups.Count;
                onlyOneSelected = _longClickedGroups.Count == 1;
            }

            if (selection == SelectionState.None)
            {
                _longClickedGroups = null;
            }

            // The adapter receives the same list object (or null) and redraws the rows to add or
            // remove highlights.
            ConvosAdapter.UpdateSelectedBubbleGroups(_longClickedGroups);

            switch (selection)
            {
                case SelectionState.None:
                    _cancel.Visibility = _delete.Visibility = _disband.Visibility = _merge.Visibility = _mute.Visibility = ViewStates.Gone;
                    break;
                case SelectionState.Selected:
                    _cancel.Visibility = _delete.Visibility = _merge.Visibility = ViewStates.Visible;
                    _mute.Visibility = (onlyOneSelected ?? true) ? ViewStates.Visible : ViewStates.Gone;
                    // The bell icon is refreshed from the first group's stored state each time the
                    // button is shown.
                    if (_mute.Visibility == ViewStates.Visible)
                    {
                        _muted = BubbleGroupSettingsManager.GetMute(_longClickedGroups.First());
                        if (_muted) _mutedIcon.SetImageResource(Resource.Drawable.ic_notifications_24px_3);
                        else _mutedIcon.SetImageResource(Resource.Drawable.ic_notifications_24px);
                    }
                    _disband.Visibility = (allUnifiedSelected ?? true) ? ViewStates.Visible : ViewStates.Gone;
                    break;
                default:
                    break;
            }

            // Outside selection mode the scroll listener hides and shows the floating menu while
            // scrolling; during selection the listener is removed so scrolling cannot bring the
            // menu back over the bottom bar.
            if (selection == SelectionState.None)
            {
                _list.SetOnScrollListener(new AndroidUtils.FabOnListViewScrollListener(_fabMenu, ScrollStateChanged));
                _fabMenu.ShowMenu(true);
                _bottomBar.Visibility = ViewStates.Gone;
            }
            else
            {
                _list.SetOnScrollListener(null);
                _fabMenu.HideMenu(true);
                _bottomBar.Visibility = ViewStates.Visible;
            }

            CurrentSelection = selection;
        }

        /// <summary>
        /// An empty query clears _searching and _lastSearch, and PerformFilter then removes the
        /// filter instead of searching.
        /// </summary>
        private void ConversationsSearchInputTextChanged(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            _searching = !string.IsNullOrEmpty(e.NewText);
            _lastSearch = _searching ? e.NewText : null;
            ConvosAdapter.PerformFilter(e.NewText);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
        {
            // Inflated with attachToRoot false; the fragment manager attaches the returned view
            // itself.
            View frame = inflater.Inflate(Resource.Layout.ConversationList, p1, false);
            FindViews(frame);
            HookViews();

            // Each of these subscriptions to static events must be paired with the removal in
            // OnDestroyView.
            ServiceEvents.Started += HandleStarted;
            ServiceEvents.UnRegistered += HandleUnRegistered;
            ServiceEvents.ServiceUserSettingsChanged += HandleServiceSettingsChanged;

            return frame;
        }

        public override void OnDestroyView()
        {
            // Unsubscribing keeps the static event lists from holding this fragment and calling
            // ClearFab on views that no longer exist.
            ServiceEvents.Started -= HandleStarted;
            ServiceEvents.UnRegistered -= HandleUnRegistered;
            ServiceEvents.ServiceUserSettingsChanged -= HandleServiceSettingsChanged;

            base.OnDestroyView();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Required for the fragment to receive OnCreateOptionsMenu and OnOptionsItemSelected.
            HasOptionsMenu = true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The floating menu is closed before any option acts; every branch returns false, so
            // the item is not reported as consumed.
            _fabMenu.Close(false);
            if (item.ItemId == Resource.Id.settings)
            {
                StartActivity(new Intent(Prilafen, typeof(Settings)));
            }
            else if (item.ItemId == Resource.Id.snooze)
            {
                Statics.GenerateSnoozeDialog(Activity, null);
            }
            else if (item.ItemId == Resource.Id.helpAndFeedback)
            {
                StartActivity(new Intent(Prilafen, typeof(HelpAndFeedback)));
            }
            return false;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Expects the menu to already contain the menu_search item; its action view is cast to
            // the support SearchView to hook text changes.
            SearchView search = menu.FindItem(Resource.Id.menu_search).ActionView.JavaCast<SearchView>();
            search.QueryTextChange += ConversationsSearchInputTextChanged;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Without storage permission the whole list is hidden and the method returns before
            // running the queue, so queued actions wait for a later resume.
            if (!Permissions.HasStoragePermission(Activity))
            {
                _layout.Visibility = ViewStates.Gone;
                return;
            }

            _layout.Visibility = ViewStates.Visible;

            Tip.Animate(_mergingConversations);

            // Queued actions run in the order they were added, each receiving this instance; the
            // queue is emptied only after all of them have run.
            foreach (Action<Conversations> action in ScheduleOnResume)
            {
                action(this);
            }

            ScheduleOnResume.Clear();

            AndroidAnalytics.SendScreenName(ScreenName.ConvoList);
        }

        /// <summary>
        /// Toggles the group at a list position in the selection, comparing by reference. Example:
        /// tapping A then B gives [A, B] in Selected state; tapping A again leaves [B]; tapping B
        /// empties the list and the state returns to None, which nulls it.
        /// </summary>
        public void ItemLongClick(int position)
        {
            // Ignored until OnActivityCreated has built the adapter.
            if (ConvosAdapter == null) return;

            BubbleGroup selectedGroup = ConvosAdapter.RelevanceBubbleGroups[position];
            if (_longClickedGroups == null) _longClickedGroups = new List<BubbleGroup>();

            if (_longClickedGroups.FirstOrDefault(s => s == selectedGroup) == null)
            {
                _longClickedGroups.Add(selectedGroup);
            }
            else
            {
                _longClickedGroups.Remove(selectedGroup);
            }

            if (!_longClickedGroups.Any())
            {
                UpdateSelections(SelectionState.None);
                return;
            }

            UpdateSelections(SelectionState.Selected);
        }

        /// <summary>
        /// One-shot handler for platform start-up: it moves to the UI thread, refreshes the list
        /// and then unsubscribes itself; the ?. skips all of this when the fragment has no
        /// activity.
        /// </summary>
        private void OnInitialized(object sender, EventArgs e)
        {
            Prilafen?.RunOnUiThread(() =>
            {
                UpdateConversationsAndStopLoadingProgressAndDisplayMergingConversationTipIfNeeded();
                Common.AndroidPlatform.WhenInitialized -= OnInitialized;
            });
        }

        /// <summary>
        /// Refreshes the rows, offers the merging tip if needed, and hides the spinner that
        /// OnActivityCreated showed while waiting.
        /// </summary>
        private void UpdateConversationsAndStopLoadingProgressAndDisplayMergingConversationTipIfNeeded()
        {
            ConvosAdapter?.UpdateConversations();
            Tip.DisplayIfNeeded(new MergingConversations(Prilafen), _mergingConversations);
            _loading.Visibility = ViewStates.Gone;
        }

        public override void OnActivityCreated(Bundle p0)
        {
            base.OnActivityCreated(p0);

            // On the first call ConvosAdapter is still null here, so only the tip and spinner
            // steps take effect; the adapter's constructor loads the list itself a few lines
            // below.
            if (Common.AndroidPlatform.Initialized)
            {
                UpdateConversationsAndStopLoadingProgressAndDisplayMergingConversationTipIfNeeded();
            }
            else
            {
                // When the platform is not ready, the spinner stays until OnInitialized runs.
                _loading.Visibility = ViewStates.Visible;
                Common.AndroidPlatform.WhenInitialized += OnInitialized;
            }

            ConvosAdapter = new ConversationsAdapter(this);
            _list.Adapter = ConvosAdapter;
            // The refresh callback may run on any thread; it gives up when the fragment is
            // detached, then updates on the UI thread and logs instead of throwing.
            BubbleGroupEvents.RegisterRefreshed((bubbleGroups) =>
            {
                if (Activity == null) return;
                Activity.RunOnUiThread(() =>
                {
                    try
                    {
                        ConvosAdapter?.UpdateConversations();
                    }
                    catch (Exception ex)
                    {
                        Utils.DebugPrint("Problem in RegisterBubbleGroupRefreshed: " + ex.Message);
                    }
                });
            });

            // A long press toggles the row into or out of the selection.
            _list.ItemLongClick += (sender, e) =>
            {
                ItemLongClick(e.Position);
            };

            // Installs the scroll listener that hides the floating menu while the list scrolls;
            // UpdateSelections swaps it out during selection.
            _list.SetOnScrollListener(new AndroidUtils.FabOnListViewScrollListener(_fabMenu, ScrollStateChanged));
        }

        /// <summary>
        /// Scroll-state callback handed to FabOnListViewScrollListener; it does nothing here.
        /// </summary>
        private void ScrollStateChanged(ScrollState scrollState)
        {

        }

        /// <summary>
        /// Returns true, consuming the key, only when it is Back, Statics.MenuShowing is set, no
        /// search is active and a selection exists; then the selection is cancelled. Every other
        /// key goes unhandled.
        /// </summary>
        public bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back && Statics.MenuShowing)
            {
                if (!_searching && CurrentSelection == SelectionState.Selected)
                {
                    UpdateSelections(SelectionState.None);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Java.Lang.Object is the required base for a C# class implementing a Java listener
        /// interface. It reaches into the fragment's private fields to build the floating menu
        /// lazily.
        /// </summary>
        private class FabOnClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private Conversations _conversations;

            public FabOnClickListener(Conversations conversations)
            {
                _conversations = conversations;
            }

            public void OnClick(View v)
            {
                // Once the buttons exist, a press only opens or closes the menu with animation.
                if (_conversations._fabs != null && _conversations._fabs.Count > 0)
                {
                    _conversations._fabMenu.Toggle(true);
                    return;
                }

                _conversations._fabs = new Dictionary<string, FloatingActionButton>();

                // Only registered non-unified services that implement INewMessage get a button,
                // ordered by service name.
                List<Service> services = ServiceManager.RegisteredNoUnified.Where(x => x is INewMessage).OrderBy((x) => x.Information.ServiceName).ToList();

                const string addServiceKey = "AddService";
                // The add-service button is added first and gets id services.Count, past the 0 to
                // Count-1 range used by the service buttons.
                FloatingActionButton addServiceFab = _conversations.CreateFloatingActionButton(services.Count, null);
                _conversations._fabs[addServiceKey] = addServiceFab;
                _conversations._fabMenu.AddMenuButton(addServiceFab);

                // State sets for the label colours: the first set pairs with the service colour,
                // the second with its 0.85 darkened shade.
                int[][] states = new int[][] {
                            new int[] { global::Android.Resource.Attribute.StateEnabled},
                            new int[] { global::Android.Resource.Attribute.StatePressed}
                        };

                for (int i = 0; i < services.Count; i++)
                {
                    string serviceGuid = services[i].Guid;

                    FloatingActionButton fab = _conversations.CreateFloatingActionButton(i, services[i]);
                    _conversations._fabs[serviceGuid] = fab;
                    _conversations._fabMenu.AddMenuButton(fab);

                    int r = services[i].UserSettings.ServiceColor;

                    int darkR = AndroidUtils.DarkenColorForState(r, .85d);

                    Color c = Color.ParseColor(Utils.ColorIntToString(r));
                    Color cD = Color.ParseColor(Utils.ColorIntToString(darkR));

                    int[] cs = new int[] {
                                 (int)c, (int)cD
                             };
                    ColorStateList sl = new ColorStateList(states, cs);

                    fab.SetLabelTextColor(sl);
                }

                // On the first press the freshly built menu opens without animation.
                _conversations._fabMenu.Toggle(false);
            }
        }

        /// <summary>
        /// List adapter over the fragment's BubbleGroups; RelevanceBubbleGroups is the sorted and
        /// possibly filtered list the rows index into.
        /// </summary>
        public class ConversationsAdapter : BaseAdapter<BubbleGroup>
        {
            /// <summary>
            /// Pixel sizes converted once from density-independent values and cached statically for
            /// all adapters; -1 marks "not yet computed".
            /// </summary>
            private static int _imageReadHeight = -1;
            private static int _imageUnreadHeight = -1;
            private static int _imageMarginTop = -1;
            /// <summary>
            /// Indicator colours: FailedColor for a failed last message, UnreadColor for unread
            /// incoming ones.
            /// </summary>
            private static readonly Color FailedColor = Color.ParseColor("#9d1d00");

            private static readonly Color UnreadColor = Color.ParseColor("#139f00");

            /// <summary>
            /// Both values are used as view type ids (0 and 1), so ListView keeps separate
            /// recycling pools for real rows and Gone rows.
            /// </summary>
            public enum ConversationRow
            {
                Visible,
                Gone
            }

            /// <summary>
            /// Caches a row's child views so recycled rows skip FindViewById; it derives from
            /// Java.Lang.Object so it can be stored as a view tag.
            /// </summary>
            public class ConversationHolder : Java.Lang.Object
            {
                public RelativeLayout Layout;
                public TextView Name;
                public TextView Message;
                public TextView Date;
                public ImageView ServiceIcon;

                public ImageView Picture;
                public TextView ID;
                public View Unread;

                public ConversationHolder(RelativeLayout layout, TextView name, TextView message, TextView date, ImageView picture, ImageView serviceIcon, View unread, TextView id)
                {
                    Layout = layout;
                    Name = name;
                    Message = message;
                    Date = date;
                    Picture = picture;
                    ID = id;
                    ServiceIcon = serviceIcon;
                    Unread = unread;
                }
            }

            private readonly Conversations _context;
            /// <summary>
            /// Serializes UpdateConversations, whose callers include the constructor, filter
            /// changes and the refresh callback.
            /// </summary>
            private readonly object _updateLock = new object();
            /// <summary>
            /// May be the very list object returned by LoadPreExisingBubbleGroups or the filter
            /// list; the sort in UpdateConversations reorders that object.
            /// </summary>
            public List<BubbleGroup> RelevanceBubbleGroups;
            /// <summary>
            /// Shares the fragment's selection list reference, so later adds and removes are
            /// visible here without another call.
            /// </summary>
            public List<BubbleGroup> SelectedBubbleGroups;
            /// <summary>
            /// Null when no search is active; otherwise the groups matching the last query, which
            /// UpdateConversations shows in place of the full list.
            /// </summary>
            private List<BubbleGroup> _filter;

            public ConversationsAdapter(Conversations context)
            {
                _context = context;
                // Loads and sorts the groups right away, so the list is populated as soon as it is
                // attached.
                UpdateConversations();
            }

            /// <summary>
            /// The list is replaced only when its conversations change. Otherwise the existing list
            /// is sorted in place, and the change is announced only if they changed or the menu is
            /// showing.
            /// </summary>
            public void UpdateConversations()
            {
                bool changes = false;

                lock (_updateLock)
                {
                    List<BubbleGroup> bhold = _filter ?? LoadPreExisingBubbleGroups();
                    // The list is swapped when the counts differ or the new list has a group the
                    // old one lacks. Example: old [A, B] and new [A, C] have equal counts but C is
                    // new, so the list is replaced; [B, A] against [A, B] keeps the old object and
                    // only re-sorts it.
                    if (RelevanceBubbleGroups == null || bhold.Count != RelevanceBubbleGroups.Count || bhold.Except(RelevanceBubbleGroups).Any())
                    {
                        RelevanceBubbleGroups = bhold;
                        changes = true;
                    }

                    // Each group's time is its last bubble's time, or 0 when there is none, raised
                    // to the group's pending new-message creation time when that entry exists and
                    // is later. Example: a last bubble at 100 with a pending entry at 150 sorts as
                    // 150, ahead of a group at 120.
                    RelevanceBubbleGroups.TimSort((x, y) =>
                    {
                        long xTime = x.LastBubbleSafe()?.Time ?? 0;
                        long yTime = y.LastBubbleSafe()?.Time ?? 0;

                        if (x.Address != null && Conversation.BubbleGroupNewMessageCreationTime.ContainsKey(x.Address))
                        {
                            long potentialXTime = Conversation.BubbleGroupNewMessageCreationTime[x.Address];
                            if (potentialXTime > xTime) xTime = potentialXTime;
                        }

                        if (y.Address != null && Conversation.BubbleGroupNewMessageCreationTime.ContainsKey(y.Address))
                        {
                            long potentialYTime = Conversation.BubbleGroupNewMessageCreationTime[y.Address];
                            if (potentialYTime > yTime) yTime = potentialYTime;
                        }

                        // Negating the comparison sorts newest first.
                        return -xTime.CompareTo(yTime);
                    });
                }

                // The view is notified when the list changed or when Statics.MenuShowing is set;
                // otherwise an in-place sort alone triggers no redraw.
                if (changes || Statics.MenuShowing) NotifyDataSetChanged();

                // The empty-state view appears only with no filter and an initialized platform, so
                // a search without hits or a list still loading does not show it.
                if (Count == 0 && _filter == null && Common.AndroidPlatform.Initialized) _context._empty.Visibility = ViewStates.Visible;
                else _context._empty.Visibility = ViewStates.Gone;
            }

            /// <summary>
            /// Static entry point that queues a reload for the next OnResume; it reapplies that
            /// instance's last search, or removes the filter when there is none.
            /// </summary>
            public static void ScheduleUpdateConversations()
            {
                ScheduleOnResume.Add((conversations) =>
                {
                    conversations.ConvosAdapter.PerformFilter(conversations._lastSearch);
                });
            }

            public void UpdateSelectedBubbleGroups(List<BubbleGroup> selectedBubbleGroups)
            {
                SelectedBubbleGroups = selectedBubbleGroups;
                NotifyDataSetChanged();
            }

            /// <summary>
            /// Searches the full display list rather than the rows already shown, matching the
            /// group's title (the primary group's for a unified group) or any participant name
            /// through Utils.Search. An empty or null query removes the filter instead.
            /// </summary>
            public void PerformFilter(string query)
            {
                if (string.IsNullOrEmpty(query))
                {
                    KillFilter();
                    return;
                }

                List<BubbleGroup> withMatchingTitle = LoadPreExisingBubbleGroups()
                    .Where(group =>
                    {
                        if (group is UnifiedBubbleGroup unified) group = unified.PrimaryGroup;
                        if (Utils.Search(group.Title, query)) return true;
                        if (group.Participants == null) return false;
                        foreach (PrilafenParticipant participant in group.Participants)
                        {
                            if (Utils.Search(participant.Name, query)) return true;
                        }
                        return false;
                    })
                    .ToList();

                // Setting the filter before UpdateConversations makes that call use the matches in
                // place of the full list.
                _filter = withMatchingTitle;
                UpdateConversations();
            }

            /// <summary>
            /// Clearing _filter makes UpdateConversations reload the full list from
            /// BubbleGroupManager.
            /// </summary>
            public void KillFilter()
            {
                _filter = null;
                UpdateConversations();
            }

            /// <summary>
            /// Click positions map directly into the sorted list because GetItemId returns the
            /// position itself.
            /// </summary>
            public BubbleGroup TranslateRelevanceBubbleGroup(int position)
            {
                return RelevanceBubbleGroups[position];
            }

            private static List<BubbleGroup> LoadPreExisingBubbleGroups()
            {
                return BubbleGroupManager.DisplayImmutable;
            }

            public override long GetItemId(int position)
            {
                // Ids equal positions, so they change whenever the list is re-sorted.
                return position;
            }

            public override BubbleGroup this[int position] => RelevanceBubbleGroups[position];

            public override int Count
            {
                get
                {
                    // Zero before the first load, so ListView can query it safely.
                    if (RelevanceBubbleGroups != null) return RelevanceBubbleGroups.Count;
                    return 0;
                }
            }

            public override int GetItemViewType(int position)
            {
                // Groups whose IsUnified is true get the Gone layout, which GetView inflates
                // without any binding.
                if (RelevanceBubbleGroups[position].IsUnified) return (int)ConversationRow.Gone;
                return (int)ConversationRow.Visible;
            }

            /// <summary>
            /// Counts the enum's names, 2, matching the two type ids returned above.
            /// </summary>
            public override int ViewTypeCount => Enum.GetNames(typeof(ConversationRow)).Length;

            /// <summary>
            /// Sizes an image for a row: heights are GetPixels of 20 for read and 80 for unread,
            /// with a top margin of GetPixels of 2; the width -1 fills the parent. Layout
            /// parameters are replaced only when the view already sits in a FrameLayout.
            /// </summary>
            private void SetImageView(ImageView imageView, bool read, bool fitXy = false)
            {
                if (_imageReadHeight == -1) { _imageReadHeight = MediaUtils.GetPixels(_context.Prilafen, 20); }
                if (_imageUnreadHeight == -1) { _imageUnreadHeight = MediaUtils.GetPixels(_context.Prilafen, 80); }
                if (_imageMarginTop == -1) { _imageMarginTop = MediaUtils.GetPixels(_context.Prilafen, 2); }
                if (fitXy) imageView.SetScaleType(ImageView.ScaleType.FitXy);
                else imageView.SetScaleType(ImageView.ScaleType.CenterCrop);
                if (imageView.LayoutParameters is FrameLayout.LayoutParams)
                {
                    FrameLayout.LayoutParams p = new FrameLayout.LayoutParams(-1, read ? _imageReadHeight : _imageUnreadHeight)
                    {
                        TopMargin = _imageMarginTop
                    };
                    imageView.LayoutParameters = p;
                }
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View row;
                ConversationRow convType = (ConversationRow)GetItemViewType(position);

                switch (convType)
                {
                    case ConversationRow.Visible:
                        row = convertView;
                        ConversationHolder viewHolder;
                        // A new row is inflated without a parent and its holder is stored under
                        // Tag_ViewHolder; recycled rows read the holder back from that tag.
                        if (row == null)
                        {
                            row = _context.Activity.LayoutInflater.Inflate(Resource.Layout.ConversationVisiblePartView, null);
                            viewHolder = new ConversationHolder(row.FindViewById<RelativeLayout>(Resource.Id.conversationLayout),
                                row.FindViewById<TextView>(Resource.Id.conversationName),
                                row.FindViewById<TextView>(Resource.Id.conversationMessage),
                                row.FindViewById<TextView>(Resource.Id.conversationDate),
                                row.FindViewById<ImageView>(Resource.Id.conversationImageView),
                                row.FindViewById<ImageView>(Resource.Id.conversationServiceIcon),
                                row.FindViewById<View>(Resource.Id.conversationUnread),
                                row.FindViewById<TextView>(Resource.Id.conversationID));

                            row.SetTag(Resource.Id.Tag_ViewHolder, viewHolder);
                        }
                        else
                        {
                            viewHolder = (ConversationHolder)row.GetTag(Resource.Id.Tag_ViewHolder);
                        }

                        VisualBubble last = null;

                        BubbleGroup bubbleGroup = RelevanceBubbleGroups[position];

                        // With real bubbles present, the preview is the newest one that is neither
                        // deleted nor a NewBubble, searched from the end; if every one is
                        // excluded, last stays null. Otherwise the first bubble is taken as is,
                        // without that test.
                        if (bubbleGroup.CountExcludingNewBubbles() != 0)
                        {
                            for (int i = bubbleGroup.CountSafe() - 1; i >= 0; i--)
                            {
                                VisualBubble current = bubbleGroup[i];
                                if (!(current.Deleted || current is NewBubble))
                                {
                                    last = current;
                                    break;
                                }
                            }
                        }
                        else if (bubbleGroup.CountSafe() > 0)
                        {
                            last = bubbleGroup[0];
                        }

                        // The unified flag and the service are read from the group as listed; the
                        // group is then swapped for its primary group to supply the title and
                        // photo, while unread lookups use unifiedBubbleGroup ?? bubbleGroup so a
                        // unified group's own setting is read.
                        bool unified = bubbleGroup is UnifiedBubbleGroup;

                        var service = bubbleGroup.Service;
                        UnifiedBubbleGroup unifiedBubbleGroup = bubbleGroup as UnifiedBubbleGroup;
                        if (unifiedBubbleGroup != null) bubbleGroup = unifiedBubbleGroup.PrimaryGroup;

                        // A group without a title shows its service's name instead.
                        viewHolder.Name.SetEmojiText(bubbleGroup.Title == null ? service.Information.ServiceName : bubbleGroup.Title, _context._list);
                        MediaUtils.SetImageViewWithBubbleGroupPhoto(bubbleGroup, _context.Activity, viewHolder.Picture, true);

                        if (SelectedBubbleGroups != null && SelectedBubbleGroups.Count > 0)
                        {
                            // Membership is tested against this[position], the listed group rather
                            // than the swapped primary, by reference. The background is reset in
                            // every other case because recycled rows may carry an earlier
                            // highlight.
                            if (SelectedBubbleGroups.FirstOrDefault(x => x == this[position]) != null)
                            {
                                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                                {
                                    row.SetBackgroundResource(Resource.Drawable.highlightableDark);
                                }
                                else
                                {
                                    row.SetBackgroundResource(Resource.Drawable.highlightableLight);
                                }
                            }
                            else row.SetBackgroundDrawable(null);
                        }
                        else row.SetBackgroundDrawable(null);

                        // At most one branch below applies, and the order of the else-if chain
                        // decides which cast wins.
                        TextBubble lastText = last as TextBubble;
                        NewBubble lastNew = last as NewBubble;
                        ImageBubble lastImage = last as ImageBubble;
                        VideoBubble lastVideo = last as VideoBubble;
                        AudioBubble lastAudio = last as AudioBubble;
                        LocationBubble lastLocation = last as LocationBubble;
                        ContactBubble lastContact = last as ContactBubble;
                        PartyInformationBubble lastParty = last as PartyInformationBubble;
                        SoloInformationBubble lastSolo = last as SoloInformationBubble;
                        FileBubble lastFile = last as FileBubble;
                        StickerBubble lastSticker = last as StickerBubble;

                        // Unread with an incoming last bubble gives a bold name and UnreadColor; a
                        // failed last bubble gives a bold name and FailedColor; anything else
                        // gives a normal name and the theme's copper colour.
                        if (last != null && BubbleGroupSettingsManager.GetUnread(unifiedBubbleGroup ?? bubbleGroup) && last.Direction == Bubble.BubbleDirection.Incoming)
                        {
                            viewHolder.Name.Typeface = Typeface.DefaultFromStyle(TypefaceStyle.Bold);
                            viewHolder.Unread.SetBackgroundColor(UnreadColor);
                        }
                        else if (last != null && last.Status == Bubble.BubbleStatus.Failed)
                        {
                            viewHolder.Name.Typeface = Typeface.DefaultFromStyle(TypefaceStyle.Bold);
                            viewHolder.Unread.SetBackgroundColor(FailedColor);
                        }
                        else
                        {
                            viewHolder.Name.Typeface = Typeface.DefaultFromStyle(TypefaceStyle.Normal);
                            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes) viewHolder.Unread.SetBackgroundColor(_context.Resources.GetColor(Resource.Color.copperDark));
                            else viewHolder.Unread.SetBackgroundColor(_context.Resources.GetColor(Resource.Color.copperLight));
                        }

                        MediaUtils.SetServiceIcon(viewHolder.ServiceIcon, service, MediaUtils.ServiceIconSize.Small, _context._list);

                        // Outgoing previews are prefixed with the SideMe string and a colon; for
                        // an outgoing "hi" the text becomes the SideMe text, ": ", then "hi".
                        // Incoming bubbles and a null last pass through unchanged.
                        Func<string, string> prependDirection = (str) => last == null || last.Direction != Bubble.BubbleDirection.Outgoing ? str : $"{_context.Resources.GetString(Resource.String.SideMe)}:" + " " + str;
                        Func<int, string> prependDirecActive = (str) => prependDirection(_context.Resources.GetString(str));
                        if (lastText != null)
                        {
                            viewHolder.Message.SetEmojiText(prependDirection(lastText.Message), _context._list);
                        }
                        else if (lastNew != null)
                        {
                            viewHolder.Message.Text = prependDirecActive(Resource.String.conversationNewMessage);
                        }
                        else if (lastImage != null)
                        {
                            viewHolder.Message.Text = prependDirecActive(Resource.String.conversationImage);
                        }
                        else if (lastVideo != null)
                        {
                            viewHolder.Message.Text = prependDirecActive(Resource.String.conversationVideo);
                        }
                        else if (lastLocation != null)
                        {
                            viewHolder.Message.Text = prependDirecActive(Resource.String.conversationLocation);
                        }
                        else if (lastContact != null)
                        {
                            viewHolder.Message.Text = prependDirecActive(Resource.String.conversationContact);
                        }
                        else if (lastAudio != null)
                        {
                            viewHolder.Message.Text = prependDirecActive(Resource.String.conversationAudio);
                        }
                        else if (lastParty != null)
                        {
                            // Party and solo information bubbles show their own text only when it
                            // is not blank and marked to raise a notification; otherwise a generic
                            // label is used.
                            if (!string.IsNullOrWhiteSpace(lastParty.Message) && lastParty.RaiseNotification) viewHolder.Message.SetEmojiText(prependDirection(lastParty.Message), _context._list);
                            else viewHolder.Message.Text = prependDirecActive(Resource.String.conversationPartyMessage);
                        }
                        else if (lastSolo != null)
                        {
                            if (!string.IsNullOrWhiteSpace(lastSolo.Message) && lastSolo.RaiseNotification) viewHolder.Message.SetEmojiText(prependDirection(lastSolo.Message), _context._list);
                            else viewHolder.Message.Text = prependDirecActive(Resource.String.conversationSoloMessage);
                        }
                        else if (lastFile != null)
                        {
                            viewHolder.Message.Text = prependDirecActive(Resource.String.conversationFile);
                        }
                        else if (lastSticker != null)
                        {
                            // Stickers with an alternative emoji show that emoji followed by the
                            // word for sticker.
                            if (!string.IsNullOrWhiteSpace(lastSticker.AlternativeEmoji))
                            {
                                viewHolder.Message.SetEmojiText(prependDirection(lastSticker.AlternativeEmoji + " " + _context.Resources.GetString(Resource.String.conversationSticker)), _context._list);
                            }
                            else viewHolder.Message.Text = prependDirecActive(Resource.String.conversationSticker);
                        }
                        else
                        {
                            // Any other bubble type, and a null last, falls back to the generic
                            // extended label.
                            viewHolder.Message.Text = prependDirecActive(Resource.String.conversationExtended);
                        }

                        // The time string is formatted on a thread-pool task and assigned after
                        // the await, so the row draws first and the date view keeps its previous
                        // text until the result arrives.
                        Action setBubbleDate = async () =>
                        {
                            if (last != null) viewHolder.Date.Text = await System.Threading.Tasks.Task.Factory.StartNew(() => Time.GetBubbleDisplayTime(last.Time, false, Statics.Settings.AbsoluteTime));
                        };

                        if (last != null) setBubbleDate();
                        else viewHolder.Date.Text = string.Empty;

                        // The legible id is shown only for non-unified groups that have one, and
                        // is hidden while the row is in the unread-incoming state so the unread
                        // marker stands alone.
                        if (bubbleGroup.LegibleId != null && !unified)
                        {
                            if (last == null ||
                                !BubbleGroupSettingsManager.GetUnread(unifiedBubbleGroup ?? bubbleGroup) ||
                                 last.Direction != Bubble.BubbleDirection.Incoming)
                            {
                                viewHolder.ID.Visibility = ViewStates.Visible;
                                viewHolder.ID.Text = bubbleGroup.LegibleId;
                            }
                            else
                            {
                                viewHolder.ID.Visibility = ViewStates.Gone;
                            }
                        }
                        else viewHolder.ID.Visibility = ViewStates.Gone;

                        return row;

                    case ConversationRow.Gone:
                        // Gone rows are inflated once and reused as they are, since their own view
                        // type keeps them apart from real rows.
                        row = convertView ?? _context.Activity.LayoutInflater.Inflate(Resource.Layout.ConversationGonePartView, null);
                        return row;
                }
                // Reached only for a view type outside the two enum values.
                return null;
            }
        }
        /// <summary>
        /// None means no selection and a visible floating menu; Selected means the bottom bar is
        /// shown in its place.
        /// </summary>
        public enum SelectionState
        {
            None,
            Selected
        }
    }
}
