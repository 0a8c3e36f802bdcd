/*
 * Declares three parameterless void operations for party options settings controls.
 */
namespace Prilafen.Android
{
    public interface IPartyOptionsSettingsControls
    {
        void SetExitPartyOptions();
        void SetReloadRequired();
        void Finish();
    }
}
