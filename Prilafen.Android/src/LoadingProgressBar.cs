/*
 * Draws an animated loading indicator in which coloured circles grow from the view's centre,
 * cycling through four colours every two seconds. The view passes visibility changes to a
 * DrawProgressBar helper: becoming visible starts the animation and anything else stops it. On
 * layout it also hands the helper the measured size, so drawing can be clipped and centred. Each
 * draw call works out its frame from the elapsed animation clock and, while running or finishing,
 * requests another frame, which keeps the loop going. Circle growth is eased through a table-based
 * interpolator.
 */
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Java.Lang;
using Android.Support.V4.View;
using Math = System.Math;

namespace Prilafen.Android
{
    /// <summary>
    /// A view that draws an animated, colour cycling expanding circle loading indicator.
    /// </summary>
    public class LoadingProgressBar : View
    {
        #region Classes

        /// <summary>
        /// Easing curve stored as evenly spaced samples; outputs between samples come from linear
        /// interpolation.
        /// </summary>
        private class BakedBezierInterpolator : Java.Lang.Object, IInterpolator, ITimeInterpolator
        {
            private static readonly BakedBezierInterpolator INSTANCE = new BakedBezierInterpolator();
            private static readonly float[] VALUES = { 0.0f, 0.0002f, 0.0009f, 0.0019f,
            0.0036f, 0.0059f, 0.0086f, 0.0119f, 0.0157f, 0.0209f, 0.0257f, 0.0321f,
            0.0392f, 0.0469f, 0.0566f, 0.0656f, 0.0768f, 0.0887f, 0.1033f, 0.1186f, 0.1349f,
            0.1519f, 0.1696f, 0.1928f, 0.2121f, 0.2370f, 0.2627f, 0.2892f, 0.3109f, 0.3386f,
            0.3667f, 0.3952f, 0.4241f, 0.4474f, 0.4766f, 0.5000f, 0.5234f, 0.5468f, 0.5701f,
            0.5933f, 0.6134f, 0.6333f, 0.6531f, 0.6698f, 0.6891f, 0.7054f, 0.7214f, 0.7346f,
            0.7502f, 0.7630f, 0.7756f, 0.7879f, 0.8000f, 0.8107f, 0.8212f, 0.8326f, 0.8415f,
            0.8503f,0.8588f, 0.8672f, 0.8754f, 0.8833f, 0.8911f, 0.8977f, 0.9041f, 0.9113f,
            0.9165f, 0.9232f, 0.9281f, 0.9328f, 0.9382f, 0.9434f, 0.9476f, 0.9518f, 0.9557f,
            0.9596f, 0.9632f, 0.9662f, 0.9695f, 0.9722f, 0.9753f, 0.9777f, 0.9805f, 0.9826f,
            0.9847f, 0.9866f, 0.9884f, 0.9901f, 0.9917f, 0.9931f, 0.9944f, 0.9955f, 0.9964f,
            0.9973f, 0.9981f, 0.9986f, 0.9992f, 0.9995f, 0.9998f, 1.0000f, 1f, 1f};

            /// <summary>
            /// Spacing between sample inputs: n entries cover 0..1 in n−1 steps.
            /// </summary>
            private static readonly float STEP_SIZE = 1f / (VALUES.Length - 1);

            public static BakedBezierInterpolator Instance => INSTANCE;

            public float GetInterpolation(float input)
            {
                // Inputs outside 0..1 are clamped to the ends of the curve.
                if (input >= 1.0f) { return 1.0f; }
                if (input <= 0f) { return 0f; }
                // position is the sample just below the input, capped at Length−2 so position+1
                // stays in range. For example, with an 11-entry table, input 0.37 gives position
                // 3, quantized 0.3, weight 0.7, and result VALUES[3] + 0.7·(VALUES[4] −
                // VALUES[3]).
                int position = Math.Min((int)(input * (VALUES.Length - 1)), VALUES.Length - 2);
                float quantized = position * STEP_SIZE;
                float diff = input - quantized;
                float weight = diff / STEP_SIZE;
                return VALUES[position] + weight * (VALUES[position + 1] - VALUES[position]);
            }
        }

        /// <summary>
        /// Holds the animation state and does the drawing for the outer view. Times are
        /// milliseconds from AnimationUtils' animation clock.
        /// </summary>
        private class DrawProgressBar
        {
            /// <summary>
            /// One full cycle through the four colours.
            /// </summary>
            private const int ANIMATION_DURATION_MS = 2000;
            /// <summary>
            /// Length of the shutdown animation played after stop.
            /// </summary>
            private const int FINISH_ANIMATION_DURATION_MS = 1000;

            private readonly IInterpolator INTERPOLATOR = BakedBezierInterpolator.Instance;
            private readonly Paint mPaint = new Paint();
            private readonly RectF mClipRect = new RectF();
            private readonly Rect mBounds = new Rect();

            /// <summary>
            /// Radius of the trigger circle as a fraction of half the width. It is drawn only when
            /// not running, or on top of the shutdown animation.
            /// </summary>
            private float mTriggerPercentage;
            private long mStartTime;
            /// <summary>
            /// Non-zero while the shutdown animation plays; draw resets it to 0 when that animation
            /// ends.
            /// </summary>
            private long mFinishTime;
            private bool mRunning;
            private Color mColor1;
            private Color mColor2;
            private Color mColor3;
            private Color mColor4;
            private View mParent;

            public DrawProgressBar(View parent)
            {
                mParent = parent;
                // Initialize the animation colors to run through.
                mColor1 = parent.Context.Resources.GetColor(global::Android.Resource.Color.HoloBlueBright);
                mColor2 = parent.Context.Resources.GetColor(global::Android.Resource.Color.HoloGreenLight);
                mColor3 = parent.Context.Resources.GetColor(global::Android.Resource.Color.HoloOrangeLight);
                mColor4 = parent.Context.Resources.GetColor(global::Android.Resource.Color.HoloRedLight);
            }

            private void setColorScheme(Color color1, Color color2, Color color3, Color color4)
            {
                mColor1 = color1;
                mColor2 = color2;
                mColor3 = color3;
                mColor4 = color4;
            }

            /**
             * Set the drop-down triggering percentage.
             * @param triggerPercentage
             */
            public void setTriggerPercentage(float triggerPercentage)
            {
                mTriggerPercentage = triggerPercentage;
                mStartTime = 0;
                // Asks for a redraw on the next animation frame so the new trigger size appears.
                ViewCompat.PostInvalidateOnAnimation(mParent);
            }

            /**
             * Start showing the progress animation.
             */
            public void start()
            {
                // A repeated start leaves the current cycle running instead of restarting it.
                if (!mRunning)
                {
                    mTriggerPercentage = 0;
                    mStartTime = AnimationUtils.CurrentAnimationTimeMillis();
                    mRunning = true;
                    // The first redraw starts the draw loop, which then keeps invalidating itself.
                    mParent.PostInvalidate();
                }
            }

            /**
             * Stop showing the progress animation.
             */
            public void stop()
            {
                if (mRunning)
                {
                    mTriggerPercentage = 0;
                    // Marks the start of the shutdown animation; draw keeps producing frames until
                    // 1000 ms after this.
                    mFinishTime = AnimationUtils.CurrentAnimationTimeMillis();
                    mRunning = false;
                    mParent.PostInvalidate();
                }
            }

            private bool isRunning()
            {
                return mRunning || mFinishTime > 0;
            }

            /// <summary>
            /// Draws one frame clipped to mBounds. While running or finishing it draws a colour
            /// fill and growing circles; otherwise it draws only the trigger circle, if one is set.
            /// The canvas state is saved first and restored at the end.
            /// </summary>
            public void draw(Canvas canvas)
            {
                int width = mBounds.Width();
                int height = mBounds.Height();
                int cx = width / 2;
                int cy = height / 2;
                bool drawTriggerWhileFinishing = false;
                int restoreCount = canvas.Save();
                canvas.ClipRect(mBounds);
                if (mRunning || (mFinishTime > 0))
                {
                    long now = AnimationUtils.CurrentAnimationTimeMillis();
                    // animationTime is the phase within the current cycle; duration counts
                    // completed cycles.
                    long animationTime = (now - mStartTime) % ANIMATION_DURATION_MS;
                    long duration = (now - mStartTime) / ANIMATION_DURATION_MS;
                    // Phase scaled to 0..100 at 20 ms per unit; for example, 700 ms into a cycle
                    // gives 35.
                    float progress = (float)animationTime / (ANIMATION_DURATION_MS / 100);

                    if (!mRunning)
                    {
                        // animate the progress meter shutting off
                        if ((now - mFinishTime) >= FINISH_ANIMATION_DURATION_MS)
                        {
                            mFinishTime = 0;
                            return;
                        }
                        // Fraction of the shutdown elapsed; for example, 300 ms after stop gives
                        // 0.3. After easing, this sets the half-width of a central strip that
                        // grows to half the view's width.
                        float pct = (now - mFinishTime) % FINISH_ANIMATION_DURATION_MS / 10f / 100f;
                        float radius = (width / 2) * INTERPOLATOR.GetInterpolation(pct);
                        mClipRect.Set(cx - radius, 0, cx + radius, height);
                        // Saves a layer with alpha 0 bounded by that strip before the fill and
                        // circles are drawn.
                        canvas.SaveLayerAlpha(mClipRect, 0, 0);
                        drawTriggerWhileFinishing = true;
                    }
                    // First fill in with the last color that would have finished drawing
                    if (duration == 0)
                    {
                        // In the first cycle no circle has completed yet, so the first colour
                        // fills the background. After that, the fill is the colour of the circle
                        // that last reached full size: mColor4 at 100, mColor1 at 25, mColor2 at
                        // 50, mColor3 at 75.
                        canvas.DrawColor(mColor1);
                    }
                    else if (progress >= 0 && progress < 25)
                    {
                        canvas.DrawColor(mColor4);
                    }
                    else if (progress >= 25 && progress < 50)
                    {
                        canvas.DrawColor(mColor1);
                    }
                    else if (progress >= 50 && progress < 75)
                    {
                        canvas.DrawColor(mColor2);
                    }
                    else
                    {
                        canvas.DrawColor(mColor3);
                    }
                    // Each circle grows over 50 units (1000 ms) as pct runs 0..1, and a new one
                    // starts every 25 units. This first circle completes the mColor1 circle begun
                    // at 75 in the previous cycle, so its pct starts at 0.5. At progress 35 the
                    // fill is mColor1, mColor2 is at pct 0.7 and mColor3 at pct 0.2, with later
                    // circles drawn on top.
                    if (progress >= 0 && progress <= 25)
                    {
                        float pct = (progress + 25) * 2 / 100;
                        drawCircle(canvas, cx, cy, mColor1, pct);
                    }
                    if (progress >= 0 && progress <= 50)
                    {
                        float pct = (progress - 0 * 25) * 2 / 100;
                        drawCircle(canvas, cx, cy, mColor2, pct);
                    }
                    if (progress >= 25 && progress <= 75)
                    {
                        float pct = (progress - 1 * 25) * 2 / 100;
                        drawCircle(canvas, cx, cy, mColor3, pct);
                    }
                    if (progress >= 50 && progress <= 100)
                    {
                        float pct = (progress - 2 * 25) * 2 / 100;
                        drawCircle(canvas, cx, cy, mColor4, pct);
                    }
                    if (progress >= 75 && progress <= 100)
                    {
                        float pct = (progress - 3 * 25) * 2 / 100;
                        drawCircle(canvas, cx, cy, mColor1, pct);
                    }
                    // While finishing, the canvas is restored past the transparent layer and
                    // clipped again, so the trigger circle draws above it.
                    if ((mTriggerPercentage > 0) && drawTriggerWhileFinishing)
                    {
                        // There is some goofiness miith layer restoration and this is necessary
                        canvas.RestoreToCount(restoreCount);
                        restoreCount = canvas.Save();
                        canvas.ClipRect(mBounds);
                        drawTrigger(canvas, cx, cy);
                    }
                    // Keeps the frame loop alive while running and until the shutdown ends.
                    ViewCompat.PostInvalidateOnAnimation(mParent);
                }
                else
                {
                    // When not animating, only a trigger fraction in (0, 1] draws anything.
                    if ((mTriggerPercentage > 0) && mTriggerPercentage <= 1.0)
                    {
                        drawTrigger(canvas, cx, cy);
                    }
                }
                canvas.RestoreToCount(restoreCount);
            }

            // Draws the trigger circle at the middle of the widget.
            private void drawTrigger(Canvas canvas, int cx, int cy)
            {
                mPaint.Color = mColor1;
                // Radius is cx times the fraction, so 1 reaches the left and right edges.
                canvas.DrawCircle(cx, cy, cx * mTriggerPercentage, mPaint);
            }

            // Draws a circle centered in the view.
            private void drawCircle(Canvas canvas, float cx, float cy, Color color, float pct)
            {
                mPaint.Color = color;
                canvas.Save();
                canvas.Translate(cx, cy);
                // The circle has radius cx and is scaled about the centre, so its on-screen radius
                // is cx times the eased pct and reaches the edges at pct 1.
                float radiusScale = INTERPOLATOR.GetInterpolation(pct);
                canvas.Scale(radiusScale, radiusScale);
                canvas.DrawCircle(0, 0, cx, mPaint);
                canvas.Restore();
            }

            /// <summary>
            /// Bounds are in the view's own coordinates; draw clips to them and centres on them.
            /// </summary>
            public void setBounds(int left, int top, int right, int bottom)
            {
                mBounds.Left = left;
                mBounds.Top = top;
                mBounds.Right = right;
                mBounds.Bottom = bottom;
            }
        }

        #endregion

        #region Private Properties

        private readonly DrawProgressBar _draw;

        /// <summary>
        /// Setting Visible starts the animation. Any other value stops it, which plays the shutdown
        /// animation if it was running. The base setter runs afterwards.
        /// </summary>
        public override ViewStates Visibility
        {
            get
            {
                return base.Visibility;
            }
            set
            {
                if (value == ViewStates.Visible)
                {
                    _draw.start();
                }
                else
                {
                    _draw.stop();
                }

                base.Visibility = value;
            }
        }

        #endregion
        #region Constructor
        public LoadingProgressBar(Context context, IAttributeSet attributeSet) : base(context, attributeSet)
        {
            _draw = new DrawProgressBar(this);
            // A view that starts out visible begins animating immediately, because no Visibility
            // setter call happens during construction.
            if (Visibility == ViewStates.Visible)
            {
                _draw.start();
            }
        }

        #endregion

        #region Overriden Methods
        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);
            // Runs after base drawing so the indicator sits on top of the view's background.
            _draw.draw(canvas);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            // Uses the measured size at the origin, since left and top are relative to the parent
            // while the canvas is already in the view's coordinates.
            int width = MeasuredWidth;
            int height = MeasuredHeight;
            _draw.setBounds(0, 0, width, height);
        }

        #endregion
    }
}
