/*
 * Plays one audio bubble at a time, using an Android MediaPlayer or, when the path is recognised
 * as Opus, an Opus player. The active player and its bubble are kept together in the static
 * _playingAudio pair. Starting a different bubble first stops the current one. StopInternal
 * releases the player, marks the bubble paused, fires ControlStopped and clears the pair. After
 * each start or resume, a background poller copies the player position into the bubble every 100
 * ms until playback pauses, stops, or a newer poller begins; when either player finishes on its
 * own, the bubble is stopped with its position reset.
 */
using System;
using System.Threading;
using Android.Media;
using Android.Widget;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using static Android.Media.MediaPlayer;
using static Android.Media.MediaPlayer.IOnCompletionListener;
using static Android.Widget.SeekBar;

namespace Prilafen.Android
{
	public static class ConversationAudioPlayer
	{
		/// <summary>
		/// Wraps a managed Action as a Java Runnable so the Opus player can call it when playback
		/// completes.
		/// </summary>
		private class Runner : Java.Lang.Object, Java.Lang.IRunnable
		{
			private readonly Action _a;

			public Runner(Action a)
			{
				_a = a;
			}

			public void Run()
			{
				_a();
			}
		}

		/// <summary>
		/// Item1 is either a MediaPlayer or an Opus player, told apart by type tests. The pair is
		/// null when nothing is loaded, and every method here reads it without locking.
		/// </summary>
		private static Tuple<object, AudioBubble> _playingAudio;
		private static Thread _updatePositionThread;
		/// <summary>
		/// Each poller captures this value when it is created and exits once a later start has
		/// incremented it.
		/// </summary>
		private static int _pollerGeneration;

		/// <summary>
		/// Playback continues from bubble.ControlPosition. On any failure after the previous audio
		/// is stopped, this returns false and calls StopInternal, which releases any player already
		/// stored.
		/// </summary>
		private static bool StartInternal(global::Android.Support.V4.App.Fragment f, AudioBubble bubble)
		{
			try
			{
				if (bubble.AudioType == AudioBubble.Type.Invalid)
				{
					return false;
				}
				if (_playingAudio != null)
				{
					StopInternal();
				}
				if (!Com.Opus.Opus.Is(bubble.AudioPath))
				{
					var mediaPlayer = new MediaPlayer();
					mediaPlayer.SetAudioStreamType(Stream.Music);
					// A natural end resets the bubble to position 0, so the next play starts from
					// the beginning.
					mediaPlayer.Completion += (sender, e) =>
					{
						StopAndResetPositionInternal();
					};
					try
					{
						mediaPlayer.SetDataSource(bubble.AudioPath);
						mediaPlayer.Prepare();
					}
					catch
					{
						// This player is not stored in _playingAudio yet, so StopInternal cannot
						// release it; it has to be released here.
						mediaPlayer.Release();
						StopInternal();
						return false;
					}
					bubble.ControlDuration = mediaPlayer.Duration;
					// MediaPlayer reports -1 when it cannot tell the duration. The metadata
					// fallback is best effort: if parsing fails, the value stays as it was.
					if (bubble.ControlDuration <= 0)
					{
						//try to extract a bit more information.
						//First, attempt to recover duration by retrieving media metadata directly.
						try
						{
							var mmr = new MediaMetadataRetriever();
							try
							{
								mmr.SetDataSource(bubble.AudioPath);
								var duration = int.Parse(mmr.ExtractMetadata(MetadataKey.Duration));
								bubble.ControlDuration = duration;
							}
							finally
							{
								mmr.Release();
							}
						}
						catch
						{
							//if this failed, we cannot properly calculate the duration.
						}
					}
					// Seeking before Start lets a bubble that was paused, or dragged on its seek
					// bar while paused, continue from its stored position.
					mediaPlayer.SeekTo((int)bubble.ControlPosition);
					// The player is stored before Start so that the catch's StopInternal can stop
					// and release it.
					_playingAudio = new Tuple<object, AudioBubble>(mediaPlayer, bubble);

					try
					{
						mediaPlayer.Start();
						bubble.ControlPause = false;
					}
					catch
					{
						StopInternal();
						return false;
					}
				}
				else
				{
					var opusPlayer = new Com.Opus.Opus(bubble.AudioPath, false);
					opusPlayer.SeekTo(bubble.ControlPosition);
					_playingAudio = new Tuple<object, AudioBubble>(opusPlayer, bubble);

					try
					{
						opusPlayer.Start(new Runner(() =>
						{
							StopAndResetPositionInternal();
						}));
						bubble.ControlPause = false;
					}
					catch
					{
						StopInternal();
						return false;
					}

					bubble.ControlDuration = opusPlayer.Duration;
				}
				StartOrRestartUpdatingThread();
				return true;
			}
			catch (Exception e)
			{
				Utils.DebugPrint("Failed to play audio file: " + e);
				StopInternal();
				return false;
			}
		}

		public class SeekUpdated : Java.Lang.Object, IOnSeekBarChangeListener
		{
			Action<int, bool> _action;

			public SeekUpdated(Action<int, bool> action)
			{
				_action = action;
			}

			public void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
			{
				_action(progress, fromUser);
			}

			public void OnStartTrackingTouch(SeekBar seekBar)
			{
			}

			public void OnStopTrackingTouch(SeekBar seekBar)
			{
			}
		}

		/// <summary>
		/// Requires _playingAudio to be non-null. It seeks again because ControlPosition may have
		/// been changed from the seek bar while paused.
		/// </summary>
		private static void ResumeInternal()
		{
			var mediaPlayer = _playingAudio.Item1 as MediaPlayer;
			var opusPlayer = _playingAudio.Item1 as Com.Opus.Opus;
			if (mediaPlayer != null)
			{
				mediaPlayer.SeekTo((int)_playingAudio.Item2.ControlPosition);
				mediaPlayer.Start();
			}
			else
			{
				opusPlayer.SeekTo(_playingAudio.Item2.ControlPosition);
				opusPlayer.Resume();
			}
			_playingAudio.Item2.ControlPause = false;
			StartOrRestartUpdatingThread();
		}

		/// <summary>
		/// The loop ends when a newer generation exists, nothing is loaded, or the bubble is
		/// paused. Errors while reading a player are ignored, and the loop simply waits for the
		/// next tick.
		/// </summary>
		private static void StartOrRestartUpdatingThread()
		{
			if (_updatePositionThread != null)
			{
				if (_updatePositionThread.IsAlive)
				{
					_updatePositionThread.Abort();
				}
			}
			var generation = Interlocked.Increment(ref _pollerGeneration);
			_updatePositionThread = new Thread(
				async () =>
				{
					Utils.DebugPrint("starting update position thread.");
					while (true)
					{
						if (generation != Volatile.Read(ref _pollerGeneration))
						{
							Utils.DebugPrint("newer update position thread. ending");
							break;
						}
						var playing = _playingAudio;
						if (playing == null)
						{
							Utils.DebugPrint("null playing audio. ending");
							break;
						}
						if (playing.Item2.ControlPause)
						{
							Utils.DebugPrint("control paused. ending");
							break;
						}
						try
						{
							var mediaPlayer = _playingAudio.Item1 as MediaPlayer;
							var opusPlayer = _playingAudio.Item1 as Com.Opus.Opus;
							long position;
							if (mediaPlayer != null)
							{
								position = mediaPlayer.CurrentPosition;
							}
							else
							{
								position = opusPlayer.Progress;
							}
							_playingAudio.Item2.ControlPosition = position;
							if (_playingAudio.Item2.ControlPositionUpdated != null)
							{
								_playingAudio.Item2.ControlPositionUpdated();
							}
						}
						catch
						{

						}
						await Utils.Delay(100);
					}
					Utils.DebugPrint("Dead update position thread.");
				});
			_updatePositionThread.Start();
		}

		private static void StopAndResetPositionInternal()
		{
			StopInternal(true);
		}

		/// <summary>
		/// Stop and Release are tried separately, so a failing Stop does not prevent Release.
		/// ControlStopped runs while the pair is still set, and the pair is cleared only after it.
		/// </summary>
		private static void StopInternal(bool resetPosition = false)
		{
			if (_playingAudio == null)
			{
				return;
			}
			var mediaPlayer = _playingAudio.Item1 as MediaPlayer;
			var opusPlayer = _playingAudio.Item1 as Com.Opus.Opus;
			if (mediaPlayer != null)
			{
				try
				{
					mediaPlayer.Stop();
				}
				catch
				{

				}
				try
				{
					mediaPlayer.Release();
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					opusPlayer.Stop();
				}
				catch
				{

				}
				try
				{
					opusPlayer.Release();
				}
				catch
				{
				}
			}
			if (resetPosition)
			{
				_playingAudio.Item2.ControlPosition = 0;
			}
			_playingAudio.Item2.ControlPause = true;
			if (_playingAudio.Item2.ControlStopped != null)
			{
				_playingAudio.Item2.ControlStopped();
			}
			_playingAudio = null;
		}

		/// <summary>
		/// Nothing loaded with a bubble given: start it. Nothing loaded with a null bubble: do
		/// nothing and return true. Same bubble: resume it. Different bubble: start the new one.
		/// Returns false only when a start or resume fails.
		/// </summary>
		public static bool ResumeOrStart(global::Android.Support.V4.App.Fragment f, AudioBubble bubble = null)
		{
			if (_playingAudio == null)
			{
				if (bubble != null)
				{
					//start up sound
					return StartInternal(f, bubble);
				}
			}
			else
			{
				if (_playingAudio.Item2 == bubble)
				{
					//resume
					try
					{
						ResumeInternal();
					}
					catch
					{
						StopInternal();
						return false;
					}
				}
				else
				{
					return StartInternal(f, bubble);
				}
			}
			return true;
		}

		/// <summary>
		/// The player is kept so playback can resume. Setting ControlPause makes the poller exit on
		/// its next tick, and a failure here stops and releases the player.
		/// </summary>
		public static void Pause()
		{
			if (_playingAudio == null)
			{
				return;
			}
			var mediaPlayer = _playingAudio.Item1 as MediaPlayer;
			var opusPlayer = _playingAudio.Item1 as Com.Opus.Opus;
			try
			{
				if (mediaPlayer != null)
				{
					mediaPlayer.Pause();
				}
				else
				{
					opusPlayer.Pause();
				}
				_playingAudio.Item2.ControlPause = true;
			}
			catch
			{
				StopInternal();
			}
		}
	}
}
