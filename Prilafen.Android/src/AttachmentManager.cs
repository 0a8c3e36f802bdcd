/*
 * Drives the attachment bottom sheets of the conversation screen and turns picked, forwarded or
 * cached media into preview attachments for a bubble group. Show fills the grid from
 * BuildMediaTypes and stores the target group. A tile click launches a system picker with one of
 * the Intent* request codes, and the result comes back through HandleDispatchedResult. That method
 * is also fed by the static DispatchMedia with hand-built intents. It reads the group back, and
 * AttachMediaFiles copies, scales or checks the files, may hand a video to the editor, and adds
 * the preview. The target group and the camera output path are kept in small files under the
 * settings path, each guarded by its own lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Gms.Location.Places.UI;
using Android.Content.Res;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Bubbles = Prilafen.Framework.Bubbles;
using Log = Prilafen.Framework.Utils;
using Thought.vCards;
using Android.Database;
using Android.Runtime;
using Com.Prilafen.Videodialog;
using Java.IO;
using Java.Lang;
using IOException = System.IO.IOException;
using Exception = System.Exception;
using Java.Util.Logging;
using Microsoft.AppCenter.Analytics;
using Analytics = Microsoft.AppCenter.Analytics.Analytics;
using File = Java.IO.File;
using Path = System.IO.Path;
using Uri = Android.Net.Uri;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    public class AttachmentManager
    {
        /// <summary>
        /// One tile of the attachments grid: the action it stands for, its icon, its caption and
        /// its tint. BuildMediaTypes creates these, and the grid adapter reads them both when
        /// drawing a tile and when it is clicked.
        /// </summary>
        public class Media
        {
            /// <summary>
            /// Tile actions. Close only hides the menu. Gif and Sticker open submenus instead of a
            /// picker. The rest map to a picker in the private DispatchMedia or to a synthetic
            /// result in the static one. BuildMediaTypes never yields Sticker.
            /// </summary>
            public enum Types
            {
                ImageGallery,
                ImageCamera,
                VideoGallery,
                Location,
                Audio,
                File,
                Contact,
                Close,
                Gif,
                Sticker
            };

            /// <summary>
            /// Stores the four values as given and does no resource lookup, so the caller must
            /// already have resolved the label string and the color.
            /// </summary>
            public Media(Types type, int image, string label, Color color)
            {
                Type = type;

                Image = image;

                Label = label;

                Color = color;
            }

            /// <summary>
            /// Drawable Resource ID.
            /// </summary>
            public int Image { get; set; }

            /// <summary>
            /// Media type.
            /// </summary>
            public Types Type { get; set; }

            /// <summary>
            /// Media label.
            /// </summary>
            public string Label { get; set; }

            /// <summary>
            /// Media color.
            /// </summary>
            public Color Color { get; set; }
        }

        /// <summary>
        /// Prefix for the Log.DebugPrint overload that takes a tag.
        /// </summary>
        private const string TAG = "[AttachmentManager]";

        /// <summary>
        /// Serializes reads and writes of the last-attached-conversation file made through the
        /// _group property within this process.
        /// </summary>
        private static readonly object _lastSavedConversationLock = new object();

        /// <summary>
        /// Serializes reads and writes of the last-camera-photo file made through
        /// _lastCameraPhotoLocation.
        /// </summary>
        private static readonly object _lastCameraPhotoLocationLock = new object();

        /// <summary>
        /// Request codes passed to StartActivityForResult. HandleDispatchedResult switches on them
        /// to choose the attachment type, and the static DispatchMedia reuses them for its
        /// hand-built intents.
        /// </summary>
        private const int IntentImageGallery = 142;

        private const int IntentImageCamera = 143;

        private const int IntentVideoGallery = 145;

        private const int IntentAudio = 146;

        private const int IntentLocation = 147;

        private const int IntentFile = 148;

        private const int IntentContact = 149;

        /// <summary>
        /// IntentVideoEditor and IntentVideoEditorFile never start an activity. AttachMediaFiles
        /// passes one of them to HandleVideoCompressionResult, which uses it to reattach the edited
        /// video either as a Video or as a File.
        /// </summary>
        private const int IntentVideoEditor = 150;

        private const int IntentVideoEditorFile = 151;

        private const int IntentGif = 152;

        private const int IntentSticker = 153;

        /// <summary>
        /// Besides holding the root view, being non-null marks this instance as initialized for
        /// InitializeIfNeeded.
        /// </summary>
        private View _conversationFrame;

        /// <summary>
        /// The same layout that _attachmentsMenuBehavior wraps, kept so Show can recolor the
        /// sheet's background.
        /// </summary>
        private LinearLayout _attachmentsMenuContainer;

        /// <summary>
        /// Main grid sheet. Its state decides IsShowing and OnBackPressed, and its callback drives
        /// the fade background.
        /// </summary>
        private BottomSheetBehavior _attachmentsMenuBehavior;

        private AttachmentsGridViewAdapter _attachmentsGridViewAdapter;

        /// <summary>
        /// Host for the GIF or sticker page. Its content is cleared and replaced each time a
        /// submenu opens.
        /// </summary>
        private FrameLayout _attachmentsSubmenuFrameLayout;

        private BottomSheetBehavior _attachmentsSubmenuBehavior;

        /// <summary>
        /// Dim layer that the main sheet's callback fades in and out.
        /// </summary>
        private View _fadeBackground;

        /// <summary>
        /// Location of the small file that holds only the target bubble group's ID, as UTF-8 text.
        /// </summary>
        private static string GetLastSavedConversationLocation()
        {
            return Path.Combine(Framework.Platform.GetSettingsPath(), "LastAttachedConversation.txt");
        }

        /// <summary>
        /// Location of the small file that holds the path the camera was asked to write its photo
        /// to.
        /// </summary>
        private static string GetLastCameraPhotoLocation()
        {
            return Path.Combine(Framework.Platform.GetSettingsPath(), "LastCameraPhoto.txt");
        }

        /// <summary>
        /// Current main activity instance. It serves as Context, gives the content resolver and
        /// starts the pickers, so most members here need it to be non-null.
        /// </summary>
        private static Prilafen _prilafen => PrilafenInstance.Prilafen;

        /// <summary>
        /// Target conversation for the next attachment. It is stored on disk rather than in a
        /// field, so it outlives this object and is still there when a picker result arrives. Show
        /// and the static DispatchMedia set it, and HandleDispatchedResult reads it. Getter and
        /// setter swallow every exception after logging it and sending an analytics event, and the
        /// getter then returns null.
        /// </summary>
        private static BubbleGroup _group
        {
            get
            {
                lock (_lastSavedConversationLock)
                {
                    var lastSavedConversationLocation = GetLastSavedConversationLocation();
                    try
                    {
                        if (!System.IO.File.Exists(lastSavedConversationLocation))
                        {
                            return null;
                        }

                        // The file holds the raw ID exactly as the setter wrote it. Nothing is
                        // trimmed, so the lookups below compare the exact string.
                        var bubbleGroupId = Encoding.UTF8.GetString(System.IO.File.ReadAllBytes(lastSavedConversationLocation));
                        // Looks in BubbleGroupManager first, then falls back to
                        // Conversation.ComposeBubbleGroups matched by the same ID.
                        var group = BubbleGroupManager.Find(bubbleGroupId);
                        if (group == null)
                        {
                            group = Conversation.ComposeBubbleGroups.FirstOrDefault(x => x.ID == bubbleGroupId);
                        }
                        // A stored ID that matches no group yields null after an analytics report.
                        // The file is left in place, so later reads repeat the same lookup.
                        if (group == null)
                        {
                            var trackEventDictionary = new Dictionary<string, string>();
                            trackEventDictionary.Add("GetGroup", "Music");
                            Analytics.TrackEvent("HandleDispatchedResult", trackEventDictionary);
                        }
                        return group;
                    }
                    catch (Exception e)
                    {
                        var trackEventDictionary = new Dictionary<string, string>();
                        trackEventDictionary.Add("GetGroup", e.Message);
                        Analytics.TrackEvent("HandleDispatchedResult", trackEventDictionary);
                        Log.DebugPrint("Failed to get last attached bubble group: " + e);
                    }
                    return null;
                }
            }
            set
            {
                lock (_lastSavedConversationLock)
                {
                    var lastSavedConversationLocation = GetLastSavedConversationLocation();
                    try
                    {
                        // Null clears the stored group by deleting the file. Null when no file
                        // exists does nothing.
                        if (value == null && System.IO.File.Exists(lastSavedConversationLocation))
                        {
                            System.IO.File.Delete(lastSavedConversationLocation);
                        }
                        else if (value != null)
                        {
                            // WriteAllBytes replaces the previous ID completely, so only the most
                            // recent group is ever remembered.
                            System.IO.File.WriteAllBytes(lastSavedConversationLocation, Encoding.UTF8.GetBytes(value.ID));
                        }
                    }
                    catch (Exception e)
                    {
                        var trackEventDictionary = new Dictionary<string, string>();
                        trackEventDictionary.Add("SetGroup", e.Message);
                        Analytics.TrackEvent("HandleDispatchedResult", trackEventDictionary);
                        Log.DebugPrint("Failed to set last attached bubble group: " + e);
                    }
                }
            }
        }

        /// <summary>
        /// Same on-disk pattern as _group, applied to the camera output path. The private
        /// DispatchMedia writes it just before starting the camera, and HandleDispatchedResult
        /// reads it when IntentImageCamera comes back.
        /// </summary>
        private static string _lastCameraPhotoLocation
        {
            get
            {
                lock (_lastCameraPhotoLocationLock)
                {
                    var lastCameraPhotoLocation = GetLastCameraPhotoLocation();
                    try
                    {
                        if (!System.IO.File.Exists(lastCameraPhotoLocation))
                        {
                            return null;
                        }

                        // Returns the stored path text unchanged. A missing file gives null, which
                        // the camera branch then passes into new File.
                        return Encoding.UTF8.GetString(System.IO.File.ReadAllBytes(lastCameraPhotoLocation));
                    }
                    catch (Exception e)
                    {
                        var trackEventDictionary = new Dictionary<string, string>();
                        trackEventDictionary.Add("GetCameraPhotoLocation", e.Message);
                        Analytics.TrackEvent("HandleDispatchedResult", trackEventDictionary);
                        Log.DebugPrint("Failed to get last attached bubble group: " + e);
                    }
                    return null;
                }
            }
            set
            {
                lock (_lastCameraPhotoLocationLock)
                {
                    var lastCameraPhotoLocation = GetLastCameraPhotoLocation();
                    try
                    {
                        // Null deletes the stored path; a non-null value overwrites it.
                        if (value == null && System.IO.File.Exists(lastCameraPhotoLocation))
                        {
                            System.IO.File.Delete(lastCameraPhotoLocation);
                        }
                        else if (value != null)
                        {
                            System.IO.File.WriteAllBytes(lastCameraPhotoLocation, Encoding.UTF8.GetBytes(value));
                        }
                    }
                    catch (Exception e)
                    {
                        var trackEventDictionary = new Dictionary<string, string>();
                        trackEventDictionary.Add("SetCameraPhotoLocation", e.Message);
                        Analytics.TrackEvent("HandleDispatchedResult", trackEventDictionary);
                        Log.DebugPrint("Failed to set last attached bubble group: " + e);
                    }
                }
            }
        }

        /// <summary>
        /// Wires the sheets, grid and callbacks found under conversationFrame. See
        /// InitializeIfNeeded.
        /// </summary>
        public AttachmentManager(View conversationFrame)
        {
            InitializeIfNeeded(conversationFrame);
        }

        /// <summary>
        /// Adapts a C# callback to Android's animator listener. The action runs only from
        /// OnAnimationEnd; start, cancel and repeat are ignored.
        /// </summary>
        private class AnimatorListener : Java.Lang.Object, Animator.IAnimatorListener
        {
            private readonly Action _animationEnd;

            public AnimatorListener(Action animationEnd)
            {
                _animationEnd = animationEnd;
            }

            public void OnAnimationCancel(Animator animation)
            {

            }

            public void OnAnimationEnd(Animator animation)
            {
                _animationEnd();
            }

            public void OnAnimationRepeat(Animator animation)
            {

            }

            public void OnAnimationStart(Animator animation)
            {

            }
        }

        /// <summary>
        /// Feeds the attachments GridView with Media tiles and turns a tile click into a call on
        /// the owning AttachmentManager.
        /// </summary>
        private class AttachmentsGridViewAdapter : BaseAdapter<Media>
        {
            private AttachmentManager _attachmentManager;

            private List<Media> _medias;

            public AttachmentsGridViewAdapter(AttachmentManager attachmentManager)
            {
                _attachmentManager = attachmentManager;

                _medias = new List<Media>();
            }

            /// <summary>
            /// Indexes the current list. Update swaps the list reference, so a position always
            /// refers to the last list given.
            /// </summary>
            public override Media this[int position] => _medias[position];

            public override int Count => _medias.Count;

            /// <summary>
            /// The position itself serves as the ID, so IDs are not stable across Update calls.
            /// </summary>
            public override long GetItemId(int position)
            {
                return position;
            }

            /// <summary>
            /// Inflates a fresh item view on every call without reusing convertView. It then tints
            /// both the frame background and the round icon with the tile's color.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.attachment_menu_item, null);
                var image = view.FindViewById<FrameLayout>(Resource.Id.Frame);
                var crimage = view.FindViewById<CircularImageView>(Resource.Id.Image);
                var text = view.FindViewById<TextView>(Resource.Id.Text);

                image.Background.SetColorFilter(_medias[position].Color, PorterDuff.Mode.SrcAtop);
                text.Text = _medias[position].Label;
                crimage.SetImageResource(_medias[position].Image);
                crimage.SetFillColor((int)_medias[position].Color);
                // The click handler captures position and reads _medias only when clicked, so it
                // acts on whichever list is current at that moment.
                view.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                {
                    switch (_medias[position].Type)
                    {
                        // Close only hides the grid. Picker tiles dispatch first and then hide the
                        // grid. Gif and Sticker bring up a submenu and leave the grid's state as
                        // it is.
                        case Media.Types.Close:
                            _attachmentManager.SetAttachmentMenuState(BottomSheetBehavior.StateHidden);
                            break;
                        case Media.Types.ImageCamera:
                            _attachmentManager.DispatchMedia(Media.Types.ImageCamera);
                            _attachmentManager.SetAttachmentMenuState(BottomSheetBehavior.StateHidden);
                            break;
                        case Media.Types.VideoGallery:
                            _attachmentManager.DispatchMedia(Media.Types.VideoGallery);
                            _attachmentManager.SetAttachmentMenuState(BottomSheetBehavior.StateHidden);
                            break;
                        case Media.Types.ImageGallery:
                            _attachmentManager.DispatchMedia(Media.Types.ImageGallery);
                            _attachmentManager.SetAttachmentMenuState(BottomSheetBehavior.StateHidden);
                            break;
                        case Media.Types.Gif:
                            _attachmentManager.DisplayGifsSubmenu();
                            break;
                        case Media.Types.File:
                            _attachmentManager.DispatchMedia(Media.Types.File);
                            _attachmentManager.SetAttachmentMenuState(BottomSheetBehavior.StateHidden);
                            break;
                        case Media.Types.Contact:
                            _attachmentManager.DispatchMedia(Media.Types.Contact);
                            _attachmentManager.SetAttachmentMenuState(BottomSheetBehavior.StateHidden);
                            break;
                        case Media.Types.Location:
                            _attachmentManager.DispatchMedia(Media.Types.Location);
                            _attachmentManager.SetAttachmentMenuState(BottomSheetBehavior.StateHidden);
                            break;
                        case Media.Types.Sticker:
                            _attachmentManager.DisplayStickersSubmenu();
                            break;
                        case Media.Types.Audio:
                            _attachmentManager.DispatchMedia(Media.Types.Audio);
                            _attachmentManager.SetAttachmentMenuState(BottomSheetBehavior.StateHidden);
                            break;
                    }
                }));
                return view;
            }

            /// <summary>
            /// Replaces the list reference without copying it, then tells the GridView to redraw.
            /// </summary>
            public void Update(List<Media> medias)
            {
                _medias = medias;
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Lazily yields the tiles that the sending service of group can send, in a fixed order:
        /// Close, camera, video, image, GIF, file, contact, location, audio. Nothing runs until
        /// enumeration starts, and each enumeration repeats every lookup. Without mimeType every
        /// supported kind is offered. With one, only kinds able to take a file of that MIME type
        /// are kept. Example: with "image/png" and image support, Close, camera, file, contact and
        /// location drop out, image stays, and video, GIF and audio depend on their parameters
        /// accepting the extension mapped from image/png.
        /// </summary>
        public static IEnumerable<Media> BuildMediaTypes(BubbleGroup group, string mimeType = null)
        {
            // GetSending resolves the group that actually sends for group, and its Service decides
            // every capability check below.
            var sendingGroup = BubbleGroupManager.GetSending(group);
            var sendingService = sendingGroup.Service;
            // An empty string counts the same as null, meaning no filtering.
            var filterByMimeType = !string.IsNullOrEmpty(mimeType);
            var extension = filterByMimeType
                ? MediaUtils.GetExtensionFromMimeType(mimeType)
                : null;

            // Close comes first and unconditionally when not filtering, so any unfiltered
            // enumeration that gets this far is never empty.
            if (!filterByMimeType)
                    yield return new Media(Media.Types.Close, Resource.Drawable.ic_close_grey600_36dp,
                        global::Android.App.Application.Context.Resources.GetString(Resource.String.close),
                        global::Android.App.Application.Context.Resources.GetColor(Resource.Color.blue_500));

            // The camera only produces new images, so it has nothing to offer when a given MIME
            // type is being matched.
            if (!filterByMimeType && sendingService.Information.DoesSupport(typeof(Bubbles.ImageBubble)))
                yield return new Media(Media.Types.ImageCamera, Resource.Drawable.ic_camera_grey600_36dp,
                    global::Android.App.Application.Context.Resources.GetString(Resource.String.camera),
                    global::Android.App.Application.Context.Resources.GetColor(Resource.Color.purple_500));

            if (sendingService.Information.DoesSupport(typeof(Bubbles.VideoBubble)))
            {
                if (filterByMimeType)
                {
                    // In the filtered case a null VideoParameters drops the video tile. The
                    // unfiltered branch offers video on VideoBubble support alone.
                    if (sendingService.VideoParameters != null &&
                        sendingService.VideoParameters.DoesSupportExtension(extension))
                        yield return new Media(Media.Types.VideoGallery, Resource.Drawable.ic_video_grey600_36dp,
                            global::Android.App.Application.Context.Resources.GetString(Resource.String.video),
                            global::Android.App.Application.Context.Resources.GetColor(Resource.Color.pink_500));
                }
                else
                {
                    yield return new Media(Media.Types.VideoGallery, Resource.Drawable.ic_video_grey600_36dp,
                        global::Android.App.Application.Context.Resources.GetString(Resource.String.video),
                        global::Android.App.Application.Context.Resources.GetColor(Resource.Color.pink_500));
                }
            }

            if (sendingService.Information.DoesSupport(typeof(Bubbles.ImageBubble)))
            {
                if (filterByMimeType)
                {
                    // Image matching is by exact MIME string, so for instance "image/webp" or
                    // "image/gif" never produce an image tile here.
                    if (mimeType == "image/png" || mimeType == "image/jpg" || mimeType == "image/jpeg")
                        yield return new Media(Media.Types.ImageGallery, Resource.Drawable.ic_image_grey600_36dp,
                            global::Android.App.Application.Context.Resources.GetString(Resource.String.image),
                            global::Android.App.Application.Context.Resources.GetColor(Resource.Color.indigo_500));
                }
                else
                {
                    yield return new Media(Media.Types.ImageGallery, Resource.Drawable.ic_image_grey600_36dp,
                        global::Android.App.Application.Context.Resources.GetString(Resource.String.image),
                        global::Android.App.Application.Context.Resources.GetColor(Resource.Color.indigo_500));
                }
            }

            // GIFs are sent as image bubbles, so this tile needs ImageBubble support as well as
            // GIF parameters.
            if (sendingService.Information.DoesSupport(typeof(Bubbles.ImageBubble)) &&
                sendingService.GifParameters != null)
            {
                if (filterByMimeType)
                {
                    if (sendingService.GifParameters.DoesSupportExtension(extension))
                        yield return new Media(
                            Media.Types.Gif, Resource.Drawable.ic_gif_grey600_36dp,
                            global::Android.App.Application.Context.Resources.GetString(Resource.String.gif),
                            global::Android.App.Application.Context.Resources.GetColor(Resource.Color.green_500));
                }
                else
                {
                    yield return
                        new Media(Media.Types.Gif, Resource.Drawable.ic_gif_grey600_36dp,
                            global::Android.App.Application.Context.Resources.GetString(Resource.String.gif),
                            global::Android.App.Application.Context.Resources.GetColor(Resource.Color.green_500));
                }
            }

            if (!filterByMimeType && sendingService.Information.DoesSupport(typeof(Bubbles.FileBubble)))
                    yield return
                    new Media(Media.Types.File, Resource.Drawable.ic_file_grey600_36dp,
                            global::Android.App.Application.Context.Resources.GetString(Resource.String.file),
                            global::Android.App.Application.Context.Resources.GetColor(Resource.Color.yellow_500));

            if (!filterByMimeType && sendingService.Information.DoesSupport(typeof(Bubbles.ContactBubble)))
                    yield return
                    new Media(Media.Types.Contact, Resource.Drawable.ic_account_circle_grey600_36dp,
                            global::Android.App.Application.Context.Resources.GetString(Resource.String.contact),
                            global::Android.App.Application.Context.Resources.GetColor(Resource.Color.lime_500));

                // Location is offered only when Play Services is available, because the place
                // picker used by the private DispatchMedia comes from Google Play Services.
                if (!filterByMimeType && sendingService.Information.DoesSupport(typeof(Bubbles.LocationBubble)))
                    if (PrilafenApp.HasPlayServices(_prilafen))
                    {
                        yield return
                        new Media(Media.Types.Location, Resource.Drawable.ic_location_on_grey600_36dp,
                                global::Android.App.Application.Context.Resources.GetString(Resource.String.location),
                                global::Android.App.Application.Context.Resources.GetColor(Resource.Color.deep_orange_500));
                    }

            // Audio needs AudioBubble support and non-null audio parameters. The filtered case
            // also requires the extension to be accepted.
            if (sendingService.Information.DoesSupport(typeof(Bubbles.AudioBubble)) &&
                sendingService.AudioParameters != null)
            {
                if (filterByMimeType)
                {
                    if (sendingService.AudioParameters.DoesSupportExtension(extension))
                        yield return
                            new Media(Media.Types.Audio, Resource.Drawable.ic_music_grey600_36dp,
                                global::Android.App.Application.Context.Resources.GetString(Resource.String.audio),
                                global::Android.App.Application.Context.Resources.GetColor(Resource.Color.cyan_500));
                }
                else
                {
                    yield return
                        new Media(Media.Types.Audio, Resource.Drawable.ic_music_grey600_36dp,
                            global::Android.App.Application.Context.Resources.GetString(Resource.String.audio),
                            global::Android.App.Application.Context.Resources.GetColor(Resource.Color.cyan_500));
                }
            }
        }

        /// <summary>
        /// Turns the unfiltered tile list into a de-duplicated list of MIME types that the sending
        /// service accepts. Returns null when there are no tiles or no sending service. Only audio,
        /// GIF, image, sticker and video tiles contribute; Close, camera, file, contact and
        /// location add nothing. Example: a service offering video with one supported extension and
        /// images yields the MIME types mapped from that extension, then image/png, image/jpg and
        /// image/jpeg, in tile order.
        /// </summary>
        public static List<string> BuildMimeTypes(BubbleGroup group)
        {
            // Count() enumerates the lazy sequence once and the foreach below enumerates it again,
            // so BuildMediaTypes runs its checks twice.
            var mediaTypes = BuildMediaTypes(group);
            if (mediaTypes == null || mediaTypes.Count() == 0)
            {
                Log.DebugPrint(TAG, "BuildMimeTypes mediaTypes is null or count is 0.");
                return null;
            }

            var sendingService = BubbleGroupManager.GetSending(group)?.Service;
            if (sendingService == null)
            {
                Log.DebugPrint(TAG, "BuildMimeTypes sendingService is null.");
                return null;
            }

            var supportedMimeTypes = new List<string>();
            // Adds every MIME type that an extension maps to, skipping ones already present, so
            // the list stays unique across tile kinds.
            Action<string> addMimeTypesFromExtension = extension =>
            {
                foreach (var mimeType in MediaUtils.GetMimeTypesFromExtension(extension))
                    if (!supportedMimeTypes.Contains(mimeType))
                        supportedMimeTypes.Add(mimeType);
            };
            foreach (var media in mediaTypes)
            {
                switch (media.Type)
                {
                    case Media.Types.Audio:
                        // The pattern match only binds the possibly-null extension list. A null or
                        // empty list adds nothing.
                        if (sendingService.AudioParameters?.SupportedExtensions is var extensions &&
                            extensions != null && extensions.Count() > 0)
                            foreach (var extension in extensions)
                                addMimeTypesFromExtension(extension);
                        break;
                    case Media.Types.Gif:
                        if (sendingService.GifParameters?.SupportedExtensions is var gifsExtensions &&
                            gifsExtensions != null && gifsExtensions.Count() > 0)
                            foreach (var extension in gifsExtensions)
                                addMimeTypesFromExtension(extension);
                        break;
                    // Image types are fixed and are the same three strings that BuildMediaTypes
                    // accepts in its filtered image check.
                    case Media.Types.ImageGallery:
                        if (!supportedMimeTypes.Contains("image/png"))
                            supportedMimeTypes.Add("image/png");
                        if (!supportedMimeTypes.Contains("image/jpg"))
                            supportedMimeTypes.Add("image/jpg");
                        if (!supportedMimeTypes.Contains("image/jpeg"))
                            supportedMimeTypes.Add("image/jpeg");
                        break;
                    case Media.Types.Sticker:
                        if (sendingService.StickerParameters?.SupportedExtensions is var stickersExtensions &&
                            stickersExtensions != null && stickersExtensions.Count() > 0)
                            foreach (var extension in stickersExtensions)
                                addMimeTypesFromExtension(extension);
                        break;
                    case Media.Types.VideoGallery:
                        if (sendingService.VideoParameters?.SupportedExtensions is var videoExtensions &&
                            videoExtensions != null && videoExtensions.Count() > 0)
                            foreach (var extension in videoExtensions)
                                addMimeTypesFromExtension(extension);
                        break;
                }
            }
            return supportedMimeTypes;
        }

        /// <summary>
        /// Hides the submenu first and then the grid. It is called after dispatches whether or not
        /// either sheet is open.
        /// </summary>
        public void Close()
        {
            _attachmentsSubmenuBehavior.State = BottomSheetBehavior.StateHidden;

            _attachmentsMenuBehavior.State = BottomSheetBehavior.StateHidden;
        }

        /// <summary>
        /// Builds a one-bubble location preview whose map thumbnail is fetched asynchronously. When
        /// no thumbnail comes back it shows a toast and returns null, so callers must check for
        /// null. The bubble is outgoing and addressed to the sending group of group. The service
        /// comes from the caller rather than being looked up here.
        /// </summary>
        public static async Task<ConversationPreviewAttachHolder> CreateLocationPreview(double longitude,
            double latitude, string name, Context context, BubbleGroup group, Service service)
        {
            ConversationPreviewAttachHolder preview = null;

            var sendingGroup = BubbleGroupManager.GetSending(group);

            var data = await MediaUtils.GetLocationBubbleThumbnailAsync(longitude, latitude, _prilafen);
            if (data != null)
            {
                var bubble = new Bubbles.LocationBubble(Time.GetNowUnixTimestamp(), Bubbles.Bubble.BubbleDirection.Outgoing,
                    sendingGroup.Address, null, sendingGroup.IsParty, service, longitude, latitude, name, data);

                if(group.IsExtendedParty)
                {
                    bubble.ExtendedParty = true;
                }

                // The thumbnail bytes are decoded once for the preview image and are also stored
                // raw in the bubble.
                preview = new ConversationPreviewAttachHolder(BitmapFactory.DecodeByteArray(data, 0, data.Length), group,
                    new[] {bubble}, null, false);
            }
            else
            {
                Toast.MakeText(_prilafen, Resource.String.unable_to_fetch_thumbnail, ToastLength.Long).Show();
            }

            return preview;
        }

        /// <summary>
        /// Opens the GIF picker in the submenu sheet. When GifManager reports that a trim is
        /// needed, it trims right away behind a modal progress dialog that cannot be cancelled.
        /// Otherwise it only flags the cache, so a later opening can trim it.
        /// </summary>
        public void DisplayGifsSubmenu()
        {
            if (GifManager.IsGifsCacheTrimNeeded)
            {
                ProgressDialog progress;
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    progress = new ProgressDialog(_prilafen, Resource.Style.AppCompatAlertDialogStyleDark);
                }
                else
                {
                    progress = new ProgressDialog(_prilafen, Resource.Style.AppCompatAlertDialogStyleLight);
                }
                progress.SetMessage(_prilafen.Resources.GetString(Resource.String.gifs_updating));
                progress.Indeterminate = true;
                progress.SetCancelable(false);
                progress.SetCanceledOnTouchOutside(false);
                progress.Show();
                // TrimGifsCache is called synchronously on the calling thread, and the dialog is
                // dismissed as soon as it returns.
                GifManager.TrimGifsCache();
                progress.Dismiss();
            }
            else
            {
                GifManager.FlagGifsCacheForTrimming();
            }

            // Collapsed shows the sheet at the 400dp peek height set in InitializeIfNeeded.
            _attachmentsSubmenuBehavior.State = BottomSheetBehavior.StateCollapsed;

            // Removes whatever page the previous submenu left, GIF or sticker, before inflating
            // the new one.
            _attachmentsSubmenuFrameLayout.RemoveAllViews();

            var view = LayoutInflater.From(_attachmentsSubmenuFrameLayout.Context)
                .Inflate(Resource.Layout.attachment_gif_submenu, null);
            _attachmentsSubmenuFrameLayout.AddView(view);

            var fragment = Conversation.Fetch(_prilafen);

            var viewPager = view.FindViewById<LockableViewPager>(Resource.Id.LockableViewPager);

            // The pages are child fragments of the conversation fragment, so the adapter takes its
            // ChildFragmentManager. AssignViewPager connects the adapter to the pager in the
            // freshly inflated layout.
            var adapter = new GifAttachmentsPagerAdapter(fragment.ChildFragmentManager);
            adapter.AssignViewPager(viewPager);
        }

        /// <summary>
        /// Same flow as DisplayGifsSubmenu, using the sticker cache, the sticker layout and its own
        /// message. The adapter also gets the layout's progress bar.
        /// </summary>
        public void DisplayStickersSubmenu()
        {
            if (StickerManager.IsStickersCacheTrimNeeded)
            {
                ProgressDialog progress;
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                {
                    progress = new ProgressDialog(_prilafen, Resource.Style.AppCompatAlertDialogStyleDark);
                }
                else
                {
                    progress = new ProgressDialog(_prilafen, Resource.Style.AppCompatAlertDialogStyleLight);
                }
                progress.SetMessage(_prilafen.Resources.GetString(Resource.String.stickers_updating));
                progress.Indeterminate = true;
                progress.SetCancelable(false);
                progress.SetCanceledOnTouchOutside(false);
                progress.Show();
                StickerManager.TrimStickersCache();
                progress.Dismiss();
            }
            else
            {
                StickerManager.FlagStickersCacheForTrimming();
            }

            _attachmentsSubmenuBehavior.State = BottomSheetBehavior.StateCollapsed;

            _attachmentsSubmenuFrameLayout.RemoveAllViews();

            var view = LayoutInflater.From(_attachmentsSubmenuFrameLayout.Context)
                .Inflate(Resource.Layout.attachment_sticker_submenu, null);
            _attachmentsSubmenuFrameLayout.AddView(view);

            var fragment = Conversation.Fetch(_prilafen);

            var viewPager = view.FindViewById<LockableViewPager>(Resource.Id.LockableViewPager);
            var loader = view.FindViewById<ProgressBar>(Resource.Id.Loader);

            var adapter = new StickerAttachmentsPagerAdapter(fragment.ChildFragmentManager);
            adapter.AssignViewPager(viewPager, loader);
        }

        /// <summary>
        /// Attaches a GIF or sticker chosen in a submenu from a file already on disk. The target is
        /// Statics.ActiveVisualBubbleGroup, not the stored _group. tag carries the chosen Gif or
        /// Sticker object and is required: without it the method returns early and leaves the
        /// sheets open. Any other media type only closes the sheets. Being async void, it returns
        /// to its caller at the first await, before the preview is added.
        /// </summary>
        public static async void DispatchCachedMedia(AttachmentManager.Media.Types type, string cachedPath, object tag = null)
        {
            var group = Statics.ActiveVisualBubbleGroup;
            var sendingGroup = BubbleGroupManager.GetSending(group);

            var fragment = Conversation.Fetch(_prilafen);
            var attachmentManager = fragment.AttachmentManager;

            // Only Gif and Sticker map to an AttachType here; every other value leaves through the
            // default branch.
            AttachType attachType;
            switch (type)
            {
                case AttachmentManager.Media.Types.Gif:
                    attachType = AttachType.Gif;
                    if(tag == null)
                    {
                        Log.DebugPrint(TAG, "DispatchCachedMedia attempting to process gif without tag");
                        return;
                    }
                    break;
                case AttachmentManager.Media.Types.Sticker:
                    attachType = AttachType.Sticker;
                    if (tag == null)
                    {
                        Log.DebugPrint(TAG, "DispatchCachedMedia attempting to process sticker without tag");
                        return;
                    }
                    break;
                default:
                    attachmentManager.Close();
                    return;
            }
            // forward is false and no copy is forced, so the cached file goes through the
            // directory check in AttachMediaFiles. skipVideoEditor changes nothing for GIF and
            // sticker types, whose checks never reach the editor.
            await AttachMediaFiles(attachType, group, sendingGroup, new[] { Uri.FromFile(new File(cachedPath)) },
            false, false, skipVideoEditor: true, tag: tag);
            // Both sheets close only after the attachment step has returned.
            attachmentManager.Close();
        }

        /// <summary>
        /// Attaches media that did not come from a picker. It builds the Intent a picker would have
        /// returned and passes it to HandleDispatchedResult with Result.Ok. group is stored in
        /// _group first because HandleDispatchedResult reads its target from there. Path-based
        /// kinds need path, location needs both coordinates, and contact needs vCardData; a missing
        /// one throws ArgumentNullException before anything is stored. ImageCamera and Close are
        /// not handled and throw ArgumentOutOfRangeException.
        /// </summary>
        public static void DispatchMedia(Media.Types media, BubbleGroup group, string path = null,
            double? longitude = null, double? latitude = null, string name = null, byte[] vCardData = null,
            bool forward = true)
        {
            var intent = new Intent();
            switch (media)
            {
                case Media.Types.ImageGallery:
                    if (path == null)
                    {
                        throw new ArgumentNullException("Path can't be null.");
                    }
                    intent.SetData(Uri.Parse("file://" + path));
                    _group = group;
                    // HandleDispatchedResult is async void, so this call returns before the
                    // attachment is built.
                    HandleDispatchedResult(intent, IntentImageGallery, Result.Ok, forward);
                    break;
                case Media.Types.VideoGallery:
                    if (path == null)
                    {
                        throw new ArgumentNullException("Path can't be null.");
                    }
                    intent.SetData(Uri.Parse("file://" + path));
                    _group = group;
                    HandleDispatchedResult(intent, IntentVideoGallery, Result.Ok, forward);
                    break;
                case Media.Types.Location:
                    if (!longitude.HasValue || !latitude.HasValue)
                    {
                        throw new ArgumentNullException(
                            "Longitude and/or latitude can't be null.");
                    }
                    // These extras take priority over a place picker result in the IntentLocation
                    // branch.
                    intent.PutExtra("Longitude", longitude.Value);
                    intent.PutExtra("Latitude", latitude.Value);
                    if (name != null)
                    {
                        intent.PutExtra("Name", name);
                    }
                    _group = group;
                    HandleDispatchedResult(intent, IntentLocation, Result.Ok, forward);
                    break;
                case Media.Types.Audio:
                    if (path == null)
                    {
                        throw new ArgumentNullException("Path can't be null.");
                    }
                    intent.SetData(Uri.Parse("file://" + path));
                    _group = group;
                    HandleDispatchedResult(intent, IntentAudio, Result.Ok, forward);
                    break;
                case Media.Types.File:
                    if (path == null)
                    {
                        throw new ArgumentNullException("Path can't be null.");
                    }
                    intent.SetData(Uri.Parse("file://" + path));
                    _group = group;
                    HandleDispatchedResult(intent, IntentFile, Result.Ok, forward);
                    break;
                case Media.Types.Contact:
                    if (vCardData == null)
                    {
                        throw new ArgumentNullException(
                            "VCard data can't be null.");
                    }
                    intent.PutExtra("vCardData", vCardData);
                    // A null or blank Name makes the contact branch parse the formatted name out
                    // of the vCard instead.
                    intent.PutExtra("Name", name);
                    _group = group;
                    HandleDispatchedResult(intent, IntentContact, Result.Ok, forward);
                    break;
                case Media.Types.Gif:
                    if (path == null)
                    {
                        throw new ArgumentNullException("Path can't be null.");
                    }
                    intent.SetData(Uri.Parse("file://" + path));
                    _group = group;
                    HandleDispatchedResult(intent, IntentGif, Result.Ok, forward);
                    break;
                case Media.Types.Sticker:
                    if (path == null)
                    {
                        throw new ArgumentNullException("Path can't be null.");
                    }
                    intent.SetData(Uri.Parse("file://" + path));
                    _group = group;
                    HandleDispatchedResult(intent, IntentSticker, Result.Ok, forward);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Re-attaches the files behind existing image bubbles as one stacked preview. With forward
        /// true the files are used where they are, and any that no longer exist are skipped.
        /// Nothing happens when group has no sending group.
        /// </summary>
        public static async void DispatchImageBubbles(List<Bubbles.ImageBubble> bubbles, BubbleGroup group,
            bool forward)
        {
            var sendingGroup = BubbleGroupManager.GetSending(group);
            if (sendingGroup == null)
            {
                return;
            }

            var sendingService = sendingGroup.Service;

            // MediaUtils.GetPath gives each bubble's local file, which is wrapped as a file URI so
            // it can go through the shared attach path.
            await AttachMediaFiles(AttachType.Image, group, sendingGroup, bubbles.Select(x => Uri.FromFile(new File(MediaUtils.GetPath(x)))).ToArray(), true, forward);
        }

        /// <summary>
        /// Kinds that AttachMediaFiles can turn into file-backed bubbles. Each kind selects a
        /// storage directory through GetAttachTypePath and its own set of checks.
        /// </summary>
        private enum AttachType
        {
            Image,

            Video,

            Audio,

            File,

            Gif,

            Sticker
        }

        /// <summary>
        /// Returns the raw BottomSheetBehavior state constant of the submenu, for example
        /// StateHidden.
        /// </summary>
        public int GetAttachmentSubmenuState()
        {
            return _attachmentsSubmenuBehavior.State;
        }

        /// <summary>
        /// Maps a tile type to the getter of its storage directory. The getter is returned, not
        /// called. Kinds with no file, such as location, contact and Close, throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static Func<string> GetMediaTypePath(Media.Types type)
        {
            switch (type)
            {
                case Media.Types.ImageGallery:
                case Media.Types.ImageCamera:
                    return MediaManager.GetPrilafenPicturesPath;
                case Media.Types.VideoGallery:
                    return MediaManager.GetPrilafenVideosPath;
                case Media.Types.Audio:
                    return MediaManager.GetPrilafenAudioPath;
                case Media.Types.File:
                    return MediaManager.GetPrilafenFilesPath;
                case Media.Types.Gif:
                    return MediaManager.GetPrilafenGifsPath;
                case Media.Types.Sticker:
                    return MediaManager.GetPrilafenStickersPath;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Entry point for picker results and for the synthetic intents from the static
        /// DispatchMedia. If the platform is not initialized yet, it defers itself until it is.
        /// Otherwise it reads the target group from _group, sends multi-item selections to the
        /// image path, and then switches on requestCode. Only Result.Ok is acted upon; any other
        /// result returns without attaching.
        /// </summary>
        public static async void HandleDispatchedResult(Intent data, int requestCode, Result resultCode, bool forward)
        {
            if (!(Common.AndroidPlatform.Initialized))
            {
                Log.DebugPrint("Prilafen is not initialized. Will fire when initialized.");
                var trackEventDictionary = new Dictionary<string, string>();
                trackEventDictionary.Add("Initialized", "false");
                Analytics.TrackEvent("HandleDispatchedResult", trackEventDictionary);
                // ev starts as null and is assigned afterwards, so the lambda can refer to itself
                // and unsubscribe once it has run.
                EventHandler ev = null;
                ev = (sender, e) =>
                {
                    Action doAction = () =>
                    {
                        Log.DebugPrint("Prilafen is now initalized. Firing handle dispatched result!");
                        var trackEventDictionaryFinal = new Dictionary<string, string>();
                        trackEventDictionaryFinal.Add("InitializedFired", "true");
                        Analytics.TrackEvent("HandleDispatchedResult", trackEventDictionaryFinal);
                        // The retry runs on the UI thread and goes through this whole method
                        // again, the initialization check included.
                        _prilafen.RunOnUiThread(() =>
                        {
                            HandleDispatchedResult(data, requestCode, resultCode, forward);
                        });
                        // Unsubscribes once the retry has been scheduled. When the wait goes
                        // through the activity callback below, the handler stays subscribed until
                        // that callback runs.
                        if (ev != null)
                            Common.AndroidPlatform.WhenInitialized -= ev;
                    };
                    // Initialization can finish before the activity exists. In that case the retry
                    // waits for the activity through RegisterOnPersistOnceOff, because the retry
                    // needs _prilafen.
                    if (PrilafenInstance.Prilafen == null)
                    {
                        Log.DebugPrint("We need to wait for the Prilafen activity!");
                        var trackEventDictionary2 = new Dictionary<string, string>();
                        trackEventDictionary2.Add("InitializedWaitForPrilafen", "true");
                        Analytics.TrackEvent("HandleDispatchedResult", trackEventDictionary2);
                        PrilafenInstance.RegisterOnPersistOnceOff(doAction);
                    }
                    else
                    {
                        doAction();
                    }
                };
                Common.AndroidPlatform.WhenInitialized += ev;
                return;
            }

            // Read once here, because the getter goes to disk on every access.
            var group = _group;
            if (group == null)
            {
                Log.DebugPrint("BubbleGroup is null on handling dispatched result");
                var trackEventDictionary = new Dictionary<string, string>();
                trackEventDictionary.Add("BubbleGroupNull", resultCode == Result.Ok ? "OkResult" : "OtherResult");
                Analytics.TrackEvent("HandleDispatchedResult", trackEventDictionary);
                return;
            }

            var sendingGroup = BubbleGroupManager.GetSending(group);
            if (sendingGroup == null)
            {
                return;
            }

            var sendingService = sendingGroup.Service;
            // ClipData needs API 16 (JellyBean). Multiple selections arrive there instead of in
            // data.Data.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean)
            {
                if (data != null && resultCode == Result.Ok)
                {
                    var clipData = data.ClipData;
                    // Only more than one item takes this path, and those items are always attached
                    // as images whatever the requestCode. A single pick falls through to data.Data
                    // below.
                    if (clipData != null && clipData.ItemCount > 1)
                    {
                        var uris = new List<Uri>();
                        for (var i = 0; i < clipData.ItemCount; i++)
                        {
                            var uri = clipData.GetItemAt(i).Uri;
                            uris.Add(uri);
                        }

                        // stackedPreview true groups the items into one preview. forward is passed
                        // through unchanged.
                        await AttachMediaFiles(AttachType.Image, group, sendingGroup, uris.ToArray(), true, forward);
                        return;
                    }
                }
            }
            if (resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    case IntentImageGallery:
                        await AttachMediaFiles(AttachType.Image, group, sendingGroup, data.Data, false, forward);
                        break;
                    case IntentImageCamera:
                        // The camera wrote to the path stored before launch.
                        // forceAsNewFileIfInPrilafenDirectory makes the photo count as a new file
                        // even when the directory check finds it in the app's picture directory,
                        // so it still gets the scaling and JPEG step.
                        await AttachMediaFiles(AttachType.Image, group, sendingGroup, Uri.FromFile(new File(_lastCameraPhotoLocation)), false, forward, false, true);
                        break;
                    case IntentVideoGallery:
                        await AttachMediaFiles(AttachType.Video, group, sendingGroup, data.Data, false, forward);
                        break;
                    case IntentAudio:
                        await AttachMediaFiles(AttachType.Audio, group, sendingGroup, data.Data, false, forward);
                        break;
                    case IntentLocation:
                        {
                            ConversationPreviewAttachHolder preview = null;
                            // The using block brackets the asynchronous work with a
                            // PreviewAttachAsyncOperation for this group. It is disposed before
                            // the preview is added.
                            using (new Conversation.PreviewAttachAsyncOperation(false, group,
                                Conversation.Fetch(_prilafen)))
                            {
                                double longitude, latitude;
                                string name = null;
                                // Coordinates supplied as extras, as the static DispatchMedia
                                // does, take priority. Otherwise the result came from the place
                                // picker.
                                if (data.HasExtra("Longitude") && data.HasExtra("Latitude"))
                                {
                                    longitude = data.GetDoubleExtra("Longitude", 0);
                                    latitude = data.GetDoubleExtra("Latitude", 0);
                                    name = data.GetStringExtra("Name");
                                }
                                else
                                {
                                    var place = PlacePicker.GetPlace(data, _prilafen);
                                    longitude = place.LatLng.Longitude;
                                    latitude = place.LatLng.Latitude;
                                    if (place.NameFormatted != null)
                                    {
                                        name = place.NameFormatted.ToString();
                                    }
                                }

                                preview = await CreateLocationPreview(longitude, latitude, name, _prilafen, group, sendingService);
                            }

                            if (preview != null)
                            {
                                Conversation.Fetch(_prilafen).AddPreviewAttach(preview, true);
                            }
                        }
                        break;
                    case IntentFile:
                        await AttachMediaFiles(AttachType.File, group, sendingGroup, data.Data, false, forward);
                        break;
                    case IntentGif:
                        await AttachMediaFiles(AttachType.Gif, group, sendingGroup, data.Data, false, forward);
                        break;
                    case IntentSticker:
                        await AttachMediaFiles(AttachType.Sticker, group, sendingGroup, data.Data, false, forward);
                        break;
                    case IntentContact:
                        {
                            // May be null or blank; in that case the name is parsed from the
                            // vCard.
                            string name = data.GetStringExtra("Name");
                            // Builds the outgoing contact bubble from raw vCard bytes. A blank
                            // name is replaced by the vCard's formatted name. If parsing fails,
                            // the name stays null and the bubble is still built.
                            Func<byte[], ContactBubble> getContactBubble = (vCardSource) =>
                            {
                                string parsedName = null;
                                if (string.IsNullOrWhiteSpace(name))
                                {
                                    try
                                    {
                                        using (var stream = new MemoryStream(vCardSource))
                                        using (var reader = new StreamReader(stream))
                                        {
                                            var vcard = new vCardStandardReader().Read(reader);
                                            parsedName = vcard.FormattedName;
                                        }
                                    }
                                    catch (System.Exception e)
                                    {
                                        Log.DebugPrint("Failed to get name from vCard: " + e);
                                    }
                                }
                                else
                                {
                                    parsedName = name;
                                }

                                var bubble = new ContactBubble(Time.GetNowUnixTimestamp(),
                                    Bubbles.Bubble.BubbleDirection.Outgoing, sendingGroup.Address,
                                    null, sendingGroup.IsParty, sendingService, parsedName, vCardSource);
                                if (sendingGroup.IsExtendedParty)
                                {
                                    bubble.ExtendedParty = true;
                                }

                                return bubble;
                            };

                            ConversationPreviewAttachHolder preview = null;
                            // -1 means no error. Any other value is the string resource to show in
                            // a toast.
                            int error = -1;
                            using (new Conversation.PreviewAttachAsyncOperation(false, group,
                                Conversation.Fetch(_prilafen)))
                            {
                                // The placeholder person icon is decoded before the background
                                // task, and whichever branch builds the preview uses it.
                                var thumbnail = await BitmapFactory.DecodeResourceAsync(_prilafen.Resources,
                                    Resource.Drawable.ic_person_blue_big);
                                // Content queries and vCard reads run off the UI thread. preview
                                // and error are set inside the task and read after the await.
                                await Task.Factory.StartNew(() =>
                                {
                                    var contactUri = data.Data;
                                    var vCardData = data.GetByteArrayExtra("vCardData");
                                    // A contact URI means the result came from the system picker.
                                    // vCardData means it came from the static DispatchMedia.
                                    if (contactUri != null)
                                    {
                                        var cursor = _prilafen.ContentResolver.Query(contactUri, null, null, null, null);

                                        if ((cursor != null) && cursor.MoveToFirst())
                                        {
                                            try
                                            {
                                                // Each row of the query is read in turn, and each
                                                // success replaces preview, so with several rows the
                                                // last readable one wins. A failing row sets error
                                                // without stopping the loop.
                                                do
                                                {
                                                    // The lookup key addresses the contact's vCard
                                                    // through ContactsContract's vCard content URI.
                                                    var lookup = cursor.GetString(cursor.GetColumnIndex("lookup"));
                                                    var vCardUri = Uri.WithAppendedPath(ContactsContract.Contacts.ContentVcardUri, lookup);
                                                    AssetFileDescriptor fd = null;
                                                    try
                                                    {
                                                        fd = _prilafen.ContentResolver.OpenAssetFileDescriptor(vCardUri, "r");

                                                        byte[] vCardSource;
                                                        using (var memoryStream = new MemoryStream())
                                                        using (var stream = fd.CreateInputStream())
                                                        {
                                                            stream.CopyTo(memoryStream);
                                                            vCardSource = memoryStream.ToArray();
                                                        }
                                                        // An empty vCard is reported with the second error
                                                        // message rather than producing a contact bubble
                                                        // with no data.
                                                        if (vCardSource != null && vCardSource.Length > 0)
                                                        {
                                                            var bubble = getContactBubble(vCardSource);
                                                            preview = new ConversationPreviewAttachHolder(thumbnail, group,
                                                                new[] { bubble }, bubble.Name, false);
                                                        }
                                                        else
                                                        {
                                                            error = Resource.String.unable_to_read_contact_2;
                                                        }
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        Log.DebugPrint("Could not access the selected contact (inner): " + e);
                                                        error = Resource.String.unable_to_read_contact_1;
                                                    }
                                                    finally
                                                    {
                                                        // fd is still null if opening failed, hence the
                                                        // null-conditional close.
                                                        fd?.Close();
                                                    }

                                                } while (cursor.MoveToNext());
                                            }
                                            catch (Exception e)
                                            {
                                                Log.DebugPrint("Could not access the selected contact: " + e);
                                                error = Resource.String.unable_to_read_contact_1;
                                            }
                                            finally
                                            {
                                                cursor.Close();
                                            }
                                        }
                                        else
                                        {
                                            error = Resource.String.unable_to_read_contact_1;
                                        }
                                    }
                                    else if (vCardData != null)
                                    {
                                        if(vCardData.Length > 0)
                                        {
                                            var bubble = getContactBubble(vCardData);
                                            preview = new ConversationPreviewAttachHolder(thumbnail, group,
                                                new[] { bubble }, bubble.Name, false);
                                        }
                                        else
                                        {
                                            error = Resource.String.unable_to_read_contact_2;
                                        }
                                    }
                                    else
                                    {
                                        error = Resource.String.unable_to_read_contact_1;
                                    }
                                });
                            }

                            // The toast is shown independently of the preview below, so the two
                            // can both appear after several rows were read.
                            if (error != -1)
                            {
                                Toast.MakeText(_prilafen, error, ToastLength.Long).Show();
                            }

                            if (preview != null)
                            {
                                Conversation.Fetch(_prilafen).AddPreviewAttach(preview, true);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// With no MIME type, BuildMediaTypes yields Close first, and Any is satisfied by that
        /// first tile. The result is therefore true whenever the sending service lookup succeeds.
        /// </summary>
        public static bool HasMediaTypes(BubbleGroup group)
        {
            return BuildMediaTypes(group).Any();
        }

        /// <summary>
        /// Looks at the main grid sheet only, not at the submenu.
        /// </summary>
        public bool IsShowing => _attachmentsMenuBehavior.State != BottomSheetBehavior.StateHidden;

        /// <summary>
        /// Returns whether or not the event was consumed.
        /// </summary>
        public bool OnBackPressed(bool isHomeOptionsItemSelected)
        {
            // The home button closes both sheets at once. A plain back press closes only the top
            // layer, the submenu before the grid, so two presses are needed when both are open.
            // Nothing is consumed when both sheets are hidden.
            var retVal = false;
            if (isHomeOptionsItemSelected)
            {
                if (_attachmentsSubmenuBehavior.State != BottomSheetBehavior.StateHidden ||
                _attachmentsMenuBehavior.State != BottomSheetBehavior.StateHidden)
                {
                    Close();
                    retVal = true;
                    return retVal;
                }
            }
            if (_attachmentsSubmenuBehavior.State != BottomSheetBehavior.StateHidden)
            {
                _attachmentsSubmenuBehavior.State = BottomSheetBehavior.StateHidden;
                retVal = true;
            }
            else if (_attachmentsMenuBehavior.State != BottomSheetBehavior.StateHidden)
            {
                _attachmentsMenuBehavior.State = BottomSheetBehavior.StateHidden;
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Passes a BottomSheetBehavior state constant straight through, as the grid's click
        /// handler does with StateHidden.
        /// </summary>
        public void SetAttachmentMenuState(int state)
        {
            _attachmentsMenuBehavior.State = state;
        }

        /// <summary>
        /// Same pass-through for the submenu sheet.
        /// </summary>
        public void SetAttachmentSubmenuState(int state)
        {
            _attachmentsSubmenuBehavior.State = state;
        }

        /// <summary>
        /// Opens the grid for group and records it as the target for whatever the user picks next.
        /// A null group does nothing. The grid lists the group's tiles minus GIF, and stickers
        /// never appear because BuildMediaTypes does not offer them. When hiding the keyboard
        /// changed its state, the sheet expands after 500 ms; otherwise it expands at once.
        /// </summary>
        public void Show(BubbleGroup group)
        {
            if (group == null)
                return;

            // Setting _group writes the group's ID to disk before the menu appears.
            _group = group;

            var wasStateChanged = AndroidUtils.HideKeyboard(
                    _prilafen,
                    _prilafen.Window,
                    null);

            // Both sheets get the same background: white, or the dark background color in night
            // mode.
            var color = Color.White;
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                color = new Color((int)_prilafen.Resources.GetColor(Resource.Color.dark_background));
            }
            _attachmentsMenuContainer.SetBackgroundColor(color);
            _attachmentsSubmenuFrameLayout.SetBackgroundColor(color);


            var attachmentSelectionsToRemove = new[] { Media.Types.Gif };
            var toShow = BuildMediaTypes(group).Where(x => !attachmentSelectionsToRemove.Contains(x.Type)).ToList();
            // Close is always in toShow, since only Gif is filtered out, so this check passes
            // whenever BuildMediaTypes returns.
            if (toShow.Any())
            {
                _attachmentsGridViewAdapter.Update(toShow);

                if (wasStateChanged)
                {
                    // The delay continuation runs on a pool thread, so the state change is posted
                    // back to the main thread's SynchronizationContext.
                    Task.Delay(500).ContinueWith(_ =>
                    {
                        global::Android.App.Application.SynchronizationContext.Post(o => { _attachmentsMenuBehavior.State = BottomSheetBehavior.StateExpanded; }, null);
                    });
                }
                else
                {
                    _attachmentsMenuBehavior.State = BottomSheetBehavior.StateExpanded;
                }
            }
        }

        /// <summary>
        /// JellyBeanMr2 is API 18. This gates the video editor; the gallery's multi-select uses the
        /// same level through its own check.
        /// </summary>
        public static bool SupportsVideoEditor() => Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2;

        /// <summary>
        /// Single-URI convenience overload. It wraps the URI in an array and passes no tag.
        /// </summary>
        private static Task AttachMediaFiles(AttachType type, BubbleGroup group,
            BubbleGroup sendingGroup, Uri uri, bool stackedPreview, bool forward,
            bool skipVideoEditor = false, bool forceAsNewFileIfInPrilafenDirectory = false)
        {
            return AttachMediaFiles(type, group, sendingGroup,
                new[] { uri }, stackedPreview, forward,
                skipVideoEditor, forceAsNewFileIfInPrilafenDirectory);
        }

        /// <summary>
        /// Turns URIs into a preview attachment in four steps. It brings each file into the app's
        /// storage for type, then scales images or checks other files against the sending service's
        /// limits. It hands an over-limit or MPEG video to the editor, and finally builds the
        /// bubbles. Each step can drop items; if none remain, a toast is shown and nothing is
        /// added. forward means the URIs are local paths used in place, and tag carries the Gif or
        /// Sticker object chosen in a submenu.
        /// </summary>
        private static async Task AttachMediaFiles(AttachType type, BubbleGroup group,
            BubbleGroup sendingGroup, Uri[] uris, bool stackedPreview, bool forward,
            bool skipVideoEditor = false, bool forceAsNewFileIfInPrilafenDirectory = false, object tag = null)
        {
            var sendingService = sendingGroup.Service;

            // Set when any item should go to the video editor. One flag covers the whole batch.
            var handled = false;
            ConversationPreviewAttachHolder preview = null;

            using (new Conversation.PreviewAttachAsyncOperation(stackedPreview, group,
                Conversation.Fetch(_prilafen)))
            {
                // 1. Move all files to Prilafen directory
                var paths = new List<Tuple<string, bool, string>>();
                // Directory getter for type. It is also used to tell whether a picked file already
                // lives there.
                Func<string> mediaTypePath = GetAttachTypePath(type);
                foreach (var uri in uris)
                {
                    // For each item, pathNewFile marks a copy made by this call; only those copies
                    // are scaled or deleted later. pathInPrilafen is where the item will be read
                    // from. pathMimeType is filled when a copy is made.
                    var pathNewFile = false;
                    string pathInPrilafen = null;
                    string pathMimeType = null;
                    if (forward)
                    {
                        // Forwarded items are used at their own path, without a copy, and stay
                        // marked as not new.
                        pathInPrilafen = uri.Path;
                        try
                        {
                            if (!System.IO.File.Exists(pathInPrilafen))
                            {
                                Log.DebugPrint("Path from foward doesn't exist: " + pathInPrilafen);
                                continue;
                            }
                        }
                        catch (Exception e)
                        {
                            Log.DebugPrint("Path from foward doesn't exist (exception): " + pathInPrilafen + ": " + e);
                            continue;
                        }
                    }
                    else
                    {
                        // Two ways to find an existing local file are tried: the URI's own path,
                        // then the media database's resolution of the URI. A file that the
                        // directory check recognizes is used in place.
                        var isInPrilafenDirectory = false;
                        try
                        {
                            // Check direct file url
                            var testPath = uri.Path;
                            if (System.IO.File.Exists(testPath))
                            {
                                var testPathInPrilafen =
                                    await MediaManager.IsFileInPrilafenDirectory(mediaTypePath, testPath);
                                // IsFileInPrilafenDirectory gives a path when the file belongs to
                                // the directory from mediaTypePath, and null otherwise.
                                if (testPathInPrilafen != null)
                                {
                                    pathInPrilafen = testPathInPrilafen;
                                    // Signal to not process, unless we have to forcefully make it a new file
                                    isInPrilafenDirectory = true;
                                    if (forceAsNewFileIfInPrilafenDirectory)
                                    {
                                        pathNewFile = true;
                                    }
                                }
                            }
                        }
                        // Just in case..
                        catch (Exception) { }

                        if (!isInPrilafenDirectory)
                        {
                            try
                            {
                                var testPath = AndroidMediaDatabase.getPath(_prilafen, uri);
                                if (System.IO.File.Exists(testPath))
                                {
                                    var testPathInPrilafen =
                                        await MediaManager.IsFileInPrilafenDirectory(mediaTypePath, testPath);
                                    if (testPathInPrilafen != null)
                                    {
                                        pathInPrilafen = testPathInPrilafen;
                                        // Signal to not process, unless we have to forcefully make it a new file
                                        isInPrilafenDirectory = true;
                                        if (forceAsNewFileIfInPrilafenDirectory)
                                        {
                                            pathNewFile = true;
                                        }
                                    }
                                }
                            }
                            // Just in case..
                            catch (Exception) { }
                        }

                        // Otherwise the content is copied into the app's storage under a newly
                        // generated name.
                        if (!isInPrilafenDirectory)
                        {
                            try
                            {
                                pathMimeType = MediaUtils.GetMimeType(_prilafen, uri);

                                // Non-file kinds name the copy by the extension mapped from their
                                // MIME type and fail without one. Files keep the provider's
                                // display name when one is given, and fall back to the MIME
                                // extension otherwise.
                                if (type != AttachType.File)
                                {
                                    if (string.IsNullOrWhiteSpace(pathMimeType))
                                    {
                                        throw new Exception("No mimetype.");
                                    }
                                    pathInPrilafen = MediaManager.GeneratePrilafenMediaLocationUsingExtension(
                                        mediaTypePath, MediaUtils.GetExtensionFromMimeType(pathMimeType));
                                }
                                else
                                {
                                    var fileName = FileUtils.GetFileName(_prilafen, uri);
                                    if (string.IsNullOrWhiteSpace(fileName))
                                    {
                                        if (string.IsNullOrWhiteSpace(pathMimeType))
                                        {
                                            throw new Exception("No mimetype.");
                                        }

                                        pathInPrilafen = MediaManager.GeneratePrilafenMediaLocationUsingExtension(
                                            mediaTypePath, MediaUtils.GetExtensionFromMimeType(pathMimeType));
                                    }
                                    else
                                    {
                                        pathInPrilafen = MediaManager.GeneratePrilafenFileLocation(fileName);
                                    }
                                }
                                // The path is registered with MediaShareDeletes before any byte is
                                // written, so the copy is tracked even if writing fails midway.
                                MediaShareDeletes.Add(pathInPrilafen);

                                // File.Create truncates any existing file at the generated path.
                                using (var stream = System.IO.File.Create(pathInPrilafen))
                                // Open a stream for the contents.
                                using (var inputStream = await _prilafen.ContentResolver.OpenInputStreamAsync(uri))
                                {
                                    // Write to our stream.
                                    await inputStream.CopyToAsync(stream);
                                }

                                pathNewFile = true;
                            }
                            catch (Exception e)
                            {
                                // A failed copy removes the partial file and skips the item, while
                                // the rest of the batch carries on.
                                Log.DebugPrint("Failed to copy new file over: " + e);
                                if (!string.IsNullOrWhiteSpace(pathInPrilafen))
                                    System.IO.File.Delete(pathInPrilafen);
                                continue;
                            }
                        }
                    }

                    // Forwarded and in-place files have no MIME type yet, so it is derived from
                    // the path.
                    if (string.IsNullOrWhiteSpace(pathMimeType))
                    {
                        pathMimeType = MediaUtils.GetMimeTypeFromPath(pathInPrilafen);
                    }

                    Log.DebugPrint(string.Format("Successfully processed file to path: {0}", pathInPrilafen));
                    // Add the path, whether it is a new file and its mime type to the list of paths
                    paths.Add(Tuple.Create(pathInPrilafen, pathNewFile, pathMimeType));
                }

                // Every item failed to resolve or copy. Returning inside the using still disposes
                // the async-operation marker.
                if (!paths.Any())
                {
                    Toast.MakeText(_prilafen, Resource.String.unable_to_read_file,
                        ToastLength.Long).Show();
                    return;
                }

                // Rejected tuples are collected and removed after the checks, so the loops can
                // keep indexing paths while they run.
                var toRemove = new List<Tuple<string, bool, string>>();

                // 2. If image, verify image sizes
                if (type == AttachType.Image)
                {
                    for (var i = 0; i < paths.Count; i++)
                    {
                        var path = paths[i].Item1;
                        var pathNewFile = paths[i].Item2;
                        var pathMimeType = paths[i].Item3;
                        // Only copies made by this call are scaled, and GIFs never are, so their
                        // animation is kept. Pre-existing and forwarded images are sent as they
                        // are.
                        if (!pathNewFile || MediaManager.IsGifType(pathMimeType))
                            continue;
                        try
                        {
                            await Task.Factory.StartNew(() =>
                            {
                                // The bitmap is scaled and orientated with 1000 by 1000 as bounds,
                                // then written as JPEG at quality 100. Example: a new copy a.png
                                // is written to a generated .jpg path in the same directory, and
                                // the tuple takes that path while its MIME type stays image/png.
                                using (var modified = MediaUtils.ScaleAndOrientate(path, 1000, 1000))
                                {
                                    var ext = MediaManager.GetExtensionWithoutPeriod(path);
                                    // A non-JPEG copy is replaced by one at a .jpg path, and its
                                    // cleanup registration moves to that path. The tuple is updated
                                    // inside the task, so later steps see the new path.
                                    if (ext != "jpeg" && ext != "jpg")
                                    {
                                        // Another picture copied in the same second may have its
                                        // JPEG there already.
                                        var newPath = MediaManager.GeneratePrilafenFileLocation(() => System.IO.Path.GetDirectoryName(path),
                                            System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(path), ".jpg"));
                                        MediaShareDeletes.Remove(new[] { path }, true);
                                        path = newPath;
                                    }
                                    // Registered before it is written, so that a copy that can't
                                    // be written is deleted with the refused ones.
                                    MediaShareDeletes.Add(path);
                                    paths[i] = Tuple.Create<string, bool, string>(
                                        path, pathNewFile, pathMimeType);
                                    using (var stream = System.IO.File.Create(path))
                                    {
                                        modified.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                                    }
                                }
                            });
                        }
                        catch (Exception e)
                        {
                            // paths[i] is read after the task, so if the task had already swapped
                            // in the .jpg tuple, that tuple is the one removed.
                            Log.DebugPrint("Failed to scale image: " + e);
                            // We failed to resize the image so the service will throw it out,
                            // therefore let's not bother to send it
                            toRemove.Add(paths[i]);
                            continue;
                        }
                        Log.DebugPrint("Finished processsing image: " + path);
                    }
                }
                // 2. Otherwise, make sure the files pass the requirements; videos that do not may go to the video editor
                else if (type == AttachType.Audio || type == AttachType.File || type == AttachType.Video ||
                    type == AttachType.Gif || type == AttachType.Sticker)
                {
                    for (var i = 0; i < paths.Count; i++)
                    {
                        var path = paths[i].Item1;
                        var pathMimeType = paths[i].Item3;

                        // Video checks run in this order: editor candidacy, extension, duration,
                        // and size only when the duration is within the limit. Every non-forwarded
                        // MPEG video goes to the editor when it can run, even one that meets all
                        // limits.
                        if (type == AttachType.Video)
                        {
                            if (!forward)
                            {
                                if (!skipVideoEditor && MediaUtils.IsMpegMimeType(pathMimeType) && SupportsVideoEditor())
                                {
                                    handled = true;
                                }
                            }

                            // Check if bubble would support it
                            if (!sendingService.VideoParameters.DoesSupportExtension(MediaManager.GetExtensionFromPath(path)))
                            {
                                toRemove.Add(paths[i]);
                                continue;
                            }

                            // Check duration limit
                            var metaRetriever = new MediaMetadataRetriever();
                            // Duration is read in milliseconds and turned into seconds, so "65000"
                            // becomes 65.0. When the metadata can't be read or parsed it stays 0
                            // and passes the duration check.
                            double duration = 0;
                            try
                            {
                                metaRetriever.SetDataSource(path);
                                duration = long.Parse(metaRetriever.ExtractMetadata(MetadataKey.Duration)) / 1000.0;
                            }
                            catch { }

                            // -1 marks no limit. A video over the limit goes to the editor when
                            // allowed; otherwise it is dropped.
                            if (sendingService.VideoParameters.DurationLimit != -1 &&
                                duration > sendingService.VideoParameters.DurationLimit)
                            {
                                // Should we send it to a processor?
                                if (!skipVideoEditor && MediaUtils.IsMpegMimeType(pathMimeType) && SupportsVideoEditor())
                                {
                                    handled = true;
                                }
                                else
                                {
                                    toRemove.Add(paths[i]);
                                    continue;
                                }
                            }
                            else
                            {
                                // Check size limit
                                var length = new FileInfo(path).Length;
                                // Size is in bytes, from FileInfo, and -1 again means no limit.
                                if (sendingService.VideoParameters.SizeLimit != -1 &&
                                    length > sendingService.VideoParameters.SizeLimit)
                                {
                                    // Should we send it to a processor?
                                    if (!skipVideoEditor && MediaUtils.IsMpegMimeType(pathMimeType) && SupportsVideoEditor())
                                    {
                                        handled = true;
                                    }
                                    else
                                    {
                                        toRemove.Add(paths[i]);
                                        continue;
                                    }
                                }
                            }
                        }
                        else if (type == AttachType.Audio)
                        {
                            // Check if bubble would support it
                            if (!sendingService.AudioParameters.DoesSupportExtension(MediaManager.GetExtensionFromPath(path)))
                            {
                                toRemove.Add(paths[i]);
                                continue;
                            }

                            // Check duration limit
                            var metaRetriever = new MediaMetadataRetriever();
                            // Audio uses the same extension, duration and size checks as video but
                            // has no editor fallback, so any failure drops the item.
                            double duration = 0;
                            try
                            {
                                metaRetriever.SetDataSource(path);
                                duration = long.Parse(metaRetriever.ExtractMetadata(MetadataKey.Duration)) / 1000.0;
                            }
                            catch { }

                            if (sendingService.AudioParameters.DurationLimit != -1 &&
                                duration > sendingService.AudioParameters.DurationLimit)
                            {
                                toRemove.Add(paths[i]);
                                continue;
                            }

                            // Check size limit
                            var length = new FileInfo(path).Length;
                            if (sendingService.AudioParameters.SizeLimit != -1 &&
                                length > sendingService.AudioParameters.SizeLimit)
                            {
                                toRemove.Add(paths[i]);
                                continue;
                            }
                        }
                        else if (type == AttachType.File)
                        {
                            // A file that is an MPEG video can also go to the editor. The edited
                            // result then comes back as a file through IntentVideoEditorFile.
                            if (!forward)
                            {
                                if (!skipVideoEditor && MediaUtils.IsMpegMimeType(pathMimeType) && SupportsVideoEditor())
                                {
                                    handled = true;
                                }
                            }

                            // Check size limit
                            var length = new FileInfo(path).Length;
                            if (sendingService.FileParameters.SizeLimit != -1 &&
                                length > sendingService.FileParameters.SizeLimit)
                            {
                                // Should we send it to a processor?
                                if (!skipVideoEditor && MediaUtils.IsMpegMimeType(pathMimeType) && SupportsVideoEditor())
                                {
                                    handled = true;
                                }
                                else
                                {
                                    toRemove.Add(paths[i]);
                                    continue;
                                }
                            }
                        }
                        else if (type == AttachType.Gif)
                        {
                            // Check if bubble would support it
                            if (!sendingService.GifParameters.DoesSupportExtension(MediaManager.GetExtensionFromPath(path)))
                            {
                                toRemove.Add(paths[i]);
                                continue;
                            }

                            // Check size limit
                            var length = new FileInfo(path).Length;
                            // GIF and sticker items are checked only for extension and size.
                            if (sendingService.GifParameters.SizeLimit != -1 &&
                                length > sendingService.GifParameters.SizeLimit)
                            {
                                toRemove.Add(paths[i]);
                                continue;
                            }
                        }
                        else if (type == AttachType.Sticker)
                        {
                            // Check if bubble would support it
                            if (!sendingService.StickerParameters.DoesSupportExtension(MediaManager.GetExtensionFromPath(path)))
                            {
                                toRemove.Add(paths[i]);
                                continue;
                            }

                            // Check size limit
                            var length = new FileInfo(path).Length;
                            if (sendingService.StickerParameters.SizeLimit != -1 &&
                                length > sendingService.StickerParameters.SizeLimit)
                            {
                                toRemove.Add(paths[i]);
                                continue;
                            }
                        }
                    }
                }

                // Only files this call created are deleted. Forwarded and pre-existing files
                // are left as they are. Tuples are removed by value equality.
                foreach (var item in toRemove)
                {
                    if(item.Item2)
                    {
                        MediaShareDeletes.Remove(new[] { item.Item1 }, true);
                    }
                    paths.Remove(item);
                }

                // The checks rejected every item.
                if (!paths.Any())
                {
                    Toast.MakeText(_prilafen, Resource.String.unable_to_make_new_file,
                            ToastLength.Long).Show();
                    return;
                }

                // 3. Launch the video editor if handled earlier
                if (handled)
                {
                    // Only the first remaining item goes to the editor. Others in the batch are
                    // not attached by this call.
                    var toUse = paths.First();
                    var path = toUse.Item1;
                    // The result path sits next to the source, so /dir/v.mp4 gives /dir/v.tmp.mp4.
                    // Any leftover file there is deleted, and the path is registered so an unused
                    // result can be cleaned up.
                    var newPath = System.IO.Path.ChangeExtension(path, ".tmp.mp4");
                    System.IO.File.Delete(newPath);
                    MediaShareDeletes.Add(newPath);
                    // HandleVideoCompressionResult reads path, resultPath and the two permission
                    // flags from the bundle it receives, plus canceled and failed.
                    var bundle = new Bundle();
                    bundle.PutString("path", path);
                    bundle.PutString("resultPath", newPath);

                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                    {
                        bundle.PutBoolean("isDarkMode", true);
                    }
                    else
                    {
                        bundle.PutBoolean("isDarkMode", false);
                    }

                    // Both flags are true only when the source is registered with
                    // MediaShareDeletes, as the copies made in step 1 are.
                    bundle.PutBoolean("canDeleteOriginalVideo", MediaShareDeletes.Has(path));
                    bundle.PutBoolean("canOverwriteOriginalVideo", MediaShareDeletes.Has(path));
                    // The size limit handed to the editor follows the bubble kind: the file limit
                    // for files, the video limit otherwise. -1 still means no limit.
                    if (type == AttachType.File)
                    {
                        if(sendingService.FileParameters.SizeLimit != -1)
                        {
                            bundle.PutLong("maxVideoSize", sendingService.FileParameters.SizeLimit);
                        }
                        else
                        {
                            bundle.PutLong("maxVideoSize", -1L);
                        }
                    }
                    else
                    {
                        if(sendingService.VideoParameters.SizeLimit != -1)
                        {
                            bundle.PutLong("maxVideoSize", sendingService.VideoParameters.SizeLimit);
                        }
                        else
                        {
                            bundle.PutLong("maxVideoSize", -1L);
                        }
                    }
                    try
                    {
                        // The listener runs once the editor reports. The request code tells the
                        // handler whether to reattach as a file or as a video.
                        new VideoDialog(_prilafen, bundle, new OnFinishedListener((data) =>
                        {
                            HandleVideoCompressionResult(data, type == AttachType.File ? IntentVideoEditorFile : IntentVideoEditor, group, sendingGroup);
                        })).Show();
                    }
                    catch(Exception)
                    {
                        // If the dialog can't be created or shown, the same handler gets a failed
                        // result and attaches the original, unedited.
                        bundle.PutBoolean("failed", true);
                        bundle.PutBoolean("canceled", false);
                        HandleVideoCompressionResult(bundle, type == AttachType.File ? IntentVideoEditorFile : IntentVideoEditor, group, sendingGroup);
                    }
                    // No preview is made here. The handler calls AttachMediaFiles again with the
                    // editor skipped.
                    return;
                }

                var bubbles = new List<VisualBubble>();

                // The first item that produces a bubble supplies the preview's name and thumbnail.
                var firstResult = true;
                byte[] thumbnailAsByteArray = null;
                string previewName = null;
                var previewUsedDefaultThumbnail = false;
                foreach (var resultPath in paths)
                {
                    var path = resultPath.Item1;

                    byte[] thumbnail = null;
                    var usedDefaultThumbnail = false;
                    string name = null;
                    VisualBubble bubble;

                    switch (type)
                    {
                        case AttachType.Image:
                            thumbnail = await MediaUtils.ImageThumbnailScaleAndOrientateAsync(_prilafen, path);
                            bubble = new Bubbles.ImageBubble(Time.GetNowUnixTimestamp(),
                                Bubbles.Bubble.BubbleDirection.Outgoing, sendingGroup.Address, null, sendingGroup.IsParty,
                                sendingService, path, Bubbles.ImageBubble.Type.Outgoing, thumbnail, null,
                                MediaManager.IsGifType(resultPath.Item3));
                            break;
                        case AttachType.Video:
                            // Videos without a frame thumbnail get the camcorder icon instead. It
                            // is compressed to JPEG bytes on a pool thread and flagged as a
                            // default thumbnail.
                            thumbnail = await MediaUtils.VideoThumbnailScaleAsync(path);

                            if (thumbnail == null)
                            {
                                Log.DebugPrint("Could not make a thumbnail of " + path);
                                var defaultThumbnail = await BitmapFactory.DecodeResourceAsync(_prilafen.Resources,
                                    Resource.Drawable.ic_videocam_blue_big);
                                await Task.Factory.StartNew(() =>
                                {
                                    using (var stream = new MemoryStream())
                                    {
                                        defaultThumbnail.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                                        thumbnail = stream.ToArray();
                                    }
                                    defaultThumbnail.Recycle();
                                });
                                usedDefaultThumbnail = true;
                            }

                            bubble = new Bubbles.VideoBubble(Time.GetNowUnixTimestamp(),
                                Bubbles.Bubble.BubbleDirection.Outgoing, sendingGroup.Address,
                                null, sendingGroup.IsParty, sendingService, path, Bubbles.VideoBubble.Type.Outgoing,
                                thumbnail, null);
                            break;
                        case AttachType.Audio:
                            var metaRetriever = new MediaMetadataRetriever();
                            double duration = 0;
                            try
                            {
                                metaRetriever.SetDataSource(path);
                                // Duration is kept in whole seconds after truncation, so 65900 ms
                                // becomes 65.9 and then 65.
                                duration = long.Parse(metaRetriever.ExtractMetadata(MetadataKey.Duration)) / 1000.0;
                            }
                            catch { }

                            bubble = new Bubbles.AudioBubble(Time.GetNowUnixTimestamp(),
                                Bubbles.Bubble.BubbleDirection.Outgoing, sendingGroup.Address, null,
                                sendingGroup.IsParty, sendingService, path, Bubbles.AudioBubble.Type.Outgoing, false,
                                (int)duration);
                            break;
                        case AttachType.File:
                            // The file name, for example report.pdf for /dir/report.pdf, is the
                            // bubble's name and, for the first item, the preview's caption.
                            name = System.IO.Path.GetFileName(path);
                            bubble = new Bubbles.FileBubble(Time.GetNowUnixTimestamp(),
                                Bubbles.Bubble.BubbleDirection.Outgoing, sendingGroup.Address, null, sendingGroup.IsParty,
                                sendingService, path, Bubbles.FileBubble.Type.Outgoing, name, resultPath.Item3);
                            break;
                        case AttachType.Gif:
                            thumbnail = await MediaUtils.ImageThumbnailScaleAndOrientateAsync(_prilafen, path);
                            bubble = new Bubbles.ImageBubble(Time.GetNowUnixTimestamp(),
                               Bubbles.Bubble.BubbleDirection.Outgoing, sendingGroup.Address, null, sendingGroup.IsParty,
                               sendingService, path, Bubbles.ImageBubble.Type.Outgoing, thumbnail, null,
                               MediaManager.IsGifType(resultPath.Item3));

                            // A missing Gif tag is only logged. The GIF is still attached but not
                            // recorded as recent.
                            var gifTag = tag as global::Prilafen.Framework.Gifs.Gif;
                            if (gifTag == null)
                            {
                                Log.DebugPrint(TAG, "AttachMediaFiles gif is null");
                            }
                            else
                            {
                                GifManager.SetRecentGif(gifTag);
                            }
                            break;
                        case AttachType.Sticker:
                            // A sticker needs its tag. Without it the item is skipped before the
                            // extended-party flag and before it is added to the bubble list.
                            var sticker = tag as global::Prilafen.Framework.Stickers.Sticker;
                            if (sticker == null)
                            {
                                Log.DebugPrint(TAG, "AttachMediaFiles sticker is null");
                                continue;
                            }
                            // Animation is detected from the first incoming URI, not from the
                            // resolved path. That answer picks the animated or still dimensions
                            // and decides which slot gets the path.
                            var stickerUri = uris[0];
                            if (stickerUri == null)
                            {
                                Log.DebugPrint(TAG, "AttachMediaFiles uri for sticker is null");
                                continue;
                            }
                            var isAnimated = StickerManager.IsAnimated(stickerUri.Path);
                            var bubbleSticker = new Bubbles.StickerBubble(Time.GetNowUnixTimestamp(),
                               Bubbles.Bubble.BubbleDirection.Outgoing, sendingGroup.Address, null, sendingGroup.IsParty,
                               sendingService, null, Bubbles.StickerBubble.Type.Outgoing,
                               isAnimated ? sticker.WidthAnimated : sticker.WidthStill,
                               isAnimated ? sticker.HeightAnimated : sticker.HeightStill,
                               isAnimated ? null : path, isAnimated ? path : null, null);
                            bubbleSticker.StickerPath = path;

                            StickerManager.SetRecentSticker(sticker);
                            bubble = bubbleSticker;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    // Extended-party status comes from the sending group.
                    if (sendingGroup.IsExtendedParty)
                    {
                        bubble.ExtendedParty = true;
                    }

                    bubbles.Add(bubble);
                    if (firstResult)
                    {
                        previewName = name;
                        thumbnailAsByteArray = thumbnail;
                        previewUsedDefaultThumbnail = usedDefaultThumbnail;
                        firstResult = false;
                    }
                }

                Bitmap previewThumbnail;
                // Audio and file previews use fixed icons and stickers use none. Other kinds
                // decode the first item's thumbnail bytes.
                if (type == AttachType.Audio)
                {
                    previewThumbnail =
                        await BitmapFactory.DecodeResourceAsync(_prilafen.Resources,
                            Resource.Drawable.ic_music_blue_big);
                }
                else if (type == AttachType.File)
                {
                    previewThumbnail =
                        await BitmapFactory.DecodeResourceAsync(_prilafen.Resources,
                            Resource.Drawable.ic_file_blue_big);
                }
                else if (type == AttachType.Sticker)
                {
                    previewThumbnail = null;
                }
                else
                {
                    previewThumbnail =
                        await BitmapFactory.DecodeByteArrayAsync(thumbnailAsByteArray, 0,
                            thumbnailAsByteArray.Length);
                }

                preview = new ConversationPreviewAttachHolder(previewThumbnail, group, bubbles.ToArray(),
                    previewName, previewUsedDefaultThumbnail);
            }

            // The preview is added only after the async-operation marker has been disposed.
            if (preview != null)
            {
                Conversation.Fetch(_prilafen).AddPreviewAttach(preview, true);
            }
        }

        /// <summary>
        /// Same directory mapping as GetMediaTypePath, keyed by AttachType.
        /// </summary>
        private static Func<string> GetAttachTypePath(AttachType type)
        {
            switch (type)
            {
                case AttachType.Image:
                    return MediaManager.GetPrilafenPicturesPath;
                case AttachType.Video:
                    return MediaManager.GetPrilafenVideosPath;
                case AttachType.Audio:
                    return MediaManager.GetPrilafenAudioPath;
                case AttachType.File:
                    return MediaManager.GetPrilafenFilesPath;
                case AttachType.Gif:
                    return MediaManager.GetPrilafenGifsPath;
                case AttachType.Sticker:
                    return MediaManager.GetPrilafenStickersPath;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Launches the system picker for a tile tapped in the grid, or first asks for the
        /// permission it needs. The result arrives later through HandleDispatchedResult under the
        /// matching request code. Nothing happens when the stored group has no sending group. Both
        /// sheets close at the end whichever branch ran, including when only a permission request
        /// was made.
        /// </summary>
        private void DispatchMedia(Media.Types type)
        {
            var group = _group;
            var sendingGroup = BubbleGroupManager.GetSending(group);
            if (sendingGroup == null)
            {
                return;
            }

            AndroidUtils.HideKeyboard(
                    _prilafen,
                    _prilafen.Window,
                    null);

            switch (type)
            {
                case Media.Types.ImageGallery:
                    var imageGalleryIntent = new Intent(Intent.ActionGetContent);
                    imageGalleryIntent.SetType("image/*");
                    // Multiple selection is requested from API 18 on, and those results come back
                    // as ClipData.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2)
                    {
                        imageGalleryIntent.PutExtra(Intent.ExtraAllowMultiple, true);
                    }
                    _prilafen.StartActivityForResult(imageGalleryIntent, IntentImageGallery);
                    _prilafen.OverridePendingTransition(Resource.Animation.slide_in_end, Resource.Animation.fade_out_start);
                    break;
                case Media.Types.ImageCamera:
                    // Permission handling here and for location and contacts has the same shape.
                    // When the system reports that no rationale is due, the app's own rationale
                    // screen opens; otherwise the system dialog is requested with code 474.
                    if (ContextCompat.CheckSelfPermission(_prilafen, Manifest.Permission.Camera) != Permission.Granted)
                    {
                        if (!ActivityCompat.ShouldShowRequestPermissionRationale(_prilafen, Manifest.Permission.Camera))
                        {
                            // If we do not have permissions, open the rationale
                            Common.Permissions.OpenPermissionRationale(_prilafen, Common.Permissions.Permission.Camera);
                        }
                        else
                        {
                            // If not given, show dialog
                            ActivityCompat.RequestPermissions(_prilafen, new[] { Manifest.Permission.Camera },
                                474);
                        }
                    }
                    else
                    {
                        var cameraIntent = new Intent(MediaStore.ActionImageCapture);
                        // The output path is generated and written to disk before launch, because
                        // HandleDispatchedResult reads it back from there rather than from the
                        // result intent.
                        _lastCameraPhotoLocation = MediaManager.GeneratePrilafenPictureLocation();
                        var imageCameraUri = Uri.FromFile(new File(_lastCameraPhotoLocation));
                        cameraIntent.PutExtra(MediaStore.ExtraOutput, imageCameraUri);
                        _prilafen.StartActivityForResult(cameraIntent, IntentImageCamera);
                        _prilafen.OverridePendingTransition(Resource.Animation.slide_in_end, Resource.Animation.fade_out_start);
                    }
                    break;
                case Media.Types.VideoGallery:
                    var videoGalleryIntent = new Intent(global::Android.Content.Intent.ActionGetContent);
                    videoGalleryIntent.SetType("video/*");
                    _prilafen.StartActivityForResult(videoGalleryIntent, IntentVideoGallery);
                    _prilafen.OverridePendingTransition(Resource.Animation.slide_in_end, Resource.Animation.fade_out_start);
                    break;
                case Media.Types.Audio:
                    var audioIntent = new Intent(Intent.ActionGetContent);
                    audioIntent.SetType("audio/*");
                    _prilafen.StartActivityForResult(audioIntent, IntentAudio);
                    _prilafen.OverridePendingTransition(Resource.Animation.slide_in_end, Resource.Animation.fade_out_start);
                    break;
                case Media.Types.Location:
                    if (ContextCompat.CheckSelfPermission(_prilafen, Manifest.Permission.AccessFineLocation) != Permission.Granted)
                    {
                        if (!ActivityCompat.ShouldShowRequestPermissionRationale(_prilafen, Manifest.Permission.AccessFineLocation))
                        {
                            // If we do not have permissions, open the rationale
                            Permissions.OpenPermissionRationale(_prilafen, Permissions.Permission.Location);
                        }
                        else
                        {
                            // If not given, show dialog
                            ActivityCompat.RequestPermissions(_prilafen, new[]
                            {
                        Manifest.Permission.AccessCoarseLocation,
                        Manifest.Permission.AccessFineLocation
                    }, 474);
                        }
                    }
                    else
                    {
                        try
                        {
                            // A failure to build or start the place picker is only logged, and the
                            // sheets still close.
                            var builder = new PlacePicker.IntentBuilder();
                            _prilafen.StartActivityForResult(builder.Build(_prilafen), IntentLocation);
                        }
                        catch (Exception e)
                        {
                            Log.DebugPrint("Failed to open up place picker: " + e);
                        }
                    }
                    break;
                case Media.Types.Contact:
                    // The check is on WriteContacts, while the request asks for read and write
                    // together.
                    if (ContextCompat.CheckSelfPermission(_prilafen, Manifest.Permission.WriteContacts) != Permission.Granted)
                    {
                        if (!ActivityCompat.ShouldShowRequestPermissionRationale(_prilafen, Manifest.Permission.WriteContacts))
                        {
                            // If we do not have permissions, open the rationale
                            Common.Permissions.OpenPermissionRationale(_prilafen, Common.Permissions.Permission.ReadContact);
                        }
                        else
                        {
                            // If not given, show dialog
                            ActivityCompat.RequestPermissions(_prilafen, new[]
                            {
                        Manifest.Permission.ReadContacts,
                        Manifest.Permission.WriteContacts
                    }, 474);
                        }
                    }
                    else
                    {
                        // ActionPick on the contacts URI returns a contact URI in data.Data, which
                        // the IntentContact branch queries.
                        var phoneContactIntent = new Intent(Intent.ActionPick, ContactsContract.Contacts.ContentUri);
                        _prilafen.StartActivityForResult(phoneContactIntent, IntentContact);
                        _prilafen.OverridePendingTransition(Resource.Animation.slide_in_end, Resource.Animation.fade_out_start);
                    }
                    break;
                case Media.Types.File:
                    var fileIntent = new Intent(Intent.ActionGetContent);
                    fileIntent.SetType("*/*");
                    _prilafen.StartActivityForResult(fileIntent, IntentFile);
                    _prilafen.OverridePendingTransition(Resource.Animation.slide_in_end, Resource.Animation.fade_out_start);
                    break;
            }

            Close();
        }

        /// <summary>
        /// Finds the sheets and the dim layer under conversationFrame and wires their callbacks. It
        /// runs once per instance; later calls are ignored. Both sheets start hidden.
        /// </summary>
        private void InitializeIfNeeded(View conversationFrame)
        {
            if (_conversationFrame != null)
                return;

            _conversationFrame = conversationFrame;

            _fadeBackground = _conversationFrame.FindViewById<View>(Resource.Id.fadeBackground);

            var layout = _conversationFrame.FindViewById<LinearLayout>(Resource.Id.attachmentsMenu);
            _attachmentsMenuBehavior = BottomSheetBehavior.From(layout);
            _attachmentsMenuBehavior.State = BottomSheetBehavior.StateHidden;

            // This peek height is a raw pixel count, 1000, while the submenu's is converted from
            // 400dp.
            _attachmentsMenuBehavior.PeekHeight = 1000;

            _attachmentsMenuContainer = _conversationFrame.FindViewById<LinearLayout>(Resource.Id.attachmentsMenu);

            var attachmentsMenuGridView = _conversationFrame.FindViewById<GridView>(Resource.Id.attachmentsmenuGridView);
            _attachmentsGridViewAdapter = new AttachmentsGridViewAdapter(this);
            attachmentsMenuGridView.Adapter = _attachmentsGridViewAdapter;

            // Tracks whether the dim layer is faded in. Each settling event flips it, so fade-in
            // and fade-out alternate on the premise that settling alternates between opening and
            // closing.
            bool animationState = false;
            _attachmentsMenuBehavior.SetBottomSheetCallback(new AndroidUtils.BottomSheetCallback(null,
                (bottomSheet, newState) =>
                  {
                      if (newState == BottomSheetBehavior.StateSettling)
                      {
                          //if animation has not been run
                          if (!animationState)
                          {
                              _fadeBackground.Visibility = ViewStates.Visible;
                              // Fades to half opacity. The end callback only clears the animation.
                              _fadeBackground.Animate().Alpha(0.5f).SetListener(new AnimatorListener(() =>
                              {
                                  _fadeBackground.ClearAnimation();
                              }));
                              animationState = true;
                          }
                          else
                          {
                              _fadeBackground.Animate().Alpha(0).SetListener(new AnimatorListener(() =>
                              {
                                  // After fading to 0 the layer is taken out of layout with Gone.
                                  _fadeBackground.Visibility = ViewStates.Gone;
                                  _fadeBackground.ClearAnimation();
                              }));
                              animationState = false;
                          }
                      }
                  }));

            _attachmentsSubmenuFrameLayout = _conversationFrame.FindViewById<FrameLayout>(Resource.Id.attachmentsSubmenu);
            _attachmentsSubmenuBehavior = BottomSheetBehavior.From(_attachmentsSubmenuFrameLayout);
            _attachmentsSubmenuBehavior.SetBottomSheetCallback(new AndroidUtils.BottomSheetCallback(null,
                (bottomSheet, newState) =>
                {

                    // The action bar hides while the submenu is fully expanded and comes back for
                    // any other state, collapsed included.
                    if (newState == BottomSheetBehavior.StateExpanded)
                    {
                        _prilafen.SupportActionBar.Hide();
                    }
                    else
                    {
                        _prilafen.SupportActionBar.Show();
                    }

                }));

            _attachmentsSubmenuBehavior.PeekHeight = AndroidUtils.DpToPx(400);
            _attachmentsSubmenuBehavior.State = BottomSheetBehavior.StateHidden;
        }

        /// <summary>
        /// Acts on the editor's result bundle. Canceled: unregisters the source when allowed,
        /// deletes the result and attaches nothing. Failed: deletes the result and attaches the
        /// unedited source. Success: puts the result in place of the source or at a fresh path,
        /// then attaches it. Each reattachment passes skipVideoEditor, so the editor does not open
        /// again for the same item.
        /// </summary>
        private static async void HandleVideoCompressionResult(Bundle data, int requestCode, BubbleGroup group, BubbleGroup sendingGroup)
        {
            var rawOriginalPath = data.GetString("path");
            var rawResultPath = data.GetString("resultPath");
            var canDeleteOriginalVideo = data.GetBoolean("canDeleteOriginalVideo", false);
            // Both flags default to false when absent.
            var canOverwriteOriginalVideo = data.GetBoolean("canOverwriteOriginalVideo");
            if (data.GetBoolean("canceled"))
            {
                // Delete raw source
                if (!string.IsNullOrWhiteSpace(rawOriginalPath) && canDeleteOriginalVideo)
                {
                    MediaShareDeletes.Remove(new string[] { rawOriginalPath });
                }
                // Delete result
                if (!string.IsNullOrWhiteSpace(rawResultPath))
                {
                    MediaShareDeletes.Remove(new string[] { rawResultPath });
                    System.IO.File.Delete(rawResultPath);
                }
            }
            else
            {
                if (data.GetBoolean("failed", false))
                {
                    // Delete result
                    if (!string.IsNullOrWhiteSpace(rawResultPath))
                    {
                        MediaShareDeletes.Remove(new string[] { rawResultPath });
                        System.IO.File.Delete(rawResultPath);
                    }
                    if (!string.IsNullOrWhiteSpace(rawOriginalPath))
                    {
                        // The request code decides whether the original is reattached as a file or
                        // as a video.
                        await AttachMediaFiles(requestCode == IntentVideoEditorFile ? AttachType.File : AttachType.Video,
                        group, sendingGroup, Uri.FromFile(new File(rawOriginalPath)), false, false, true);
                    }
                    return;
                }

                // When overwriting is allowed, the source is deleted and the result takes its
                // exact path, so /dir/v.tmp.mp4 is moved to /dir/v.mp4.
                if (canOverwriteOriginalVideo)
                {
                    System.IO.File.Delete(rawOriginalPath);
                }
                else
                {
                    // Otherwise the result moves to a new path in the app's storage. Files keep
                    // their original name and videos keep their original extension, and the new
                    // path is registered with MediaShareDeletes.
                    if (requestCode == IntentVideoEditorFile)
                    {
                        rawOriginalPath = MediaManager.GeneratePrilafenFileLocation(System.IO.Path.GetFileName(rawOriginalPath));
                    }
                    else
                    {
                        rawOriginalPath = MediaManager.GeneratePrilafenMediaLocationUsingExtension(
                            MediaManager.GetPrilafenVideosPath, MediaManager.GetExtensionFromPath(rawOriginalPath));
                    }

                    MediaShareDeletes.Add(rawOriginalPath);
                }
                System.IO.File.Move(rawResultPath, rawOriginalPath);
                // The temporary path no longer exists after the move, so only its registration is
                // dropped.
                MediaShareDeletes.Remove(new string[] { rawResultPath });
                // forward is false, so the moved file goes through step 1 of AttachMediaFiles
                // again.
                await AttachMediaFiles(requestCode == IntentVideoEditorFile ? AttachType.File : AttachType.Video,
                    group, sendingGroup, Uri.FromFile(new File(rawOriginalPath)), false, false, true);
            }
        }

        /// <summary>
        /// Adapts a C# action to the editor's Java compression callback, passing the bundle through
        /// unchanged.
        /// </summary>
        private class OnFinishedListener : Java.Lang.Object, VideoDialog.IOnCompressedListener
        {
            private readonly Action<Bundle> _action;

            public OnFinishedListener(Action<Bundle> action)
            {
                _action = action;
            }

            public void OnCompressed(Bundle p0)
            {
                _action(p0);
            }
        }
    }
}
