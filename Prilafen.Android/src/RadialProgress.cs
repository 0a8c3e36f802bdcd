/*
 * Draws a circular progress arc inside a rectangle of a parent view and cross-fades from a
 * previous background drawable to a current one. Callers set the rectangle, the progress and the
 * backgrounds, then call Draw from the parent's own drawing. Each Draw advances the animation by
 * the time elapsed since the last call and invalidates the parent while anything still moves, so
 * frames keep coming until the arc is full and the fade ends. Progress eases toward each new
 * target over 300 ms while the arc turns once every 3 s; at full progress the previous drawable
 * fades out over 200 ms.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Views.Animations;
using Prilafen.Android.Common;

namespace Prilafen.Android
{
    public class RadialProgress
    {
        /// <summary>
        /// Shared by all instances and created once by the first constructor call: a decelerating
        /// easing curve and a 3 dp, round-capped stroke paint.
        /// </summary>
        private static DecelerateInterpolator _decelerateInterpolator;
        private static Paint _progressPaint;

        /// <summary>
        /// Millisecond tick of the last animation step, used to compute the elapsed time dt.
        /// </summary>
        private long _lastUpdateTime;
        /// <summary>
        /// Rotation of the arc's start in degrees; it only ever grows.
        /// </summary>
        private float _radOffset;
        private float _currentProgress;
        /// <summary>
        /// Progress shown when the current ease began; the ease runs from here to _currentProgress.
        /// </summary>
        private float _animationProgressStart;
        private long _currentProgressTime;
        /// <summary>
        /// Fade position: 1 shows only the previous drawable, 0 only the current one.
        /// </summary>
        private float _animatedAlphaValue = 1.0f;
        private float _animatedProgressValue;
        /// <summary>
        /// A struct, so SetProgressRect edits this field's copy in place.
        /// </summary>
        private System.Drawing.Rectangle _progressRect;
        private System.Drawing.Rectangle _cicleRect;
        private View _parent;
        private bool _alphaForPrevious = true;
        private int _progressColor = (int)Color.Gray;
        private bool _currentWithRound;
        private bool _previousWithRound;
        private Drawable _currentDrawable;
        private Drawable _previousDrawable;
        private bool _hideCurrentDrawable;

        public RadialProgress(View parentView)
        {
            // Both statics are created together, so checking one is enough.
            if (_decelerateInterpolator == null)
            {
                _decelerateInterpolator = new DecelerateInterpolator();
                _progressPaint = new Paint(PaintFlags.AntiAlias);
                _progressPaint.SetStyle(Paint.Style.Stroke);
                _progressPaint.StrokeCap = Paint.Cap.Round;
                _progressPaint.StrokeWidth = AndroidUtils.DpToPx(3);
            }
            _parent = parentView;
            _currentWithRound = true;
        }

        /// <summary>
        /// Converts edges to position and size: (10, 20, 58, 68) gives a 48 by 48 rectangle at (10,
        /// 20).
        /// </summary>
        public void SetProgressRect(int left, int top, int right, int bottom)
        {
            _progressRect.X = left;
            _progressRect.Y = top;
            _progressRect.Width = right - left;
            _progressRect.Height = bottom - top;
        }

        public void SetAlphaForPrevious(bool value)
        {
            _alphaForPrevious = value;
        }

        private void UpdateAnimation(bool progress)
        {
            // SetBackground resets _lastUpdateTime, so the first step after it measures from that
            // call.
            var newTime = Environment.TickCount;
            var dt = newTime - _lastUpdateTime;
            _lastUpdateTime = newTime;

            if (progress)
            {
                // Any value other than exactly 1 keeps invalidating, so the arc keeps spinning
                // even while progress stays put.
                if (_animatedProgressValue != 1)
                {
                    // One full turn per 3000 ms: a 16 ms frame adds about 1.92 degrees.
                    _radOffset += 360 * dt / 3000.0f;
                    var progressDiff = _currentProgress - _animationProgressStart;
                    // Only increases are eased here; SetProgress applies decreases at once.
                    if (progressDiff > 0)
                    {
                        _currentProgressTime += dt;
                        if (_currentProgressTime >= 300)
                        {
                            _animatedProgressValue = _currentProgress;
                            _animationProgressStart = _currentProgress;
                            _currentProgressTime = 0;
                        }
                        else
                        {
                            // With the default decelerate curve 1 - (1 - t)^2: start 0.2, target
                            // 0.6, 150 ms in gives t = 0.5, eased 0.75, so 0.2 + 0.4 * 0.75 = 0.5.
                            _animatedProgressValue = _animationProgressStart + progressDiff * _decelerateInterpolator.GetInterpolation(_currentProgressTime / 300.0f);
                        }
                    }
                    InvalidateParent();
                }
                // The fade starts only once the arc is full; a 16 ms frame lowers the alpha by
                // 0.08.
                if (_animatedProgressValue >= 1 && _previousDrawable != null)
                {
                    _animatedAlphaValue -= dt / 200.0f;
                    if (_animatedAlphaValue <= 0)
                    {
                        _animatedAlphaValue = 0.0f;
                        _previousDrawable = null;
                    }
                    InvalidateParent();
                }
            }
            else if (_previousDrawable != null)
            {
                _animatedAlphaValue -= dt / 200.0f;
                if (_animatedAlphaValue <= 0)
                {
                    _animatedAlphaValue = 0.0f;
                    _previousDrawable = null;
                }
                InvalidateParent();
            }
        }

        public void SetProgressColor(int color)
        {
            _progressColor = color;
        }

        public void SetHideCurrentDrawable(bool value)
        {
            _hideCurrentDrawable = value;
        }

        /// <summary>
        /// Any target other than 1 cancels a pending cross-fade at once. A non-animated call jumps
        /// straight to the value; an animated call snaps down to a lower value and eases up to a
        /// higher one from what is shown now. The ease timer restarts either way.
        /// </summary>
        public void SetProgress(float value, bool animated)
        {
            if (value != 1 && _animatedAlphaValue != 0 && _previousDrawable != null)
            {
                _animatedAlphaValue = 0.0f;
                _previousDrawable = null;
            }
            if (!animated)
            {
                _animatedProgressValue = value;
                _animationProgressStart = value;
            }
            else
            {
                if (_animatedProgressValue > value)
                {
                    _animatedProgressValue = value;
                }
                _animationProgressStart = _animatedProgressValue;
            }
            _currentProgress = value;
            _currentProgressTime = 0;
            InvalidateParent();
        }

        /// <summary>
        /// Invalidates the progress rectangle grown by 2 dp on the left and top, and by 4 dp on the
        /// right and bottom.
        /// </summary>
        private void InvalidateParent()
        {
            var offset = AndroidUtils.DpToPx(2);
            _parent.Invalidate(_progressRect.Left - offset, _progressRect.Top - offset, _progressRect.Right + offset * 2, _progressRect.Bottom + offset * 2);
        }

        /// <summary>
        /// An animated change to a different drawable keeps the old one as previous at full alpha
        /// and forces progress to 1, so UpdateAnimation starts the fade. Otherwise any previous
        /// drawable is dropped and only a full invalidate is done.
        /// </summary>
        public void SetBackground(Drawable drawable, bool withRound, bool animated)
        {
            _lastUpdateTime = Environment.TickCount;
            if (animated && _currentDrawable != drawable)
            {
                _previousDrawable = _currentDrawable;
                _previousWithRound = _currentWithRound;
                _animatedAlphaValue = 1.0f;
                SetProgress(1.0f, animated);
            }
            else
            {
                _previousDrawable = null;
                _previousWithRound = false;
            }
            _currentWithRound = withRound;
            _currentDrawable = drawable;
            if (!animated)
            {
                _parent.Invalidate();
            }
            else
            {
                InvalidateParent();
            }
        }

        /// <summary>
        /// Replaces the drawable with no fade and no invalidation; returns whether it changed.
        /// </summary>
        public bool SwapBackground(Drawable drawable)
        {
            if (_currentDrawable != drawable)
            {
                _currentDrawable = drawable;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns 0 when neither drawable is set, otherwise the fade value.
        /// </summary>
        public float GetAlpha()
        {
            if (_previousDrawable == null && _currentDrawable == null)
            {
                return 0;
            }
            return _animatedAlphaValue;
        }

        public void Draw(Canvas canvas)
        {
            if (_previousDrawable != null)
            {
                // During a fade the two alphas add up to 255: at 0.25 the previous is drawn at 63
                // and the current at 191.
                if (_alphaForPrevious)
                {
                    _previousDrawable.SetAlpha((int)(255 * _animatedAlphaValue));
                }
                else
                {
                    _previousDrawable.SetAlpha(255);
                }
                _previousDrawable.SetBounds(_progressRect.Left, _progressRect.Top, _progressRect.Right, _progressRect.Bottom);
                _previousDrawable.Draw(canvas);
            }
            if (!_hideCurrentDrawable && _currentDrawable != null)
            {
                if (_previousDrawable != null)
                {
                    _currentDrawable.SetAlpha((int)(255 * (1.0f - _animatedAlphaValue)));
                }
                else
                {
                    _currentDrawable.SetAlpha(255);
                }
                _currentDrawable.SetBounds(_progressRect.Left, _progressRect.Top, _progressRect.Right, _progressRect.Bottom);
                _currentDrawable.Draw(canvas);
            }
            // The ring follows the fade only when the previous background had one; otherwise it
            // stays fully opaque.
            if (_currentWithRound || _previousWithRound)
            {
                var offset = AndroidUtils.DpToPx(4);
                _progressPaint.Color = new Color(_progressColor);
                if (_previousWithRound)
                {
                    _progressPaint.Alpha = (int)(255 * _animatedAlphaValue);
                }
                else
                {
                    _progressPaint.Alpha = 255;
                }
                // The circle is inset 4 dp on each side, so a 48 by 48 rectangle gives a 40 by 40
                // circle.
                _cicleRect = new System.Drawing.Rectangle(_progressRect.Left + offset, _progressRect.Top + offset, _progressRect.Width - offset * 2, _progressRect.Height - offset * 2);
                // Starts at the top (-90 degrees) plus the rotation; the sweep is at least 4
                // degrees, so zero progress still shows a dot, and 0.5 sweeps 180.
                canvas.DrawArc(new RectF(_cicleRect.Left, _cicleRect.Top, _cicleRect.Right, _cicleRect.Bottom), -90 + _radOffset, Math.Max(4, 360 * _animatedProgressValue), false, _progressPaint);
                // Values advance after drawing, so this frame's changes appear on the next frame.
                UpdateAnimation(true);
            }
            else
            {
                UpdateAnimation(false);
            }
        }
    }
}
