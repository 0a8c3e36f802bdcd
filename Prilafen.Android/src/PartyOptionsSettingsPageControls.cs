/*
 * Collects reload and exit flags from the settings page. Finish returns them as "ReloadRequired"
 * and "ExitPartyOptions" extras in an Ok result and closes the hosting activity, found as
 * Forms.Context.
 */
using Android.App;
using Android.Content;
using Xamarin.Forms;

namespace Prilafen.Android
{
    public class PartyOptionsSettingsPageControls : Java.Lang.Object, IPartyOptionsSettingsControls
    {
        bool _reloadRequired;
        bool _exitPartyOptions;

        PartyOptionsSettingsBootstrapper Bootstrapper
        {
            get
            {
                return Xamarin.Forms.Forms.Context as PartyOptionsSettingsBootstrapper;
            }
        }

        public void Finish()
        {
            var intent = new Intent();
            intent.PutExtra("ReloadRequired", _reloadRequired);
            intent.PutExtra("ExitPartyOptions", _exitPartyOptions);

            // Reset before finishing, so a later Finish on this instance starts with both flags
            // false.
            _reloadRequired = false;
            _exitPartyOptions = false;

            Bootstrapper.SetResult(Result.Ok, intent);
            Bootstrapper.Finish();
        }

        public void SetExitPartyOptions()
        {
            _exitPartyOptions = true;
        }

        public void SetReloadRequired()
        {
            _reloadRequired = true;
        }
    }
}
