// Stand-in for the Android host: the phone's radio. Text messages are encoded and parsed as real
// GSM 03.40 PDUs. What the app sends waits in SmsManager.Outbox until the host reports it sent
// (or failed) and delivered, which fires the app's pending intents as the radio would. Picture
// messages go through the phone's MMS service, which reaches the carrier's MMSC and reports at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Telephony
{
	[Register ("android/telephony/SmsMessage", DoNotGenerateAcw = true)]
	public sealed class SmsMessage : Java.Lang.Object
	{
		const string Gsm7 = "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\u001bÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";

		SmsMessage () { }

		/// <summary>Whether the text goes in the GSM 7-bit alphabet (else in UCS-2).</summary>
		internal static bool IsGsm (string text)
		{
			return text.All (c => Gsm7.IndexOf (c) >= 0 && c != '\u001b');
		}

		public string OriginatingAddress { get; private set; }
		public string MessageBody { get; private set; }
		public string DisplayMessageBody { get { return MessageBody; } }
		public long TimestampMillis { get; private set; }

		/// <summary>Parses an SMS-DELIVER PDU (SMSC, sender, 7-bit or UCS-2 text, timestamp).</summary>
		public static SmsMessage CreateFromPdu (byte[] pdu)
		{
			int p = 1 + pdu [0];
			int first = pdu [p++];
			int digits = pdu [p++];
			int toa = pdu [p++];
			var address = new StringBuilder (toa == 0x91 ? "+" : "");
			if ((toa & 0x70) == 0x50) {
				// A sender's name (alphanumeric), in GSM 7-bit over its semi-octets.
				address.Append (Unpack (pdu, p, digits * 4 / 7));
				p += (digits + 1) / 2;
			} else
				for (int i = 0; i < (digits + 1) / 2; i++) {
					int b = pdu [p++];
					address.Append ((char) ('0' + (b & 0x0f)));
					if ((b >> 4) != 0x0f)
						address.Append ((char) ('0' + (b >> 4)));
				}
			p++;
			int dcs = pdu [p++];
			var ts = new int [7];
			for (int i = 0; i < 7; i++) {
				int b = pdu [p++];
				ts [i] = (b & 0x0f) * 10 + (b >> 4);
			}
			int udl = pdu [p++];
			bool header = (first & 0x40) != 0;
			string body;
			if ((dcs & 0x0c) == 0x08) {
				int skip = header ? pdu [p] + 1 : 0;
				body = Encoding.BigEndianUnicode.GetString (pdu, p + skip, udl - skip);
			} else {
				int skipSeptets = header ? ((pdu [p] + 1) * 8 + 6) / 7 : 0;
				body = Unpack (pdu, p, udl).Substring (skipSeptets);
			}
			var offset = TimeSpan.FromMinutes (((ts [6] & 0x70) >> 4) * 10 * 15 + (ts [6] & 0x0f) * 15);
			var time = new DateTimeOffset (2000 + ts [0], Math.Max (1, ts [1]), Math.Max (1, ts [2]), ts [3], ts [4], ts [5], TimeSpan.Zero) - offset;
			return new SmsMessage { OriginatingAddress = address.ToString (), MessageBody = body, TimestampMillis = time.ToUnixTimeMilliseconds () };
		}

		/// <summary>Septets of GSM 7-bit text packed from the byte at p on.</summary>
		static string Unpack (byte[] pdu, int p, int septets)
		{
			var sb = new StringBuilder ();
			for (int i = 0; i < septets; i++) {
				int bit = i * 7;
				int v = (pdu [p + bit / 8] >> (bit % 8)) & 0x7f;
				if (bit % 8 > 1)
					v = ((pdu [p + bit / 8] >> (bit % 8)) | (pdu [p + bit / 8 + 1] << (8 - bit % 8))) & 0x7f;
				sb.Append (Gsm7 [v]);
			}
			return sb.ToString ();
		}

		static byte[] Pack (string text)
		{
			var packed = new byte [(text.Length * 7 + 7) / 8];
			for (int i = 0; i < text.Length; i++) {
				int v = Gsm7.IndexOf (text [i]), bit = i * 7;
				packed [bit / 8] |= (byte) (v << (bit % 8));
				if (bit % 8 > 1)
					packed [bit / 8 + 1] |= (byte) (v >> (8 - bit % 8));
			}
			return packed;
		}

		/// <summary>Builds the SMS-DELIVER PDU a network would hand the phone for this text, from a
		/// number or a sender's name (up to 11 letters and digits, as networks send them).</summary>
		public static byte[] CreateDeliverPdu (string from, string text, DateTimeOffset time)
		{
			var pdu = new List<byte> { 0x00, 0x04 };
			var number = from.TrimStart ('+');
			if (!number.All (char.IsDigit)) {
				var name = Pack (from);
				pdu.Add ((byte) ((from.Length * 7 + 3) / 4));
				pdu.Add (0xd0);
				pdu.AddRange (name);
			} else {
				pdu.Add ((byte) number.Length);
				pdu.Add ((byte) (from.StartsWith ("+", StringComparison.Ordinal) ? 0x91 : 0x81));
				for (int i = 0; i < number.Length; i += 2)
					pdu.Add ((byte) ((number [i] - '0') | (i + 1 < number.Length ? number [i + 1] - '0' : 0x0f) << 4));
			}
			pdu.Add (0x00);
			bool gsm = IsGsm (text);
			pdu.Add ((byte) (gsm ? 0x00 : 0x08));
			var t = time.ToUniversalTime ();
			foreach (var v in new[] { t.Year % 100, t.Month, t.Day, t.Hour, t.Minute, t.Second, 0 })
				pdu.Add ((byte) (v % 10 << 4 | v / 10));
			if (gsm) {
				pdu.Add ((byte) text.Length);
				pdu.AddRange (Pack (text));
			} else {
				var ucs2 = Encoding.BigEndianUnicode.GetBytes (text);
				pdu.Add ((byte) ucs2.Length);
				pdu.AddRange (ucs2);
			}
			return pdu.ToArray ();
		}
	}

	[Register ("android/telephony/SmsManager", DoNotGenerateAcw = true)]
	public sealed class SmsManager : Java.Lang.Object
	{
		// The radio reports on what it was given whether the app's process lives on or not: it
		// keeps its sends in a file in the app's data folder, each with its report intents.
		static List<Sent> outbox;
		static string OutboxFile { get { return System.IO.Path.Combine (Host.DataDirectory, "radio_outbox"); } }
		static List<Sent> Kept { get { LoadOutbox (); return outbox; } }
		internal static void LoadOutbox ()
		{
			lock (typeof (SmsManager)) {
				if (outbox != null)
					return;
				outbox = new List<Sent> ();
				if (System.IO.File.Exists (OutboxFile))
					foreach (var line in System.IO.File.ReadAllLines (OutboxFile)) {
						var f = line.Split ('\t');
						var sent = int.Parse (f [1], System.Globalization.CultureInfo.InvariantCulture);
						outbox.Add (new Sent (Uri.UnescapeDataString (f [0]), f.Skip (2).Take (sent).Select (PendingIntent.Restore).ToList (), f.Skip (2 + sent).Select (PendingIntent.Restore).ToList ()));
					}
			}
		}
		static void Keep ()
		{
			var none = new PendingIntent [0];
			System.IO.File.WriteAllLines (OutboxFile, Kept.Select (s => Uri.EscapeDataString (s.What) + "\t" + (s.sentIntents ?? none).Count.ToString (System.Globalization.CultureInfo.InvariantCulture)
				+ string.Concat ((s.sentIntents ?? none).Concat (s.deliveryIntents ?? none).Select (p => "\t" + PendingIntent.Save (p)))));
		}

		public static SmsManager Default { get; } = new SmsManager ();

		/// <summary>What the app has sent and the radio has not yet reported on.</summary>
		public static IList<Sent> Outbox { get { lock (typeof (SmsManager)) return Kept.ToArray (); } }

		/// <summary>A text of GSM characters goes in one SMS up to 160 of them, else in parts of 153; any
		/// other text (UCS-2) up to 70, else in parts of up to 67.</summary>
		public IList<string> DivideMessage (string text)
		{
			bool gsm = SmsMessage.IsGsm (text);
			int size = gsm ? 153 : 67;
			var parts = new List<string> ();
			for (int i = 0, n; i < text.Length; i += n) {
				n = Math.Min (size, text.Length - i);
				// A character of two UTF-16 units (an emoji) is not split between parts.
				if (i + n < text.Length && char.IsHighSurrogate (text [i + n - 1]))
					n--;
				parts.Add (text.Substring (i, n));
			}
			if (parts.Count == 0)
				parts.Add ("");
			return text.Length <= (gsm ? 160 : 70) ? new List<string> { text } : parts;
		}

		public void SendTextMessage (string destinationAddress, string scAddress, string text, PendingIntent sentIntent, PendingIntent deliveryIntent)
		{
			Queue (new Sent ("SMS to " + destinationAddress + ": " + text, new[] { sentIntent }, new[] { deliveryIntent }));
		}

		public void SendMultipartTextMessage (string destinationAddress, string scAddress, IList<string> parts, IList<PendingIntent> sentIntents, IList<PendingIntent> deliveryIntents)
		{
			Queue (new Sent ("SMS to " + destinationAddress + ": " + string.Concat (parts), sentIntents, deliveryIntents));
		}

		/// <summary>The carrier's MMSC as the phone's own MMS service reaches it: MmscFetch gives the
		/// message kept at a location (null when there is none), MmscSend takes a PDU the phone sends
		/// and gives the MMSC's answer (null when it refused it). The carrier stand-in provides them.</summary>
		public static Func<string, byte[]> MmscFetch { get; set; }
		public static Func<byte[], byte[]> MmscSend { get; set; }

		/// <summary>The phone's MMS service reads the PDU from the app's uri, sends it to the MMSC and reports on the
		/// main thread, after the call has returned, as a phone's broadcast comes.</summary>
		public void SendMultimediaMessage (Context context, Android.Net.Uri contentUri, string locationUrl, Android.OS.Bundle configOverrides, PendingIntent sentIntent)
		{
			var pdu = new System.IO.MemoryStream ();
			using (var body = context.ContentResolver.OpenInputStream (contentUri))
				body.CopyTo (pdu);
			var answer = MmscSend == null ? null : MmscSend (pdu.ToArray ());
			if (sentIntent != null)
				new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => sentIntent.Send (answer != null ? Result.Ok : Result.FirstUser));
		}

		/// <summary>The phone's MMS service fetches the message from the MMSC into the app's uri and reports at once.</summary>
		public void DownloadMultimediaMessage (Context context, string locationUrl, Android.Net.Uri contentUri, Android.OS.Bundle configOverrides, PendingIntent downloadedIntent)
		{
			Host.Record ("MMS download " + locationUrl);
			var pdu = MmscFetch == null ? null : MmscFetch (locationUrl);
			if (pdu != null)
				using (var body = context.ContentResolver.OpenOutputStream (contentUri))
					body.Write (pdu, 0, pdu.Length);
			if (downloadedIntent != null)
				downloadedIntent.Send (pdu != null ? Result.Ok : Result.FirstUser);
		}

		static void Queue (Sent sent)
		{
			lock (typeof (SmsManager)) {
				Kept.Add (sent);
				Keep ();
			}
			Host.Record (sent.What);
		}

		public sealed class Sent
		{
			internal readonly IList<PendingIntent> sentIntents, deliveryIntents;
			internal Sent (string what, IList<PendingIntent> sentIntents, IList<PendingIntent> deliveryIntents) { What = what; this.sentIntents = sentIntents; this.deliveryIntents = deliveryIntents; }
			public string What { get; }

			/// <summary>The radio's report: sent (Result.Ok) or failed (a generic failure, 1).</summary>
			public void ReportSent (bool ok)
			{
				lock (typeof (SmsManager)) {
					Kept.Remove (this);
					Keep ();
				}
				foreach (var p in sentIntents ?? new PendingIntent[0])
					if (p != null)
						p.Send (ok ? Result.Ok : Result.FirstUser);
			}

			/// <summary>The network's delivery report.</summary>
			public void ReportDelivered ()
			{
				foreach (var p in deliveryIntents ?? new PendingIntent[0])
					if (p != null)
						p.Send (Result.Ok);
			}
		}
	}
}
