// Stand-in for the Opus audio player library (com.opus): recognises Ogg Opus files and reads their length from the file; there is no sound device here, so playback is a clock that runs for the file's length and then calls the completion callback.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Android.Runtime;

namespace Com.Opus
{
	[Register ("com/opus/Opus", DoNotGenerateAcw = true)]
	public class Opus : Java.Lang.Object
	{
		readonly Stopwatch clock = new Stopwatch ();
		long startPosition;
		Timer timer;
		Java.Lang.IRunnable onComplete;

		public Opus (string path, bool loop)
		{
			if (!Is (path))
				throw new Java.IO.IOException ("Not an Opus file: " + path);
			Duration = ReadDuration (path);
		}

		/// <summary>The length in milliseconds.</summary>
		public long Duration { get; }

		/// <summary>The position in milliseconds.</summary>
		public long Progress { get { lock (clock) return Math.Min (Duration, startPosition + clock.ElapsedMilliseconds); } }


		/// <summary>True for an Ogg stream whose first packet is an Opus header.</summary>
		public static bool Is (string path)
		{
			try {
				using (var f = File.OpenRead (path)) {
					var head = new byte [36];
					if (f.Read (head, 0, head.Length) < head.Length || head [0] != 'O' || head [1] != 'g' || head [2] != 'g' || head [3] != 'S')
						return false;
					int at = 27 + head [26];
					if (at + 8 > head.Length) {
						f.Position = at;
						head = new byte [8];
						at = 0;
						if (f.Read (head, 0, 8) < 8)
							return false;
					}
					return System.Text.Encoding.ASCII.GetString (head, at, 8) == "OpusHead";
				}
			} catch (IOException) {
				return false;
			} catch (UnauthorizedAccessException) {
				return false;
			}
		}

		// The last page's granule position counts 48 kHz samples, less the header's pre-skip.
		static long ReadDuration (string path)
		{
			var b = File.ReadAllBytes (path);
			int preSkip = 0;
			int first = 27 + b [26];
			if (first + 12 <= b.Length)
				preSkip = b [first + 10] | b [first + 11] << 8;
			for (int i = b.Length - 27; i >= 0; i--) {
				if (b [i] != 'O' || b [i + 1] != 'g' || b [i + 2] != 'g' || b [i + 3] != 'S')
					continue;
				long granule = BitConverter.ToInt64 (b, i + 6);
				if (granule > 0)
					return Math.Max (0, (granule - preSkip) * 1000 / 48000);
			}
			return 0;
		}

		public void SeekTo (long position)
		{
			lock (clock) {
				startPosition = Math.Max (0, Math.Min (Duration, position));
				if (clock.IsRunning)
					clock.Restart ();
				else
					clock.Reset ();
			}
			Schedule ();
		}

		public void Start (Java.Lang.IRunnable completion)
		{
			onComplete = completion;
			Resume ();
		}

		public void Resume () { lock (clock) clock.Start (); Schedule (); }

		public void Pause ()
		{
			lock (clock) {
				startPosition = Progress;
				clock.Reset ();
			}
			Schedule ();
		}

		public void Stop () { lock (clock) { startPosition = 0; clock.Reset (); } Schedule (); }

		public void Release () { Stop (); onComplete = null; }

		// The completion runs on the UI loop when the clock reaches the end.
		void Schedule ()
		{
			if (timer != null)
				timer.Dispose ();
			timer = null;
			if (!clock.IsRunning)
				return;
			timer = new Timer (_ => {
				lock (clock) {
					if (!clock.IsRunning)
						return;
					// The timer can fire a little before the clock reaches the end: it waits again.
					if (Progress < Duration) {
						ThreadPool.QueueUserWorkItem (__ => Schedule ());
						return;
					}
					startPosition = Duration;
					clock.Reset ();
				}
				var c = onComplete;
				if (c != null)
					new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (c.Run);
			}, null, Math.Max (0, Duration - Progress), Timeout.Infinite);
		}
	}
}
