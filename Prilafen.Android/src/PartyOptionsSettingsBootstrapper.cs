using Android.App;
using Android.Content;
using Android.OS;
using Prilafen.Framework;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
    /// <summary>
    /// Hosts the Forms page PartyOptionsSettingsContentPage for one party. The page reports back
    /// through IPartyOptionsSettingsControls (PartyOptionsSettingsPageControls), which finds this
    /// activity as the Forms context and sets its result.
    /// </summary>
    [Activity(Theme = "@style/Prilafen.XamarinFormsBootstrapper", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    public class PartyOptionsSettingsBootstrapper : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        private class PartyOptionsSettingsPage : Xamarin.Forms.Application
        {
            public PartyOptionsSettingsPage(Service service, BubbleGroup group)
            {
                MainPage = new Xamarin.Forms.NavigationPage(new PartyOptionsSettingsContentPage(service, group));
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The toolbar and tab layouts must be set before base.OnCreate, which inflates them.
            ToolbarResource = Resource.Layout.toolbar;
            TabLayoutResource = Resource.Layout.tabs;

            base.OnCreate(savedInstanceState);

            // Started without extras there is no party to show, so the screen closes.
            if (Intent.Extras == null)
            {
                Finish();
                return;
            }

            var service = ServiceManager.Get<Service>(Intent.GetStringExtra("ServiceId"));
            var group = BubbleGroupManager.Find(Intent.GetStringExtra("BubbleGroupId"));
            Intent.RemoveExtra("ServiceId");
            Intent.RemoveExtra("BubbleGroupId");

            // The page casts the service to IPartyOptionsSettings, so any other service closes
            // the screen before Forms is set up.
            if (service == null || group == null || !(service is IPartyOptionsSettings))
            {
                Finish();
                return;
            }

            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            // The page finds its host controls through the DependencyService; one shared instance
            // keeps the reload and exit flags until Finish hands them over.
            Xamarin.Forms.DependencyService.Register<IPartyOptionsSettingsControls, PartyOptionsSettingsPageControls>();
            LoadApplication(new PartyOptionsSettingsPage(service, group));
        }
    }
}
