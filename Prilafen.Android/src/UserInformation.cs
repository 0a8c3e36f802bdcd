/*
 * Builds a tabbed Android dialog that shows what each chat service reports about a person, a group
 * or an address. Every public CreateDialog overload reduces its input to ServiceContainer entries
 * for services that implement IUserInformation, and the private CreateDialog keeps only running
 * services before inflating the dialog. SetupTabs then binds a PagerAdapter that creates one
 * UserInformationPage per container. Each page asks its service for information, a thumbnail and
 * up to three actions. It does this through callbacks whose view updates are sent back through a
 * run-on-UI-thread delegate. The dialog's dismiss action is captured late so that the
 * start-a-party button can close the dialog after launching a new message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bubbles;
using Prilafen.Framework.Text.Android;
using GenericImageLoader = Prilafen.Android.Common.GenericImageLoader;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Service = Prilafen.Framework.Service;

namespace Prilafen.Android
{
   public class UserInformation
   {
      /// <summary>
      /// Returns null when the bubble's service cannot supply user information or when the
      /// participant address is the non-signed channel. Otherwise it opens a single-tab dialog. The
      /// non-signed check applies to every bubble, not only party bubbles. Start-a-party stays
      /// enabled, and hasStartAPartyClickAction decides whether launching a party later closes the
      /// dialog.
      /// </summary>
      public static AlertDialog CreateDialog(Activity activity, VisualBubble bubble, bool hasStartAPartyClickAction = false)
      {
         // Only use an information dialog if the service allows it
         if (!(bubble.Service is IUserInformation))
            return null;

         // Don't open a dialog if the bubble address is the non-signed channel
         if (bubble.ParticipantAddress == VisualBubble.NonSignedChannel)
            return null;

         return CreateDialog(activity, new ServiceContainer[]
         {
            new ServiceContainer()
            {
               // In a party, the bubble's Address names the party, so the participant's own
               // address is queried instead. Outside a party, the bubble's Address is already the
               // other person's.
               Name = bubble.Service.Information.ServiceName,
               Address = bubble.Party ? bubble.ParticipantAddress : bubble.Address,
               Service = bubble.Service,
               UserInformation = bubble.Service as IUserInformation
            }
         }, false, hasStartAPartyClickAction);
      }

      /// <summary>
      /// Single tab for an explicit address, using the default flags: start-a-party enabled and no
      /// dismissal after it. Returns null when the service lacks IUserInformation.
      /// </summary>
      public static AlertDialog CreateDialog(Activity activity, Service service, string address)
      {
         // Only use an information dialog if the service allows it
         if (!(service is IUserInformation))
            return null;

         return CreateDialog(activity, new ServiceContainer[]
         {
            new ServiceContainer()
            {
               Name = service.Information.ServiceName,
               Address = address,
               Service = service,
               UserInformation = service as IUserInformation
            }
         });
      }

      /// <summary>
      /// Same as the address overload but takes the address from a participant. It returns null
      /// under the same condition.
      /// </summary>
      public static AlertDialog CreateDialog(Activity activity, Service service, PrilafenParticipant participant)
      {
         // Only use an information dialog if the service allows it
         if (!(service is IUserInformation))
            return null;

         return CreateDialog(activity, new ServiceContainer[]
         {
            new ServiceContainer()
            {
               Name = service.Information.ServiceName,
               Address = participant.Address,
               Service = service,
               UserInformation = service as IUserInformation
            }
         });
      }

      /// <summary>
      /// Opens one tab per contact id whose service supports user information, and returns null
      /// when no id qualifies. Start-a-party is disabled for contact dialogs because of the true
      /// passed below.
      /// </summary>
      public static AlertDialog CreateDialog (Activity activity, Contact contact)
      {
         var ids = contact.Ids.Where(x => x.Service is IUserInformation).ToList();

         if (!ids.Any())
            return null;

         // Ids label their tabs by their own Name only when there are at least two ids and all of
         // them belong to Text services. For example, two Text ids show their Names, while a
         // single Text id, or a Text id mixed with another service, shows ServiceName.
         var useIdName = ids.Count > 1 && ids.Count(x => x.Service is Text) == ids.Count;

         return CreateDialog(activity, ids.Select(x => new ServiceContainer
         {
            Name = useIdName ? x.Name : x.Service.Information.ServiceName,
            Address = x.Id,
            Service = x.Service,
            UserInformation = x.Service as IUserInformation
         }).ToArray(), true);
      }

      /// <summary>
      /// Single tab for a bubble group's address. Returns null when the group's service lacks
      /// IUserInformation.
      /// </summary>
      public static AlertDialog CreateDialog(Activity activity, BubbleGroup group)
      {
         if (!(group.Service is IUserInformation))
            return null;

         return CreateDialog(activity, new ServiceContainer[]
         {
            new ServiceContainer()
            {
               Name = group.Service.Information.ServiceName,
               Address = group.Address,
               Service = group.Service,
               UserInformation = group.Service as IUserInformation
            }
         });
      }

      /// <summary>
      /// One tab per member group of the unified group whose service supports user information.
      /// Returns null when none does. The start-a-party flags are passed through unchanged.
      /// </summary>
      public static AlertDialog CreateDialog(Activity activity, UnifiedBubbleGroup unifiedBubbleGroup, bool hasStartAPartyClickAction = false)
      {
         var groups = unifiedBubbleGroup.Groups.Where(x => x.Service is IUserInformation).ToList();

         if (!groups.Any())
            return null;

         return CreateDialog(activity, groups.Select(x => new ServiceContainer
         {
            Name = x.Service.Information.ServiceName,
            Address = x.Address,
            Service = x.Service,
            UserInformation = x.Service as IUserInformation
         }).ToArray(), false, hasStartAPartyClickAction);
      }

      /// <summary>
      /// Everything one tab needs. Name becomes the tab title, Address is what every service call
      /// is made with, and UserInformation is the same Service viewed through its IUserInformation
      /// interface.
      /// </summary>
      public class ServiceContainer
      {
         public string Name { get; set; }
         public IUserInformation UserInformation { get; set; }
         public string Address { get; set; }
         public Service Service { get; set; }
      }

      /// <summary>
      /// One tab's content. It holds the views found in the inflated page and the last information
      /// result, and it fills the views from asynchronous service callbacks.
      /// </summary>
      private class UserInformationPage
      {
         /// <summary>
         /// Service callbacks may arrive on any thread, so every view change made inside them is
         /// wrapped in this delegate.
         /// </summary>
         private readonly Action<Action> _runOnUiThread;
         private readonly Context _context;
         private readonly bool _disableStartAParty;
         /// <summary>
         /// Run after the start-a-party button has launched the new-message screen. It may be null.
         /// </summary>
         private readonly Action _startPartyEndAction;

         private View _view;
         private ImageView _thumbnail;
         private View _thumbnailProgress;
         private View _primaryAction;
         private ImageView _primaryActionThumbnail;
         private TextView _primaryActionTitle;
         private TextView _primaryActionSubtitle;
         private TextView _primaryActionUserHandle;
         private View _primaryActionLastSeen;
         private TextView _primaryActionLastSeenText;
         private View _primaryActionPresence;
         private ImageView _primaryActionPresenceThumbnail;
         private View _secondaryAction;
         private ImageView _secondaryActionThumbnail;
         private Com.Github.Clans.Fab.FloatingActionButton _tertiaryAction;
         private View _status;
         private TextView _statusText;
         private Animation _fadeInPrimaryActionThumbnail;
         private Animation _fadeInSecondaryActionThumbnail;
         /// <summary>
         /// The previous GetUserInformation result. Title, subtitle, handle, presence and last-seen
         /// fade in only when they differ from it, and because it is null before the first result,
         /// everything fades in the first time.
         /// </summary>
         private global::Prilafen.Framework.UserInformation _userInformation;

         public ServiceContainer ServiceContainer { get; }

         /// <summary>
         /// Only stores its arguments. No view exists until CreateView runs.
         /// </summary>
         public UserInformationPage(Context context, Action<Action> runOnUiThread, ServiceContainer serviceContainer, bool disableStartAParty = false, Action startPartyEndAction = null)
         {
            ServiceContainer = serviceContainer;
            _runOnUiThread = runOnUiThread;
            _context = context;
            _disableStartAParty = disableStartAParty;
            _startPartyEndAction = startPartyEndAction;
         }

         /// <summary>
         /// Gives the secondary card the same height as the primary card. The primary card's height
         /// is only known after layout, so the work is done in a global layout listener that
         /// removes itself after its first run. Each call therefore adjusts the height once.
         /// </summary>
         private void ResizeSecondaryActionToHeightOfPrimaryAction()
         {
            var primaryActionCard = _view.FindViewById<View>(Resource.Id.PrimaryActionCard);
            var secondaryActionCard = _view.FindViewById<View>(Resource.Id.SecondaryActionCard);

            // Declared before it is assigned so that the lambda can refer to its own listener when
            // unregistering.
            AndroidUtils.GlobalLayoutChanged changeListener = null;
            changeListener = new AndroidUtils.GlobalLayoutChanged(() =>
            {
               var parameters = (RelativeLayout.LayoutParams)secondaryActionCard.LayoutParameters;
               parameters.Height = primaryActionCard.Height;
               secondaryActionCard.LayoutParameters = parameters;

               primaryActionCard.ViewTreeObserver.RemoveGlobalOnLayoutListener(changeListener);
            });

            primaryActionCard.ViewTreeObserver.AddOnGlobalLayoutListener(changeListener);
         }

         /// <summary>
         /// Makes the thumbnail square once it has been laid out by setting its height to its
         /// measured width; for example, a 720 px wide image becomes 720 px tall. Like the resize
         /// above, it runs once and then unregisters.
         /// </summary>
         private void SquareThumbnail()
         {
            AndroidUtils.GlobalLayoutChanged changeListener = null;
            changeListener = new AndroidUtils.GlobalLayoutChanged(() =>
            {
               var parameters = (FrameLayout.LayoutParams)_thumbnail.LayoutParameters;
               parameters.Height = _thumbnail.Width;
               _thumbnail.LayoutParameters = parameters;

               _thumbnail.ViewTreeObserver.RemoveGlobalOnLayoutListener(changeListener);
            });

            _thumbnail.ViewTreeObserver.AddOnGlobalLayoutListener(changeListener);
         }

         /// <summary>
         /// Must run before any Load method, because every field used by the loaders and callbacks
         /// is assigned here. It also colours the floating button from resources and prepares the
         /// two reusable 200 ms decelerating fade-ins for the action thumbnails.
         /// </summary>
         private void HookViews(View view)
         {
            _view = view;
            _thumbnail = view.FindViewById<ImageView> (Resource.Id.Thumbnail);
            _thumbnailProgress = view.FindViewById<View>(Resource.Id.ThumbnailProgress);
            _primaryAction = view.FindViewById<View> (Resource.Id.PrimaryAction);
            _primaryActionThumbnail = view.FindViewById<ImageView> (Resource.Id.PrimaryActionThumbnail);
            _primaryActionTitle = view.FindViewById<TextView> (Resource.Id.PrimaryActionTitle);
            _primaryActionSubtitle = view.FindViewById<TextView> (Resource.Id.PrimaryActionSubtitle);
            _primaryActionUserHandle = view.FindViewById<TextView>(Resource.Id.PrimaryActionUserHandle);
            _primaryActionLastSeen = view.FindViewById<View>(Resource.Id.PrimaryActionLastSeen);
            _primaryActionLastSeenText = view.FindViewById<TextView>(Resource.Id.PrimaryActionLastSeenText);
            _primaryActionPresence = view.FindViewById<View>(Resource.Id.PrimaryActionPresence);
            _primaryActionPresenceThumbnail = view.FindViewById<ImageView>(Resource.Id.PrimaryActionPresenceThumbnail);
            _secondaryAction = view.FindViewById<View> (Resource.Id.SecondaryAction);
            _secondaryActionThumbnail = view.FindViewById<ImageView> (Resource.Id.SecondaryActionThumbnail);
            _tertiaryAction = view.FindViewById<Com.Github.Clans.Fab.FloatingActionButton>(Resource.Id.TertiaryAction);
            // GetColor returns an Android Color, and the button's colour properties take ARGB
            // integers.
            _tertiaryAction.ColorNormal = _context.Resources.GetColor(Resource.Color.materialFabNormal).ToArgb();
            _tertiaryAction.ColorPressed = _context.Resources.GetColor(Resource.Color.materialFabPressed).ToArgb();
            _tertiaryAction.ColorRipple = _context.Resources.GetColor(Resource.Color.materialFabRipple).ToArgb();
            _status = view.FindViewById<View>(Resource.Id.Status);
            _statusText = view.FindViewById<TextView>(Resource.Id.StatusText);

            _fadeInPrimaryActionThumbnail = new AlphaAnimation(0f, 1.0f);
            _fadeInPrimaryActionThumbnail.Interpolator = new DecelerateInterpolator();
            _fadeInPrimaryActionThumbnail.Duration = 200;
            _fadeInSecondaryActionThumbnail = new AlphaAnimation(0f, 1.0f);
            _fadeInSecondaryActionThumbnail.Interpolator = new DecelerateInterpolator();
            _fadeInSecondaryActionThumbnail.Duration = 200;

            // In night mode the secondary icon is inverted once, here. The primary icon is decided
            // for each result in LoadPrimaryAction.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
               _secondaryActionThumbnail.InvertColors();

            // Registered now so that the square size is applied on the first layout pass after
            // inflation.
            SquareThumbnail();
         }

         /// <summary>
         /// When enabled, a tap shows the progress spinner, asks the service for the thumbnail with
         /// false as its flag, and opens the result in the media viewer. The request in
         /// LoadThumbnail passes true. Disabling removes the listener, so tapping does nothing.
         /// </summary>
         private void SetThumbnailClick(bool enable)
         {
            if (enable)
            {

               _thumbnail.SetOnClickListener(new AndroidUtils.ButtonClicked(() => 
               {
                  try
                  {
                     _thumbnailProgress.Visibility = ViewStates.Visible;

                     // The spinner is hidden inside the callback, which is marshalled to the UI
                     // thread. The catch below only hides it when the request itself throws.
                     ServiceContainer.UserInformation.GetUserInformationThumbnail(ServiceContainer.Address, false, result =>
                        {
                           _runOnUiThread(() =>
                           {
                              _thumbnailProgress.Visibility = ViewStates.Gone;

                              ViewPhoto(result);
                           });
                        });
                  }
                  catch
                  {
                     _thumbnailProgress.Visibility = ViewStates.Gone;
                  }
               }));
            }
            else
            {
               _thumbnail.SetOnClickListener(null);
            }
         }

         /// <summary>
         /// MediaViewer reads the image from its static Thumbnail property, so that property has to
         /// be set before the activity is started.
         /// </summary>
         private void ViewPhoto(PrilafenThumbnail bitmap)
         {
            MediaViewer.Thumbnail = bitmap;

            var intent = new Intent(_context, typeof(MediaViewer));
            _context.StartActivity(intent);
         }

         /// <summary>
         /// A null photo falls back to the loader's default image built from name, which may itself
         /// be null.
         /// </summary>
         private void SetPhoto(PrilafenThumbnail photo, string name = null)
         {
            if (photo != null)
            {
               GenericImageLoader.Load(_thumbnail, photo.Location);
            }
            else
            {
               GenericImageLoader.LoadDefault(_thumbnail, name);
            }
         }

         /// <summary>
         /// Requests the thumbnail with true as its flag. When the result arrives, the spinner is
         /// hidden, the image or default is shown, and a tap opens the viewer only if a thumbnail
         /// actually came back. It is called from the information callback, so the thumbnail always
         /// loads after the information result.
         /// </summary>
         private void LoadThumbnail(string name = null)
         {
            _thumbnailProgress.Visibility = ViewStates.Visible;

            try
            {
               ServiceContainer.UserInformation.GetUserInformationThumbnail(ServiceContainer.Address, true, result =>
                  {
                     _runOnUiThread(() =>
                     {
                        _thumbnailProgress.Visibility = ViewStates.Gone;

                        SetPhoto(result, name);

                        SetThumbnailClick(result != null);
                     });
                  });
            }
            catch
            {
               _thumbnailProgress.Visibility = ViewStates.Gone;
            }
         }

         /// <summary>
         /// Fetches the textual information and applies it on the UI thread. A null result hides
         /// the status and primary action and loads the thumbnail with the service name as the
         /// fallback. A non-null result shows or hides each part according to which fields are
         /// blank. Exceptions thrown by the request call itself are swallowed.
         /// </summary>
         private void LoadInformation()
         {
            try
            {
               ServiceContainer.UserInformation.GetUserInformation(ServiceContainer.Address, result => 
                  {
                     _runOnUiThread(() => 
                        {
                           if (result == null)
                           {
                              _status.Visibility = ViewStates.Gone;
                              _primaryAction.Visibility = ViewStates.Gone;

                              // With no information there is no title, so the default thumbnail is
                              // built from the service name.
                              LoadThumbnail(ServiceContainer.Service.Information.ServiceName);
                           }
                           else
                           {
                              if (result.SubtitleType == global::Prilafen.Framework.UserInformation.TypeSubtitle.UserHandle)
                              {
                                 // A long press copies the subtitle only when the subtitle is a
                                 // user handle. Other subtitle types clear the long-press
                                 // listener, so a listener left from an earlier result does not
                                 // stay active.
                                 _primaryAction.SetOnLongClickListener(new AndroidUtils.ButtonLongClicked(() =>
                                 {
                                    // Copy the subtitle to the clipboard
                                    var clipboard = (ClipboardManager)_context.GetSystemService("clipboard");
                                    if (clipboard != null)
                                    {
                                       var text = result.Subtitle;

                                       if (ServiceContainer.Service is Text)
                                       {
                                          var index = text.LastIndexOf('\u2005');
                                          if (index > -1)
                                             text = text.Remove(index);
                                       }

                                       var clip = ClipData.NewPlainText(_context.Resources.GetString(Resource.String.Copy), text);
                                       clipboard.PrimaryClip = clip;
                                    }

                                    Toast.MakeText(_context, Resource.String.CopiedToClipboard, ToastLength.Long).Show();
                                 }));
                              }
                              else
                              {
                                 _primaryAction.SetOnLongClickListener(null);
                              }
                              
                              // Status
                              if (string.IsNullOrWhiteSpace(result.Status))
                              {
                                 _status.Visibility = ViewStates.Gone;
                              }
                              else
                              {
                                 _status.Visibility = ViewStates.Visible;

                                 _statusText.SetEmojiText(result.Status, null, null);

                                 // Needed so links are clickable
                                 _statusText.MovementMethod = TextViewLinkHandler.Instance;
                                 // Needed so item is able to be clicked
                                 _statusText.Focusable = false;
                                 // Needed so TextView itself is not selectable
                                 _statusText.SetTextIsSelectable(false);
                              }

                              // The primary action hides only when both title and subtitle are
                              // blank, which also hides its thumbnail, last-seen and presence
                              // views.
                              if (string.IsNullOrWhiteSpace(result.Title) && string.IsNullOrWhiteSpace(result.Subtitle))
                              {
                                 _primaryAction.Visibility = ViewStates.Gone;
                              }
                              else
                              {
                                 _primaryAction.Visibility = ViewStates.Visible;
                              }

                              // Title
                              if (string.IsNullOrWhiteSpace(result.Title))
                              {
                                 _primaryActionTitle.Visibility = ViewStates.Gone;
                              }
                              else
                              {
                                 _primaryActionTitle.Visibility = ViewStates.Visible;

                                 _primaryActionTitle.SetEmojiText(result.Title, null, null);

                                 // Re-setting unchanged text does not animate. Only a new or
                                 // changed title fades in.
                                 if (_userInformation == null || _userInformation.Title != result.Title)
                                 {
                                    var fadeIn = new AlphaAnimation(0f, 1.0f);
                                    fadeIn.Interpolator = new DecelerateInterpolator();
                                    fadeIn.Duration = 200;
                                    _primaryActionTitle.StartAnimation(fadeIn);
                                 }
                              }

                              // Passing the title lets the default thumbnail be built from the
                              // person's name. A blank title still loads the thumbnail, with that
                              // value as the name.
                              LoadThumbnail(result.Title);

                              // Subtitle
                              if (string.IsNullOrWhiteSpace(result.Subtitle))
                              {
                                 _primaryActionSubtitle.Visibility = ViewStates.Gone;
                                 _primaryActionUserHandle.Visibility = ViewStates.Gone;

                              }
                              else
                              {
                                 _primaryActionSubtitle.Visibility = ViewStates.Visible;

                                 _primaryActionSubtitle.SetEmojiText(result.Subtitle, null, null);

                                 if (_userInformation == null || _userInformation.Subtitle != result.Subtitle)
                                 {
                                    var fadeIn = new AlphaAnimation(0f, 1.0f);
                                    fadeIn.Interpolator = new DecelerateInterpolator();
                                    fadeIn.Duration = 200;
                                    _primaryActionSubtitle.StartAnimation(fadeIn);
                                 }

                                 // UserHandle
                                 if (result.SubtitleType == global::Prilafen.Framework.UserInformation.TypeSubtitle.UserHandle && !string.IsNullOrWhiteSpace(result.UserHandle))
                                 {
                                    _primaryActionUserHandle.Visibility = ViewStates.Visible;

                                    _primaryActionUserHandle.SetEmojiText(result.UserHandle, null, null);

                                    if (_userInformation == null || _userInformation.UserHandle != result.UserHandle)
                                    {
                                       var fadeIn = new AlphaAnimation(0f, 1.0f);
                                       fadeIn.Interpolator = new DecelerateInterpolator();
                                       fadeIn.Duration = 200;
                                       _primaryActionUserHandle.StartAnimation(fadeIn);
                                    }
                                 }
                                 else
                                 {
                                    _primaryActionUserHandle.Visibility = ViewStates.Gone;
                                 }
                              }

                              // Presence and last-seen never show together. Presence hides
                              // last-seen, and without presence, last-seen appears only when its
                              // value is above zero.
                              if (result.Presence)
                              {
                                 _primaryActionPresence.Visibility = ViewStates.Visible;

                                 if (_userInformation == null || _userInformation.Presence != result.Presence)
                                 {
                                    var fadeIn = new AlphaAnimation(0f, 1.0f);
                                    fadeIn.Interpolator = new DecelerateInterpolator();
                                    fadeIn.Duration = 200;
                                    _primaryActionPresence.StartAnimation(fadeIn);
                                 }

                                 _primaryActionLastSeen.Visibility = ViewStates.Gone;
                              }
                              else
                              {
                                 _primaryActionPresence.Visibility = ViewStates.Gone;

                                 if (result.LastSeen <= 0)
                                 {
                                    _primaryActionLastSeen.Visibility = ViewStates.Gone;
                                 }
                                 else
                                 {
                                    _primaryActionLastSeen.Visibility = ViewStates.Visible;

                                    // TimeFormatter turns the raw LastSeen value into relative
                                    // text.
                                    _primaryActionLastSeenText.Text = TimeFormatter.GetRelativeLastSeen(result.LastSeen);

                                    if (_userInformation == null || _userInformation.LastSeen != result.LastSeen)
                                    {
                                       var fadeIn = new AlphaAnimation(0f, 1.0f);
                                       fadeIn.Interpolator = new DecelerateInterpolator();
                                       fadeIn.Duration = 200;
                                       _primaryActionLastSeen.StartAnimation(fadeIn);
                                    }
                                 }
                              }
                           }

                           // Stored only after all the comparisons above, so the next result is
                           // compared against this one.
                           _userInformation = result;

                           // Showing or hiding title, subtitle and handle changes the primary
                           // card's height, so the secondary card is matched to it again.
                           ResizeSecondaryActionToHeightOfPrimaryAction();

                        });
                     });
               }
            catch { }
         }

         /// <summary>
         /// Loads the primary action's icon and wires its click. The image bytes are compared with
         /// each built-in platform icon on a background task. A match means a known icon, which is
         /// inverted in night mode, and a match with the phone icon turns the click into a call
         /// that needs permission. A null result hides only the icon, and the click handler is
         /// registered either way.
         /// </summary>
         private void LoadPrimaryAction()
         {
            // Set from the background comparison and read when the click happens. A click made
            // before the comparison finishes, or when no phone icon matched, goes straight to the
            // service.
            var isCall = false;

            try
            {
               ServiceContainer.UserInformation.GetUserInformationPrimaryActionThumbnail(ServiceContainer.Address, result =>
                  {
                     _runOnUiThread(async () =>
                        {
                           if (result == null)
                           {
                              _primaryActionThumbnail.Visibility = ViewStates.Gone;
                           }
                           else
                           {
                              var invert = false;

                              // Check for built-in icons
                              await Task.Factory.StartNew(() =>
                                 {
                                    // Every IconType value is checked in enum order and the loop
                                    // stops at the first icon whose bytes are equal. Null icons
                                    // are skipped.
                                    foreach (IconType iconType in Enum.GetValues(typeof (IconType)))
                                    {
                                       var icon = Platform.GetIcon(iconType);
                                       if (icon != null && result.SequenceEqual(icon))
                                       {
                                          if (iconType == IconType.Phone)
                                             isCall = true;

                                          invert = true;
                                          break;
                                       }
                                    }
                                 });

                              // Only OK to invert colors on dark themes
                              if (AppCompatDelegate.DefaultNightMode != AppCompatDelegate.ModeNightYes)
                                 invert = false;

                              // Only matched built-in icons are inverted. Photos and other images,
                              // and every image on a light theme, have their colour filter
                              // cleared.
                              _primaryActionThumbnail.Visibility = ViewStates.Visible;

                              if (!invert)
                                 _primaryActionThumbnail.ClearColorFilter();
                              else
                                 _primaryActionThumbnail.InvertColors();

                              // Decoding runs asynchronously, and the shared fade-in starts only
                              // once the bitmap has been set.
                              _primaryActionThumbnail.SetImageBitmap(await BitmapFactory.DecodeByteArrayAsync(result, 0, result.Length));
                              _primaryActionThumbnail.StartAnimation(_fadeInPrimaryActionThumbnail);
                           }
                        });
                     });
               }
            catch { }

            // Clicking forwards the address to the service's primary action. When the action is a
            // call, the context is an Activity and CALL_PHONE has not been granted, the click does
            // not forward to the service.
            _primaryAction.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                  {
                     if (isCall)
                     {
                        var activity = _context as Activity;
                        if (activity != null && ContextCompat.CheckSelfPermission(activity, global::Android.Manifest.Permission.CallPhone) != global::Android.Content.PM.Permission.Granted)
                        {
                           // ShouldShowRequestPermissionRationale is false both before the first
                           // request and after the user chose not to be asked again. In both cases
                           // the app's own rationale screen opens instead of the system prompt.
                           if (!ActivityCompat.ShouldShowRequestPermissionRationale(activity, global::Android.Manifest.Permission.CallPhone))
                           {
                              Permissions.OpenPermissionRationale(activity, Permissions.Permission.CallPhone);
                              return;
                           }

                           // Request code 474 identifies this request in the activity's permission
                           // result. The click returns without calling the service, so the user
                           // has to tap again once permission is granted.
                           global::Android.Support.V4.App.ActivityCompat.RequestPermissions(activity,
                              new[] {global::Android.Manifest.Permission.CallPhone}, 474);
                           return;
                        }
                     }

                     ServiceContainer.UserInformation.ClickUserInformationPrimaryAction(ServiceContainer.Address);
                  }));
         }

         /// <summary>
         /// Shows the secondary action only when the service returns icon bytes, and its click
         /// forwards the address to the service. A null result or a thrown request hides the action
         /// and removes its listener.
         /// </summary>
         private void LoadSecondaryAction()
         {
            try
            {
               ServiceContainer.UserInformation.GetUserInformationSecondaryActionThumbnail(ServiceContainer.Address,
                  result =>
                     {
                        _runOnUiThread(async () =>
                           {
                              if (result == null)
                              {
                                 _secondaryAction.Visibility = ViewStates.Gone;
                                 _secondaryAction.SetOnClickListener(null);
                              }
                              else
                              {
                                 _secondaryAction.Visibility = ViewStates.Visible;

                                 // The bitmap is decoded asynchronously before the shared fade-in
                                 // starts.
                                 _secondaryActionThumbnail.SetImageBitmap(await BitmapFactory.DecodeByteArrayAsync(result, 0, result.Length));
                                 _secondaryActionThumbnail.StartAnimation(_fadeInSecondaryActionThumbnail);

                                 _secondaryAction.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                                    {
                                       ServiceContainer.UserInformation.ClickUserInformationSecondaryAction(ServiceContainer.Address);
                                    }));
                              }
                           });
                     });
            }
            catch
            {
               _secondaryAction.Visibility = ViewStates.Gone;
               _secondaryAction.SetOnClickListener(null);
            }
         }

         /// <summary>
         /// Shows the start-a-party button only when it is not disabled, the service allows more
         /// than zero participants, and the service resolves the address to a contact. Otherwise it
         /// stays hidden.
         /// </summary>
         private void LoadTertiaryAction()
         {
            var service = ServiceContainer.Service as INewMessage;

            if (!_disableStartAParty && service.MaximumParticipants > 0)
            {
               service.GetContactFromAddress(ServiceContainer.Address,
                  (contact, contactId) =>
                     {
                        _runOnUiThread(() =>
                           {
                              if (contact != null)
                              {
                                 _tertiaryAction.Visibility = ViewStates.Visible;
                                 _tertiaryAction.SetOnClickListener(new AndroidUtils.ButtonClicked(() =>
                                    {
                                       // Opens the new-message screen in party mode, seeded with
                                       // this service's Guid and the address. The extras are read
                                       // by key, so their names must match what that screen
                                       // expects.
                                       var newMessageIntent = new Intent(_context, typeof(NewMessage));
                                       newMessageIntent.PutExtra("StartParty", true);
                                       newMessageIntent.PutExtra("ServiceId", ServiceContainer.Service.Guid);
                                       newMessageIntent.PutExtra("Address", ServiceContainer.Address);
                                       Prilafen.LaunchNewMessageCreate(newMessageIntent);

                                       // When the dialog was built with hasStartAPartyClickAction,
                                       // this closes the dialog one second later.
                                       if (_startPartyEndAction != null)
                                          _startPartyEndAction();
                                    }));
                              }
                              else
                              {
                                 _tertiaryAction.Visibility = ViewStates.Gone;
                              }
                           });
                     });
            }
            else
            {
               _tertiaryAction.Visibility = ViewStates.Gone;
            }
         }

         /// <summary>
         /// Starts every request at once. Results arrive independently and in any order, and the
         /// thumbnail is requested only once the information callback has run.
         /// </summary>
         private void Load()
         {
            LoadPrimaryAction();
            LoadSecondaryAction();
            LoadTertiaryAction();
            LoadInformation();
         }

         /// <summary>
         /// Inflates without attaching, because the pager adapter adds the view itself. HookViews
         /// must come first, since the resize and all loaders use the fields it assigns.
         /// </summary>
         public View CreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
         {
            var view = inflater.Inflate(Resource.Layout.UserInformationPage, container, false);
            HookViews(view);

            ResizeSecondaryActionToHeightOfPrimaryAction();

            Load();

            return view;
         }
      }

      /// <summary>
      /// Keeps only containers whose service ServiceManager reports as running, and returns null
      /// when none remain. Otherwise it builds an AlertDialog whose view is the tab strip and pager
      /// filled by SetupTabs. The returned dialog is created but not shown.
      /// </summary>
      private static AlertDialog CreateDialog(Activity activity, ServiceContainer[] servicesContainer, bool disableStartAParty = false, bool hasStartAPartyClickAction = false)
      {
         // Only create an information dialog for services that are running
         servicesContainer = servicesContainer.Where(x => ServiceManager.IsRunning(x.Service)).ToArray();

         if (!servicesContainer.Any())
            return null;

         var dialog = new AlertDialog.Builder((Context)activity);
         var tabView = activity.LayoutInflater.Inflate(Resource.Layout.UserInformationDialog, null);

         // dismiss is assigned only after the dialog exists. The party action closes over the
         // variable, so by the time a click runs it, the variable holds the real Dismiss.
         Action dismiss = null;
         Action startPartyEndAction = null;

         if (hasStartAPartyClickAction)
            startPartyEndAction = async () =>
               {
                  // Waits one second before closing the dialog. The try ignores any failure from
                  // dismissing at that point.
                  await Utils.Delay(1000);

                  try
                  {
                     dismiss();
                  }
                  catch { }
               };

         var tabs = tabView.FindViewById<PagerSlidingTabStrip.PagerSlidingTabStrip> (Resource.Id.Tabs);
         var pager = tabView.FindViewById<global::Android.Support.V4.View.ViewPager>(Resource.Id.Pager);

         // Page callbacks are marshalled with the activity's RunOnUiThread. There is no progress
         // bar or tab-selected callback here.
         SetupTabs(tabs, pager, null, activity.RunOnUiThread, activity, servicesContainer, null, disableStartAParty, startPartyEndAction);

         dialog.SetView (tabView);

         var alert = dialog.Create();

         // Set after Create, because Dismiss belongs to the created dialog and not to the builder.
         dismiss = alert.Dismiss;

         return alert;
      }

      /// <summary>
      /// Creates one UserInformationPage per container, using the container's index as the page
      /// position and the page view itself as the adapter's key object.
      /// </summary>
      private class PagerAdapter : global::Android.Support.V4.View.PagerAdapter 
      {
         private Action<Action> _runOnUiThread;
         private readonly Context _context;
         private readonly LayoutInflater _layoutInflater;
         private readonly ServiceContainer[] _servicesContainers;
         private bool _disableStartAParty;
         private Action _startPartyEndAction;
         
         public PagerAdapter(Action<Action> runOnUiThread, Context context, ServiceContainer[] servicesContainers, bool disableStartAParty = false, Action startPartyEndAction = null)
         {
            _runOnUiThread = runOnUiThread;
            _context = context;
            _layoutInflater = _context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            _servicesContainers = servicesContainers;
            _disableStartAParty = disableStartAParty;
            _startPartyEndAction = startPartyEndAction;
         }

         /// <summary>
         /// Builds a fresh page for the position and tags its view with the address. Before the new
         /// view is added, any existing child with the same address tag is removed from the
         /// container.
         /// </summary>
         public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
         {
            var address = _servicesContainers[position].Address;

            var page = new UserInformationPage(_context, _runOnUiThread, _servicesContainers[position], _disableStartAParty, _startPartyEndAction);
            var pageView = page.CreateView(_layoutInflater, null, null);
            pageView.Tag = address;

            for (var i = 0; i < container.ChildCount; i++)
            {
               var child = container.GetChildAt(i);
               // Children whose Tag cannot be read as a string are skipped by the empty catch.
               try
               {
                  if ((string)child.Tag == address)
                  {
                     container.RemoveViewAt(i);
                  }
               }
               catch { }
            }

            container.AddView (pageView);

            return pageView;
         }

         /// <summary>
         /// Does nothing, so views are never removed from the pager by the adapter.
         /// </summary>
         public override void DestroyItem(View container, int position, Java.Lang.Object @object)
         {
         }

         public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
         {
         }

         /// <summary>
         /// InstantiateItem returns the page view itself, so matching a view to its key is a
         /// reference comparison.
         /// </summary>
         public override bool IsViewFromObject(View view, Java.Lang.Object @object)
         {
            return view == @object;
         }

         /// <summary>
         /// The tab title is the container's Name.
         /// </summary>
         public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
         {
            return new Java.Lang.String (_servicesContainers[position].Name);
         }
         
         /// <summary>
         /// One page per container passed to the constructor.
         /// </summary>
         public override int Count
         {
            get { return _servicesContainers.Length; }
         }
      }

      /// <summary>
      /// Connects the tab strip, pager and adapter and colours the tabs for the selected service.
      /// Every page is kept alive because OffscreenPageLimit equals the number of containers.
      /// tabSelectedParent, when given, learns which container was selected.
      /// </summary>
      public static void SetupTabs(PagerSlidingTabStrip.PagerSlidingTabStrip tabs, global::Android.Support.V4.View.ViewPager pager, 
                                    LoadingProgressBar progress, Action<Action> runOnUiThread,
                                   Context context, ServiceContainer[] servicesContainer, Action<ServiceContainer> tabSelectedParent = null,
                                   bool disableStartAParty = false, Action startPartyEndAction = null)
      {
         // The adapter gets its own array made by ToArray, while tab selection below still indexes
         // the caller's array.
         var fragmentPagerAdapter = new PagerAdapter(runOnUiThread, context, servicesContainer.ToArray(), disableStartAParty, startPartyEndAction);

         pager.OffscreenPageLimit = servicesContainer.Length;
         pager.Adapter = fragmentPagerAdapter;

         // On dark themes the tab strip uses colorPrimaryDark. On light themes it uses the
         // selected service's configured colour, and the indicator and text are white in both
         // cases.
         var tabSelected = new Action<int>(index =>
            {
               var serviceContainer = servicesContainer[index];
               if (tabSelectedParent != null)
                  tabSelectedParent(serviceContainer);

               // Set background to the Service's main color
               if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
               {
                  var colorId = AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes
                     ? Resource.Color.colorPrimaryDark
                     : Resource.Color.colorAccent;
                  var color = new global::Android.Graphics.Color((int)context.Resources.GetColor(colorId));
                  tabs.TabColor = color;
               }
               else
               {
                  // The service colour is stored as an integer and is converted to a colour string
                  // before Android parses it. For example, a service colour setting becomes the
                  // tab background when its tab is selected.
                  tabs.TabColor = global::Android.Graphics.Color.ParseColor(Utils.ColorIntToString(serviceContainer.Service.UserSettings.ServiceColor));
               }

               tabs.IndicatorColor = global::Android.Graphics.Color.White;
               tabs.TextColor = global::Android.Graphics.Color.White;
            });

         // Each page change re-colours the strip and notifies the parent callback.
         pager.PageSelected += async (sender, e) =>
            {
               tabSelected(e.Position);
            };

         // The first page does not raise PageSelected, so it is applied by hand. An empty list
         // skips this, which would otherwise index past the end.
         if (servicesContainer.Any())
         {
            tabSelected(0);
         }

         // Binding the strip last means the adapter and initial colours are already set when it
         // builds its tabs.
         tabs.SetViewPager(pager);
      }
   }
}
