/*
 * Handles the conversation list's media and row details: a participant photo beside incoming
 * bubbles, full media downloads, thumbnail downloads, link-preview results, a few placeholder
 * bubble kinds and the per-row view holder. The downloaders run their work on background tasks and
 * change fields of the bubble they were given. They save those changes with BubbleManager.Update.
 * They then post UpdateConvo to the UI thread so the list redraws with the new state. When a
 * download fails, the bubble's transfer reference is cleared and a failure flag or attempt count
 * is set instead. The link-preview callback follows the same pattern, but it redraws through the
 * adapter's NotifyDataSetChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using Prilafen.Framework.Bubbles;
using Com.Prilafen.Link.Preview;
using Fragment = Android.Support.V4.App.Fragment;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    public partial class Conversation: Fragment, Conversation.MentionsAdapter.IMentionsAdapterDelegate, Conversation.BubbleKeyboard.IBubbleKeyboardDelegate
    {
        public partial class ConversationAdapter: BaseAdapter<VisualBubble>
        {
            /// <summary>
            /// Sets the avatar beside a message. Outgoing bubbles return at once and leave the
            /// view's visibility as it was. Incoming bubbles that do not need a photo hide the
            /// view, so a recycled row does not keep a stale avatar.
            /// </summary>
            private void SetMessagePhoto(BubbleGroup group, ImageView messageParticipant, VisualBubble bubble, LinearLayout nameLayout, TextView name)
            {
                if (bubble.Direction != Bubble.BubbleDirection.Incoming)
                    return;

                if (!bubble.NeedsPhoto)
                {
                    messageParticipant.Visibility = ViewStates.Gone;
                    return;
                }
                
                messageParticipant.Visibility = ViewStates.Visible;

                // In a party group with a known sender, the sender's own photo is shown. In every
                // other case the group's photo is used, including a party bubble whose
                // ParticipantAddress is null.
                if(!group.IsParty || bubble.ParticipantAddress == null)
                    MediaUtils.SetImageViewWithBubbleGroupPhoto(group, _context.Prilafen, messageParticipant, true);
                else
                    MediaUtils.SetImageViewWithParticipantPhoto(group, bubble.ParticipantAddress, _context.Prilafen, messageParticipant, true);

                // Tapping the avatar opens a user-information dialog. It does nothing until the
                // platform reports it has been initialized.
                messageParticipant.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                {
                    if (!Common.AndroidPlatform.Initialized)
                        return;

                    // When the active group is a unified group, the dialog is built for that whole
                    // group rather than for the single bubble's sender.
                    var ubg = _activeBubbleGroup as UnifiedBubbleGroup;
                    var dialog = ubg == null
                        ? UserInformation.CreateDialog(_context.Activity, bubble, true)
                        : UserInformation.CreateDialog(_context.Activity, ubg, true);
                    
                    // CreateDialog may return null, and in that case nothing is shown.
                    dialog?.Show();
                }));
            }

            private class MediaUploader : BubbleTransfer
            {
                public int Progress { get; set; }
            }
            
            /// <summary>
            /// Downloads the full media of one bubble to local storage. On success it replaces the
            /// bubble's stored path with the local file, marks the bubble as downloaded, saves it
            /// and redraws the conversation. Progress is shown on the supplied ProgressBar.
            /// </summary>
            private class MediaDownloader : BubbleTransfer
            {
                private readonly VisualBubble _bubble;
                private readonly BubbleGroup _group;
                /// <summary>
                /// Internal marker for where the media lives. SetType translates it into each
                /// bubble class's own enum.
                /// </summary>
                private enum Type
                {
                    Url,
                    File
                }
                public ProgressBar ProgressBar { private get; set; }
                
                public Action UpdateConvo { private get; set; }
                public Activity Context { private get; set; }

                public MediaDownloader(VisualBubble bubble, ProgressBar progressBar, Activity context, BubbleGroup group, Action updateConvo)
                {
                    ProgressBar = progressBar;
                    _bubble = bubble;
                    Context = context;
                    _group = group;
                    UpdateConvo = updateConvo;
                }

                /// <summary>
                /// The bubble's stored media location, read and written through MediaUtils. Before
                /// a download it holds the remote address. After postProcess it holds the local
                /// save path.
                /// </summary>
                private string Path
                {
                    get => MediaUtils.GetPath(_bubble);
                    set => MediaUtils.SetPath(_bubble, value);
                }

                /// <summary>
                /// Only the file, image, audio and video bubble kinds carry a file name. Any other
                /// kind, stickers included, yields null, and GetSaveLocation then uses the
                /// name-free path generators.
                /// </summary>
                private string FileName
                {
                    get
                    {
                        var image = _bubble as ImageBubble;
                        var video = _bubble as VideoBubble;
                        var audio = _bubble as AudioBubble;
                        var file = _bubble as FileBubble;
                        var sticker = _bubble as StickerBubble;

                        if (file != null)
                            return file.FileName;
                        if (image != null)
                            return image.FileName;
                        if (audio != null)
                            return audio.FileName;
                        if (video != null)
                            return video.FileName;
                        
                        return null;
                    }
                }

                /// <summary>
                /// Only image and video bubbles have thumbnails. For other kinds the getter returns
                /// null and the setter does nothing.
                /// </summary>
                private byte[] ThumbnailBytes
                {
                    get
                    {
                        if (_bubble is ImageBubble image)
                            return image.ThumbnailBytes;
                        
                        if(_bubble is VideoBubble video)
                            return video.ThumbnailBytes;

                        return null;
                    }
                    set
                    {
                        if (_bubble is ImageBubble image)
                            image.ThumbnailBytes = value;
                        else if (_bubble is VideoBubble video)
                            video.ThumbnailBytes = value;
                    }
                }


                /// <summary>
                /// Write-only bridge to the Transfer field of each media bubble kind. The
                /// downloader sets it to null when it finishes, whether it succeeded or failed, so
                /// the bubble no longer refers to this download.
                /// </summary>
                private BubbleTransfer Transfer
                {
                    set
                    {
                        if (_bubble is ImageBubble image)
                            image.Transfer = value;
                        else if (_bubble is VideoBubble video)
                            video.Transfer = value;
                        else if (_bubble is AudioBubble audio)
                            audio.Transfer = value;
                        else if (_bubble is FileBubble file)
                            file.Transfer = value;
                        else if (_bubble is StickerBubble sticker)
                            sticker.Transfer = value;
                    }
                }
                
                /// <summary>
                /// Maps File to the "downloaded/saved" value and Url to the "link/unsaved" value of
                /// the matching bubble enum. Only Type.File is passed in this class, after a
                /// successful download.
                /// </summary>
                private void SetType(Type t)
                {
                    if (_bubble is ImageBubble image)
                        image.ImageType = t == Type.File ? ImageBubble.Type.Downloaded : ImageBubble.Type.Link;
                    else if (_bubble is VideoBubble video)
                        video.VideoType = t == Type.File ? VideoBubble.Type.Downloaded : VideoBubble.Type.Link;
                    else if (_bubble is AudioBubble audio)
                        audio.AudioType = t == Type.File ? AudioBubble.Type.Saved : AudioBubble.Type.Unsaved;
                    else if (_bubble is FileBubble file)
                        file.PathType = t == Type.File ? FileBubble.Type.Downloaded : FileBubble.Type.Linked;
                    else if (_bubble is StickerBubble sticker)
                        { } // a sticker's type tells its format, not where it is kept
                }

                /// <summary>
                /// Chooses the local file to write. Image, video and audio bubbles with a blank
                /// file name get a location derived from the current Path. Those with a file name
                /// get one derived from that name.
                /// </summary>
                private string GetSaveLocation()
                {
                    var fileName = FileName;

                    if (_bubble is ImageBubble)
                        return string.IsNullOrWhiteSpace(fileName) ? MediaManager.GeneratePrilafenPictureLocationNoFileName(Path) : MediaManager.GeneratePrilafenPictureLocation(fileName);
                    if (_bubble is VideoBubble)
                        return string.IsNullOrWhiteSpace(fileName) ? MediaManager.GeneratePrilafenVideoLocationNoFileName(Path) : MediaManager.GeneratePrilafenVideoLocation(fileName);
                    if (_bubble is AudioBubble)
                        return string.IsNullOrWhiteSpace(fileName) ? MediaManager.GeneratePrilafenAudioLocationNoFileName(Path) : MediaManager.GeneratePrilafenAudioLocation(fileName);
                    // File bubbles always use their file name, even a blank one.
                    if (_bubble is FileBubble)
                        return MediaManager.GeneratePrilafenFileLocation(fileName);
                    
                    // Any other bubble kind, including a sticker, gets no location and throws
                    // here.
                    throw new Exception("Unsupported bubble type: " + _bubble.GetType().Name);
                }
                
                /// <summary>
                /// Runs the download on a background task. The outcome is reported only through the
                /// postProcess and downloadFailed actions, which update the bubble and the UI.
                /// There are two routes: a service-specific downloader, or an HTTP download of the
                /// bubble's path.
                /// </summary>
                public override Task Start()
                {
                    return Task.Factory.StartNew(async () =>
                    {
                        // Captured by both actions below. It stays null until a route decides the
                        // destination, so a failure before that point has nothing to delete or
                        // post-process.
                        string savePath = null;

                        // Success handler. It derives a thumbnail from the saved file, points the
                        // bubble at the local file and marks it downloaded. It persists the bubble
                        // and then clears the transfer. All of these happen before the UI is told
                        // to redraw.
                        var postProcess = new Action(() =>
                        {
                            if (savePath == null)
                                return;

                            Utils.DebugPrint("Inserting new thumbnail if possible "+savePath);

                            // Only image and video bubbles get a new thumbnail from the downloaded
                            // file. Audio, file and sticker bubbles skip this step.
                            if (!(_bubble is AudioBubble) && !(_bubble is FileBubble) && !(_bubble is StickerBubble))
                            {
                                byte[] thumb;
                                
                                // Video thumbnails come from a frame of the video. Image
                                // thumbnails are scaled and rotated to the image's orientation,
                                // which needs the Activity context.
                                if(_bubble is VideoBubble)
                                    thumb = MediaUtils.VideoThumbnailScale(savePath);
                                else 
                                    thumb = MediaUtils.ImageThumbnailScaleAndOrientate(Context, savePath);

                                // A null result keeps any thumbnail the bubble already had.
                                if (thumb != null)
                                    ThumbnailBytes = thumb;
                            }

                            // The path and type are changed before BubbleManager.Update, so the
                            // saved record already points at the local file.
                            Path = savePath;

                            SetType(Type.File);

                            Utils.DebugPrint("Updating bubble in database.");
                            BubbleManager.Update(_group, _bubble);

                            Transfer = null;

                            // With this setting on, the new file is handed to the Android media
                            // scanner so gallery and music apps can list it.
                            if (Statics.Settings.DisableNoMedias)
                                MediaScannerConnection.ScanFile(Context, new[] { savePath }, null, null);

                            // Bubble state and adapter refreshes are applied on the UI thread
                            // because the list views are drawn there.
                            Context.RunOnUiThread(() =>
                            {
                                // A media bubble that now has a thumbnail has its cached rendering
                                // invalidated, so the row is rebuilt rather than reused.
                                if (!(_bubble is AudioBubble) && !(_bubble is FileBubble))
                                    if(ThumbnailBytes != null)
                                        _bubble.InvalidatedCache = true;
                                
                                UpdateConvo();
                            });
                        });

                        // Failure handler. Image and audio bubbles count the attempt and persist
                        // the count. Stickers get an in-memory failure flag that is not saved.
                        var downloadFailed = new Action(() =>
                        {
                            if (_bubble is ImageBubble)
                            {
                                (_bubble as ImageBubble).DownloadAttempt += 1;
                                BubbleManager.Update(_group, _bubble);
                            }

                            if (_bubble is AudioBubble)
                            {
                                (_bubble as AudioBubble).DownloadAttempt += 1;
                                BubbleManager.Update(_group, _bubble);
                            }

                            if (_bubble is StickerBubble)
                                (_bubble as StickerBubble).DownloadFailed = true;
                            
                            // Clearing the transfer before the redraw lets the row show the failed
                            // state instead of an active download.
                            Transfer = null;
                            
                            Context.RunOnUiThread(() =>
                            {
                                UpdateConvo();
                            });

                            // Removes a partial file left at the destination. When savePath is
                            // still null, File.Exists returns false and nothing is deleted.
                            if (File.Exists(savePath))
                            {
                                Utils.DebugPrint("Incomplete file exists. Nuking.");
                                File.Delete(savePath);
                            }
                        });

                        // A service may supply its own download logic (IMediaDownloaderCustom),
                        // which takes precedence over the generic HTTP route. IMediaDownloader
                        // only adds path translation and a user agent to that HTTP route.
                        var downloader = _bubble.Service as IMediaDownloaderCustom;
                        var mediaDownloader = _bubble.Service as IMediaDownloader;
                        
                        if (downloader != null)
                        {
                            try
                            {
                                // The custom downloader reports progress values and returns the
                                // local file path. Each progress update is posted to the UI thread
                                // because ProgressBar is a view.
                                savePath = await downloader.Download(_bubble, (progress =>
                                {
                                    Context.RunOnUiThread(() =>
                                    {
                                        ProgressBar.Progress = progress;
                                    });
                                }));

                                // A blank returned path is treated like an error, so it goes
                                // through downloadFailed instead of saving an empty path into the
                                // bubble.
                                if (string.IsNullOrWhiteSpace(savePath))
                                    throw new Exception("No save path returned!");

                                postProcess();
                            }
                            catch (Exception e)
                            {
                                Utils.DebugPrint("Failed to download media (custom): " + e);
                                downloadFailed();
                            }
                            
                            // The custom route ends here whatever its result, and the HTTP route
                            // below is never tried.
                            return;
                        }

                        string path = Path;

                        // A path with URL parameters may need to be turned into a fresh address by
                        // the service. That is attempted only when the service implements
                        // IMediaDownloader and is currently running. Otherwise the stored path is
                        // used as it is.
                        if (Utils.UrlHasParams(path) && mediaDownloader != null && ServiceManager.IsRunning(_bubble.Service))
                        {
                            bool tryTranslatePath = false;
                            try
                            {
                                // The service's GetPath(VisualBubble) is found by reflection and
                                // awaited as a Task<string>. A missing method, or any exception it
                                // throws, falls through to TranslatePath.
                                var m = _bubble.Service.GetType().GetMethod("GetPath", new System.Type[] { typeof(VisualBubble) });

                                if (m == null)
                                    throw new Exception("Could not find method GetPath");

                                path = await (Task<string>) m.Invoke(_bubble.Service, new VisualBubble[] {_bubble});
                            }
                            catch (Exception e)
                            {
                                tryTranslatePath = true;

                                Utils.DebugPrint("Could not get path: " + e);
                            }

                            // If TranslatePath also fails, path keeps whatever value it had
                            // before, and the download continues with it.
                            if (tryTranslatePath)
                            {
                                try
                                {
                                    path = await mediaDownloader.TranslatePath(path);
                                }
                                catch (Exception e)
                                {
                                    Utils.DebugPrint("Could not translate path: " + e);
                                }
                            }
                        }

                        // The Uri is built before the save location is chosen. A malformed path
                        // therefore throws here, and savePath is still null at that point.
                        var uri = new Uri(path);
                        savePath = GetSaveLocation();

                        Utils.DebugPrint("Downloading " + path + " and saving to " + savePath);

                        // Setting Proxy to null makes WebClient connect directly instead of using
                        // the system proxy settings.
                        using (var client = new WebClient() {Proxy = null})
                        {
                            client.DownloadProgressChanged += (sender, e) =>
                            {
                                Context.RunOnUiThread(() =>
                                {
                                    ProgressBar.Progress = e.ProgressPercentage;
                                });
                            };
                            
                            // A service's user agent is applied when it offers one. Failing to set
                            // it is logged and the download continues without it.
                            if (mediaDownloader != null)
                            {
                                try
                                {
                                    client.SetUserAgent(mediaDownloader.GetUserAgent());
                                }
                                catch (Exception e)
                                {
                                    Utils.DebugPrint("Could no set user agent: " + e);
                                }
                            }

                            // Completion is decided after the transfer ends. A reported error or a
                            // zero-length file counts as a failure, so an empty response never
                            // replaces the bubble's path.
                            client.DownloadFileCompleted += (sender, e) =>
                            {
                                if (e.Error != null || new FileInfo(savePath).Length == 0)
                                {
                                    Utils.DebugPrint("Error downloading " + _bubble.GetType().Name + ": " + e.Error);
                                    downloadFailed();
                                    return;
                                }

                                postProcess();
                            };

                            // Starts the transfer and returns at once. The result arrives later
                            // through DownloadFileCompleted.
                            client.DownloadFileAsync(uri, savePath);
                        }
                    });
                }
            }
            
            /// <summary>
            /// Fetches a small preview image for a bubble. It has two modes. In the first it
            /// fetches the thumbnail of the content a message quotes. In the second it fetches the
            /// bubble's own thumbnail, which is either an image fetched from the service or a map
            /// picture for a location.
            /// </summary>
            public class ThumbnailDownloader : ThumbnailTransfer
            {
                private readonly ConversationAdapter _conversationAdapter;
                private readonly VisualBubble _bubble;
                private readonly BubbleGroup _group;
                /// <summary>
                /// Selects the quoted mode. In that mode the result goes into the bubble's Quoted*
                /// fields instead of its own thumbnail fields.
                /// </summary>
                private readonly bool _isQuotedThumbnail;
                public Action UpdateConvo { private get; set; }
                public Activity Context { private get; set; }
                
                public ThumbnailDownloader(VisualBubble bubble, BubbleGroup group, Activity context, bool isQuotedThumbnail, Action updateConvo, ConversationAdapter conversationAdapter)
                {
                    _bubble = bubble;
                    _isQuotedThumbnail = isQuotedThumbnail;
                    _group = group;
                    _conversationAdapter = conversationAdapter;
                    Context = context;
                    UpdateConvo = updateConvo;
                }
                
                /// <summary>
                /// Runs on a background task. The .Result calls below block that worker thread, not
                /// the UI thread. Every finished branch posts UpdateConvo to the UI thread.
                /// </summary>
                public override Task Start()
                {
                    return Task.Factory.StartNew(() =>
                    {
                        if (_isQuotedThumbnail)
                        {
                            // When the service is stopped or there is no internet, the quoted
                            // thumbnail is marked failed without trying. This failure is not
                            // persisted, so it lasts only in memory.
                            if (!ServiceManager.IsRunning(_bubble.Service) || !_conversationAdapter.HasInternet())
                            {
                                _bubble.QuotedThumbnail = null;
                                _bubble.QuotedThumbnailTransfer = null;
                                _bubble.QuotedThumbnailDownloadFailed = true;
                                
                                Context.RunOnUiThread(() =>
                                {
                                    UpdateConvo();
                                });
                                
                                return;
                            }
                            
                            // A quoted image goes through the service's IThumbnailDownloader. A
                            // service without one returns here and leaves the bubble's transfer
                            // and flags unchanged.
                            if (_bubble.QuotedType == VisualBubble.MediaType.Image)
                            {
                                if (!(_bubble.Service is IThumbnailDownloader downloader))
                                {
                                    return;
                                }

                                // The result is a pair: Item1 tells whether the fetch succeeded,
                                // and Item2 holds the bytes. For example, (false, null) means the
                                // fetch failed, (true, null) means there is no thumbnail to show,
                                // and (true, bytes) means success. A (false, bytes) result matches
                                // none of the branches and changes nothing.
                                var success = downloader.FetchQuotedThumbnailBytes(_bubble);

                                // A failed fetch sets the failure flag in memory only and does not
                                // write the bubble to the database.
                                if (!success.Item1 && success.Item2 == null)
                                {
                                    _bubble.QuotedThumbnail = null;
                                    _bubble.QuotedThumbnailTransfer = null;
                                    _bubble.QuotedThumbnailDownloadFailed = true;
                                    
                                    Context.RunOnUiThread(() =>
                                    {
                                        UpdateConvo();
                                    });
                                    
                                    return;
                                }

                                // The service confirmed there is no thumbnail. The bubble is saved
                                // with HasQuotedThumbnail set to false, so the fetch is not
                                // repeated.
                                if (success.Item1 && success.Item2 == null)
                                {
                                    _bubble.QuotedThumbnail = null;
                                    _bubble.QuotedThumbnailTransfer = null;
                                    _bubble.HasQuotedThumbnail = false;
                                    
                                    BubbleManager.Update(_group, _bubble); //Null thumbnail

                                    Context.RunOnUiThread(() =>
                                    {
                                        UpdateConvo();
                                    });
                                    
                                    return;
                                }

                                // The fetched bytes become the quoted thumbnail and are saved.
                                if (success.Item1 && success.Item2 != null)
                                {
                                    _bubble.QuotedThumbnail = success.Item2;
                                    _bubble.QuotedThumbnailTransfer = null;
                                    
                                    BubbleManager.Update(_group, _bubble);

                                    Context.RunOnUiThread(() =>
                                    {
                                        UpdateConvo();
                                    });
                                }
                            }
                            else if (_bubble.QuotedType == VisualBubble.MediaType.Map)
                            {
                                // A quoted map gets a generated map picture for the quoted
                                // coordinates. Longitude comes first in this call.
                                var image = MediaUtils.GetLocationBubbleThumbnailAsync(_bubble.QuotedLocationLongitude, _bubble.QuotedLocationLatitude, Context).Result;
                                _bubble.QuotedThumbnail = image;
                                BubbleManager.Update(_group, _bubble);
                                
                                Context.RunOnUiThread(() =>
                                {
                                    UpdateConvo();
                                });
                            }
                            else
                            {
                                // Quoted content of any other kind has no thumbnail, so it is
                                // saved as having none.
                                _bubble.QuotedThumbnail = null;
                                _bubble.QuotedThumbnailTransfer = null;
                                _bubble.HasQuotedThumbnail = false;

                                BubbleManager.Update(_group, _bubble);

                                Context.RunOnUiThread(() =>
                                {
                                    UpdateConvo();
                                });
                            }
                            
                            return;
                        }
                        
                        // In the second mode, only image and location bubbles are handled. Any
                        // other bubble kind does nothing.
                        var bubble = _bubble as ImageBubble;
                        var location = _bubble as LocationBubble;

                        if (bubble != null)
                        {
                            // Same rule as the quoted mode: a stopped service or no internet marks
                            // the failure in memory without trying.
                            if (!ServiceManager.IsRunning(bubble.Service) || !_conversationAdapter.HasInternet())
                            {
                                bubble.ThumbnailBytes = null;
                                bubble.ThumbnailTransfer = null;
                                bubble.ThumbnailDownloadFailed = true;
                                
                                Context.RunOnUiThread(() =>
                                {
                                    UpdateConvo();
                                });
                                
                                return;
                            }
                            
                            // A service without IThumbnailDownloader returns here and leaves the
                            // bubble's thumbnail transfer unchanged.
                            if (!(bubble.Service is IThumbnailDownloader downloader))
                            {
                                return;
                            }

                            // Same three-way result as FetchQuotedThumbnailBytes. Here "no
                            // thumbnail" is recorded as NullThumbnail and saved, and a plain
                            // failure is not saved.
                            var success = downloader.FetchThumbnailBytes(bubble);

                            if (!success.Item1 && success.Item2 == null)
                            {
                                bubble.ThumbnailBytes = null;
                                bubble.ThumbnailTransfer = null;
                                bubble.ThumbnailDownloadFailed = true;
                                
                                Context.RunOnUiThread(() =>
                                {
                                    UpdateConvo();
                                });
                            }
                            else if (success.Item1 && success.Item2 == null)
                            {
                                bubble.ThumbnailBytes = null;
                                bubble.ThumbnailTransfer = null;
                                bubble.NullThumbnail = true;
                                
                                BubbleManager.Update(_group, _bubble); //Null thumbnail
                                
                                Context.RunOnUiThread(() =>
                                {
                                    UpdateConvo();
                                });
                            }
                            else if (success.Item1 && success.Item2 != null)
                            {
                                bubble.ThumbnailBytes = success.Item2;
                                bubble.ThumbnailTransfer = null;
   
                                BubbleManager.Update(_group, _bubble);
                                
                                Context.RunOnUiThread(() =>
                                {
                                    UpdateConvo();
                                });
                            }
                        }
                        else if (location != null)
                        {
                            // Location thumbnails need only internet access, not a running
                            // service.
                            if (!_conversationAdapter.HasInternet())
                            {
                                location.Thumbnail = null;
                                location.ThumbnailTransfer = null;
                                location.ThumbnailDownloadFailed = true;
                                
                                Context.RunOnUiThread(() =>
                                {
                                    UpdateConvo();
                                });
                                
                                return;
                            }
                            
                            // The map picture is generated from the bubble's coordinates and
                            // saved. The ThumbnailTransfer reference is not cleared in this
                            // branch.
                            var image = MediaUtils.GetLocationBubbleThumbnailAsync(location.Longitude, location.Latitude, Context).Result;
                            location.Thumbnail = image;
                            BubbleManager.Update(_group, _bubble);
                            
                            Context.RunOnUiThread(() =>
                            {
                                UpdateConvo();
                            });
                        }
                    });
                }
            }

            /// <summary>
            /// Placeholder list entry that stands for the typing indicator row. It is an incoming
            /// bubble with no service and the largest possible timestamp.
            /// </summary>
            private class TypingPane : VisualBubble
            {
                public TypingPane() : base(long.MaxValue, BubbleDirection.Incoming, null, null, false, null, null, null)
                {}
                /// <summary>
                /// The send actions attached to the typing row.
                /// </summary>
                public SendBubbleAction[] SendBubbleActions { get; set; }
            }
            
            /// <summary>
            /// Placeholder list entry that marks where unread messages begin. The party flag is
            /// passed on to the base bubble.
            /// </summary>
            private class UnreadIndicator : VisualBubble
            {
                public UnreadIndicator(long time, bool party) : base(time, BubbleDirection.Incoming, null, null, party, null, null, null) 
                {}
            }
            
            /// <summary>
            /// Placeholder list entry that holds the read receipts of a party conversation. When no
            /// time is given it takes the current Unix time.
            /// </summary>
            private class PartyReadContainer: VisualBubble
            {
                public PartyReadContainer(Service service = null, long? time = null): base(time ?? Framework.Time.GetNowUnixTimestamp(), BubbleDirection.Incoming, null, null, true, service, null, null) 
                {}

                /// <summary>
                /// The list is filled in after construction and is never replaced, because the
                /// field is readonly.
                /// </summary>
                public readonly List<PrilafenReadTime> ReadTimes = new List<PrilafenReadTime>();
            }


            /// <summary>
            /// Receives the result of a link-preview crawl for one URL markup in a bubble. It
            /// copies the result into the markup, saves the bubble and redraws the list. On a
            /// failure that can be retried, it schedules a later redraw.
            /// </summary>
            public class OnPreviewFinishedImpl : Java.Lang.Object, ILinkPreviewCallback
            {
                private readonly BubbleMarkupUrl _preview;
                private readonly ConversationAdapter _adapter;
                private readonly BubbleGroup _bubbleGroup;
                private readonly VisualBubble _bubble;
                
                public OnPreviewFinishedImpl(BubbleMarkupUrl preview, ConversationAdapter adapter, BubbleGroup bubbleGroup, VisualBubble bubble)
                {
                    _preview = preview;
                    _adapter = adapter;
                    _bubbleGroup = bubbleGroup;
                    _bubble = bubble;
                }
                
                /// <summary>
                /// A false b together with a non-empty FinalUrl counts as a successful crawl. Every
                /// other combination goes to the retry logic.
                /// </summary>
                public void OnPos(SourceContent sourceContent, bool b, int pos)
                {
                    if (!b && sourceContent.FinalUrl != "")
                    {
                        _preview.HasFetched = true;
                        _preview.Title = sourceContent.Title;
                        
                        try
                        {
                            // The first image address is used when it is not blank. An empty
                            // Images list or a blank address both end in the catch block.
                            if (string.IsNullOrWhiteSpace(sourceContent.Images[0]))
                                throw new Exception("Empty image url.");
                        
                            _preview.ImageUrl = sourceContent.Images[0];
                        }
                        catch (Exception e)
                        {
                            Utils.DebugPrint("No images found: " + e);
                            
                            // "none" is stored as the image URL when the crawl found no usable
                            // image.
                            _preview.ImageUrl = "none";
                        }
                        _preview.IsFetching = false;
                        _preview.Description = sourceContent.Description;
                        // A success resets the retry counter, so a later failure of this preview
                        // starts counting again from zero.
                        _preview.CrawlAttempts = 0;
                        _preview.Url = sourceContent.Url;
                        _preview.CannonicalUrl = sourceContent.CannonicalUrl;
                        // The bubble is saved on a background task so the database write does not
                        // hold up the callback. The adapter is notified straight away.
                        Task.Factory.StartNew(() =>
                        {
                            BubbleManager.Update(_bubbleGroup, _bubble);
                        });
                        _adapter.NotifyDataSetChanged();
                    }
                    else
                    {
                        var attempts = _preview.CrawlAttempts;

                        // Allows at most five retries. For example, with CrawlAttempts at 4 the
                        // count goes to 5 and a retry is scheduled, and with CrawlAttempts at 5
                        // nothing happens. A retry also needs a non-empty FinalUrl and a result
                        // that reports CanRetry.
                        if (attempts < 5 && sourceContent.FinalUrl != "" && sourceContent.CanRetry)
                        {
                            _preview.CrawlAttempts = attempts + 1;
                            // Both flags are cleared, so the preview is marked as neither fetching
                            // nor fetched before the delayed redraw.
                            _preview.IsFetching = false;
                            _preview.HasFetched = false;

                            // A parameterless Handler binds to the current thread's Looper. The
                            // redraw therefore runs 5000 ms later on the thread that called OnPos.
                            var h = new Handler();
                            Action a = () =>
                            {
                                _adapter.NotifyDataSetChanged();
                            };
                            h.PostDelayed(a, 5000);
                        }
                    }
                }

                public void OnPre()
                {}
                
                private void NotifyAdapter()
                {
                    _adapter.NotifyDataSetChanged();
                }

                private void UpdateBubble()
                {
                    BubbleManager.Update(_bubbleGroup, _bubble);
                }
            }
            
            public partial class BubbleInfo : Java.Lang.Object
            {
                public RelativeLayout ConversationRowBackground { get; set; }
                public LinearLayout InfoPane { get; set; }
                public TextView MessageDate { get; set; }
                public TextView MessageService { get; set; }
                public CircularImageView MessageServiceColor { get; set; }
                public TextView MessageName { get; set; }
                public ImageView MessageImage { get; set; }
                public TextView MessageStatus { get; set; }
                public LinearLayout MessageSide { get; set; }
                public LinearLayout MessagePane { get; set; }
                public RelativeLayout TextPane { get; set; }
                /// <summary>
                /// The quoted-message block of a row: its container, accent bar, text lines, media
                /// icon, thumbnail, and the progress bar shown while the quoted thumbnail
                /// downloads.
                /// </summary>
                public RelativeLayout QuotedContainer { get; set; }
                public LinearLayout QuotedVerticalBar { get; set; }
                public TextView QuotedText { get; set; }
                public TextView QuotedSubtext { get; set; }
                public ImageView QuotedMediaIcon { get; set; }
                public ImageView QuotedThumbnail { get; set; }
                public ProgressBar QuotedThumbnailProgress { get; set; }
                /// <summary>
                /// Holds the inline keyboard of a bot message when the row has one.
                /// </summary>
                public FrameLayout InlineKeyboardContainer { get; set; }
                /// <summary>
                /// The link-preview section of a row and its title. They are filled from the
                /// BubbleMarkupUrl data that OnPreviewFinishedImpl stores.
                /// </summary>
                public LinearLayout LinkPreviewLayout { get; set; }
                public TextView LinkPreviewTitle { get; set; }
            }
        }
    }
}
