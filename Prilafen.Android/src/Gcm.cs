using Android.App;
using Android.Content;
using Android.Gms.Gcm;
using System;
using System.Threading.Tasks;
using Prilafen.Framework;

namespace Prilafen.Android
{
	/// <summary>
	/// Registers the device with GCM and then with the push backend. The ID is kept in shared
	/// preferences together with the app version.
	/// </summary>
	public static class Gcm 
	{
		/// <summary>
		/// Your "GCM Sender ID" found in the Google API Console.
		/// https://code.google.com/apis/console/
		/// </summary>
		private const string GcmSenderId = "YOUR_GCM_SENDER_ID";

		/// <summary>
		/// Register with Google Cloud Messaging and then register with the Parse backend
		/// </summary>
		public static bool Register (Activity a)
		{
			// Check device for Play Services APK. 
			if (PrilafenApp.HasPlayServices (a)) {
				// Create our instance of the GcmClient:
				GoogleCloudMessaging.GetInstance (a);

				// Registers only when no ID is stored for the current app version.
				if (string.IsNullOrEmpty (GetRegistrationId (a))) {
					RegisterInBackground (a);
				}
				else {
					Utils.DebugPrint ("Registration Id has already been registered!");
				}
			}
			else {
				// false only when Play Services are missing. true is returned even while the
				// background registration is still running or if it later fails.
				return false;
			}
			return true;
		}

		// Get saved GCM registration ID.
		// Returns: registration ID, or empty string if there is no existing
		// registration ID.
		private static string GetRegistrationId (Activity a)
		{
			var prefs = GetGcmPreferences (a);
			var registrationId = prefs.GetString ("RegId", string.Empty);

			if (string.IsNullOrEmpty (registrationId)) {
				Utils.DebugPrint ("Registraion not found.");
				return string.Empty;
			} 

			// Int32.MinValue as the default means an ID stored without a version never matches.
			// Any version change forces registration again.
			var registeredVersion = prefs.GetInt ("RegIdPrilafenVersion", Int32.MinValue);
			var currentVersion = PrilafenApp.GetAppVersion (a.ApplicationContext);
			if (registeredVersion != currentVersion) {
				Utils.DebugPrint ("App version changed.");
				return string.Empty;
			}
			return registrationId;
		}

		// Stores the registration ID and the app versionCode in the application's
		// {@code SharedPreferences}.
		// a = activity
		// regIdparam: registration ID
		private static void StoreRegistrationId (Activity a, string regId)
		{
			var prefs = GetGcmPreferences (a);
			int appVersion = PrilafenApp.GetAppVersion (a);
			var editor = prefs.Edit ();
			editor.PutString ("RegId", regId);
			editor.PutInt ("RegIdPrilafenVersion", appVersion);
			editor.Commit ();
		}

		/// <summary>
		/// Registers the application with GCM servers asynchronously.
		/// Stores the registration ID and the app versionCode in the application's
		/// shared preferences.
		/// a = activity
		/// registrationIdparam: registration ID
		/// </summary>
		private static Task RegisterInBackground (Activity a)
		{
			// gcm.Register blocks on the network, so it runs on a worker task.
			var task = Task.Factory.StartNew (() => {
				try {
					string regId;

					var gcm = GoogleCloudMessaging.GetInstance (a.ApplicationContext);
					regId = gcm.Register (GcmSenderId);
					// The backend upload comes before storing the ID. If the upload throws,
					// nothing is stored and the next Register call tries again.
					RegisterNewParse (a, regId);

					StoreRegistrationId (a, regId);
						
				} catch (Exception ex) {
					// If there is an error, don't stop app execution, but break out
					Utils.DebugPrint ("Failed to send GCM RegId to backend: " + ex);
				}
					
			});

			return task;
		}

		private static void RegisterNewParse (Activity a, string registrationId)
		{
			Utils.DebugPrint ("Registering with new Parse backend.");
			using (var web = new WebClient ()) {
				web.AddHeader ("X-Parse-Application-Id", "YOUR_PARSE_APPLICATION_ID");
				web.AddHeader ("Content-Type", "application/json");
				web.UploadString (
					"http://push-backend.example/parse/installations", 
					"{ \"deviceType\": \"android\", \"pushType\": \"gcm\", \"deviceToken\": \"" + registrationId + "\", \"GCMSenderId\": \"" + GcmSenderId + "\", \"channels\": [ \"\" ] }");
			}
		}

		/// <summary>
		/// Gets the GCM preferences.
		/// </summary>
		/// <returns>The GCM preferences.</returns>
		/// <param name="a">The activity.</param>
		private static ISharedPreferences GetGcmPreferences (Activity a)
		{
			// The preferences file is named after the activity's type. Calling from a different
			// activity class finds no stored ID and registers again.
			return a.GetSharedPreferences (a.GetType ().Name, FileCreationMode.Private);
		}
	}
}
