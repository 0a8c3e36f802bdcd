// Stand-in for the Google MMS library wrapper (com.prilafen.googlemmswrapper) and the carrier's MMS network behind it: nothing leaves this machine. The MMSC and proxy the app names are never contacted; MmsCarrier answers instead, recording what was sent and serving the messages a run offers. The phone's message store is a list in the app's data folder that hands out content uris; like a phone's, its ids go on across starts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Net;
using Android.Runtime;
using Android.Telephony;
using Com.Prilafen.Googlemmswrapper2;

namespace Com.Prilafen.Googlemmswrapper
{
	/// <summary>One part of a picture message: its data, MIME type and charset (0 when it has none).</summary>
	[Register ("com/prilafen/googlemmswrapper/MmsPart", DoNotGenerateAcw = true)]
	public class MmsPart : Java.Lang.Object
	{
		readonly byte[] data;

		public MmsPart (string extension, string mimeType, byte[] data, int charset, long time)
		{
			Extension = extension;
			MimeType = mimeType;
			this.data = data;
			Charset = charset;
			Time = time;
		}

		public string Extension { get; }
		public string MimeType { get; }
		public int Charset { get; }
		public long Time { get; }
		internal string[] Recipients { get; set; }

		public byte[] GetData () { return data; }

		/// <summary>For a received part, who the message was between: its sender, then (with group
		/// MMS) its other recipients, the phone's own number among them. Null for a part to send.</summary>
		public string[] GetRecipients () { return Recipients; }
	}

	/// <summary>A notification of a picture message waiting at the MMSC (an M-Notification.ind,
	/// as the WAP push brings it).</summary>
	[Register ("com/prilafen/googlemmswrapper/MmsReceived", DoNotGenerateAcw = true)]
	public class MmsReceived : Java.Lang.Object
	{
		readonly byte[] data;
		readonly byte[] transactionId;

		public MmsReceived (byte[] data)
		{
			this.data = data;
			var headers = PduCodec.Parse (data);
			From = headers.From;
			ContentLocation = headers.ContentLocation;
			transactionId = headers.TransactionIdBytes;
		}

		public string From { get; }
		public string ContentLocation { get; }

		public byte[] GetData () { return data; }
		public byte[] GetTransactionIdBytes () { return transactionId; }

		/// <summary>Fetches the message from its content location through the MMS proxy; null when
		/// the MMSC has nothing there.</summary>
		public GetPartsResult GetParts (Context context, string proxy, int port, bool groupMmsEnabled, bool persist)
		{
			MmsNetwork.CheckConnected (context);
			Host.Record ("MMS fetched from " + ContentLocation + " through " + (proxy ?? "no proxy") + ":" + port);
			var retrieveConf = MmsCarrier.Fetch (ContentLocation);
			if (retrieveConf == null)
				return null;
			return Pdu.Parse (context, retrieveConf, groupMmsEnabled, persist);
		}

		[Register ("com/prilafen/googlemmswrapper/MmsReceived$GetPartsResult", DoNotGenerateAcw = true)]
		public class GetPartsResult : Java.Lang.Object
		{
			readonly MmsPart[] parts;

			public GetPartsResult (Android.Net.Uri uri, MmsPart[] parts)
			{
				Uri = uri;
				this.parts = parts;
			}

			/// <summary>Where the message was kept in the phone's store, or null.</summary>
			public Android.Net.Uri Uri { get; }

			public MmsPart[] GetParts () { return parts; }
		}
	}

	[Register ("com/prilafen/googlemmswrapper/MmsNetwork", DoNotGenerateAcw = true)]
	public class MmsNetwork : Java.Lang.Object
	{
		/// <summary>Asks for the mobile network's MMS connection: 0 when it is up, 3 when it can't be
		/// had (no mobile data).</summary>
		public static int EnableMms (Context context)
		{
			if (!IsConnected (context)) {
				Host.Record ("MMS connection refused: no mobile data");
				return 3;
			}
			Host.Record ("MMS connection up");
			return 0;
		}

		public static void DisableMms (Context context)
		{
			Host.Record ("MMS connection released");
		}

		/// <summary>Sends the parts as one M-Send.req to the MMSC through the proxy; the result holds
		/// the MMSC's M-Send.conf. With persist the sent message is kept in the phone's store.</summary>
		public static SendPartsResult SendParts (Context context, string to, string mmsc, string proxy, int port, MmsPart[] parts, bool persist, bool groupMmsEnabled)
		{
			CheckConnected (context);
			if (string.IsNullOrWhiteSpace (mmsc))
				throw new IOException ("No MMSC to send to.");
			var sendReq = Pdu.Generate (context, to, parts);
			var sendConf = MmsCarrier.Receive (to, mmsc, sendReq);
			var uri = persist ? MmsCarrier.Keep ("MMS to " + to + " (" + parts.Length + " parts)", "mms", to.Split (';')) : null;
			return new SendPartsResult (sendConf, uri);
		}

		internal static bool IsConnected (Context context)
		{
			var connectivity = context.GetSystemService (Context.ConnectivityService) as ConnectivityManager;
			return connectivity != null && connectivity.GetNetworkInfo (ConnectivityType.Mobile).IsConnected;
		}

		internal static void CheckConnected (Context context)
		{
			if (!IsConnected (context))
				throw new IOException ("The mobile network is not connected.");
		}

		[Register ("com/prilafen/googlemmswrapper/MmsNetwork$SendPartsResult", DoNotGenerateAcw = true)]
		public class SendPartsResult : Java.Lang.Object
		{
			readonly byte[] result;

			public SendPartsResult (byte[] result, Android.Net.Uri persistedUri)
			{
				this.result = result;
				PersistedUri = persistedUri;
			}

			public Android.Net.Uri PersistedUri { get; }

			/// <summary>The MMSC's answer, an M-Send.conf.</summary>
			public byte[] GetResult () { return result; }
		}
	}

	[Register ("com/prilafen/googlemmswrapper/MmsPersister", DoNotGenerateAcw = true)]
	public class MmsPersister : Java.Lang.Object
	{
		/// <summary>Keeps a received text message (its PDUs joined) in the phone's SMS inbox.</summary>
		public static Android.Net.Uri PersistReceivedSms (Context context, SmsMessage[] messages)
		{
			var text = string.Concat (messages.Select (x => x.MessageBody));
			return MmsCarrier.Keep ("SMS from " + messages.First ().OriginatingAddress + ": " + text, "sms/inbox", new[] { messages.First ().OriginatingAddress });
		}
	}

	/// <summary>The carrier's MMS network and the phone's message store, as a run sees them: not
	/// part of the library. The MMSC records each message sent and answers Ok; a message a run
	/// offers waits at a content location, kept in the data folder's "mmsc" as a carrier keeps it
	/// for days, so a later run can still fetch it.</summary>
	public static class MmsCarrier
	{
		const string Mmsc = "http://mmsc.carrier.invalid/mms/";
		static readonly object storeLock = new object ();

		/// <summary>Puts a message from from to the recipients at the MMSC (an M-Retrieve.conf) and
		/// gives the M-Notification.ind the network pushes to the phone for it.</summary>
		public static byte[] Offer (string from, IEnumerable<string> to, params MmsPart[] parts)
		{
			var transactionId = PduCodec.NewTransactionId ();
			var location = Mmsc + transactionId;

			var retrieve = new PduWriter ();
			retrieve.Octet (PduCodec.MessageType, PduCodec.RetrieveConf);
			retrieve.Text (PduCodec.TransactionId, transactionId);
			retrieve.Octet (PduCodec.Version, PduCodec.Version12);
			retrieve.Text (PduCodec.MessageId, transactionId + "@mmsc");
			retrieve.Field (PduCodec.Date);
			retrieve.LongInteger (DateTimeOffset.UtcNow.ToUnixTimeSeconds ());
			WriteFrom (retrieve, from);
			foreach (var address in to) {
				retrieve.Field (PduCodec.To);
				retrieve.EncodedString (PduCodec.ToPduAddress (address));
			}
			retrieve.Body (parts);
			var retrieveConf = retrieve.ToArray ();
			var waiting = Waiting (location);
			Directory.CreateDirectory (Path.GetDirectoryName (waiting));
			File.WriteAllBytes (waiting, retrieveConf);

			var notification = new PduWriter ();
			notification.Octet (PduCodec.MessageType, PduCodec.NotificationInd);
			notification.Text (PduCodec.TransactionId, transactionId);
			notification.Octet (PduCodec.Version, PduCodec.Version12);
			WriteFrom (notification, from);
			notification.Octet (PduCodec.MessageClass, PduCodec.ClassPersonal);
			notification.Field (PduCodec.MessageSize);
			notification.LongInteger (retrieveConf.Length);
			notification.Field (PduCodec.Expiry);
			notification.ValueLength (5);
			notification.Byte (PduCodec.RelativeToken);
			notification.LongInteger (604800);
			notification.Text (PduCodec.ContentLocation, location);
			return notification.ToArray ();
		}

		static void WriteFrom (PduWriter w, string from)
		{
			var inner = new PduWriter ();
			inner.Byte (PduCodec.AddressPresentToken);
			inner.EncodedString (PduCodec.ToPduAddress (from));
			var bytes = inner.ToArray ();
			w.Field (PduCodec.From);
			w.ValueLength (bytes.Length);
			w.Bytes (bytes);
		}

		/// <summary>The message kept at a location, as the MMSC serves it; null when there is none.</summary>
		public static byte[] Fetch (string location)
		{
			if (location == null || !location.StartsWith (Mmsc))
				return null;
			var waiting = Waiting (location);
			return File.Exists (waiting) ? File.ReadAllBytes (waiting) : null;
		}

		static string Waiting (string location)
		{
			return Path.Combine (Host.DataDirectory, "mmsc", location.Substring (Mmsc.Length));
		}

		/// <summary>The MMSC takes an M-Send.req and answers with an M-Send.conf.</summary>
		internal static byte[] Receive (string to, string mmsc, byte[] sendReq)
		{
			var headers = PduCodec.Parse (sendReq);
			Host.Record ("MMS to " + to + " through " + mmsc + ": " + string.Join (", ", headers.Parts.Select (x => x.MimeType)));

			var conf = new PduWriter ();
			conf.Octet (PduCodec.MessageType, PduCodec.SendConf);
			conf.Text (PduCodec.TransactionId, headers.TransactionId ?? PduCodec.NewTransactionId ());
			conf.Octet (PduCodec.Version, PduCodec.Version12);
			conf.Octet (PduCodec.ResponseStatus, PduCodec.ResponseOk);
			conf.Text (PduCodec.MessageId, PduCodec.NewTransactionId () + "@mmsc");
			return conf.ToArray ();
		}

		/// <summary>What the MMSC answers a PDU the phone's own MMS service sends: an M-Send.req is taken
		/// and answered with its M-Send.conf, an acknowledgement of a download with nothing.</summary>
		public static byte[] Take (byte[] pdu)
		{
			var headers = PduCodec.Parse (pdu);
			if (headers.MessageType == PduCodec.SendReq)
				return Receive (string.Join (";", headers.To), "the phone's MMS service", pdu);
			Host.Record ("MMS acknowledged: " + headers.TransactionId);
			return new byte [0];
		}

		/// <summary>Keeps a message with these numbers in the phone's store and their thread, giving
		/// its uri (content://sms/inbox/1, …).</summary>
		internal static Android.Net.Uri Keep (string what, string kind, IEnumerable<string> numbers)
		{
			Host.KeepThread (numbers);
			int id;
			var store = Path.Combine (Host.DataDirectory, "message_store");
			lock (storeLock) {
				File.AppendAllLines (store, new[] { kind + ": " + what.Replace ('\n', ' ') });
				id = File.ReadLines (store).Count ();
			}
			Host.Record ("kept in the phone's store: " + what);
			return Android.Net.Uri.Parse ("content://" + kind + "/" + id);
		}
	}
}
