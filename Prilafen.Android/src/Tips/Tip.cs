/*
 * Base for dismissible tips shown in a shared tip view. DisplayIfNeeded awaits the subclass's
 * Needs and fills in the title, message and optional action. It wires the hide control to fade the
 * view out and then await Finished, and otherwise hides the view. Subclasses store their dismissed
 * state as files under GetFolderLocation.
 */
using System.IO;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using Prilafen.Android.Common;
using Prilafen.Framework;

namespace Prilafen.Android.Tips
{
    public abstract class Tip
    {
        public abstract Task<bool> Needs();

        public abstract Task Finished();
               
        public abstract string GetTitle();

        public abstract string GetMessage();

        /// <summary>
        /// Being async void, it returns to the caller at the first await, so the view keeps its
        /// prior visibility until Needs completes.
        /// </summary>
        public static async void DisplayIfNeeded(Tip tip, View view)
        {
            if (await tip.Needs())
            {
                TextView titleTextView = view.FindViewById<TextView>(Resource.Id.TipMessageTitleTextView);
                TextView messageTextView = view.FindViewById<TextView>(Resource.Id.TipMessageTextView);
                View hideImageView = view.FindViewById<View>(Resource.Id.TipMessageHideImageView);
                View actionLayout = view.FindViewById(Resource.Id.TipMessageActionLayout);
                TextView actionTextView = (TextView)view.FindViewById(Resource.Id.TipMessageActionTextView);

                titleTextView.Text = tip.GetTitle();
                messageTextView.Text = tip.GetMessage();

                // The action views are optional in the layout; when present, the text comes from
                // GetActionTitle, which is null unless a subclass overrides it.
                if (actionTextView != null)
                {
                    actionTextView.Text = tip.GetActionTitle();
                }

                if (actionLayout != null)
                {
                    actionLayout.SetOnClickListener(new AndroidUtils.ButtonClicked(async () =>
                    {
                        tip.ActionClicked();
                    }));
                }

                hideImageView.SetOnClickListener(new AndroidUtils.ButtonClicked(async () =>
                {
                    AlphaAnimation animation = new AlphaAnimation(1.0f, 0.0f) {Duration = 300, Interpolator = new DecelerateInterpolator()};
                    view.StartAnimation(animation);
                    // Finished is awaited only after hiding, so the view disappears before the
                    // dismissal is written.
                    view.Visibility = ViewStates.Gone;
					await tip.Finished();
                }));

                view.Visibility = ViewStates.Visible;
                Animate(view);
            }
            else
            {
                view.Visibility = ViewStates.Gone;
            }
        }

        public static void Animate(View view)
        {
			// A hidden view is not animated; a visible one drops in from 100 pixels above with a
			// bounce over one second.
			if (view.Visibility == ViewStates.Gone)
			{
				return;
			}

            TranslateAnimation animation = new TranslateAnimation(0.0f, 0.0f, -100, 0.0f) {Duration = 1000, Interpolator = new BounceInterpolator()};
            view.StartAnimation(animation);
        }

        protected static string GetFolderLocation()
        {
            // Creates the tips folder under the settings path on first use, so subclasses can
            // write marker files without checking.
            string dir = Path.Combine(Platform.GetSettingsPath(), "tips");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return dir;
        }

        public virtual string GetActionTitle()
        {
            return null;
        }

        public virtual void ActionClicked()
        {

        }
    }
}
