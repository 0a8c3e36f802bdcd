// Stand-in for Xamarin.Forms.Platform.Android (the Android half of Xamarin.Forms, on the served platform-neutral package): Forms.Init gives Forms its device services, FormsAppCompatActivity shows the loaded application's page as Android views, and the renderer and image source handler types the app builds on.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static bool IsInitialized { get; private set; }

		/// <summary>The activity last passed to Init.</summary>
		public static global::Android.Content.Context Context { get; private set; }

		public static void Init (global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
		{
			Context = activity;
			if (IsInitialized)
				return;
			Device.PlatformServices = new Platform.Android.AndroidPlatformServices ();
			Device.Info = new Platform.Android.AndroidDeviceInfo (activity);
			DependencyService.Register<ISystemResourcesProvider, Platform.Android.SystemResourcesProvider> ();
			Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute) });
			IsInitialized = true;
		}
	}

	/// <summary>Registers a renderer for a view type; Forms.Init finds these in the loaded assemblies.</summary>
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target) { }
	}
}

namespace Xamarin.Forms.Platform.Android
{
	using AContext = global::Android.Content.Context;
	using AView = global::Android.Views.View;
	using AViewGroup = global::Android.Views.ViewGroup;
	using Bitmap = global::Android.Graphics.Bitmap;
	using BitmapFactory = global::Android.Graphics.BitmapFactory;
	using Bundle = global::Android.OS.Bundle;
	using Handler = global::Android.OS.Handler;
	using Looper = global::Android.OS.Looper;
	using W = global::Android.Widget;

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public interface IVisualElementRenderer : IRegisterable
	{
		void SetElement (VisualElement element);
	}

	/// <summary>Shows a Forms view as a native Android view.</summary>
	public abstract class ViewRenderer<TView, TNativeView> : AViewGroup, IVisualElementRenderer where TView : View where TNativeView : AView
	{
		protected ViewRenderer () : base (Forms.Context) { }
		protected ViewRenderer (AContext context) : base (context) { }

		public TView Element { get; private set; }
		public TNativeView Control { get; private set; }
		public event EventHandler<ElementChangedEventArgs<TView>> ElementChanged;

		public void SetElement (VisualElement element)
		{
			var old = Element;
			if (old != null)
				old.PropertyChanged -= OnElementPropertyChanged;
			Element = (TView) element;
			if (Element != null)
				Element.PropertyChanged += OnElementPropertyChanged;
			OnElementChanged (new ElementChangedEventArgs<TView> (old, Element));
		}

		protected virtual void OnElementChanged (ElementChangedEventArgs<TView> e)
		{
			var h = ElementChanged;
			if (h != null)
				h (this, e);
		}

		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e) { }

		protected void SetNativeControl (TNativeView control)
		{
			if (Control != null)
				RemoveView (Control);
			Control = control;
			if (control != null)
				AddView (control);
		}
	}

	public interface IImageSourceHandler : IRegisterable
	{
		Task<Bitmap> LoadImageAsync (ImageSource imagesource, AContext context, CancellationToken cancelationToken = default (CancellationToken));
	}

	public sealed class FileImageSourceHandler : IImageSourceHandler
	{
		public Task<Bitmap> LoadImageAsync (ImageSource imagesource, AContext context, CancellationToken cancelationToken = default (CancellationToken))
		{
			var file = (imagesource as FileImageSource)?.File;
			return Task.FromResult (string.IsNullOrEmpty (file) ? null : BitmapFactory.DecodeFile (file));
		}
	}

	public sealed class StreamImagesourceHandler : IImageSourceHandler
	{
		public async Task<Bitmap> LoadImageAsync (ImageSource imagesource, AContext context, CancellationToken cancelationToken = default (CancellationToken))
		{
			var source = imagesource as StreamImageSource;
			if (source == null || source.Stream == null)
				return null;
			using (var stream = await source.Stream (cancelationToken).ConfigureAwait (false))
				return stream == null ? null : BitmapFactory.DecodeStream (stream);
		}
	}

	public sealed class ImageLoaderSourceHandler : IImageSourceHandler
	{
		public async Task<Bitmap> LoadImageAsync (ImageSource imagesource, AContext context, CancellationToken cancelationToken = default (CancellationToken))
		{
			var source = imagesource as UriImageSource;
			if (source == null || source.Uri == null)
				return null;
			using (var stream = await Device.PlatformServices.GetStreamAsync (source.Uri, cancelationToken).ConfigureAwait (false))
				return stream == null ? null : BitmapFactory.DecodeStream (stream);
		}
	}

	/// <summary>An activity that hosts a Forms application: its content is a RelativeLayout holding the PlatformRenderer that shows the main page.</summary>
	public class FormsAppCompatActivity : global::Android.Support.V7.App.AppCompatActivity
	{
		Application application;

		public static int ToolbarResource { get; set; }
		public static int TabLayoutResource { get; set; }

		protected override void OnCreate (Bundle savedInstanceState) { base.OnCreate (savedInstanceState); }

		protected void LoadApplication (Application application)
		{
			if (application == null)
				throw new ArgumentNullException (nameof (application));
			this.application = application;
			Application.SetCurrentApplication (application);
			var root = new W.RelativeLayout (this);
			var renderer = new PlatformRenderer (this, application);
			renderer.LayoutParameters = new W.RelativeLayout.LayoutParams (AViewGroup.LayoutParams.MatchParent, AViewGroup.LayoutParams.MatchParent);
			root.AddView (renderer);
			SetContentView (root);
		}

		protected override void OnActivityResult (int requestCode, global::Android.App.Result resultCode, global::Android.Content.Intent data) { base.OnActivityResult (requestCode, resultCode, data); }

		/// <summary>The page handles back first (a navigation page pops); otherwise the activity closes.</summary>
		public override void OnBackPressed ()
		{
			var page = application == null ? null : application.MainPage;
			if (page != null && page.SendBackButtonPressed ())
				return;
			base.OnBackPressed ();
		}
	}

	/// <summary>Android views for the application's page, built again when pages or children change: layouts, labels, buttons, switches, text entries, pickers, activity indicators and views with a registered renderer; its pages' alerts show as alert dialogs.</summary>
	sealed class PlatformRenderer : W.FrameLayout
	{
		readonly Application application;
		readonly List<Action> detach = new List<Action> ();

		public PlatformRenderer (AContext context, Application application) : base (context)
		{
			this.application = application;
			EventHandler<ElementEventArgs> changed = (s, e) => Post (Rebuild);
			application.DescendantAdded += changed;
			application.DescendantRemoved += changed;
			application.PropertyChanged += (s, e) => { if (e.PropertyName == "MainPage") Post (Rebuild); };
			MessagingCenter.Subscribe<Page, AlertArguments> (this, "Xamarin.SendAlert", OnAlert);
			Rebuild ();
		}

		// A page of this application asks for an alert: an Android alert dialog whose buttons set its result.
		void OnAlert (Page page, AlertArguments arguments)
		{
			Element e = page;
			while (e != null && e != application)
				e = e.Parent;
			if (e == null)
				return;
			var builder = new global::Android.App.AlertDialog.Builder (Context).SetTitle (arguments.Title).SetMessage (arguments.Message).SetCancelable (false);
			if (arguments.Accept != null)
				builder.SetPositiveButton (arguments.Accept, (s, a) => arguments.SetResult (true));
			builder.SetNegativeButton (arguments.Cancel, (s, a) => arguments.SetResult (false));
			builder.Show ();
		}

		void Rebuild ()
		{
			foreach (var d in detach)
				d ();
			detach.Clear ();
			RemoveAllViews ();
			if (application.MainPage != null)
				AddView (Build (application.MainPage));
		}

		AView Build (Element element)
		{
			var c = Context;
			if (element is Page)
				((Page) element).IsPlatformEnabled = true;
			var navigation = element as NavigationPage;
			if (navigation != null) {
				var bar = new W.LinearLayout (c) { Orientation = W.Orientation.Vertical };
				var page = navigation.CurrentPage;
				bar.AddView (new W.TextView (c) { Text = page == null ? "" : page.Title ?? "" });
				if (page != null)
					bar.AddView (Build (page));
				return bar;
			}
			var contentPage = element as ContentPage;
			if (contentPage != null)
				return contentPage.Content == null ? new W.FrameLayout (c) : Build (contentPage.Content);
			var scroll = element as ScrollView;
			if (scroll != null) {
				var s = new W.ScrollView (c);
				if (scroll.Content != null)
					s.AddView (Build (scroll.Content));
				return Bind (scroll, s);
			}
			var contentView = element as ContentView;
			if (contentView != null) {
				var f = new W.FrameLayout (c);
				if (contentView.Content != null)
					f.AddView (Build (contentView.Content));
				return Bind (contentView, f);
			}
			var layout = element as Layout<View>;
			if (layout != null) {
				var stack = layout as StackLayout;
				var l = new W.LinearLayout (c) { Orientation = stack != null && stack.Orientation == StackOrientation.Horizontal ? W.Orientation.Horizontal : W.Orientation.Vertical };
				foreach (var child in layout.Children)
					l.AddView (Build (child));
				return Bind (layout, l);
			}
			var label = element as Label;
			if (label != null) {
				var t = new W.TextView (c);
				return Bind (label, t, () => t.Text = label.Text ?? (label.FormattedText == null ? "" : label.FormattedText.ToString ()));
			}
			var button = element as Button;
			if (button != null) {
				var b = new W.Button (c);
				b.Click += (s, e) => button.SendClicked ();
				return Bind (button, b, () => b.Text = button.Text ?? "");
			}
			var toggle = element as Switch;
			if (toggle != null) {
				var sw = new W.Switch (c);
				sw.CheckedChange += (s, e) => toggle.IsToggled = e.IsChecked;
				return Bind (toggle, sw, () => sw.Checked = toggle.IsToggled);
			}
			var input = element as InputView;
			if (input != null) {
				var edit = new W.EditText (c);
				edit.AfterTextChanged += (s, e) => { if (input.Text != edit.Text) input.Text = edit.Text; };
				return Bind (input, edit, () => { if (edit.Text != (input.Text ?? "")) edit.Text = input.Text ?? ""; if (input is Entry) edit.Hint = ((Entry) input).Placeholder; });
			}
			var picker = element as Picker;
			if (picker != null) {
				// A tap picks the next item.
				var t = new W.TextView (c) { Clickable = true };
				t.Click += (s, e) => { if (picker.IsEnabled && picker.Items.Count > 0) picker.SelectedIndex = (picker.SelectedIndex + 1) % picker.Items.Count; };
				return Bind (picker, t, () => t.Text = picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items [picker.SelectedIndex] : picker.Title ?? "");
			}
			var indicator = element as ActivityIndicator;
			if (indicator != null) {
				var p = new W.ProgressBar (c) { Indeterminate = true };
				return Bind (indicator, p, () => p.Visibility = indicator.IsRunning && indicator.IsVisible ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Gone);
			}
			var other = element as VisualElement;
			var rendererType = other == null ? null : Registrar.Registered.GetHandlerTypeForObject (other);
			if (rendererType != null) {
				var renderer = (IVisualElementRenderer) Activator.CreateInstance (rendererType);
				renderer.SetElement (other);
				return (AView) renderer;
			}
			return other == null ? new AView (c) : Bind (other, new AView (c));
		}

		// Keeps the view's visibility, enabled state and the given values in step with the element.
		AView Bind (VisualElement element, AView view, Action update = null)
		{
			Action apply = () => {
				view.Visibility = element.IsVisible ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Gone;
				view.Enabled = element.IsEnabled;
				if (update != null)
					update ();
			};
			apply ();
			PropertyChangedEventHandler handler = (s, e) => apply ();
			element.PropertyChanged += handler;
			detach.Add (() => element.PropertyChanged -= handler);
			return view;
		}

		static void Post (Action action) { new Handler (Looper.MainLooper).Post (action); }
	}

	/// <summary>Forms' device services: the UI loop, timers, HTTP for image sources, hashes and a store under the app's data folder.</summary>
	sealed class AndroidPlatformServices : IPlatformServices
	{
		static readonly HttpClient http = new HttpClient ();

		public bool IsInvokeRequired { get { return Looper.MyLooper () != Looper.MainLooper; } }
		public string RuntimePlatform { get { return Device.Android; } }
		public OSAppTheme RequestedTheme { get { return OSAppTheme.Light; } }

		public void BeginInvokeOnMainThread (Action action) { new Handler (Looper.MainLooper).Post (action); }
		public Ticker CreateTicker () { return new AndroidTicker (); }
		public System.Reflection.Assembly[] GetAssemblies () { return AppDomain.CurrentDomain.GetAssemblies (); }
		public string GetHash (string input) { return GetMD5Hash (input); }

		public string GetMD5Hash (string input)
		{
			using (var md5 = MD5.Create ())
				return string.Concat (md5.ComputeHash (Encoding.UTF8.GetBytes (input)).Select (b => b.ToString ("x2")));
		}

		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size) {
			case NamedSize.Micro: return 10;
			case NamedSize.Small: return 14;
			case NamedSize.Medium: return 17;
			case NamedSize.Large: return 22;
			case NamedSize.Body: return 16;
			case NamedSize.Caption: return 12;
			case NamedSize.Header: return 96;
			case NamedSize.Title: return 24;
			case NamedSize.Subtitle: return 16;
			default: return 14;
			}
		}

		public Color GetNamedColor (string name) { return Color.Default; }
		public Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken) { return http.GetStreamAsync (uri, cancellationToken); }
		public IIsolatedStorageFile GetUserStoreForApplication () { return new IsolatedStorage (Path.Combine (global::Android.Runtime.Host.DataDirectory, "isolated")); }

		public void OpenUriAction (Uri uri)
		{
			var intent = new global::Android.Content.Intent (global::Android.Content.Intent.ActionView, global::Android.Net.Uri.Parse (uri.ToString ()));
			intent.AddFlags (global::Android.Content.ActivityFlags.NewTask);
			Forms.Context.StartActivity (intent);
		}

		/// <summary>The callback runs on the UI loop at each interval until it returns false.</summary>
		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer (_ => BeginInvokeOnMainThread (() => {
				if (!callback ())
					timer.Dispose ();
			}), null, interval, interval);
		}

		public void QuitApplication () { }
		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) { return new SizeRequest (new Size (0, 0)); }

		sealed class AndroidTicker : Ticker
		{
			Timer timer;
			protected override void EnableTimer () { timer = new Timer (_ => new Handler (Looper.MainLooper).Post (() => SendSignals ()), null, 0, 16); }
			protected override void DisableTimer () { if (timer != null) timer.Dispose (); timer = null; }
		}

		sealed class IsolatedStorage : IIsolatedStorageFile
		{
			readonly string root;
			public IsolatedStorage (string root) { this.root = root; Directory.CreateDirectory (root); }
			string Full (string path) { return Path.Combine (root, path.TrimStart ('/', '\\')); }
			public Task CreateDirectoryAsync (string path) { Directory.CreateDirectory (Full (path)); return Task.CompletedTask; }
			public Task<bool> GetDirectoryExistsAsync (string path) { return Task.FromResult (Directory.Exists (Full (path))); }
			public Task<bool> GetFileExistsAsync (string path) { return Task.FromResult (File.Exists (Full (path))); }
			public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) { return Task.FromResult (new DateTimeOffset (File.GetLastWriteTimeUtc (Full (path)))); }
			public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) { return Task.FromResult<Stream> (new FileStream (Full (path), mode, access)); }
			public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share) { return Task.FromResult<Stream> (new FileStream (Full (path), mode, access, share)); }
		}
	}

	sealed class AndroidDeviceInfo : DeviceInfo
	{
		readonly global::Android.Util.DisplayMetrics metrics;
		public AndroidDeviceInfo (AContext context) { metrics = context.Resources.DisplayMetrics; }
		public override Size PixelScreenSize { get { return new Size (metrics.WidthPixels, metrics.HeightPixels); } }
		public override Size ScaledScreenSize { get { return new Size (metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density); } }
		public override double ScalingFactor { get { return metrics.Density; } }
	}

	sealed class SystemResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources () { return new ResourceDictionary (); }
	}
}
