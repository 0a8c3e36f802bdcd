// Stand-in for the Android host: more of android.graphics — float rectangles, canvas state and
// clipping, and the drawables the app builds (gradients, state lists, transitions, animations).
// Nothing is painted here; drawables keep the state the app gives them.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.Graphics
{
	public enum Format { Opaque = -1, Transparent = -2, Translucent = -3 }

	[Register ("android/graphics/RectF", DoNotGenerateAcw = true)]
	public class RectF : Java.Lang.Object
	{
		public RectF () { }
		public RectF (float left, float top, float right, float bottom) { Set (left, top, right, bottom); }
		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }
		public float Width () { return Right - Left; }
		public float Height () { return Bottom - Top; }
		public void Set (float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
	}

	public partial class Canvas
	{
		int saves = 1;
		public int Save () { return saves++; }
		public int SaveLayerAlpha (RectF bounds, int alpha, int saveFlags) { return saves++; }
		public void Restore () { if (saves > 1) saves--; }
		public void RestoreToCount (int saveCount) { saves = Math.Max (1, saveCount); }
		public void Translate (float dx, float dy) { }
		public void Scale (float sx, float sy) { }
		public bool ClipRect (Rect rect) { return true; }
		public void DrawArc (RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint) { }
		public void DrawRect (float left, float top, float right, float bottom, Paint paint) { }
	}
}

namespace Android.Graphics.Drawables
{
	public abstract partial class Drawable
	{
		public interface ICallback : IJavaObject
		{
			void InvalidateDrawable (Drawable who);
			void ScheduleDrawable (Drawable who, Java.Lang.IRunnable what, long when);
			void UnscheduleDrawable (Drawable who, Java.Lang.IRunnable what);
		}

		int[] state = new int[0];
		public ICallback Callback { get; set; }
		public bool IsVisible { get; private set; } = true;
		public virtual int MinimumWidth { get { return Math.Max (0, IntrinsicWidth); } }
		public virtual int MinimumHeight { get { return Math.Max (0, IntrinsicHeight); } }
		public int[] GetState () { return state; }
		public virtual bool SetState (int[] stateSet) { state = stateSet ?? new int[0]; return true; }
		public virtual bool SetVisible (bool visible, bool restart) { var changed = IsVisible != visible; IsVisible = visible; return changed; }
		public virtual Drawable Mutate () { return this; }
		public void SetColorFilter (Color color, PorterDuff.Mode mode) { SetColorFilter (new PorterDuffColorFilter (color, mode)); }

		/// <summary>A drawable of the picture file at the path, or null if there is none.</summary>
		public static Drawable CreateFromPath (string pathName)
		{
			if (pathName == null || !System.IO.File.Exists (pathName))
				return null;
			var bitmap = BitmapFactory.DecodeFile (pathName);
			return bitmap == null ? null : new BitmapDrawable (bitmap);
		}
		public static Task<Drawable> CreateFromPathAsync (string pathName) { return Task.Run (() => CreateFromPath (pathName)); }
	}

	[Register ("android/graphics/drawable/GradientDrawable", DoNotGenerateAcw = true)]
	public class GradientDrawable : Drawable
	{
		public enum ShapeType { Rectangle = 0, Oval = 1, Line = 2, Ring = 3 }
		public GradientDrawable () { }
		public Color Color { get; private set; }
		public int Alpha { get; private set; } = 255;
		public float CornerRadius { get; private set; }
		public ShapeType Shape { get; private set; }
		public void SetColor (int argb) { Color = new Color (argb); }
		public void SetCornerRadius (float radius) { CornerRadius = radius; }
		public override void Draw (Canvas canvas) { }
		public override void SetAlpha (int alpha) { Alpha = alpha; }
		public override void SetColorFilter (ColorFilter colorFilter) { }
		public override int Opacity { get { return (int) Format.Translucent; } }
	}

	[Register ("android/graphics/drawable/DrawableContainer", DoNotGenerateAcw = true)]
	public class DrawableContainer : Drawable
	{
		public Drawable Current { get; protected set; }
		public override void Draw (Canvas canvas) { }
		public override void SetAlpha (int alpha) { }
		public override void SetColorFilter (ColorFilter colorFilter) { }
		public override int Opacity { get { return (int) Format.Translucent; } }
	}

	/// <summary>Shows the first drawable whose states all hold (a negative id: must not hold).</summary>
	[Register ("android/graphics/drawable/StateListDrawable", DoNotGenerateAcw = true)]
	public class StateListDrawable : DrawableContainer
	{
		readonly List<Tuple<int[], Drawable>> states = new List<Tuple<int[], Drawable>> ();
		public StateListDrawable () { }
		public void AddState (int[] stateSet, Drawable drawable) { states.Add (Tuple.Create (stateSet, drawable)); if (Current == null) SetState (GetState ()); }
		public override bool SetState (int[] stateSet)
		{
			base.SetState (stateSet);
			var set = new HashSet<int> (GetState ());
			foreach (var s in states)
				if (Array.TrueForAll (s.Item1, id => id >= 0 ? set.Contains (id) : !set.Contains (-id))) { Current = s.Item2; return true; }
			Current = null;
			return true;
		}
	}

	[Register ("android/graphics/drawable/AnimationDrawable", DoNotGenerateAcw = true)]
	public class AnimationDrawable : DrawableContainer, IAnimatable
	{
		public AnimationDrawable () { }
		public bool IsRunning { get; private set; }
		public void Start () { IsRunning = true; }
		public void Stop () { IsRunning = false; }
	}

	[Register ("android/graphics/drawable/LayerDrawable", DoNotGenerateAcw = true)]
	public class LayerDrawable : Drawable
	{
		readonly Drawable[] layers;
		public LayerDrawable (Drawable[] layers) { this.layers = layers ?? new Drawable[0]; }
		public Drawable GetDrawable (int index) { return layers [index]; }
		public override void Draw (Canvas canvas) { }
		public override void SetAlpha (int alpha) { }
		public override void SetColorFilter (ColorFilter colorFilter) { }
		public override int Opacity { get { return (int) Format.Translucent; } }
	}

	/// <summary>Cross-fades between its first and second layer; a transition finishes at once.</summary>
	[Register ("android/graphics/drawable/TransitionDrawable", DoNotGenerateAcw = true)]
	public class TransitionDrawable : LayerDrawable
	{
		public TransitionDrawable (Drawable[] layers) : base (layers) { }
		public bool CrossFadeEnabled { get; set; }
		/// <summary>The layer showing: 0 before the transition, 1 after.</summary>
		public int ShownLayer { get; private set; }
		public void StartTransition (int durationMillis) { ShownLayer = 1; }
		public void ReverseTransition (int duration) { ShownLayer = 1 - ShownLayer; }
	}
}

namespace Android.Graphics.Drawables.Shapes
{
	[Register ("android/graphics/drawable/shapes/Shape", DoNotGenerateAcw = true)]
	public abstract class Shape : Java.Lang.Object
	{
		public float Width { get; private set; }
		public float Height { get; private set; }
		public abstract void Draw (Canvas canvas, Paint paint);
	}
}
