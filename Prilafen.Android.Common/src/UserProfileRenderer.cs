/*
 * Renders a UserProfile element as an inflated Android layout with a thumbnail, title, subtitle
 * and an editable status line, and keeps those views in step with the element's bindable
 * properties. Tapping the thumbnail opens a menu whose entries depend on the element's permission
 * flags and on whether a real picture is shown. Picking from the camera or the gallery goes
 * through the bootstrapper activity's result event and then a crop activity. The cropped bytes
 * become the new thumbnail. Status edits toggle between a label and an editor, and the result is
 * written back to the element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Provider;
using Android.Widget;
using Prilafen.Framework;
using Prilafen.Framework.Mobile;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using Android.Net;
using ContentUris = Android.Content.ContentUris;
using IOException = System.IO.IOException;
using Math = System.Math;
using ProgressBar = Android.Widget.ProgressBar;
using ImageButton = Android.Widget.ImageButton;
using OperationCanceledException = System.OperationCanceledException;
using View = Android.Views.View;
using Uri = Android.Net.Uri;
using Android.Content.PM;
using Android.Support.V4.Content;
using Android.App;
using Android.Support.V4.App;
using Android.Content;
using Android.Text;
using Android.Views.InputMethods;
using Android.Content.Res;

[assembly: ExportRenderer(typeof(UserProfile), typeof(Prilafen.Android.Common.UserProfileRenderer))]

namespace Prilafen.Android.Common
{
	public class UserProfileRenderer : ViewRenderer<UserProfile, View>
	{
		#region Constants

		/// <summary>
		/// View references are filled once in OnElementChanged; the Set* helpers assume they are
		/// non-null.
		/// </summary>
		private ImageView _thumbnail;
		/// <summary>
		/// Its visibility also serves as a busy flag: thumbnail taps are ignored while it is
		/// visible.
		/// </summary>
		private ProgressBar _thumbnailLoading;
		private TextView _title;
		private TextView _subtitle;
		private View _titleSubtitleBackground;
		private View _statusContainer;
		private TextView _statusText;
		private ImageButton _statusButton;
		private EditText _statusEdit;

		/// <summary>
		/// True when the generated default picture is shown; it hides the "view" and "remove" menu
		/// entries.
		/// </summary>
		private bool _isDefaultThumbnail;
		private bool _viewLoading;

		#endregion

		#region Constructor

		public UserProfileRenderer () {}

        /// <summary>
        /// Adapts the activity's result event, whose tuple holds request code, result and intent,
        /// to OnActivityResult.
        /// </summary>
        private void OnActivityResultHandler(object sender, Tuple<int, global::Android.App.Result, Intent> e) {
            OnActivityResult(e.Item1, e.Item2, e.Item3);
        }

        /// <summary>
        /// Chooses a loader by the image source's runtime type; any other source type yields null.
        /// </summary>
        private static IImageSourceHandler GetHandler (Xamarin.Forms.ImageSource source)
		{
			IImageSourceHandler returnValue = null;
			if (source is UriImageSource) {
				returnValue = new ImageLoaderSourceHandler ();
			} else if (source is FileImageSource) {
				returnValue = new FileImageSourceHandler ();
			} else if (source is StreamImageSource) {
				returnValue = new StreamImagesourceHandler ();
			}
			return returnValue;
		}

		#endregion

		#region Actions

		/// <summary>
		/// Request codes passed to StartActivityForResult and matched again in OnActivityResult.
		/// </summary>
		private const int IntentImageGallery = 42;
		private const int IntentImageCamera = 43;
		private const int IntentCrop = 3;

		/// <summary>
		/// File path handed to the camera as its output target; the camera result is read from
		/// here, not from the returned intent.
		/// </summary>
		private string _lastCameraPhotoLocation;

		/// <summary>
		/// Each launch subscribes the handler once, so it unsubscribes on entry to get exactly one
		/// callback per request. It resubscribes only before starting the crop step. Camera and
		/// gallery results both end in DoCrop, and the crop result sets the thumbnail.
		/// </summary>
		private async void OnActivityResult(int requestCode, global::Android.App.Result resultCode, Intent data)
		{
			var activity = Xamarin.Forms.Forms.Context as PluginPageBootstrapper;
            activity.ActivityResultHandlers -= OnActivityResultHandler;

			if (resultCode != global::Android.App.Result.Ok)
			{
				return;
			}

			if (requestCode == IntentCrop)
			{
				// The crop activity exposes its output through a static property rather than the
				// result intent.
				var b = CropImage.CroppedResult;

				if (Element.ThumbnailChanged != null)
				{
					Element.ThumbnailChanged(this, b);
				}

				// Each load gets a fresh stream over the cropped bytes.
				Element.Thumbnail = ImageSource.FromStream(() => new MemoryStream(b));
			}
			else if (requestCode == IntentImageCamera)
			{
				// Without a recorded output path there is no photo file to crop, so the result is
				// dropped.
				if (_lastCameraPhotoLocation == null)
				{
					return;
				}

				var path = _lastCameraPhotoLocation;

                activity.ActivityResultHandlers += OnActivityResultHandler;
				DoCrop(path);
			}
			else if (requestCode == IntentImageGallery)
			{
				if (data != null)
				{
					try
					{
						// The picked content URI is copied into a new local file whose extension
						// comes from its MIME type, because the crop activity takes a file path.
						// Any failure in resolving, creating or copying shows the access toast.
						var uri = data.Data;
						var path = MediaManager.GeneratePrilafenMediaLocationUsingExtension(MediaManager.GetPrilafenPicturesPath, MediaUtils.GetExtensionFromMimeType(activity.ContentResolver.GetType(uri)));
						using (var pathStream = File.Create(path))
						using (var stream = activity.ContentResolver.OpenInputStream(uri))
						{
                            await stream.CopyToAsync(pathStream);
						}

                        activity.ActivityResultHandlers += OnActivityResultHandler;
						DoCrop(path);
					}
					catch
					{
						Toast.MakeText(activity, Resource.String.prilafen_cannot_access_photo, ToastLength.Long).Show();
					}
				}
				else
				{
					Toast.MakeText(activity, Resource.String.prilafen_cannot_set_photo, ToastLength.Long).Show();
				}
			}
		}
		/// <summary>
		/// The crop activity reads the source file from the "ImagePath" extra and answers with
		/// request code IntentCrop.
		/// </summary>
		private void DoCrop(string file)
		{
			var activity = Xamarin.Forms.Forms.Context as Activity;
			var intent = new Intent (activity, typeof(CropImage));
			intent.PutExtra("ImagePath", file);
			activity.StartActivityForResult(intent, IntentCrop);
		}

		/// <summary>
		/// MediaViewer receives the thumbnail through a static property set just before it starts.
		/// </summary>
		private void OpenPhoto(PrilafenThumbnail photo)
		{
			var context = Xamarin.Forms.Forms.Context as Activity;
			MediaViewer.Thumbnail = photo;
			var intent = new Intent(context, typeof(MediaViewer));
			context.StartActivity(intent);
		}

		#endregion

		#region Callbacks

		/// <summary>
		/// The native view is built only when the renderer first gets an element. Replacing one
		/// element with another does not rebuild it.
		/// </summary>
		protected override void OnElementChanged(ElementChangedEventArgs<UserProfile> e)
		{
			base.OnElementChanged(e);

			if (e.OldElement == null && Element != null)
			{
				var view = (Xamarin.Forms.Forms.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater).Inflate(Resource.Layout.UserProfile, null);

				_thumbnail = view.FindViewById<ImageView>(Resource.Id.UserProfileThumbnail);
				_thumbnailLoading = view.FindViewById<ProgressBar>(Resource.Id.UserProfileThumbnailLoading);
				_title = view.FindViewById<TextView>(Resource.Id.UserProfileTitle);
				_subtitle = view.FindViewById<TextView>(Resource.Id.UserProfileSubtitle);
				_titleSubtitleBackground = view.FindViewById<View>(Resource.Id.UserProfileThumbnailTitleSubtitleBackground);
				_statusContainer = view.FindViewById<View>(Resource.Id.UserProfileStatusContainer);
				_statusText = view.FindViewById<TextView>(Resource.Id.UserProfileStatusText);
				_statusButton = view.FindViewById<ImageButton>(Resource.Id.UserProfileStatusChange);
				_statusEdit = view.FindViewById<EditText>(Resource.Id.UserProfileStatusEdit);
				
				// Captured by the click handler: false means the label is shown, true means the
				// editor is open.
				var statusState = false;

				_statusButton.Click += (sender, e2) => 
				{
					if (Element == null)
					{
						return;
					}

					statusState = !statusState;

					if (statusState)
					{
						_statusText.Visibility = ViewStates.Gone;
						_statusEdit.Visibility = ViewStates.Visible;
						_statusButton.SetImageResource(Resource.Drawable.Accept);
						// Focus, select-all and the keyboard request run after a 100 ms delay,
						// once the editor has become visible.
						_statusEdit.PostDelayed(() => 
						{
							_statusEdit.RequestFocus();
							_statusEdit.SetSelection(0, _statusEdit.Length());
							var manager = (InputMethodManager)Xamarin.Forms.Forms.Context.GetSystemService(Context.InputMethodService);
							if (manager != null)
							{
								manager.ShowSoftInput(_statusEdit, 0);
							}
						}, 100);
					}
					else
					{
						_statusText.Visibility = ViewStates.Visible;
						_statusEdit.Visibility = ViewStates.Gone;
						_statusButton.SetImageResource(Resource.Drawable.Edit);
						// An empty status is rejected when the element disallows it: the editor
						// text is restored from the element's status, which is left unchanged.
						if (!Element.CanSetEmptyStatus && string.IsNullOrWhiteSpace(_statusEdit.Text))
						{
							_statusEdit.Text = Element.Status;
							new Page().DisplayAlert(Resources.GetString(Resource.String.user_profile_empty_status_error_title), Resources.GetString(Resource.String.user_profile_empty_status_error_message), Resources.GetString(Resource.String.prilafen_ok));
							return;
						}
						// StatusChanged fires only when the text differs from the current status.
						// Status is then set, which refreshes the label through SetStatus.
						if (Element.StatusChanged != null && Element.Status != _statusEdit.Text)
						{
							Element.StatusChanged(this, _statusEdit.Text);
						}
						Element.Status = _statusEdit.Text;
					}
				};

				// SetTitle must run before SetThumbnail because the default picture reads
				// _title.Text.
				SetTitle();
				// The default picture is drawn from the title.
				SetThumbnail();
				SetSubtitle();
				SetTitleSubtitleBackground();
				SetStatusIsVisible();
				SetStatus();

				// Until this call Control is null, and OnElementPropertyChanged ignores every
				// change.
				SetNativeControl(view);
			}
		}

		/// <summary>
		/// The shared background is hidden only when both title and subtitle are blank or
		/// whitespace.
		/// </summary>
		private void SetTitleSubtitleBackground()
		{
			if (string.IsNullOrWhiteSpace(Element.Title) && string.IsNullOrWhiteSpace(Element.Subtitle))
			{
				_titleSubtitleBackground.Visibility = ViewStates.Gone;
			}
			else
			{
				_titleSubtitleBackground.Visibility = ViewStates.Visible;
			}
		}

		private void SetTitle () 
		{
			if (!string.IsNullOrWhiteSpace(Element.Title))
			{
				_title.Visibility = ViewStates.Visible;
			}
			else
			{
				_title.Visibility = ViewStates.Gone;
			}
			// The text is assigned even when hidden, so SetThumbnail can still read it.
			_title.Text = Element.Title;
		}
		private void SetSubtitle () 
		{
			if (!string.IsNullOrWhiteSpace(Element.Subtitle))
			{
				_subtitle.Visibility = ViewStates.Visible;
			}
			else
			{
				_subtitle.Visibility = ViewStates.Gone;
			}
			_subtitle.Text = Element.Subtitle;
		}
		private void SetStatusIsVisible () {
			_statusContainer.Visibility = Element.StatusIsVisible ? ViewStates.Visible : ViewStates.Gone;
		}
		/// <summary>
		/// A blank status is shown as the placeholder; the editor gets the status itself.
		/// </summary>
		private void SetStatus () {
			var defaultStatus = Resources.GetText(Resource.String.user_presence_enter_status_placeholder);
			var status = string.IsNullOrWhiteSpace(Element.Status) ? defaultStatus : Element.Status;
			_statusText.Text = status;
			_statusEdit.Text = Element.Status;
		}

		/// <summary>
		/// Null, a failed load or a handler exception all fall back to the title-based default
		/// picture. An unsupported source type fails on the null handler and takes the same path.
		/// The spinner is hidden in every case.
		/// </summary>
		private async void SetThumbnail()
		{
			SetThumbnailOptions();
			if (Element.Thumbnail == null)
			{
				GenericImageLoader.LoadDefault(_thumbnail, _title.Text);
				_isDefaultThumbnail = true;
			}
			else
			{
				try
				{
					_thumbnailLoading.Visibility = ViewStates.Visible;
					var image = await GetHandler(Element.Thumbnail).LoadImageAsync(Element.Thumbnail, Xamarin.Forms.Forms.Context);
					if (image == null)
					{
						GenericImageLoader.LoadDefault(_thumbnail, _title.Text);
						_isDefaultThumbnail = true;
					}
					else
					{
						_thumbnail.SetImageBitmap(image);
						_isDefaultThumbnail = false;
					}
				}
				catch
				{
					GenericImageLoader.LoadDefault(_thumbnail, _title.Text);
					_isDefaultThumbnail = true;
				}
				finally
				{
					_thumbnailLoading.Visibility = ViewStates.Gone;
				}
			}
		}
		/// <summary>
		/// SetOnClickListener replaces any earlier listener, so calling this on each thumbnail load
		/// leaves a single handler.
		/// </summary>
		private void SetThumbnailOptions()
		{
			_thumbnail.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
			{
				if (_thumbnailLoading.Visibility == ViewStates.Visible)
				{
					return;
				}

				if (Element == null)
				{
					return;
				}

				// Remove and view need a real picture; edit depends only on the element's flag.
				var removeThumbnail = Element.CanRemoveThumbnail && !_isDefaultThumbnail;
				var viewThumbnail = Element.CanViewThumbnail && !_isDefaultThumbnail;
				var modifyThumbnail = Element.CanEditThumbnail;

				// Entries 0 to 3 of this list are used as the view, take, choose and remove
				// actions.
				var allPhotoActions = Common.GetAllPhotoActions(Context);

				// Each entry pairs a display item with a key. The dialog's selection index indexes
				// this same list. For example, with viewing off and edit and remove on, the items
				// are take, choose and remove, and selection 0 means "take".
				var itemsPhoto = new List<Tuple<Tuple<string, int>, string>>();
				if (viewThumbnail)
				{
					itemsPhoto.Add(new Tuple<Tuple<string, int>, string>(allPhotoActions[0], "view"));
				}
				if (modifyThumbnail)
				{
					itemsPhoto.Add(new Tuple<Tuple<string, int>, string>(allPhotoActions[1], "take"));
					itemsPhoto.Add(new Tuple<Tuple<string, int>, string>(allPhotoActions[2], "choose"));
				}
				if (removeThumbnail)
				{
					itemsPhoto.Add(new Tuple<Tuple<string, int>, string>(allPhotoActions[3], "remove"));
				}

				// With every action disallowed, the tap does nothing and no dialog is shown.
				if (!itemsPhoto.Any())
				{
					return;
				}

				var activity = Xamarin.Forms.Forms.Context as PluginPageBootstrapper;
				SelectionsDialog.Create(activity, itemsPhoto.Select(x => x.Item1).ToList(), async (selection) =>
				{
					switch (itemsPhoto[selection].Item2)
					{
					case "view":
						{
							if (Element.FetchThumbnail == null)
							{
								break;
							}
							else
							{
								_viewLoading = true;
								_thumbnailLoading.Visibility = ViewStates.Visible;
								PrilafenThumbnail previousThumbnail;
								try
								{
									// The finally block clears the spinner even if fetching
									// throws. A null result opens nothing.
									previousThumbnail = await Element.FetchThumbnail();
								}
								finally
								{
									_viewLoading = false;
									_thumbnailLoading.Visibility = ViewStates.Gone;
								}
								if (previousThumbnail != null)
								{
									OpenPhoto(previousThumbnail);
								}
							}
							break;
						}
					case "take":
						{
							// Without camera permission, no camera intent is started; the case
							// ends after a permission request or a rationale screen.
							if (ContextCompat.CheckSelfPermission(activity, global::Android.Manifest.Permission.Camera) != Permission.Granted)
							{
								if (ActivityCompat.ShouldShowRequestPermissionRationale(activity, global::Android.Manifest.Permission.Camera))
								{
									ActivityCompat.RequestPermissions(activity, new string[] { global::Android.Manifest.Permission.Camera }, 474);
								}
								else
								{
									Permissions.OpenPermissionRationale(activity, Permissions.Permission.Camera);
								}
								break;
							}

							activity.ActivityResultHandlers += OnActivityResultHandler;
							var intent = new Intent(MediaStore.ActionImageCapture);
							// A fresh file location is generated for each capture. Its path is
							// kept in _lastCameraPhotoLocation for the result step.
							_lastCameraPhotoLocation = MediaManager.GeneratePrilafenPictureLocation();
							var uri = Uri.FromFile(new Java.IO.File(_lastCameraPhotoLocation));
							intent.PutExtra(MediaStore.ExtraOutput, uri);
							activity.StartActivityForResult(intent, IntentImageCamera);

						}
						break;
					case "choose":
						{
							activity.ActivityResultHandlers += OnActivityResultHandler;
							var intent = new Intent(Intent.ActionGetContent);
							intent.SetType("image/*");
							activity.StartActivityForResult(intent, IntentImageGallery);
						}
						break;
					case "remove":
						{
							if (Element.ThumbnailRemoved != null)
							{
								Element.ThumbnailRemoved(this, null);
							}
							// Clearing Thumbnail triggers SetThumbnail, which shows the default
							// picture and marks it as default.
							Element.Thumbnail = null;
						}
						break;
					}
				}, true).Show();
			}));
		}
		/// <summary>
		/// Each property refreshes only its own views. A title change also redraws the thumbnail,
		/// since the default picture depends on the title text.
		/// </summary>
		protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			if (Control == null || Element == null)
			{
				return;
			}

			if (e.PropertyName == UserProfile.ThumbnailProperty.PropertyName)
			{
				SetThumbnail();
			}
			if (e.PropertyName == UserProfile.TitleProperty.PropertyName)
			{
				SetTitle();
				SetTitleSubtitleBackground();
                SetThumbnail();
			}
			if (e.PropertyName == UserProfile.SubtitleProperty.PropertyName)
			{
				SetSubtitle();
				SetTitleSubtitleBackground();
			}
			if (e.PropertyName == UserProfile.StatusIsVisibleProperty.PropertyName)
			{
				SetStatusIsVisible();
			}
			if (e.PropertyName == UserProfile.StatusProperty.PropertyName)
			{
				SetStatus();
			}
		}

		#endregion
	}
}
