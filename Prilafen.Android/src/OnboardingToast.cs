/*
 * Shows and hides the activity's tutorial banner. Setup makes it visible with a one-second
 * bouncing slide down from 100 pixels above its place, and wires its close button to run the
 * optional callback and then fade the banner out. Takedown hides it at once with no animation.
 */
using System;
using Android.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace Prilafen.Android
{
    public static class OnboardingToast
    {
        public static void Takedown(Activity activity)
        {
            var tutorial = activity.FindViewById<View>(Resource.Id.tutorial);
            tutorial.Visibility = ViewStates.Gone;
        }

        public static void Setup(Activity activity, Action closeAction = null)
        {
            var tutorial = activity.FindViewById<View>(Resource.Id.tutorial);

            tutorial.Visibility = ViewStates.Visible;
            var translate = new TranslateAnimation(0, 0, -100, 0)
            {
                Duration = 1000,
                Interpolator = new BounceInterpolator()
            };
            tutorial.StartAnimation(translate);

            activity.FindViewById<View>(Resource.Id.tutorialCloseButton).Click += (sender, e) =>
            {
                // The callback runs before the fade and is skipped when none was given.
                closeAction?.Invoke();

                var animate = new AlphaAnimation(1, 0)
                {
                    Duration = 300,
                    Interpolator = new DecelerateInterpolator()
                };
                tutorial.StartAnimation(animate);
                tutorial.Visibility = ViewStates.Gone;
            };
        }
    }
}
