/*
 * Runs the sending and receiving of MMS messages for the text service. SaveIncoming stores raw
 * notification payloads, and ProcessIncoming later sends each one either to the MMS inbox (manual
 * download) or to the receiving database, then starts Process once the MMS connection is ready.
 * Process runs on a background task under _processLock and calls ReceiveMms and then SendMms; when
 * the last running task finishes, it closes the MMS connection and turns Wi-Fi back on. Outgoing
 * bubbles join _sending through RegisterForSend. Register must run before ProcessIncoming,
 * ReceiveMms or SendMms, because those read TextSettings and _receivingDatabase directly.
 */
using System;
using System.Text;
using Prilafen.Framework.Bubbles;
using Prilafen.Android.Common;
using System.Collections.Generic;
using Android.Telephony;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Media;
using Upload = Com.Prilafen.Googlemmswrapper.MmsNetwork.SendPartsResult;
using Download = Com.Prilafen.Googlemmswrapper.MmsReceived.GetPartsResult;
using Part = Com.Prilafen.Googlemmswrapper.MmsPart;
using Android.Net;
using System.Threading.Tasks;
using Android.Database;
using Android.Net.Wifi;
using Prilafen.Framework.Text.Android.WarningToasts;
using Thought.vCards;
using Com.Prilafen.Googlemmswrapper;
using Com.Prilafen.Googlemmswrapper2;

namespace Prilafen.Framework.Text.Android
{
    /// <summary>
    /// All state is static, so every caller in the process shares one send list, one receiving
    /// database and one set of locks.
    /// </summary>
    static class MmsHandler
    {
        /// <summary>
        /// Set by Register and cleared by Unregister; Process treats a null value as not ready and
        /// returns no receipts.
        /// </summary>
        public static TextSettings TextSettings { get; private set; }
        /// <summary>
        /// IsRegistered checks this field, and ParsePart passes it into every incoming bubble it
        /// builds.
        /// </summary>
        public static Text Service { get; private set; }

        /// <summary>
        /// Guards writes to the MMS inbox database in AddToMmsInbox; since it is public, other
        /// classes can take the same lock.
        /// </summary>
        public static readonly object MmsInboxLock = new object();

        /// <summary>
        /// Held for the whole receive-then-send body of Process; RegisterForSend and
        /// UnregisterForSend also take it, so the send list cannot change while a pass is running.
        /// </summary>
        private static readonly object _processLock = new object();
        /// <summary>
        /// Serializes AddAckToDb and ProcessOutgoingAcknowledgements over the acknowledgement
        /// database.
        /// </summary>
        private static readonly object _outgoingAckLock = new object();
        /// <summary>
        /// Serializes SaveIncoming and ProcessIncoming, so a payload is never added while
        /// ProcessIncoming is reading and removing stored ones.
        /// </summary>
        private static readonly object _incomingLock = new object();
        /// <summary>
        /// Holds one token object per running Process task; the task that leaves it empty closes
        /// the MMS connection.
        /// </summary>
        private static readonly List<object> _processingTasks = new List<object>();
        /// <summary>
        /// Outgoing tuples still waiting to be sent; the list object also serves as its own lock.
        /// </summary>
        private static readonly List<MmsSendingTuple> _sending = new List<MmsSendingTuple>();
        /// <summary>
        /// Notifications waiting to be downloaded. Register rebuilds it and Unregister sets it to
        /// null.
        /// </summary>
        private static SimpleDatabase<Com.Prilafen.Googlemmswrapper.MmsReceived, MmsReceivingEntry> _receivingDatabase;

        private static string GetIncomingDatabasePath(Context context)
        {
            return Path.Combine(AndroidPlatform.GetSettingsPath(context), "TextMmsIncoming.db");
        }

        /// <summary>
        /// Only persists the payload bytes; nothing is parsed here, and ProcessIncoming picks the
        /// entry up later.
        /// </summary>
        public static void SaveIncoming(Context context, byte[] payload)
        {
            lock (_incomingLock)
            {
                var incoming = new MmsIncoming
                {
                    Payload = payload
                };

                using (var db = new SqlDatabase<MmsIncoming>(GetIncomingDatabasePath(context)))
                {
                    db.Add(incoming);
                }
            }
        }

        /// <summary>
        /// Drains stored payloads into the inbox or the receiving database, then tries to start a
        /// processing pass for anything awaiting download.
        /// </summary>
        public static void ProcessIncoming(Context context)
        {
            lock (_incomingLock)
            {
                // Returns before the incoming database is read, so stored payloads stay on disk
                // until MMS is enabled.
                if (!TextSettings.MmsEnabled)
                {
                    Utils.DebugPrint("Mms is not enabled. Skipping.");
                    return;
                }

                // Does nothing unless at least one entry is waiting in the receiving database.
                Action attemptFetchAnyFullyDownloadedIncoming = () =>
                {
                    if (_receivingDatabase.Any())
                    {
                        // Wi-Fi is turned off first when DisableWifi is set; Process turns it back
                        // on when its last task ends.
                        if (TextSettings.DisableWifi)
                            TextMmsHelper.ChangeWifiState(context, false);

                        // The system MMS path skips EnableMms and is treated as a result of 0.
                        // Only 0 starts processing here; above 1 also turns Wi-Fi back on.
                        var enabled = TextMmsHelper.IsUsingSystemMms(TextSettings) ? 0 : MmsNetwork.EnableMms(context);
                        if (enabled == 0)
                        {
                            Utils.DebugPrint("EnableMMS is enabled.");
                            // The wake lock lasts as long as the Process task; ContinueWith runs
                            // whether the task finishes normally or faults.
                            var wakeLock = Platform.AquireWakeLock("IncomingMMS");
                            // Not awaited: ProcessIncoming returns at once, and the task later
                            // waits on _processLock if another pass is running.
                            Process(context)
                                .ContinueWith(x => wakeLock.Dispose());
                        }
                        else
                        {
                            Utils.DebugPrint("We'll need to wait for EnableMMS");
                            // A connection that can't be had brings no pass to turn Wi-Fi on again.
                            if (enabled > 1 && TextSettings.DisableWifi)
                                TextMmsHelper.ChangeWifiState(context, true);
                        }
                    }
                };

                var path = GetIncomingDatabasePath(context);
                // With no stored payloads the loop is skipped, but the fetch attempt below still
                // runs.
                if (File.Exists(path))
                {
                    using (var db = new SqlDatabase<MmsIncoming>(path))
                    {
                        foreach (var incoming in db.Store)
                        {
                            var data = incoming.Payload;
                            // Each payload is parsed as a notification so that its From address
                            // can be checked and stored.
                            var downloadInd = new Com.Prilafen.Googlemmswrapper.MmsReceived(data);

                            // Payloads whose sender gives true from Text.NumberInPrivaxyList are
                            // dropped without being stored anywhere.
                            if (!Text.NumberInPrivaxyList(context, downloadInd.From))
                            {
                                // In manual mode nothing is downloaded: the raw payload goes to
                                // the MMS inbox with the current time as its timestamp, and a
                                // notification is raised.
                                if (TextSettings.ManualMmsDownload)
                                    AddToMmsInboxAndRaiseNotification(context, downloadInd.From, Time.GetNowUnixTimestamp(), data);
                                else
                                    _receivingDatabase.Add(downloadInd, new MmsReceivingEntry(data));
                            }
                            else
                                Utils.DebugPrint("Number is blocked. Ignoring.");

                            // Every payload is removed once it has been handled, whichever branch
                            // ran, so each one is processed only once.
                            db.Remove(incoming);
                        }
                    }
                }

                // Runs even when the incoming file is missing, so entries left in the receiving
                // database by failed earlier downloads still trigger a pass.
                attemptFetchAnyFullyDownloadedIncoming();
            }
        }

        public static bool IsRegistered()
        {
            return Service != null;
        }

        /// <summary>
        /// The caller keeps the returned tuple to watch MmsStatus; the bubble is sent by SendMms
        /// during the next Process pass.
        /// </summary>
        public static MmsSendingTuple RegisterForSend(VisualBubble bubble)
        {
            var tuple = new MmsSendingTuple(MmsSendingTuple.Status.Waiting, bubble);

            lock (_processLock)
            {
                // Locks are always taken as _processLock and then _sending. SendMms takes only
                // _sending, but it runs inside Process, which already holds _processLock, so the
                // order stays the same.
                lock (_sending)
                    _sending.Add(tuple);
            }

            return tuple;
        }

        public static void UnregisterForSend(MmsSendingTuple tuple)
        {
            lock (_processLock)
            {
                lock (_sending)
                    _sending.Remove(tuple);
            }
        }

        /// <summary>
        /// Rebuilds each container's parsed Object from its stored Data bytes, so that ReceiveMms
        /// can read From and ContentLocation from the loaded entries.
        /// </summary>
        private static SimpleDatabase<Com.Prilafen.Googlemmswrapper.MmsReceived, MmsReceivingEntry> ProcessDatabaseReceiving(SimpleDatabase<Com.Prilafen.Googlemmswrapper.MmsReceived, MmsReceivingEntry> database)
        {
            foreach (var container in database)
                container.Object = new Com.Prilafen.Googlemmswrapper.MmsReceived(container.Serializable.Data);

            return database;
        }

        public static string GetMmsInboxLocation(Context context)
        {
            return Path.Combine(AndroidPlatform.GetSettingsPath(context), "DownloadFailedMMSs.db");
        }

        /// <summary>
        /// Sends every queued bubble as a single-part MMS. On failure it calls itself again after a
        /// delay, with attempt counting passes from 0.
        /// </summary>
        private static void SendMms(Context context, int attempt = 0)
        {
            // When sending is impossible, every entry is marked Failed but left in _sending and
            // not dequeued.
            if (!CanSendOrReceive(context, TextSettings))
            {
                lock (_sending)
                {
                    foreach (var entry in _sending)
                        entry.MmsStatus = MmsSendingTuple.Status.Failed;
                }

                return;
            }

            var processed = new List<MmsSendingTuple>();
            List<MmsSendingTuple> copyOfSending;

            // Works on a snapshot, so the _sending lock is not held during network sends.
            lock (_sending)
                copyOfSending = _sending.ToList();

            foreach (var entry in copyOfSending)
            {
                // part stays null for a bubble that matches none of the types below, which leads
                // to the "Unrecognized bubble" log; such an entry never enters processed and stays
                // in _sending.
                Part part = null;
                string mimeType = null;
                byte[] payload = null;

                var imageBubble = entry.Bubble as ImageBubble;
                if (imageBubble != null)
                {
                    // Animated images are sent as their raw file bytes, with no re-encoding.
                    if (imageBubble.IsAnimated)
                    {
                        mimeType = "image/gif";
                        payload = File.ReadAllBytes(imageBubble.ImagePath);
                    }
                    else
                    {
                        mimeType = "image/jpeg";
                        // Non-animated images are re-encoded through Platform.GenerateJpegBytes. A
                        // null result marks the entry Failed and skips it without adding it to
                        // processed.
                        payload = Platform.GenerateJpegBytes(
                            File.ReadAllBytes(imageBubble.ImagePath),
                            1000,
                            1000,
                            80);

                        if (payload == null)
                        {
                            entry.MmsStatus = MmsSendingTuple.Status.Failed;
                            continue;
                        }

                        // Writes the re-encoded bytes next to the source file with ".text"
                        // appended, so photo.png produces photo.png.text.
                        File.WriteAllBytes(imageBubble.ImagePath + ".text", payload);
                    }

                    // The part name uses the extension of the bubble's image path, with charset 0
                    // and the bubble's time.
                    part = new Part(Path.GetExtension(imageBubble.ImagePath), mimeType, payload, 0, imageBubble.Time);
                }

                var videoBubble = entry.Bubble as VideoBubble;
                if (videoBubble != null)
                {
                    // A path with no known video MIME type marks the entry Failed and skips it,
                    // without adding it to processed.
                    var type = Prilafen.Android.Common.MediaUtils.GetVideoMimeTypeFromPath(videoBubble.VideoPath);
                    if (type == null)
                    {
                        entry.MmsStatus = MmsSendingTuple.Status.Failed;
                        continue;
                    }

                    part = new Part(
                        Path.GetExtension(videoBubble.VideoPath),
                        type,
                        File.ReadAllBytes(videoBubble.VideoPath),
                        0,
                        videoBubble.Time);
                }

                var textBubble = entry.Bubble as TextBubble;
                if (textBubble != null)
                {
                    // The message is encoded as UTF-8, and the part is tagged with the matching
                    // UTF-8 charset.
                    part = new Part(
                        ".txt",
                        "text/plain",
                        System.Text.Encoding.UTF8.GetBytes(textBubble.Message),
                        TextMmsCharsets.UTF_8,
                        textBubble.Time);
                }

                var audioBubble = entry.Bubble as AudioBubble;
                if (audioBubble != null)
                {
                    // As with video, an unknown audio MIME type fails the entry at once, with no
                    // retry.
                    var type = Prilafen.Android.Common.MediaUtils.GetAudioMimeTypeFromPath(audioBubble.AudioPath);
                    if (type == null)
                    {
                        entry.MmsStatus = MmsSendingTuple.Status.Failed;
                        continue;
                    }

                    part = new Part(
                        Path.GetExtension(audioBubble.AudioPath),
                        type,
                        File.ReadAllBytes(audioBubble.AudioPath),
                        0,
                        audioBubble.Time);
                }

                var contactBubble = entry.Bubble as ContactBubble;
                if (contactBubble != null)
                {
                    // The stored vCard bytes are sent unchanged and tagged as UTF-8.
                    part = new Part(
                        ".vcf",
                        "text/x-vcard",
                        contactBubble.VCardData,
                        TextMmsCharsets.UTF_8,
                        contactBubble.Time);
                }

                if (part != null)
                {
                    // Logging only; the proxy values are passed to MmsNetwork.SendParts below as
                    // they are.
                    if (TextSettings.MmsProxy == null)
                        Utils.DebugPrint("Sending MMS on a null proxy.");
                    else
                        Utils.DebugPrint("Sending MMS on proxy " + TextSettings.MmsProxy + ":" + TextSettings.MmsPort);

                    try
                    {
                        // Marked Sending before the attempt, so watchers of the tuple see progress
                        // while the call blocks.
                        entry.MmsStatus = MmsSendingTuple.Status.Sending;

                        if (TextMmsHelper.IsUsingSystemMms(TextSettings))
                        {
                            // On the system MMS path the bubble leaves the queued manager before
                            // the send; on the network path it is dequeued when it leaves
                            // _sending after its attempts.
                            TextQueuedManager.Dequeue(entry.Bubble.ID);

                            // Party bubbles send to the address returned by
                            // TextPartyHelper.ConvertToPartySendingAddress, while the bubble's own
                            // address is passed unchanged as well.
                            var upload = TextMmsSystem.Send(
                                context,
                                entry.Bubble.ID,
                                entry.Bubble.Address,
                                entry.Bubble.Party ? TextPartyHelper.ConvertToPartySendingAddress(entry.Bubble.Address) : entry.Bubble.Address,
                                entry.Bubble.Time,
                                true,
                                part);

                            // Any non-success state is thrown so that the catch below marks the
                            // entry FailedRetry.
                            if (upload.State != TextMmsSystem.UploadState.Success)
                                throw new Exception("Failed to successfully send.");

                            // The last segment of the returned Uri becomes the bubble's IdService;
                            // with no Uri, IdService is left as it was.
                            if (upload.Uri != null)
                                entry.Bubble.IdService = upload.Uri.LastPathSegment;
                            else
                                Utils.DebugPrint("Persisting MMS returned no result (system). Sync agent will try it's best.");
                        }
                        else
                        {
                            // The next-to-last argument is true only while the bubble has no
                            // IdService yet.
                            var upload = MmsNetwork.SendParts(
                                context,
                                entry.Bubble.Party ? TextPartyHelper.ConvertToPartySendingAddress(entry.Bubble.Address) : entry.Bubble.Address,
                                TextSettings.Mmsc,
                                TextSettings.MmsProxy,
                                TextSettings.MmsPort,
                                new[] { part },
                                entry.Bubble.IdService == null,
                                true);

                            // A missing result counts as a failure and is thrown to the catch,
                            // which marks the entry for retry.
                            if (upload == null || upload.GetResult() == null)
                                throw new Exception("Send parts returned null.");

                            var sendResult = upload.GetResult();
                            Utils.DebugPrint("SendParts result: " + Convert.ToBase64String(sendResult));

                            // A response came back, but Pdu.HasSuccessfullySent must accept it
                            // before the send counts as a success.
                            if (!Com.Prilafen.Googlemmswrapper2.Pdu.HasSuccessfullySent(sendResult))
                                throw new Exception("Pdu has not successfully sent.");

                            if (upload.PersistedUri != null)
                                entry.Bubble.IdService = upload.PersistedUri.LastPathSegment;
                            else
                                Utils.DebugPrint("Persisting MMS returned no result. Sync agent will try it's best.");
                        }

                        // Successful entries are also added to processed, so that later code
                        // dequeues them and removes them from _sending.
                        processed.Add(entry);
                        entry.MmsStatus = MmsSendingTuple.Status.Success;
                    }
                    catch (Exception e)
                    {
                        Utils.DebugPrint(e.ToString());

                        // Failed attempts join processed too; the retry step below finds them by
                        // their FailedRetry status.
                        processed.Add(entry);
                        entry.MmsStatus = MmsSendingTuple.Status.FailedRetry;
                    }

                    // Skips the unrecognized-bubble log for every entry that produced a part.
                    continue;
                }

                Utils.DebugPrint("Unrecognized bubble.");
            }

            var incompleteSendingTuples = processed.Where(x => x.MmsStatus == MmsSendingTuple.Status.FailedRetry).ToList();
            // Retries while attempt is below 3: passes 0, 1 and 2 each start another pass, and the
            // pass with attempt 3 does not, so there are at most four passes.
            if (incompleteSendingTuples.Any() && attempt < 3)
            {
                Utils.DebugPrint("There were failed sending bubbles. Retrying to send... on attempt: " + attempt);

                // First we have to remove the successful transmissions from the sending list
                // so that we don't get any kind of double ups and confusions.
                foreach (var entry in processed.Where(x => x.MmsStatus != MmsSendingTuple.Status.FailedRetry))
                {
                    if (!TextMmsHelper.IsUsingSystemMms(TextSettings))
                        TextQueuedManager.Dequeue(entry.Bubble.ID);

                    lock (_sending)
                        _sending.Remove(entry);
                }

                // The recursive pass reads _sending again, so it includes every entry still listed
                // there, not only these.
                foreach (var entry in incompleteSendingTuples)
                    entry.MmsStatus = MmsSendingTuple.Status.Sending;

                // Blocks the task thread for two seconds while _processLock is still held, so
                // RegisterForSend waits too.
                Utils.Delay(2000).Wait();
                // ++attempt passes the increased count to the recursive pass.
                SendMms(context, ++attempt);
                return;
            }

            // Reached only on the final pass: entries still waiting for a retry become Failed.
            if (incompleteSendingTuples.Any())
            {
                foreach (var entry in incompleteSendingTuples)
                    entry.MmsStatus = MmsSendingTuple.Status.Failed;
            }

            // Removes everything that was attempted, successful or failed. Entries that failed
            // before any send was attempted are not in processed and stay in _sending.
            foreach (var entry in processed)
            {
                if (!TextMmsHelper.IsUsingSystemMms(TextSettings))
                    TextQueuedManager.Dequeue(entry.Bubble.ID);

                lock (_sending)
                    _sending.Remove(entry);
            }
        }

        /// <summary>
        /// True when the device reports a non-blank network operator; a missing telephony service
        /// gives false.
        /// </summary>
        public static bool HasSimCardAndSignal(Context context)
        {
            var telephonyManager = (TelephonyManager)context.GetSystemService(Context.TelephonyService);
            if (telephonyManager == null)
                return false;

            return !string.IsNullOrWhiteSpace(telephonyManager.NetworkOperator);
        }

        /// <summary>
        /// Returns true only when the active network is roaming and settings.RoamingMms is false.
        /// </summary>
        public static bool IsRoamingAndRoamingEnabled(Context context, TextSettings settings)
        {
            var connectivity = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            if (connectivity.ActiveNetworkInfo != null && connectivity.ActiveNetworkInfo.IsRoaming && !settings.RoamingMms)
                return true;

            return false;
        }

        /// <summary>
        /// Checks the connectivity service, the connection state, roaming against RoamingMms and,
        /// on the network path, mobile data; the first check that fails logs and returns false.
        /// </summary>
        public static bool CanSendOrReceive(Context context, TextSettings settings)
        {
            var connectivity = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            if (connectivity == null)
            {
                Utils.DebugPrint("Connectivity service is null for some reason.");
                return false;
            }

            // A null ActiveNetworkInfo passes this check and the roaming check, so the result then
            // depends only on mobile data.
            if (connectivity.ActiveNetworkInfo != null && !connectivity.ActiveNetworkInfo.IsConnected)
            {
                Utils.DebugPrint("We're not connected. How can we receive an MMS when we're not connected?");
                return false;
            }

            if (connectivity.ActiveNetworkInfo != null && connectivity.ActiveNetworkInfo.IsRoaming && !settings.RoamingMms)
            {
                Utils.DebugPrint("Can't receive MMS under roaming.");
                return false;
            }

            var mobileDataEnabled = true;
            // The mobile data setting is read only on the network path. If reading it throws,
            // mobileDataEnabled stays true and the method can still return true.
            if (!TextMmsHelper.IsUsingSystemMms(settings))
            {
                try
                {
                    mobileDataEnabled = connectivity.GetMobileDataEnabled();
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Can't get mobile data enabled. " + e);
                }
            }

            if (!mobileDataEnabled)
            {
                Utils.DebugPrint("Mobile data is disabled. There's nothing we can do. :o");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns one downloaded part into a bubble with the current time. The bubble goes to
        /// alternative when one is given, and otherwise to Service through RaiseMmsReceived.
        /// </summary>
        private static void ParsePart(Part part, string myPhoneNumber, Context context, string singletonNumber, Action<VisualBubble> alternative, string idService)
        {
            long timeNow = Time.GetNowUnixTimestamp();

            var recipients = part.GetRecipients();

            // Drops the device's own number from the recipients. If myPhoneNumber is null or
            // empty, the filter drops every recipient and addrs ends up empty.
            var addrs = recipients == null ? new List<string>() : recipients.Where(recipient => !(string.IsNullOrEmpty(myPhoneNumber) || PhoneBook.PhoneNumberComparer(recipient, myPhoneNumber))).ToList();

            // Check if this message is a group message, or a single one.
            bool isGroupMessage = !string.IsNullOrEmpty(myPhoneNumber) && addrs.Count > 1;

            // For recipients [me, A, B], addrs is [A, B], so the message is a group: address comes
            // from TextPartyHelper.GeneratePartyAddress([A, B]) and the sender becomes the
            // participant. A solo message uses the sender as the address and has no participant.
            string address = isGroupMessage ? TextPartyHelper.GeneratePartyAddress(addrs) : singletonNumber;
            string participantAddress = !isGroupMessage ? null : singletonNumber;

            Utils.DebugPrint("Party: " + isGroupMessage + " Address: " + address + " ParticipantAddress: " + participantAddress);
            Utils.DebugPrint(isGroupMessage ? "Incoming party MMS message." : "Incoming solo MMS message.");

            // A part without a MIME type produces no bubble.
            if (part.MimeType == null)
            {
                Utils.DebugPrint("Mime type is null. Skipping this MMS.");
                return;
            }

            if (MediaManager.IsImageType(part.MimeType))
            {
                Utils.DebugPrint("Got an image. Gif: " + MediaManager.IsGifType(part.MimeType));
                // The media file is written before the bubble exists, and the file extension comes
                // from the MIME type.
                string path = MediaManager.GeneratePrilafenMediaLocationUsingExtension(MediaManager.GetPrilafenPicturesPath, part.MimeType.GetExtensionFromMimeType());
                File.WriteAllBytes(path, part.GetData());

                // The bubble uses timeNow, the local receive time, and does not carry a time from
                // the message.
                var imageBubble = new ImageBubble(timeNow, Bubble.BubbleDirection.Incoming, address, participantAddress, isGroupMessage, Service, path, ImageBubble.Type.Unchecked, null, null, MediaManager.IsGifType(part.MimeType));
                imageBubble.ThumbnailBytes = Prilafen.Android.Common.MediaUtils.GenerateImageOrVideoThumbnail(context, imageBubble);
                imageBubble.IdService = idService;

                // ReceiveMms always passes null here, so downloaded parts always reach
                // RaiseMmsReceived.
                if (alternative != null)
                    alternative.Invoke(imageBubble);
                else
                    RaiseMmsReceived(imageBubble);
            }
            else if (MediaManager.IsVideoType(part.MimeType))
            {
                Utils.DebugPrint("Got a video");
                string path = MediaManager.GeneratePrilafenMediaLocationUsingExtension(MediaManager.GetPrilafenVideosPath, part.MimeType.GetExtensionFromMimeType());
                File.WriteAllBytes(path, part.GetData());

                VideoBubble vb = new VideoBubble(timeNow, Bubble.BubbleDirection.Incoming, address, participantAddress, isGroupMessage, Service, path, VideoBubble.Type.Unchecked, null, null);
                vb.ThumbnailBytes = Prilafen.Android.Common.MediaUtils.GenerateImageOrVideoThumbnail(context, vb);
                vb.IdService = idService;

                if (alternative != null)
                    alternative.Invoke(vb);
                else
                    RaiseMmsReceived(vb);
            }
            else if (MediaManager.IsAudioType(part.MimeType))
            {
                Utils.DebugPrint("Got an audio");
                string path = MediaManager.GeneratePrilafenMediaLocationUsingExtension(MediaManager.GetPrilafenAudioPath, part.MimeType.GetExtensionFromMimeType());
                File.WriteAllBytes(path, part.GetData());

                // Get duration
                long duration = 0;
                // The duration metadata is in milliseconds, and the bubble stores whole seconds:
                // "65432" gives 65.
                MediaMetadataRetriever mmr = null;
                try
                {
                    mmr = new MediaMetadataRetriever ();
                    mmr.SetDataSource(path);
                    string dur = mmr.ExtractMetadata(MetadataKey.Duration);
                    if (dur != null)
                        long.TryParse(dur, out duration);
                }
                catch {}
                finally
                {
                    // Release runs whenever a retriever was created, even if SetDataSource or
                    // ExtractMetadata threw.
                    if (mmr != null)
                        mmr.Release();
                }

                AudioBubble ab = new AudioBubble(timeNow, Bubble.BubbleDirection.Incoming, address, participantAddress, isGroupMessage, Service, path, AudioBubble.Type.Unchecked, false, (int)(duration / 1000), null)
                {
                    IdService = idService
                };

                if (alternative != null)
                    alternative.Invoke(ab);
                else
                    RaiseMmsReceived(ab);
            }
            else if (MediaManager.IsVCardType(part.MimeType))
            {
                Utils.DebugPrint("Got a MMS vcard");
                byte[] data = part.GetData();

                string name = null;
                // If the vCard cannot be read, name stays null but the contact bubble is still
                // built with the raw bytes.
                try
                {
                    using (var ms = new MemoryStream(data))
                    using (var sr = new StreamReader(ms))
                    {
                        vCardStandardReader reader = new vCardStandardReader();
                        vCard vcard = reader.Read(sr);

                        name = vcard.FormattedName;
                    }
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to get name from vCard: " + e);
                }

                var contactBubble = new ContactBubble(timeNow, Bubble.BubbleDirection.Incoming, address, participantAddress, isGroupMessage, Service, name, data, null)
                {
                    IdService = idService
                };

                if (alternative != null)
                    alternative.Invoke(contactBubble);
                else
                    RaiseMmsReceived(contactBubble);
            }
            else if (MediaManager.IsTextType(part.MimeType))
            {
                Utils.DebugPrint("Got a MMS text");

                // The text is decoded with the charset declared in the part, as given by
                // TextMmsCharsets.GetEncoding.
                TextBubble tb = new TextBubble(timeNow, Bubble.BubbleDirection.Incoming, address, participantAddress, isGroupMessage, Service, TextMmsCharsets.GetEncoding(part.Charset).GetString(part.GetData()), null)
                {
                    IdService = idService
                };

                if (alternative != null)
                    alternative.Invoke(tb);
                else
                    RaiseMmsReceived(tb);
            }
            else
                Utils.DebugPrint("Unknown type: " + part.MimeType);
        }

        private static string GetAckDatabase(Context c)
        {
            return Path.Combine(AndroidPlatform.GetSettingsPath(c), "TextMmsAcknowledgements.db");
        }

        /// <summary>
        /// Stores one acknowledgement for ProcessOutgoingAcknowledgements to apply later.
        /// </summary>
        public static void AddAckToDb(Context context, MmsAcknowledgement ack)
        {
            lock (_outgoingAckLock)
            {
                using (var db = new SqlDatabase<MmsAcknowledgement>(GetAckDatabase(context)))
                    db.Add(ack);
            }
        }

        /// <summary>
        /// Applies stored send results to their bubbles and removes each one after it has been
        /// applied.
        /// </summary>
        public static void ProcessOutgoingAcknowledgements(Context context)
        {
            lock (_outgoingAckLock)
            {
                var path = GetAckDatabase(context);

                // With no database file there is nothing to apply, and none is created.
                if (!File.Exists(path))
                    return;

                using (var db = new SqlDatabase<MmsAcknowledgement>(path))
                {
                    // ToList takes a snapshot so that db.Remove inside the loop does not disturb
                    // the iteration. Only entries with AckType 0 are handled; any others stay
                    // stored.
                    foreach (var sentEntry in db.Store.ToList().Where(x => x.AckType == 0))
                    {
                        Utils.DebugPrint(">>>>>>> SETTING " + sentEntry.BubbleGuid + " to sent. Success: " + sentEntry.Success + " LastPathSegment: " + sentEntry.LastPathSegment + " (ProcessSentAcksFromDb (MMS))");
                        VisualBubble bubbleOuter = null;

                        // Marks the bubble Complete or MmsFailed. The callback copies
                        // LastPathSegment into IdService and captures the bubble.
                        BubbleManager.UpdateStatus(Service, sentEntry.BubbleAddress, sentEntry.BubbleGuid, sentEntry.Success ? Bubble.BubbleStatus.Complete : Bubble.BubbleStatus.MmsFailed, bubble =>
                        {
                            bubble.IdService = sentEntry.LastPathSegment;
                            bubbleOuter = bubble;
                        });

                        // The failure event fires only when BubbleManager.UpdateStatus called the
                        // callback, that is, when the bubble was found.
                        if (bubbleOuter != null && !sentEntry.Success)
                            BubbleGroupEvents.RaiseBubbleFailed(bubbleOuter, BubbleGroupManager.FindWithAddress(Service, sentEntry.BubbleAddress));

                        // The entry is removed before the pointer is closed, so an error while
                        // closing cannot leave the acknowledgement to be applied again.
                        db.Remove(sentEntry);

                        // Close the pointer. It's not important whether or not it was successful
                        try
                        {
                            // TempPath is parsed as a content Uri for MmsBodyProvider.Pointer.
                            var uri = global::Android.Net.Uri.Parse(sentEntry.TempPath);
                            new MmsBodyProvider.Pointer(context, uri).Close();
                        }
                        catch (Exception e)
                        {
                            Utils.DebugPrint("Failed to close pointer: " + e);
                        }
                    }
                }
            }
        }

        public static void AddToMmsInboxAndRaiseNotification(Context context, string address, long time, byte[] data)
        {
            // The entry is saved first; a failure while raising the notification is swallowed and
            // does not undo the save.
            AddToMmsInbox(context, address, time, data);

            try
            {
                MmsInbox.Notification.Raise(context);
            }
            catch
            { }
        }

        private static void AddToMmsInbox(Context context, string address, long time, byte[] data)
        {
            // The raw payload is stored as Base64, which ProcessManual decodes back into bytes.
            var mmsFailed = new DownloadFailedMms
            {
                Address = address,
                Time = time,
                Serialized = Convert.ToBase64String(data)
            };

            lock (MmsInboxLock)
            {
                using (var sql = new SqlDatabase<DownloadFailedMms>(GetMmsInboxLocation(context)))
                    sql.Add(mmsFailed);
            }
        }

        /// <summary>
        /// Downloads either the whole receiving database (automatic mode) or only the supplied
        /// items (manual mode). In manual mode every item ends up in completed and gets a receipt:
        /// failures receive a false receipt in the catch, and then the final loop sends a true
        /// receipt for every completed entry that did not fail.
        /// </summary>
        private static void ReceiveMms(Context context, bool userInitiated = false, Action<MmsDownloadReceipt> userInitiatedResults = null, List<SimpleDatabase<Com.Prilafen.Googlemmswrapper.MmsReceived, MmsReceivingEntry>.Container> userInitiatedItems = null)
        {
            // Set when an automatic download fails below its attempt limit, which triggers another
            // processing pass at the end.
            bool retry = false;
            var completed = new List<SimpleDatabase<Com.Prilafen.Googlemmswrapper.MmsReceived, MmsReceivingEntry>.Container>();
            var failed = new List<SimpleDatabase<Com.Prilafen.Googlemmswrapper.MmsReceived, MmsReceivingEntry>.Container>();

            // Returns before any item is read, so in manual mode the caller gets no receipts at
            // all.
            if (!CanSendOrReceive(context, TextSettings))
                return;

            // The device's own number lets ParsePart detect group messages; without it every
            // message is treated as solo.
            string myPhoneNumber = null;
            try {
                var telephonyManager = (TelephonyManager)context.GetSystemService(Context.TelephonyService);
                myPhoneNumber = telephonyManager == null ? null : telephonyManager.Line1Number;
            }
            catch (Exception e) {
                Utils.DebugPrint ("Failed to get my phone number: " + e);
            }
            if (string.IsNullOrEmpty (myPhoneNumber))
                Utils.DebugPrint ("Phone number is null. Group MMS will never work.");

            // Manual mode uses only the supplied items. Automatic mode takes a snapshot of the
            // receiving database, because finished entries are removed after the loop.
            foreach (var entry in userInitiated ? userInitiatedItems : _receivingDatabase.ToList())
            {
                try
                {
                    if (TextSettings.MmsProxy == null)
                        Utils.DebugPrint("Receiving MMS on a null proxy.");
                    else
                        Utils.DebugPrint("Receiving MMS on proxy " + TextSettings.MmsProxy + ":" + TextSettings.MmsPort);

                    if (TextMmsHelper.IsUsingSystemMms(TextSettings))
                    {
                        // The notification's ContentLocation is passed for both location
                        // arguments, along with its transaction id bytes.
                        var download = TextMmsSystem.Download(
                            context,
                            entry.Object.ContentLocation,
                            entry.Object.ContentLocation,
                            entry.Object.GetTransactionIdBytes(),
                            true,
                            true);

                        if (download.State != TextMmsSystem.DownloadState.Success)
                            throw new Exception("Could not download (system).");

                        var uri = download.Uri;

                        string idService = null;
                        if (uri != null)
                            idService = uri.LastPathSegment;

                        Utils.DebugPrint(
                            "Persist Path: " +
                            uri + " - " + (uri == null ? null : uri.LastPathSegment));

                        // Each part becomes its own bubble, and every bubble shares the same
                        // IdService.
                        foreach (var part in download.Parts)
                            ParsePart(part, myPhoneNumber, context, entry.Object.From, null, idService);
                    }
                    else
                    {
                        var download = entry.Object.GetParts(
                            context,
                            TextSettings.MmsProxy,
                            TextSettings.MmsPort,
                            true,
                            true);

                        // A null result or null parts list is thrown to the catch and handled like
                        // any other failure.
                        if (download != null && download.GetParts() != null)
                        {
                            var uri = download.Uri;
                            string idService = null;
                            if (uri != null)
                                idService = uri.LastPathSegment;

                            Utils.DebugPrint(
                                "Persist Path: " +
                                uri + " - " + (uri == null ? null : uri.LastPathSegment));

                            foreach (var part in download.GetParts())
                                ParsePart(part, myPhoneNumber, context, entry.Object.From, null, idService);
                        }
                        else
                            throw new Exception("Could not get the parts");
                    }

                    // Added only when every part was parsed without throwing.
                    completed.Add(entry);
                }
                catch (Exception e)
                {
                    if (userInitiated)
                    {
                        Utils.DebugPrint("Attempt failed to manually download part. " + e);
                        completed.Add(entry);
                        failed.Add(entry);

                        // The receipt is identified by the checksum of the stored notification
                        // bytes, so the caller can match it to the inbox entry it came from.
                        userInitiatedResults(new MmsDownloadReceipt(false, MmsDownloadReceipt.CalculateChecksum(entry.Serializable.Data)));
                    }
                    else
                    {
                        // An entry whose FetchAttempts has already reached 9 is given up on its
                        // next failure: it is marked completed and moved to the MMS inbox.
                        if (entry.Serializable.FetchAttempts >= 10 - 1)
                        {
                            Utils.DebugPrint("Attempt failed to download part. Tried more than 10 times. Nuking MMS. It must be a dud: " + e);
                            completed.Add(entry);

                            AddToMmsInboxAndRaiseNotification(context, entry.Object.From, Time.GetNowUnixTimestamp(), entry.Object.GetData());
                        }
                        else
                        {
                            Utils.DebugPrint("Parts failed to be downloaded. Trying again. Attempt " + entry.Serializable.FetchAttempts + " : " + e);
                            // The raised count is saved at once, so it survives until the next
                            // pass.
                            entry.Serializable.FetchAttempts += 1;

                            _receivingDatabase.SaveChanges();
                            retry = true;
                        }
                    }
                }
            }

            // Removes finished and abandoned entries together. Manual items were never in the
            // receiving database.
            _receivingDatabase.Remove(completed);

            if (userInitiated)
            {
                // Manual items that failed already got a false receipt in the catch, so this loop
                // sends true receipts only for the rest.
                foreach (var entry in completed.Where(x => !failed.Contains(x)))
                    userInitiatedResults(new MmsDownloadReceipt(true, MmsDownloadReceipt.CalculateChecksum(entry.Serializable.Data)));
            }

            if (!userInitiated)
            {
                // Schedules a new Process task. That task waits on _processLock, which the current
                // task still holds until SendMms returns.
                if (retry || _receivingDatabase.Any())
                {
                    Utils.DebugPrint("On a retry, or there's more to download.... Going again...");

                    if (TextSettings.DisableWifi)
                        TextMmsHelper.ChangeWifiState(context, false);

                    var enabled = TextMmsHelper.IsUsingSystemMms(TextSettings) ? 0 : MmsNetwork.EnableMms(context);
                    if (enabled == 0)
                    {
                        Utils.DebugPrint("EnableMMS is enabled.");
                        var wakeLock = Platform.AquireWakeLock("IncomingMMS");
                        Process(context)
                            .ContinueWith(x => wakeLock.Dispose());
                    }
                    else
                    {
                        Utils.DebugPrint("We need to wait for EnableMMS...");
                        // A connection that can't be had brings no pass to turn Wi-Fi on again.
                        if (enabled > 1 && TextSettings.DisableWifi)
                            TextMmsHelper.ChangeWifiState(context, true);
                    }
                }
            }
        }

        private static void RaiseMmsReceived(VisualBubble bubble)
        {
            Service.EventBubble(bubble);
        }

        /// <summary>
        /// Must be called before any processing. It also reloads the receiving database and
        /// restores the parsed notification of each entry.
        /// </summary>
        public static void Register(TextSettings textSettings, Text service)
        {
            TextSettings = textSettings;
            Service = service;
            _receivingDatabase = ProcessDatabaseReceiving(new SimpleDatabase<Com.Prilafen.Googlemmswrapper.MmsReceived, MmsReceivingEntry>("MmsReceiving", false, 604800 /* 1 week */));
        }

        /// <summary>
        /// After this, Process returns empty results, while HasReceiving and IsRegistered return
        /// false.
        /// </summary>
        public static void Unregister()
        {
            _receivingDatabase = null;
            TextSettings = null;
            Service = null;
        }

        /// <summary>
        /// Reports whether one manually requested download succeeded, identified by the checksum of
        /// its notification bytes.
        /// </summary>
        public class MmsDownloadReceipt : IMmsReceipt
        {
            public bool Success { get; set; }
            public string Md5Checksum { get; set; }

            public MmsDownloadReceipt(bool success, string md5Checksum)
            {
                Success = success;
                Md5Checksum = md5Checksum;
            }

            /// <summary>
            /// Returns the MD5 hash of the data as lowercase hex, two characters per byte, so a
            /// 16-byte hash gives 32 characters.
            /// </summary>
            public static string CalculateChecksum(byte[] data)
            {
                using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                {
                    StringBuilder sBuilder = new StringBuilder();
                    byte[] hash = md5.ComputeHash(data);

                    for (int i = 0; i < hash.Length; i++)
                        sBuilder.Append(hash[i].ToString("x2"));

                    return sBuilder.ToString();
                }
            }
        }

        /// <summary>
        /// Decodes each inbox entry's Base64 payload into a container outside the receiving
        /// database and runs a manual pass over just those containers.
        /// </summary>
        public static Task<List<IMmsReceipt>> ProcessManual(DownloadFailedMms[] failedMmss, Context context)
        {
            return Process(context, true, failedMmss.Select(x =>
            {
                var data = Convert.FromBase64String(x.Serialized);
                return new SimpleDatabase<Com.Prilafen.Googlemmswrapper.MmsReceived, MmsReceivingEntry>.Container(new Com.Prilafen.Googlemmswrapper.MmsReceived(data), new MmsReceivingEntry(data));
            }).ToList());
        }

        public static bool IsSending()
        {
            // True while any tuple is still listed, including ones marked Failed.
            lock(_sending)
                return _sending.Any();
        }

        public static bool HasReceiving()
        {
            // Returns false after Unregister, when the database is null.
            lock (_sending)
                return _receivingDatabase != null && _receivingDatabase.Any();
        }

        /// <summary>
        /// Starts a background task that receives and then sends under _processLock, and returns
        /// receipts only for manual downloads.
        /// </summary>
        public static Task<List<IMmsReceipt>> Process(Context context, bool userInitiated = false, List<SimpleDatabase<Com.Prilafen.Googlemmswrapper.MmsReceived, MmsReceivingEntry>.Container> userInitiatedReceivedItems = null)
        {
            return Task<List<IMmsReceipt>>.Factory.StartNew(() =>
            {
                // Nothing is registered as running, so this early return cannot trigger the
                // closing of the MMS connection.
                if (TextSettings == null || !TextSettings.MmsEnabled)
                {
                    Utils.DebugPrint("We're either not ready to receive the MMS message, or Mms is not enabled.");
                    return new List<IMmsReceipt>();
                }

                // The token is added before the task waits on _processLock, so tasks that are
                // still waiting keep the MMS connection open.
                var token = new object();
                lock (_processingTasks)
                    _processingTasks.Add(token);

                lock (_processLock)
                {
                    var mmsReceipts = new List<IMmsReceipt>();

                    try
                    {
                        ReceiveMms(
                            context,
                            userInitiated,
                            receipt => mmsReceipts.Add(receipt),
                            userInitiatedReceivedItems);
                        // Pending sends are processed on every pass, including manual download
                        // passes.
                        SendMms(context);

                        Utils.DebugPrint("Finished processing task for MMS messages.");
                    }
                    finally
                    {
                        lock (_processingTasks)
                        {
                            Utils.DebugPrint("Finished processing task for MMS messages (after lock). Removing...");
                            _processingTasks.Remove(token);

                            // Only the last task to finish closes the MMS connection and, when
                            // DisableWifi is set, turns Wi-Fi back on.
                            if (!_processingTasks.Any())
                            {
                                Utils.DebugPrint("No MMS tasks left. Closing EnableMms");

                                try
                                {
                                    MmsNetwork.DisableMms(context);
                                }
                                catch (Exception e)
                                {
                                    Utils.DebugPrint("Failed to close EnableMMS: " + e);
                                }

                                if (TextSettings.DisableWifi)
                                    TextMmsHelper.ChangeWifiState(context, true);
                            }
                            else
                                Utils.DebugPrint("Multiple MMS tasks left. Not going to close yet.");
                        }
                    }

                    // In automatic mode this list is always empty, because ReceiveMms calls the
                    // receipt callback only in manual mode.
                    return mmsReceipts;
                }
            });
        }

        /// <summary>
        /// Empty interface that MmsDownloadReceipt implements; it is the element type of the lists
        /// returned by Process and ProcessManual.
        /// </summary>
        public interface IMmsReceipt
        {
        }
    }
}
