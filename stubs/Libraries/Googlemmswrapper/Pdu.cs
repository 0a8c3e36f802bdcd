// Stand-in for the Google MMS library wrapper (com.prilafen.googlemmswrapper2): MMS PDUs are encoded and parsed for real, as the OMA MMS encapsulation (WAP-209 / OMA-TS-MMS-ENC) lays them out, with the WSP encodings of WAP-230.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Runtime;
using Com.Prilafen.Googlemmswrapper;

namespace Com.Prilafen.Googlemmswrapper2
{
	[Register ("com/prilafen/googlemmswrapper2/Pdu", DoNotGenerateAcw = true)]
	public class Pdu : Java.Lang.Object
	{
		/// <summary>The M-Send.req for the parts; to is one address or several separated by ";".</summary>
		public static byte[] Generate (Context context, string to, MmsPart[] parts)
		{
			var w = new PduWriter ();
			w.Octet (PduCodec.MessageType, PduCodec.SendReq);
			w.Text (PduCodec.TransactionId, PduCodec.NewTransactionId ());
			w.Octet (PduCodec.Version, PduCodec.Version12);
			w.Field (PduCodec.Date);
			w.LongInteger (DateTimeOffset.UtcNow.ToUnixTimeSeconds ());
			w.Field (PduCodec.From);
			w.ValueLength (1);
			w.Byte (PduCodec.InsertAddressToken);
			foreach (var address in PduCodec.SplitAddresses (to)) {
				w.Field (PduCodec.To);
				w.EncodedString (PduCodec.ToPduAddress (address));
			}
			w.Body (parts);
			return w.ToArray ();
		}

		/// <summary>The M-Acknowledge.ind that tells the MMSC a message was fetched.</summary>
		public static byte[] GenerateAcknowledgeForMmsDownload (Context context, byte[] transactionId)
		{
			var w = new PduWriter ();
			w.Octet (PduCodec.MessageType, PduCodec.AcknowledgeInd);
			w.Field (PduCodec.TransactionId);
			w.Bytes (transactionId ?? new byte [0]);
			w.Byte (0);
			w.Octet (PduCodec.Version, PduCodec.Version12);
			w.Octet (PduCodec.ReportAllowed, PduCodec.Yes);
			return w.ToArray ();
		}

		/// <summary>Whether the MMSC's answer is an M-Send.conf whose response status is Ok.</summary>
		public static bool HasSuccessfullySent (byte[] sendConf)
		{
			if (sendConf == null)
				return false;
			try {
				var headers = PduCodec.Parse (sendConf);
				return headers.MessageType == PduCodec.SendConf && headers.ResponseStatus == PduCodec.ResponseOk;
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>The parts of a fetched M-Retrieve.conf, each knowing who the message was between;
		/// with persist the message is kept in the phone's MMS store, whose uri the result gives, in the
		/// thread of its numbers but the phone's own.</summary>
		public static MmsReceived.GetPartsResult Parse (Context context, byte[] retrieveConf, bool groupMmsEnabled, bool persist)
		{
			var headers = PduCodec.Parse (retrieveConf);
			if (headers.MessageType != PduCodec.RetrieveConf)
				return null;
			var recipients = new List<string> ();
			if (headers.From != null)
				recipients.Add (headers.From);
			if (groupMmsEnabled)
				recipients.AddRange (headers.To.Concat (headers.Cc).Where (x => !recipients.Contains (x)));
			foreach (var part in headers.Parts)
				part.Recipients = recipients.ToArray ();
			var uri = persist ? MmsCarrier.Keep ("MMS from " + headers.From + " (" + headers.Parts.Count + " parts)", "mms", recipients.Where (x => x != Host.SimNumber)) : null;
			return new MmsReceived.GetPartsResult (uri, headers.Parts.ToArray ());
		}
	}

	/// <summary>The header fields, values and content types of the MMS encapsulation, and its parser.</summary>
	static class PduCodec
	{
		public const int Bcc = 0x01, Cc = 0x02, ContentLocation = 0x03, ContentType = 0x04, Date = 0x05, Expiry = 0x08, From = 0x09,
			MessageClass = 0x0A, MessageId = 0x0B, MessageType = 0x0C, Version = 0x0D, MessageSize = 0x0E, ReportAllowed = 0x11,
			ResponseStatus = 0x12, To = 0x17, TransactionId = 0x18;
		public const int SendReq = 0x80, SendConf = 0x81, NotificationInd = 0x82, RetrieveConf = 0x84, AcknowledgeInd = 0x85;
		public const int Version12 = 0x92, Yes = 0x80, ResponseOk = 0x80, ClassPersonal = 0x80;
		public const byte AddressPresentToken = 0x80, InsertAddressToken = 0x81, RelativeToken = 0x81;
		// Part headers and content type parameters.
		public const int PartContentLocation = 0x0E, PartContentId = 0x40, ParamCharset = 0x01, ParamType = 0x09, ParamStart = 0x0A, ParamName = 0x05;
		public const int Utf8 = 106;

		/// <summary>The well-known content types of WAP-230, by their number.</summary>
		public static readonly string[] ContentTypes = {
			"*/*", "text/*", "text/html", "text/plain", "text/x-hdml", "text/x-ttml", "text/x-vCalendar", "text/x-vCard",
			"text/vnd.wap.wml", "text/vnd.wap.wmlscript", "text/vnd.wap.wta-event", "multipart/*", "multipart/mixed",
			"multipart/form-data", "multipart/byterantes", "multipart/alternative", "application/*", "application/java-vm",
			"application/x-www-form-urlencoded", "application/x-hdmlc", "application/vnd.wap.wmlc", "application/vnd.wap.wmlscriptc",
			"application/vnd.wap.wta-eventc", "application/vnd.wap.uaprof", "application/vnd.wap.wtls-ca-certificate",
			"application/vnd.wap.wtls-user-certificate", "application/x-x509-ca-cert", "application/x-x509-user-cert", "image/*",
			"image/gif", "image/jpeg", "image/tiff", "image/png", "image/vnd.wap.wbmp", "application/vnd.wap.multipart.*",
			"application/vnd.wap.multipart.mixed", "application/vnd.wap.multipart.form-data", "application/vnd.wap.multipart.byteranges",
			"application/vnd.wap.multipart.alternative", "application/xml", "text/xml", "application/vnd.wap.wbxml",
			"application/x-x968-cross-cert", "application/x-x968-ca-cert", "application/x-x968-user-cert", "text/vnd.wap.si",
			"application/vnd.wap.sic", "text/vnd.wap.sl", "application/vnd.wap.slc", "text/vnd.wap.co", "application/vnd.wap.coc",
			"application/vnd.wap.multipart.related", "application/vnd.wap.sia", "text/vnd.wap.connectivity-xml",
			"application/vnd.wap.connectivity-wbxml", "application/pkcs7-mime", "application/vnd.wap.hashed-certificate",
			"application/vnd.wap.signed-certificate", "application/vnd.wap.cert-response", "application/xhtml+xml",
			"application/wml+xml", "text/css", "application/vnd.wap.mms-message", "application/vnd.wap.rollover-certificate",
			"application/vnd.wap.locc+wbxml", "application/vnd.wap.loc+xml", "application/vnd.syncml.dm+wbxml",
			"application/vnd.syncml.dm+xml", "application/vnd.syncml.notification", "application/vnd.wap.xhtml+xml",
			"application/vnd.wv.csp.cir", "application/vnd.oma.dd+xml", "application/vnd.oma.drm.message",
			"application/vnd.oma.drm.content", "application/vnd.oma.drm.rights+xml", "application/vnd.oma.drm.rights+wbxml",
		};

		public const string MultipartMixed = "application/vnd.wap.multipart.mixed";

		static readonly Random random = new Random ();

		public static string NewTransactionId ()
		{
			lock (random)
				return "T" + random.Next ().ToString ("x8") + random.Next ().ToString ("x8");
		}

		public static IEnumerable<string> SplitAddresses (string to)
		{
			return (to ?? "").Split (';').Select (x => x.Trim ()).Where (x => x.Length > 0);
		}

		/// <summary>A phone number as the MMSC wants it ("+15550100/TYPE=PLMN"); an e-mail address as it is.</summary>
		public static string ToPduAddress (string address)
		{
			return address.Contains ("@") || address.Contains ("/TYPE=") ? address : address + "/TYPE=PLMN";
		}

		public static string FromPduAddress (string address)
		{
			if (address == null)
				return null;
			int type = address.IndexOf ("/TYPE=", StringComparison.OrdinalIgnoreCase);
			return type < 0 ? address : address.Substring (0, type);
		}

		public static Encoding GetEncoding (int charset)
		{
			switch (charset) {
			case 3: return Encoding.ASCII;
			case 4: return Encoding.Latin1;
			case 1000: return Encoding.BigEndianUnicode;
			case 1015: return Encoding.Unicode;
			default: return Encoding.UTF8;
			}
		}

		public sealed class Headers
		{
			public int MessageType = -1, ResponseStatus = -1;
			public string TransactionId, From, ContentLocation, MessageId;
			public byte[] TransactionIdBytes;
			public long MessageSize;
			public readonly List<string> To = new List<string> (), Cc = new List<string> ();
			public readonly List<MmsPart> Parts = new List<MmsPart> ();
		}

		/// <summary>Reads the header fields (the ones callers need; the rest are skipped by the WSP
		/// rules) and, after the content type, the multipart body.</summary>
		public static Headers Parse (byte[] pdu)
		{
			var r = new PduReader (pdu);
			var h = new Headers ();
			while (!r.End) {
				int field = r.Peek ();
				if ((field & 0x80) == 0) {
					// An application header: a token name and a text value.
					r.Text ();
					r.SkipValue ();
					continue;
				}
				r.Byte ();
				switch (field & 0x7F) {
				case MessageType: h.MessageType = r.Byte (); break;
				case ResponseStatus: h.ResponseStatus = r.Byte (); break;
				case TransactionId: h.TransactionIdBytes = r.TextBytes (); h.TransactionId = Encoding.UTF8.GetString (h.TransactionIdBytes); break;
				case ContentLocation: h.ContentLocation = r.Text (); break;
				case MessageId: h.MessageId = r.Text (); break;
				case MessageSize: h.MessageSize = r.Integer (); break;
				case From: h.From = r.From (); break;
				case To: h.To.Add (FromPduAddress (r.EncodedString ())); break;
				case Cc: h.Cc.Add (FromPduAddress (r.EncodedString ())); break;
				case ContentType:
					var type = r.ContentType ();
					if (type.Item1.StartsWith ("application/vnd.wap.multipart", StringComparison.Ordinal) || type.Item1.StartsWith ("multipart/", StringComparison.Ordinal))
						h.Parts.AddRange (r.Multipart ());
					else
						h.Parts.Add (new MmsPart (null, type.Item1, r.Rest (), type.Item2, 0));
					return h;
				default: r.SkipValue (); break;
				}
			}
			return h;
		}
	}

	sealed class PduReader
	{
		readonly byte[] b;
		int p;
		readonly int end;

		public PduReader (byte[] bytes) : this (bytes, 0, bytes.Length) { }
		PduReader (byte[] bytes, int start, int end) { b = bytes; p = start; this.end = end; }

		public bool End { get { return p >= end; } }
		public int Peek () { return b [p]; }
		public int Byte () { if (p >= end) throw new InvalidDataException ("The PDU ends early."); return b [p++]; }
		public byte[] Rest () { var r = new byte [end - p]; Array.Copy (b, p, r, 0, r.Length); p = end; return r; }

		public long Uintvar ()
		{
			long v = 0;
			int c;
			do {
				c = Byte ();
				v = (v << 7) | (uint) (c & 0x7F);
			} while ((c & 0x80) != 0);
			return v;
		}

		public int ValueLength ()
		{
			int first = Byte ();
			if (first < 0x1F)
				return first;
			if (first == 0x1F)
				return (int) Uintvar ();
			throw new InvalidDataException ("Not a value length: " + first);
		}

		public byte[] TextBytes ()
		{
			if (p < end && b [p] == 0x7F)
				p++;
			int start = p;
			while (p < end && b [p] != 0)
				p++;
			var r = new byte [p - start];
			Array.Copy (b, start, r, 0, r.Length);
			if (p < end)
				p++;
			return r;
		}

		public string Text () { return Encoding.UTF8.GetString (TextBytes ()); }

		/// <summary>A Short-integer, or a Long-integer (a short length then its octets).</summary>
		public long Integer ()
		{
			int first = Byte ();
			if ((first & 0x80) != 0)
				return first & 0x7F;
			long v = 0;
			for (int i = 0; i < first; i++)
				v = (v << 8) | (uint) Byte ();
			return v;
		}

		public string EncodedString ()
		{
			int first = Peek ();
			if (first > 0x1F)
				return Text ();
			int length = ValueLength ();
			int stop = p + length;
			int charset = (int) Integer ();
			var bytes = TextBytes ();
			p = stop;
			return PduCodec.GetEncoding (charset).GetString (bytes);
		}

		public string From ()
		{
			int length = ValueLength ();
			int stop = p + length;
			string address = null;
			if (Byte () == PduCodec.AddressPresentToken)
				address = PduCodec.FromPduAddress (EncodedString ());
			p = stop;
			return address;
		}

		/// <summary>The media type and its charset parameter (0 when it has none).</summary>
		public Tuple<string, int> ContentType ()
		{
			int first = Peek ();
			if ((first & 0x80) != 0) {
				Byte ();
				return Tuple.Create (Media (first & 0x7F), 0);
			}
			if (first > 0x1F)
				return Tuple.Create (Text (), 0);
			int length = ValueLength ();
			int stop = p + length;
			string media = (Peek () & 0x80) != 0 ? Media (Byte () & 0x7F) : Text ();
			int charset = 0;
			while (p < stop) {
				int token = Peek ();
				if ((token & 0x80) != 0) {
					Byte ();
					// A charset is an integer; any other parameter is skipped.
					if ((token & 0x7F) == PduCodec.ParamCharset && (Peek () >= 0x80 || Peek () < 0x1F))
						charset = (int) Integer ();
					else
						SkipValue ();
				} else {
					Text ();
					SkipValue ();
				}
			}
			p = stop;
			return Tuple.Create (media, charset);
		}

		static string Media (int number)
		{
			return number < PduCodec.ContentTypes.Length ? PduCodec.ContentTypes [number] : "application/octet-stream";
		}

		/// <summary>Skips a value by the WSP rules: one octet, a length and its octets, or a text.</summary>
		public void SkipValue ()
		{
			int first = Peek ();
			if (first >= 0x80) {
				p++;
			} else if (first <= 0x1F) {
				int length = ValueLength ();
				p += length;
			} else {
				TextBytes ();
			}
		}

		public List<MmsPart> Multipart ()
		{
			var parts = new List<MmsPart> ();
			long count = Uintvar ();
			for (long i = 0; i < count; i++) {
				int headersLength = (int) Uintvar ();
				int dataLength = (int) Uintvar ();
				int headersEnd = p + headersLength;
				var type = ContentType ();
				string name = null;
				while (p < headersEnd) {
					int field = Peek ();
					if ((field & 0x80) != 0) {
						Byte ();
						if ((field & 0x7F) == PduCodec.PartContentLocation)
							name = Text ();
						else
							SkipValue ();
					} else {
						Text ();
						SkipValue ();
					}
				}
				p = headersEnd;
				var data = new byte [dataLength];
				Array.Copy (b, p, data, 0, dataLength);
				p += dataLength;
				parts.Add (new MmsPart (name == null ? null : Path.GetExtension (name), type.Item1, data, type.Item2, 0));
			}
			return parts;
		}
	}

	sealed class PduWriter
	{
		readonly List<byte> bytes = new List<byte> ();

		public byte[] ToArray () { return bytes.ToArray (); }
		public void Byte (int value) { bytes.Add ((byte) value); }
		public void Bytes (byte[] value) { bytes.AddRange (value); }
		public void Field (int field) { Byte (field | 0x80); }
		public void Octet (int field, int value) { Field (field); Byte (value); }

		public void Text (int field, string value) { Field (field); Text (value); }

		public void Text (string value)
		{
			var text = Encoding.UTF8.GetBytes (value);
			if (text.Length > 0 && text [0] >= 0x80)
				Byte (0x7F);
			Bytes (text);
			Byte (0);
		}

		public static byte[] Uintvar (long value)
		{
			var groups = new List<byte> { (byte) (value & 0x7F) };
			while ((value >>= 7) > 0)
				groups.Insert (0, (byte) (0x80 | (value & 0x7F)));
			return groups.ToArray ();
		}

		public void ValueLength (int length)
		{
			if (length < 0x1F) {
				Byte (length);
			} else {
				Byte (0x1F);
				Bytes (Uintvar (length));
			}
		}

		public void LongInteger (long value)
		{
			var octets = new List<byte> ();
			do {
				octets.Insert (0, (byte) (value & 0xFF));
				value >>= 8;
			} while (value > 0);
			Byte (octets.Count);
			Bytes (octets.ToArray ());
		}

		/// <summary>A plain text when it is ASCII, else UTF-8 with its charset.</summary>
		public void EncodedString (string value)
		{
			if (value.All (c => c < 0x80)) {
				Text (value);
				return;
			}
			var inner = new PduWriter ();
			inner.Byte (PduCodec.Utf8 | 0x80);
			inner.Text (value);
			ValueLength (inner.bytes.Count);
			Bytes (inner.ToArray ());
		}

		public void ContentType (string mimeType, int charset, string name)
		{
			var inner = new PduWriter ();
			int known = Array.IndexOf (PduCodec.ContentTypes, mimeType);
			if (known >= 0)
				inner.Byte (known | 0x80);
			else
				inner.Text (mimeType);
			if (charset != 0) {
				inner.Field (PduCodec.ParamCharset);
				if (charset < 0x80)
					inner.Byte (charset | 0x80);
				else
					inner.LongInteger (charset);
			}
			if (name != null) {
				inner.Field (PduCodec.ParamName);
				inner.Text (name);
			}
			ValueLength (inner.bytes.Count);
			Bytes (inner.ToArray ());
		}

		/// <summary>The Content-Type header and the multipart body (WAP-230 8.5) of the parts.</summary>
		public void Body (IList<MmsPart> parts)
		{
			Field (PduCodec.ContentType);
			ContentType (PduCodec.MultipartMixed, 0, null);
			Bytes (Uintvar (parts.Count));
			for (int i = 0; i < parts.Count; i++) {
				var part = parts [i];
				var name = "part" + i + (part.Extension ?? "");
				var headers = new PduWriter ();
				headers.ContentType (part.MimeType, part.Charset, name);
				headers.Text (PduCodec.PartContentLocation, name);
				headers.Field (PduCodec.PartContentId);
				headers.Byte ('"');
				headers.Text ("<" + name + ">");
				var data = part.GetData () ?? new byte [0];
				Bytes (Uintvar (headers.bytes.Count));
				Bytes (Uintvar (data.Length));
				Bytes (headers.ToArray ());
				Bytes (data);
			}
		}
	}
}
