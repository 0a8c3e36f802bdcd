/*
 * Defines the per-row view holders and the per-bind callback scopes used by the conversation list
 * adapter, and runs the thumbnail and media download steps for image, video and audio bubbles.
 * Each holder keeps references to the views of one bubble layout, split into incoming and outgoing
 * variants. BubbleScope works on one bound bubble and its holder: it picks between showing cached
 * thumbnail bytes, starting or re-attaching a ThumbnailDownloader, or scheduling a timed retry.
 * Its download methods start MediaDownloader transfers. Every completion callback goes through
 * ViewScope, which asks the adapter to refresh the conversation. Retry timers live in the
 * adapter's _thumbnailRetryTimers, keyed by bubble ID, so that state is shared by all bound rows.
 */
using System;
using Android.Views;
using Android.Widget;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Prilafen.Android.Common;

namespace Prilafen.Android
{
	public partial class Conversation : global::Android.Support.V4.App.Fragment, Conversation.MentionsAdapter.IMentionsAdapterDelegate, Conversation.BubbleKeyboard.IBubbleKeyboardDelegate
	{
        public partial class ConversationAdapter : BaseAdapter<VisualBubble>
        {
        public partial class BubbleInfo : Java.Lang.Object
        {
            /// <summary>
            /// Base holder for bubble rows: the link-preview views plus the BubbleGroup and Service
            /// of the bound bubble. Every bubble-specific holder below extends it, so code can
            /// reach these members whatever the bubble type.
            /// </summary>
            public TextView LinkPreviewDescription { get; set; }
            public TextView LinkPreviewUrl { get; set; }
            public ImageView LinkPreviewImage { get; set; }
            public BubbleGroup Group { get; set; }
            public Service Service { get; set; }

        }

        /// <summary>
        /// Holds the single text view of a plain information row. Like the other holders it extends
        /// Java.Lang.Object, so an instance can be handed to Android APIs that take a Java object.
        /// </summary>
        private class SoloInformationHolder : Java.Lang.Object
		{
		    public TextView MessageText { get; set; }

		    public SoloInformationHolder()
			{
			}

		}

	    /// <summary>
	    /// Same shape as SoloInformationHolder, kept as a separate type so the two kinds of
	    /// information row are told apart by holder type.
	    /// </summary>
	    private class PartyInformationHolder : Java.Lang.Object
	    {

	        public TextView MessageText { get; set; }

	        public PartyInformationHolder()
	        {
	        }
	    }

        /// <summary>
        /// Holds the time label of a row that separates messages by day.
        /// </summary>
        private class NewDayHolder : Java.Lang.Object
        {
            public TextView MessageTime { get; set; }

            public NewDayHolder()
            {
            }

        }

        /// <summary>
        /// Holds the label of the unread-messages divider row.
        /// </summary>
        private class UnreadIndicatorHolder : Java.Lang.Object
        {
            public TextView UnreadMessages { get; set; }
        }

        /// <summary>
        /// The outgoing and incoming location holders have identical members: a map photo, a
        /// location label, the pane around them and a thumbnail progress bar.
        /// </summary>
        private class LocationBubbleOutgoingHolder : BubbleInfo
        {
            public ImageView MessagePhoto { get; set; }
            public TextView MessageLocation { get; set; }
            public LinearLayout LocationPane { get; set; }
            public ProgressBar MessageThumbnailProgressBar { get; set; }

        }

        private class LocationBubbleIncomingHolder : BubbleInfo
        {
            public ImageView MessagePhoto { get; set; }
            public TextView MessageLocation { get; set; }
            public LinearLayout LocationPane { get; set; }
            public ProgressBar MessageThumbnailProgressBar { get; set; }

        }

        private class ContactBubbleIncomingHolder : BubbleInfo
        {
            public TextView ContactName { get; set; }
            public ImageView ContactIcon { get; set; }

        }

        private class ContactBubbleOutgoingHolder : BubbleInfo
        {
            public TextView ContactName { get; set; }
            public ImageView ContactIcon { get; set; }

        }

        /// <summary>
        /// The outgoing audio holder has two members the incoming one lacks: MessageUploadProgress,
        /// which UpdateAudioUploadProgress drives, and MessageControlContainer, which
        /// ShowOutgoingAudioDownloadLayout hides.
        /// </summary>
        private class AudioBubbleOutgoingHolder : BubbleInfo
        {
            public ProgressBar MessageDownloadProgress { get; set; }
            public ImageButton MessageControl { get; set; }
            public SeekBar MessageControlSeek { get; set; }
            public ProgressBar MessageUploadProgress { get; set; }
            public LinearLayout MessageControlContainer { get; set; }
            public LinearLayout MessageControlLayout { get; set; }
            public ImageButton MessageDownloadDownload { get; set; }
            public ImageView MessageWaveform { get; set; }
            public LinearLayout MessageDownloadLayout { get; set; }
        }

        /// <summary>
        /// The incoming audio holder has the same download and playback controls as the outgoing
        /// one, minus upload progress and the control container.
        /// </summary>
        private class AudioBubbleIncomingHolder : BubbleInfo
        {
            public ImageButton MessageDownloadDownload { get; set; }
            public ProgressBar MessageDownloadProgress { get; set; }
            public ImageView MessageWaveform { get; set; }
            public LinearLayout MessageDownloadLayout { get; set; }
            public ImageButton MessageControl { get; set; }
            public SeekBar MessageControlSeek { get; set; }
            public LinearLayout MessageControlLayout { get; set; }
        }

        /// <summary>
        /// The incoming and outgoing text holders are identical apart from the type, which keeps
        /// the two bubble directions on separate holders.
        /// </summary>
        private class TextBubbleIncomingHolder : BubbleInfo
        {
            public TextView MessageText { get; set; }

        }

        private class TextBubbleOutgoingHolder : BubbleInfo
        {
            public TextView MessageText { get; set; }

        }

        /// <summary>
        /// The incoming image holder keeps a plain ImageView for thumbnails and a Fresco
        /// SimpleDraweeView for animated content, plus download and thumbnail progress views.
        /// LoadIncomingThumbnail and DownloadIncomingImage drive these views.
        /// </summary>
        private class ImageBubbleIncomingHolder : BubbleInfo
        {
            public ImageView MessagePhoto { get; set; }
            public Com.Facebook.Drawee.View.SimpleDraweeView MessagePhotoAnimated { get; set; }
            public RelativeLayout MessagePhotoContainer { get; set; }
            public Button MessageDownloadDownload { get; set; }
            public ProgressBar MessageDownloadProgress { get; set; }
            public ProgressBar MessageThumbnailProgress { get; set; }
            public TextView MessageCaption { get; set; }

        }

        /// <summary>
        /// Same as the incoming image holder plus MessageDownloadLayout, which
        /// DownloadOutgoingImage makes visible before it starts a transfer.
        /// </summary>
        private class ImageBubbleOutgoingHolder : BubbleInfo
        {
            public ImageView MessagePhoto { get; set; }
            public Com.Facebook.Drawee.View.SimpleDraweeView MessagePhotoAnimated { get; set; }
            public RelativeLayout MessagePhotoContainer { get; set; }
            public Button MessageDownloadDownload { get; set; }
            public ProgressBar MessageDownloadProgress { get; set; }
            public LinearLayout MessageDownloadLayout { get; set; }
            public ProgressBar MessageThumbnailProgress { get; set; }
            public TextView MessageCaption { get; set; }

        }

        /// <summary>
        /// The outgoing video holder has no download button. Only the incoming holder has one, and
        /// DownloadIncomingVideo hides it.
        /// </summary>
        private class VideoBubbleOutgoingHolder : BubbleInfo
        {
            public ImageView MessagePhoto { get; set; }
            public ProgressBar MessageDownloadProgress { get; set; }
            public RelativeLayout MessageVideoImageHolder { get; set; }
            public ImageView MessageVideoImage { get; set; }

        }

        private class VideoBubbleIncomingHolder : BubbleInfo
        {
            public ImageView MessagePhoto { get; set; }
            public Button MessageDownloadDownload { get; set; }
            public ProgressBar MessageDownloadProgress { get; set; }
            public RelativeLayout MessageVideoImageHolder { get; set; }
            public ImageView MessageVideoImage { get; set; }

        }

        /// <summary>
        /// The incoming and outgoing file holders have identical members: file name, download
        /// button and progress, download layout and a collections icon.
        /// </summary>
        private class FileBubbleIncomingHolder : BubbleInfo
        {
            public TextView MessageFileName { get; set; }
            public Button MessageDownloadDownload { get; set; }
            public ProgressBar MessageDownloadProgress { get; set; }
            public LinearLayout MessageDownloadLayout { get; set; }
            public ImageView MessageCollectionsIcon { get; set; }

        }

        private class FileBubbleOutgoingHolder : BubbleInfo
        {
            public TextView MessageFileName { get; set; }
            public Button MessageDownloadDownload { get; set; }
            public ProgressBar MessageDownloadProgress { get; set; }
            public LinearLayout MessageDownloadLayout { get; set; }
            public ImageView MessageCollectionsIcon { get; set; }

        }

        /// <summary>
        /// The sticker holders render through a Fresco SimpleDraweeView and show a progress bar
        /// while the thumbnail loads.
        /// </summary>
        private class StickerBubbleIncomingHolder : BubbleInfo
        {
            public Com.Facebook.Drawee.View.SimpleDraweeView MessageViewPort { get; set; }
            public ProgressBar MessageThumbnailProgress { get; set; }

        }

        private class StickerBubbleOutgoingHolder : BubbleInfo
        {
            public Com.Facebook.Drawee.View.SimpleDraweeView MessageViewPort { get; set; }
            public ProgressBar MessageThumbnailProgress { get; set; }

        }

        /// <summary>
        /// PartyReadContainerHolder and TypingPaneHolder have no members, so their type alone marks
        /// which kind of row a view belongs to.
        /// </summary>
        private class PartyReadContainerHolder : Java.Lang.Object
        {

        }

        private class TypingPaneHolder : Java.Lang.Object
        {
            
        }

        /// <summary>
        /// Shared state for one bind: the adapter and the bubble group, plus lazily created Action
        /// delegates. BubbleScope fills each Action field the first time it needs that callback,
        /// using the pattern field ?? (field = method), and reuses the same delegate afterwards.
        /// </summary>
        internal sealed class ViewScope {
            public ConversationAdapter adapter;
            public BubbleGroup group;
            /// <summary>
            /// Each of these fields caches the delegate for the matching method below. They stay
            /// null until BubbleScope first assigns them.
            /// </summary>
            public Action incomingThumbnailDownloaded;
            public Action incomingThumbnailUpdated;
            public Action incomingImageDownloaded;
            public Action outgoingThumbnailDownloaded;
            public Action outgoingThumbnailUpdated;
            public Action outgoingImageDownloaded;
            public Action incomingVideoDownloaded;
            public Action outgoingAudioDownloaded;
            public Action cachedCallback9;
            public Action cachedCallback10;
            public Action cachedCallback11;

            /// <summary>
            /// Every callback in this class does the same thing, calling
            /// adapter.UpdateConversation(). The separate methods only give each transfer its own
            /// delegate. A change to refresh behaviour has to be made in each of them.
            /// </summary>
            internal void OnIncomingThumbnailDownloaded()
            {
                adapter.UpdateConversation();
            }

            internal void OnIncomingThumbnailUpdated()
            {
                adapter.UpdateConversation();
            }

            internal void OnIncomingImageDownloaded()
            {
                adapter.UpdateConversation();
            }

            /// <summary>
            /// RefreshCallback4 and the numbered callbacks after it have the same body as the named
            /// ones.
            /// </summary>
            internal void RefreshCallback4()
            {
                adapter.UpdateConversation();
            }

            internal void OnOutgoingThumbnailDownloaded()
            {
                adapter.UpdateConversation();
            }

            internal void OnOutgoingThumbnailUpdated()
            {
                adapter.UpdateConversation();
            }

            internal void OnOutgoingImageDownloaded()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback8()
            {
                adapter.UpdateConversation();
            }

            internal void OnIncomingVideoDownloaded()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback10()
            {
                adapter.UpdateConversation();
            }

            internal void OnOutgoingAudioDownloaded()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback12()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback13()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback14()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback15()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback16()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback17()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback18()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback19()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback20()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback21()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback22()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback23()
            {
                adapter.UpdateConversation();
            }

            internal void RefreshCallback24()
            {
                adapter.UpdateConversation();
            }
        }

		internal sealed partial class BubbleScope {
		    /// <summary>
		    /// Per-bubble state for one bind. The typed bubble fields hold the bubble being shown;
		    /// only the field that matches the bubble type is used by a given method. scope links
		    /// back to the adapter and group.
		    /// </summary>
		    public ImageBubble imageBubble;
		    public VideoBubble videoBubble;
		    public AudioBubble audioBubble;
		    public LocationBubble locationBubble;
		    public FileBubble fileBubble;
		    public ViewScope scope;
		    /// <summary>
		    /// Cached timer handlers, created on first use so that a later bind reuses the same
		    /// delegate instance.
		    /// </summary>
		    public System.Timers.ElapsedEventHandler incomingRetryHandler;
		    public System.Timers.ElapsedEventHandler outgoingRetryHandler;

		    /// <summary>
		    /// Shows the incoming image thumbnail, or arranges for one. If thumbnail bytes exist
		    /// they are drawn straight away. Otherwise the photo view is sized first and then one
		    /// of four states is chosen from AutoDownload, ThumbnailTransfer, NullThumbnail and
		    /// ThumbnailDownloadFailed.
		    /// </summary>
		    internal void LoadIncomingThumbnail()
		    {
		        // A non-null but empty byte array counts as having no thumbnail and falls through
		        // to the download logic.
		        if (((ImageBubble) imageBubble).ThumbnailBytes != null && ((ImageBubble) imageBubble).ThumbnailBytes.Length != 0)
		        {
		            imageBubbleIncomingHolder.MessageThumbnailProgress.Visibility = ViewStates.Gone;

                    // The cache key gets "-new" when InvalidatedCache is set, so an invalidated
                    // bubble loads under a different key than before. For example, ID 42 becomes
                    // "42-new".
                    BubbleImageLoader.Load(imageBubbleIncomingHolder.MessagePhoto, ((ImageBubble)imageBubble).ThumbnailBytes, ((VisualBubble) imageBubble).ID + (((VisualBubble) imageBubble).InvalidatedCache ? "-new" : string.Empty), true);
		        }
		        else
		        {
		            // Known dimensions are scaled against a GetPixels(200) bound. If either
		            // dimension is zero or negative, the view becomes a GetPixels(200) square
		            // instead, so the row keeps a stable size while the thumbnail is missing.
		            if (((ImageBubble) imageBubble).Width > 0 && ((ImageBubble) imageBubble).Height > 0)
                        global::Prilafen.Android.Common.BubbleImageLoader.SetImageViewSize(imageBubbleIncomingHolder.MessagePhoto,
                            scope.adapter.GetPixels(200), ((ImageBubble) imageBubble).Width,
                            ((ImageBubble) imageBubble).Height);
                    else
                    {
                        imageBubbleIncomingHolder.MessagePhoto.LayoutParameters.Width = scope.adapter.GetPixels(200);
                        imageBubbleIncomingHolder.MessagePhoto.LayoutParameters.Height = scope.adapter.GetPixels(200);
                    }

		            // With auto-download on, this method only shows the spinner and blanks the
		            // photo. It starts no transfer here.
		            if (Statics.Settings.AutoDownload && ((ImageBubble) imageBubble).CanAutoDownload())
		            {
		                imageBubbleIncomingHolder.MessageThumbnailProgress.Visibility = ViewStates.Visible;
		                imageBubbleIncomingHolder.MessagePhoto.SetImageDrawable(null);
		                imageBubbleIncomingHolder.MessagePhoto.Visibility = ViewStates.Invisible;
		            }
		            else if (((ImageBubble) imageBubble).ThumbnailTransfer == null &&
		                     !((ImageBubble) imageBubble).NullThumbnail)
		            {
		                // Branch for no thumbnail transfer with a thumbnail expected. After an
		                // earlier failure, the default picture is shown and a retry is armed
		                // instead of starting a new download on every bind.
		                if (((ImageBubble) imageBubble).ThumbnailDownloadFailed)
		                {
		                    imageBubbleIncomingHolder.MessageThumbnailProgress.Visibility = ViewStates.Gone;
		                    imageBubbleIncomingHolder.MessagePhoto.SetImageResource(Resource.Drawable.PhotoDefault);
		                    // At most one timer exists per bubble ID. Rebinding the same row while
		                    // a retry is pending does not stack timers.
		                    if (!scope.adapter._thumbnailRetryTimers.ContainsKey(((VisualBubble) imageBubble).ID))
		                    {
		                        // The retry waits 5000 ms.
		                        var _thumbnailRetryTimer = new System.Timers.Timer(5000);
		                        // AutoReset false makes the timer fire once. The Elapsed handler
		                        // then removes it from the dictionary, so a later failure can arm
		                        // a new one.
		                        _thumbnailRetryTimer.AutoReset = false;
		                        // Reuses the cached handler if it exists and creates it once
		                        // otherwise, so the subscription always uses the same delegate for
		                        // this scope.
		                        _thumbnailRetryTimer.Elapsed += incomingRetryHandler ?? (incomingRetryHandler = this.OnIncomingThumbnailRetryElapsed);
		                        // The timer is registered before Start, so the ContainsKey guard
		                        // sees it even if this method runs again before the timer fires.
		                        scope.adapter._thumbnailRetryTimers[((VisualBubble) imageBubble).ID] = _thumbnailRetryTimer;

		                        _thumbnailRetryTimer.Start();
		                    }
		                }
		                else
		                {
		                    // No failure recorded: the spinner is shown and the photo hidden, and
		                    // a ThumbnailDownloader is created and stored on the bubble. From then
		                    // on ThumbnailTransfer is non-null, so later binds take the re-attach
		                    // branch instead of starting a second download.
		                    imageBubbleIncomingHolder.MessageThumbnailProgress.Visibility = ViewStates.Visible;
		                    imageBubbleIncomingHolder.MessagePhoto.SetImageDrawable(null);
		                    imageBubbleIncomingHolder.MessagePhoto.Visibility = ViewStates.Invisible;
		                    ((ImageBubble) imageBubble).ThumbnailTransfer = new ThumbnailDownloader(
		                        imageBubble,
		                        scope.group,
		                        scope.adapter._context.Activity,
		                        false,
		                        scope.incomingThumbnailDownloaded ?? (scope.incomingThumbnailDownloaded = scope.OnIncomingThumbnailDownloaded), scope.adapter);
		                    // ThumbnailTransfer is assigned before Start, so a bind that happens
		                    // while the download runs already sees it.
		                    imageBubble.ThumbnailTransfer.Start();
		                }
		            }
		            else if (((ImageBubble) imageBubble).ThumbnailTransfer != null &&
		                     !((ImageBubble) imageBubble).NullThumbnail)
		            {
		                // A download is already running, for example one started by an earlier
		                // bind of this bubble. The spinner is shown again and the downloader is
		                // re-pointed at this bind.
		                imageBubbleIncomingHolder.MessageThumbnailProgress.Visibility = ViewStates.Visible;
		                imageBubbleIncomingHolder.MessagePhoto.SetImageDrawable(null);
		                imageBubbleIncomingHolder.MessagePhoto.Visibility = ViewStates.Invisible;

		                // Only a ThumbnailDownloader can be re-pointed. Any other transfer type
		                // keeps its old Context and callback.
		                var thumbDl = imageBubble.ThumbnailTransfer as ThumbnailDownloader;
		                if (thumbDl != null)
		                {
		                    // Replacing Context and UpdateConvo means the completion now goes to
		                    // this adapter's current activity and to this scope's callback.
		                    thumbDl.Context = scope.adapter._context.Activity;
		                    thumbDl.UpdateConvo = scope.incomingThumbnailUpdated ?? (scope.incomingThumbnailUpdated = scope.OnIncomingThumbnailUpdated);
		                }
		            }
		            else if (((ImageBubble) imageBubble).ThumbnailTransfer == null &&
		                     ((ImageBubble) imageBubble).NullThumbnail)
		            {
		                // The bubble is marked as having no thumbnail, so the default picture is
		                // final here. A transfer that exists together with NullThumbnail matches
		                // no branch and only the sizing above applies.
		                imageBubbleIncomingHolder.MessageThumbnailProgress.Visibility = ViewStates.Gone;
		                imageBubbleIncomingHolder.MessagePhoto.SetImageResource(Resource.Drawable.PhotoDefault);
		            }
		        }
            }

		    /// <summary>
		    /// Runs when the 5000 ms retry timer fires. It changes no views; it only clears the
		    /// failure state, so the next LoadIncomingThumbnail for this bubble starts a fresh
		    /// ThumbnailDownloader.
		    /// </summary>
		    internal void OnIncomingThumbnailRetryElapsed(object sender, System.Timers.ElapsedEventArgs e)
		    {
		        if (imageBubble != null)
		        {
		            System.Timers.Timer a;
		            // Removes this bubble's entry and stops the timer if one was there, which lets
		            // the ContainsKey guard arm a new timer after another failure.
		            scope.adapter._thumbnailRetryTimers.TryRemove(imageBubble.ID, out a);
		            a?.Stop();
		            // Cleared after the timer is removed; the next bind then takes the download
		            // branch instead of the retry branch.
		            imageBubble.ThumbnailDownloadFailed = false;
		        }
		    }

		    /// <summary>
		    /// Starts the full image download for an incoming bubble. The download button is hidden
		    /// and the progress bar reset to 0 before the MediaDownloader is created, because the
		    /// downloader is given that progress bar to update.
		    /// </summary>
		    internal void DownloadIncomingImage()
		    {
		        imageBubbleIncomingHolder.MessageDownloadDownload.Visibility = ViewStates.Gone;
		        imageBubbleIncomingHolder.MessageDownloadProgress.Visibility = ViewStates.Visible;
		        imageBubbleIncomingHolder.MessageDownloadProgress.Progress = 0;
		        // The completion callback is cached on the scope and ends in
		        // adapter.UpdateConversation(). Transfer is stored on the bubble before Start.
		        imageBubble.Transfer = new MediaDownloader(imageBubble, imageBubbleIncomingHolder.MessageDownloadProgress, scope.adapter._context.Activity, scope.group, scope.incomingImageDownloaded ?? (scope.incomingImageDownloaded = scope.OnIncomingImageDownloaded));
		        imageBubble.Transfer.Start();
		    }

		    /// <summary>
		    /// Mirrors LoadIncomingThumbnail for the outgoing holder. The state choices, the 5000
		    /// ms one-shot retry and the re-attach of a running downloader are the same, but the
		    /// outgoing views and the outgoing cached callbacks are used.
		    /// </summary>
		    internal void LoadOutgoingThumbnail()
		    {
		        if (imageBubble.ThumbnailBytes != null && imageBubble.ThumbnailBytes.Length != 0)
		        {
		            imageBubbleOutgoingHolder.MessageThumbnailProgress.Visibility = ViewStates.Gone;

		            // Same cache key rule as the incoming case: the ID, with "-new" added when the
		            // cache is invalidated.
		            BubbleImageLoader.Load(imageBubbleOutgoingHolder.MessagePhoto, imageBubble.ThumbnailBytes, imageBubble.ID + (imageBubble.InvalidatedCache ? "-new" : string.Empty), true);
		        }
		        else
		        {
		            if (imageBubble.Width > 0 && imageBubble.Height > 0)
		                BubbleImageLoader.SetImageViewSize(imageBubbleOutgoingHolder.MessagePhoto,
		                    scope.adapter.GetPixels(200), imageBubble.Width, imageBubble.Height);
		            else
		            {
		                imageBubbleOutgoingHolder.MessagePhoto.LayoutParameters.Width = scope.adapter.GetPixels(200);
		                imageBubbleOutgoingHolder.MessagePhoto.LayoutParameters.Height = scope.adapter.GetPixels(200);
		            }

		            // As in the incoming case, auto-download only changes what is visible here.
		            if (Statics.Settings.AutoDownload && imageBubble.CanAutoDownload())
		            {
		                imageBubbleOutgoingHolder.MessageThumbnailProgress.Visibility = ViewStates.Visible;
		                imageBubbleOutgoingHolder.MessagePhoto.SetImageDrawable(null);
		                imageBubbleOutgoingHolder.MessagePhoto.Visibility = ViewStates.Invisible;
		            }
		            else if (imageBubble.ThumbnailTransfer == null && !imageBubble.NullThumbnail)
		            {
		                if (imageBubble.ThumbnailDownloadFailed)
		                {
		                    imageBubbleOutgoingHolder.MessageThumbnailProgress.Visibility = ViewStates.Gone;
		                    imageBubbleOutgoingHolder.MessagePhoto.SetImageResource(Resource.Drawable.PhotoDefault);
		                    // The retry dictionary is keyed only by bubble ID, so an incoming and
		                    // an outgoing bind of the same ID share one retry timer.
		                    if (!scope.adapter._thumbnailRetryTimers.ContainsKey(imageBubble.ID))
		                    {
		                        var _thumbnailRetryTimer = new System.Timers.Timer(5000);
		                        _thumbnailRetryTimer.AutoReset = false;
		                        // Uses outgoingRetryHandler, so the outgoing timer clears the
		                        // failure through OnOutgoingThumbnailRetryElapsed.
		                        _thumbnailRetryTimer.Elapsed += outgoingRetryHandler ?? (outgoingRetryHandler = this.OnOutgoingThumbnailRetryElapsed);
		                        scope.adapter._thumbnailRetryTimers[imageBubble.ID] = _thumbnailRetryTimer;

		                        _thumbnailRetryTimer.Start();
		                    }
		                }
		                else
		                {
		                    imageBubbleOutgoingHolder.MessageThumbnailProgress.Visibility = ViewStates.Visible;
		                    imageBubbleOutgoingHolder.MessagePhoto.SetImageDrawable(null);
		                    imageBubbleOutgoingHolder.MessagePhoto.Visibility = ViewStates.Invisible;
		                    imageBubble.ThumbnailTransfer = new ThumbnailDownloader(
		                        imageBubble,
		                        scope.group,
		                        scope.adapter._context.Activity,
		                        false,
		                        scope.outgoingThumbnailDownloaded ?? (scope.outgoingThumbnailDownloaded = scope.OnOutgoingThumbnailDownloaded), scope.adapter);
		                    imageBubble.ThumbnailTransfer.Start();
		                }
		            }
		            else if (imageBubble.ThumbnailTransfer != null && !imageBubble.NullThumbnail)
		            {
		                imageBubbleOutgoingHolder.MessageThumbnailProgress.Visibility = ViewStates.Visible;
		                imageBubbleOutgoingHolder.MessagePhoto.SetImageDrawable(null);
		                imageBubbleOutgoingHolder.MessagePhoto.Visibility = ViewStates.Invisible;

		                // Re-points a running downloader to the outgoing updated-callback, which
		                // also calls UpdateConversation.
		                var thumbDl = imageBubble.ThumbnailTransfer as ThumbnailDownloader;
		                if (thumbDl != null)
		                {
		                    thumbDl.Context = scope.adapter._context.Activity;
		                    thumbDl.UpdateConvo = scope.outgoingThumbnailUpdated ?? (scope.outgoingThumbnailUpdated = scope.OnOutgoingThumbnailUpdated);
		                }
		            }
		            else if (imageBubble.ThumbnailTransfer == null && imageBubble.NullThumbnail)
		            {
		                imageBubbleOutgoingHolder.MessageThumbnailProgress.Visibility = ViewStates.Gone;
		                imageBubbleOutgoingHolder.MessagePhoto.SetImageResource(Resource.Drawable.PhotoDefault);
		            }
		        }
		    }

		    /// <summary>
		    /// Outgoing version of the retry handler, with the same steps: remove and stop this
		    /// bubble's timer, then clear ThumbnailDownloadFailed.
		    /// </summary>
		    internal void OnOutgoingThumbnailRetryElapsed(object sender, System.Timers.ElapsedEventArgs e)
		    {
		        if (imageBubble != null)
		        {
		            System.Timers.Timer a;
		            scope.adapter._thumbnailRetryTimers.TryRemove(imageBubble.ID, out a);
		            a?.Stop();
		            imageBubble.ThumbnailDownloadFailed = false;
		        }
		    }

		    /// <summary>
		    /// Unlike the incoming version, this one also makes MessageDownloadLayout visible so
		    /// the progress bar inside it can be seen.
		    /// </summary>
		    internal void DownloadOutgoingImage()
		    {
		        imageBubbleOutgoingHolder.MessageDownloadLayout.Visibility = ViewStates.Visible;
		        imageBubbleOutgoingHolder.MessageDownloadDownload.Visibility = ViewStates.Gone;
		        imageBubbleOutgoingHolder.MessageDownloadProgress.Visibility = ViewStates.Visible;
		        imageBubbleOutgoingHolder.MessageDownloadProgress.Progress = 0;
		        imageBubble.Transfer = new MediaDownloader(imageBubble, imageBubbleOutgoingHolder.MessageDownloadProgress, scope.adapter._context.Activity, scope.group, scope.outgoingImageDownloaded ?? (scope.outgoingImageDownloaded = scope.OnOutgoingImageDownloaded));
		        imageBubble.Transfer.Start();
		    }

		    /// <summary>
		    /// Starts an incoming video download with the same steps as DownloadIncomingImage: hide
		    /// the button, reset progress to 0, create and store a MediaDownloader, then start it.
		    /// </summary>
		    internal void DownloadIncomingVideo()
		    {
		        videoBubbleIncomingHolder.MessageDownloadDownload.Visibility = ViewStates.Gone;
		        videoBubbleIncomingHolder.MessageDownloadProgress.Visibility = ViewStates.Visible;
		        videoBubbleIncomingHolder.MessageDownloadProgress.Progress = 0;
		        videoBubble.Transfer = new MediaDownloader(videoBubble, videoBubbleIncomingHolder.MessageDownloadProgress, scope.adapter._context.Activity, scope.group, scope.incomingVideoDownloaded ?? (scope.incomingVideoDownloaded = scope.OnIncomingVideoDownloaded));
		        videoBubble.Transfer.Start();
		    }

		    /// <summary>
		    /// The progress value is captured by the lambda and written on the UI thread through
		    /// RunOnUiThread, so the method can be called from a non-UI thread.
		    /// </summary>
		    internal void UpdateAudioUploadProgress(int progress)
		    {
		        scope.adapter._context.Activity.RunOnUiThread(() =>
		        {
		            audioBubbleOutgoingHolder.MessageUploadProgress.Progress = progress;
		        });
		    }

		    /// <summary>
		    /// Switches the outgoing audio row to its download layout. Playback controls, all
		    /// progress bars and the download button are hidden, and the waveform stays visible.
		    /// </summary>
		    internal void ShowOutgoingAudioDownloadLayout()
		    {
		        audioBubbleOutgoingHolder.MessageControlContainer.Visibility = ViewStates.Gone;
		        audioBubbleOutgoingHolder.MessageControlLayout.Visibility = ViewStates.Gone;
		        audioBubbleOutgoingHolder.MessageDownloadLayout.Visibility = ViewStates.Visible;
		        audioBubbleOutgoingHolder.MessageWaveform.Visibility = ViewStates.Visible;
		        audioBubbleOutgoingHolder.MessageDownloadProgress.Visibility = ViewStates.Gone;
		        audioBubbleOutgoingHolder.MessageUploadProgress.Visibility = ViewStates.Gone;
		        audioBubbleOutgoingHolder.MessageDownloadDownload.Visibility = ViewStates.Gone;
		    }

		    /// <summary>
		    /// Starts an outgoing audio download. The waveform is hidden and download progress
		    /// shown from 0, in place of upload progress and the button. Completion goes through
		    /// the scope's OnOutgoingAudioDownloaded, which refreshes the conversation.
		    /// </summary>
		    internal void DownloadOutgoingAudio()
		    {
		        audioBubbleOutgoingHolder.MessageWaveform.Visibility = ViewStates.Gone;
		        audioBubbleOutgoingHolder.MessageDownloadProgress.Visibility = ViewStates.Visible;
		        audioBubbleOutgoingHolder.MessageDownloadProgress.Progress = 0;
		        audioBubbleOutgoingHolder.MessageUploadProgress.Visibility = ViewStates.Gone;
		        audioBubbleOutgoingHolder.MessageDownloadDownload.Visibility = ViewStates.Gone;
		        // Transfer is stored on the bubble before Start, as in the other download methods.
		        audioBubble.Transfer = new MediaDownloader(audioBubble, audioBubbleOutgoingHolder.MessageDownloadProgress, scope.adapter._context.Activity, scope.group, scope.outgoingAudioDownloaded ?? (scope.outgoingAudioDownloaded = scope.OnOutgoingAudioDownloaded));
		        audioBubble.Transfer.Start();
		    }
		}
        }
    }
}
