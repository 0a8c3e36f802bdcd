/*
 * Lets the user pick a conversation background, either a palette color from a grid or a cropped
 * picture, shows it in a preview, and reports the choice through IOnBackgroundFinished on Save.
 * The preview starts from the old picture or color, and the Default button loads the default pair.
 * The adapter holds the checkmark and the selected color. The dialog keeps _picturePath,
 * _backgroundColor and _isDefault in step with whichever source the user touched last.
 */
using System;

using Android.Widget;
using Android.Graphics;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Com.Prilafen.Backgroundcropper;
using Android.Views;
using Android.Support.V7.App;
using Android.OS;
using AlertDialog = Android.Support.V7.App.AlertDialog;


namespace Prilafen.Android
{
	public class ConvoCustomBackgroundDialog : DialogFragment
	{
		/// <summary>
		/// Set only through SetPreviewColor, and choosing a picture later leaves it unchanged, so
		/// Save can report a path together with the last color.
		/// </summary>
		private int _backgroundColor;
		private string _picturePath;
		private BackgroundAdapter _adapter;
		private GridView _gridView;
		private LinearLayout _preview;
		private FrameLayout _progressBarHolder;
		private IOnBackgroundFinished _finished;
	    private int _oldBackgroundColor;
	    private string _oldPicture;
	    private int _defaultBackground;
        private string _defaultPicture;
        /// <summary>
        /// True only after Default is pressed; any color click or picture result clears it.
        /// </summary>
        private bool _isDefault;
	    /// <summary>
	    /// Natural height of the preview, measured once and reused whenever a picture drawable is
	    /// shown.
	    /// </summary>
	    private int _previewHeight;

        /// <summary>
        /// Grid palette; its indices are the positions used by the adapter, the checkmark and the
        /// color lookup in SetPreviewOriginalOrDefault.
        /// </summary>
        public static int[] ColorCircles =
		{
			Color.ParseColor("#E5E5E5"),
			Color.ParseColor("#303030"),
			Color.ParseColor("#FFFFFF"),
			Color.ParseColor("#000000"),
			Color.ParseColor("#616161"),
			Color.ParseColor("#9e9e9e"),
			Color.ParseColor ("#F44336"),
			Color.ParseColor ("#D01716"),
			Color.ParseColor ("#E91E63"),
			Color.ParseColor ("#C2185B"),
			Color.ParseColor ("#FF4081"),
			Color.ParseColor ("#7B1FA2"),
			Color.ParseColor ("#E040FB"),
			Color.ParseColor ("#7E57C2"),
			Color.ParseColor ("#3F51B5"),
			Color.ParseColor ("#0277BD"),
			Color.ParseColor ("#0091EA"),
			Color.ParseColor ("#03A9F4"),
			Color.ParseColor ("#00BCD4"),
			Color.ParseColor ("#607D8B"),
			Color.ParseColor ("#36454F"),
			Color.ParseColor ("#009688"),
			Color.ParseColor ("#4CAF50"),
			Color.ParseColor ("#0A8F08"),
			Color.ParseColor ("#8BC34A"),
			Color.ParseColor ("#EF6C00"),
			Color.ParseColor ("#f1c40f"),
			Color.ParseColor ("#795548"),
			Color.ParseColor ("#B00BEE"),

		};

        /// <summary>
        /// No Bundle arguments are set, so the passed values live only in this instance's fields.
        /// </summary>
        public static ConvoCustomBackgroundDialog NewInstance(string oldFile, int oldBackground, string defaultFile, int defaultBackground, IOnBackgroundFinished onFinished)
	    {
            var args = new ConvoCustomBackgroundDialog(oldFile, oldBackground, defaultFile, defaultBackground, onFinished);
            return args;

	    }

	    public ConvoCustomBackgroundDialog(string oldFile, int oldBackground, string defaultFile, int defaultBackground, IOnBackgroundFinished onFinished)
        {
            _oldPicture = oldFile;
            _oldBackgroundColor = oldBackground;
            _defaultPicture = defaultFile;
            _defaultBackground = defaultBackground;
            _finished = onFinished;
        }

	    public override Dialog OnCreateDialog(Bundle savedInstanceState)
	    {
	        base.OnCreate(savedInstanceState);
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
            View view = Activity.LayoutInflater.Inflate(Resource.Layout.PartyAppearanceDialog, null);
	        _preview = (LinearLayout)view.FindViewById(Resource.Id.backgroundPreview);
	        _gridView = (GridView) view.FindViewById(Resource.Id.gridBackgrounds);
	        _progressBarHolder = (FrameLayout) view.FindViewById(Resource.Id.progressBarHolder);

            _adapter = new BackgroundAdapter(Activity);
	        _gridView.Adapter = _adapter;

            // Unspecified specs on both axes give the layout's own height before any background is
            // applied.
            _preview.Measure(View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            _previewHeight = _preview.MeasuredHeight;

            // Runs after the adapter is attached, since it moves the checkmark and reads the
            // selected color back from the adapter.
            SetPreviewOriginalOrDefault(_oldPicture, _oldBackgroundColor);

            // The plain background drawable replaces any picture before the tint is applied, and
            // the picture path and default flag are cleared to match.
            _gridView.ItemClick += (sender, args) =>
            {
                _adapter.SetCheckmark(args.Position);
                _preview.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background));
                SetPreviewColor(args.Position);
                _picturePath = null;
                _isDefault = false;
            };

            var typeFace = Typeface.CreateFromAsset(Activity.Assets, "RobotoCondensed-Regular.ttf");

            if (view != null)
            {
                Button pictureButton = view.FindViewById<Button>(Resource.Id.partyPictureButton);
                pictureButton.SetTypeface(typeFace, TypefaceStyle.Normal);
                pictureButton.Click += delegate {
                    Intent intent = new Intent(Activity, typeof(BackgroundCropper));
                    // The cropper's result arrives in OnActivityResult, which acts on any Ok
                    // result whatever the request code.
                    StartActivityForResult(intent, 1);
                };

                Button cancelButton = view.FindViewById<Button>(Resource.Id.partyCancelButton);
                cancelButton.SetTypeface(typeFace, TypefaceStyle.Normal);
                cancelButton.Click += delegate {
                    Dismiss();
                };

                Button saveButton = view.FindViewById<Button>(Resource.Id.partySaveButton);
                saveButton.SetTypeface(typeFace, TypefaceStyle.Normal);
                saveButton.Click += delegate {
                    // Passes the state as it stands: a null path with the picked color, or a
                    // picture path with whatever color was last set.
                    _finished.FinishedBackground(_picturePath, _backgroundColor, _isDefault);
                    Dismiss();
	            };
                Button defaultButton = view.FindViewById<Button>(Resource.Id.partyDefaultButton);
                defaultButton.SetTypeface(typeFace, TypefaceStyle.Normal);
                defaultButton.Click += delegate {
                    // SetPreviewOriginalOrDefault does not touch the flag, so it stays true until
                    // the next color or picture.
                    _isDefault = true;
                    SetPreviewOriginalOrDefault(_defaultPicture, _defaultBackground);
                };
                builder.SetView(view);
            }

            return builder.Create();
        }

		public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			// Callback from BackgroundCropper activity from startActivityForResult

			base.OnActivityResult(requestCode, resultCode, data);

			if (resultCode == Result.Ok)
			{
				// The cropper returns the picture's file path in the key extra.
				Drawable background = Drawable.CreateFromPath (data.GetStringExtra ("key"));
				_picturePath = data.GetStringExtra ("key");
				// -1 matches no grid position, so every checkmark is hidden.
				_adapter.SetCheckmark(-1);
                _preview.SetBackgroundDrawable(background);
                RelativeLayout.LayoutParams layout = (RelativeLayout.LayoutParams) _preview.LayoutParameters;
                // Keeps the preview at the height measured in OnCreateDialog while it shows the
                // picture; the cast needs RelativeLayout parameters from the preview's parent.
                layout.Height = _previewHeight;
                _preview.LayoutParameters = layout;
                _isDefault = false;
			}
		}

	    /// <summary>
	    /// A picture path wins over the color; with no picture, the color is matched against
	    /// ColorCircles by exact int value. For example, a null picture and the second palette
	    /// value check position 1 and tint the preview. A color outside the palette only checks
	    /// position 0 and leaves the preview and _backgroundColor untouched.
	    /// </summary>
	    private void SetPreviewOriginalOrDefault(string picture, int backgroundColor)
	    {
            bool set = false;

            if (picture == null)
            {
                for (int i = 0; i < ColorCircles.Length; i++)
                {
                    if (backgroundColor == ColorCircles[i])
                    {
                        _adapter.SetCheckmark(i);
                        _preview.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background));
                        SetPreviewColor(i);
                        _picturePath = null;
	                    set = true;
	                    break;
	                }
	            }
	        }
	        else
	        {
                Drawable background = Drawable.CreateFromPath(picture);
	            _preview.SetBackgroundDrawable(background);
	            RelativeLayout.LayoutParams layout = (RelativeLayout.LayoutParams)_preview.LayoutParameters;
	            layout.Height = _previewHeight;
	            _preview.LayoutParameters = layout;
	            _adapter.SetCheckmark(-1);
                _picturePath = picture;
                set = true;
            }
	        if (!set)
	        {
	            _adapter.SetCheckmark(0);
	        }

	    }

	    private void SetPreviewColor(int colorPos)
	    {

            // The adapter maps the position to its ColorCircles value, which is read back both as
            // the stored color and for an SrcAtop filter that tints the current background
            // drawable.
            _adapter.SetSelectedColor(colorPos);
            Color selectedColor = new Color((_adapter.GetSelectedColor()));
	        _backgroundColor = _adapter.GetSelectedColor();
	        _preview.Background.SetColorFilter(selectedColor, PorterDuff.Mode.SrcAtop);
	    }

		/// <summary>
		/// One grid cell per ColorCircles entry: a circle image tinted by multiply, with a
		/// checkmark visible only at _checkMark, where -1 checks none.
		/// </summary>
		private class BackgroundAdapter : BaseAdapter
		{
			private Activity _context;
			private int _selectedColor;
			private int _checkMark = -1;

			public BackgroundAdapter(Activity mContext)
			{
				_context = mContext;
			}

			public override int Count => ColorCircles.Length;

		    public override Java.Lang.Object GetItem(int position)
			{
				return null;
			}

			public override long GetItemId(int position)
			{
				return 0;
			}

			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				View v;
				ViewHolder holder;

				// Recycled cells carry their ViewHolder in Tag, so view lookups happen only on
				// first inflation.
				if (convertView == null)
				{
                    v = _context.LayoutInflater.Inflate(Resource.Layout.PartyColorCircle, null);
				    holder = new ViewHolder((ImageView) v.FindViewById(Resource.Id.circleColor), (ImageView) v.FindViewById(Resource.Id.circleCheck));

				    v.Tag = holder;
                }
				else
				{
					v = convertView;
					holder = (ViewHolder)convertView.Tag;
				}

				if (position == _checkMark)
				{
					holder.Checkmark.Visibility = ViewStates.Visible;
				}
				else
				{
					holder.Checkmark.Visibility = ViewStates.Gone;
				}
				// Every bind resets image and tint, because a recycled cell may still show another
				// position's color.
				holder.Image.SetImageResource(Resource.Drawable.unsplash_circle);
				holder.Image.SetScaleType(ImageView.ScaleType.CenterCrop);
				Color color = new Color((ColorCircles[position]));
				holder.Image.SetColorFilter (color, PorterDuff.Mode.Multiply);

				return v;
			}
			

			public void SetSelectedColor(int position)
			{
				_selectedColor = ColorCircles[position];
			}


			public int GetSelectedColor()
			{
				return _selectedColor;
			}

			public void SetCheckmark(int position)
			{
				_checkMark = position;
				// Invalidating makes the grid rebind its cells so the checkmark moves.
				NotifyDataSetInvalidated();
			}

			private class ViewHolder : Java.Lang.Object
			{
				public ImageView Image;
				public ImageView Checkmark;

				public ViewHolder(ImageView color, ImageView check)
				{
					Image = color;
					Checkmark = check;
				}
			}
		}

		public interface IOnBackgroundFinished
		{
			void FinishedBackground(string file, int color, bool isDefault);
		}
	}
}
