using System;
using Android.Content;
using Android.Widget;

namespace Prilafen.Android
{
    public partial class MediaIntentManager
    {
        /// <summary>
        /// Runs once the services have started: hands the shared media, text or SMS thread of the
        /// intent on to the main screen, then closes this pass-through activity.
        /// </summary>
        private void Perform()
        {
            if (_initializingDialog != null)
                _initializingDialog.Cancel();

            if (!Common.AndroidPlatform.Initialized)
            {
                Toast.MakeText(this, Resource.String.ErrorCantLoadPrilafen, ToastLength.Long).Show();
                Finish();
                return;
            }

            if (Intent == null || Intent.Action == null)
            {
                Finish();
                return;
            }

            var done = new Action(Finish);

            switch (Intent.Action)
            {
                case global::Android.Content.Intent.ActionSend:
                    ActionSend(done);
                    break;
                case global::Android.Content.Intent.ActionSendMultiple:
                    ActionSendMultiple(done);
                    break;
                case global::Android.Content.Intent.ActionView:
                    // A view of an SMS thread (vnd.android-dir/mms-sms) opens that thread when the
                    // text service knows it; otherwise any sms_body is forwarded like a share.
                    if (Intent.Data != null && DoTextThreadIntentIfPossible())
                        return;
                    ActionView(done);
                    break;
                default:
                    Finish();
                    break;
            }
        }
    }
}
