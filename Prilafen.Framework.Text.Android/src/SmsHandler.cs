/*
 * Receives SMS broadcasts on Android, stores each incoming message's raw PDUs in a local database,
 * and turns stored messages into incoming text bubbles for the registered Text service; it also
 * tracks sent and delivered reports for outgoing messages. SmsReceiver saves every relevant
 * message before checking for a service, so messages that arrive while none is registered stay
 * stored until ProcessIncoming drains them. Sent and delivered reports reach SmsSentReceiver and
 * SmsDeliveredReceiver through pending intents built by RegisterForSend. With no service they are
 * written to a second database and replayed later by ProcessOutgoingAcknowledgements. Register and
 * Unregister set the shared service and settings under _resourceLock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Prilafen.Framework.Bubbles;
using ProtoBuf;

namespace Prilafen.Framework.Text.Android
{
	[BroadcastReceiver(Label = "Prilafen", Enabled = true, Permission = "android.permission.BROADCAST_SMS")]
	[IntentFilter(new[] { "android.provider.Telephony.SMS_RECEIVED", "android.provider.Telephony.SMS_DELIVER" }, Priority = 2)]
	internal class SmsReceiver : BroadcastReceiver
	{
		private static bool IsExemption(SmsMessage message, string messageBody)
		{
			return false;
		}

		// Joins the display bodies of all parts in PDU order; an empty list gives an empty string.
		private static string GetSmsMessage(List<SmsMessage> smsMessages)
		{
			var builder = new StringBuilder();

			foreach (var smsMessage in smsMessages)
			{
				builder.Append(smsMessage.DisplayMessageBody);
			}

			return builder.ToString();
		}

		// A message whose joined body is empty or whitespace is dropped before it is saved; an
		// empty list also ends here, before First() is reached.
		private static bool IsRelevant(List<SmsMessage> smsMessages)
		{
			var message = GetSmsMessage(smsMessages);

			if (string.IsNullOrWhiteSpace(message))
				return false;

			if (IsExemption(smsMessages.First(), message))
			{
				return false;
			}

			return true;
		}

		public override async void OnReceive(Context context, Intent intent)
		{
			// From API level 19 the phone sends SMS_DELIVER to the default SMS app, so
			// SMS_RECEIVED is ignored there and each message is handled once; on older levels only
			// SMS_RECEIVED arrives.
			if (TextMmsHelper.HasDefaultSmsSystem() && intent.Action == "android.provider.Telephony.SMS_RECEIVED")
				return;

			// A message for which TextHelper does not report the service as registered is left
			// alone and not saved.
			if (!TextHelper.IsServiceRegistered(context, SmsHandler.GetService()))
				return;

			Utils.DebugPrint("Incoming SMS");

			var b = intent.Extras;
			if (b == null)
				return;

			var pdus = b.Get("pdus");
			if (pdus == null)
				return;

			// The pdus extra is a Java array of byte arrays, one PDU per part; a long message
			// arrives as several PDUs in one broadcast.
			var array = JNIEnv.GetArray<byte[]>(pdus.Handle);

			if (array == null || array.Length == 0)
				return;

			var smsQuery = new List<SmsMessage>();
			for (var j = 0; j < array.Length; j++)
			{
				var q = SmsMessage.CreateFromPdu(array[j]);
				smsQuery.Add(q);
			}

			if (!smsQuery.Any())
				return;

			if (!IsRelevant(smsQuery))
				return;

			// Saving comes before the IsRegistered check, so a message arriving while no service
			// is registered is kept for a later ProcessIncoming.
			SmsHandler.SaveIncoming(context, array);
			// Aborting stops the ordered broadcast from reaching lower-priority receivers once the
			// message has been saved.
			InvokeAbortBroadcast();

			if (!SmsHandler.IsRegistered())
				return;

			// GoAsync keeps the broadcast open after OnReceive returns at the await, and Finish
			// must run once the background work ends. IsRegistered is checked again inside the
			// task because Unregister may run in between.
			var pendingIntent = GoAsync();
			await Task.Factory.StartNew(() =>
			{
				if (!SmsHandler.IsRegistered())
					return;

				SmsHandler.ProcessIncoming(context);
			});

			pendingIntent.Finish();
		}
	}

	[IntentFilter(new[] { ActionName })]
	[BroadcastReceiver(Exported = false)]
	internal class SmsSentReceiver : BroadcastReceiver
	{
		public const string ActionName = "prilafen.framework.text.android.MESSAGE_SENT";

		public override async void OnReceive(Context context, Intent intent)
		{
			var guid = intent.GetStringExtra("guid");
			var address = intent.GetStringExtra("address");
			// ResultCode is read before GoAsync and the await, while it still holds the send
			// result for this part.
			bool success = (int) ResultCode == (int) Result.Ok;
			var pendingIntent = GoAsync();
			await Task.Factory.StartNew(() =>
			{
				Utils.DebugPrint("Incoming SMS sent ack.");
				SmsHandler.ProcessOutgoingSentAcknowledgement(context, success, guid, address);
			});

			pendingIntent.Finish();
		}
	}

	[IntentFilter(new[] { ActionName })]
	[BroadcastReceiver(Exported = false)]
	internal class SmsDeliveredReceiver : BroadcastReceiver
	{
		public const string ActionName = "prilafen.framework.text.android.MESSAGE_DELIVERED";

		// Runs once per part when delivery reports are on, since RegisterForSend attaches a
		// delivered intent to every part.
		public override async void OnReceive(Context context, Intent intent)
		{
			var guid = intent.GetStringExtra("guid");
			var address = intent.GetStringExtra("address");
			var pendingIntent = GoAsync();
			await Task.Factory.StartNew(() =>
			{
				Utils.DebugPrint("Incoming SMS delivered ack.");
				SmsHandler.ProcessOutgoingDeliveredAcknowledgement(context, address, guid);
			});

			pendingIntent.Finish();
		}
	}

	internal static class SmsHandler
	{
		#region Private Properties

		/// <summary>
		/// _service and _textSettings are read and written under _resourceLock. Where locks nest,
		/// _resourceLock is taken first, then _sendingWaitTasks, _incomingLock or _outgoingAckLock;
		/// keeping that order avoids deadlock.
		/// </summary>
		public static TextSettings _textSettings;
		private static Text _service;
		private static readonly object _outgoingAckLock = new object();
		/// <summary>
		/// _incomingLock guards the incoming database file; _outgoingAckLock guards the
		/// acknowledgement database.
		/// </summary>
		private static readonly object _incomingLock = new object();
		private static readonly object _resourceLock = new object();

		#endregion

		#region Inbox Database (Prilafen maintained)

		private static string GetIncomingDatabasePath(Context context)
		{
			return System.IO.Path.Combine(Prilafen.Android.Common.AndroidPlatform.GetSettingsPath(context), "TextSmsIncoming.db");
		}

		/// <summary>
		/// The whole PDU array of one broadcast is serialized with protobuf-net into one row, so
		/// the parts of a message stay together until ProcessIncoming rebuilds them.
		/// </summary>
		public static void SaveIncoming(Context context, byte[][] payload)
		{
			lock (_incomingLock)
			{
				using (var stream = new MemoryStream())
				{
					Serializer.Serialize(stream, payload);
					var bytes = stream.ToArray();
					var add = new SmsIncoming
					{
						Payload = bytes
					};

					using (var db = new SqlDatabase<SmsIncoming>(GetIncomingDatabasePath(context)))
						db.Add(add);
				}
			}
		}

		/// <summary>
		/// Drains the incoming database. Each row is decoded back into PDUs, its messages are
		/// grouped by sender, and each group is handed to action as (address, body, system id).
		/// Every row is removed after its groups are handled, including groups from a number in the
		/// privacy list.
		/// </summary>
		private static void ProcessIncoming(Context context, Action<Tuple<string, string, string>> action)
		{
			lock (_incomingLock)
			{
				var dbPath = GetIncomingDatabasePath(context);
				if (!File.Exists(dbPath))
					return;

				using (var db = new SqlDatabase<SmsIncoming>(dbPath))
				{
					foreach (var @in in db.Store)
					{
						using (var m = new MemoryStream(@in.Payload))
						{
							var b = Serializer.Deserialize<byte[][]>(m);

							var smsQuery = new SmsMessage[b.Length];
							for (int j = 0; j < b.Length; j++)
							{
								smsQuery[j] = SmsMessage.CreateFromPdu(b[j]);
							}

							// Grouping by OriginatingAddress gives one bubble per sender, with
							// bodies joined in PDU order. Example: three PDUs from one number give
							// one group whose body is the three parts concatenated.
							var @return = smsQuery.GroupBy(x => x.OriginatingAddress);

							foreach (var rpl in @return)
							{
								string messageBody = "";
								string calledNumber = "";
								var advanceTime = Time.GetNowUnixTimestamp();

								foreach (var s in rpl)
								{
									messageBody += s.MessageBody;
									calledNumber = s.OriginatingAddress;
								}

								if (!Text.NumberInPrivaxyList(context, calledNumber))
								{
									string wapSmsId = null;
									try
									{
										// The group is also written to the system SMS store, and
										// the last segment of the returned Uri is kept as its id.
										// If persisting throws, the id stays null and the message
										// is still passed on.
										wapSmsId = Com.Prilafen.Googlemmswrapper.MmsPersister.PersistReceivedSms(context,
												rpl.ToArray())
											.LastPathSegment;
									}
									catch
									{
										Utils.DebugPrint("Failed to persist received Sms");
									}

									Utils.DebugPrint("SMS id: " + wapSmsId);
									action.Invoke(Tuple.Create(calledNumber, messageBody, wapSmsId));
								}
								else
								{
									Utils.DebugPrint("Number is blocked. Ignoring.");
								}
							}
						}

						db.Remove(@in);
					}
				}
			}
		}

		/// <summary>
		/// Holding _resourceLock for the whole drain keeps _service set while bubbles are raised.
		/// With no service nothing is drained and the rows stay for a later call. Each bubble's
		/// time is the moment it is processed, not when the SMS arrived.
		/// </summary>
		public static void ProcessIncoming(Context context)
		{
			lock (_resourceLock)
			{
				if (_service != null)
				{
					ProcessIncoming(context, obj =>
					{
						var textBubble = new TextBubble(
							Time.GetNowUnixTimestamp(),
							Bubble.BubbleDirection.Incoming,
							obj.Item1,
							null,
							false,
							_service,
							obj.Item2,
							obj.Item3);

						_service.EventBubble(textBubble);
					});
				}
			}
		}

		#endregion

		#region Register/Unregister

		public static Service GetService()
		{
			lock (_resourceLock)
			{
				return _service;
			}
		}

		public static bool IsRegistered()
		{
			lock (_resourceLock)
			{
				return _service != null;
			}
		}

		public static void Register(TextSettings settings, Text service)
		{
			lock (_resourceLock)
			{
				_service = service;
				_textSettings = settings;
			}
		}

		public static void Unregister()
		{
			lock (_resourceLock)
			{
				_service = null;
				_textSettings = null;
			}
		}

		#endregion

		#region Sending

		/// <summary>
		/// Tracks the sent reports for one outgoing message's parts. The constructor starts a
		/// background task that polls WaitDone once a second and yields Success, so Wait and Result
		/// block until PartSent has seen every part.
		/// </summary>
		public class WaitTask
		{
			public WaitTask(string id, int partCount)
			{
				BubbleId = id;
				PartCount = partCount;
				Task = System.Threading.Tasks.Task<bool>.Factory.StartNew(() =>
				{
					while (!WaitDone)
						Utils.Delay(1000).Wait();
					return Success;
				});
			}

			public Task<bool> Task;
			public bool WaitDone { get; set; }
			public bool Success { get; set; }
			public string BubbleId { get; set; }
			public int PartCount { get; set; }
			public int PartSentIndex { get; set; }

			/// <summary>
			/// Takes one part's sent report; one failed part fails the message. The wait is done,
			/// and true returned, once every part has reported.
			/// </summary>
			public bool PartSent(bool success)
			{
				// Example with 3 parts reporting true, false, true: Success goes true, false,
				// false. The third call makes PartSentIndex 3, equal to PartCount, and ends the
				// wait with false.
				Success = (PartSentIndex == 0 || Success) && success;
				if (++PartSentIndex < PartCount)
					return false;
				WaitDone = true;
				return true;
			}

			public void Wait()
			{
				this.Task.Wait();
			}

			public bool Result => Task.Result;
		}

		/// <summary>
		/// Open wait tasks matched by bubble id; the list itself is the lock for every access.
		/// </summary>
		private static readonly List<WaitTask> _sendingWaitTasks = new List<WaitTask>();

		private static WaitTask CreateSendingWaitTask(string bubbleId, int partCount)
		{
			var waitTask = new WaitTask(bubbleId, partCount);

			lock (_sendingWaitTasks)
			{
				_sendingWaitTasks.Add(waitTask);
			}

			return waitTask;
		}

		/// <summary>
		/// Builds the pending intents for a message of count parts: one sent intent per part, plus
		/// one delivered intent per part when SmsDelivery is on in the registered settings. With no
		/// settings, no delivery reports are requested, and the third item is null rather than
		/// empty when there are none. The wait task is added to _sendingWaitTasks before it is
		/// returned, so reports that arrive early find it.
		/// </summary>
		public static Tuple<WaitTask, List<PendingIntent>, List<PendingIntent>> RegisterForSend(Context mContext, int count, TextBubble b)
		{
			lock (_resourceLock)
			{
				bool deliveryReport = false;
				if (_textSettings != null)
					deliveryReport = _textSettings.SmsDelivery;

				var pendingIntents = new List<PendingIntent>();
				var deliveredPendingIntents = new List<PendingIntent>();

				for (int i = 0; i < count; i++)
				{
					var sentIntent = new Intent(SmsSentReceiver.ActionName, ReportData(b, i), mContext, typeof(SmsSentReceiver));
					sentIntent.PutExtra("guid", b.ID);
					sentIntent.PutExtra("address", b.Address);
					// Request code 0 is used for every part, and each intent carries the bubble
					// guid and address as extras. The phone tells pending intents apart by their
					// data, not their extras (and keeps them past this process), so the data names
					// the bubble and the part. A resend replaces an earlier send's intents, whose
					// reports would otherwise stand for it.
					pendingIntents.Add(PendingIntent.GetBroadcast(mContext, 0, sentIntent,
						PendingIntentFlags.OneShot | PendingIntentFlags.CancelCurrent));

					if (deliveryReport)
					{
						var deliveredIntent = new Intent(SmsDeliveredReceiver.ActionName, ReportData(b, i), mContext, typeof(SmsDeliveredReceiver));
						deliveredIntent.PutExtra("guid", b.ID);
						deliveredIntent.PutExtra("address", b.Address);
						deliveredPendingIntents.Add(PendingIntent.GetBroadcast(mContext, 0, deliveredIntent,
							PendingIntentFlags.OneShot | PendingIntentFlags.CancelCurrent));
					}
				}

				return new Tuple<WaitTask, List<PendingIntent>, List<PendingIntent>>(CreateSendingWaitTask(b.ID, count), pendingIntents,
					deliveredPendingIntents.Any() ? deliveredPendingIntents : null);
			}
		}

		private static global::Android.Net.Uri ReportData(TextBubble b, int part)
		{
			// Example: bubble ID abc and part 2 give sms-report:abc/2.
			return global::Android.Net.Uri.Parse("sms-report:" + b.ID + "/" + part);
		}

		#endregion

		#region Outgoing Ack Database (Local to this device)

		private static string GetAckDatabase(Context c)
		{
			return System.IO.Path.Combine(Prilafen.Android.Common.AndroidPlatform.GetSettingsPath(c), "TextSmsAcknowledgements.db");
		}

		public static void AddAckToDb(Context context, SmsAcknowledgement ack)
		{
			lock (_outgoingAckLock)
			{
				using (var db = new SqlDatabase<SmsAcknowledgement>(GetAckDatabase(context)))
					db.Add(ack);
			}
		}

		private static void CreateAndDispatchDeliveredBubble(string address, string bubbleGuid)
		{
			lock (_resourceLock)
			{
				if (_service != null)
				{
					var delivered = new DeliveredBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, _service,
						address, bubbleGuid);

					_service.EventBubble(delivered);
				}
			}
		}

		/// <summary>
		/// With no service, the delivery is stored as a type 1 row for
		/// ProcessOutgoingAcknowledgements; otherwise a DeliveredBubble goes out at once.
		/// </summary>
		public static void ProcessOutgoingDeliveredAcknowledgement(Context context, string address, string bubbleGuid)
		{
			lock (_resourceLock)
			{
				if (_service == null)
				{
					Utils.DebugPrint(">>>>>>> ADDING " + bubbleGuid + " to delivered");
					AddAckToDb(context, new SmsAcknowledgement
					{
						AckType = 1,
						BubbleAddress = address,
						BubbleGuid = bubbleGuid
					});
					return;
				}

				CreateAndDispatchDeliveredBubble(address, bubbleGuid);
			}
		}

		public static void ProcessOutgoingSentAcknowledgement(Context context, bool success, string guid, string address)
		{
			lock (_resourceLock)
			{
				// With no service registered, the result is kept as a type 0 ack; a send still
				// waiting for it ends with it.
				if (_service == null)
				{
					lock (_sendingWaitTasks)
					{
						var task = _sendingWaitTasks.LastOrDefault(x => x.BubbleId == guid);
						if (task != null)
						{
							if (task.PartSent(success))
								_sendingWaitTasks.Remove(task);
						}
					}
					Utils.DebugPrint(">>>>>>> SETTING " + guid + " to sent (SMS) - db record.");
					AddAckToDb(context, new SmsAcknowledgement
					{
						AckType = 0,
						Success = success,
						BubbleGuid = guid,
						BubbleAddress = address
					});
				}
				else
				{
					lock (_sendingWaitTasks)
					{
						// LastOrDefault picks the newest task for this guid, so a resend's task
						// takes the reports ahead of an older one still in the list.
						var task = _sendingWaitTasks.LastOrDefault(x => x.BubbleId == guid);

						// With no wait task, the report updates the bubble's status directly; no
						// database row is written in this branch.
						if (task == null)
						{
							Utils.DebugPrint(">>>>>>> SETTING " + guid + " to sent (no WaitTasks) (SMS) - no db record.");

							VisualBubble bubbleOuter = null;
							if (success)
							{
								BubbleManager.UpdateStatus(_service, address, guid, Bubble.BubbleStatus.Sent,
									bubble =>
									{
										bubbleOuter = bubble;
									});
							}
							else
							{
								BubbleManager.UpdateStatus(_service, address, guid, Bubble.BubbleStatus.Failed,
									bubble =>
									{
										bubbleOuter = bubble;
									});
							}

							// bubbleOuter is set only by the UpdateStatus callback; when it stays
							// null, no failure event is raised.
							if (bubbleOuter != null)
							{
								if (!success)
									BubbleGroupEvents.RaiseBubbleFailed(bubbleOuter,
										BubbleGroupManager.FindWithAddress(_service, address));
							}
						}
						else
						{
							// The task is removed after its last part so a later ack for the
							// same guid does not reuse it.
							if (task.PartSent(success))
								_sendingWaitTasks.Remove(task);
						}
					}
				}
			}
		}

		/// <summary>
		/// Replays stored acknowledgements once a service is registered; with none, or with no
		/// database file, the rows stay. Sent rows (type 0) are handled before delivered rows (type
		/// 1), so for one guid the sent status is set before its delivered bubble is raised. The
		/// rows are copied with ToList first, so removing them does not disturb the loops.
		/// </summary>
		public static void ProcessOutgoingAcknowledgements(Context context)
		{
			lock (_resourceLock)
			{
				lock (_outgoingAckLock)
				{
					var dbPath = GetAckDatabase(context);
					if (!File.Exists(dbPath))
						return;

					if (_service != null)
					{
						using (var db = new SqlDatabase<SmsAcknowledgement>(dbPath))
						{
							var sms = db.Store.ToList();
							foreach (var sent in sms.Where(x => x.AckType == 0))
							{
								Utils.DebugPrint(">>>>>>> SETTING " + sent.BubbleGuid + " to sent. Success: " + sent.Success +
								                 " (ProcessSentAcksFromDb)");

								VisualBubble bubbleOuter = null;
								if (sent.Success)
								{
									BubbleManager.UpdateStatus(_service, sent.BubbleAddress, sent.BubbleGuid,
										Bubble.BubbleStatus.Sent,
										bubble =>
										{
											bubbleOuter = bubble;
										});
								}
								else
								{
									BubbleManager.UpdateStatus(_service, sent.BubbleAddress, sent.BubbleGuid,
										Bubble.BubbleStatus.Failed,
										bubble =>
										{
											bubbleOuter = bubble;
										});
								}

								if (bubbleOuter != null)
								{
									if (!sent.Success)
									{
										BubbleGroupEvents.RaiseBubbleFailed(bubbleOuter,
											BubbleGroupManager.FindWithAddress(_service, sent.BubbleAddress));
									}
								}

								db.Remove(sent);
							}

							foreach (var ack in sms.Where(x => x.AckType == 1))
							{
								Utils.DebugPrint(">>>>>>> SETTING " + ack.BubbleGuid + " to delivered. (ProcessSentAcksFromDb)");
								CreateAndDispatchDeliveredBubble(ack.BubbleAddress, ack.BubbleGuid);
								db.Remove(ack);
							}
						}
					}
				}
			}
		}

		#endregion
	}
}
