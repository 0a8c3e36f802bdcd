/*
 * Lets the soft keyboard insert GIF, PNG and JPEG content into an emoji edit text, and delivers
 * what it commits as a media attachment. OnCreateInputConnection advertises those MIME types and
 * wraps the original input connection with a listener. For each committed item, the listener
 * checks the active bubble group and its supported types, then copies the content into a new media
 * file on a background task. The attachment is dispatched on the UI thread. Every failure path
 * goes through one error action that releases the content permission and shows a toast.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.OS;
using Android.Views.InputMethods;
using Android.Support.V13.View.Inputmethod;
using Android.App;
using System.Threading.Tasks;
using Android.Widget;
using Android.Content;
using Prilafen.Framework;
using Android.Support.V4.OS;
using System.Linq;
using Java.Interop;
using Prilafen.Android.Common;
using Android.Content.Res;
using Prilafen.Framework.Text;

namespace Prilafen.Android
{
	public class ImageKeyboardEditText : global::Prilafen.Android.Common.EmojiEditText.IOnCreateInputConnection
	{
		const string TAG = "[ImageKeyboardEditText]";

		public IInputConnection OnCreateInputConnection (IInputConnection originalInputConnection, EditorInfo editorInfo)
		{
			try {
				// These types are only what the keyboard is told it may send; the group's own
				// supported types are checked again on each commit.
				EditorInfoCompat.SetContentMimeTypes (editorInfo, new string[] {"image/gif", "image/png", "image/jpg", "image/jpeg"});

				var onCommitContentListener = new OnCommitContentListener (
					(inputContentInfo, flags, opts) => {

						// The group captured here is the one the media goes to. The media type
						// lookup further on uses this same group at copy time.
						var group = Statics.ActiveVisualBubbleGroup;
						if (group == null) {
							Utils.DebugPrint (TAG, $"OnCreateInputConnection Statics.ActiveVisualBubbleGroup is null.");
							return false;
						}

						// The keyboard content is rejected at once when the active group accepts
						// no attachment types.
						var supportedMimeTypes = AttachmentManager.BuildMimeTypes(group);
						if(supportedMimeTypes == null || supportedMimeTypes.Count == 0) {
							Utils.DebugPrint(TAG, $"OnCreateInputConnection supportedMimeTypes is null or count is 0.");
							return false;
						}

						// Can run on the background task, so the toast is posted through the
						// application's synchronization context instead of being shown directly.
						Action error = () => {
							inputContentInfo.ReleasePermission();
							Application.SynchronizationContext.Post((o) => {
								Toast.MakeText(Application.Context, Resource.String.KeyboardDoesntSupportThis, ToastLength.Long).Show();
							}, null);

						};

						try {
							// Read permission for the URI is requested only on API 25 and later,
							// and only when the keyboard sets the grant flag.
							if (BuildCompat.IsAtLeastNMR1 && (flags & InputConnectionCompat.InputContentGrantReadUriPermission) != 0) {
								try {
									inputContentInfo.RequestPermission ();
								} catch (Exception e) {
									Utils.DebugPrint (TAG, $"OnCreateInputConnection exception requesting permission in callback: {e}");
									error.Invoke ();
									return false;
								}
							}

							bool mimeTypeSupported = false;
							// The first group MIME type found in the content description is enough
							// to accept it.
							foreach(string mimeType in supportedMimeTypes) {
								if(inputContentInfo.Description.HasMimeType(mimeType)) {
									mimeTypeSupported = true;
									break;
								}
							}

							if(!mimeTypeSupported) {
								Utils.DebugPrint(TAG, $"OnCreateInputConnection mimeType not supported.");
								error();
								return false;
							}

							// StartNew with an async lambda returns as soon as the lambda hits its
							// first await. The commit is answered with true before the copy
							// finishes, and later failures are shown only through error().
							Task.Factory.StartNew (async () => {
								try {
									AttachmentManager.Media.Types mediaType;
									var contentResolver = Application.Context.ContentResolver;
									var mimeType = string.Empty;

									// Is there a simpler way?
									var path = string.Empty;
									using (var stream = contentResolver.OpenInputStream (inputContentInfo.ContentUri)) {
										// Obtain MIME-type:
										mimeType = contentResolver.GetType (inputContentInfo.ContentUri);
										if (string.IsNullOrEmpty (mimeType)) {
											Utils.DebugPrint (TAG, $"OnCreateInputConnection contentResolver.GetType failed.");
											error ();
											return;
										}

										IEnumerable<AttachmentManager.Media> mediaTypes = AttachmentManager.BuildMediaTypes (group, mimeType);
										if (mediaTypes == null || mediaTypes.Count () == 0) {
											Utils.DebugPrint (TAG, $"OnCreateInputConnection unable to get mediaType from mimeType: {mimeType}");
											error ();
											return;
										}

										// Find a media path. This could be better.
										if (mimeType.StartsWith ("audio")) {
											mediaType = AttachmentManager.Media.Types.Audio;
										} else if (mimeType.StartsWith ("video")) {
											mediaType = AttachmentManager.Media.Types.VideoGallery;
										} else {
											mediaType = mediaTypes.ElementAt (0).Type;
										}

										var mediaPath = AttachmentManager.GetMediaTypePath (mediaType);
										var extension = MediaUtils.GetExtensionFromMimeType (mimeType);

										// A new file path is generated under the media folder for
										// that kind, with an extension matching the MIME type.
										path = MediaManager.GeneratePrilafenMediaLocationUsingExtension (mediaPath, extension);
										MediaShareDeletes.Add (path);
										Utils.DebugPrint (TAG, $"OnCreateInputConnection about to create file in public path for mediaPath: {mediaPath}; and extension: {extension}; and path: {path}");

										// Obtain stream of content and copy into file path.
										using (var pathStream = File.Create(path)) {
											// Copies the keyboard's stream into the new file; both
											// streams are closed before the attachment is
											// dispatched.
											await stream.CopyToAsync(pathStream);
										}
									}

									Utils.DebugPrint (TAG, $"OnCreateInputConnection about to AttachmentManager.DispatchMedia for mediaType: {mediaType}; and path: {path}");

									// Dispatch runs on the UI thread with the group captured at
									// commit time, even if the active group has changed since.
									Application.SynchronizationContext.Post ((obj) => {
										AttachmentManager.DispatchMedia (mediaType, group, path);
									}, null);

									// Permission is released only after the copy; error paths
									// release it inside error().
									inputContentInfo.ReleasePermission ();
								} catch (Exception e) {
									Utils.DebugPrint (TAG, $"OnCreateInputConnection exception getting content: {e}");
									error ();
									return;
								}
							});

							return true;
						} catch (Exception e) {
							Utils.DebugPrint (TAG, $"OnCreateInputConnection exception in callback: {e}");
							error ();
							return false;
						}
					});

				return InputConnectionCompat.CreateWrapper (originalInputConnection, editorInfo, onCommitContentListener);
			} catch (Exception e) {
				Utils.DebugPrint (TAG, $"OnCreateInputConnection exception in OnCreateInputConnection: {e}");
				return null;
			}
		}

		/// <summary>
		/// Adapts a managed delegate to the Java listener interface; deriving from Java.Lang.Object
		/// lets the instance be handed to Android code.
		/// </summary>
		class OnCommitContentListener : Java.Lang.Object, InputConnectionCompat.IOnCommitContentListener
		{
			private Func<InputContentInfoCompat,int,Bundle,bool> _onCommitContent;
			public OnCommitContentListener (Func<InputContentInfoCompat,int,Bundle,bool> onCommitContent)
			{
				_onCommitContent = onCommitContent;
			}

			public bool OnCommitContent (InputContentInfoCompat inputContentInfo, int flags, Bundle opts)
			{
				return _onCommitContent (inputContentInfo, flags, opts);
			}
		}
	}
}
