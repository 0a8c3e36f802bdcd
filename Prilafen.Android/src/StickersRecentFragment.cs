/*
 * Shows the user's recent stickers in a grid. It reads the animation pause setting and asks
 * StickerManager for recent stickers. When any arrive, it builds the sticker adapter and grid
 * layout on the UI thread.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using V7Widget = Android.Support.V7.Widget;
using Android.Preferences;

using Prilafen.Framework;
using Prilafen.Framework.Stickers;

namespace Prilafen.Android
{
	public class StickersRecentFragment: global::Android.Support.V4.App.Fragment
	{
		private const string TAG = "[StickersRecentFragment]";

		public static StickersRecentFragment NewInstance()
		{
			return new StickersRecentFragment();
		}

		public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
		{
			// The context is taken from the container, so the fragment must be inflated into a
			// parent view.
			var context = container.Context;
			var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
			// Read once per view creation and passed to both the adapter and the layout manager.
			var isPaused = sharedPreferences.GetBoolean("AnimationsPaused", false);

			var rootView = inflater.Inflate(Resource.Layout.StickersRecentFragment, container, false);
			var stickersRecentRecyclerView = rootView.FindViewById<V7Widget.RecyclerView>(Resource.Id.stickersRecentFragmentRecyclerView);

			StickerManager.GetRecentStickers((List<Sticker> result) => {
				// A null or empty result leaves the list without an adapter.
				if(result != null && result.Count > 0)
				{
					// Posted to the application's main SynchronizationContext so the list is
					// changed on the UI thread; errors are logged.
					global::Android.App.Application.SynchronizationContext.Post((state) => {
						try
						{
							var stickersAdapter = new StickersAdapter(StickerManager.StickerPackType.None, result);
							stickersAdapter.IsPaused = isPaused;
							stickersRecentRecyclerView.SetAdapter(stickersAdapter);
							stickersRecentRecyclerView.SetOnScrollListener(new StickersAdapter.RecyclerViewOnScrollListener(null, null));

							var stickersRecentLayout = new StickersGridLayoutManager(context, 100, stickersAdapter);
							stickersRecentLayout.IsPaused = isPaused;
							stickersRecentRecyclerView.SetLayoutManager(stickersRecentLayout);
						} catch(Exception ex)
						{
							Utils.DebugPrint(TAG, "OnCreateView exception in StickersRecentFragment: " + ex);
						}
					}, null);
				}
			});

			return rootView;
		}
	}
}
