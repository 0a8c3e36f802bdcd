// Stand-in for Fresco's drawee library (com.facebook.drawee): SimpleDraweeView and the controller chain load a local file, a resource or a URL (through the OkHttp stand-in) into the view and call the controller listener.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Widget;
using Com.Facebook.Drawee.Controller;
using Com.Facebook.Drawee.Interfaces;

namespace Com.Facebook.Drawee.Backends.Pipeline
{
	[Register ("com/facebook/drawee/backends/pipeline/Fresco", DoNotGenerateAcw = true)]
	public class Fresco : Java.Lang.Object
	{
		public static void Initialize (Context context) { }
		public static PipelineDraweeControllerBuilder NewDraweeControllerBuilder () { return new PipelineDraweeControllerBuilder (); }
	}

	[Register ("com/facebook/drawee/backends/pipeline/PipelineDraweeControllerBuilder", DoNotGenerateAcw = true)]
	public class PipelineDraweeControllerBuilder : Java.Lang.Object
	{
		Android.Net.Uri uri;
		IControllerListener listener;
		bool autoPlay;

		public PipelineDraweeControllerBuilder SetUri (Android.Net.Uri uri) { this.uri = uri; return this; }
		public PipelineDraweeControllerBuilder SetUri (string uriString) { uri = uriString == null ? null : Android.Net.Uri.Parse (uriString); return this; }
		public PipelineDraweeControllerBuilder SetControllerListener (IControllerListener controllerListener) { listener = controllerListener; return this; }
		public PipelineDraweeControllerBuilder SetAutoPlayAnimations (bool autoPlayAnimations) { autoPlay = autoPlayAnimations; return this; }
		/// <summary>The old controller is only reused on a phone; a new one is built here.</summary>
		public PipelineDraweeControllerBuilder SetOldController (IDraweeController oldController) { return this; }
		public IDraweeController Build () { return new AbstractDraweeController (uri, listener, autoPlay); }
	}
}

namespace Com.Facebook.Drawee.Interfaces
{
	[Register ("com/facebook/drawee/interfaces/DraweeController", "", "")]
	public interface IDraweeController : IJavaObject
	{
		void OnAttach ();
		void OnDetach ();
	}
}

namespace Com.Facebook.Drawee.Controller
{
	[Register ("com/facebook/drawee/controller/ControllerListener", "", "")]
	public interface IControllerListener : IJavaObject
	{
		void OnSubmit (string id, Java.Lang.Object callerContext);
		void OnFinalImageSet (string id, Java.Lang.Object imageInfo, IAnimatable animatable);
		void OnFailure (string id, Java.Lang.Throwable throwable);
		void OnRelease (string id);
	}

	[Register ("com/facebook/drawee/controller/BaseControllerListener", DoNotGenerateAcw = true)]
	public class BaseControllerListener : Java.Lang.Object, IControllerListener
	{
		public virtual void OnSubmit (string id, Java.Lang.Object callerContext) { }
		public virtual void OnFinalImageSet (string id, Java.Lang.Object imageInfo, IAnimatable animatable) { }
		public virtual void OnFailure (string id, Java.Lang.Throwable throwable) { }
		public virtual void OnRelease (string id) { }
	}

	/// <summary>Loads its URI into the view it is attached to: a file path or file:// at once, res:///id as the resource, http(s) on a worker with the result posted to the UI loop.</summary>
	[Register ("com/facebook/drawee/controller/AbstractDraweeController", DoNotGenerateAcw = true)]
	public class AbstractDraweeController : Java.Lang.Object, IDraweeController
	{
		static int next;
		readonly Android.Net.Uri uri;
		readonly IControllerListener listener;
		readonly string id = "controller_" + System.Threading.Interlocked.Increment (ref next);

		internal AbstractDraweeController (Android.Net.Uri uri, IControllerListener listener, bool autoPlay) { this.uri = uri; this.listener = listener; }

		internal ImageView View { get; set; }
		public string Id { get { return id; } }

		public void OnAttach ()
		{
			var view = View;
			if (view == null || uri == null)
				return;
			if (listener != null)
				listener.OnSubmit (id, null);
			var scheme = uri.Scheme;
			if (scheme == "res") {
				int resId;
				if (!int.TryParse (uri.LastPathSegment, out resId)) {
					Fail (new Java.Lang.IllegalArgumentException ("Not a resource: " + uri));
					return;
				}
				try {
					view.SetImageResource (resId);
				} catch (Java.Lang.Throwable e) {
					Fail (e);
					return;
				}
				if (listener != null)
					listener.OnFinalImageSet (id, view.Drawable, null);
				return;
			}
			if (scheme == "http" || scheme == "https") {
				var url = uri.ToString ();
				Task.Run (() => Fetch (url)).ContinueWith (t => new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => Show (view, t.Result)));
				return;
			}
			Show (view, Fetch (uri.Path ?? uri.ToString ()));
		}

		public void OnDetach () { if (listener != null) listener.OnRelease (id); }

		static object Fetch (string location)
		{
			try {
				if (location.StartsWith ("http", StringComparison.OrdinalIgnoreCase)) {
					var request = new Com.Squareup.Okhttp.Request.Builder ().Url (location).Build ();
					var response = new Com.Squareup.Okhttp.OkHttpClient ().NewCall (request).Execute ();
					if (!response.IsSuccessful)
						return new Java.IO.IOException ("Request failed with code: " + response.Code);
					return response.Body ().Bytes ();
				}
				return File.ReadAllBytes (location);
			} catch (Java.Lang.Throwable e) {
				return e;
			} catch (Exception e) {
				return new Java.IO.IOException (e.Message);
			}
		}

		void Show (ImageView view, object result)
		{
			if (View != view)
				return;
			var bytes = result as byte[];
			var bitmap = bytes == null ? null : BitmapFactory.DecodeByteArray (bytes, 0, bytes.Length);
			if (bitmap == null) {
				Fail (result as Java.Lang.Throwable ?? new Java.IO.IOException ("Could not decode " + uri));
				return;
			}
			view.SetImageBitmap (bitmap);
			if (listener != null)
				listener.OnFinalImageSet (id, bitmap, null);
		}

		void Fail (Java.Lang.Throwable e) { if (listener != null) listener.OnFailure (id, e); }
	}
}

namespace Com.Facebook.Drawee.Drawable
{
	[Register ("com/facebook/drawee/drawable/ScalingUtils", DoNotGenerateAcw = true)]
	public class ScalingUtils : Java.Lang.Object
	{
		[Register ("com/facebook/drawee/drawable/ScalingUtils$ScaleType", "", "")]
		public interface IScaleType : IJavaObject { }

		sealed class Scale : Java.Lang.Object, IScaleType
		{
			readonly string name;
			public Scale (string name) { this.name = name; }
			public override string ToString () { return name; }
		}

		public static class ScaleType
		{
			public static readonly IScaleType FitXy = new Scale ("fit_xy"), FitCenter = new Scale ("fit_center"), CenterCrop = new Scale ("center_crop"), CenterInside = new Scale ("center_inside"), Center = new Scale ("center");
		}
	}
}

namespace Com.Facebook.Drawee.View
{
	[Register ("com/facebook/drawee/view/DraweeView", DoNotGenerateAcw = true)]
	public class DraweeView : ImageView
	{
		IDraweeController controller;

		public DraweeView (Context context) : base (context) { }
		public DraweeView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected DraweeView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Setting a controller detaches the old one and starts the new one's load.</summary>
		public IDraweeController Controller {
			get { return controller; }
			set {
				var old = controller as AbstractDraweeController;
				if (old != null) {
					old.View = null;
					old.OnDetach ();
				}
				controller = value;
				var c = value as AbstractDraweeController;
				if (c != null)
					c.View = this;
				if (value != null)
					value.OnAttach ();
			}
		}
	}

	[Register ("com/facebook/drawee/view/GenericDraweeView", DoNotGenerateAcw = true)]
	public class GenericDraweeView : DraweeView
	{
		public GenericDraweeView (Context context) : base (context) { }
		public GenericDraweeView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected GenericDraweeView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/facebook/drawee/view/SimpleDraweeView", DoNotGenerateAcw = true)]
	public class SimpleDraweeView : GenericDraweeView
	{
		public SimpleDraweeView (Context context) : base (context) { }
		public SimpleDraweeView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected SimpleDraweeView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

	}
}
