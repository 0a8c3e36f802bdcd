/*
 * Preference category header that draws its title in red.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Preferences;
using Android.Util;
using Android.Widget;

namespace Prilafen.Android.Common
{
    public class RedPreferenceCategory : PreferenceCategory
    {
        public RedPreferenceCategory(Context context) : base(context)
        {
        }

        public RedPreferenceCategory(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RedPreferenceCategory(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public override void OnBindViewHolder(PreferenceViewHolder holder)
        {
            // Base binding runs first so the title view already holds its text. The color is then
            // set on every bind, because view holders can be reused for other preferences.
            base.OnBindViewHolder(holder);
            var titleView = (TextView)holder.FindViewById(global::Android.Resource.Id.Title); // android.R.id.title
            titleView.SetTextColor(Color.Red);
        }
    }
}
