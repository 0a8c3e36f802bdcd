using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Prilafen.Framework.Text.Android
{
	/// <summary>
	/// The MMS access points the user can pick from in the text settings: the carrier's, those the
	/// user added (kept in TextSettings.CustomApns), and three fixed entries at the end: the
	/// phone's own MMS (where the system sends it), no MMS, and adding an access point.
	/// </summary>
	public static class MmsApns
	{
		/// <summary>
		/// Mmsc of the entry that leaves MMS to the phone (TextMmsHelper.IsUsingSystemMms).
		/// </summary>
		public const string SystemMmsc = "system";

		public class MmsApn
		{
			public string Carrier { get; set; }

			public string Mmsc { get; set; }

			public string MmsProxy { get; set; }

			public int MmsPort { get; set; }

			/// <summary>
			/// The network a custom access point is for; null for any.
			/// </summary>
			public int? Mcc { get; set; }

			public int? Mnc { get; set; }

			/// <summary>
			/// Added by the user, who can edit or remove it.
			/// </summary>
			public bool CustomApn { get; set; }

			/// <summary>
			/// A custom access point's stored form, its entry in TextSettings.CustomApns.
			/// </summary>
			public string Data { get; set; }
		}

		public class SystemMmsApn : MmsApn
		{
		}

		public class NoMmsApn : MmsApn
		{
		}

		public class AddMmsApn : MmsApn
		{
		}

		/// <summary>
		/// The access points for the network mcc/mnc (none are looked up when they are unknown):
		/// the one in use first, then the carrier's, the custom ones and the fixed entries.
		/// </summary>
		public static IEnumerable<MmsApn> GetApns(TextSettings settings, Context context, int? mcc, int? mnc)
		{
			var apns = new List<MmsApn>();

			if (mcc.HasValue && mnc.HasValue)
				apns.AddRange(GetCarrierApns(context, mcc.Value, mnc.Value));

			// A custom access point made for another network is left out.
			if (settings != null && settings.CustomApns != null)
				apns.AddRange(settings.CustomApns.Where(x => x != null).Select(GetApnFromCustom)
					.Where(x => (x.Mcc == null || mcc == null || x.Mcc == mcc) && (x.Mnc == null || mnc == null || x.Mnc == mnc)));

			// The phone sends MMS itself from Android 5.0.
			if ((int)Build.VERSION.SdkInt >= 21)
				apns.Add(new SystemMmsApn { Carrier = context.Resources.GetString(Resource.String.text_settings_system_default_android), Mmsc = SystemMmsc });
			apns.Add(new NoMmsApn { Carrier = context.Resources.GetString(Resource.String.text_settings_no_apn) });
			apns.Add(new AddMmsApn { Carrier = context.Resources.GetString(Resource.String.text_settings_add_custom_apn) });

			// The settings screen takes the first entry as chosen: the access point saved, or no
			// MMS once that was chosen (a choice keeps the SIM serial with it). The phone's own entry
			// is known by its MMSC, as its name follows the phone's language.
			var inUse = settings == null ? null : settings.MmsEnabled
				? apns.FirstOrDefault(x => x.Mmsc == settings.Mmsc && (x is SystemMmsApn || x.Carrier == settings.Carrier))
				: settings.SimSerial != null ? apns.OfType<NoMmsApn>().First() : null;
			if (inUse != null)
			{
				apns.Remove(inUse);
				apns.Insert(0, inUse);
			}

			return apns;
		}

		/// <summary>
		/// The MMS access points the phone's carrier list has for the network; none when the list
		/// can't be read (newer systems keep it to themselves).
		/// </summary>
		private static List<MmsApn> GetCarrierApns(Context context, int mcc, int mnc)
		{
			var apns = new List<MmsApn>();

			try
			{
				// The network code came as a number, so its leading zeros are gone: it may have had
				// two digits or three ("310004").
				var cursor = context.ContentResolver.Query(global::Android.Net.Uri.Parse("content://telephony/carriers"),
					new[] { "name", "mmsc", "mmsproxy", "mmsport", "type" }, "numeric = ? OR numeric = ?",
					new[] { mcc.ToString("000") + mnc.ToString("00"), mcc.ToString("000") + mnc.ToString("000") }, null);
				if (cursor == null)
					return apns;

				try
				{
					if (cursor.MoveToFirst())
					{
						do
						{
							var type = cursor.GetString(cursor.GetColumnIndex("type"));
							var mmsc = cursor.GetString(cursor.GetColumnIndex("mmsc"));

							// Only access points that carry MMS (or every kind) and name an MMSC.
							if (string.IsNullOrWhiteSpace(mmsc) ||
							    !(string.IsNullOrWhiteSpace(type) || type.Split(',').Any(x => x.Trim() == "mms" || x.Trim() == "*")))
								continue;

							int port;
							int.TryParse(cursor.GetString(cursor.GetColumnIndex("mmsport")), out port);
							var proxy = cursor.GetString(cursor.GetColumnIndex("mmsproxy"));

							apns.Add(new MmsApn
							{
								Carrier = cursor.GetString(cursor.GetColumnIndex("name")),
								Mmsc = mmsc.Trim(),
								MmsProxy = string.IsNullOrWhiteSpace(proxy) ? null : proxy.Trim(),
								MmsPort = port
							});
						} while (cursor.MoveToNext());
					}
				}
				finally
				{
					cursor.Close();
				}
			}
			catch (Exception e)
			{
				Utils.DebugPrint("Can't read the carrier's access points: " + e);
			}

			return apns;
		}

		/// <summary>
		/// A custom access point from its stored form: name, MMSC, proxy, port, MCC and MNC, one a
		/// line.
		/// </summary>
		public static MmsApn GetApnFromCustom(string custom)
		{
			var lines = (custom ?? string.Empty).Split('\n');
			Func<int, string> line = i => i < lines.Length && !string.IsNullOrWhiteSpace(lines[i]) ? lines[i].Trim() : null;

			Func<int, int?> number = i =>
			{
				int value;
				return int.TryParse(line(i), out value) ? value : (int?)null;
			};

			return new MmsApn
			{
				Carrier = line(0),
				Mmsc = line(1),
				MmsProxy = line(2),
				MmsPort = number(3) ?? 0,
				Mcc = number(4),
				Mnc = number(5),
				CustomApn = true,
				Data = custom
			};
		}

		public static string GetCustomFromApn(MmsApn apn)
		{
			return string.Join("\n", apn.Carrier ?? string.Empty, apn.Mmsc ?? string.Empty, apn.MmsProxy ?? string.Empty,
				apn.MmsPort.ToString(), apn.Mcc.HasValue ? apn.Mcc.ToString() : string.Empty, apn.Mnc.HasValue ? apn.Mnc.ToString() : string.Empty);
		}
	}
}
