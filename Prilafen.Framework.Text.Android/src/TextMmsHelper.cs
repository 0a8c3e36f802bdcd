/*
 * Helpers for texting on Android: turning Wi-Fi off and back on, reading a stored MMS's addresses
 * and part contents from the system content provider, and checking the API level and the MMSC
 * setting. The one piece of state, _wifiTurnedOffByMms, records whether ChangeWifiState last
 * turned Wi-Fi off, so a later call with true turns it back on only in that case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Android.Content;
using Android.Database;
using Android.Net;
using Android.Net.Wifi;
using Android.OS;
using Java.Lang;
using Boolean = System.Boolean;
using Uri = Android.Net.Uri;

namespace Prilafen.Framework.Text.Android
{
	internal static class TextMmsHelper
	{
		private static bool _wifiTurnedOffByMms;

		public static void ChangeWifiState(Context c, Boolean enabled)
		{
			var manager = c.GetSystemService(Context.WifiService) as WifiManager;

			if (manager == null)
				return;

			// Enabling Wi-Fi that is already on does nothing (the user may have turned it on again).
			if (manager.IsWifiEnabled && enabled)
			{
				_wifiTurnedOffByMms = false;
				return;
			}

			// Wi-Fi that is off stays off, unless MMS itself turned it off for a pass and asks for it
			// on again: Wi-Fi the user had off stays off afterwards.
			if (!manager.IsWifiEnabled && (!enabled || !_wifiTurnedOffByMms))
				return;

			Utils.DebugPrint("Text: Changing Wifi status: " + enabled);
			manager.SetWifiEnabled(enabled);
			// Turning Wi-Fi off sets the flag and turning it on clears it; after turning it off,
			// the call blocks four seconds before returning.
			_wifiTurnedOffByMms = !enabled;
			if (!enabled)
				Utils.Delay(4000).Wait();
		}

		/// <summary>
		/// Lists the addresses of MMS id from its addr table, each paired with true when its type
		/// column equals 0x89. Null addresses and insert-address-token entries are skipped; a
		/// continue inside the do-while still reaches MoveToNext.
		/// </summary>
		public static List<Tuple<string, bool>> GetAddresses(Context c, long id)
		{
			var msgId = "msg_id=" + id;
			var uri = Uri.Parse("content://mms/" + id + "/addr");
			var cursor = c.ContentResolver.Query(uri, null, msgId, null, null);
			var l = new List<Tuple<string, bool>>();
			if (cursor.MoveToFirst())
			{
				var addrIndex = cursor.GetColumnIndex("address");
				var typeIndex = cursor.GetColumnIndex("type");
				do
				{
					var b = cursor.GetInt(typeIndex) == 0x89;
					var e = cursor.GetString(addrIndex);

					if (e == null || e == "insert-address-token")
						continue;

					l.Add(Tuple.Create(e, b));
				} while (cursor.MoveToNext());
			}

			try
			{
				cursor.Close();
			}
			catch
			{
				Utils.DebugPrint("GetAddresses cursor failed to close.");
			}

			return l;
		}

		/// <summary>
		/// Decodes the part as UTF-8 whatever charset it was stored in; returns null when the part
		/// can't be read.
		/// </summary>
		public static string GetMmsText(Context c, long partId)
		{
			var bytes = GetMmsBytes(c, partId);
			return bytes == null ? null : Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Any failure opening or copying the part returns null instead of throwing.
		/// </summary>
		public static byte[] GetMmsBytes(Context c, long partId)
		{
			try
			{
				var partURI = Uri.Parse("content://mms/part/" + partId);
				using (var inputStream = new MemoryStream())
				{
					using (var outputStream = c.ContentResolver.OpenInputStream(partURI))
						outputStream.CopyTo(inputStream);

					return inputStream.ToArray();
				}
			}
			catch
			{
				return null;
			}
		}

		public static bool HasDefaultSmsSystem()
		{
			// API level 19 and up have a default SMS app; SmsReceiver uses this to ignore
			// SMS_RECEIVED there.
			return (int)Build.VERSION.SdkInt >= 19;
		}

		public static bool IsUsingSystemMms(TextSettings settings)
		{
			return settings.Mmsc == "system";
		}
	}
}
