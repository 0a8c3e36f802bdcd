using System;
using Android.App;
using Android.Content;

namespace Prilafen.Framework.Text.Android
{
	/// <summary>
	/// The phone's result for a picture message TextMmsSystem.Send handed to it. A sender still
	/// waiting for the guid is woken with the result; otherwise (the app was restarted meanwhile)
	/// the result is kept as an acknowledgement for MmsHandler to apply.
	/// </summary>
	[BroadcastReceiver(Exported = false)]
	[IntentFilter(new[] { ActionName })]
	internal class MmsSystemSentReceiver : BroadcastReceiver
	{
		public const string ActionName = "prilafen.framework.text.android.MMS_SENT";

		public override void OnReceive(Context context, Intent intent)
		{
			var guid = intent.GetStringExtra("guid");
			var address = intent.GetStringExtra("address");
			var tempPath = intent.GetParcelableExtra("tempPath") as global::Android.Net.Uri;
			var success = ResultCode == Result.Ok;

			// The phone names the sent message in its store, when it kept it.
			var persisted = intent.GetStringExtra("uri");
			var uri = persisted == null ? null : global::Android.Net.Uri.Parse(persisted);

			Utils.DebugPrint("MMS sent (system): " + guid + " success: " + success);

			lock (TextMmsSystem.UploadIntents)
			{
				TextMmsSystem.UploadResult upload;
				if (guid != null && TextMmsSystem.UploadIntents.TryGetValue(guid, out upload))
				{
					ClosePointer(context, tempPath);

					upload.State = success ? TextMmsSystem.UploadState.Success : TextMmsSystem.UploadState.Failed;
					upload.Uri = uri;
					upload.SpinLock.Set();
					return;
				}
			}

			// The pointer is closed when the acknowledgement is applied.
			MmsHandler.AddAckToDb(context, new MmsAcknowledgement
			{
				AckType = MmsAcknowledgement.Sent,
				Success = success,
				BubbleGuid = guid,
				BubbleAddress = address,
				TempPath = tempPath == null ? null : tempPath.ToString(),
				LastPathSegment = uri == null ? null : uri.LastPathSegment
			});

			if (MmsHandler.IsRegistered())
				MmsHandler.ProcessOutgoingAcknowledgements(context);
		}

		internal static void ClosePointer(Context context, global::Android.Net.Uri tempPath)
		{
			if (tempPath == null)
				return;

			try
			{
				new MmsBodyProvider.Pointer(context, tempPath).Close();
			}
			catch (Exception e)
			{
				Utils.DebugPrint("Failed to close pointer: " + e);
			}
		}
	}

	/// <summary>
	/// The phone has sent the acknowledgement of a downloaded picture message; only its temporary
	/// body is left to remove.
	/// </summary>
	[BroadcastReceiver(Exported = false)]
	[IntentFilter(new[] { ActionName })]
	internal class MmsSystemAckSentReceiver : BroadcastReceiver
	{
		public const string ActionName = "prilafen.framework.text.android.MMS_ACK_SENT";

		public override void OnReceive(Context context, Intent intent)
		{
			Utils.DebugPrint("MMS ack sent (system). Success: " + (ResultCode == Result.Ok));

			MmsSystemSentReceiver.ClosePointer(context, intent.GetParcelableExtra("tempPath") as global::Android.Net.Uri);
		}
	}
}
