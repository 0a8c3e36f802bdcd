/*
 * Builds the recent-GIF screen: it inflates a layout, reads a paused-animation preference and asks
 * GifManager for recent GIFs through a callback. When a non-empty list arrives, the view setup is
 * posted to the application synchronization context, which attaches an adapter, scroll listener
 * and grid layout manager to the RecyclerView. The view is returned at once, so the list fills in
 * later.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Prilafen.Framework;

namespace Prilafen.Android
{
    public class GifsRecentFragment : Fragment
    {
        const string TAG = "[GifsRecentFragment]";

        public static GifsRecentFragment NewInstance()
        {
            return new GifsRecentFragment();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var context = container.Context;
            var prefs = global::Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(context);
            // Defaults to false when the key is absent; the value is read once here and captured
            // by the later callback.
            var isPaused = prefs.GetBoolean("AnimationsPaused", false);

            var view = inflater.Inflate(Resource.Layout.gifs_recent_fragment, container, false);
            RecyclerView gifsRecentRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.gifsRecentRecyclerView);

            GifManager.GetRecentGifs(result =>
            {
                // A null or empty result leaves the RecyclerView with no adapter.
                if (result == null || result.Count <= 0)
                {
                    return;
                }

                // View setup goes through the application's synchronization context rather than
                // running on whichever thread invoked the callback.
                global::Android.App.Application.SynchronizationContext.Post(obj =>
                {
                    try
                    {
                        var gifsAdapter = new GifsAdapter(result);
                        gifsAdapter.IsPaused = isPaused;
                        gifsRecentRecyclerView.SetAdapter(gifsAdapter);
                        gifsRecentRecyclerView.SetOnScrollListener(new GifsAdapter.RecyclerViewOnScrollListener(null, null));

                        GifsGridLayoutManager gglm = new GifsGridLayoutManager(context, 100, gifsAdapter);
                        gglm.IsPaused = isPaused;
                        gifsRecentRecyclerView.SetLayoutManager(gglm);
                    }
                    catch (System.Exception ex)
                    {
                        // Failures are only logged, which leaves the list unpopulated.
                        Framework.Utils.DebugPrint(TAG, "OnCreateView exception in GifsRecentFragment: " + ex);
                    }
                }, null);
            });

            return view;
        }
    }
}
