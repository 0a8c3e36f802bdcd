using System;
using Android.Content;
using Android.Text.Format;
using Prilafen.Framework;
using Java.Lang;
using Java.Util;
using DateFormat = Java.Text.DateFormat;

namespace Prilafen.Android
{
	public class TimeFormatter : ITimeFormatter
	{
		DateFormat _longDateFormat;
		DateFormat _DateFormat;
		DateFormat _TimeFormat;
		readonly Context _context;

		/// <summary>
		/// Each Android format is created once and cached, and follows the device locale and 12/24
		/// hour setting.
		/// </summary>
		DateFormat LongDateFormat
		{
			get
			{
				if (_longDateFormat == null)
				{
					_longDateFormat = global::Android.Text.Format.DateFormat.GetLongDateFormat(_context);
				}
				return _longDateFormat;
			}
		}

		DateFormat DateFormat
		{
			get
			{
				if (_DateFormat == null)
				{
					_DateFormat = global::Android.Text.Format.DateFormat.GetDateFormat(_context);
				}
				return _DateFormat;
			}
		}

		DateFormat TimeFormat
		{
			get
			{
				if (_TimeFormat == null)
				{
					_TimeFormat = global::Android.Text.Format.DateFormat.GetTimeFormat(_context);
				}
				return _TimeFormat;
			}
		}

		public TimeFormatter(Context c)
		{
			_context = c;
		}



		public string GetDayDisplayTime(long unixTime)
		{
			// Unix seconds are turned into the milliseconds Java Date expects, e.g. 1500000000
			// becomes 1500000000000.
			return LongDateFormat.Format(new Date(unixTime * 1000));
		}

		public string GetAbsoluteDisplayTime(long unixTime)
		{
			return DateFormat.Format(new Date(unixTime * 1000)) + " " +
				   TimeFormat.Format(new Date(unixTime * 1000));
		}

		string GetTimeDisplayTime(long unixTime)
		{
			return TimeFormat.Format(new Java.Util.Date(unixTime * 1000));
		}

		public static string UnixToWeekTime(Context context, long unixTime)
		{
			var dtDateTime = global::Prilafen.Framework.Time.Epoch;
			dtDateTime = dtDateTime.AddSeconds(Convert.ToDouble(unixTime));
			DateTime lastSeenTime = dtDateTime.ToLocalTime();

			if (DateTime.Today == lastSeenTime.Date)
			{
				return global::Android.Text.Format.DateFormat.GetTimeFormat(context).Format(new Date(unixTime * 1000));
			}

			return lastSeenTime.ToString("MMM dd") + ", " + global::Android.Text.Format.DateFormat.GetTimeFormat(context).Format(new Date(unixTime * 1000));
		}

		/// <summary>
		/// Returns a string giving details on the last time this person was seen on messenger.
		/// The final string depends on whether it was yesterday, today, or some other time
		/// </summary>
		public string GetLastSeenDisplayTime(long unixTime)
		{
			var dtDateTime = global::Prilafen.Framework.Time.Epoch;
			dtDateTime = dtDateTime.AddSeconds(Convert.ToDouble(unixTime));
			DateTime lastSeenTime = dtDateTime.ToLocalTime();

			// Compares local calendar days, not 24 hour spans, so 23:59 yesterday counts as
			// yesterday even a minute later.
			bool yesterday = (DateTime.Today - lastSeenTime.Date) == TimeSpan.FromDays(1);
			bool today = DateTime.Today == lastSeenTime.Date;

			if (yesterday)
			{
				return _context.Resources.GetString(Resource.String.last_seen_yesterday) + " " + GetTimeDisplayTime(unixTime);
			}
			else if (today)
			{
				return _context.Resources.GetString(Resource.String.last_seen_today) + " " + GetTimeDisplayTime(unixTime);
			}

			return _context.Resources.GetString(Resource.String.last_seen_other) + " " + GetAbsoluteDisplayTime(unixTime);
		}

		public static string GetRelativeLastSeen(long unixTime)
		{
			// Zero means no time is known and gives an empty string.
			if (unixTime == 0)
				return string.Empty;

			long now = JavaSystem.CurrentTimeMillis() / 1000;
			long diff = now - unixTime;
			// A time in the future, from clock skew, shows as "0s".
			if (diff < 0)
				return "0s";

			if (now - unixTime < 3600)
			{
				var minuteDiff = (int)(diff / 60);
				return (minuteDiff == 0) ? diff + "s" : minuteDiff + "m";
			}

			// Hours round down, and up to 24 whole hours show as hours, e.g. 90000 seconds is
			// "25h"... that is 25 > 24, so it shows "1d".
			long hourDiff = diff / 3600;
			if (hourDiff <= 24)
			{
				return hourDiff + "h";
			}

			// 730.484 hours is about one average month and 8765.81 hours about one average year,
			// e.g. 2000 hours gives "2M".
			if (hourDiff <= 730.484)
			{
				return (hourDiff / 24) + "d";
			}

			if (hourDiff < 8765.81) // Months
			{
				return (int)(hourDiff / 730.484) + "M";
			}
			return (int)(hourDiff / 8765.81) + "y"; // Years
		}

		public string GetBubbleDisplayTime(long unixTime, bool lowercase = false, bool absoluteTime = false)
		{

			long now = JavaSystem.CurrentTimeMillis() / 1000;
			// Anything under a minute old, or in the future, shows the localized "now" text.
			if (now - unixTime < 60)
			{
				var text = _context.GetString(Resource.String.NOW);
				return lowercase ? text.ToLower() : text;
			}

			// Within the hour, minutes are shown only when absolute times are not asked for.
			if (absoluteTime == false && now - unixTime < 3600)
			{
				return (int)((now - unixTime) / 60) + "m";
			}

			var dtDateTime = global::Prilafen.Framework.Time.Epoch;
			dtDateTime = dtDateTime.AddSeconds(Convert.ToDouble(unixTime));
			DateTime lastSeenTime = dtDateTime.ToLocalTime();

			if (DateTime.Today == lastSeenTime.Date)
			{
				// Today

				return GetTimeDisplayTime(unixTime);

			}

			string w = "";
			// Older than 365 days includes the year; older than 7 days shows month and day;
			// otherwise just the weekday.
			if (now - unixTime > 31536000) // Year
			{
				w += lastSeenTime.ToString("MM/dd/yy");
				w += ",";
			}
			else if (now - unixTime > 604800) // Week
			{
				w += lastSeenTime.ToString("MMM dd");
				w += ",";
			}
			else // Short string
			{
				w += lastSeenTime.ToString("ddd");
			}

			w = w + " " + GetTimeDisplayTime(unixTime);

			return w;

		}
	}
}
