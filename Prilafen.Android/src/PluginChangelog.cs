/*
 * Builds and shows a dialog with one tab per plugin changelog, where each tab is a web page.
 * ShowForPlugin reads every installed plugin manifest, keeps the ones whose name matches, and
 * turns each into an Item; Show takes Items from the caller instead. Both go through Create, which
 * inflates the dialog layout and passes the tab strip and pager to SetupTabs. SetupTabs attaches a
 * PagerAdapter that wraps each Item in an ItemPage. Each ItemPage inflates its view the first time
 * its position is instantiated and loads its changelog URL into a WebView.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Prilafen.Android.Common;
using PagerSlidingTabStrip;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Prilafen.Android
{
    public static class PluginChangelog
    {
        /// <summary>
        /// Setups the tabs.
        /// </summary>
        private static void SetupTabs(PagerSlidingTabStrip.PagerSlidingTabStrip tabs,
            global::Android.Support.V4.View.ViewPager pager,
            Action<Action> runOnUiThread,
            Context context,
            PluginChangelog.Item[] items)
        {
            // Each Item becomes one page in the same order, so tab index i shows items[i].
            var adapter = new PagerAdapter(runOnUiThread, context, items.ToArray());
            pager.Adapter = adapter;
            tabs.TabColor = context.Resources.GetColor(Resource.Color.primary_darker);
            tabs.IndicatorColor = Color.White;
            tabs.TextColor = Color.White;
            // The adapter and colours are set before SetViewPager so the strip can read the page
            // count and titles when it builds its tabs.
            tabs.SetViewPager(pager);
        }

        public static void ShowForPlugin(Activity activity, string pluginName)
        {
            var items = new List<PluginChangelog.Item>();
            // The name comparison is exact and case-sensitive. Several paths may match, and each
            // match adds its own tab.
            foreach (var path in Plugin.GetAllPluginPaths(activity))
            {
                var manifest = Plugin.GetManifest(Plugin.GetManifestFilePath(path));

                if (manifest.Name == pluginName)
                {
                    // The URL gets a fresh GUID on every call, so no two requests share a URL. It
                    // also gets the manifest version and an alpha flag that is true when
                    // Plugin.Production is false. For a changelog value X and version "12" in a
                    // non-production build, the URL becomes X?rnd=<guid>&version=12&alpha=true.
                    // The version must parse as an integer or int.Parse throws. FutureVersion
                    // stays 0 here.
                    items.Add(new PluginChangelog.Item()
                    {
                        Url = manifest.Changelog + "?rnd=" + Guid.NewGuid() + "&version=" + manifest.Version + "&alpha=" + (Plugin.Production ? "false" : "true"),
                        Name = manifest.Name,
                        CurrentVersion = int.Parse(manifest.Version)
                    });
                }
            }

            // With no matching plugin, a long toast is shown and no dialog is created.
            if (!items.Any())
            {
                Toast.MakeText(activity, Resource.String.failed_to_load, ToastLength.Long).Show();
                return;
            }

            // Create returns a dialog that is not yet shown; both public entry points call Show on
            // it right away.
            var dialog = Create(activity, items.ToArray());
            dialog.Show();
        }

        /// <summary>
        /// Show for plugins in the specified array.
        /// </summary>
        public static void Show(Activity activity, PluginChangelog.Item[] items)
        {
            var dialog = Create(activity, items.ToArray());
            dialog.Show();
        }

        /// <summary>
        /// Creates and returns the dialog instance to show.
        /// </summary>
        private static AlertDialog Create(Activity activity, Item[] items)
        {
            var builder = new AlertDialog.Builder(activity);
            // The view is inflated with no parent; builder.SetView later puts it into the dialog.
            var view = activity.LayoutInflater.Inflate(Resource.Layout.PluginChangelog_Dialog, null);
            SetupTabs(view.FindViewById<PagerSlidingTabStrip.PagerSlidingTabStrip>(Resource.Id.pluginChangelogTabs),
                view.FindViewById<global::Android.Support.V4.View.ViewPager>(Resource.Id.pluginChangelogPager),
                activity.RunOnUiThread,
                activity,
                items);

            builder.SetView(view);
            return builder.Create();
        }

        public class Item
        {
            public string Url { get; set; }
            public string Name { get; set; }
            public int CurrentVersion { get; set; }
            public int FutureVersion { get; set; }
        }

        /// <summary>
        /// Pager adapter used in the changelog view pager.
        /// </summary>
        private class PagerAdapter : global::Android.Support.V4.View.PagerAdapter
        {
            private readonly ItemPage[] _pages;
            private readonly Context _context;
            private readonly LayoutInflater _layoutInflater;

            public PagerAdapter(Action<Action> runOnUiThread,
                Context context,
                PluginChangelog.Item[] items,
                bool disableStartAParty = false,
                Action startPartyEndAction = null)
            {
                _context = context;
                // The inflater is fetched once and shared by all pages.
                _layoutInflater = _context.GetSystemService("layout_inflater") as LayoutInflater;
                _pages = items.Select(x => new ItemPage()
                {
                    Item = x
                }).ToArray();
            }

            public override Java.Lang.Object InstantiateItem(global::Android.Views.ViewGroup container, int position)
            {
                // The first call for a position inflates the page, caches it on the ItemPage and
                // adds it to the container. Later calls return the cached view without adding it
                // again. Since the DestroyItem overrides leave views where they are, a cached view
                // is still attached when it is returned.
                if (_pages[position].View == null)
                {
                    var view = _pages[position].CreateView(_layoutInflater, null, null);
                    _pages[position].View = view;
                    container.AddView(view);
                    return view;
                }
                else
                {
                    return _pages[position].View;
                }
            }

            public override void DestroyItem(global::Android.Views.View container, int position, Java.Lang.Object @object)
            {
            }

            public override void DestroyItem(global::Android.Views.ViewGroup container, int position, Java.Lang.Object @object)
            {
            }

            /// <summary>
            /// InstantiateItem returns the view itself as the page key, so reference equality
            /// matches a page to its view.
            /// </summary>
            public override bool IsViewFromObject(global::Android.Views.View view, Java.Lang.Object @object)
            {
                return view == @object;
            }

            public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
            {
                // Tab titles come from Item.Name.
                return new Java.Lang.String(_pages[position].Item.Name);
            }

            public override int Count
            {
                get
                {
                    return _pages.Length;
                }
            }

            /// <summary>
            /// Holds one Item and the view built for it; the widget fields are filled only once
            /// CreateView runs.
            /// </summary>
            private class ItemPage
            {
                private WebView _changelog;
                private ProgressBar _loading;
                private TextView _current;
                private TextView _future;

                public PluginChangelog.Item Item { get; set; }

                public global::Android.Views.View View { get; set; }

                public global::Android.Views.View CreateView(LayoutInflater inflater, global::Android.Views.ViewGroup container, Bundle savedInstanceState)
                {
                    var view = inflater.Inflate(Resource.Layout.PluginChangelog_Item, container, false);
                    _changelog = view.FindViewById<WebView>(Resource.Id.pluginChangelogItemChangelog);
                    _loading = view.FindViewById<ProgressBar>(Resource.Id.pluginChangelogItemLoading);
                    _current = view.FindViewById<TextView>(Resource.Id.pluginChangelogItemCurrentVersion);
                    _future = view.FindViewById<TextView>(Resource.Id.pluginChangelogItemFutureVersion);
                    // The "[version]" placeholder in the string resource is replaced by the number
                    // formatted in invariant culture, so digits are never localized.
                    _current.Text = view.Context.Resources.GetString(Resource.String.current_changelog).Replace("[version]", Item.CurrentVersion.ToString(CultureInfo.InvariantCulture));

                    // A FutureVersion of zero or below leaves the upcoming-version text as the
                    // layout defines it.
                    if (Item.FutureVersion > 0)
                    {
                        _future.Text = view.Context.Resources.GetString(Resource.String.upcoming_changelog).Replace("[version]", Item.FutureVersion.ToString(CultureInfo.InvariantCulture));
                    }

                    // The progress bar stays visible until the WebPageLoaded client runs its
                    // callback and hides it. The client is set before LoadUrl so the callback is
                    // in place for the first load, and NoCache makes the WebView skip its cache.
                    _loading.Visibility = global::Android.Views.ViewStates.Visible;
                    _changelog.Settings.JavaScriptEnabled = true;
                    _changelog.Settings.CacheMode = CacheModes.NoCache;
                    _changelog.SetWebViewClient(new AndroidUtils.WebPageLoaded(() =>
                    {
                        _loading.Visibility = global::Android.Views.ViewStates.Gone;
                    }));
                    _changelog.LoadUrl(Item.Url);
                    return view;
                }
            }
        }
    }
}
