/*
 * Drives the conversation fragment through its lifecycle. It resumes or loads the right
 * conversation, wires list gestures and bubble events to the displayed group, and builds the
 * long-press context menu. OnActivityCreated configures the list and registers sync, update and
 * compose callbacks. Each callback acts only while the affected group is the active visual one and
 * the fragment has an Activity, and it hops to the UI thread first. OnResume picks one load source
 * in priority order, or defers the load until the platform reports it is initialized. Long-press
 * records the position and bubble, which OnCreateContextMenu then reads to decide which items to
 * show.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Telephony;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Microsoft.AppCenter.Crashes;
using Org.Json;
using _View = Android.Views.View;
using Task = System.Threading.Tasks.Task;
using IMenu = Android.Views.IMenu;

namespace Prilafen.Android
{
    public partial class Conversation : global::Android.Support.V4.App.Fragment, Conversation.MentionsAdapter.IMentionsAdapterDelegate, Conversation.BubbleKeyboard.IBubbleKeyboardDelegate
    {
        /// <summary>
        /// Join requests only matter while a conversation is displayed. The switch runs on the UI
        /// thread, and any exception from it is swallowed so that a failed switch cannot crash the
        /// event source.
        /// </summary>
        void HandleRequestToJoinChannel (object sender, EventArgs e) {
            if (ActiveVisualBubbleGroup != null) {
                Prilafen.RunOnUiThread(() => {
                        try {
                            SetServiceSwitch(ActiveVisualBubbleGroup, true);
                        } catch {
                        }
                    });
            }
        }
        /// <summary>
        /// Posting to the list defers the selection until its pending layout has run, so the new
        /// last row exists. The null check inside the callback covers the list being cleared
        /// between the post and its execution.
        /// </summary>
        public void ScrollToBottom () {
            _list.Post(() => {
                    try {
                        if (_list == null) {
                            return;
                        }
                        _list.SetSelection(_list.Count - 1);
                    } catch {
                    }
                });
        }
        /// <summary>
        /// Shows a one-button alert explaining why a new-message request failed. Create and Forward
        /// results report a failure to create or open. Every other result type reports a failure to
        /// join. The multipleContacts flag picks the channel wording over the one-to-one wording.
        /// </summary>
        void DisplayProcessNewMessageResultFailed (bool multipleContacts, Prilafen.NewMessageResultType resultType, Service service) {
            // Example: Create with multipleContacts true picks creating_channel_failed, while a
            // join result with multipleContacts false picks joining_convo_failed.
            int resource;
            if (resultType == Prilafen.NewMessageResultType.Create || resultType == Prilafen.NewMessageResultType.Forward) {
                resource = multipleContacts ? Resource.String.new_message__creating_channel_failed : Resource.String.new_message__opening_convo_failed;
            } else {
                resource = multipleContacts ? Resource.String.new_message__joining_channel_failed : Resource.String.new_message__joining_convo_failed;
            }
            var builder = new AlertDialog.Builder(Prilafen);
            builder.SetMessage(resource);
            // The empty click handler only closes the dialog; dismissing has no other effect.
            builder.SetPositiveButton(Resource.String.generic_okay, (sender, e) => {});
            builder.Show();
        }
        /// <summary>
        /// Entry point when the new-message screen returns a result. It shows the loading state and
        /// moves the pager to the conversation page. It also locks the sliding menu, then hands off
        /// to the two-argument overload.
        /// </summary>
        void ProcessNewMessageResult (Prilafen.NewMessageResultType resultType) {
            // The status is captured before it is overwritten with Loading, so that the overload
            // can restore it if opening the conversation fails.
            var oldState = ConvoStatus;
            SetConversationStatus(ConversationStatus.Loading);
            // The page change is posted, so it happens after the current layout pass rather than
            // while the pager may still be updating.
            Prilafen.Pager.Post(() => {
                    Prilafen.Pager.SetCurrentItem(1, true);
                });
            Prilafen.DisableSlidingMenu();
            ProcessNewMessageResult(resultType, oldState);
            return;
            Action @continue = null;
            BubbleGroup sendGroup = null;
            if (resultType == Prilafen.NewMessageResultType.Create) {
                sendGroup = null;
            } else {
                // We can take a shortcut to our destination channel without running a new sync in this case.
                sendGroup = NewMessage.Result as BubbleGroup;
            }
            if (sendGroup == null) {
                Contact.ID[] contactIds = null;
                Tuple<Contact, Contact.ID>[] contacts = null;
                Contact[] virginContacts = null;
                Service service = null;
                if (NewMessage.Result is Contact.ID) {
                    var contactId = NewMessage.Result as Contact.ID;
                    contactIds = new Contact.ID[] {
                        contactId
                    };
                    contacts = new Tuple<Contact, Contact.ID>[] {
                        new Tuple<Contact, Contact.ID>(contactId.Tag as Contact, contactId)
                    };
                    virginContacts = new Contact[] {
                        contactId.Tag as Contact
                    };
                    service = contactIds.First().Service;
                } else if (NewMessage.Result is Contact.ID[]) {
                    contactIds = NewMessage.Result as Contact.ID[];
                    contacts = contactIds.Select(x => new Tuple<Contact, Contact.ID>(x.Tag as Contact, x)).ToArray();
                    virginContacts = contacts.Select(x => x.Item1).ToArray();
                    service = contactIds.First().Service;
                } else if (NewMessage.Result is string) {
                    var serviceId = NewMessage.Result as string;
                    contactIds = new Contact.ID[0];
                    contacts = new Tuple<Contact, Contact.ID>[0];
                    virginContacts = new Contact[0];
                    service = ServiceManager.Get<Service>(serviceId);
                }
                var newMessageUI = service as INewMessage;
                var newChannelUI = service as INewChannel;
                var fetchBubbleGroupAddressFailed = new Action(() => {
                        DisplayProcessNewMessageResultFailed(virginContacts.Length > 1, resultType, service);
                        SetConversationStatus(oldState);
                        Prilafen.EnableSlidingMenu();
                    });
                if (NewChannel.Result != null && newChannelUI != null) {
                    newChannelUI.FetchChannelBubbleGroup(contactIds, fetchedGroup => {
                            if (!fetchedGroup.Shell) {
                                @continue();
                            } else {
                                // We need to create this shell channel.
                                newChannelUI.CreateChannelBubbleGroup(contacts, () => {
                                        // This is where we call stuff on the old shell channel. Only works when you aren't new.
                                        var toggleArgs = NewMessage.SlidingMenuToggleArgs as JSONObject;
                                        if (toggleArgs != null) {
                                            var remoteId = toggleArgs.OptString("id");
                                            if (!string.IsNullOrEmpty(remoteId)) {
                                                Channel channel = null;
                                                if (contacts.Length == 1) {
                                                    channel = BubbleGroupManager.FetchShell(contacts[0].Item2, remoteId);
                                                } else {
                                                    channel = BubbleGroupManager.FetchShell(service.ProcureID(service.SelfId), remoteId);
                                                }
                                                if (channel != null) {
                                                    channel.ShellJson = toggleArgs;
                                                    channel.SaveSettings(false);
                                                }
                                            }
                                        }
                                        @continue();
                                    }, exception => {
                                        fetchBubbleGroupAddressFailed();
                                    });
                            }
                        });
                } else {
                    // This a 1-on-1 convo.
                    newMessageUI.FetchBubbleGroup(contactIds, fetchedGroup => {
                            @continue();
                        });
                }
            } else {
                @continue();
            }
        }

        /// <summary>
        /// Runs on every return to the foreground. Without storage permission the whole layout is
        /// hidden and the method stops. In that case nothing is loaded and queued ScheduleOnResume
        /// actions stay queued until a resume that has permission.
        /// </summary>
        public override void OnResume () {
            base.OnResume();
            if (!Permissions.HasStoragePermission(this.Activity)) {
                _coordinatorLayout.Visibility = ViewStates.Gone;
                return;
            }
            _coordinatorLayout.Visibility = ViewStates.Visible;
            // The pending attachment action is cleared before it is invoked, so it runs at most
            // once even if it throws or sets a new action.
            if (Prilafen.AttachmentAction != null) {
                var action = Prilafen.AttachmentAction;
                Prilafen.AttachmentAction = null;
                action();
            }
            // Only one load source is used per resume, in this order: a pending new-message
            // result, a notification tap, a once-off load callback, and otherwise the saved
            // conversation. When the platform is not yet initialized, the notification and saved
            // paths subscribe a handler that loads later.
            try {
                if (Prilafen.NewMessageToggle) {
                    // The toggle is reset before processing so that a later resume does not replay
                    // the same result.
                    Prilafen.NewMessageToggle = false;
                    ProcessNewMessageResult(Prilafen.NewMessageToggleResult);
                } else if (Statics.NotificationState) {
                    if (Common.AndroidPlatform.Initialized) {
                        LoadNotificationConvo();
                    } else {
                        Common.AndroidPlatform.WhenInitialized += OnInitializedNotification;
                    }
                } else if (Statics.OnceOffLoadConversation != null) {
                    if (Common.AndroidPlatform.Initialized) {
                        Statics.OnceOffLoadConversation(Prilafen);
                    }
                    // The once-off callback is cleared whether or not it ran, so it is never
                    // invoked on a later resume.
                    Statics.OnceOffLoadConversation = null;
                } else {
                    if (Common.AndroidPlatform.Initialized) {
                        LoadSavedConvo();
                    } else {
                        Common.AndroidPlatform.WhenInitialized += OnInitialized;
                    }
                }
            } catch (Exception e) {
                Utils.DebugPrint("Failed to load the convo's state in OnResume: " + e);
            }
            // Queued callbacks run after the load has been started and receive this fragment. The
            // list is then emptied so that each callback runs only once.
            foreach (var scheduledAction in ScheduleOnResume) {
                scheduledAction(this);
            }
            ScheduleOnResume.Clear();
        }

        /// <summary>
        /// Reopens the conversation stored in the current-conversation setting.
        /// </summary>
        void LoadSavedConvo () {
            ConversationLoad(CurrentConversationSetting.LoadSaved(), false, true);
        }

        /// <summary>
        /// Loads the conversation a notification asked for. When the notification does not target a
        /// specific conversation, the saved one is loaded with different flags from LoadSavedConvo.
        /// Otherwise the group id is resolved to a full unified group when possible. If it cannot
        /// be resolved, the load falls back to the raw id string.
        /// </summary>
        void LoadNotificationConvo () {
            if (!Statics.NotificationConvo) {
                ConversationLoad(CurrentConversationSetting.LoadSaved(), true, false);
            } else if (!string.IsNullOrEmpty(Statics.NotificationGroupId)) {
                var fullGroup = BubbleGroupManager.FindUnified(Statics.NotificationGroupId);
                if (fullGroup != null) {
                    ConversationLoad(fullGroup);
                } else {
                    ConversationLoad(Statics.NotificationGroupId);
                }
            }
            // The notification flag is cleared in every branch, including when the group id is
            // empty and nothing is loaded, so later resumes fall through to the other load
            // sources.
            Statics.NotificationState = false;
        }
        /// <summary>
        /// Deferred notification load. The handler unsubscribes itself once the load has run on the
        /// UI thread, so a later initialization event cannot trigger a second load. If posting to
        /// the UI thread throws, it still unsubscribes.
        /// </summary>
        void OnInitializedNotification (object sender, EventArgs e) {
            try {
                Prilafen.RunOnUiThread(() => {
                        try {
                            LoadNotificationConvo();
                        } catch (Exception ex) {
                            Utils.DebugPrint("Failed to load notification convo in on initialized notification: " + ex);
                        }
                        Common.AndroidPlatform.WhenInitialized -= OnInitializedNotification;
                    });
            } catch {
                Common.AndroidPlatform.WhenInitialized -= OnInitializedNotification;
            }
        }
        /// <summary>
        /// Same self-removing pattern as the notification handler, but it reloads the saved
        /// conversation.
        /// </summary>
        void OnInitialized (object sender, EventArgs e) {
            try {
                Prilafen.RunOnUiThread(() => {
                        try {
                            LoadSavedConvo();
                        } catch (Exception ex) {
                            Utils.DebugPrint("Failed to load saved convo in on initialized: " + ex);
                        }
                        Common.AndroidPlatform.WhenInitialized -= OnInitialized;
                    });
            } catch {
                Common.AndroidPlatform.WhenInitialized -= OnInitialized;
            }
        }

        /// <summary>
        /// Nothing is touched before the platform is initialized. The keyboard is hidden on pause
        /// only when the auto-keyboard setting is on and the sliding menu is closed.
        /// </summary>
        public override void OnPause () {
            base.OnPause();
            if (!Common.AndroidPlatform.Initialized) {
                return;
            }
            if (Statics.Settings.AutoKeyboard) {
                if (!Statics.MenuShowing) {
                    AndroidUtils.HideKeyboard(Prilafen, Prilafen.Window);
                }
            }
        }

        /// <summary>
        /// One-time wiring of the list and of the global bubble events. LoadWorkingMessage runs at
        /// the end, after the list and menus are set up.
        /// </summary>
        public override void OnActivityCreated (Bundle p0) {
            base.OnActivityCreated(p0);
            _list.Divider = null;
            _list.DividerHeight = 0;
            // Stacking from the bottom keeps a short conversation anchored at the bottom of the
            // list, next to the input.
            _list.StackFromBottom = true;
            _list.Scroll += ListView_Scroll;
            // A sync reset for any group that belongs to the displayed conversation restarts the
            // sync. It is skipped when the fragment is detached or when a notification is being
            // handled in the service.
            BubbleGroupEvents.RegisterSyncReset(bubbleGroup => {
                    if (!BubbleGroupManager.Contains(ActiveVisualBubbleGroup, bubbleGroup)) {
                        return;
                    }
                    if (Activity == null) {
                        return;
                    }
                    Activity.RunOnUiThread(() => {
                            if (Statics.NotificationInService) {
                                return;
                            }
                            try {
                                Sync(false);
                            } catch (Exception ex) {
                                Utils.DebugPrint("Failed to reset the sync agent: " + ex);
                            }
                        });
                });
            // Bubble updates refresh the adapter only while the sliding menu is closed. One UI
            // refresh is posted for each updated group that belongs to the active conversation, so
            // several matching groups cause several refreshes.
            BubbleGroupEvents.RegisterBubblesUpdated(bubbleGroups => {
                    if (Activity == null || Statics.MenuShowing) {
                        return;
                    }
                    foreach (var bubbleGroup in bubbleGroups) {
                        if (BubbleGroupManager.Contains(ActiveVisualBubbleGroup, bubbleGroup)) {
                            Activity.RunOnUiThread(() => {
                                    if (ConvoAdapter == null) {
                                        return;
                                    }
                                    // These checks run again on the UI thread because the fragment
                                    // or menu state may have changed since the callback was
                                    // posted.
                                    if (Prilafen == null || Prilafen.Pager == null || Statics.MenuShowing) {
                                        return;
                                    }
                                    try {
                                        ConvoAdapter.UpdateConversation();
                                    } catch (Exception ex) {
                                        Utils.DebugPrint("Problem in RegisterBubbleGroupBubblesRefreshed: " + ex.Message);
                                    }
                                });
                        }
                    }
                });
            // When a compose group becomes a real group, the compose group is always dropped from
            // the tracked set, even when the other checks fail. The view switches to the real
            // group only if the compose group is still the one displayed.
            ServiceEvents.RegisterComposeFinished((composeGroup, actualGroup) => {
                    _composeBubbleGroups.Remove(composeGroup);
                    if (composeGroup == null || actualGroup == null) {
                        return;
                    }
                    if (Activity == null) {
                        return;
                    }
                    if (ActiveVisualBubbleGroup != composeGroup) {
                        return;
                    }
                    Activity.RunOnUiThread(() => {
                            ConversationLoad(actualGroup, false, true);
                        });
                });
            // Shows the loading state early when the platform is still starting up and nothing has
            // been loaded yet.
            if (!Common.AndroidPlatform.Initialized && ConvoStatus == ConversationStatus.NotLoaded) {
                SetConversationStatus(ConversationStatus.Loading);
            }
            // Long-press records the position and bubble for OnCreateContextMenu, then opens the
            // context menu registered on the list.
            _list.ItemLongClick += (sender, e) => {
                if (ConvoAdapter == null || ActiveVisualBubbleGroup == null) {
                    return;
                }
                _longClickPosition = e.Position;
                var bubble = ConvoAdapter[_longClickPosition];
                _bubbleContext = bubble;
                if (_bubbleContext is TextBubble) {
                    var firstListItemPosition = _list.FirstVisiblePosition;
                    // Converts the adapter position to a child index, because the list only has
                    // child views for visible rows. Example: FirstVisiblePosition 10 with 5
                    // children gives visible positions 10 to 14. A long-press at 12 targets child
                    // 2.
                    var lastListItemPosition = firstListItemPosition + _list.ChildCount - 1;
                    if (_longClickPosition >= firstListItemPosition && _longClickPosition <= lastListItemPosition) {
                        var targetPosition = _longClickPosition - firstListItemPosition;
                        var child = _list.GetChildAt(targetPosition);
                        var tag = (child?.GetTag(Resource.Id.tagHolder)) as Conversation.ConversationAdapter.BubbleInfo;
                        // Forces the row background into its pressed state so that the text bubble
                        // stays highlighted while the menu is open.
                        tag?.ConversationRowBackground.Background.SetState(new []{ global::Android.Resource.Attribute.StatePressed });
                    }
                }
                Activity.OpenContextMenu(_list);
            };
            // A tap on a row either switches the sending service or handles the tapped bubble by
            // its type. It resends failed outgoing bubbles, and it opens stored files, images,
            // videos, locations and contacts in a viewer.
            _list.ItemClick += (sender, e) => {
                if (ConvoAdapter == null || ActiveVisualBubbleGroup == null) {
                    return;
                }

                var bubble = ConvoAdapter[e.Position];

                // Serving as a shortcut here.
                if (ActiveVisualBubbleGroup is UnifiedBubbleGroup && Statics.Settings.FastServiceSwitch) {
                    // With fast service switch on in a unified conversation, the tap also makes
                    // the tapped bubble's own inner group the sending group, provided its service
                    // is registered.
                    var innerBubbleGroup = BubbleGroupManager.FindInner(bubble, ActiveVisualBubbleGroup);
                    if (innerBubbleGroup != null && ServiceManager.IsRegistered(innerBubbleGroup.Service)) {
                        (ActiveVisualBubbleGroup as UnifiedBubbleGroup).SendingGroup = innerBubbleGroup;
                        SetServiceSwitch(ActiveVisualBubbleGroup, false);
                    }
                }

                // Failed outgoing bubbles are resent. In a compose group, the bubble is wrapped in
                // a new compose bubble that carries the current timestamp and the group ids.
                if (bubble.Status == Bubble.BubbleStatus.Failed && bubble.Direction == Bubble.BubbleDirection.Outgoing) {
                    // Resent message.
                    var composeGroup = ActiveVisualBubbleGroup as ComposeBubbleGroup;
                    if (composeGroup != null) {
                        BubbleManager.SendCompose(new ComposeBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, bubble.Service, bubble, composeGroup.Ids), composeGroup);
                    } else {
                        BubbleManager.Send(bubble, true);
                    }
                } else if (bubble is FileBubble) {
                    var fileBubble = bubble as FileBubble;

                    // Only files that are stored locally and have no transfer in progress are
                    // opened. Other taps do nothing.
                    if (fileBubble.PathType != FileBubble.Type.Stored) {
                        return;
                    }

                    if (fileBubble.Transfer != null) {
                        return;
                    }

                    var mimeType = fileBubble.MimeType;

                    // When the bubble carries no MIME type, one is derived from the file path.
                    if (string.IsNullOrEmpty(mimeType)) {
                        mimeType = MediaUtils.GetMimeTypeFromPath(fileBubble.Path);
                    }

                    try {
                        var uri = global::Android.Net.Uri.FromFile(new Java.IO.File(fileBubble.Path));
                        var intent = new Intent(Intent.ActionView);
                        intent.SetDataAndType(uri, mimeType);
                        // Any failure to build the URI or to find an app for it ends in the same
                        // unable-to-open toast.
                        StartActivity(intent);
                    } catch {
                        Toast.MakeText(Activity, Resource.String.conversation__unable_to_open, ToastLength.Long).Show();
                    }
                } else if (bubble is ImageBubble) {
                    var imageBubble = bubble as ImageBubble;

                    if (imageBubble.ImageType != ImageBubble.Type.Stored) {
                        return;
                    }

                    if (imageBubble.Transfer != null) {
                        return;
                    }

                    // The gallery reads the group, the starting bubble and the forward callback
                    // from these shared MediaFlipper fields. They must therefore be set before the
                    // gallery activity is started.
                    MediaFlipper.Group = ActiveVisualBubbleGroup;
                    MediaFlipper.CurrentId = bubble.ID;
                    // Forwarding from the gallery puts the single bubble in
                    // NewMessage.ForwardBubbles and opens the new-message screen in forward mode
                    // for a result.
                    MediaFlipper.Forward = target => {
                        NewMessage.ForwardBubbles = new VisualBubble[] {
                            target
                        };
                        var intent = new Intent(Prilafen, typeof(NewMessage));
                        intent.PutExtra("Forward", true);
                        Prilafen.StartActivityForResult(intent, 3739);
                    };
                    var galleryIntent = new Intent(Activity, typeof(Common.MediaFlipper));
                    StartActivity(galleryIntent);
                } else if (bubble is VideoBubble) {
                    var videoBubble = bubble as VideoBubble;

                    if (videoBubble.VideoType != VideoBubble.Type.Stored) {
                        return;
                    }

                    if (videoBubble.Transfer != null) {
                        return;
                    }

                    try {
                        // Videos follow the same stored-only and no-transfer rules as files, and
                        // they are opened with a generic video type.
                        var uri = global::Android.Net.Uri.FromFile(new Java.IO.File(videoBubble.VideoPath));
                        var intent = new Intent(Intent.ActionView);
                        intent.SetDataAndType(uri, /* Doesn't matter. */ "video/*");
                        StartActivity(intent);
                    } catch {
                        Toast.MakeText(Activity, Resource.String.conversation__unable_to_open, ToastLength.Long).Show();
                    }
                } else if (bubble is LocationBubble) {
                    try {
                        var locationBubble = bubble as LocationBubble;
                        var name = locationBubble.Name ?? Resources.GetString(Resource.String.location__new_location);
                        // The invariant culture keeps a dot as the decimal separator in every
                        // locale. Example: latitude 51.5, longitude -0.12 and name Cafe give
                        // geo:51.5,-0.12?q=51.5,-0.12(Cafe). If the bubble has no name, a
                        // localized new-location label is used.
                        var locationUri = "geo:" + locationBubble.Latitude.ToString(CultureInfo.InvariantCulture) + "," + locationBubble.Longitude.ToString(CultureInfo.InvariantCulture) +
                                          "?q=" + locationBubble.Latitude.ToString(CultureInfo.InvariantCulture) + "," + locationBubble.Longitude.ToString(CultureInfo.InvariantCulture) + "(" + name + ")";
                        var intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(locationUri));
                        StartActivity(intent);
                    } catch {
                        Toast.MakeText(Activity, Resource.String.conversation__unable_to_open, ToastLength.Long).Show();
                    }
                } else if (bubble is ContactBubble) {
                    try {
                        // The vCard data is first written to a shared file, and that file is
                        // handed to a viewer as text/x-vcard.
                        var uri = global::Android.Net.Uri.FromFile(new Java.IO.File(WriteContactToFile(bubble as ContactBubble)));
                        var intent = new Intent(Intent.ActionView);
                        intent.SetDataAndType(uri, "text/x-vcard");
                        StartActivity(intent);
                    } catch {
                        Toast.MakeText(Activity, Resource.String.conversation__unable_to_open, ToastLength.Long).Show();
                    }
                }
            };
            RegisterForContextMenu(_list);
            LoadWorkingMessage();
        }

        /// <summary>
        /// The draft is saved before the base state is saved, so that the working message is stored
        /// whenever the fragment state is.
        /// </summary>
        public override void OnSaveInstanceState (Bundle outState) {
            SaveWorkingMessage();
            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// Writes a contact's vCard bytes to a .vcf file in a shared contacts folder and returns
        /// the path. The folder is created on first use. A blank name falls back to a localized
        /// unknown label.
        /// </summary>
        string WriteContactToFile (ContactBubble bubble) {
            var dirPath = Path.Combine(Common.AndroidPlatform.GetPrilafenPublicStoragePath(), "Prilafen Contacts Share");
            if (!Directory.Exists(dirPath)) {
                Directory.CreateDirectory(dirPath);
            }
            var name = string.IsNullOrWhiteSpace(bubble.Name) ? Resources.GetString(Resource.String.generic__unknown) : bubble.Name;
            // Every character that is invalid in a file name is replaced with an underscore.
            // Example: A/B becomes A_B.vcf.
            foreach (var invalidChar in Path.GetInvalidFileNameChars()) {
                name = name.Replace(invalidChar, '_');
            }
            var path = Path.Combine(dirPath, name + ".vcf");
            // WriteAllBytes overwrites any existing file, so two contacts with the same cleaned
            // name share one path, and the later write wins.
            File.WriteAllBytes(path, bubble.VCardData);
            return path;
        }

        /// <summary>
        /// Detaches this fragment's handlers from the service and join-request events and destroys
        /// the emoji keyboard before the view goes away. The keyboard field is set to null so that
        /// a recreated view builds a fresh one.
        /// </summary>
        public override void OnDestroyView () {
            ServiceEvents.Started -= HandleStarted;
            BubbleGroupEvents.OnParticipantRequestToJoinParty -= HandleRequestToJoinChannel;
            if (EmojiKeyboard != null) {
                EmojiKeyboard.Destroy();
                EmojiKeyboard = null;
            }
            base.OnDestroyView();
        }

        /// <summary>
        /// Builds the long-press menu from the state that the long-press handler recorded. No menu
        /// is shown without a recorded position or bubble, or without a bubble service. It is also
        /// skipped while a compose group is displayed. The numeric item ids are what the selection
        /// handler uses to tell the items apart.
        /// </summary>
        public override void OnCreateContextMenu (IContextMenu menu, _View v, IContextMenuContextMenuInfo menuInfo) {
            if (_longClickPosition == -1) {
                return;
            }
            if (_bubbleContext == null) {
                return;
            }
            if (_bubbleContext.Service == null) {
                return;
            }
            if (ActiveVisualBubbleGroup is ComposeBubbleGroup) {
                return;
            }
            // The header shows the bubble's absolute time followed by its service name in
            // parentheses.
            menu.SetHeaderTitle(Time.GetAbsoluteDisplayTime(_bubbleContext.Time) + " (" + _bubbleContext.Service.Information.ServiceName + ")");
            if (_bubbleContext is TextBubble || _bubbleContext is ImageBubble || _bubbleContext is VideoBubble || _bubbleContext is AudioBubble || _bubbleContext is LocationBubble || _bubbleContext is FileBubble || _bubbleContext is ContactBubble) {
                // allowObtainPath gates the save, share and direct-link items. allowShare gates
                // only the quote item. Disabled input turns quoting off entirely.
                var allowObtainPath = true;
                var allowShare = true;
                if (_inputDisabled) {
                    allowShare = false;
                }
                if (_bubbleContext is TextBubble) {
                    menu.Add(0, 1, 0, Activity.Resources.GetString(Resource.String.generic__copy));
                }
                var imageBubble = _bubbleContext as ImageBubble;
                if (imageBubble != null) {
                    // Save, forward and share (items 9, 2 and 4) need a local file, so web
                    // images and missing files turn them off.
                    if (imageBubble.ImageType == ImageBubble.Type.Web || !File.Exists(imageBubble.ImagePath)) {
                        allowObtainPath = false;
                    }
                    // A missing, empty, null-flagged or failed thumbnail blocks quoting, unless a
                    // thumbnail transfer is still in progress.
                    if (imageBubble.ThumbnailBytes == null || imageBubble.ThumbnailBytes.Length == 0 || imageBubble.NullThumbnail || imageBubble.ThumbnailDownloadFailed) {
                        if (imageBubble.ThumbnailTransfer == null) {
                            allowShare = false;
                        }
                    }
                }
                var videoBubble = _bubbleContext as VideoBubble;
                if (videoBubble != null) {
                    if (videoBubble.VideoType == VideoBubble.Type.Web || !File.Exists(videoBubble.VideoPath)) {
                        allowObtainPath = false;
                    }
                    if (videoBubble.ThumbnailBytes == null || videoBubble.ThumbnailBytes.Length == 0) {
                        allowShare = false;
                    }
                }
                var audioBubble = _bubbleContext as AudioBubble;
                if (audioBubble != null) {
                    if (audioBubble.AudioType == AudioBubble.Type.Web || !File.Exists(audioBubble.AudioPath)) {
                        allowObtainPath = false;
                    }
                }
                var locationBubble = _bubbleContext as LocationBubble;
                if (locationBubble != null) {
                    // While a location is still downloading, the path-based items are hidden.
                    if (locationBubble.IsDownloading) {
                        allowObtainPath = false;
                    }
                    // Location bubbles always get the plain copy and copy-coordinates items,
                    // whatever their thumbnail state.
                    if (locationBubble.Thumbnail == null || locationBubble.Thumbnail.Length == 0 || locationBubble.ThumbnailDownloadFailed) {
                        if (locationBubble.ThumbnailTransfer == null) {
                            allowShare = false;
                        }
                    }
                    menu.Add(0, 6, 0, Activity.Resources.GetString(Resource.String.generic__copy));
                    menu.Add(0, 7, 0, Activity.Resources.GetString(Resource.String.conversation__copy_coordinates));
                }
                var fileBubble = _bubbleContext as FileBubble;
                if (fileBubble != null) {
                    if (fileBubble.PathType == FileBubble.Type.Web || !File.Exists(fileBubble.Path)) {
                        allowObtainPath = false;
                    }
                }

                if (allowObtainPath) {
                    // Save is limited to bubble types that carry a media or file path, so
                    // locations never get it.
                    if (_bubbleContext is ImageBubble || _bubbleContext is VideoBubble || _bubbleContext is AudioBubble || _bubbleContext is FileBubble) {
                        menu.Add(0, 9, 0, Activity.Resources.GetString(Resource.String.conversation__save_file));
                    }
                    menu.Add(0, 2, 0, Activity.Resources.GetString(Resource.String.conversation__share_file));
                    // Location bubbles have no file behind them, so they can be forwarded but
                    // not shared.
                    if (! (_bubbleContext is LocationBubble)) {
                        menu.Add(0, 4, 0, Activity.Resources.GetString(Resource.String.conversation__copy_direct_link));
                    }
                }

                // Resend appears only for outgoing bubbles that failed, matching the resend rule
                // used when a row is tapped.
                if (_bubbleContext.Status == Bubble.BubbleStatus.Failed && _bubbleContext.Direction == Bubble.BubbleDirection.Outgoing) {
                    menu.Add(0, 3, 0, Activity.Resources.GetString(Resource.String.conversation__resend));
                }

                // Delete is offered for every supported bubble type.
                menu.Add(0, 5, 0, Activity.Resources.GetString(Resource.String.conversation__delete));

                // Quote also requires that the bubble's service declares support for sending
                // quotes.
                if (allowShare && _bubbleContext.Service.Information.SendingQuotes) {
                    menu.Add(0, 8, 0, Activity.Resources.GetString(Resource.String.conversation__quote));
                }
            }
        }
    }
}
