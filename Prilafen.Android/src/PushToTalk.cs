/*
 * Push-to-talk voice recording control: a touch handler records with MediaRecorder while the
 * registered button is held and shows a panel that slides in with a timer and a "slide to cancel"
 * hint. OnPttTouch drives everything. Down calls StartRecording and shows the panel. Move shifts
 * and fades the hint and cancels once the finger goes far enough left. Up or Cancel calls
 * StopRecording, which sends the file as an AudioBubble, or deletes it if cancelled or shorter
 * than two seconds. A Java Timer counts seconds in _ellapsedTime on the UI thread, _isStopping
 * blocks re-entrant stops, and _audioInterfaceState keeps the show and hide animations from
 * repeating. RegisterButton must be called before any touch arrives.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Prilafen.Framework;
using Java.Util;
using System;
using System.IO;

using static Android.Widget.LinearLayout;

using Android.Media;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views.Animations;
using Prilafen.Android.Common;
using Orientation = Android.Widget.Orientation;
using Android.Graphics.Drawables.Shapes;
using Android.Animation;
using Android.Hardware.Display;
using Android.OS;
using Prilafen.Framework.Bubbles;
using Prilafen.Android;
using Timer = Java.Util.Timer;
using TimerTask = Java.Util.TimerTask;

namespace Prilafen.Android
{
    public class PushToTalk : FrameLayout
    {
        private FrameLayout _recordPanel;
        private TextView _recordTimeText;
        /// <summary>
        /// -1 means no drag baseline yet; the next Move event records one.
        /// </summary>
        private float _startedDraggingX = -1f;
        /// <summary>
        /// How far left, in pixels, the finger may travel before the recording is cancelled. It
        /// starts at 80dp and is recomputed from the panel widths at the start of each drag.
        /// </summary>
        private float _distCanMove;
        private LinearLayout _slideText;
        private View _pttButton;
        private bool _recordingAudio;
        private Action _additionalHide;
        private Action _additionalShow;
        private PowerManager.WakeLock _mWakeLock;
        private MediaRecorder _mediaRecorder;
        private Timer _ellapsedTimer;
        /// <summary>
        /// Whole seconds recorded, incremented once per timer tick; StopRecording uses it as the
        /// bubble duration and as the minimum-length check.
        /// </summary>
        private int _ellapsedTime;
        /// <summary>
        /// Set for the length of StopRecording. StartRecording refuses to begin while it is set,
        /// and nested StopRecording calls return at once.
        /// </summary>
        private bool _isStopping;
        private string _generatedPath;
        private ObjectAnimator _runningAnimationAudio;
        /// <summary>
        /// 0 means the panel is hidden or hiding and 1 means it is shown or showing;
        /// UpdateAudioRecordInterface skips a transition that is already in that state.
        /// </summary>
        private int _audioInterfaceState;

        /// <summary>
        /// Sends both the duration-limit and file-size-limit events from MediaRecorder to plain
        /// delegates; other info codes are ignored.
        /// </summary>
        private class InfoListener : Java.Lang.Object, MediaRecorder.IOnInfoListener
        {
            private readonly Action _maxDurationReached;
            private readonly Action _maxFilesizeReached;

            public InfoListener(Action maxDurationReachd, Action maxFilesizeReached)
            {
                _maxDurationReached = maxDurationReachd;
                _maxFilesizeReached = maxFilesizeReached;
            }

            public void OnInfo(MediaRecorder mr, [GeneratedEnum] MediaRecorderInfo what, int extra)
            {
                if (what == MediaRecorderInfo.MaxDurationReached)
                {
                    _maxDurationReached();
                }
                else if (what == MediaRecorderInfo.MaxFilesizeReached)
                {
                    _maxFilesizeReached();
                }
            }
        }

        /// <summary>
        /// Lets a delegate be scheduled on a Java Timer. Run is called on the timer's thread, not
        /// on the UI thread.
        /// </summary>
        private class TimerTaskProxy : TimerTask
        {
            private readonly Action _a;

            public TimerTaskProxy(Action a)
            {
                _a = a;
            }

            public override void Run()
            {
                _a();
            }
        }

        public PushToTalk(Context context) : base(context)
        {
            Setup();
        }

        public PushToTalk(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Setup();
        }

        public PushToTalk(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Setup();
        }

        /// <summary>
        /// Converts density-independent pixels to pixels, rounding to nearest, e.g. 51dp at density
        /// 2.625 gives 133.875, so 134.
        /// </summary>
        private int DpToPx(int dp)
        {
            var displayMetrics = this.Context.Resources.DisplayMetrics;
            int px = (int)Math.Round(dp * displayMetrics.Density);
            return px;
        }

        private int ToInt(uint integer)
        {
            return (int)integer;
        }

        /// <summary>
        /// Returns true only when the recorder started; false if a stop is in progress, no group is
        /// sending, Prepare throws or Start throws. The path, recorder and timer are stored in
        /// fields for StopRecording.
        /// </summary>
        private bool StartRecording()
        {
            if (_isStopping)
            {
                return false;
            }

            var a = BubbleGroupManager.GetSending(Statics.ActiveVisualBubbleGroup);

            if (a == null)
            {
                return false;
            }

            // Releases any recorder and timer still left from an earlier recording without sending
            // anything. Send is false, so the old _ellapsedTime does not matter here.
            StopRecording(false, false);
            AudioParameters audioParameters = a.Service.AudioParameters;

            _generatedPath = MediaManager.GeneratePrilafenAudioLocation(audioParameters.AudioRecordType);
            _mediaRecorder = new MediaRecorder();
            _mediaRecorder.SetAudioSource(AudioSource.Mic);
            // The Ogg record type gets an MPEG-4 container with AAC; every other type gets 3GPP
            // with AMR narrowband.
            _mediaRecorder.SetOutputFormat((audioParameters.AudioRecordType == AudioParameters.RecordType.Ogg) ? OutputFormat.Mpeg4 : OutputFormat.ThreeGpp);
            _mediaRecorder.SetOutputFile(_generatedPath);
            _mediaRecorder.SetAudioEncoder((audioParameters.AudioRecordType == AudioParameters.RecordType.Ogg) ? AudioEncoder.Aac : AudioEncoder.AmrNb);

            // -1 means no limit. The duration limit is in seconds and is turned into milliseconds,
            // e.g. 60 becomes 60000.
            if (audioParameters.DurationLimit != -1)
            {
                _mediaRecorder.SetMaxDuration(audioParameters.DurationLimit * 1000);
            }

            if (audioParameters.SizeLimit != -1)
            {
                _mediaRecorder.SetMaxFileSize(audioParameters.SizeLimit);
            }

            // When a limit is reached, this fakes a finger lift, so the recording stops, sends and
            // hides the panel by the same path as a real release.
            Action pressAction = () =>
            {
                OnPttTouch(_pttButton, new TouchEventArgs(true, MotionEvent.Obtain(0, 0, MotionEventActions.Up, 0f, 0f, 0)));
            };

            _mediaRecorder.SetOnInfoListener(new InfoListener(pressAction, pressAction));

            // The sampling rate and bit rate pair with the encoder chosen above: 44.1 kHz at 96
            // kbit/s for AAC, and 8 kHz at 12.2 kbit/s for AMR narrowband.
            if (audioParameters.AudioRecordType == AudioParameters.RecordType.Ogg)
            {
                _mediaRecorder.SetAudioSamplingRate(44100);
                _mediaRecorder.SetAudioEncodingBitRate(96000);
            }
            else
            {
                _mediaRecorder.SetAudioSamplingRate(8000);
                _mediaRecorder.SetAudioEncodingBitRate(12200);
            }

            try
            {
                _mediaRecorder.Prepare();
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Error preparing media recorder: " + e);

                // A recorder that fails Prepare is released and dropped, so StopRecording later
                // finds no recorder to stop.
                try
                {
                    _mediaRecorder.Release();
                }
                catch
                {
                    Utils.DebugPrint("Error releasing media recorder (in start routine): " + e);
                }

                _mediaRecorder = null;
                return false;
            }

            // If the service supports typing bubbles and this is not a compose group, a
            // TypingBubble is sent as recording begins (sixth argument true); StopRecording sends
            // the same with false.
            if (a.Service.Information.DoesSupport(typeof(TypingBubble)) && !(a is ComposeBubbleGroup))
            {
                var typingBubble = new TypingBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, a.Address, a.IsParty, a.Service, true, true);

                if (a.IsExtendedParty)
                {
                    typingBubble.ExtendedParty = true;
                }

                BubbleManager.Send(typingBubble);
            }

            try
            {
                _mediaRecorder.Start();
                _ellapsedTime = 0;
                _ellapsedTimer = new Timer();

                // The first tick comes one second after start and repeats every second. The update
                // is posted to the activity's UI thread because the text view may only be touched
                // there.
                _ellapsedTimer.ScheduleAtFixedRate(new TimerTaskProxy(() =>
                {
                    ((global::Android.App.Activity)PrilafenInstance.Prilafen).RunOnUiThread(new Action(() =>
                    {
                        _ellapsedTime++;
                        // Formats seconds as mm:ss, e.g. 75 gives "01:15". Minutes are padded to
                        // two digits but not capped.
                        string recordTime = string.Format("{0}:{1}", (_ellapsedTime / 60).ToString().PadLeft(2, '0'), (_ellapsedTime % 60).ToString().PadLeft(2, '0'));
                        _recordTimeText.Text = recordTime;
                    }));
                }), 1000, 1000);
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Error starting media recorder: " + e);
                // A failed Start is cleaned up without sending, then a tooltip anchored on the
                // button reports the failure.
                StopRecording(false, false);

                Common.Tooltip.Show("PTT", _pttButton, this.Resources.GetString(Resource.String.ptt_failed));
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Ends the current recording. It stops and releases the recorder, cancels the timer, sends
        /// a typing-stopped bubble, and then sends the audio or discards it. Cancelled or too-short
        /// recordings are deleted with a vibration; send=false stops after the typing bubble.
        /// </summary>
        private void StopRecording(bool cancelled = false, bool send = true)
        {
            if (_isStopping)
            {
                return;
            }

            try
            {
                _isStopping = true;

                // A second stop, such as the Up that follows a slide-to-cancel, finds the recorder
                // already null and returns before any bubble is sent.
                if (_mediaRecorder == null)
                {
                    return;
                }

                try
                {
                    _mediaRecorder.Stop();
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Error stopping media recorder: " + e);
                }

                try
                {
                    _mediaRecorder.Release();
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Error releasing media recorder: " + e);
                }

                // Recordings under two timer ticks are always treated as cancelled, e.g. releasing
                // after one second deletes the file instead of sending it.
                if (_ellapsedTime < 2)
                {
                    cancelled = true;
                }

                _mediaRecorder = null;

                // Cancel stops future ticks, and Purge removes the cancelled task from the timer's
                // queue.
                if (_ellapsedTimer != null)
                {
                    _ellapsedTimer.Cancel();
                    _ellapsedTimer.Purge();
                    _ellapsedTimer = null;
                }

                var a = BubbleGroupManager.GetSending(Statics.ActiveVisualBubbleGroup);

                if (a == null)
                {
                    return;
                }

                if (a.Service.Information.DoesSupport(typeof(TypingBubble)) && !(a is ComposeBubbleGroup))
                {
                    var typingBubble = new TypingBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, a.Address, a.IsParty, a.Service, false, true);

                    if (a.IsExtendedParty)
                    {
                        typingBubble.ExtendedParty = true;
                    }

                    BubbleManager.Send(typingBubble);
                }

                // With send false, the file stays on disk and no audio bubble or vibration
                // follows.
                if (!send)
                {
                    return;
                }

                // The bubble always declares the Ogg audio type, whatever format was recorded, and
                // carries the second count as its duration.
                if (!cancelled)
                {
                    int duration = _ellapsedTime;
                    Service service = a.Service;
                    var bubble = new AudioBubble(Time.GetNowUnixTimestamp(), Bubble.BubbleDirection.Outgoing, a.Address, null, a.IsParty, service, _generatedPath, AudioBubble.Type.Ogg, true, duration);

                    if (a.IsExtendedParty)
                    {
                        bubble.ExtendedParty = true;
                    }

                    // When the setting is on, the new file is handed to the media scanner so it
                    // can appear in media libraries.
                    if (Statics.Settings.DisableNoMedias)
                    {
                        global::Android.Media.MediaScannerConnection.ScanFile(this.Context, new string[] { _generatedPath }, null, null);
                    }

                    BubbleManager.Send(bubble);
                }
                else
                {
                    // A short 200 ms vibration signals that the recording was thrown away; the
                    // file is deleted only if it exists.
                    var vibe = Context.GetSystemService(Context.VibratorService) as global::Android.OS.Vibrator;

                    if (vibe != null)
                    {
                        vibe.Vibrate(200);
                    }

                    if (File.Exists(_generatedPath))
                    {
                        File.Delete(_generatedPath);
                    }
                }
            }
            finally
            {
                _isStopping = false;
            }    
        }
        
        /// <summary>
        /// Builds the view tree once from each constructor. A FrameLayoutFixed root holds the
        /// hidden record panel, 51dp tall and parent-wide. The panel holds the centred slide hint
        /// (arrow and text) and, at the left, the record icon and time text.
        /// </summary>
        protected void Setup()
        {
            _distCanMove = DpToPx(80);
            Context context = this.Context;

            var platformView = new FrameLayoutFixed(context);
            this.AddView(platformView);

            //audio
            _recordPanel = new FrameLayoutFixed(context);
            _recordPanel.Visibility = ViewStates.Gone;
            platformView.AddView(_recordPanel);
            // Each child's layout params are read back after AddView because the parent assigns
            // default params there; they are then edited and set again.
            var layoutParams = (LayoutParams)_recordPanel.LayoutParameters;
            layoutParams.Width = LayoutParams.MatchParent;
            layoutParams.Height = DpToPx(51);
            _recordPanel.LayoutParameters = layoutParams;

            _slideText = new LinearLayout(context);
            _slideText.Orientation = Orientation.Horizontal;
            _recordPanel.AddView(_slideText);
            layoutParams = (LayoutParams)_slideText.LayoutParameters;
            layoutParams.Width = LayoutParams.WrapContent;
            layoutParams.Height = LayoutParams.WrapContent;
            layoutParams.Gravity = GravityFlags.Center;
            // 30dp is the hint's resting left margin; OnPttTouch and the animations reset it to
            // this value.
            layoutParams.LeftMargin = DpToPx(30);
            _slideText.LayoutParameters = layoutParams;

            var imageView = new ImageView(context);

            imageView.SetImageResource(Resource.Drawable.slidearrow);
            _slideText.AddView(imageView);
            var layoutParams1 = (LinearLayout.LayoutParams)imageView.LayoutParameters;
            layoutParams1.Width = LayoutParams.WrapContent;
            layoutParams1.Height = LayoutParams.WrapContent;
            layoutParams1.Gravity = GravityFlags.CenterVertical;
            layoutParams1.TopMargin = DpToPx(1);
            imageView.LayoutParameters = layoutParams1;
            
            var textView = new TextView(context);
            textView.Text = Context.Resources.GetString(Resource.String.slide_to_cancel);

            // The hint text colour follows the app-wide night mode setting as it stands when the
            // view is built.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                textView.SetTextColor(this.Resources.GetColor(Resource.Color.grayTextColor));
            }
            else
            {
                textView.SetTextColor(this.Resources.GetColor(Resource.Color.graySectionText));
            }

            textView.SetTextSize(ComplexUnitType.Dip, 12);
            _slideText.AddView(textView);
            layoutParams1 = (LinearLayout.LayoutParams)textView.LayoutParameters;
            layoutParams1.Width = LayoutParams.WrapContent;
            layoutParams1.Height = LayoutParams.WrapContent;
            layoutParams1.Gravity = GravityFlags.CenterVertical;
            layoutParams1.LeftMargin = DpToPx(6);
            textView.LayoutParameters = layoutParams1;

            var linearLayout = new LinearLayout(context);
            linearLayout.Orientation = Orientation.Horizontal;
            linearLayout.SetPadding(DpToPx(15), 0, 0, 0);
            _recordPanel.AddView(linearLayout);
            layoutParams = (LayoutParams)linearLayout.LayoutParameters;
            layoutParams.Width = LayoutParams.WrapContent;
            layoutParams.Height = LayoutParams.WrapContent;
            layoutParams.Gravity = GravityFlags.CenterVertical;
            linearLayout.LayoutParameters = layoutParams;

            imageView = new ImageView(context);
            imageView.SetImageResource(Resource.Drawable.rec);
            linearLayout.AddView(imageView);
            layoutParams1 = (LinearLayout.LayoutParams)imageView.LayoutParameters;
            layoutParams1.Width = LayoutParams.WrapContent;
            layoutParams1.Height = LayoutParams.WrapContent;
            layoutParams1.Gravity = GravityFlags.CenterVertical;
            layoutParams1.TopMargin = DpToPx(1);
            imageView.LayoutParameters = layoutParams1;

            _recordTimeText = new TextView(context);
            _recordTimeText.Text = "00:00";
            _recordTimeText.SetTextSize(ComplexUnitType.Dip, 16);
            linearLayout.AddView(_recordTimeText);
            layoutParams1 = (LinearLayout.LayoutParams)_recordTimeText.LayoutParameters;
            layoutParams1.Width = LayoutParams.WrapContent;
            layoutParams1.Height = LayoutParams.WrapContent;
            layoutParams1.Gravity = GravityFlags.CenterVertical;
            layoutParams1.LeftMargin = DpToPx(6);
            _recordTimeText.LayoutParameters = layoutParams1;
        }

        public void RegisterButton(View pttButton)
        {
            _pttButton = pttButton;
        }

        public void RegisterAdditionalHide(Action hide)
        {
            _additionalHide = hide;
        }

        public void RegisterAdditionalShow(Action show)
        {
            _additionalShow = show;
        }

        /// <summary>
        /// Touch handler for the registered button. Down starts recording and shows the panel, Up
        /// or Cancel stops and sends, and Move drags the hint and cancels past the threshold. The
        /// event is always passed on to the sender's own OnTouchEvent and marked handled.
        /// </summary>
        public void OnPttTouch(object sender, global::Android.Views.View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                _startedDraggingX = -1f;
                _recordingAudio = StartRecording();
                UpdateAudioRecordInterface();
                // Stops scrolling parents from taking over the gesture, so Move and Up keep coming
                // to this button while the finger slides.
                _pttButton.Parent.RequestDisallowInterceptTouchEvent(true);
            }
            else if ((e.Event.Action == MotionEventActions.Up || e.Event.Action == MotionEventActions.Cancel))
            {
                _startedDraggingX = -1f;
                StopRecording(false, true);
                _recordingAudio = false;
                UpdateAudioRecordInterface();
            }

            //audio
            else if (e.Event.Action == MotionEventActions.Move)
            {
                if (_recordingAudio)
                {
                    float x = e.Event.GetX();

                    // The raw X is relative to the button, so going past -_distCanMove means the
                    // finger has moved that far left of the button's edge.
                    if (x < -_distCanMove)
                    {
                        StopRecording(true, true);
                        _recordingAudio = false;
                        UpdateAudioRecordInterface();
                    }

                    // Moves X into the parent's coordinates so the drag distance is measured from
                    // a stable origin.
                    x = x + _pttButton.GetX();

                    var layoutParams = (LayoutParams)_slideText.LayoutParameters;

                    // Once a baseline exists, the hint follows the finger and fades linearly. For
                    // example, dragging left by half of _distCanMove gives alpha 0.5, and alpha is
                    // clamped to 0..1.
                    if (_startedDraggingX != -1)
                    {
                        float dist = (x - _startedDraggingX);
                        layoutParams.LeftMargin = DpToPx(30) + (int)dist;
                        _slideText.LayoutParameters = layoutParams;
                        float alpha = 1.0f + dist / _distCanMove;

                        if (alpha > 1)
                        {
                            alpha = 1;
                        }
                        else if (alpha < 0)
                        {
                            alpha = 0;
                        }

                        _slideText.Alpha = alpha;
                    }

                    // The first Move sets the baseline and sizes the cancel distance to half the
                    // space left beside the hint, limited to at most 80dp. For example, a panel of
                    // 720px, a hint of 300px and 51dp as 153px give 133.5px, below 80dp of 240px,
                    // so 133.5 is kept.
                    if (_startedDraggingX == -1)
                    {
                        _startedDraggingX = x;
                        _distCanMove = (_recordPanel.MeasuredWidth - _slideText.MeasuredWidth - DpToPx(51)) / 2.0f;

                        if (_distCanMove <= 0)
                        {
                            _distCanMove = DpToPx(80);
                        }
                        else if (_distCanMove > DpToPx(80))
                        {
                            _distCanMove = DpToPx(80);
                        }
                    }

                    // Dragging right of the start snaps the hint back to its resting margin and
                    // clears the baseline, so the next Move starts a fresh drag.
                    if (layoutParams.LeftMargin > DpToPx(30))
                    {
                        layoutParams.LeftMargin = DpToPx(30);
                        _slideText.LayoutParameters = layoutParams;
                        _slideText.Alpha = 1f;
                        _startedDraggingX = -1f;
                    }
                }
            }
            ((global::Android.Views.View)sender).OnTouchEvent(e.Event);
            e.Handled = true;
        }

        /// <summary>
        /// When the portrait setting is on, orientation is left alone; otherwise the activity's
        /// orientation is held fixed while recording.
        /// </summary>
        private void LockOrientation()
        {
            if (Statics.Settings.Portrait)
            {
                return;
            }

            Common.AndroidUtils.LockOrientation((global::Android.App.Activity)PrilafenInstance.Prilafen);
        }

        private void UnlockOrientation()
        {
            if (Statics.Settings.Portrait)
            {
                return;
            }

            Common.AndroidUtils.UnlockOrientation((global::Android.App.Activity)PrilafenInstance.Prilafen);
        }

        /// <summary>
        /// Shows or hides the record panel to match _recordingAudio. Showing takes a wake lock,
        /// locks orientation, resets the time and hint, and slides the panel in from the right over
        /// 300 ms. Hiding releases the lock, unlocks orientation and slides the panel out, then
        /// hides it.
        /// </summary>
        private void UpdateAudioRecordInterface()
        {
            if (_recordingAudio)
            {
                if (_audioInterfaceState == 1)
                {
                    return;
                }

                _audioInterfaceState = 1;

                try
                {
                    // The wake lock is taken only once per recording and is cleared when hiding;
                    // any failure to get it is ignored and recording goes on.
                    if (_mWakeLock == null)
                    {
                        var pm = (PowerManager)Context.GetSystemService(Context.PowerService);
                        _mWakeLock = pm.NewWakeLock(WakeLockFlags.ScreenDim | WakeLockFlags.OnAfterRelease, "PrilafenRecord");
                        _mWakeLock.Acquire();
                    }
                }
                catch
                {

                }

                LockOrientation();

                _recordPanel.Visibility = ViewStates.Visible;
                Visibility = ViewStates.Visible;

                if (_additionalShow != null)
                {
                    _additionalShow();
                }

                _recordTimeText.Text = "00:00";
                var layoutParams = (LayoutParams)_slideText.LayoutParameters;
                layoutParams.LeftMargin = DpToPx(30);
                _slideText.LayoutParameters = layoutParams;
                _slideText.Alpha = 1;

                // Starts the panel one display width to the right, so the animation to
                // translationX 0 slides it in.
                _recordPanel.SetX(GetDisplayWidth());

                // The field is nulled before Cancel so the cancelled animation's end handler fails
                // its sender check and does nothing.
                if (_runningAnimationAudio != null)
                {
                    var previousAnimation = _runningAnimationAudio;
                    _runningAnimationAudio = null;
                    previousAnimation.Cancel();
                }

                _runningAnimationAudio = (ObjectAnimator)ObjectAnimator.OfFloat(_recordPanel, "translationX", 0).SetDuration(300);
                // Only the animation that is still current finishes the move; a superseded one
                // that ends late is ignored.
                _runningAnimationAudio.AnimationEnd += (sender, e) =>
                {
                    if (_runningAnimationAudio != null && _runningAnimationAudio.Equals(sender))
                    {
                        _recordPanel.SetX(0);
                    }
                };
                _runningAnimationAudio.SetInterpolator(new AccelerateDecelerateInterpolator());
                _runningAnimationAudio.Start();
            }
            else
            {
                // The wake lock release and orientation unlock run even when the panel is already
                // hidden, so a failed StartRecording still undoes what the show path did.
                if (_mWakeLock != null)
                {
                    try
                    {
                        _mWakeLock.Release();
                        _mWakeLock = null;
                    }
                    catch
                    {

                    }
                }

                UnlockOrientation();

                if (_audioInterfaceState == 0)
                {
                    return;
                }

                _audioInterfaceState = 0;

                if (_runningAnimationAudio != null)
                {
                    var previousAnimation = _runningAnimationAudio;
                    _runningAnimationAudio = null;
                    previousAnimation.Cancel();
                }

                // Slides the panel out to the right; visibility changes wait for the end handler
                // so the slide-out stays visible.
                _runningAnimationAudio = (ObjectAnimator)ObjectAnimator.OfFloat(_recordPanel, "translationX", GetDisplayWidth()).SetDuration(300);
                // Resets the hint to its resting margin and full opacity, then hides both the
                // panel and this view and runs the registered extra hide action.
                _runningAnimationAudio.AnimationEnd += (sender, e) =>
                {
                    if (_runningAnimationAudio != null && _runningAnimationAudio.Equals(sender))
                    {
                        var layoutParams = (LayoutParams)_slideText.LayoutParameters;
                        layoutParams.LeftMargin = DpToPx(30);
                        _slideText.LayoutParameters = layoutParams;
                        _slideText.Alpha = 1;

                        _recordPanel.Visibility = ViewStates.Gone;
                        Visibility = ViewStates.Gone;

                        if (_additionalHide != null)
                        {
                            _additionalHide();
                        }
                    }
                };
                _runningAnimationAudio.SetInterpolator(new AccelerateDecelerateInterpolator());
                _runningAnimationAudio.Start();
            }
        }

        /// <summary>
        /// Width in pixels of the default display, used as the off-screen offset for the panel
        /// animations.
        /// </summary>
        private int GetDisplayWidth()
        {
            var manager = Context.GetSystemService(Context.WindowService).JavaCast<global::Android.Views.IWindowManager>();
            var display = manager.DefaultDisplay;
            var displaySize = new global::Android.Graphics.Point();
            display.GetSize(displaySize);
            var width = displaySize.X;
            return width;
        }


        /// <summary>
        /// Adapter that turns a delegate into an Android touch listener.
        /// </summary>
        public class Touch : Java.Lang.Object, View.IOnTouchListener
        {
            private readonly Action<View, MotionEvent> _event;

            public Touch(Action<View, MotionEvent> @event)
            {
                _event = @event;
            }

            public bool OnTouch(View v, MotionEvent e)
            {
                _event(v, e);
                // Returns false so the touch is not treated as consumed and the view's own
                // handling still runs.
                return false;
            }
        }
    }
}
