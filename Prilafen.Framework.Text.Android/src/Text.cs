using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Telephony;
using Com.Prilafen.Googlemmswrapper;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework.Text.Android
{
	/// <summary>
	/// The phone's own messaging as a service: text messages go out as SMS, media and messages to
	/// a party as MMS (when an MMS access point is set up), and what the phone receives comes in
	/// through SmsHandler and MmsHandler. Its contacts are the phone book's.
	/// </summary>
	[ServiceInfo("Text", false, false, false, true, true, typeof(TextSettings), ServiceInfo.ProcedureType.ConnectAuthenticate,
		new[] { typeof(TextBubble), typeof(ImageBubble), typeof(VideoBubble), typeof(AudioBubble), typeof(ContactBubble) })]
	public class Text : Service, INewMessage, IUserInformation, IMessageIntent, IPartyThumbnail, TextThreadIntent, IMmsInbox, IPrivacyList
	{
		/// <summary>
		/// How long a picture message may wait for the MMS connection and its sending pass.
		/// </summary>
		private const int MmsSendTimeoutMilliseconds = 3 * 60 * 1000;

		/// <summary>
		/// Carriers take group messages to about this many people.
		/// </summary>
		private const int MaximumMmsParticipants = 20;

		private static readonly object _privacyListLock = new object();

		public Text()
		{
			ServiceEvents.Started += (sender, service) =>
			{
				if (service == this)
					ProcessWaiting();
			};
		}

		public TextSettings Settings { get; private set; }

		private static Context Context
		{
			get { return global::Android.App.Application.Context; }
		}

		#region Start and stop

		public override bool Initialize(PrilafenSettings settings)
		{
			Settings = settings as TextSettings ?? new TextSettings();
			return true;
		}

		/// <summary>
		/// Texts need no settings; MMS stays off until an access point is chosen. The defaults are
		/// saved, so the screens that read the saved settings (the MMS inbox) find them.
		/// </summary>
		public override bool InitializeDefault()
		{
			Settings = new TextSettings();
			SettingsManager.Save(this, Settings);
			return true;
		}

		public override void Connect(WakeLock wakeLock)
		{
			SmsHandler.Register(Settings, this);
			MmsHandler.Register(Settings, this);
		}

		public override bool Authenticate(WakeLock wakeLock)
		{
			return true;
		}

		public override void Deauthenticate()
		{
		}

		public override void Disconnect()
		{
			SmsHandler.Unregister();
			MmsHandler.Unregister();
		}

		/// <summary>
		/// Once running, takes in what arrived or was reported while it wasn't: sends that never
		/// got their result fail, kept results are applied, kept messages are received.
		/// </summary>
		private void ProcessWaiting()
		{
			var context = Context;
			try
			{
				TextQueuedManager.SetQueuedToFailed(this);
				SmsHandler.ProcessOutgoingAcknowledgements(context);
				SmsHandler.ProcessIncoming(context);
				MmsHandler.ProcessOutgoingAcknowledgements(context);
				if (Settings.MmsEnabled)
				{
					MmsHandler.ProcessIncoming(context);
					WarningToasts.MmsInbox.Notification.Raise(context);
				}
			}
			catch (Exception e)
			{
				Utils.DebugPrint("Text failed to process what waited for it: " + e);
			}
		}

		#endregion

		public override string GetIcon(bool large)
		{
			return large
				? "iVBORw0KGgoAAAANSUhEUgAAAJAAAACQCAYAAADnRuK4AAABK0lEQVR42u3UwQ2AQAwEMfpvGiqAx6DjpGCXsBnlOAAAAAAAAAAAAAAAAAAAAAAAAAAAgHnOG5bhMZC3LCsYQbE3GjGJRkzCERKDwxGSeEQkHCGJR0QIR0jiEZF4RCQeESEeEQlIQOIRkXhEJCAEJB4RCUhA4hGRgBCQeEQkIAEJSEACQkACEpCABCQgAQlIQAJCQAISkIAEJCABiQjxCEhAAhKQiMQjIAQkIvGISDwCEpCIxIOIxCMi8YhIPCISDyISj4jEIyDhCEg8/CsgVxWQcAQkGgEJh5UBfRmgSw0LaOVXc5XhAVmNHJDFyAFZixyQpcgBWYkckIXIAVmHHJBlEBB7ArIKOSCLkAOyBjkgS5ADsgIAAAAAAAAAAAAAAAAAAAAAAAAAjHQBzcNj2sbKFaYAAAAASUVORK5CYII="
				: "iVBORw0KGgoAAAANSUhEUgAAAGAAAABgCAYAAADimHc4AAABeElEQVR42u3d0XECMRBEwYuIhJybUzUx2GU0s6ueKgLg9Q8FJ/E8Zla+1/fXz19eyh2MDaU4Ooyi6NdjtIW/BqI9/FqIaeFXQUyPPxZhS/iREFvjj0DYHr8W4ZbwlRC3xq9AuD1+FEH4IILgYQSxgwBCBxEEDiIIG0YQNQggaBBByDBCyxv57VYATIndjjIG4NRGAGyLnsaoBGhZHcAt4U9DVAC0bzXAlEUBbo8fRxD/swjHAabvKID4YQQAiwC2DQAAAB8FED+MAAAAAAAAAABYAOBjKAAAAMIAvowDAMAPMgUAfpIEMAMAQjj+zU/EnYwfBbj90UQABfEBBMNHng1qBag9LbMdoP7MWAvAf2GNPDWZBrj+yGoSwJlhAPvPiYlfCODKguBxJfGDAC7sCJ4ZEz8I4Loadwa5NUt8AG5OFB+C23PFB+AGdfEh+BcN8SH4NyXhIcyNvx3hmTbhIdwdfzLEs3XCg7g7fBPGY+cxFD6IopxZ+96usCYFXWrc/wAAAABJRU5ErkJggg==";
		}

		public override string SelfId
		{
			get
			{
				try
				{
					var telephonyManager = (TelephonyManager)Context.GetSystemService(global::Android.Content.Context.TelephonyService);
					var number = telephonyManager == null ? null : telephonyManager.Line1Number;
					return string.IsNullOrWhiteSpace(number) ? null : number;
				}
				catch (Exception)
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Voice messages are recorded as MMS takes them: narrow-band AMR. Audio files go in the
		/// formats MMS carries (extensions as the MIME table of the common library names them).
		/// </summary>
		public override AudioParameters AudioParameters
		{
			get { return new AudioParameters(AudioParameters.RecordType.Amr, -1, -1, ".3gp", ".amr", ".m4a", ".mp3", ".aac", ".wav"); }
		}

		/// <summary>
		/// Videos go out in the containers MMS carries, MPEG-4 and 3GPP; the service sets no limit.
		/// </summary>
		public override VideoParameters VideoParameters
		{
			get { return new VideoParameters(-1, -1, ".mp4", ".3gp"); }
		}

		#region Sending and receiving

		/// <summary>
		/// Received messages come in through SmsHandler and MmsHandler, not by polling.
		/// </summary>
		public override IEnumerable<Bubble> ProcessBubbles()
		{
			return Enumerable.Empty<Bubble>();
		}

		/// <summary>
		/// Returns once the phone reported the message sent; throws when it failed.
		/// </summary>
		public override void SendBubble(Bubble b)
		{
			var composeBubble = b as ComposeBubble;
			if (composeBubble != null)
			{
				SendCompose(composeBubble);
				return;
			}

			var textBubble = b as TextBubble;
			if (textBubble != null && !textBubble.Party && !IsForMms(textBubble))
			{
				SendSms(textBubble);
				return;
			}

			var visualBubble = b as VisualBubble;
			if (visualBubble == null)
				throw new NotSupportedException("Text doesn't send " + b.GetType().Name + ".");

			SendMms(visualBubble);
		}

		/// <summary>
		/// A text too long for one SMS goes as MMS when the user asked for that and MMS is set up
		/// and can go now; else it goes as SMS.
		/// </summary>
		private bool IsForMms(TextBubble bubble)
		{
			if (Settings == null || !Settings.ConvertToMms || !Settings.MmsEnabled || !MmsHandler.CanSendOrReceive(Context, Settings))
				return false;

			return SmsManager.Default.DivideMessage(bubble.Message ?? string.Empty).Count > 1;
		}

		private void SendCompose(ComposeBubble composeBubble)
		{
			var bubble = composeBubble.BubbleToSend;
			var numbers = composeBubble.Ids.Select(x => x.Id).ToList();

			bubble.Party = numbers.Count > 1;
			bubble.Address = bubble.Party ? TextPartyHelper.GeneratePartyAddress(numbers) : numbers.Single();

			SendBubble(bubble);
		}

		private void SendSms(TextBubble bubble)
		{
			var context = Context;
			var manager = SmsManager.Default;
			var parts = manager.DivideMessage(bubble.Message ?? string.Empty);

			var registration = SmsHandler.RegisterForSend(context, parts.Count, bubble);
			var waitTask = registration.Item1;

			TextQueuedManager.Enqueue(bubble.Address, bubble.ID);
			try
			{
				if (parts.Count > 1)
					manager.SendMultipartTextMessage(bubble.Address, null, parts, registration.Item2, registration.Item3);
				else
					manager.SendTextMessage(bubble.Address, null, parts[0], registration.Item2[0],
						registration.Item3 == null ? null : registration.Item3[0]);
			}
			catch (Exception)
			{
				waitTask.WaitDone = true;
				TextQueuedManager.Dequeue(bubble.ID);
				throw;
			}

			// The sent reports of all its parts decide.
			var sent = waitTask.Result;
			TextQueuedManager.Dequeue(bubble.ID);

			if (!sent)
				throw new Exception("The phone failed to send the SMS " + bubble.ID + ".");
		}

		private void SendMms(VisualBubble bubble)
		{
			if (Settings == null || !Settings.MmsEnabled)
				throw new InvalidOperationException("MMS is not set up.");

			var context = Context;
			var disableWifi = Settings.DisableWifi;
			var tuple = MmsHandler.RegisterForSend(bubble);
			TextQueuedManager.Enqueue(bubble.Address, bubble.ID);
			try
			{
				if (disableWifi)
					TextMmsHelper.ChangeWifiState(context, false);

				// Without the MMS connection now, the pass runs when it comes up
				// (MmsConnectivityReceiver).
				if (TextMmsHelper.IsUsingSystemMms(Settings) || MmsNetwork.EnableMms(context) == 0)
				{
					using (Platform.AquireWakeLock("OutgoingMMS"))
						MmsHandler.Process(context).Wait();
				}

				var waited = 0;
				while (!tuple.IsFinished && waited < MmsSendTimeoutMilliseconds)
				{
					Utils.Delay(1000).Wait();
					waited += 1000;
				}

				if (tuple.MmsStatus != MmsSendingTuple.Status.Success)
					throw new Exception("The MMS " + bubble.ID + " was not sent: " + tuple.MmsStatus);
			}
			finally
			{
				MmsHandler.UnregisterForSend(tuple);
				TextQueuedManager.Dequeue(bubble.ID);
				// A pass that takes the MMS turns Wi-Fi on again when it ends; with none in time
				// the send does.
				if (disableWifi && !tuple.IsFinished)
					TextMmsHelper.ChangeWifiState(context, true);
			}
		}

		#endregion

		#region Privacy list

		internal static string GetPrivacyListLocation(Context context)
		{
			return Path.Combine(Prilafen.Android.Common.AndroidPlatform.GetSettingsPath(context), "TextPrivacyList.db");
		}

		/// <summary>
		/// Whether the number is on the user's list of blocked numbers, whose messages are
		/// dropped.
		/// </summary>
		public static bool NumberInPrivaxyList(Context context, string number)
		{
			if (string.IsNullOrWhiteSpace(number))
				return false;

			lock (_privacyListLock)
			{
				var path = GetPrivacyListLocation(context);
				if (!File.Exists(path))
					return false;

				using (var db = new SqlDatabase<PrivacyList>(path))
					return db.Store.ToList().Any(x => PhoneBook.PhoneNumberComparer(x.Number, number));
			}
		}

		public List<string> GetPrivacyList()
		{
			lock (_privacyListLock)
			{
				using (var db = new SqlDatabase<PrivacyList>(GetPrivacyListLocation(Context)))
					return db.Store.OrderBy(x => x.Id).ToList().Select(x => x.Number).ToList();
			}
		}

		public bool AddToPrivacyList(string address)
		{
			// The check and the addition hold the lock together, so a number is never added twice.
			lock (_privacyListLock)
			{
				if (NumberInPrivaxyList(Context, address))
					return false;

				using (var db = new SqlDatabase<PrivacyList>(GetPrivacyListLocation(Context)))
					db.Add(new PrivacyList { Number = address });
			}
			return true;
		}

		public void RemoveFromPrivacyList(string address)
		{
			lock (_privacyListLock)
			{
				using (var db = new SqlDatabase<PrivacyList>(GetPrivacyListLocation(Context)))
					foreach (var row in db.Store.ToList().Where(x => PhoneBook.PhoneNumberComparer(x.Number, address)))
						db.Remove(row);
			}
		}

		#endregion

		#region Bubble groups

		public override bool BubbleGroupComparer(string first, string second)
		{
			return TextHelper.BubbleGroupComparer(first, second);
		}

		private TextContact FindContact(string number)
		{
			return FindContact(number, out _);
		}

		private TextContact FindContact(string number, out Contact.ID foundId)
		{
			TextContact found = null;
			Contact.ID matched = null;
			TextContactsHelper.FindNumber(this, number, (contact, id) =>
			{
				found = contact;
				matched = id;
				return true;
			});
			foundId = matched;
			return found;
		}

		/// <summary>
		/// The contact's photo from the phone book, kept as a file: the phone book gives it as a
		/// content URI, which a thumbnail (a file or a URL) can't be.
		/// </summary>
		private PrilafenThumbnail GetContactThumbnail(TextContact contact)
		{
			if (contact == null)
				return null;
			if (contact.Thumbnail == null && contact.ThumbnailUri != null)
			{
				using (var photo = Context.ContentResolver.OpenInputStream(global::Android.Net.Uri.Parse(contact.ThumbnailUri)))
				{
					var bytes = new MemoryStream();
					photo.CopyTo(bytes);
					contact.Thumbnail = new PrilafenThumbnail(this, bytes.ToArray(), "photo");
				}
			}
			return contact.Thumbnail;
		}

		public override Task GetBubbleGroupLegibleId(BubbleGroup group, Action<string> result)
		{
			result(group.IsParty ? null : PhoneBook.TryGetPhoneNumberLegible(group.Address));
			return Task.CompletedTask;
		}

		public override Task GetBubbleGroupName(BubbleGroup group, Action<string> result)
		{
			result(group.IsParty ? TextPartyHelper.GetPartyBubbleGroupName(this, group.Address) : GetContactName(group.Address));
			return Task.CompletedTask;
		}

		/// <summary>
		/// A party has no photo of its own; it is drawn from its participants' photos
		/// (IPartyThumbnail). The photo is read off the caller's thread, as the callers expect.
		/// </summary>
		public override Task GetBubbleGroupPhoto(BubbleGroup group, Action<PrilafenThumbnail> result)
		{
			return Task.Factory.StartNew(() => result(group.IsParty ? null : GetContactThumbnail(FindContact(group.Address))));
		}

		public override Task GetBubbleGroupPartyParticipants(BubbleGroup group, Action<PrilafenParticipant[]> result)
		{
			result(TextPartyHelper.GetPartyParticipants(group.Address)
				.Select(x => new PrilafenParticipant(TextPartyHelper.GetParticipantName(this, x), x))
				.ToArray());
			return Task.CompletedTask;
		}

		public override Task GetBubbleGroupUnknownPartyParticipant(BubbleGroup group, string unknownPartyParticipant, Action<PrilafenParticipant> result)
		{
			result(new PrilafenParticipant(TextPartyHelper.GetParticipantName(this, unknownPartyParticipant), unknownPartyParticipant));
			return Task.CompletedTask;
		}

		public override Task GetBubbleGroupPartyParticipantPhoto(PrilafenParticipant participant, Action<PrilafenThumbnail> result)
		{
			return Task.Factory.StartNew(() => result(GetContactThumbnail(FindContact(participant.Address))));
		}

		/// <summary>
		/// Texts tell nothing about presence.
		/// </summary>
		public override Task GetBubbleGroupLastOnline(BubbleGroup group, Action<long> result)
		{
			return Task.CompletedTask;
		}

		public void GetParticipantThumbnail(string participantAddress, Action<PrilafenThumbnail> result)
		{
			result(GetContactThumbnail(FindContact(participantAddress)));
		}

		/// <summary>
		/// The phone book's name for the number, or the number itself.
		/// </summary>
		public string GetContactName(string address)
		{
			var contact = FindContact(address);
			return contact != null ? contact.FullName : PhoneBook.TryGetPhoneNumberLegible(address);
		}

		#endregion

		#region INewMessage

		public bool FastSearch
		{
			get { return true; }
		}

		public bool CanAddContact
		{
			get { return true; }
		}

		public bool SupportsShareLinks
		{
			[PrilafenFrameworkNOP]
			get { return false; }
		}

		/// <summary>
		/// A party needs MMS.
		/// </summary>
		public int MaximumParticipants
		{
			get { return Settings != null && Settings.MmsEnabled ? MaximumMmsParticipants : 1; }
		}

		public string SearchHint
		{
			[PrilafenFrameworkNOP]
			get { return null; }
		}

		/// <summary>
		/// Contacts whose name or number holds the query (or is the number it writes another way),
		/// by name; for parties, the text parties whose name holds it.
		/// </summary>
		public void GetContacts(string query, bool searchForParties, Action<List<Contact>> result)
		{
			var text = string.IsNullOrWhiteSpace(query) ? null : query.Trim();

			if (searchForParties)
			{
				var parties = BubbleGroupManager.DisplayNonUnifiedImmutable
					.Where(x => x.Service == this && x.IsParty)
					.Select(x => new TextPartyContact(this, x.Address,
						string.IsNullOrWhiteSpace(x.Title) ? TextPartyHelper.GetPartyBubbleGroupName(this, x.Address) : x.Title,
						TextPartyHelper.GetPartyParticipants(x.Address)
							.Select(y => Tuple.Create(y, TextPartyHelper.GetParticipantName(this, y))).ToList()))
					.Where(x => text == null || Utils.Search(x.FullName, text))
					.Cast<Contact>()
					.ToList();
				result(parties);
				return;
			}

			var digits = text == null ? null : new string(text.Where(char.IsDigit).ToArray());
			var contacts = TextContactsHelper.GetContacts(this)
				.Where(x => text == null ||
				            Utils.Search(x.FullName, text) ||
				            (digits.Length > 0 && !text.Any(char.IsLetter) && x.Ids.Any(y => new string(y.Id.Where(char.IsDigit).ToArray()).Contains(digits)
				                || PhoneBook.AreSameNumber(y.Id, text))))
				.OrderBy(x => x.FullName, StringComparer.CurrentCultureIgnoreCase)
				.Cast<Contact>()
				.ToList();
			result(contacts);
		}

		/// <summary>
		/// The contacts of the latest one-to-one text conversations.
		/// </summary>
		public void GetContactsFavorites(Action<List<Contact>> result)
		{
			var favorites = new List<Contact>();
			var groups = BubbleGroupManager.DisplayNonUnifiedImmutable
				.Where(x => x.Service == this && !x.IsParty)
				.OrderByDescending(x =>
				{
					var last = x.LastBubbleSafe();
					return last == null ? 0 : last.Time;
				});

			foreach (var group in groups)
			{
				var contact = FindContact(group.Address);
				if (contact != null && !favorites.Any(x => ((TextContact)x).ContactId == contact.ContactId))
					favorites.Add(contact);
				if (favorites.Count == 8)
					break;
			}

			result(favorites);
		}

		[PrilafenFrameworkNOP]
		public void GetContactsByUsername(string username, Action<List<Contact>> result)
		{
		}

		/// <summary>
		/// The phone book is searched off the caller's thread, as the callers expect.
		/// </summary>
		public void GetContactFromAddress(string address, Action<Contact, Contact.ID> result)
		{
			System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				var found = FindContact(address, out var foundId);
				result(found, foundId);
			});
		}

		public void GetContactPhoto(Contact contact, bool preview, Action<PrilafenThumbnail> result)
		{
			// The pickers blank the picture once this returns, until the answer comes.
			Task.Factory.StartNew(() => result(contact is TextPartyContact ? null : GetContactThumbnail(contact as TextContact)));
		}

		public void FetchBubbleGroup(Contact.ID[] contactIds, Action<BubbleGroup> result)
		{
			var address = GetAddress(contactIds.Select(x => x.Id).ToList());
			result(address == null ? null : BubbleGroupManager.FindWithAddress(this, address));
		}

		/// <summary>
		/// One number is its own address; several make a party, which needs MMS.
		/// </summary>
		public void FetchBubbleGroupAddress(Tuple<Contact, Contact.ID>[] contacts, Action<bool, string> result)
		{
			var numbers = contacts.Select(x => x.Item2.Id).ToList();
			if (numbers.Count > MaximumParticipants)
			{
				result(false, null);
				return;
			}

			var address = GetAddress(numbers);
			result(address != null, address);
		}

		[PrilafenFrameworkNOP]
		public void FetchBubbleGroupAddressFromLink(string link, Action<Tuple<Contact, Contact.ID>> result)
		{
		}

		private static string GetAddress(List<string> numbers)
		{
			if (!numbers.Any())
				return null;
			return numbers.Count == 1 ? numbers[0] : TextPartyHelper.GeneratePartyAddress(numbers);
		}

		#endregion

		#region IUserInformation

		/// <summary>
		/// The preview is the phone book's thumbnail. The full photo, for the viewer, is read from
		/// the phone book once and kept in a file, per number; a contact without one gives the
		/// thumbnail.
		/// </summary>
		public void GetUserInformationThumbnail(string address, bool preview, Action<PrilafenThumbnail> result)
		{
			var contact = FindContact(address);
			result((preview || contact == null || contact.ContactId == null ? null : GetLargeThumbnail(contact, address))
				?? GetContactThumbnail(contact));
		}

		/// <summary>The contact's full photo, or null when the phone book has none.</summary>
		private PrilafenThumbnail GetLargeThumbnail(TextContact contact, string address)
		{
			PrilafenThumbnail large;
			if (contact.LargeThumbnails.TryGetValue(address, out large))
				return large;
			var contactUri = ContentUris.WithAppendedId(global::Android.Provider.ContactsContract.Contacts.ContentUri, long.Parse(contact.ContactId));
			using (var photo = global::Android.Provider.ContactsContract.Contacts.OpenContactPhotoInputStream(Context.ContentResolver, contactUri, true))
			{
				if (photo == null)
					return null;
				var bytes = new MemoryStream();
				photo.CopyTo(bytes);
				return contact.LargeThumbnails[address] = new PrilafenThumbnail(this, bytes.ToArray(), "photo");
			}
		}

		/// <summary>
		/// The name, and the number with its label after a four-per-em space; copying the number
		/// leaves the label out.
		/// </summary>
		public void GetUserInformation(string address, Action<UserInformation> result)
		{
			var found = FindContact(address, out var foundId);

			var legible = PhoneBook.TryGetPhoneNumberLegible(address);
			result(new UserInformation
			{
				Title = found != null ? found.FullName : legible,
				Subtitle = legible + (foundId != null && !string.IsNullOrWhiteSpace(foundId.Name) ? "\u2005" + foundId.Name : string.Empty),
				SubtitleType = UserInformation.TypeSubtitle.UserHandle
			});
		}

		/// <summary>
		/// The primary action calls the number.
		/// </summary>
		public void GetUserInformationPrimaryActionThumbnail(string address, Action<byte[]> result)
		{
			result(Platform.GetIcon(IconType.Phone));
		}

		public void ClickUserInformationPrimaryAction(string address)
		{
			var intent = new Intent(Intent.ActionDial, global::Android.Net.Uri.Parse("tel:" + address));
			intent.AddFlags(ActivityFlags.NewTask);
			Context.StartActivity(intent);
		}

		public void GetUserInformationSecondaryActionThumbnail(string address, Action<byte[]> result)
		{
			result(null);
		}

		public void ClickUserInformationSecondaryAction(string address)
		{
		}

		#endregion

		public string PhoneNumberToServiceAddress(string phoneNumber)
		{
			return PhoneBook.IsPossibleNumber(phoneNumber) ? phoneNumber.Trim() : null;
		}

		/// <summary>
		/// The address of the phone's conversation thread: its one number, or a party of its
		/// numbers; null when the phone doesn't know the thread.
		/// </summary>
		public string ThreadIdToPrilafenAddress(long threadId)
		{
			try
			{
				string recipientIds = null;
				var threads = Context.ContentResolver.Query(global::Android.Net.Uri.Parse("content://mms-sms/conversations?simple=true"),
					new[] { "recipient_ids" }, "_id = ?", new[] { threadId.ToString() }, null);
				if (threads == null)
					return null;
				try
				{
					if (threads.MoveToFirst())
						recipientIds = threads.GetString(threads.GetColumnIndex("recipient_ids"));
				}
				finally
				{
					threads.Close();
				}

				if (string.IsNullOrWhiteSpace(recipientIds))
					return null;

				var numbers = new List<string>();
				foreach (var recipientId in recipientIds.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				{
					var addresses = Context.ContentResolver.Query(global::Android.Net.Uri.Parse("content://mms-sms/canonical-addresses"),
						new[] { "address" }, "_id = ?", new[] { recipientId }, null);
					if (addresses == null)
						continue;
					try
					{
						if (addresses.MoveToFirst())
							numbers.Add(addresses.GetString(addresses.GetColumnIndex("address")));
					}
					finally
					{
						addresses.Close();
					}
				}

				return GetAddress(numbers.Where(x => !string.IsNullOrWhiteSpace(x)).ToList());
			}
			catch (Exception e)
			{
				Utils.DebugPrint("Failed to find the thread " + threadId + ": " + e);
				return null;
			}
		}
	}
}
