/*
 * An activity that opens the URL from its intent extras in a full-screen WebView, with an optional
 * title and a progress bar while pages load. OnCreate picks the theme, reads the extras and wires
 * a private WebViewClient. That client's page start and finish events toggle the progress bar
 * through a delegate. Links open in the same WebView, and the up button closes the activity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using Prilafen.Android.Common;

namespace Prilafen.Android
{
    /// <summary>
    /// The activity handles orientation and screen size changes itself instead of being recreated,
    /// so OnCreate does not run again and reload the page.
    /// </summary>
    [Activity(Label = "@string/web_browser_title", Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class WebBrowser : AppCompatActivity
    {
        private WebView _webView;
        private LoadingProgressBar _loading;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The theme is set before SetContentView so the inflated layout uses it.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
            {
                SetTheme(Resource.Style.Prilafen_ServerSettings_Dark);
            }
            else
            {
                SetTheme(Resource.Style.Prilafen_ServerSettings);
            }

            SetContentView(Resource.Layout.WebBrowser_Layout);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            AndroidUtils.SetActionBarColorIfNotAndroidL(this);

            // Missing extras or a blank "URL" close the activity at once, while a blank "Title"
            // keeps the label from the Activity attribute.
            if (Intent.Extras == null)
            {
                Finish();
                return;
            }

            var title = Intent.Extras.GetString("Title");
            if (!string.IsNullOrWhiteSpace(title))
            {
                Title = title;
            }

            var url = Intent.Extras.GetString("URL");
            if (string.IsNullOrWhiteSpace(url))
            {
                Finish();
                return;
            }

            _loading = FindViewById<LoadingProgressBar>(Resource.Id.WebBrowser_Progress);
            _webView = FindViewById<WebView>(Resource.Id.WebBrowser_WebView);
            var client = new WebClient();
            // The client reports 1 when a page starts and 0 when it finishes. A value of 0 hides
            // the progress bar and any other value shows it.
            client.OnProgressChanged += delegate (int state)
            {
                if (state == 0)
                {
                    _loading.Visibility = ViewStates.Gone;
                }
                else
                {
                    _loading.Visibility = ViewStates.Visible;
                }
            };
            _webView.SetWebViewClient(client);
            _webView.Settings.LoadWithOverviewMode = true;
            _webView.Settings.UseWideViewPort = true;
            _webView.Settings.DefaultZoom = WebSettings.ZoomDensity.Far;
            _webView.Settings.BuiltInZoomControls = true;
            _webView.Settings.JavaScriptEnabled = true;
            // A fixed user agent string replaces the WebView default.
            _webView.Settings.UserAgentString = "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/41.0.2228.0 Safari/537.36";
            _webView.LoadUrl(url);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                Finish();
            }

            // Every menu item is reported as handled, even when it is not Home.
            return true;
        }

        private class WebClient : WebViewClient
        {
            /// <summary>
            /// The delegate is optional; both page callbacks check it for null before calling it.
            /// </summary>
            public ToggleProgressBar OnProgressChanged;
            public delegate void ToggleProgressBar(int state);

            /// <summary>
            /// Every navigation is loaded into this same WebView, and returning true stops the
            /// default handling.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);
                return true;
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                if (OnProgressChanged != null)
                {
                    OnProgressChanged(1);
                }

                base.OnPageStarted(view, url, favicon);
            }

            public override void OnPageFinished(WebView view, string url)
            {
                if (OnProgressChanged != null)
                {
                    OnProgressChanged(0);
                }

                base.OnPageFinished(view, url);
            }
        }
    }
}
