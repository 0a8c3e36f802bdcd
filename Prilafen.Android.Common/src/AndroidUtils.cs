/*
 * Static helpers for Xamarin Android apps: device, power and connectivity queries, keyboard,
 * orientation and action-bar adjustments, bitmap and colour manipulation, measuring and flowing
 * views, and launching plugin settings screens. Many helpers fetch a system service from the given
 * Context (some accept an already fetched manager instead), read one property and return false,
 * null or 0 when the service or data is missing. Several swallow exceptions for the same reason.
 * Most of the nested classes adapt a C# delegate to an Android listener or callback interface, so
 * lambdas can be registered where Java listener objects are required. The class keeps no static
 * state between calls.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Telephony;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using Prilafen.Framework;
using Java.Interop;
using Java.Security;
using Org.Json;
using Xamarin.Forms.Platform.Android;
using Android.Support.Design.Widget;
using View = Android.Views.View;
using SearchView = Android.Support.V7.Widget.SearchView;
using Android.Support.V4.App;
using IMenuItem = Android.Views.IMenuItem;
using Android.Support.V4.View;
using Android.Support.V4.Graphics.Drawable;
using Java.Lang;
using Math = System.Math;
using Orientation = Android.Widget.Orientation;
using Android.Database;
using Java.Util;
using static Android.App.DatePickerDialog;
using Android.Icu.Util;
using static Android.Support.V4.View.ViewPager;
using Android.Support.V4.Content;
using Android.Support.V7.Preferences;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// Static so that the methods taking `this` can be used as extension methods on
    /// AppCompatActivity and ListView.
    /// </summary>
    public static class AndroidUtils
    {
        /// <summary>
        /// Returns null when RingtoneManager cannot resolve the uri to a ringtone, because the
        /// null-conditional call then skips GetTitle.
        /// </summary>
        public static string GetRingtoneTitle(Context c, global::Android.Net.Uri uri)
        {      
            var ringtone = RingtoneManager.GetRingtone(c, uri);

            return ringtone?.GetTitle(c);
        }

        /// <summary>
        /// Only devices at API level 20 or lower get the colour change; from API 21 the method just
        /// asks the window to draw the system bar backgrounds. The primaryDark parameter is not
        /// read here. With falseTrue set, the title flag is switched off and then on, so the title
        /// ends up shown; otherwise it is switched on and then off, so it ends up hidden.
        /// </summary>
        public static void SetActionBarColorIfNotAndroidL(this AppCompatActivity activity, bool falseTrue = true, Color? primary = null, Color? primaryDark = null)
        {
            // Explicit primary overrides both resource colours; without it, night mode picks
            // color_primary_dark_mode and any other mode picks color_primary.
            if ((int) Build.VERSION.SdkInt <= 20)
            {
                if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                    activity.SupportActionBar.SetBackgroundDrawable(new ColorDrawable(primary != null ? (Color)primary : activity.Resources.GetColor(Resource.Color.color_primary_dark_mode)));
                else
                    activity.SupportActionBar.SetBackgroundDrawable(new ColorDrawable(primary != null ? (Color)primary : activity.Resources.GetColor(Resource.Color.color_primary)));

                if (falseTrue)
                {
                    activity.SupportActionBar.SetDisplayShowTitleEnabled(false);
                    activity.SupportActionBar.SetDisplayShowTitleEnabled(true);
                }
                else
                {
                    activity.SupportActionBar.SetDisplayShowTitleEnabled(true);
                    activity.SupportActionBar.SetDisplayShowTitleEnabled(false);
                }
            }
            else
            {
                // On API 21 and later only this flag is set; the action bar colour and title are
                // left as they are.
                activity.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            }
        }

        /// <summary>
        /// Finds the search text field through the platform id looked up by name at run time. Any
        /// failure, including a missing id or a null view, is swallowed, so the hint colour is
        /// simply left unchanged.
        /// </summary>
        public static void SetSearchViewHintTextColor(SearchView searchView)
        {
            try
            {
                var searchIcon = (TextView)searchView.FindViewById<EditText>(searchView.Context.Resources.GetIdentifier("android:id/search_src_text", null, null));
                // Alpha 150 out of 255 gives white at about 59% opacity.
                searchIcon.SetHintTextColor(Color.Argb(150, 255, 255, 255));
            }
            catch
            {
            }
        }

        /// <summary>
        /// XOR flips both flags, so calling this twice restores the original visibility. Starting
        /// from 0, the first call sets Fullscreen and ImmersiveSticky and the second clears them
        /// again. Any other flags already set are kept.
        /// </summary>
        public static void ToggleImmersiveMode(Window window)
        {
            View decorView = window.DecorView;

            var uiOptions = (int) decorView.SystemUiVisibility;
            uiOptions ^= (int) SystemUiFlags.Fullscreen;
            uiOptions ^= (int) SystemUiFlags.ImmersiveSticky;

            decorView.SystemUiVisibility = (StatusBarVisibility) uiOptions;
        }

        /// <summary>
        /// The caller must not use source after this call on API 21 and later, because it is
        /// recycled either directly or as the square crop. Below API 21, or for a null source, the
        /// same object comes back untouched.
        /// </summary>
        public static Bitmap MakeThumbnailCircularIfAndroidLAndRecycleSource(Bitmap source, Context context)
{
            if (source == null)
                return source;

            if ((int)Build.VERSION.SdkInt <= 20)
                return source;

            // The stroke paint fills the full circle with the outline colour; the shader circle
            // drawn on top is one pixel smaller, so a one-pixel ring of this colour stays visible
            // around the image.
            Paint strokePaint = new Paint
            {
                Color = context.Resources.GetColor(Resource.Color.color_circular_image_outline),
                AntiAlias = true
            };

            Paint paint = new Paint
            {
                AntiAlias = true
            };

            // Centre-crop to a square. For a 400x300 source, edgeLength is 300, xCenter is 50 and
            // yCenter is 0, so the middle 300x300 block is kept.
            int edgeLength = Math.Min(source.Width, source.Height);
            int xCenter = (source.Width - edgeLength) / 2;
            int yCenter = (source.Height - edgeLength) / 2;

            // CreateBitmap can hand back the source itself when the crop covers the whole bitmap,
            // which is why source is recycled separately only when the two objects differ.
            using (Bitmap squareBitmap = Bitmap.CreateBitmap(source, xCenter, yCenter, edgeLength, edgeLength))
            {
                // The result uses the source's pixel config and the square's size; pixels outside
                // the drawn circle stay at the new bitmap's initial content.
                Bitmap circularBitmap = Bitmap.CreateBitmap(edgeLength, edgeLength, source.GetConfig());

                if (squareBitmap != source) source.Recycle();

                Canvas canvas = new Canvas(circularBitmap);
                // Clamp tiling is irrelevant within the bounds because the shader bitmap is
                // exactly the canvas size.
                BitmapShader shader = new BitmapShader(squareBitmap, Shader.TileMode.Clamp, Shader.TileMode.Clamp);

                paint.SetShader(shader);

                float r = edgeLength / 2f;
                canvas.DrawCircle(r, r, r, strokePaint);
                canvas.DrawCircle(r, r, r - 1, paint);

                // The square crop has been drawn into circularBitmap and is no longer needed; the
                // using block disposes the managed wrapper afterwards.
                squareBitmap.Recycle();

                return circularBitmap;
            }
        }

        /// <summary>
        /// Splits the network operator code into its first three characters and the rest, each
        /// left-padded with zeros to three characters. For "31026" the result is ("310", "026"). A
        /// null operator returns null, and a too-short string or a missing telephony service throws
        /// inside the try and also returns null.
        /// </summary>
        public static Tuple<string, string> GetMccMnc(Context c)
        {
            try
            {
                var networkOperator = (c.GetSystemService(Context.TelephonyService) as TelephonyManager).NetworkOperator;

                if (networkOperator != null)
                {
                    return new Tuple<string, string>(networkOperator.Substring(0, 3).PadLeft(3, '0'), networkOperator.Substring(3).PadLeft(3, '0'));
                }
            }
            catch
            {

            }

            return null;
        }

        /// <summary>
        /// Scales only the HSV value channel by 0.8, keeping hue and saturation. A colour with
        /// value 1.0 comes out at 0.8; the array is named hsl but holds HSV components.
        /// </summary>
        public static Color DarkenColor(Color c)
        {
            float[] hsl = new float[3];

            Color.ColorToHSV(c, hsl);

            hsl[2] *= 0.8f;

            return Color.HSVToColor(hsl);
        }

        /// <summary>
        /// Multiplies red, green and blue by factor and keeps alpha. With factor 0.9, a red channel
        /// of 200 becomes 180; results below 0 are raised to 0 by Math.Max.
        /// </summary>
        public static int DarkenColorForState(int color, double factor)
        {
            int a = Color.GetAlphaComponent(color);
            int r = Color.GetRedComponent(color);
            int g = Color.GetGreenComponent(color);
            int b = Color.GetBlueComponent(color);

            return (int)Color.Argb(a, Math.Max((int)(r * factor), 0), Math.Max((int)(g * factor), 0), Math.Max((int)(b * factor), 0));
        }

        /// <summary>
        /// API 21 and later always report support. Below that, only releases of the form 4.4.x with
        /// x at least 3 do: "4.4.3" and "4.4.4" return true, while "4.4.2" and "4.4" return false.
        /// </summary>
        public static bool HasWebPAnimationSupport()
        {
            try
            {
                if ((int)Build.VERSION.SdkInt >= 21)
                {
                    return true;
                }
                else
                {
                    var version = Build.VERSION.Release;

                    if (version == null)
                        return false;
                    else
                        version = version.Trim();

                    if (!version.StartsWith("4.4.")) return false;

                    var lastIndex = version.LastIndexOf(".");

                     // A non-numeric last part makes int.Parse throw, which the catch turns into
                     // false.
                     if (int.Parse(version.Substring(lastIndex + 1)) >= 3) return true;

                }
            }
            catch
            {
                
            }
            return false;
        }

        /// <summary>
        /// Reads the system setting as an integer, treating a missing value as 0 (off) and any
        /// non-zero value as on.
        /// </summary>
        public static bool IsAirplaneModeOn(Context context)
        {
            return Settings.System.GetInt(context.ContentResolver, Settings.System.AirplaneModeOn, 0) != 0;
        }



        /// <summary>
        /// Counts a network that is still connecting as connected; compare InternetIsConnected,
        /// which requires an established connection.
        /// </summary>
        public static bool InternetIsConnectedOrConnecting(Context c)
        {
            ConnectivityManager cm = (ConnectivityManager)c.GetSystemService(Context.ConnectivityService);

            if (cm == null)
                return false;

            NetworkInfo activeNetwork = cm.ActiveNetworkInfo;
            if (activeNetwork != null)
                return activeNetwork.IsConnectedOrConnecting;

            return false;
        }

        public static bool InternetIsConnected(Context c, ConnectivityManager cachedConnectivityManager = null)
        {
            // The `is` test is false for null, so passing no cached manager falls back to fetching
            // the service from the context.
            ConnectivityManager cm = cachedConnectivityManager is ConnectivityManager ? cachedConnectivityManager : (ConnectivityManager)c.GetSystemService(Context.ConnectivityService);

            if (cm == null)
                return false;

            NetworkInfo activeNetwork = cm.ActiveNetworkInfo;
            if (activeNetwork != null)
                return activeNetwork.IsConnected;

            return false;
        }

        /// <summary>
        /// True only for an established connection whose active network type is mobile; Wi-Fi and
        /// other types return false.
        /// </summary>
        public static bool IsInternetOnMobile(Context c)
        {
            ConnectivityManager cm = (ConnectivityManager)c.GetSystemService(Context.ConnectivityService);

            if (cm == null)
                return false;

            NetworkInfo activeNetwork = cm.ActiveNetworkInfo;
            if (activeNetwork != null)
                return activeNetwork.IsConnected && activeNetwork.Type == ConnectivityType.Mobile;

            return false;
        }

        /// <summary>
        /// Returns the result of HideSoftInputFromWindow, so false means either nothing was hidden
        /// or the call failed. The catch covers a window or token that is no longer usable.
        /// </summary>
        public static bool HideKeyboard(Context c, Window window, InputMethodManager cachedInputMethodManager = null)
        {
            try
            {

                InputMethodManager imm = cachedInputMethodManager is InputMethodManager ? cachedInputMethodManager : c.GetSystemService(Context.InputMethodService) as InputMethodManager;

                if (imm != null)
                {
                    return imm.HideSoftInputFromWindow(window.DecorView.WindowToken, 0);
                }
            }
            catch (System.Exception e)
            {
                // Just in case the window is disposed
                Utils.DebugPrint("Failed to hide the keyboard. The window could of possibly been disposed: " + e);
            }

            return false;
        }

        /// <summary>
        /// Flag 0 is a plain show request with no implicit or forced behaviour; a missing input
        /// method service leaves the keyboard as it is.
        /// </summary>
        public static void ShowKeyboard(Context c, View on)
        {
            InputMethodManager imm = c.GetSystemService(Context.InputMethodService) as InputMethodManager;

            if (imm != null)
            {
                imm.ShowSoftInput(on, 0);
            }
        }

        /// <summary>
        /// Registering a null receiver for the battery-changed broadcast registers nothing and
        /// returns the last sticky battery intent. A "plugged" extra of 0 means running on battery;
        /// any other value means some power source is attached.
        /// </summary>
        public static bool GetDeviceConnected(Context c)
        {
            IntentFilter ifilter = new IntentFilter(Intent.ActionBatteryChanged);
            Intent batteryStatus = c.RegisterReceiver(null, ifilter);
            var status = batteryStatus.GetIntExtra("plugged", 0);

            if (status != 0)
                return true;

            return false;
        }

        /// <summary>
        /// The cached manager is used when it is non-null; otherwise the power service is fetched
        /// from the context. IsScreenOn reports whether the device is interactive, not the
        /// brightness.
        /// </summary>
        public static bool GetScreenOn(Context c, PowerManager cachedPowerManager = null)
        {
            PowerManager w = cachedPowerManager is PowerManager ? cachedPowerManager : (PowerManager)c.GetSystemService(Context.PowerService);

            return w.IsScreenOn;
        }

        /// <summary>
        /// Does nothing unless both the drawable and its layout params are given. SearchView is set
        /// to start iconified, then its platform magnifier icon, found by id name, is swapped for
        /// the drawable. Lookup failures are swallowed.
        /// </summary>
        public static void AddSearchViewIconHint(SearchView searchView, Drawable menuSearchViewIconHintDrawable, ViewGroup.LayoutParams menuSearchViewIconHintLayoutParams)
        {
            if (menuSearchViewIconHintDrawable == null || menuSearchViewIconHintLayoutParams == null)
                return;

            try
            {
                searchView.SetIconifiedByDefault(true);

                var magImage = searchView.FindViewById<ImageView>(searchView.Context.Resources.GetIdentifier("android:id/search_mag_icon", null, null));

                magImage.SetImageDrawable(menuSearchViewIconHintDrawable);

                magImage.LayoutParameters = menuSearchViewIconHintLayoutParams;
            }
            catch
            {

            }

        }

        /// <summary>
        /// Pixels divided by dots per inch gives inches along each axis, and Pythagoras gives the
        /// diagonal. For 1080x1920 pixels at 400 dpi, the sides are 2.7 and 4.8 inches and the
        /// diagonal is about 5.51. Any failure leaves the result at 0.
        /// </summary>
        public static double ScreenSize(Context context)
        {
            double diagonalInInches = 0;

            try
            {
                DisplayMetrics dm = context.Resources.DisplayMetrics;
                float x = dm.WidthPixels / dm.Xdpi;
                float y = dm.HeightPixels / dm.Ydpi;

                diagonalInInches = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            }
            catch
            {
                Utils.DebugPrint("Failed to determine screen size.");
            }

            return diagonalInInches;
        }

        /// <summary>
        /// Judges by the default display's rotation relative to its natural orientation, not by the
        /// resource configuration. A quarter turn either way counts as landscape. A missing window
        /// manager or display returns false.
        /// </summary>
        public static bool InLandscape(Context context)
        {
            IWindowManager windowManger = JavaObjectExtensions.JavaCast<IWindowManager>(context.GetSystemService("window"));

            if (windowManger == null)
                return false;

            Display display = windowManger.DefaultDisplay;

            if (display == null)
                return false;

            return display.Rotation == SurfaceOrientation.Rotation90 || display.Rotation == SurfaceOrientation.Rotation270;
        }

        /// <summary>
        /// Locks the orientation.
        /// </summary>
        /// <param name="activity">Activity.</param>
        public static void LockOrientation(Activity activity)
        {
            IWindowManager windowManager = JavaObjectExtensions.JavaCast<IWindowManager>(activity.GetSystemService("window"));
            Display display = windowManager.DefaultDisplay;
            SurfaceOrientation rotation = display.Rotation;
            // The configuration orientation says which way the content is laid out, and the
            // rotation says which way the device is turned. Both are needed to pick the normal or
            // the reversed variant.
            global::Android.Content.Res.Orientation orientation = activity.Resources.Configuration.Orientation;
            // Stays Portrait when the configuration orientation is neither portrait nor landscape.
            ScreenOrientation screenOrientation = ScreenOrientation.Portrait;

            if (orientation == global::Android.Content.Res.Orientation.Portrait)
            {
                // In portrait, rotation 0 or 270 is taken as upright portrait, and any other
                // rotation as upside down.
                if (rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation270)
                {
                    screenOrientation = ScreenOrientation.Portrait;
                }
                else
                {
                    screenOrientation = ScreenOrientation.ReversePortrait;
                }
            }
            else if (orientation == global::Android.Content.Res.Orientation.Landscape)
            {
                // In landscape, rotation 0 or 90 maps to Landscape and any other rotation to
                // ReverseLandscape. For example, a landscape configuration with rotation 270 locks
                // to ReverseLandscape.
                if (rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation90)
                {
                    screenOrientation = ScreenOrientation.Landscape;
                }
                else
                {
                    screenOrientation = ScreenOrientation.ReverseLandscape;
                }
            }

            activity.RequestedOrientation = screenOrientation;
        }
        /// <summary>
        /// Unlocks the orientation.
        /// </summary>
        /// <param name="activity">Activity.</param>
        public static void UnlockOrientation(Activity activity)
        {
            // User hands orientation back to the sensor and the user's rotation preference,
            // undoing LockOrientation.
            activity.RequestedOrientation = ScreenOrientation.User;
        }

        /// <summary>
        /// Returns the first type named exactly "PrivacyList" found in any loaded assembly whose
        /// full name starts with "Prilafen.Android", or null if there is none. Assembly load order
        /// decides which one wins when the name appears more than once.
        /// </summary>
        public static Type FetchPrivacyList()
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();

            foreach (var assembly in assemblies)
            {
                if (assembly.FullName.StartsWith(("Prilafen.Android")))
                {
                    foreach (var t in Utils.GetAllTypes(assembly))
                    {
                        if (t.Name == "PrivacyList")
                        {
                            return t;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Launchs the service settings UI.
        /// </summary>
        /// <param name="service">Service.</param>
        public static void LaunchPluginSettings(Prilafen.Framework.Service service, Activity activity, bool onboarding = false, int? requestCode = null, global::Android.Support.V4.App.Fragment fragment = null)
        {
            try
            {
                // The returned tuple pairs a kind marker (Item1) with the UI type (Item2). A null
                // result means the service has no settings UI, and nothing is launched.
                var serviceSettingsUI = Plugin.FetchPluginSettingsUI(service);

                if (serviceSettingsUI != null)
                {
                    Intent intent;

                    // When the marker is PluginActivity, Item2 is started directly as an activity.
                    // Any other kind goes through PluginPageBootstrapper, which receives the page
                    // type's full name in the "PluginPage" extra.
                    if (serviceSettingsUI.Item1 == typeof(PluginActivity))
                    {
                        intent = new Intent(activity, serviceSettingsUI.Item2);
                    }
                    else
                    {
                        intent = new Intent(activity, typeof(PluginPageBootstrapper));

                        intent.PutExtra("PluginPage", serviceSettingsUI.Item2.FullName);
                    }

                    // Both launch paths carry the onboarding flag and the service Guid under
                    // "ServiceId", so the settings screen can tell which service it edits.
                    intent.PutExtra("Onboarding", onboarding);
                    intent.PutExtra("ServiceId", service.Guid);

                    // A request code switches to StartActivityForResult. When a fragment is given
                    // it starts the activity, so the result is delivered to that fragment rather
                    // than to the activity.
                    if (requestCode == null)
                    {
                        if (fragment == null)
                        {
                            activity.StartActivity(intent);
                        }
                        else
                        {
                            fragment.StartActivity(intent);
                        }
                    }
                    else
                    {
                        if (fragment == null)
                        {
                            activity.StartActivityForResult(intent, (int)requestCode);
                        }
                        else
                        {
                            fragment.StartActivityForResult(intent, (int)requestCode);
                        }
                    }
                        
                }
            }
            catch (System.Exception e)
            {
                // Any failure, including a missing activity class, is only logged; the caller gets
                // no signal that nothing opened.
                Utils.DebugPrint("Problem starting settings on item " + service.Information.ServiceName + ": " + e.Message);
            }
        }

        /// <summary>
        /// Builds the input alert dialog (for just one line of input).
        /// </summary>
        /// <returns>The input alert dialog.</returns>
        /// <param name="context">Context.</param>
        /// <param name="initialText">Initial text.</param>
        public static Tuple<global::Android.Support.V7.App.AlertDialog.Builder, EditText> BuildEditor(Context context, string initialText = null)
        {
            // The caller receives both the builder and the EditText, so it can add buttons and
            // titles and read the text after the dialog closes. The dialog itself is not created
            // here.
            var builder = new global::Android.Support.V7.App.AlertDialog.Builder(context);

            // Create a layout
            var layout = new RelativeLayout(context);

            var input = new EditText(context);

            if (initialText != null)
            {
                input.Text = initialText;
                // Places the cursor after the initial text, so typing appends to it.
                input.SetSelection(input.Text.Length);
            }

            int paddingX = MediaUtils.GetPixels(context, 20);
            int paddingY = MediaUtils.GetPixels(context, 10);

            RelativeLayout.LayoutParams rl = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // Margins are set from the converted 20 and 10 values in the order left, top, right,
            // bottom; the bottom margin also uses the 20-based value.
            rl.SetMargins(paddingX, paddingY, paddingX, paddingX);

            input.LayoutParameters = rl;
            layout.AddView(input);
            builder.SetView(layout);

            return new Tuple<global::Android.Support.V7.App.AlertDialog.Builder, EditText>(builder, input);
        }

        /// <summary>
        /// Sets the list view height based on children.
        /// </summary>
        /// <param name="view">View.</param>
        public static void SetListViewHeightBasedOnChildren(this ListView view)
        {
            // Sizes the list to show all rows without scrolling. This is typically used when the
            // list sits inside another scrolling container. Without an adapter the height is left
            // unchanged.
            IListAdapter listAdapter = view.Adapter;

            if (listAdapter == null)
                return;

            int totalHeight = 0;


            for (int i = 0; i < listAdapter.Count; i++)
            {
                // A new row view is created for every item, with no recycled view passed in, so
                // the cost grows with the adapter count.
                View listItem = listAdapter.GetView(i, null, view);
                if (listItem is ViewGroup)
                {
                    // Gives ViewGroup rows explicit wrap-content params before measuring, so each
                    // measured height reflects the row's content.
                    listItem.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                // A measure spec of 0 is UNSPECIFIED with size 0, so each row reports its natural
                // height.
                listItem.Measure(0, 0);
                totalHeight += listItem.MeasuredHeight;
            }

            var lp = view.LayoutParameters;

            // Adds one divider between each pair of rows. For 3 rows of 48 px with 2 px dividers,
            // the height is 144 + 2 * 2 = 148.
            lp.Height = totalHeight + view.DividerHeight * (view.Count - 1);
            view.LayoutParameters = lp;
        }

        /// <summary>
        /// Populates the views.
        /// </summary>
        /// <returns>The number of pixels of the cell.</returns>
        /// <param name="a">Context.</param>
        /// <param name="linearLayout">Linear layout.</param>
        /// <param name="views">Views.</param>
        public static int PopulateViews(Activity a, LinearLayout linearLayout, View[] views)
        {
            // Flows the views left to right into horizontal rows stacked in linearLayout, starting
            // a new row once the running width reaches the display width. Any existing children of
            // linearLayout are removed first.
            var size = a.WindowManager.DefaultDisplay;

            linearLayout.RemoveAllViews();

            int pixelCounter = size.Width;

            linearLayout.Orientation = Orientation.Vertical;
            LinearLayout lin_tmp = new LinearLayout(a.ApplicationContext);
            lin_tmp.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            lin_tmp.Orientation = Orientation.Horizontal;
            lin_tmp.SetGravity(GravityFlags.Left);
            int lsize = 0, hsize = 0;
            foreach (var v in views)
            {
                // A view can have only one parent in Android, so it is detached from any earlier
                // container before being wrapped again.
                if (v.Parent != null)
                {
                    ((ViewGroup)v.Parent).RemoveView(v);
                }
                // Each view gets its own wrapper, bottom-aligned and horizontally centred, sized
                // to the view's measured width.
                LinearLayout lin = new LinearLayout(a.ApplicationContext);
                lin.Orientation = Orientation.Horizontal;
                lin.SetGravity(GravityFlags.Bottom | GravityFlags.CenterHorizontal);
                lin.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                v.Measure(0, 0);
                LinearLayout.LayoutParams param = new LinearLayout.LayoutParams(v.MeasuredWidth, ViewGroup.LayoutParams.WrapContent);
                lin.AddView(v, param);
                lin.Measure(0, 0);
                lsize += v.MeasuredWidth;

                // The view that pushes the running width to or past the screen width opens the
                // next row. For a 1080 px screen and three 500 px views, the widths run 500, 1000,
                // 1500, so the third view starts row two and lsize restarts at 500.
                if (lsize >= pixelCounter)
                {
                    linearLayout.AddView(lin_tmp);
                    lin_tmp = new LinearLayout(a.ApplicationContext);
                    lin_tmp.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    lin_tmp.Orientation = Orientation.Horizontal;
                    lin_tmp.SetGravity(GravityFlags.Left);
                    param = new LinearLayout.LayoutParams(lin.MeasuredWidth, lin.MeasuredHeight);
                    lin_tmp.AddView(lin, param);
                    lsize = lin.MeasuredWidth;
                    // The height is counted only when a new row is opened, from the wrapper that
                    // opens it, so the first row never adds to the returned value. In the example
                    // above, the result is the third wrapper's height.
                    hsize += lin.MeasuredHeight;
                }
                else
                {
                    lin_tmp.AddView(lin);
                }
            }


            // The last row is always added, even when it holds no views because the array was
            // empty.
            linearLayout.AddView(lin_tmp);
            return hsize;
        }

        /// <summary>
        /// Dps to px.
        /// </summary>
        /// <returns>The px.</returns>
        /// <param name="dp">Dp.</param>
        public static int DpToPx(float dp)
        {
            // Uses the application context's display metrics, so no context parameter is needed.
            // With density 2.625, 16 dp gives 42 px after rounding.
            var displayMetrics = global::Android.App.Application.Context.Resources.DisplayMetrics;

            return Java.Lang.Math.Round(dp * displayMetrics.Density);
        }

        /// <summary>
        /// Measures the width of the items.
        /// </summary>
        /// <returns>The item width.</returns>
        /// <param name="adapter">Adapter.</param>
        public static int MeasureAdapterWidth(BaseAdapter adapter)

        {
            // Returns the widest natural width among all adapter items, or 0 for an empty adapter.
            // One FrameLayout is created on demand to act as the parent when inflating items.
            ViewGroup mMeasureParent = null;
            int maxWidth = 0;
            View itemView = null;
            int itemType = 0;
            int widthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            int heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            int count = adapter.Count;
            for (int i = 0; i < count; i++)
            {
                // A recycled view is passed back to GetView only while consecutive items share the
                // same view type. When the type changes the view is dropped, so the adapter never
                // receives a convertView of the wrong type.
                int positionType = adapter.GetItemViewType(i);
                if (positionType != itemType)
                {
                    itemType = positionType;
                    itemView = null;
                }

                if (mMeasureParent == null)
                {
                    mMeasureParent = new FrameLayout(global::Android.App.Application.Context);
                }

                itemView = adapter.GetView(i, itemView, mMeasureParent);
                if (itemView != null && itemView.LayoutParameters == null)
                {
                    itemView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                }
                // UNSPECIFIED specs let each item report its natural width, free of any parent
                // constraint.
                itemView.Measure(widthMeasureSpec, heightMeasureSpec);

                int itemWidth = itemView.MeasuredWidth;

                if (itemWidth > maxWidth)

                    maxWidth = itemWidth;

            }

            return maxWidth;

        }

        /// <summary>
        /// Runs the action from OnPageFinished, which WebView can call once for each page that
        /// finishes loading. The action must not be null.
        /// </summary>
        public class WebPageLoaded : WebViewClient
        {
            readonly Action _onPageLoaded;

            public WebPageLoaded(Action onPageLoaded) : base()
            {
                _onPageLoaded = onPageLoaded;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                _onPageLoaded.Invoke();
            }


        }

        /// <summary>
        /// Callback when a button is clicked
        /// </summary>
        public class ButtonClicked : Java.Lang.Object, View.IOnClickListener
        {

            readonly Action _doClick;

            /// <summary>
            /// Initializes a new instance of the <see cref="ButtonClicked"/> class.
            /// </summary>
            /// <param name="doClick">Click action.</param>
            public ButtonClicked(Action doClick) : base()
            {
                _doClick = doClick;

            }

            /// <summary>
            /// On the on click event
            /// </summary>
            /// <param name="v">View</param>
            public void OnClick(View v)
            {
                _doClick();
            }



        }

        /// <summary>
        /// Runs the action only on collapse. Returning true from both methods lets the menu item
        /// actually expand and collapse.
        /// </summary>
        public class OnMenuitemCollapsed : Java.Lang.Object, MenuItemCompat.IOnActionExpandListener
        {
            readonly Action _action;

            public OnMenuitemCollapsed(Action action) : base()
            {
                _action = action;
            }
            
            public bool OnMenuItemActionCollapse(IMenuItem item)
            {
                _action.Invoke();
                return true;
            }

            public bool OnMenuItemActionExpand(IMenuItem item)
            {
                return true;
            }
        }

        /// <summary>
        /// Either delegate may be null. In that case the matching method returns false, so
        /// SearchView falls back to its own handling, such as launching a search on submit.
        /// </summary>
        public class QueryText : Java.Lang.Object, SearchView.IOnQueryTextListener
        {
            readonly Action<string> _onQueryTextChanged;

            readonly Action<string> _onQueryTextSubmit;

            public QueryText(Action<string> onQueryTextChanged, Action<string> onQueryTextSubmit)
            {
                _onQueryTextChanged = onQueryTextChanged;
                _onQueryTextSubmit = onQueryTextSubmit;
            }

            public bool OnQueryTextChange(string newText)
            {
                if (_onQueryTextChanged != null)
                {
                    _onQueryTextChanged(newText);
                    return true;
                }

                return false;
            }

            public bool OnQueryTextSubmit(string query)
            {
                if (_onQueryTextSubmit != null)
                {
                    _onQueryTextSubmit(query);
                    return true;
                }

                return false;
            }
        }


        /// <summary>
        /// Passes every touch to a GestureDetector whose listener runs the action from OnShowPress.
        /// The detector calls that after a down press is held briefly without movement or release.
        /// OnTouch returns whatever the detector reports for the event.
        /// </summary>
        public class TouchClick : Java.Lang.Object, View.IOnTouchListener
        {
            readonly GestureDetector _detector;

            public TouchClick(Context c, Action a)
            {
                _detector = new GestureDetector(c, new SingleTapConfirm(a));
            }

            public bool OnTouch(View v, MotionEvent e)
            {
                return _detector.OnTouchEvent(e);
            }

            class SingleTapConfirm : GestureDetector.SimpleOnGestureListener
            {
                readonly Action _action;

                public SingleTapConfirm(Action action)
                {
                    _action = action;
                }

                public override void OnShowPress(MotionEvent e)
                {
                    // OnShowPress receives the original down event, so this check passes for
                    // presses reported by the detector.
                    if (e.Action == MotionEventActions.Down)
                    {
                        if (_action != null)
                            _action();
                    }
                }
            }

        }


        public class ButtonLongClicked : Java.Lang.Object, View.IOnLongClickListener
        {
            readonly Action _doLongClick;

            public ButtonLongClicked(Action doLongClick)
            {
                _doLongClick = doLongClick;
            }

            /// <summary>
            /// Returning true consumes the long press, so the view's normal click does not fire
            /// afterwards.
            /// </summary>
            public bool OnLongClick(View v)
            {
                _doLongClick();
                return true;
            }
        }

        /// <summary>
        /// Only OnAnimationEnd runs the action. Android also calls the end callback after cancel,
        /// so the action runs for cancelled animations too.
        /// </summary>
        public class EndAction : Java.Lang.Object, global::Android.Animation.Animator.IAnimatorListener
        {
            readonly Action _endAction;

            public EndAction(Action endAction) : base()
            {
                _endAction = endAction;
            }

            void global::Android.Animation.Animator.IAnimatorListener.OnAnimationCancel(global::Android.Animation.Animator animation)
            {
            }

            void global::Android.Animation.Animator.IAnimatorListener.OnAnimationEnd(global::Android.Animation.Animator animation)
            {
                _endAction();
            }

            void global::Android.Animation.Animator.IAnimatorListener.OnAnimationRepeat(global::Android.Animation.Animator animation)
            {
            }

            void global::Android.Animation.Animator.IAnimatorListener.OnAnimationStart(global::Android.Animation.Animator animation)
            {
            }
        }

        /// <summary>
        /// Forwards only scroll state changes; per-frame scroll positions are ignored.
        /// </summary>
        public class Scroll : Java.Lang.Object, AbsListView.IOnScrollListener
        {
            readonly Action<ScrollState> _onScrollStateChanged;
            public Scroll(Action<ScrollState> scrollState) : base()
            {
                _onScrollStateChanged = scrollState;
            }

            public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            {

            }

            public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
            {
                _onScrollStateChanged(scrollState);
            }
        }

        /// <summary>
        /// Android calls this on every global layout pass of the view tree until the listener is
        /// removed, so the action can run many times.
        /// </summary>
        public class GlobalLayoutChanged : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
        {
            readonly Action _onGlobalLayout;

            public GlobalLayoutChanged(Action onGlobalLayout) : base()
            {
                _onGlobalLayout = onGlobalLayout;
            }

            public void OnGlobalLayout()
            {
                _onGlobalLayout();
            }


        }

        public class CheckChange : Java.Lang.Object, CompoundButton.IOnCheckedChangeListener
        {
            readonly Action<bool> _change;

            public CheckChange(Action<bool> change) : base()
            {
                _change = change;
            }

            public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
            {
                _change(isChecked);
            }
        }

        /// <summary>
        /// On globa Android UI layout is changed event
        /// </summary>
        public class OnGlobalLayoutListener : Java.Lang.Object, View.IOnLayoutChangeListener
        {
            readonly Action<int, int> _callback;

            public OnGlobalLayoutListener(Action<int, int> callback)
            {
                _callback = callback;
            }

            public void OnLayoutChange(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
            {
                // The callback receives height first, then width. For left 0, top 100, right 720
                // and bottom 1380, it gets (1280, 720).
                _callback(bottom - top, right - left);
            }
        }

        /// <summary>
        /// Framework-menu counterpart of CollapseCompat. It runs the action on collapse and allows
        /// both expand and collapse by returning true.
        /// </summary>
        public class Collapse : Java.Lang.Object, IMenuItemOnActionExpandListener
        {
            readonly Action _action;

            public Collapse(Action action) : base()
            {
                _action = action;
            }

            public bool OnMenuItemActionCollapse(IMenuItem item)
            {
                _action.Invoke();
                return true;
            }

            public bool OnMenuItemActionExpand(IMenuItem item)
            {
                return true;
            }
        }

        public class MenuItemClick : Java.Lang.Object, IMenuItemOnMenuItemClickListener
        {
            readonly Action _action;

            public MenuItemClick(Action action)
            {
                _action = action;
            }

            /// <summary>
            /// Returning true marks the click as handled, so no further menu handling runs for it.
            /// </summary>
            public bool OnMenuItemClick(IMenuItem item)
            {
                _action.Invoke();
                return true;
            }
        }

        /// <summary>
        /// Support-library variant for use with MenuItemCompat; its behaviour matches Collapse.
        /// </summary>
        public class CollapseCompat : Java.Lang.Object, MenuItemCompat.IOnActionExpandListener
        {
            readonly Action _action;

            public CollapseCompat(Action action) : base()
            {
                _action = action;
            }

            public bool OnMenuItemActionCollapse(IMenuItem item)
            {
                _action.Invoke();
                return true;
            }

            public bool OnMenuItemActionExpand(IMenuItem item)
            {
                return true;
            }
        }

        /// <summary>
        /// Wraps an action as a Java IRunnable, for APIs such as Handler.Post or View.Post that
        /// take one.
        /// </summary>
        public class Runnable : Java.Lang.Object, IRunnable
        {
            readonly Action _action;

            public Runnable(Action action)
            {
                _action = action;
            }

            public void Run()
            {
                _action();
            }
        }

        public class OnPreDrawListener : Java.Lang.Object, ViewTreeObserver.IOnPreDrawListener
        {
            readonly Action _action;

            public OnPreDrawListener(Action action)
            {
                _action = action;
            }

            /// <summary>
            /// Returning true lets the current frame draw. The action runs before every draw until
            /// the listener is removed from the ViewTreeObserver.
            /// </summary>
            public bool OnPreDraw()
            {
                _action();
                return true;
            }
        }

        /// <summary>
        /// Hides the floating action button or menu when the first visible row index grows, as the
        /// user scrolls further down the list, and shows it again when the index shrinks. Each
        /// constructor sets only one of the two targets, and the null-conditional calls skip the
        /// other.
        /// </summary>
        public class FabOnListViewScrollListener : Java.Lang.Object, AbsListView.IOnScrollListener
        {
            readonly Com.Github.Clans.Fab.FloatingActionMenu _fabMenu;
            readonly Com.Github.Clans.Fab.FloatingActionButton _fab;
            readonly Action<ScrollState> _scrollStateChanged;
            /// <summary>
            /// Starts at 0 and holds the first visible index from the previous OnScroll call. For
            /// example, going from 3 to 5 hides the button and going from 5 to 4 shows it; an
            /// unchanged index does nothing.
            /// </summary>
            int _previousVisibleItem;

            public FabOnListViewScrollListener(Com.Github.Clans.Fab.FloatingActionButton fab, Action<ScrollState> scrollStateChanged = null)
            {
                _fab = fab;
                _scrollStateChanged = scrollStateChanged;
            }

            public FabOnListViewScrollListener(Com.Github.Clans.Fab.FloatingActionMenu fabMenu, Action<ScrollState> scrollStateChanged = null)
            {
                _fabMenu = fabMenu;
                _scrollStateChanged = scrollStateChanged;
            }

            public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            {
                if (firstVisibleItem > _previousVisibleItem)
                {
                    _fab?.Hide(true);
                    _fabMenu?.HideMenu(true);
                }
                else if (firstVisibleItem < _previousVisibleItem)
                {
                    _fab?.Show(true);
                    _fabMenu?.ShowMenu(true);
                }

                _previousVisibleItem = firstVisibleItem;
            }

            public void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState)
            {
                _scrollStateChanged?.Invoke(scrollState);
            }
        }

        /// <summary>
        /// Same hide and show rule as the list view version, driven by RecyclerView scroll
        /// callbacks.
        /// </summary>
        public class FabOnRecyclerViewScrollListener : RecyclerView.OnScrollListener
        {
            readonly Com.Github.Clans.Fab.FloatingActionMenu _fabMenu;
            readonly Com.Github.Clans.Fab.FloatingActionButton _fab;
            readonly Action<int> _scrollStateChanged;
            int _previousVisibleItem;

            public FabOnRecyclerViewScrollListener(Com.Github.Clans.Fab.FloatingActionButton fab, Action<int> scrollStateChanged = null)
            {
                _fab = fab;
                _scrollStateChanged = scrollStateChanged;
            }

            public FabOnRecyclerViewScrollListener(Com.Github.Clans.Fab.FloatingActionMenu fabMenu, Action<int> scrollStateChanged = null)
            {
                _fabMenu = fabMenu;
                _scrollStateChanged = scrollStateChanged;
            }

            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                // Requires a LinearLayoutManager, or a subclass such as GridLayoutManager; any
                // other layout manager makes the cast throw. An empty list reports -1, which is
                // below any earlier index and so shows the button.
                var firstVisibleItem = ((LinearLayoutManager)recyclerView.GetLayoutManager()).FindFirstVisibleItemPosition();

                if (firstVisibleItem > _previousVisibleItem)
                {
                    _fab?.Hide(true);
                    _fabMenu?.HideMenu(true);
                }
                else if (firstVisibleItem < _previousVisibleItem)
                {
                    _fab?.Show(true);
                    _fabMenu?.ShowMenu(true);
                }

                _previousVisibleItem = firstVisibleItem;
            }

            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                _scrollStateChanged?.Invoke(newState);
            }
        }

        /// <summary>
        /// Returns the delegate's result unchanged. Under the IInputFilter contract, null accepts
        /// the typed text as is, and any other sequence replaces the text between start and end.
        /// </summary>
        public class InputFilter : Java.Lang.Object, IInputFilter
        {
            Func<ICharSequence, int, int, ISpanned, int, int, ICharSequence> _doFilter;

            public InputFilter(Func<ICharSequence, int, int, ISpanned, int, int, ICharSequence> doFilter)
            {
                _doFilter = doFilter;
            }

            public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
            {
                return _doFilter(source, start, end, dest, dstart, dend);
            }
        }

        /// <summary>
        /// Forwards item clicks with position and row id.
        /// </summary>
        public class AdapterViewOnItemClickListener: Java.Lang.Object, AdapterView.IOnItemClickListener
        {
            Action<AdapterView, View, int, long> _onItemClick;

            public AdapterViewOnItemClickListener(Action<AdapterView, View, int, long> onItemClick)
            {
                _onItemClick = onItemClick;
            }

            public void OnItemClick(AdapterView parent, View view, int position, long id)
            {
                _onItemClick(parent, view, position, id);
            }
        }

        /// <summary>
        /// Both delegates are invoked without a null check, so both must be supplied.
        /// </summary>
        public class RecyclerViewOnScrollListener : RecyclerView.OnScrollListener
        {
            Action<RecyclerView, int> _onScrollStateChanged;
            Action<RecyclerView, int, int> _onScrolled;

            public RecyclerViewOnScrollListener(Action<RecyclerView, int> onScrollStateChanged, Action<RecyclerView, int, int> onScrolled)
            {
                _onScrollStateChanged = onScrollStateChanged;
                _onScrolled = onScrolled;
            }

            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                _onScrollStateChanged(recyclerView, newState);
            }

            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                _onScrolled(recyclerView, dx, dy);
            }
        }

        /// <summary>
        /// Called both when the view gains focus and when it loses it, with hasFocus telling which.
        /// </summary>
        public class OnFocusChangedListener: Java.Lang.Object, View.IOnFocusChangeListener
        {
            Action<View, bool> _onFocusChange;

            public OnFocusChangedListener(Action<View, bool> onFocusChange)
            {
                _onFocusChange = onFocusChange;
            }

            public void OnFocusChange(View v, bool hasFocus)
            {
                _onFocusChange(v, hasFocus);
            }
        }

        /// <summary>
        /// Forwards clicks on the span's text. For the click to reach it, the TextView needs a
        /// movement method such as LinkMovementMethod.
        /// </summary>
        public class ClickableSpanOnClick : ClickableSpan
        {
            Action<View> _onClick;
            public ClickableSpanOnClick(Action<View> onClick)
            {
                _onClick = onClick;
            }

            public override void OnClick(View view)
            {
                _onClick(view);
            }
        }

        /// <summary>
        /// Either delegate may be null; a missing one just makes that event a no-op. The slide
        /// offset and the state integer are passed through as BottomSheetBehavior reports them.
        /// </summary>
        public class BottomSheetCallback : BottomSheetBehavior.BottomSheetCallback
        {
            Action<View, float> _onSlide;
            Action<View, int> _onStateChanged;

            public BottomSheetCallback(Action<View, float> onSlide, Action<View, int> onStateChanged)
            {
                _onSlide = onSlide;
                _onStateChanged = onStateChanged;
            }

            public override void OnSlide(View bottomSheet, float slideOffset)
            {
                _onSlide?.Invoke(bottomSheet, slideOffset);
            }

            public override void OnStateChanged(View bottomSheet, int newState)
            {
                _onStateChanged?.Invoke(bottomSheet, newState);
            }
        }


    }
}
