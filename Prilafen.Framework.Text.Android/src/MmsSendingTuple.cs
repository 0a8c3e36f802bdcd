using Prilafen.Framework.Bubbles;

namespace Prilafen.Framework.Text.Android
{
	/// <summary>
	/// A bubble waiting in MmsHandler's sending list and how far its picture message has got. The
	/// status is written by the processing pass and read by the sender waiting on it, on another
	/// thread.
	/// </summary>
	public class MmsSendingTuple
	{
		/// <summary>
		/// Waiting until a pass takes it, Sending while a pass tries it, FailedRetry between tries;
		/// Success and Failed are final.
		/// </summary>
		public enum Status
		{
			Waiting,
			Sending,
			FailedRetry,
			Success,
			Failed
		}

		private volatile Status _mmsStatus;

		public MmsSendingTuple(Status status, VisualBubble bubble)
		{
			_mmsStatus = status;
			Bubble = bubble;
		}

		public VisualBubble Bubble { get; private set; }

		public Status MmsStatus
		{
			get { return _mmsStatus; }
			set { _mmsStatus = value; }
		}

		public bool IsFinished
		{
			get { return _mmsStatus == Status.Success || _mmsStatus == Status.Failed; }
		}
	}
}
