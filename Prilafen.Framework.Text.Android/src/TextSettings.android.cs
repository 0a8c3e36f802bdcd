/*
 * Serializable settings holders that extend PrilafenSettings and PrilafenMutableSettings; they
 * only carry values, with no validation or initial values beyond the language defaults (false, 0,
 * null).
 */
using System;

namespace Prilafen.Framework.Text.Android
{
	[Serializable]
	public class TextSettings : PrilafenSettings
	{
		public bool RoamingMms
		{
			get;
			set;
		}

		public bool MmsEnabled
		{
			get;
			set;
		}

		public string Carrier
		{
			get;
			set;
		}

		public string Mmsc
		{
			get;
			set;
		}

		public string MmsProxy
		{
			get;
			set;
		}

		public int MmsPort
		{
			get;
			set;
		}

		public string SimSerial
		{
			get;
			set;
		}

		public bool SmsDelivery
		{
			get;
			set;
		}

		public bool ConvertToMms
		{
			get;
			set;
		}

		/// <summary>
		/// Null until it is set, since it has no initializer.
		/// </summary>
		public string[] CustomApns
		{
			get;
			set;
		}

		public bool DisableWifi
		{
			get;
			set;
		}

		public bool ManualMmsDownload
		{
			get;
			set;
		}
	}

	[Serializable]
	public class TextMutableSettings : PrilafenMutableSettings
	{
		/// <summary>
		/// A plain field with no initializer, so it starts as false.
		/// </summary>
		public bool FirstStart;
	}
}
