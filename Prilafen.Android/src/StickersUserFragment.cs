using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Prilafen.Framework;
using Prilafen.Framework.Stickers;
using ProtoBuf;
using Debug = System.Diagnostics.Debug;

namespace Prilafen.Android
{
	public class StickersUserFragment : global::Android.Support.V4.App.Fragment
	{
		const string TAG = "[StickersUserFragment]";
		const string ARG_STICKER_PACK = "ARG_STICKER_PACK";
		StickerPack _stickerPack;
		bool _stickersPaused;
		ImageView _stickersPauseIcon;
		StickersAdapter _stickersAdapter;
		StickersGridLayoutManager _stickersGridLayoutManager;

		public static StickersUserFragment NewInstance(StickerPack stickerPack)
		{
			if (stickerPack == null)
			{
				Utils.DebugPrint(TAG, "NewInstance stickerPack is null in StickerUserFragment.");
			}

			using (var stickerStream = new MemoryStream())
			{
				// The pack is serialized with protobuf-net into the fragment arguments so it
				// survives the fragment being recreated by the system; a null pack still reaches
				// this call.
				Serializer.Serialize(stickerStream, stickerPack);
				var stickerBytes = stickerStream.ToArray();

				var b = new Bundle();
				b.PutByteArray(ARG_STICKER_PACK, stickerBytes);
				return new StickersUserFragment { Arguments = b };
			}
		}

		public override View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container,
										  global::Android.OS.Bundle savedInstanceState)
		{
		    // The pack is rebuilt from the arguments on every view creation, so each new view gets
		    // a separate copy from the one passed to NewInstance.
		    using (var stream = new MemoryStream(Arguments.GetByteArray(ARG_STICKER_PACK)))
		    {
		        _stickerPack = Serializer.Deserialize<StickerPack>(stream);
		    }

            if (_stickerPack == null)
			{
				Utils.DebugPrint(TAG, "OnCreateView stickerPack is null in StickerUserFragment.");
			}

			var ctx = container.Context;
			var preferences = PreferenceManager.GetDefaultSharedPreferences(Context);
			_stickersPaused = preferences.GetBoolean("AnimationsPaused", false);
			var v = inflater.Inflate(Resource.Layout.StickerPackFragment, container, false);

			var title = v.FindViewById<TextView>(Resource.Id.stickersTitleView);
			var stickersAttributionLogo = v.FindViewById<ImageView>(Resource.Id.stickersAttributionLogo);
			var stickersPauseContainer = v.FindViewById<RelativeLayout>(Resource.Id.stickersPauseButton);
			var stickersProgressBar = v.FindViewById<ProgressBar>(Resource.Id.stickersProgressBar);
			_stickersPauseIcon = v.FindViewById<ImageView>(Resource.Id.stickersPauseIcon);
			var recyclerView = v.FindViewById<RecyclerView>(Resource.Id.stickers_recycler_view);

			if (_stickerPack == null)
			{
				Utils.DebugPrint(TAG, "OnCreateView _stickerPack is null.");
				// Without a pack the inflated layout is returned empty, with no title, adapter or
				// pause handling.
				return v;
			}

			try
			{

				if (_stickerPack != null)
					title.Text = _stickerPack.Title;


				// Hide logo by default
				stickersAttributionLogo.Visibility = ViewStates.Gone;


				var service = ServiceManager.GetByName(_stickerPack.ServiceName);
				if (service == null)
				{
					Utils.DebugPrint(TAG, "OnCreateView service is null.");
				}
				else
				{
					// The logo callback may run off the UI thread, so the bitmap is decoded and
					// shown through the application's synchronization context; a null result
					// leaves the logo hidden.
					StickerManager.GetAttributionLogo(service,
						result =>
						{
							if (result == null) return;

							Application.SynchronizationContext.Post(obj =>
							{
								try
								{
									Bitmap image = BitmapFactory.DecodeByteArray(result, 0, result.Length);
									stickersAttributionLogo.SetImageBitmap(image);

									stickersAttributionLogo.Visibility = ViewStates.Visible;
								}
								catch (Exception e)
								{
									// A failed decode only logs, leaving the logo hidden.
									Utils.DebugPrint(TAG, "OnCreateView exception setting attribution logo: " + e);
								}
							}, null);
						});
				}

				// Pause button on click, handle pause
				if (_stickersPaused)
				{
					_stickersPauseIcon.SetImageResource(Resource.Drawable.ic_play);
				}
				else
				{
					_stickersPauseIcon.SetImageResource(Resource.Drawable.ic_pause);
				}

				stickersPauseContainer.SetOnClickListener(
					new Common.AndroidUtils.ButtonClicked(() =>
					{
						HandlePauseClicked();
					}));


				// Setup adapter
				if (_stickerPack is FullStickerPack && ((FullStickerPack)_stickerPack).Stickers != null && ((FullStickerPack)_stickerPack).Stickers.Count > 0)
				{
					// If the sticker pack is loaded in full already, simply load them
					// and show the pause button based off whether it has animated stickers or not
					_stickersAdapter = new StickersAdapter(StickerManager.StickerPackType.User,
															 ((FullStickerPack)_stickerPack).Stickers);
					_stickersAdapter.IsPaused = _stickersPaused;
					stickersPauseContainer.Visibility = _stickerPack.HasAnimated ? ViewStates.Visible : ViewStates.Gone;
					stickersProgressBar.Visibility = ViewStates.Gone;
				}
				else
				{
                    // Otherwise, handle the loading asynchronously and figure out whether there
					// are animated stickers or not

				    var stickers = new List<Sticker>();

					_stickersAdapter = new StickersAdapter(StickerManager.StickerPackType.User, stickers);
					_stickersAdapter.IsPaused = _stickersPaused;

					// Until the real stickers arrive, the pause button is guessed from whether the
					// featured sticker has an animated location.
					bool hasAnimatedPreview = !String.IsNullOrEmpty(_stickerPack.FeaturedSticker.LocationAnimated);

					stickersPauseContainer.Visibility = hasAnimatedPreview ? ViewStates.Visible : ViewStates.Gone;

					StickerManager.GetStickers(StickerManager.StickerPackType.User, _stickerPack,
						result =>
						{
							// An empty or failed result changes nothing, so the progress bar stays
							// visible.
							if (result != null && result.Stickers != null && result.Stickers.Count > 0)
							{
								Application.SynchronizationContext.Post(obj =>
								{
									// Clear old data
									stickers.Clear();

                                    foreach (var s in result.Stickers)
								    {
                                        stickers.Add(s);
								    }

									stickersPauseContainer.Visibility = result.HasAnimated ? ViewStates.Visible : ViewStates.Gone;

									_stickersAdapter.NotifyDataSetChanged();

									stickersProgressBar.Visibility = ViewStates.Gone;
								}, null);
							}
						});
				}


				recyclerView.SetAdapter(_stickersAdapter);
				recyclerView.SetOnScrollListener(new StickersAdapter.RecyclerViewOnScrollListener(null, null));

				// The layout manager gets the adapter and the pause state so both agree on whether
				// animations run.
				_stickersGridLayoutManager = new StickersGridLayoutManager(this.Activity, 100, _stickersAdapter);
				_stickersGridLayoutManager.IsPaused = _stickersPaused;

				recyclerView.SetLayoutManager(_stickersGridLayoutManager);
			}
			catch (Exception e)
			{
				// Any failure while setting up the view is logged and the partly set up view is
				// still returned.
				Utils.DebugPrint(TAG, "OnCreateView exception in StickersUserFragment: " + e);
			}

			return v;
		}



		/// <summary>
		/// The new pause state is saved under the same key read in OnCreateView, so it carries over
		/// to other packs and later views.
		/// </summary>
		void HandlePauseClicked()
		{
			var editor = PreferenceManager.GetDefaultSharedPreferences(this.Activity).Edit();

			_stickersPaused = !_stickersPaused;
			editor.PutBoolean("AnimationsPaused", _stickersPaused);
			editor.Apply();

			if (_stickersPaused)
			{
				_stickersPauseIcon.SetImageResource(Resource.Drawable.ic_play);
			}
			else
			{
				_stickersPauseIcon.SetImageResource(Resource.Drawable.ic_pause);
			}

			_stickersAdapter.IsPaused = _stickersPaused;
			_stickersGridLayoutManager.IsPaused = _stickersPaused;
			// A full rebind is needed so visible stickers pick up the new pause state.
			_stickersAdapter.NotifyDataSetChanged();
		}

	}
}
