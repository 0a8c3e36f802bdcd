/*
 * Binds one audio bubble's play button and seek bar to ConversationAudioPlayer. While the bubble
 * plays, its callbacks push the position to the seek bar on the UI thread and the seek listener is
 * removed. While it is paused, those callbacks are cleared and dragging the seek bar writes
 * ControlPosition, which the player seeks to on the next start or resume.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework.Bubbles;
using static Android.Widget.SeekBar;

namespace Prilafen.Android
{
	public class ConversationAudioPlayerDisplay
	{
		public static void RenderRecord(AudioBubble audioBubble, ImageButton messageControl, SeekBar messageControlSeek, Fragment context, Action updateConversation)
		{
			messageControl.SetImageResource(audioBubble.ControlPause ? Resource.Drawable.ic_play_circle_filled_white_24dp : Resource.Drawable.ic_pause_circle_outline_white_24dp);
			// The seek bar works in percent, rounded to nearest: a position of 1500 in a 6000 ms
			// duration gives 25.0 + 0.5, truncated to 25.
			messageControlSeek.Progress = (int)(((float)audioBubble.ControlPosition / (float)audioBubble.ControlDuration) * 100.0f + 0.5);
			Action bindAudioOutgoingControls = () =>
			{
				audioBubble.ControlPositionUpdated = () =>
				{
					if (context != null && context.Activity != null)
					{
						context.Activity.RunOnUiThread(() =>
						{
							messageControlSeek.Progress = (int)(((float)audioBubble.ControlPosition / (float)audioBubble.ControlDuration) * 100.0f + 0.5);
						});
					}
				};
				audioBubble.ControlStopped = () =>
				{
					if (context != null && context.Activity != null)
					{
						context.Activity.RunOnUiThread(() =>
						{
							updateConversation();
							messageControlSeek.Progress = 0;
						});
					}
				};
				messageControlSeek.SetOnSeekBarChangeListener(null);
			};
			Action unbindAudioOutgoingControls = () =>
			{
				audioBubble.ControlPositionUpdated = null;
				audioBubble.ControlStopped = null;
				messageControlSeek.SetOnSeekBarChangeListener(new ConversationAudioPlayer.SeekUpdated((progress, fromUser) =>
				{
					if (!fromUser || !audioBubble.ControlPause)
					{
						return;
					}
					// This is the inverse mapping: progress 25 in a 6000 ms duration gives 1500.
					audioBubble.ControlPosition = (int)(((float)progress) / 100.0f * (float)audioBubble.ControlDuration);
				}));
			};
			if (!audioBubble.ControlPause)
			{
				bindAudioOutgoingControls();
			}
			else
			{
				unbindAudioOutgoingControls();
			}
			// After toggling, ControlPause is read again because ResumeOrStart and Pause set it. A
			// failed start leaves it true, so the play icon stays, and audio of type NotSupported
			// is handed to an external app.
			messageControl.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
			{
				if (audioBubble.ControlPause)
				{
					if (!ConversationAudioPlayer.ResumeOrStart(context, audioBubble))
					{
						if (audioBubble.AudioType == AudioBubble.Type.NotSupported)
						{
							PlayNotSupportedAudio(context, audioBubble.AudioPath);
						}
					}
				}
				else
				{
					ConversationAudioPlayer.Pause();
				}
				if (!audioBubble.ControlPause)
				{
					bindAudioOutgoingControls();
					messageControl.SetImageResource(Resource.Drawable.ic_pause_circle_outline_white_24dp);
				}
				else
				{
					unbindAudioOutgoingControls();
					messageControl.SetImageResource(Resource.Drawable.ic_play_circle_filled_white_24dp);
				}
			}));
		}

		static void PlayNotSupportedAudio(Fragment context, string fileName)
		{
			try
			{
				var f = global::Android.Net.Uri.FromFile(new Java.IO.File(fileName));
				Intent i = new Intent(Intent.ActionView);
				i.SetDataAndType(f, "audio/*");
				context.StartActivity(i);
			}
			catch
			{
				Toast.MakeText(context.Activity, Resource.String.invalid_audio_file, ToastLength.Long).Show();
			}
		}
	}
}
