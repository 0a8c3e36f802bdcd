/*
 * Bridges shared page code to Android by forwarding each call to the current Xamarin.Forms context
 * when that context is a PluginPageBootstrapper. The assembly attribute registers this class with
 * the Forms DependencyService. Finish and the two launch methods do nothing for any other context.
 */
using Android.App;
using Android.Content;
using Prilafen.Framework.Mobile;

[assembly: Xamarin.Forms.Dependency(typeof(Prilafen.Android.Common.PluginPageControls))]

namespace Prilafen.Android.Common
{
    public class PluginPageControls : Java.Lang.Object, IPluginPageControls
    {
        /// <summary>
        /// Recomputed on every access, so each call sees the activity Forms holds at that moment.
        /// </summary>
        private PluginPageBootstrapper Bootstrapper => Xamarin.Forms.Forms.Context as PluginPageBootstrapper;

        public void Finish()
        {
            if (Bootstrapper != null)
            {
                Bootstrapper.Finish();
            }
        }

        public void LaunchWebBrowser(string url)
        {
            if (Bootstrapper != null)
            {
                Intent intent = new Intent(Bootstrapper, typeof(WebBrowser));
                intent.PutExtra("URL", url);
                Bootstrapper.StartActivity(intent);
            }
        }

        public bool BackPressEnabled
        {
            get
            {
                return Bootstrapper.BackPressEnabled;
            }
            set
            {
                Bootstrapper.BackPressEnabled = value;
            }
        }

        public void LaunchPrivacyList()
        {
            if (Bootstrapper != null)
            {
                Intent intent = new Intent(Bootstrapper, typeof(PrivacyList));
                // The PrivacyList activity gets the bootstrapper's service Guid under the
                // ServiceId extra.
                intent.PutExtra("ServiceId", Bootstrapper.Service.Guid);
                Bootstrapper.StartActivity(intent);
            }
        }
    }
}
