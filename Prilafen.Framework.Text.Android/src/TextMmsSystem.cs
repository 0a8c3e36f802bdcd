/*
 * Sends and downloads MMS through Android's SmsManager and turns its asynchronous broadcasts into
 * blocking calls. Each call fills or reserves a temporary content Uri from MmsBodyProvider and
 * registers a per-guid entry that holds an AutoResetEvent in a static dictionary. It then passes
 * SmsManager a PendingIntent carrying that guid and waits, with no timeout, until the entry's
 * event is signalled. After a download, an acknowledge PDU is sent without waiting, and the
 * fetched bytes are parsed into parts.
 */
using Android.Content;
using Android.Telephony;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Android.App;
using Android.Net;
using Android.OS;
using Com.Prilafen.Googlemmswrapper;
using Com.Prilafen.Googlemmswrapper2;
using Android.Support.V4.Content;
using Android.Provider;
using System.Linq;
using Android.Database;
using MMS = Android.Provider.Telephony.Mms;
using SMS = Android.Provider.Telephony.Sms;

namespace Prilafen.Framework.Text.Android
{
    public class TextMmsSystem
    {
        /// <summary>
        /// Keyed by message guid and internal, so the code that handles the sent broadcast can
        /// reach the entries; every access here locks the dictionary itself.
        /// </summary>
        internal static readonly Dictionary<string, UploadResult> UploadIntents = new Dictionary<string, UploadResult>();
		
		/// <summary>
		/// Uri and Parts are filled only when State is Success.
		/// </summary>
		public class DownloadResult
		{
			public global::Android.Net.Uri Uri { get; set; }
			public MmsPart[] Parts { get; set; }
			public DownloadState State { get; set; }
		}
		
		/// <summary>
		/// Per-guid wait handle and state shared between Download and MmsDownloadReceiver.
		/// </summary>
		class InternalDownloadResult
		{
			public AutoResetEvent SpinLock { get; set; }
			public DownloadState State { get; set; }
		}

        /// <summary>
        /// Send returns this same object after the wait, so State and Uri are whatever was set
        /// before the signal; if nothing sets State, it stays Uploading, the enum's first value.
        /// </summary>
        public class UploadResult
        {
            public AutoResetEvent SpinLock { get; set; }
            public UploadState State { get; set; }
            public global::Android.Net.Uri Uri { get; set; }
        }

        /// <summary>
        /// Keyed by message guid; every access locks the dictionary.
        /// </summary>
        static readonly Dictionary<string, InternalDownloadResult> _downloadIntents = new Dictionary<string, InternalDownloadResult>();

        /// <summary>
        /// Incremented atomically so each PendingIntent gets its own request code; intents that
        /// differ only in extras would otherwise share one PendingIntent, and UpdateCurrent would
        /// overwrite one guid with another.
        /// </summary>
        static int _requestCode;
		
        public static UploadResult Send(Context c, string guid, string address, string to, long time, bool groupMmsEnabled, MmsPart part)
        {
            // A second Send for a guid that is already registered returns Aborted at once and
            // leaves the pending send untouched.
            lock (UploadIntents)
            {
                if (UploadIntents.ContainsKey(guid))
                    return new UploadResult { State = UploadState.Aborted };
            }

            var body = MmsBodyProvider.MakeTemporaryPointer(c);

            // Encodes the single part for the recipient into a PDU and copies it into the
            // temporary body that SmsManager reads.
            using (var stream = new MemoryStream(Pdu.Generate(c, to, new[] { part })))
                stream.CopyTo(body.OutputStream);
				
            // These extras let the sent broadcast find the entry by guid and the temporary body by
            // tempPath.
            var sentIntent = new Intent(SentBroadcastName, null, c, typeof(MmsSystemSentReceiver));
            sentIntent.PutExtra("guid", guid);
			sentIntent.PutExtra("address", address);
            sentIntent.PutExtra("tempPath", body.Uri);
			sentIntent.PutExtra("groupMmsEnabled", groupMmsEnabled);

            var sentPendingIntent = PendingIntent.GetBroadcast(c, Interlocked.Increment(ref _requestCode), sentIntent, PendingIntentFlags.UpdateCurrent);

            var result = new UploadResult { SpinLock = new AutoResetEvent(false) };

            // Registered before the send call, so a sent broadcast that arrives early still
            // finds the entry for this guid.
            lock(UploadIntents)
                UploadIntents[guid] = result;

            DebugPrint("Sending MMS from " + body.Uri);

            try
            {
                SmsManager.Default.SendMultimediaMessage(c, body.Uri, null, null, sentPendingIntent);
            }
            catch (Exception ex)
            {
                DebugPrint("Could not send MMS (system): " + ex);

                // On a synchronous failure the entry is removed and its handle disposed before
                // rethrowing, so the same guid can be sent again.
                lock (UploadIntents)
                    UploadIntents.Remove(guid);
                result.SpinLock.Dispose();
				
                body.Close();
                throw;
            }

            // Blocks until the entry's event is set; State and Uri are read from result only after
            // that.
            result.SpinLock.WaitOne();
            result.SpinLock.Dispose();

            lock (UploadIntents)
                UploadIntents.Remove(guid);
			
			return result;
        }

        public static DownloadResult Download(Context c, string guid, string mmsLocation, byte[] transactionId, bool groupMmsEnabled, bool persist)
		{
			// A new Download for the same guid wakes the earlier waiter with Aborted. That waiter
			// then returns Aborted without reading its body, and this call's entry replaces the
			// old one below.
			lock (_downloadIntents)
			{
				if (_downloadIntents.ContainsKey(guid))
				{
					var waiting = _downloadIntents[guid];
					waiting.State = DownloadState.Aborted;
					waiting.SpinLock.Set();
				}
			}
			
			var body = MmsBodyProvider.MakeTemporaryPointer(c);
			
			var receivedIntent = new Intent(BroadcastName, null, c, typeof(MmsDownloadReceiver));
            receivedIntent.PutExtra("guid", guid);
			
			var receivedPendingIntent = PendingIntent.GetBroadcast(c, Interlocked.Increment(ref _requestCode), receivedIntent, PendingIntentFlags.UpdateCurrent);
			
			// State starts as Downloading, the enum's first value.
			var download = new InternalDownloadResult { SpinLock = new AutoResetEvent(false) };
			
			lock (_downloadIntents)
				_downloadIntents[guid] = download;
			
			DebugPrint("Downloading MMS from " + mmsLocation + " to " + body.Uri);
			
			// If the call throws, State becomes Failed and the wait is skipped, because no
			// broadcast would ever signal it.
			var downloadStarted = true;
			
			try
			{
				SmsManager.Default.DownloadMultimediaMessage(c, mmsLocation, body.Uri, null, receivedPendingIntent);
			}
			catch (Exception ex)
			{
				DebugPrint("Could not download MMS (system): " + ex);
				
				download.State = DownloadState.Failed;
				downloadStarted = false;
			}
			
			if (downloadStarted)
				download.SpinLock.WaitOne();
			
			byte[] result = null;
			
			// The temporary body is read back into bytes only on Success.
			if (download.State == DownloadState.Success)
			{
				using (var mem = new MemoryStream())
				{
					body.InputStream.CopyTo(mem);
					result = mem.ToArray();
				}
			}
			
			// The body and wait handle are released on every path before the acknowledge step.
			body.Close();
			download.SpinLock.Dispose();
			
			lock (_downloadIntents)
			{
				InternalDownloadResult current;
				// Removes the entry only if it is still this call's own; a newer Download for the
				// same guid may have replaced it, and that entry must stay.
				if (_downloadIntents.TryGetValue(guid, out current) && current == download)
					_downloadIntents.Remove(guid);
			}
			
			// The acknowledge PDU for transactionId is sent whatever the download outcome,
			// including Failed or Aborted; errors here are only logged.
			try
			{
				var acknowledgePayload = Pdu.GenerateAcknowledgeForMmsDownload(c, transactionId);

				var body2 = MmsBodyProvider.MakeTemporaryPointer(c);

				using (var stream = new MemoryStream(acknowledgePayload))
					stream.CopyTo(body2.OutputStream);
				
				var ackSentIntent = new Intent(BroadcastName2, null, c, typeof(MmsSystemAckSentReceiver));
				ackSentIntent.PutExtra("tempPath", body2.Uri);

				// Request code 0 is fixed, so every ack reuses one PendingIntent, and
				// UpdateCurrent replaces its tempPath extra with the latest one.
				var ackSentPendingIntent = PendingIntent.GetBroadcast(c, 0, ackSentIntent, PendingIntentFlags.UpdateCurrent);

				DebugPrint("Sending MMS ack from " + body2.Uri);

				SmsManager.Default.SendMultimediaMessage(c, body2.Uri, null, null, ackSentPendingIntent);
				
				// We don't need to wait until server acknowledges delivery of acknowledge protocol data unit (PDU) for MMS download.
			}
			catch (Exception ex)
			{
				DebugPrint("Could not send MMS ack (system): " + ex);
			}
			
			// A parse that returns null, null parts or an empty part list counts as Failed even
			// after a Success broadcast; when there are no bytes, the non-Success state from the
			// wait is returned as it is.
			if (result != null)
			{
				var parsed = Pdu.Parse(c, result, groupMmsEnabled, persist);
				
				if (parsed != null && parsed.GetParts() != null && parsed.GetParts().Any())
					return new DownloadResult { State = DownloadState.Success, Parts = parsed.GetParts(), Uri = parsed.Uri };
				else
					return new DownloadResult { State = DownloadState.Failed };
			}
			else
				return new DownloadResult { State = download.State };
		}

        [BroadcastReceiver]
        [IntentFilter(new[] { BroadcastName })]
        class MmsDownloadReceiver : BroadcastReceiver
        {
            public override void OnReceive(Context context, Intent intent)
            {
                // Broadcasts carrying any other action are ignored.
                if (intent.Action != BroadcastName)
                {
                    DebugPrint("Received MmsDownloadReceiver broadcast with unexpected action " + intent.Action);
                    
                    return;
                }
				
            	var guid = intent.GetStringExtra("guid");
				
				lock (_downloadIntents)
				{
					// A broadcast for a guid with no entry, because it has already finished or
					// been replaced, is dropped.
					if (_downloadIntents.ContainsKey(guid))
					{
						// Only a ResultCode of Ok counts as Success; any other code is Failed.
						_downloadIntents[guid].State = ResultCode == global::Android.App.Result.Ok ? DownloadState.Success : DownloadState.Failed;
						_downloadIntents[guid].SpinLock.Set();
					}
				}
            }
        }
		
        /// <summary>
        /// MmsDownloadReceiver's intent filter and its action check both use BroadcastName.
        /// </summary>
        const string SentBroadcastName = "prilafen.framework.text.android.MMS_SENT";
        const string BroadcastName = "prilafen.framework.text.android.MMS_DOWNLOAD";
        const string BroadcastName2 = "prilafen.framework.text.android.MMS_ACK_SENT";
		
		public enum DownloadState
		{
			Downloading,
			Success,
			Failed,
			Aborted
		}
		
		public enum UploadState
        {
            Uploading,
			Success,
			Failed,
			Aborted
        }
		
		static void DebugPrint(string line)
		{
			Utils.DebugPrint(line);
		}
    }
}
