/*
 * Shows up to 14 thumbnails from the first media page of a bubble group as square cells in a
 * FlowLayout, with a centered spinner while the page loads. Cell size depends on the measured
 * width, so filling waits for both inputs: LoadPreviews stores the paths and fills at once only if
 * a width is known, while OnMeasure fills on the first measure when paths are already stored.
 * Later width changes resize the existing cells instead of rebuilding them.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Prilafen.Android.Common;
using Prilafen.Framework;

namespace Prilafen.Android
{
	public class ConversationGalleryPreview : RelativeLayout
	{
		string[] _previewPaths;

		ProgressBar _progress;
		FlowLayout _flow;

		/// <summary>
		/// 7 cells per row by default; LoadPreviews lowers it to 5 when there are fewer than 5
		/// items.
		/// </summary>
		int ImagesPerRow = 7;
		/// <summary>
		/// -1 means not yet measured.
		/// </summary>
		int _width = -1;

		public ConversationGalleryPreview (Context context)
			: base (context)
		{
			AddProgressBar ();
		}

		public ConversationGalleryPreview (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
			AddProgressBar ();
		}

		public ConversationGalleryPreview (Context context, IAttributeSet attrs, int defStyle)
			: base (context, attrs, defStyle)
		{
			AddProgressBar ();
		}

		public int DpToPx (int dp)
		{
			DisplayMetrics displayMetrics = Context.Resources.DisplayMetrics;
			// E.g. 32 dp at density 2.0 gives 64 px.
			int px = (int)Math.Round (dp * (displayMetrics.Density));
			return px;
		}

		void AddProgressBar ()
		{
			_progress = new ProgressBar (Context, null, global::Android.Resource.Attribute.ProgressBarStyle);
			var lp = new RelativeLayout.LayoutParams (DpToPx (32), DpToPx (32));
			lp.AddRule (LayoutRules.CenterInParent);
			_progress.LayoutParameters = lp;
			_progress.Indeterminate = true;
			_progress.Visibility = ViewStates.Gone;
			this.AddView (_progress);
		}

		bool IsProgressVisible
		{
			get {
				return _progress.Visibility == ViewStates.Visible;
			}
			set {
				_progress.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			// Width available for cells, padding removed.
			var width = MeasureSpec.GetSize (widthMeasureSpec) - PaddingLeft - PaddingRight;
			if (_width == -1) {
				_width = width;
				if (_previewPaths != null) {
					Populate ();
				}
			} else if (_width != width) {
				_width = width;
				ReadjustImageViews ();
			}
			base.OnMeasure (widthMeasureSpec, heightMeasureSpec);
		}

		void ReadjustImageViews ()
		{
			if (_flow != null) {
				// E.g. 700 px / 7 gives 100 px squares; integer division drops any remainder.
				int size = _width / ImagesPerRow;
				for (int i = 0; i < _flow.ChildCount; ++i) {
					var iv = _flow.GetChildAt (i) as ImageView;
					if (iv != null) {
						iv.LayoutParameters = new FlowLayout.LayoutParams (size, size);
					}
				}
				_flow.Invalidate ();
			}
		}

		void Populate ()
		{
			int size = _width / ImagesPerRow;
			_flow = new FlowLayout (Context);
			// Copies this view's own LayoutParameters, so they must be set when Populate runs.
			_flow.LayoutParameters = new LayoutParams (LayoutParameters.Width, LayoutParameters.Height);
			foreach (var path in _previewPaths) {
				var imageView = new ImageView (Context);
				imageView.LayoutParameters = new FlowLayout.LayoutParams (size, size);
				Glide.With (Context)
					.Load (path)
					.CenterCrop ()
					.Override (size, size)
					.Into (imageView);
				_flow.AddView (imageView);
			}
			this.AddView (_flow);
			this.Invalidate ();
		}

		public async Task<bool> LoadPreviews (BubbleGroup group)
		{
			var agent = new MediaFlipper.BubbleGroupAgent (group);

			IsProgressVisible = true;
			var medias = await agent.FetchNext ();
			IsProgressVisible = false;

			// False when the page is null or empty, with no cells added.
			if (medias == null || !medias.Any ()) {
				return false;
			}

			// E.g. 3 items give 5 per row; 20 items are cut to the first 14, two rows of 7.
			if (medias.Count < 5) {
				ImagesPerRow = 5;
			}

			if (medias.Count > 14) {
				medias = medias.GetRange (0, 14);
			}

			LoadPreviewsInternal (medias.Select (x => "file://" + x.Location).ToArray ());
			return true;
		}

		void LoadPreviewsInternal (string[] previewPaths)
		{
			_previewPaths = previewPaths;
			if (_width != -1) {
				Populate ();
			}
		}
	}
}
