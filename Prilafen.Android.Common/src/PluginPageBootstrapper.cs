/*
 * Activity that hosts a Xamarin.Forms page chosen at run time from Intent extras: a type's full
 * name, a service id and an onboarding flag. OnCreate resolves the service through ServiceManager
 * and finds the type by searching every loaded assembly. It finishes at once if the extras, the
 * service or the type are missing. Otherwise it creates the page, builds its Forms page with
 * Fetch(Service) and loads it as the application's main page. In onboarding mode a Cancel button
 * is injected under the Forms renderer, and the back key opens the setup-cancel dialog instead of
 * leaving.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.OS;

using Prilafen.Framework;
using Prilafen.Framework.Mobile;
using Prilafen.Framework.Bots;

using Xamarin.Forms.Platform.Android;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// Orientation and screen-size changes are declared as handled, so rotation does not recreate
    /// the activity and rerun OnCreate, whose extras are removed once read.
    /// </summary>
    [Activity(Theme = "@style/Prilafen.XamarinFormsBootstrapper", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    public class PluginPageBootstrapper : FormsAppCompatActivity
    {
        /// <summary>
        /// When false, the back key is ignored outside onboarding; during onboarding the cancel
        /// dialog is shown regardless.
        /// </summary>
        public bool BackPressEnabled = true;

        public Prilafen.Framework.Service Service { get; private set; }
        private bool _onboarding;

        /// <summary>
        /// Invoked with (requestCode, resultCode, data) before the base handling of each activity
        /// result.
        /// </summary>
        public EventHandler<Tuple<int, Result, Intent>> ActivityResultHandlers;

        protected override void OnCreate(Bundle bundle)
        {
            // The toolbar and tab layouts are assigned before base.OnCreate so they are in place
            // when the Forms activity is set up.
            ToolbarResource = Resource.Layout.PluginPageToolbar;
            TabLayoutResource = Resource.Layout.PluginPageTabs;

            base.OnCreate(bundle);

            if (Intent.Extras == null)
            {
                Finish();
                return;
            }

            // Each extra is removed from the Intent right after it is read.
            string pluginPage = Intent.Extras.GetString("PluginPage");
            Intent.RemoveExtra("PluginPage");

            string serviceId = Intent.Extras.GetString("ServiceId");
            Intent.RemoveExtra("ServiceId");

            Service = ServiceManager.Get<Prilafen.Framework.Service>(serviceId);
            if (Service == null)
            {
                Finish();
                return;
            }

            _onboarding = Intent.GetBooleanExtra("Onboarding", false);
            Intent.RemoveExtra("Onboarding");

            Type pluginPageType = null;
            // The first type, in any loaded assembly, whose FullName equals the extra is used;
            // assembly order decides between duplicates.
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = Utils.GetAllTypes(asm).FirstOrDefault(x => x.FullName == pluginPage);
                if (t != null)
                {
                    pluginPageType = t;
                    break;
                }
            }
            if (pluginPageType == null)
            {
                Finish();
                return;
            }

            // Forms is initialised before the page instance is created and loaded.
            Xamarin.Forms.Forms.Init(this, bundle);

            // The type needs a public parameterless constructor and must implement IPluginPage.
            var page = Activator.CreateInstance(pluginPageType) as IPluginPage;

            LoadApplication(new PageApplication(page.Fetch(Service)));

            // The standard content view is the root from which the Forms renderer is searched for.
            var v = FindViewById<ViewGroup>(global::Android.Resource.Id.Content);

            if (_onboarding)
                InjectCancelButton(v);
        }

        /// <summary>
        /// Depth-first search for the ViewGroup whose Java class name ends in PlatformRenderer.
        /// When found, its parent RelativeLayout gets a bottom-aligned LinearLayout holding a
        /// full-width Cancel button, and the renderer is placed Above that layout so the page does
        /// not draw under the button. A match stops the descent in that branch only; sibling
        /// branches are still searched.
        /// </summary>
        void InjectCancelButton(ViewGroup v)
        {
            if (v.Class.Name.EndsWith("PlatformRenderer"))
            {
                var template = v;
                var layout = v.Parent.JavaCast<RelativeLayout>();

                var btnLayout = new LinearLayout(this);
                // Fixed id that the renderer's Above rule refers to.
                const int BTN_LAYOUT_ID = 1972;
                btnLayout.Id = BTN_LAYOUT_ID;
                var paramsLayout = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.WrapContent);
                paramsLayout.AddRule(LayoutRules.AlignParentBottom);
                btnLayout.LayoutParameters = paramsLayout;

                var btn = new Button(this);
                btn.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                btn.SetText(Resource.String.prilafen_cancel);
                btn.SetTextColor(global::Android.Graphics.Color.White);
                btn.SetBackgroundResource(Resource.Drawable.RedButton);
                btn.Click += (sender, e) =>
                {
                    // Here again we pass the activity as we aren't sure if we'll cancel setup with the service's bootstrapper or from this page (which will always be)
                    PrilafenState.Onboarding.BuildSetupCancelDialog(Service, this).Show();
                };
                btnLayout.AddView(btn);
                layout.AddView(btnLayout);
                // The Above rule is added to the renderer's existing params object.
                paramsLayout = (RelativeLayout.LayoutParams)template.LayoutParameters;
                paramsLayout.AddRule(LayoutRules.Above, BTN_LAYOUT_ID);
                return;
            }
            else
            {
                var n = v.ChildCount;
                for (int i = 0; i < n; i++)
                {
                    var nv = v.GetChildAt(i);
                    if (nv is ViewGroup)
                        InjectCancelButton((ViewGroup)nv);
                }
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (ActivityResultHandlers != null)
                ActivityResultHandlers.Invoke(this, Tuple.Create(requestCode, resultCode, data));

            base.OnActivityResult(requestCode, resultCode, data);
        }

        public override void OnBackPressed()
        {
            // During onboarding the back key always asks to cancel setup, whatever
            // BackPressEnabled says.
            if (_onboarding)
            {
                PrilafenState.Onboarding.BuildSetupCancelDialog(Service, this).Show();
                return;
            }

            if (!BackPressEnabled)
                return;

            base.OnBackPressed();
        }

        /// <summary>
        /// Minimal Forms application whose only job is to make the fetched page its MainPage.
        /// </summary>
        class PageApplication : Xamarin.Forms.Application
        {
            public PageApplication(Xamarin.Forms.Page page)
            {
                MainPage = page;
            }
        };
    }
}
