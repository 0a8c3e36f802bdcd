using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Stickers;
using ProtoBuf;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using Com.Facebook.Drawee.Drawable;
using Com.Facebook.Drawee.View;
using Android.Graphics.Drawables;

namespace Prilafen.Android
{
	/// <summary>
	/// Abstract base for the sticker pack sheet. Arguments must carry ARG_STICKER_PACK_TYPE as an
	/// int and ARG_STICKER_PACK as protobuf-net bytes of a StickerPack or a subtype such as
	/// FullStickerPack.
	/// </summary>
	public abstract class StickersBottomSheetDialogFragment : global::Android.Support.Design.Widget.BottomSheetDialogFragment
	{
		private const string TAG = "[StickersBottomSheetDisalog]";

		protected const string ARG_STICKER_PACK_TYPE = "ARG_STICKER_PACK_TYPE";

		protected const string ARG_STICKER_PACK = "ARG_STICKER_PACK";

		protected StickerManager.StickerPackType _stickerPackType;

		protected StickerPack _stickerPack;

		protected Action<StickerPack> _refreshStickerPack;

		protected List<Sticker> _stickers;

		protected StickersAdapter _stickersAdapter;

		protected global::Android.Support.V7.Widget.Toolbar _toolbar;

		private bool _stickersPaused;

		private ImageView _stickersPauseIcon;

		private StickersGridLayoutManager _stickersGridLayoutManager;

		public interface IListener
		{
			void RefreshStickerPack(StickerPack stickerPack);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// A missing key reads as 0, so the pack type falls back to whatever enum member has
			// that value.
			_stickerPackType = (StickerManager.StickerPackType)Arguments.GetInt(StickersBottomSheetDialogFragment.ARG_STICKER_PACK_TYPE);

			// Deserialize the sticker pack from the arguments
			using (MemoryStream ms = new MemoryStream(this.Arguments.GetByteArray(ARG_STICKER_PACK)))
			{
				// The same bytes are decoded on every view creation, so any pack loaded into
				// _stickerPack earlier is not kept across recreation.
				_stickerPack = Serializer.Deserialize<StickerPack>(ms);
			}

			// Only logged; the code further down dereferences _stickerPack without a check, so a
			// null pack still fails later in this method.
			if (_stickerPack == null)
			{
				Utils.DebugPrint(StickersBottomSheetDialogFragment.TAG, "OnCreateView stickerPack is null in StickersBottomSheetDialogFragment.");
			}

			// Posts to the UI thread so callers on background threads can use it. Only an Activity
			// that implements IListener hears about it; any other host ignores the call.
			_refreshStickerPack = new Action<StickerPack>((stickerPack) =>
			{
				if (Activity is StickersBottomSheetDialogFragment.IListener)
				{
					StickersBottomSheetDialogFragment.IListener listener = Activity as StickersBottomSheetDialogFragment.IListener;

					Application.SynchronizationContext.Post(_ =>
					{
						listener.RefreshStickerPack(stickerPack);
					}, null);
				}
			});

			View view = View.Inflate(Activity, Resource.Layout.sticker_gallery, null);
			CollapsingToolbarLayout collapsingToolbarLayout = view.FindViewById<CollapsingToolbarLayout>(Resource.Id.toolbarLayout);
			_toolbar = view.FindViewById<global::Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SimpleDraweeView imageArtHeader = view.FindViewById<SimpleDraweeView>(Resource.Id.imageArtHeader);
			RecyclerView recyclerViewStickers = view.FindViewById<RecyclerView>(Resource.Id.recyclerViewStickers);
			RelativeLayout rootLayout = view.FindViewById<RelativeLayout>(Resource.Id.layoutRoot);
			ImageView stickersAttributionLogo = view.FindViewById<ImageView>(Resource.Id.stickersAttributionLogo);
			RelativeLayout stickersPauseContainer = view.FindViewById<RelativeLayout>(Resource.Id.stickersPauseContainer);
			ProgressBar stickerProgressBar = view.FindViewById<ProgressBar>(Resource.Id.stickerProgressBar);
			_stickersPauseIcon = view.FindViewById<ImageView>(Resource.Id.stickersPauseIcon);

			// Night mode picks the dark popup theme for the overflow menu; any other mode,
			// including follow-system, gets the light one.
			if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
			{
				_toolbar.PopupTheme = Resource.Style.ThemeOverlay_AppCompat;
			}
			else
			{
				_toolbar.PopupTheme = Resource.Style.ThemeOverlay_AppCompat_Light;
			}

			ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Context);
			// "AnimationsPaused" is shared with HandlePauseClicked, so the choice persists across
			// sheets and app restarts.
			_stickersPaused = prefs.GetBoolean("AnimationsPaused", false);

			FullStickerPack fullStickerPack = _stickerPack as FullStickerPack;

			// A FullStickerPack with stickers already holds the grid, so no fetch is needed. The
			// adapter gets the pack's own list, not a copy.
			if (fullStickerPack != null && fullStickerPack.Stickers != null && fullStickerPack.Stickers.Count > 0)
			{
				_stickers = fullStickerPack.Stickers;
				_stickersAdapter = new StickersAdapter(StickerManager.StickerPackType.Trending, _stickers);

				stickerProgressBar.Visibility = ViewStates.Gone;
				stickersPauseContainer.Visibility = fullStickerPack.HasAnimated ? ViewStates.Visible : ViewStates.Gone;
			}
			else
			{
				// We haven't already loaded the stickers yet. Get them now.
				// Empty the grid and show a progress bar until they're retrieved.
				_stickers = new List<Sticker>();
				// The adapter and the fetch callback share this list, so the callback must refill
				// it in place rather than replace it, or the adapter keeps the empty list.
				_stickersAdapter = new StickersAdapter(StickerManager.StickerPackType.Trending, _stickers);

				// Before the fetch returns, the featured sticker having an animated location
				// stands in for the pack's HasAnimated flag.
				bool stickerPackHasAnimated = _stickerPack.FeaturedSticker != null && !String.IsNullOrEmpty(_stickerPack.FeaturedSticker.LocationAnimated);
				stickersPauseContainer.Visibility = stickerPackHasAnimated ? ViewStates.Visible : ViewStates.Gone;

				StickerManager.GetStickers(_stickerPackType, _stickerPack, (result) =>
				{
					// An empty or failed result leaves the progress bar spinning and the grid
					// empty; nothing is retried.
					if (result != null && result.Stickers != null && result.Stickers.Count > 0)
					{
						Application.SynchronizationContext.Post(_ =>
						{
							stickerProgressBar.Visibility = ViewStates.Gone;

							// Cleared first so that a second callback replaces the contents
							// instead of appending duplicates.
							_stickers.Clear();

							foreach (Sticker sticker in result.Stickers)
							{
								_stickers.Add(sticker);
							}

							stickersPauseContainer.Visibility = result.HasAnimated ? ViewStates.Visible : ViewStates.Gone;
							// Runs on the UI thread after the list changes, because RecyclerView
							// must not see its data change on another thread.
							_stickersAdapter.NotifyDataSetChanged();
						}, null);
					}
				});
			}

			_stickersAdapter.IsPaused = _stickersPaused;
			recyclerViewStickers.SetAdapter(_stickersAdapter);
			recyclerViewStickers.SetOnScrollListener(new StickersAdapter.RecyclerViewOnScrollListener(null, null));

			// 100 is the span count passed to ExtendedGridLayoutManager; each item's span comes
			// from GetSizeForItem.
			_stickersGridLayoutManager = new StickersGridLayoutManager(Activity, 100, _stickersAdapter);
			_stickersGridLayoutManager.IsPaused = _stickersPaused;
			recyclerViewStickers.SetLayoutManager(_stickersGridLayoutManager);

			_toolbar.SetNavigationOnClickListener(new AndroidUtils.ButtonClicked(() =>
			{
				// Hide keeps the dialog and fragment alive, unlike Dismiss.
				this.Dialog.Hide();
			}));

			_toolbar.SetNavigationIcon(Resource.Drawable.arrow_back);

			if (_stickersPaused)
			{
				_stickersPauseIcon.SetImageResource(Resource.Drawable.play);
			}
			else
			{
				_stickersPauseIcon.SetImageResource(Resource.Drawable.pause);
			}

			stickersPauseContainer.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
			{
				HandlePauseClicked();
			}));

			// Header
			bool canDispatchHeaderImage = true;

			// With no featured sticker, or no still location, the header is left blank; both are
			// logged.
			if (_stickerPack.FeaturedSticker == null)
			{
				canDispatchHeaderImage = false;
				Utils.DebugPrint(StickersBottomSheetDialogFragment.TAG, "OnCreateView _stickerPack.FeaturedSticker is null.");
			}

			if (canDispatchHeaderImage)
			{
				if (_stickerPack.FeaturedSticker.LocationStill == null)
				{
					canDispatchHeaderImage = false;
					Utils.DebugPrint(StickersBottomSheetDialogFragment.TAG, "OnCreateView _stickerPack.FeaturedSticker.LocationStill is null.");
				}
			}

			if (canDispatchHeaderImage)
			{
				// The animated header shows only when animations are not paused and an animated
				// location exists; otherwise the still image is used.
				bool showHeaderAnimated = !_stickersPaused && !String.IsNullOrEmpty(_stickerPack.FeaturedSticker.LocationAnimated);
				ImageLoader.LoadFromCache(imageArtHeader, showHeaderAnimated ? _stickerPack.FeaturedSticker.LocationAnimated : _stickerPack.FeaturedSticker.LocationStill, _stickerPack.FeaturedSticker, null, null);
			}

			collapsingToolbarLayout.SetTitle(_stickerPack.Title);

			global::Prilafen.Framework.Service service = ServiceManager.GetByName(_stickerPack.ServiceName);

			// An unknown service returns early, so the attribution logo stays as inflated and the
			// toolbar keeps its layout colours.
			if (service == null)
			{
				Utils.DebugPrint(StickersBottomSheetDialogFragment.TAG, "OnCreateView service is null.");
				return view;
			}

			// Hidden until the logo bytes decode, so a failed fetch or decode never shows a blank
			// logo area.
			stickersAttributionLogo.Visibility = ViewStates.Gone;

			StickerManager.GetAttributionLogo(service, (result) =>
			{
				if (result == null)
				{
					return;
				}

				Application.SynchronizationContext.Post(_ =>
				{
					try
					{
						// DecodeByteArray returns null for bytes it cannot decode instead of
						// throwing, which leaves the view empty but visible.
						Bitmap image = BitmapFactory.DecodeByteArray(result, 0, result.Length);
						stickersAttributionLogo.SetImageBitmap(image);
						stickersAttributionLogo.Visibility = ViewStates.Visible;
					}
					catch (Exception ex)
					{
						Utils.DebugPrint(StickersBottomSheetDialogFragment.TAG, "OnCreateView exception setting attribution logo: " + ex);
					}
				}, null);
			});

			int serviceColor;

			if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
			{
				// Night mode ignores the service's own colour and uses the shared dark hover
				// colour.
				serviceColor = (int)Resources.GetColor(Resource.Color.hoverColorDark);
			}
			else
			{
				serviceColor = service.UserSettings.ServiceColor;
			}

			// The int goes through a colour string and back to a Color.
			Color actualServiceColor = Color.ParseColor(Utils.ColorIntToString(serviceColor));
			collapsingToolbarLayout.SetBackgroundColor(actualServiceColor);
			collapsingToolbarLayout.SetContentScrimColor(actualServiceColor);
			return view;
		}

		private void HandlePauseClicked()
		{
			// Written with Apply, so the preference is saved in the background while the UI
			// updates at once.
			ISharedPreferencesEditor prefsEditor = PreferenceManager.GetDefaultSharedPreferences(Activity).Edit();
			_stickersPaused = !_stickersPaused;
			prefsEditor.PutBoolean("AnimationsPaused", _stickersPaused);
			prefsEditor.Apply();

			if (_stickersPaused)
			{
				_stickersPauseIcon.SetImageResource(Resource.Drawable.play);
			}
			else
			{
				_stickersPauseIcon.SetImageResource(Resource.Drawable.pause);
			}

			// The adapter picks still or animated URLs and the layout manager picks still or
			// animated sizes, so both must change together before rebinding, or items are sized
			// for one image and show the other.
			_stickersAdapter.IsPaused = _stickersPaused;
			_stickersGridLayoutManager.IsPaused = _stickersPaused;
			_stickersAdapter.NotifyDataSetChanged();
		}
	}
}
