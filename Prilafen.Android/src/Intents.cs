/*
 * Receives content that other Android apps share or send to the app, and turns it into a
 * conversation in the main Prilafen activity. MediaIntentManager handles send, send-multiple and
 * view intents. It resolves each shared URI to a readable file, copying the content into app
 * storage when needed, and wraps it in a text, contact, image, audio, video or file bubble. It
 * then forwards the bubbles by storing a callback in Statics.OnceOffLoadConversation and
 * relaunching Prilafen. MessageIntentManager handles sms, smsto, mms and mmsto URIs: each running
 * IMessageIntent service maps the number to an address, the user picks one when several match, and
 * the matching conversation is opened or created with an optional prefilled body. Neither activity
 * runs without storage permission or while a plugin is dead, and each waits for
 * WhenServicesInitiallyStarted, starting MainService, before it does its work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Support.V7.App;
using Android.Widget;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Prilafen.Framework.Text.Android;
using Thought.vCards;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    // Transparent activity that is the target for shared images, text, vCards, audio, video, any
    // other type, and views of the mms-sms directory type. Its intent filters declare only what
    // Android may deliver here; the handler methods below choose the bubble type from the MIME
    // type they resolve themselves.
    [Activity(
        Label = "Prilafen",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        Theme = "@style/Prilafen.TransparentAppCompat.Light"
    )]
    [IntentFilter(
        new[] { Intent.ActionSend },
        Categories = new[] { Intent.CategoryDefault },
        DataMimeType = "image/*"
    )]
    [IntentFilter(
        new[] { Intent.ActionSendMultiple },
        Categories = new[] { Intent.CategoryDefault },
        DataMimeType = "image/*"
    )]
    [IntentFilter(
        new[] { Intent.ActionSend },
        Categories = new[] { Intent.CategoryDefault },
        DataMimeType = "text/plain"
    )]
    [IntentFilter(
        new[] { Intent.ActionSend },
        Categories = new[] { Intent.CategoryDefault },
        DataMimeType = "text/x-vcard"
    )]
    [IntentFilter(
        new[] { Intent.ActionSend },
        Categories = new[] { Intent.CategoryDefault },
        DataMimeType = "text/vcard"
    )]
    [IntentFilter(
        new[] { Intent.ActionSend },
        Categories = new[] { Intent.CategoryDefault },
        DataMimeType = "audio/*"
    )]
    [IntentFilter(
        new[] { Intent.ActionSend },
        Categories = new[] { Intent.CategoryDefault },
        DataMimeType = "video/*"
    )]
    [IntentFilter(
        new[] { Intent.ActionSend },
        Categories = new[] { Intent.CategoryDefault },
        DataMimeType = "*/*"
    )]
    [IntentFilter(
        new[] { Intent.ActionView },
        Categories = new[] { Intent.CategoryDefault },
        DataMimeType = "vnd.android-dir/mms-sms"
    )]
    public partial class MediaIntentManager : AppCompatActivity
    {
        // Prefix passed to Utils.DebugPrint by the catch blocks of the send handlers.
        private const String TAG = "[MediaIntentManager]";

        // Hands the bubbles to a new-message screen. The screen is not opened from this activity;
        // the work is deferred to the callback, which receives the Prilafen instance.
        private void Forward(VisualBubble[] bubbles)
        {
            // Stored before Prilafen is started, so the callback is in place when that activity
            // looks for it. Assigning replaces any callback still pending from an earlier intent.
            Statics.OnceOffLoadConversation = (prilafen) =>
            {
                // NewMessage reads the bubbles from this static field, not from the intent extras,
                // so only the most recently forwarded set is kept.
                NewMessage.ForwardBubbles = bubbles;
                var newMessageIntent = new Intent(prilafen, typeof(NewMessage));
                newMessageIntent.PutExtra("Send", true);
                newMessageIntent.PutExtra("ForwardFromIntent", true);
                prilafen.StartActivityForResult(newMessageIntent, 3739);
            };
            
            // ClearTop with NewTask brings an existing Prilafen instance forward and clears any
            // activities above it, instead of stacking a second copy.
            var intent = new Intent(this, typeof(Prilafen));
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
            intent.SetAction(global::Android.Content.Intent.ActionMain);
            intent.AddCategory(global::Android.Content.Intent.CategoryLauncher);
            StartActivity(intent);
        }

        // Opens a group's conversation in Prilafen through the same deferred-callback route as
        // Forward. MessageIntentManager also uses it. postLoad runs after ConversationLoad has
        // completed inside the callback, so it can act on the loaded conversation, for example to
        // set draft text.
        public static void LoadConversation(Activity context, BubbleGroup group, Action<Prilafen> postLoad = null)
        {
            Statics.OnceOffLoadConversation = (prilafen) =>
            {
                Conversation.Fetch(prilafen).ConversationLoad(group, false, false, false);
                if (postLoad != null)
                    postLoad(prilafen);
            };
            var intent = new Intent(context, typeof(Prilafen));
            intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
            intent.SetAction(global::Android.Content.Intent.ActionMain);
            intent.AddCategory(global::Android.Content.Intent.CategoryLauncher);
            context.StartActivity(intent);
        }

        // Holds the "please wait" dialog shown while services start for the first time.
        private ProgressDialog _initializingDialog = null;
        
        // Tries to open the conversation for the SMS thread named in the intent data. Returns true
        // only when a group was found, loaded and this activity finished; in any other case the
        // caller can fall back to other handling.
        private Boolean DoTextThreadIntentIfPossible()
        {
            // Only the first running Text service is considered, and it must also implement
            // TextThreadIntent for anything to happen.
            var firstOrDefault = ServiceManager.Running.FirstOrDefault(x => x is Text);
            if (firstOrDefault == null)
                return false;
            
            try
            {
                if (firstOrDefault is TextThreadIntent textThreadIntent)
                {
                    // The thread id is the last path segment of the data URI; a segment such as
                    // "42" becomes 42. A missing URI or a non-numeric segment throws, and the
                    // catch turns that into false.
                    var address = textThreadIntent.ThreadIdToPrilafenAddress(Int64.Parse(Intent.Data.LastPathSegment));
                
                    if (address != null)
                    {
                        var group = BubbleGroupManager.FindWithAddress(firstOrDefault, address);
                        if (group != null)
                        {
                            // In a unified group the concrete group is recorded as the sending
                            // group before the unified group is loaded, so replies still go out
                            // through this service.
                            if (group.IsUnified)
                            {
                                group.Unified.SendingGroup = group;
                                group = group.Unified;
                            }
                            
                            LoadConversation(this, group);
                            Finish();
                            return true;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        // Tells whether a path resolves to the app's private data directory or something inside
        // it. Both sides are canonicalized first, so ".." segments and symlinks cannot make an
        // inside path look outside.
        private static bool IsInAppDataDir(Context c, string path)
        {
            try
            {
                var dataDir = new global::Java.IO.File(c.ApplicationInfo.DataDir).CanonicalPath;
                var target = new global::Java.IO.File(path).CanonicalPath;
                // The added "/" stops sibling directories from matching: with a data dir of
                // /data/app, the path /data/app2/f does not count as inside even though the
                // strings share a prefix.
                return target == dataDir || target.StartsWith(dataDir + "/");
            }
            catch
            {
                // If either path cannot be canonicalized, it is treated as inside the data dir,
                // which makes every caller reject it.
                return true;
            }
        }

        // True for a file: URI whose path lies inside the app's data directory. Content URIs and
        // other schemes always return false here.
        private static bool IsAppDataFileUri(Context c, global::Android.Net.Uri uri)
        {
            return uri != null
                   && String.Equals(uri.Scheme, "file", StringComparison.OrdinalIgnoreCase)
                   && IsInAppDataDir(c, uri.Path);
        }

        // Finds a file path for a shared URI, trying cheaper sources first. First it rejects
        // app-data file URIs. Next it uses the URI path directly if a file exists there. Next it
        // asks the media database. Last it copies the content into app storage. Failures in the
        // middle two steps are swallowed, so each falls through to the next; the result is null
        // when even the copy fails.
        private static async Task<string> GetPath(Activity a, global::Android.Net.Uri uriPath, string mimeType)
        {
            if (IsAppDataFileUri(a, uriPath))
                return null;
            
            try
            {
                // The data-dir check runs again here because a non-file URI can still carry a path
                // that points into app storage.
                if (System.IO.File.Exists(uriPath.Path) && !IsInAppDataDir(a, uriPath.Path))
                    return uriPath.Path;
            }
            catch
            {
            }
            
            try
            {
                var test = Android.Common.AndroidMediaDatabase.getPath(a, uriPath);
                if (System.IO.File.Exists(test) && !IsInAppDataDir(a, test))
                    return test;
            }
            catch (Exception)
            {
            }

            return await WriteToFileFromNetworkStore(a, mimeType, uriPath);
        }

        // Maps a MIME type to the directory getter for its media kind by prefix ("image", "video",
        // "audio"); anything else goes to the general files directory.
        private static Func<String> GetPrilafenMediaPath(String mimeType)
        {
            if (mimeType.StartsWith("image"))
                return MediaManager.GetPrilafenPicturesPath;
            if (mimeType.StartsWith("video"))
                return MediaManager.GetPrilafenVideosPath;
            if (mimeType.StartsWith("audio"))
                return MediaManager.GetPrilafenAudioPath;
            return MediaManager.GetPrilafenFilesPath;
        }
        
        // Copies a content URI into a new file under the app's media folders and returns that
        // path, or null on failure. Every file it creates is registered with MediaShareDeletes, so
        // shared copies can be removed later and partial copies are removed on failure.
        private static async Task<String> WriteToFileFromNetworkStore(Context c, String mimeType, global::Android.Net.Uri uri)
        {
            String fileLocation = null;
            
            // Media files get a generated name with the extension implied by the MIME type; other
            // files keep their display name from the content provider.
            if (mimeType.StartsWith("image"))
                fileLocation = MediaManager.GeneratePrilafenMediaLocationUsingExtension(MediaManager.GetPrilafenPicturesPath, Common.MediaUtils.GetExtensionFromMimeType(mimeType));
            else if (mimeType.StartsWith("video"))
                fileLocation = MediaManager.GeneratePrilafenMediaLocationUsingExtension(MediaManager.GetPrilafenVideosPath, Common.MediaUtils.GetExtensionFromMimeType(mimeType));
            else if (mimeType.StartsWith("audio"))
                fileLocation = MediaManager.GeneratePrilafenMediaLocationUsingExtension(MediaManager.GetPrilafenAudioPath, Common.MediaUtils.GetExtensionFromMimeType(mimeType));
            else
            {
                var name = Android.Common.FileUtils.GetFileName(c, uri);
                // Without a display name there is no file to name, so the method returns before
                // anything is created or registered.
                if (String.IsNullOrWhiteSpace(name))
                    return null;
                fileLocation = MediaManager.GeneratePrilafenFileLocation(name);
            }
            
            // Registered before the copy starts, so the catch below can delete a half-written
            // file.
            MediaShareDeletes.Add(fileLocation);
            
            try
            {
                using (var pathStream = System.IO.File.Create(fileLocation))
                    using (var stream = c.ContentResolver.OpenInputStream(uri))
                        await stream.CopyToAsync(pathStream);

                // GIFs are left as copied. Other images are decoded, scaled and rotated to at most
                // 1000x1000 and re-saved as JPEG, off the UI thread.
                if (mimeType.StartsWith("image") && !MediaManager.IsGifType(mimeType))
                {
                    await Task.Factory.StartNew(() =>
                    {
                        using (var a = Android.Common.MediaUtils.ScaleAndOrientate(fileLocation, 1000, 1000))
                        {
                            var ext = MediaManager.GetExtensionWithoutPeriod(fileLocation);
                            // For a non-JPEG source the re-encoded image gets its own ".jpg"
                            // location; for example x.png becomes x.jpg. The PNG copy is then
                            // dropped with the same Remove call the catch uses. A JPEG source is
                            // overwritten in place, which works because the bitmap is already
                            // decoded before File.Create truncates the file.
                            if (ext != "jpeg" && ext != "jpg")
                            {
                                // Another picture shared in the same second may have its JPEG
                                // there already.
                                var big = MediaManager.GeneratePrilafenFileLocation(() => Path.GetDirectoryName(fileLocation),
                                    Path.ChangeExtension(Path.GetFileName(fileLocation), ".jpg"));
                                MediaShareDeletes.Remove(new[] { fileLocation }, true);
                                // The lambda captures fileLocation, so this reassignment also
                                // changes the path returned at the end of the method.
                                fileLocation = big;
                            }    
                            
                            // Registered before it is written, so that a copy that can't be
                            // written is deleted below.
                            MediaShareDeletes.Add(fileLocation);
                            using (var handle = System.IO.File.Create(fileLocation))
                                a.Compress(global::Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, handle);
                        }
                    });
                }
            }
            catch
            {
                // Removes whichever path is current at the time of failure, which may be the JPEG
                // if the failure came after the switch.
                MediaShareDeletes.Remove(new[] { fileLocation }, true);
                return null;
            }
            
            return fileLocation;
        }

        // Builds one outgoing bubble from a shared item, or returns null when it cannot be read.
        // Plain text with non-blank content becomes a TextBubble. Blank text/plain falls through
        // to the file branch like any other type. vCards become ContactBubbles that carry the raw
        // bytes. Everything else is resolved to a path through GetPath.
        private static async Task<VisualBubble> ConvertIntoVisualBubble(Activity a, global::Android.Net.Uri uriPath, string text, string mimeType)
        {
            VisualBubble bubble;
            
            if (mimeType == "text/plain" && !String.IsNullOrWhiteSpace(text))
                bubble = new TextBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, null, null, false, null, text);
            else if (mimeType == "text/x-vcard" || mimeType == "text/vcard")
            {
                try
                {
                    // vCards are read straight from the content resolver, not through GetPath, so
                    // the app-data file check is repeated here.
                    if (IsAppDataFileUri(a, uriPath))
                        return null;
                    
                    Byte[] bytes;
                    using (var ms = new MemoryStream())
                    {
                        using (var stream = a.ContentResolver.OpenInputStream(uriPath))
                            await stream.CopyToAsync(ms);
                        // The bytes are buffered once so they can be parsed for a name and also
                        // stored whole in the bubble.
                        bytes = ms.ToArray();
                    }

                    String name = null;
                    try
                    {
                        using (var ms = new MemoryStream(bytes))
                        {
                            using (var sr = new StreamReader(ms))
                            {
                                var vCardStandardReader = new vCardStandardReader();

                                var pathAbsolute = vCardStandardReader.Read(sr);
                                name = pathAbsolute.FormattedName;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A vCard that cannot be parsed is still sent; only its display name stays
                        // null.
                        Utils.DebugPrint($"Failed to get name from vCard: {e}");
                    }
                    
                    bubble = new ContactBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, null, null, false, null, name, bytes);
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                var path = await GetPath(a, uriPath, mimeType);
                if (path == null)
                    return null;

                // These checks include the slash ("image/"), so a bare "image" type goes to the
                // generic FileBubble branch even though WriteToFileFromNetworkStore would have
                // saved it as an image.
                if (mimeType.StartsWith("image/"))
                    bubble = new ImageBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, null, null, false, null, path, ImageBubble.Type.Downloaded);
                else if (mimeType.StartsWith("audio/"))
                    bubble = new AudioBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, null, null, false, null, path, AudioBubble.Type.Downloaded, false, 0, null);
                else if (mimeType.StartsWith("video/"))
                    bubble = new VideoBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, null, null, false, null, path, VideoBubble.Type.Downloaded);
                else // Generic file type (application or any others)
                    bubble = new FileBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, null, null, false, null, path, FileBubble.Type.Downloaded, Path.GetFileName(path), mimeType);
            }
            
            return bubble;
        }

        // Handles a single share. async void, so the whole body is wrapped in try/catch to keep
        // exceptions from escaping, and callback runs on both success and failure.
        private async void ActionSend(Action callback)
        {
            try
            {
                var cannotFindFile = new Action(() => { Toast.MakeText(this, Resource.String.CannotFindFile, ToastLength.Long).Show(); });
                var path = Intent.GetParcelableExtra(Intent.ExtraStream) as global::Android.Net.Uri;
                string mime;
                if (path != null)
                {
                    // The MIME type reported for the stream URI is preferred over the intent's
                    // declared type, which is used when the URI type is unknown or there is no
                    // stream at all (a text-only share).
                    mime = Common.MediaUtils.GetMimeType(this, path);
                    if (mime == null)
                        mime = Intent.Type;
                }
                else
                    mime = Intent.Type;
                
                var text = Intent.GetStringExtra(Intent.ExtraText);
                var bubble = await ConvertIntoVisualBubble(this, path, text, mime);
                
                if (bubble != null)
                    Forward(new[] { bubble });
                else
                    cannotFindFile();
                
                callback();
            }
            catch (Exception e)
            {
                Utils.DebugPrint(TAG, "ActionSend exception caught attempting to handle android.intent.action.SEND" + e);
                callback();
            }
        }

        // Handles a multi-item share by converting each stream URI in order and forwarding the
        // ones that succeed in a single batch. If the intent has no stream extra, only callback
        // runs.
        private async void ActionSendMultiple(Action callback)
        {
            try
            {
                if (Intent.HasExtra(Intent.ExtraStream))
                {
                    ProgressDialog progress;
                    if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                        progress = new ProgressDialog(this, Resource.Style.Theme_AppDialogFrame_Dark);
                    else
                        progress = new ProgressDialog(this, Resource.Style.Theme_AppDialogFrame);
                    
                    progress.SetMessage(Resources.GetString(Resource.String.WaitWhilePreparingMedia));
                    progress.Show();
                
                    var bubbles = new List<VisualBubble>();
                
                    var parcelableArrayListExtra = Intent.GetParcelableArrayListExtra(Intent.ExtraStream);
                    try
                    {
                        foreach (var uri in parcelableArrayListExtra)
                        {
                            var mime = Common.MediaUtils.GetMimeType(this, uri as global::Android.Net.Uri);
                            var bubble = await ConvertIntoVisualBubble(this, uri as global::Android.Net.Uri, null, mime);
                            if (bubble != null)
                                bubbles.Add(bubble);
                        }
                    }
                    finally
                    {
                        // Cancelled in finally, so the progress dialog closes even when a
                        // conversion throws.
                        progress.Cancel();
                    }

                    // Any shortfall gets a partial-failure toast. With 3 URIs and 2 bubbles, the
                    // toast shows and 2 are forwarded; with 0 bubbles both this toast and the
                    // all-failed toast below appear.
                    if (bubbles.Count != parcelableArrayListExtra.Count)
                        Toast.MakeText(this, Resource.String.CannotFindSomeFiles, ToastLength.Long).Show();
                
                    if (bubbles.Any())
                        Forward(bubbles.ToArray());
                    else
                        Toast.MakeText(this, Resource.String.CannotFindFiles, ToastLength.Long).Show();
                }
                
                callback();
            }
            catch (Exception e)
            {
                Utils.DebugPrint(TAG, "ActionSendMultiple exception caught attempting to handle android.intent.action.SEND_MULTIPLE" + e);
                callback();
            }
        }
        
        // Handles a view intent by forwarding its "sms_body" extra as a text bubble. Without that
        // extra only callback runs.
        private void ActionView(Action callback)
        {
            var body = Intent.GetStringExtra("sms_body");

            if (body != null)
            {
                var textBubble = new TextBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, null, null, false, null, body);
                var bubbles = new[] { textBubble };
                Forward(bubbles);
            }

            callback();
        }

        // Entry point for every share. The theme is chosen from the app-wide night mode. Without
        // storage permission the activity finishes silently, and a dead plugin finishes it with a
        // toast. Otherwise Perform runs at once if services are up, or later through
        // OnServicesInitialllyInitialized after MainService has been started.
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                SetTheme(Resource.Style.Theme_Transparent_Dark);
            else
                SetTheme(Resource.Style.Theme_Transparent);

            if (!Common.Permissions.HasStoragePermission(this))
            {
                Finish();
                return;
            }
            
            if (Common.Plugin.FindDeadPlugins(this).Any())
            {
                Toast.MakeText(this, Resource.String.NoPluginFound, ToastLength.Long).Show();
                Finish();
                return;
            }

            if (!Common.AndroidPlatform.ServicesInitiallyStarted)
            {
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                    _initializingDialog = new ProgressDialog(this, Resource.Style.Theme_AppDialogFrame_Dark);
                else
                    _initializingDialog = new ProgressDialog(this, Resource.Style.Theme_AppDialogFrame);
                
                _initializingDialog.SetMessage(Resources.GetString(Resource.String.WaitWhilePrilafenLoads));
                _initializingDialog.Show();
                
                // Subscribed before MainService.Start, so the event cannot fire before this
                // handler is attached.
                Common.AndroidPlatform.WhenServicesInitiallyStarted += OnServicesInitialllyInitialized;
                MainService.Start(this);
            }
            else
                Perform();
        }

        // The event may not arrive on the UI thread, so Perform is posted there. The handler
        // unsubscribes itself so it runs once, and so the event stops holding a reference to this
        // activity.
        private void OnServicesInitialllyInitialized(object sender, EventArgs e)
        {
            RunOnUiThread(() =>
            {
                Perform();
            });
            Common.AndroidPlatform.WhenServicesInitiallyStarted -= OnServicesInitialllyInitialized;
        }
    }

    /// <summary>
    /// Transparent activity for sms, smsto, mms and mmsto links. It turns the recipient in the URI
    /// into a conversation on a messaging service that can handle it.
    /// </summary>
    [Activity
    (
        Label = "Prilafen",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        Theme = "@style/Prilafen.TransparentAppCompat.Light"
    )]
    [IntentFilter(
        new[] { Intent.ActionView, Intent.ActionSend, Intent.ActionSendto },
        Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
        DataScheme = "sms"
    )]
    [IntentFilter(
        new[] { Intent.ActionView, Intent.ActionSend, Intent.ActionSendto },
        Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
        DataScheme = "smsto"
    )]
    [IntentFilter(
        new[] { Intent.ActionView, Intent.ActionSend, Intent.ActionSendto },
        Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
        DataScheme = "mms"
    )]
    [IntentFilter(
        new[] { Intent.ActionView, Intent.ActionSend, Intent.ActionSendto },
        Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
        DataScheme = "mmsto"
    )]
    public class MessageIntentManager : AppCompatActivity
    {
        // Holds the "please wait" dialog shown while services start; Action cancels it when it
        // runs.
        private ProgressDialog _initializingDialog = null;

        // Opens the conversation with an address on one service, optionally prefilling text. An
        // existing group is loaded directly. Otherwise a NewBubble is sent to create the group,
        // and its group is loaded if it can be found. Returns false only when that send fails.
        private async Task<bool> LoadConvo(Service service, String address, String text)
        {
            var group = BubbleGroupManager.FindWithAddress(service, address);

            if (group != null)
            {
                // As with thread intents, a unified group is loaded with the concrete group as its
                // sending group, so messages go out through the chosen service.
                if (group.IsUnified)
                {
                    group.Unified.SendingGroup = group;
                    group = group.Unified;
                }
                
                if (text == null)
                    MediaIntentManager.LoadConversation(this, group);
                else
                {
                    MediaIntentManager.LoadConversation(this, group, (prilafen) =>
                    {
                        Conversation.Fetch(prilafen).SetMessageText(text);
                    });
                }
                
                return true;
            }
            
            var bubble = new NewBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, address, null, false, service);
            var successfullySent = await BubbleManager.Send(bubble, false);
            
            if (successfullySent)
            {
                var newGroup = BubbleGroupManager.Find(bubble);
                if (newGroup != null)
                {
                    MediaIntentManager.LoadConversation(this, newGroup, (prilafen) =>
                    {
                        if (text != null)
                            Conversation.Fetch(prilafen).SetMessageText(text);
                    });
                }
                
                // Once the NewBubble has been sent this counts as success, even if the new group
                // was not found and nothing was opened.
                return true;
            }

            return false;
        }

        // Lazily yields a (service, address) pair for each service that implements IMessageIntent
        // and returns a non-null address for the number. With two services where one returns null,
        // one pair results.
        private static IEnumerable<Tuple<Service, string>> FetchMessageIntentServiceTuples(string number, IEnumerable<Service> services)
        {
            foreach (var service in services)
            {
                if (service is IMessageIntent messageIntent)
                {
                    var possibleAddress = messageIntent.PhoneNumberToServiceAddress(number);

                    if (possibleAddress != null)
                        yield return new Tuple<Service, string>(service, possibleAddress);
                }
            }
        }

        // Runs once services are ready. It validates the intent, extracts the recipient and
        // optional body, and opens the conversation on the single matching service or on the one
        // the user picks. Every path ends with Finish, either directly or through the dialog's
        // item or cancel handlers.
        private async void Action()
        {
            if (_initializingDialog != null)
                _initializingDialog.Cancel();
            
            // Services may have started without the platform initializing; in that case there is
            // nothing to open.
            if (!Common.AndroidPlatform.Initialized)
            {
                Toast.MakeText(this, Resource.String.ErrorCantLoadPrilafen, ToastLength.Long).Show();
                Finish();
                return;
            }
            
            if (Intent == null)
            {
                Finish();
                return;
            }

            var intent = Intent;

            if (intent.Data == null || !(Intent.Scheme == "smsto" || Intent.Scheme == "mmsto" || Intent.Scheme == "sms" || Intent.Scheme == "mms"))
            {
                Finish();
                return;
            }
            
            // The scheme-specific part is everything after the scheme, so "smsto:12345" gives
            // "12345".
            var recipient = intent.Data.SchemeSpecificPart;
            var text = Intent.GetStringExtra("sms_body");

            if (String.IsNullOrWhiteSpace(recipient))
            {
                Toast.MakeText(this, Resource.String.ErrorInvalidRecipient, ToastLength.Long).Show();
                Finish();
                return;
            }

            // Blank bodies are normalized to null so LoadConvo skips prefilling.
            if (String.IsNullOrWhiteSpace(text))
                text = null;

            var services = ServiceManager.Running.Where(x => x is IMessageIntent).ToList();
            if (!services.Any())
            {
                Toast.MakeText(this, Resource.String.ErrorOpeningNewText_Short, ToastLength.Long).Show();
                Finish();
                return;
            }
            
            var failedToOpenConversation = new Action(() =>
            {
                Toast.MakeText(this, Resource.String.ErrorOpeningNewText_Long, ToastLength.Long).Show();
            });
            
            
            var serviceList = FetchMessageIntentServiceTuples(recipient, services).ToList();
            
            if (serviceList.Count == 0)
            {
                failedToOpenConversation();
                Finish();
                return;
            }
            
            // With a single match no chooser is shown.
            if (serviceList.Count == 1)
            {
                var tuple = serviceList.First();
                if (!await LoadConvo(tuple.Item1, tuple.Item2, text))
                    failedToOpenConversation();
                
                Finish();
            }
            else
            {
                var alert = new global::Android.Support.V7.App.AlertDialog.Builder(this);
                // Items are listed in serviceList order, so e.Which indexes directly into
                // serviceList.
                alert.SetItems(serviceList.Select(x => x.Item1.Information.ServiceName).ToArray(), async (sender, e) =>
                {
                    var address = serviceList[e.Which].Item2;

                    var service = serviceList[e.Which].Item1;
                    if (!await LoadConvo(service, address, text))
                        failedToOpenConversation();
                    
                    Finish();
                });

                var dialog = (Dialog) alert.Create();
                // Dismissing the chooser without a choice finishes the activity, so the
                // transparent activity does not stay open.
                dialog.CancelEvent += (sender, e) => { Finish(); };
                dialog.Show();
            }
        }
        
        // Same gatekeeping as MediaIntentManager.OnCreate: theme, storage permission, dead
        // plugins, then either Action now or after the first service start.
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                SetTheme(Resource.Style.Theme_Transparent_Dark);
            else
                SetTheme(Resource.Style.Theme_Transparent);

            if (!Common.Permissions.HasStoragePermission(this))
            {
                Finish();
                return;
            }
            
            if (Common.Plugin.FindDeadPlugins(this).Any())
            {
                Toast.MakeText(this, Resource.String.NoPluginFound, ToastLength.Long).Show();
                Finish();
                return;
            }
            

            if (!Common.AndroidPlatform.ServicesInitiallyStarted)
            {
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                    _initializingDialog = new ProgressDialog(this, Resource.Style.Theme_AppDialogFrame_Dark);
                else
                    _initializingDialog = new ProgressDialog(this, Resource.Style.Theme_AppDialogFrame);
                
                _initializingDialog.SetMessage(Resources.GetString(Resource.String.WaitWhilePrilafenLoads));
                _initializingDialog.Show();
                
                Common.AndroidPlatform.WhenServicesInitiallyStarted += OnServicesInitialllyInitialized;
                MainService.Start(this);
            }
            else
                Action();
        }

        // Posts Action to the UI thread and unsubscribes so it runs only once for this activity.
        private void OnServicesInitialllyInitialized(object sender, EventArgs e)
        {
            RunOnUiThread(() =>
            {
                Action();
            });
            Common.AndroidPlatform.WhenServicesInitiallyStarted -= OnServicesInitialllyInitialized;
        }
    }
}
