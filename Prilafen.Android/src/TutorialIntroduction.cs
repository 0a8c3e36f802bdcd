using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;

namespace Prilafen.Android
{
    /// <summary>
    /// The introduction tour: a few pages stepped through with Next, closed with Done. The extra
    /// "State" (a PrilafenState.State) tells why it was opened; it is handed back in the result,
    /// Ok once the tour was finished and Canceled when it was left with back. Where the terms are
    /// still to be accepted, the last page asks for that first.
    /// </summary>
    [Activity(Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class TutorialIntroduction : AppCompatActivity
    {
        private static readonly int[] Pages =
        {
            Resource.String.tutorial_introduction_page_1,
            Resource.String.tutorial_introduction_page_2,
            Resource.String.tutorial_introduction_page_3,
        };

        private ViewPager _pager;
        private Button _next;
        private TextView _progress;
        private CheckBox _agree;
        private TextView _terms;
        private PrilafenState.State _state;

        private class TutorialPagerAdapter : PagerAdapter
        {
            private readonly LayoutInflater _layoutInflater;
            private readonly View[] _views = new View[Pages.Length];

            public TutorialPagerAdapter(LayoutInflater layoutInflater)
            {
                _layoutInflater = layoutInflater;
            }

            /// <summary>
            /// Each page view is built once and kept, so swiping back shows the same view.
            /// </summary>
            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                if (_views[position] == null)
                {
                    var view = _layoutInflater.Inflate(Resource.Layout.TutorialIntroductionPage, null);
                    view.FindViewById<TextView>(Resource.Id.TutorialIntroductionPageText).SetText(Pages[position]);
                    _views[position] = view;
                    container.AddView(view);
                }
                return _views[position];
            }

            public override void DestroyItem(View container, int position, Java.Lang.Object @object)
            {
            }

            public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            {
            }

            public override bool IsViewFromObject(View view, Java.Lang.Object @object)
            {
                return view == @object;
            }

            public override int Count
            {
                get { return Pages.Length; }
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            _state = (PrilafenState.State)Intent.GetIntExtra("State", (int)PrilafenState.State.Tutorial);

            SetContentView(Resource.Layout.TutorialIntroduction);

            _pager = FindViewById<ViewPager>(Resource.Id.TutorialIntroductionPager);
            _next = FindViewById<Button>(Resource.Id.TutorialIntroductionBottomBarNext);
            _progress = FindViewById<TextView>(Resource.Id.TutorialIntroductionBottomBarProgress);
            _agree = FindViewById<CheckBox>(Resource.Id.TutorialIntroductionBottomBarCheck);
            _terms = FindViewById<TextView>(Resource.Id.TutorialIntroductionOpenBrowserText);
            _terms.Click += (sender, e) => Framework.Platform.LaunchViewIntent("http://www.vendor.example/tosandprivacy.html?hidenav=true");

            _pager.Adapter = new TutorialPagerAdapter(LayoutInflater);
            _pager.PageSelected += (sender, e) => UpdateBottomBar();
            _next.Click += (sender, e) =>
            {
                if (_pager.CurrentItem < Pages.Length - 1)
                {
                    _pager.SetCurrentItem(_pager.CurrentItem + 1, true);
                }
                else if (LegalNeeded && !_agree.Checked)
                {
                    Toast.MakeText(this, Resource.String.tutorial_introduction_legal_read_agree_needed, ToastLength.Short).Show();
                }
                else
                {
                    Done(Result.Ok);
                }
            };
            UpdateBottomBar();
        }

        private void UpdateBottomBar()
        {
            var last = _pager.CurrentItem >= Pages.Length - 1;
            _next.SetText(last ? Resource.String.tutorial_introduction_done : Resource.String.tutorial_introduction_next);
            _progress.Text = (_pager.CurrentItem + 1) + "/" + Pages.Length;
            _agree.Visibility = _terms.Visibility = last && LegalNeeded ? ViewStates.Visible : ViewStates.Gone;
        }

        private bool LegalNeeded
        {
            get { return _state == PrilafenState.State.TutorialLegalAndOnboarding || _state == PrilafenState.State.Legal; }
        }

        private void Done(Result result)
        {
            var data = new Intent();
            data.PutExtra("State", (int)_state);
            SetResult(result, data);
            Finish();
        }

        public override void OnBackPressed()
        {
            // Back steps through the pages first, and leaves the tour only from the first page.
            if (_pager != null && _pager.CurrentItem > 0)
            {
                _pager.SetCurrentItem(_pager.CurrentItem - 1, true);
                return;
            }
            Done(Result.Canceled);
        }
    }
}
