/*
 * Checks storage permission and explains denied runtime permissions to the user.
 * OpenPermissionRationale maps a Permission value to a message resource and shows a non-cancelable
 * dialog. The dialog's settings button calls OpenApplicationDetailsSettings, which opens this
 * app's system details page, where permissions can be granted by hand.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Support.V4.Content;

namespace Prilafen.Android.Common
{
    public static class Permissions
    {
        public static bool HasStoragePermission(Context context)
        {
            // Both write and read external storage must be granted; if either is missing, the
            // result is false.
            return ContextCompat.CheckSelfPermission(context, global::Android.Manifest.Permission.WriteExternalStorage) == global::Android.Content.PM.Permission.Granted
                && ContextCompat.CheckSelfPermission(context, global::Android.Manifest.Permission.ReadExternalStorage) == global::Android.Content.PM.Permission.Granted;
        }

        public static void OpenPermissionRationale(Activity activity, Permission permission)
        {
            // -1 marks that no message matched. Values outside the enum's named members keep it
            // and return before any dialog is built.
            var messageResourceId = -1;
            switch (permission)
            {
                // Aliases share underlying values, so VoiceRecording lands here, while ReadContact
                // and PhoneBook land in the Contacts case.
                case Permission.Microphone:
                    messageResourceId = Resource.String.permissions_rationale_message_microphone;
                    break;

                case Permission.Camera:
                    messageResourceId = Resource.String.permissions_rationale_message_camera;
                    break;

                case Permission.Contacts:
                    messageResourceId = Resource.String.permissions_rationale_message_contacts;
                    break;

                case Permission.Location:
                    messageResourceId = Resource.String.permissions_rationale_message_location;
                    break;

                case Permission.Telephone:
                    messageResourceId = Resource.String.permissions_rationale_message_telephone;
                    break;
            }

            if (messageResourceId == -1)
            {
                return;
            }

            var alertDialog = new AlertDialog.Builder(activity);
            alertDialog.SetMessage(messageResourceId);
            alertDialog.SetPositiveButton(Resource.String.permissions_rationale_message_button_settings, delegate
            {
                OpenApplicationDetailsSettings(activity);
            });
            alertDialog.SetNegativeButton(Resource.String.prilafen_close, delegate { });
            // Back presses and outside taps can't dismiss it, so the user must choose either
            // settings or close.
            alertDialog.SetCancelable(false);
            alertDialog.Show();
        }

        public static void OpenApplicationDetailsSettings(Activity activity)
        {
            // A package URI carrying this app's package name points the details screen at this
            // app, and NewTask lets it start as its own task.
            var intent = new Intent("android.settings.APPLICATION_DETAILS_SETTINGS",
                global::Android.Net.Uri.FromParts("package", activity.PackageName, null));
            intent.AddFlags(ActivityFlags.NewTask);
            activity.StartActivity(intent);
        }

        public enum Permission
        {
            Microphone,
            Camera,
            Contacts,
            Location,
            Telephone,
            VoiceRecording = Microphone,
            ReadContact = Contacts,
            PhoneBook = Contacts,
            CallPhone = Telephone
        }
    }
}
