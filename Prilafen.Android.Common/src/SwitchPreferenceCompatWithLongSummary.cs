/*
 * A switch preference whose summary text can wrap to any number of lines, because the summary
 * TextView's line limit is lifted each time the row is bound.
 */
using Android.Content;
using Android.Util;
using Android.Support.V7.Widget;
using Android.Widget;
using Android.Support.V7.Preferences;

namespace Prilafen.Android.Common
{
	public class SwitchPreferenceCompatWithLongSummary : SwitchPreferenceCompat
	{
		public SwitchPreferenceCompatWithLongSummary(Context context) : base(context)
		{
		}

		public SwitchPreferenceCompatWithLongSummary(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public SwitchPreferenceCompatWithLongSummary(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}

		public override void OnBindViewHolder(PreferenceViewHolder holder)
		{
			base.OnBindViewHolder(holder);
			// This runs after the base bind so it replaces any limit set there; it throws if the
			// row layout has no summary view.
			holder.ItemView.FindViewById<TextView>(global::Android.Resource.Id.Summary).SetMaxLines(int.MaxValue);
		}
	}
}
