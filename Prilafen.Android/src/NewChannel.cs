/*
 * Hosts a screen for creating a new channel on one service, with a list of that service's channel
 * contacts on a pager page. OnCreate builds one ServiceContainer from the service id in the intent
 * and gives it to PagerAdapter, which creates a ServiceFragment for the page. Selecting the page
 * loads contacts into a ChannelListAdapter, and search text from the action bar goes through
 * DoSearch to the adapter. The create button swaps the list for a single NewChannelHolder form.
 * Its CreateNewChannel, or a tap on a party contact, stores the static Result, sets an OK result
 * and finishes the activity.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Prilafen.Android.Common;
using Prilafen.Framework;
using Prilafen.Framework.Bots;
using static Prilafen.Framework.Analytics;
using Com.Github.Clans.Fab;
using PagerSlidingTabStrip;
using Android.Net;
using String = System.String;
using Uri = Android.Net.Uri;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Fragment = Android.Support.V4.App.Fragment;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace Prilafen.Android
{
    /// <summary>
    /// Rotation and screen-size changes are declared as handled here, so those changes do not
    /// recreate the activity and its pager.
    /// </summary>
    [Activity(Theme = "@style/Prilafen.DarkActionBar.Light", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class NewChannel : AppCompatActivity
    {
        /// <summary>
        /// Holds one service's page data: the name shown as the page title, the color used for the
        /// tabs and action bar, and the service that contacts, photos and new channels are
        /// requested from.
        /// </summary>
        public class ServiceContainer
        {
            public bool ForwardService { get; set; }
            public string Name { get; set; }
            public Color Color { get; set; }
            public Framework.Service Service { get; set; }

            /// <summary>
            /// One list row. This file creates Contact rows from service contacts and a Channel row
            /// for the creation form. A Channel-shaped item with Name, ChannelDescription, Picture
            /// and ChannelServiceId is also what CreateNewChannel stores as the activity's Result.
            /// </summary>
            public class Item
            {
                public enum ItemType
                {
                    Favorites,
                    Header,
                    Contact,
                    Channel
                }

                public ItemType Type { get; set; }
                public List<Item> FavoriteItems { get; set; }
                public string HeaderName { get; set; }
                public string FirstName { get; set; }
                public string Name { get; set; }
                public string Status { get; set; }
                public Framework.PrilafenThumbnail Picture { get; set; }
                /// <summary>
                /// Set once a photo request has been made for this row, so that rebinding a
                /// recycled view does not start a second request.
                /// </summary>
                public bool PictureRequested { get; set; }
                public long LastSeen { get; set; }
                public PresencePlatformType PresencePlatform { get; set; }
                public PresenceType Presence { get; set; }
                /// <summary>
                /// Identifiers of the contact. DoContactOperation acts only when there is exactly
                /// one.
                /// </summary>
                public SubItem[] Ids { get; set; }
                public string ChannelDescription { get; set; }
                public string ChannelServiceId { get; set; }

                /// <summary>
                /// One identifier of a row's contact, with a readable form and a display name.
                /// </summary>
                public class SubItem
                {
                    public string Id { get; set; }
                    public string LegibleId { get; set; }
                    public string Name { get; set; }
                }

                public class ForwardSubItem : SubItem
                {
                    public BubbleGroup Group { get; set; }
                }

                /// <summary>
                /// Keeps the framework ID object that the sub-item was built from, so
                /// ProcessPartyContact can hand that same object back as the result.
                /// </summary>
                public class ContactSubItem : SubItem
                {
                    public Framework.Contact.ID ContactId { get; set; }
                }

                public enum PresenceType
                {
                    Unknown,
                    Available,
                    Unavailable
                }

                public enum PresencePlatformType
                {
                    Unknown,
                    Mobile,
                    Web
                }
            }

            /// <summary>
            /// Row that keeps the framework contact, needed later for the photo request and the
            /// user information dialog.
            /// </summary>
            public class ContactItem : Item
            {
                public Framework.Contact Contact { get; set; }
            }
        }

        /// <summary>
        /// Pager adapter with one ServiceFragment per ServiceContainer. It remembers each fragment
        /// it creates by position, so the activity can reach the live fragment for the current
        /// page.
        /// </summary>
        private class PagerAdapter : FragmentPagerAdapter
        {
            /// <summary>
            /// Filled only by GetItem, so a position has no entry until the pager has asked for its
            /// fragment.
            /// </summary>
            private readonly Dictionary<int, ServiceFragment> _fragments = new Dictionary<int, ServiceFragment>();
            private readonly ServiceContainer[] _servicesContainer;
            /// <summary>
            /// Offset added to every item id. FragmentPagerAdapter tells fragments apart by item
            /// id, so raising it makes the pager treat each page as a new fragment.
            /// </summary>
            private long baseId;

            public PagerAdapter(global::Android.Support.V4.App.FragmentManager SupportFragmentManager, ServiceContainer[] servicesContainer) : base(SupportFragmentManager)
            {
                this._servicesContainer = servicesContainer;
            }

            public override Fragment GetItem(int position)
            {
                // A new fragment is built around the page's container and recorded, which replaces
                // any earlier fragment stored for the same position.
                ServiceFragment fragment = new ServiceFragment(this._servicesContainer[position]);
                this._fragments[position] = fragment;
                return fragment;
            }

            public override int GetItemPosition(Java.Lang.Object objectValue)
            {
                // Returns POSITION_NONE for every object, so each NotifyDataSetChanged makes the
                // pager drop its current fragments and ask for them again.
                return -2;
            }

            public override long GetItemId(int position)
            {
                return this.baseId + position;
            }

            public override int Count => this._servicesContainer.Length;

            public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
            {
                return new Java.Lang.String(this._servicesContainer[position].Name);
            }

            public ServiceContainer GetService(int position)
            {
                return this._servicesContainer[position];
            }

            /// <summary>
            /// Returns null for a position whose fragment has not been created yet. Callers check
            /// for null before they use the fragment.
            /// </summary>
            public ServiceFragment this[int position] => this._fragments.ContainsKey(position)
                ? this._fragments[position]
                : null;

            /// <summary>
            /// Moves the id range past every id in use. For example, with Count 1, n 1 and baseId
            /// 0, baseId becomes 2, so position 0 now has id 2 instead of 0 and gets a fresh
            /// fragment.
            /// </summary>
            public void NotifyChangeInPosition(int n)
            {
                this.baseId += Count + n;
            }
        }

        /// <summary>
        /// One page of the pager. It shows a service's channel contacts with pull-to-refresh, a
        /// create button and a fade-in list, and it hosts the new-channel form and its image
        /// picking. Results from the camera, gallery and crop screens come back through
        /// OnActivityResult.
        /// </summary>
        private class ServiceFragment : Fragment
        {
            /// <summary>
            /// Request codes sent with StartActivityForResult. OnActivityResult matches on them to
            /// route camera, gallery and crop results to the form holder.
            /// </summary>
            private const int IntentImageGallery = 42;
            private const int IntentImageCamera = 43;
            private const int IntentCrop = 3;
            /// <summary>
            /// Work that needs the adapter but was asked for before the adapter existed. SetAdapter
            /// runs and removes these actions once the adapter is attached.
            /// </summary>
            private readonly List<Action> _postAdapterSetActions = new List<Action>();
            private readonly ServiceContainer _serviceContainer;
            /// <summary>
            /// True from a click on the create button until ShowFab. While it is set, refresh stays
            /// disabled and adapter searches leave the list alone.
            /// </summary>
            private bool _creating;
            private ChannelListAdapter _adapter;
            private FloatingActionButton _createFab;
            /// <summary>
            /// Set by the first FragmentSelected so contacts load only once. ResetForRefresh clears
            /// it to force a reload.
            /// </summary>
            private bool _hasLoaded;
            private ProgressBar _progress;
            private RecyclerView _list;
            private TextView _noItems;
            /// <summary>
            /// Set only by the parameterless constructor. OnCreateView then returns the bare layout
            /// without wiring any controls.
            /// </summary>
            private bool _phoenixInstance;
            private SwipeRefreshLayout _refresh;
            private View _view;

            /// <summary>
            /// Assigned by the NewChannelHolder constructor, so it stays null until the form row
            /// has been created. The activity's create menu item invokes it.
            /// </summary>
            public Action CreateNewChannel { get; private set; }

            public ServiceFragment(ServiceContainer serviceContainer)
            {
                this._serviceContainer = serviceContainer;
            }

            /// <summary>
            /// The fragment system calls a parameterless constructor when it re-creates fragments.
            /// A fragment built this way has no ServiceContainer.
            /// </summary>
            public ServiceFragment()
            {
                this._phoenixInstance = true;
            }

            private static NewChannel GetNewChannelInstance(Activity activity)
            {
                return activity as NewChannel;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                // The pager can ask for the view again after destroying it. The same view is
                // detached from its old parent and returned, which keeps the list and its adapter
                // as they were.
                if (this._view != null)
                {
                    try
                    {
                        IViewParent parent = this._view.Parent;
                        (parent as ViewGroup)?.RemoveView(this._view);
                    }
                    catch
                    {
                    }

                    return this._view;
                }

                this._view = inflater.Inflate(Resource.Layout.NewChannelList, container, false);

                // A fragment without a ServiceContainer gets only the inflated layout, and none of
                // its controls are looked up or wired.
                if (this._phoenixInstance) return this._view;

                this._progress = this._view.FindViewById<ProgressBar>(Resource.Id.ListProgress);
                this._createFab = this._view.FindViewById<FloatingActionButton>(Resource.Id.CreateNewChannel);

                // The theme's default button colors are used unless the page has a service. Then
                // the service color sets the normal state, and darker shades made with factors
                // 0.85 and 0.7 set the pressed and ripple states.
                int normalColor = Resources.GetColor(Resource.Color.NewChannel_Default_FabNormal).ToArgb();
                int pressedColor = Resources.GetColor(Resource.Color.NewChannel_Default_FabDark).ToArgb();
                int rippleColor = Resources.GetColor(Resource.Color.NewChannel_Default_FabSemiDark).ToArgb();
                if (this._serviceContainer != null && this._serviceContainer.Service != null)
                {
                    int color = this._serviceContainer.Service.UserSettings.ServiceColor;
                    int darkColor = AndroidUtils.DarkenColorForState(color, 0.85);
                    int vdarkColor = AndroidUtils.DarkenColorForState(color, 0.7);

                    normalColor = Color.ParseColor(Framework.Utils.ColorIntToString(color)).ToArgb();
                    pressedColor = Color.ParseColor(Framework.Utils.ColorIntToString(darkColor)).ToArgb();
                    rippleColor = Color.ParseColor(Framework.Utils.ColorIntToString(vdarkColor)).ToArgb();
                }

                this._createFab.ColorNormal = normalColor;
                this._createFab.ColorPressed = pressedColor;
                this._createFab.ColorRipple = rippleColor;

                // Starts creating mode. The list is scrolled to the top, its scroll listeners that
                // hide the button are removed, and its rows are replaced by the single form entry.
                // The activity then shows its create menu item in place of search.
                this._createFab.Click += delegate
                {
                    this._creating = true;
                    this._refresh.Enabled = false;
                    this._list.ScrollToPosition(0);
                    this._list.ClearOnScrollListeners();
                    this._noItems.Visibility = ViewStates.Gone;
                    this.HideFab();
                    this._adapter.AddNewChannelEntry();
                    GetNewChannelInstance(Activity).SetCreatingState(true);
                };

                this._noItems = this._view.FindViewById<TextView>(Resource.Id.ChannelsNoItems);
                this._list = this._view.FindViewById<RecyclerView>(Resource.Id.ChannelsList);
                this._list.AddOnScrollListener(new AndroidUtils.FabOnRecyclerViewScrollListener(this._createFab));
                this._refresh = this._view.FindViewById<SwipeRefreshLayout>(Resource.Id.ChannelRefresh);
                // Pull-to-refresh resyncs the current page. The spinner is turned off from the
                // completion callback, which runs on success, on failure and when only a
                // permission prompt was shown.
                this._refresh.Refresh += async delegate
                {
                    this.NewChannelInstance.SyncAndRefreshCurrentPage(() => { this._refresh.Refreshing = false; });
                };
                this._refresh.SetColorScheme(
                    global::Android.Resource.Color.HoloBlueBright,
                    global::Android.Resource.Color.HoloGreenLight,
                    global::Android.Resource.Color.HoloOrangeLight,
                    global::Android.Resource.Color.HoloRedLight
                );

                return this._view;
            }

            public override void OnActivityResult(int requestCode, int resultCode, Intent data)
            {
                // Cancelled or failed results end here and are not passed to the base class.
                if (resultCode != (int)global::Android.App.Result.Ok) return;

                // The form is always at adapter position 0 because AddNewChannelEntry leaves it as
                // the only item.
                NewChannelHolder holder = this._list.FindViewHolderForAdapterPosition(0) as NewChannelHolder;
                switch (requestCode)
                {
                    case IntentCrop:
                        holder.SetFromCrop();
                        break;
                    // The camera has written to the file chosen before it was launched, so the
                    // next step is cropping that file.
                    case IntentImageCamera:
                        holder.DoCrop();
                        break;
                    case IntentImageGallery:
                        holder.SetFromImageGallery(data);
                        break;
                    default:
                        base.OnActivityResult(requestCode, resultCode, data);
                        break;
                }
            }

            /// <summary>
            /// Removing the scroll listener stops it from bringing the button back while the form
            /// is open.
            /// </summary>
            public void HideFab()
            {
                this._list.SetOnScrollListener(null);
                this._createFab.Visibility = ViewStates.Gone;
            }

            /// <summary>
            /// Ends creating mode and restores the button and its scroll listener. It also empties
            /// the adapter's current rows, so the list shows nothing until a search or a reset
            /// fills it again.
            /// </summary>
            public void ShowFab()
            {
                this._list.SetOnScrollListener(new AndroidUtils.FabOnRecyclerViewScrollListener(this._createFab));
                this._createFab.Visibility = ViewStates.Visible;
                this._creating = false;
                this._adapter?.ClearItems();
            }

            public NewChannel NewChannelInstance => Activity as NewChannel;

            /// <summary>
            /// The progress bar and the list are shown one at a time: setting true hides the list,
            /// and setting false shows it.
            /// </summary>
            public bool Progress
            {
                get => this._progress.Visibility == ViewStates.Visible;
                set
                {
                    this._progress.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
                    this._list.Visibility = !value ? ViewStates.Visible : ViewStates.Gone;
                }
            }

            public bool HasLoaded()
            {
                return this._hasLoaded;
            }

            public void ResetForRefresh()
            {
                this._hasLoaded = false;
            }

            /// <summary>
            /// Loads the page's contacts on the first selection only. Later calls just hide the
            /// progress bar and do not invoke callback.
            /// </summary>
            public void FragmentSelected(Action callback = null)
            {
                if (this._hasLoaded)
                {
                    this.Progress = false;
                    return;
                }

                this._hasLoaded = true;

                // ReSharper disable once ImplicitlyCapturedClosure
                Action end = () =>
                {
                    // Runs after the adapter is built. On the UI thread it sets the empty-list
                    // text from the adapter's count, attaches the adapter, hides progress and then
                    // invokes the caller's callback. With no activity left, it does nothing and
                    // the callback is not invoked.
                    if (this.NewChannelInstance == null) return;
                    this.NewChannelInstance.RunOnUiThread(() =>
                    {
                        if (this._adapter.ItemCount == 0)
                            this._noItems.Visibility = ViewStates.Visible;
                        else
                            this._noItems.Visibility = ViewStates.Gone;
                        this.SetAdapter();
                        this.Progress = false;

                        if (callback != null) callback.Invoke();
                    });
                };

                // The contacts are requested with a null query. The result callback stores them
                // and builds the adapter, and it does nothing if the fragment has lost its
                // activity by then.
                List<Framework.Contact> contacts = null;
                Action setAdapter = () =>
                {
                    if (this.Activity == null) return;
                    this._adapter = new ChannelListAdapter(this._serviceContainer, this.Activity,
                        this, BuildServiceItems(this.Activity, contacts), this._noItems);
                    end();
                };

                (this._serviceContainer.Service as Framework.INewChannel).GetChannelContacts(null,
                    result =>
                    {
                        contacts = result;
                        setAdapter();
                    });
            }

            /// <summary>
            /// Turns framework contacts into Contact rows. A null or empty list gives an empty
            /// list. A null Available maps to Unknown, true maps to Available and false maps to
            /// Unavailable, and each contact id becomes a ContactSubItem that keeps the original ID
            /// object.
            /// </summary>
            private static List<ServiceContainer.Item> BuildServiceItems(Context context,
                List<Framework.Contact> contactsContacts)
            {
                List<ServiceContainer.Item> contactsItems = new List<ServiceContainer.Item>();
                if (contactsContacts != null && contactsContacts.Any())
                    foreach (Framework.Contact contact in contactsContacts)
                    {
                        contactsItems.Add(new ServiceContainer.ContactItem
                        {
                            Type = ServiceContainer.Item.ItemType.Contact,
                            Name = contact.FullName,
                            Status = contact.Status,
                            Contact = contact,
                            LastSeen = contact.LastSeen,
                            Presence = contact.Available == null
                                ? ServiceContainer.Item.PresenceType.Unknown
                                : (contact.Available.Value
                                    ? ServiceContainer.Item.PresenceType.Available
                                    : ServiceContainer.Item.PresenceType.Unavailable),
                            ChannelDescription = contact.Description,
                            Ids = contact.Ids.Select(x => new ServiceContainer.Item.ContactSubItem
                            {
                                Id = x.Id,
                                Name = x.Name,
                                LegibleId = x.LegibleId,
                                ContactId = x
                            }).Cast<ServiceContainer.Item.SubItem>().ToArray()
                        });
                    }

                return contactsItems;
            }

            public void SetAdapter()
            {
                // The list fades in from transparent to opaque over 300 ms and slows down toward
                // the end.
                AlphaAnimation animation = new AlphaAnimation(0, 1)
                {
                    Interpolator = new DecelerateInterpolator(),
                    Duration = 300
                };
                if (this._list != null) this._list.SetAdapter(this._adapter);
                this._list.StartAnimation(animation);

                // A copy of the queue is looped over, so each action can be removed from the real
                // list while the loop runs. Actions run in the order they were queued.
                foreach (Action action in this._postAdapterSetActions.ToList())
                {
                    action();
                    this._postAdapterSetActions.Remove(action);
                }
            }

            /// <summary>
            /// Only an item with exactly one id leads to an action, which passes that id to the
            /// activity. Items with no id or several ids are ignored here.
            /// </summary>
            public static void DoContactOperation(ServiceContainer serviceContainer, NewChannel newChannelInstance,
                ServiceContainer.Item item)
            {
                if (item.Ids.Length == 1)
                {
                    ServiceContainer.Item.SubItem id = item.Ids.First();
                    newChannelInstance.AddSelectedContact(item, id);
                    return;
                }
            }

            /// <summary>
            /// Passes the query to the adapter. When it finishes, the empty-list text is updated
            /// and a non-empty list is scrolled to the top. With no adapter yet, neither the search
            /// nor the callback runs.
            /// </summary>
            public void Search(string query, Action callback)
            {
                Action setAdapter = () =>
                {
                    this.NewChannelInstance.RunOnUiThread(() =>
                    {
                        if (this._adapter.ItemCount == 0)
                        {
                            this._noItems.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            // The scroll is posted so that it happens after the RecyclerView has
                            // handled the data change, and any failure in it is ignored.
                            this._list.Post(delegate
                            {
                                try
                                {
                                    this._list.ScrollToPosition(0);
                                }
                                catch
                                {
                                }
                            });
                            this._noItems.Visibility = ViewStates.Gone;
                        }
                    });
                    // Invoked on the calling thread, not inside the UI-thread block above.
                    callback();
                };

                if (this._adapter != null)
                {
                    this._adapter.Search(query, setAdapter);
                }
            }
            
            /// <summary>
            /// Refresh is allowed only when the page is neither searching nor creating. The adapter
            /// change and the additional action run now, or are queued until SetAdapter if the
            /// adapter does not exist yet.
            /// </summary>
            public void SetSearchingState(bool searching, Action additional = null)
            {
                Action setAdapterSearchingStateAct = () =>
                {
                    if (this._adapter != null) this._adapter.SetSearchingState(searching);
                    if (additional != null) additional();
                };
                this._refresh.Enabled = !searching && !this._creating;
                if (this._adapter == null)
                    this._postAdapterSetActions.Add(setAdapterSearchingStateAct);
                else
                    setAdapterSearchingStateAct();
            }

            /// <summary>
            /// View holder for the new-channel form: photo, name and description. It keeps the
            /// chosen thumbnail and the file path used by the camera and gallery steps, and it does
            /// the creation itself.
            /// </summary>
            public class NewChannelHolder : RecyclerView.ViewHolder
            {
                private ServiceFragment _fragment;
                private ServiceContainer _serviceContainer;
                private Framework.PrilafenThumbnail _photoImage;
                private bool _isDefaultImage;
                /// <summary>
                /// Set when the camera is launched or a gallery image is copied. DoCrop and
                /// SetFromCrop both read it, so those steps depend on it being set first.
                /// </summary>
                private string _lastCameraPhotoLocation;

                public ImageView Photo { get; private set; }
                public ProgressBar PhotoProgress { get; private set; }
                public EditText ChannelName { get; private set; }
                public EditText ChannelDescription { get; private set; }
                
                public NewChannelHolder(ServiceFragment fragment, ServiceContainer serviceContainer, View itemView)
                    : base(itemView)
                {
                    this._fragment = fragment;
                    // Makes the fragment's CreateNewChannel action point at this holder, so the
                    // activity's create menu item reaches the form that is on screen.
                    this._fragment.CreateNewChannel = this.CreateNewChannel;
                    this._serviceContainer = serviceContainer;

                    this.Photo = itemView.FindViewById<ImageView>(Resource.Id.NewChannelPicture);
                    this.PhotoProgress = itemView.FindViewById<ProgressBar>(Resource.Id.NewChannelPictureProgress);
                    this.ChannelName = itemView.FindViewById<EditText>(Resource.Id.NewChannelName);
                    this.ChannelDescription = itemView.FindViewById<EditText>(Resource.Id.NewChannelDescription);
                }

                /// <summary>
                /// Checks first that the service is running and then that the name is not blank.
                /// Each check shows a dialog and stops on failure. When both pass, the form values
                /// and the service Guid are stored as the static Result before the OK result is set
                /// and the activity finishes.
                /// </summary>
                private void CreateNewChannel()
                {
                    NewChannel context = GetNewChannelInstance(this._fragment.Activity);
                    if (!ServiceManager.IsRunning(this._serviceContainer.Service))
                    {
                        context.DisplayServiceNotRunning(this._serviceContainer.Service);
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(this.ChannelName.Text))
                    {
                        AlertDialog.Builder b = new AlertDialog.Builder(context);
                        b.SetMessage(context.Resources.GetString(Resource.String.NewChannel_NoNameError));
                        b.SetPositiveButton(Resource.String.Ok, (sender, args) => { });
                        b.Show();
                        return;
                    }

                    NewChannel.Result = new ServiceContainer.Item
                    {
                        Name = this.ChannelName.Text,
                        ChannelDescription = this.ChannelDescription.Text,
                        Picture = this._photoImage,
                        ChannelServiceId = this._serviceContainer.Service.Guid
                    };

                    context.SetResult(global::Android.App.Result.Ok);
                    context.Finish();
                    // The main activity is started with ClearTop after the finish, which clears
                    // activities above it in the task.
                    context.RemoveAllActivitiesBesidesPrilafen();
                }

                /// <summary>
                /// Called on every bind of the form row, so each bind resets the photo to the
                /// default image.
                /// </summary>
                public void LoadPhoto()
                {
                    this.PhotoProgress.Visibility = ViewStates.Gone;
                    this.SetPhoto(null);
                }
                
                /// <summary>
                /// Copies the picked content into a new file whose extension comes from its MIME
                /// type, then starts cropping that file. Any failure while copying shows a
                /// can't-find-image toast, and a null intent shows a different toast.
                /// </summary>
                public async void SetFromImageGallery(Intent data)
                {
                    if (data != null)
                        try
                        {
                            Uri uri = data.Data;
                            this._lastCameraPhotoLocation = MediaManager.GeneratePrilafenMediaLocationUsingExtension(MediaManager.GetPrilafenPicturesPath, MediaUtils.GetExtensionFromMimeType(this._fragment.Activity.ContentResolver.GetType(uri)));
                            // Both streams are disposed before DoCrop runs, so the file is
                            // complete when the crop screen opens.
                            using (FileStream pathStream = File.Create(this._lastCameraPhotoLocation))
                            using (Stream stream = this._fragment.Activity.ContentResolver.OpenInputStream(uri))
                                await stream.CopyToAsync(pathStream);

                            this.DoCrop();
                        }
                        catch
                        {
                            Toast.MakeText(this._fragment.Activity, Resource.String.CommonException_CantFindImage,
                                ToastLength.Long).Show();
                        }
                    else
                        Toast.MakeText(this._fragment.Activity, Resource.String.CommonException_EmptyImageFromResult,
                            ToastLength.Long).Show();
                }

                public void SetFromCrop()
                {
                    // The crop screen leaves its bytes in a static field. They are paired with the
                    // source file path to make the thumbnail for the service.
                    byte[] cropped = Common.CropImage.CroppedResult;
                    Framework.PrilafenThumbnail thumb = new Framework.PrilafenThumbnail(this._serviceContainer.Service, cropped,
                        this._lastCameraPhotoLocation);
                    this.SetPhoto(thumb);
                }

                public void DoCrop()
                {
                    // Nothing happens if no camera or gallery file has been prepared.
                    if (this._lastCameraPhotoLocation == null) return;
                    Intent intent = new Intent(this._fragment.Activity, typeof(CropImage));
                    intent.PutExtra("ImagePath", this._lastCameraPhotoLocation);
                    this._fragment.StartActivityForResult(intent, IntentCrop);
                }
                
                /// <summary>
                /// A null photo means the default image, which also removes the view and remove
                /// choices from the photo menu. Loading happens on the UI thread, and the click
                /// handler is then set up again for the current state.
                /// </summary>
                private void SetPhoto(Framework.PrilafenThumbnail photo)
                {
                    this._photoImage = photo;
                    this._isDefaultImage = photo == null;
                    this._fragment.Activity.RunOnUiThread(() =>
                    {
                        this.PhotoProgress.Visibility = ViewStates.Gone;
                        if (this._photoImage != null)
                            GenericImageLoader.LoadRound(this.Photo, this._photoImage.Location);
                        else
                            GenericImageLoader.LoadDefaultRound(this.Photo, null);
                    });
                    this.SetPhotoAction();
                }

                /// <summary>
                /// Hands the thumbnail to the media viewer through its static field before starting
                /// it.
                /// </summary>
                private void OpenPhoto(Framework.PrilafenThumbnail photo)
                {
                    this._fragment.Activity.RunOnUiThread(() =>
                    {
                        MediaViewer.Thumbnail = photo;
                        Intent intent = new Intent(this._fragment.Activity, typeof(MediaViewer));
                        this._fragment.StartActivity(intent);
                    });
                }

                private void CannotDoPhotoOperation()
                {
                    Toast.MakeText(this._fragment.Activity, Resource.String.NewChannel_CantModifyImage,
                        ToastLength.Long).Show();
                }

                /// <summary>
                /// The photo responds to taps only when the service is running at setup time. The
                /// check is repeated at tap time, because the service can stop in between.
                /// </summary>
                private void SetPhotoAction()
                {
                    if (ServiceManager.IsRunning(this._serviceContainer.Service))
                    {
                        this.Photo.SetOnClickListener(new AndroidUtils.ButtonClicked(delegate
                        {
                            if (!ServiceManager.IsRunning(this._serviceContainer.Service))
                            {
                                this.CannotDoPhotoOperation();
                                return;
                            }

                            // The actions come by position: 0 view, 1 take, 2 choose, 3 remove.
                            // Each chosen one is tagged with its action name.
                            List<Tuple<string, int>> tuples = Common.Common.GetAllPhotoActions(this._fragment.Activity);
                            List<Tuple<Tuple<string, int>, string>> itemsPhoto =
                                new List<Tuple<Tuple<string, int>, string>>();
                            if (!this._isDefaultImage)
                                itemsPhoto.Add(new Tuple<Tuple<string, int>, string>(tuples[0], "view"));
                            itemsPhoto.Add(new Tuple<Tuple<string, int>, string>(tuples[1], "take"));
                            itemsPhoto.Add(new Tuple<Tuple<string, int>, string>(tuples[2], "choose"));
                            if (!this._isDefaultImage)
                                itemsPhoto.Add(new Tuple<Tuple<string, int>, string>(tuples[3], "remove"));
                            if (!itemsPhoto.Any()) return;

                            SelectionsDialog.Create(this._fragment.Activity,
                                    itemsPhoto.Select(x => x.Item1).ToList(),
                                    delegate(int selection)
                                    {
                                        // selection indexes the filtered list, not the full action
                                        // list. For example, with the default image only take and
                                        // choose are listed, so selection 0 means take.
                                        switch (itemsPhoto[selection].Item2)
                                        {
                                            case "view":
                                                this.OpenPhoto(this._photoImage);
                                                break;
                                            case "take":
                                                // Without camera permission, either the rationale
                                                // screen opens or the permission is requested, and
                                                // the camera is not launched. The user has to pick
                                                // the action again.
                                                if (ContextCompat.CheckSelfPermission(this._fragment.Activity,
                                                        global::Android.Manifest.Permission.Camera) !=
                                                    Permission.Granted)
                                                {
                                                    if (!ActivityCompat.ShouldShowRequestPermissionRationale(
                                                        this._fragment.Activity,
                                                        global::Android.Manifest.Permission.Camera))
                                                        Common.Permissions.OpenPermissionRationale(
                                                            this._fragment.Activity,
                                                            Common.Permissions.Permission.Camera);
                                                    else
                                                        ActivityCompat.RequestPermissions(this._fragment.Activity,
                                                            new[] {global::Android.Manifest.Permission.Camera},
                                                            474);
                                                    break;
                                                }

                                                // The camera is asked to write to a newly generated
                                                // picture path, which is recorded so that the camera
                                                // result can be cropped.
                                                Intent iCam = new Intent(MediaStore.ActionImageCapture);
                                                this._lastCameraPhotoLocation = MediaManager.GeneratePrilafenPictureLocation();
                                                Uri uri = Uri.FromFile(new Java.IO.File(this._lastCameraPhotoLocation));
                                                iCam.PutExtra(MediaStore.ExtraOutput, uri);
                                                this._fragment.StartActivityForResult(iCam, IntentImageCamera);
                                                break;
                                            case "choose":
                                                Intent iGallery = new Intent(Intent.ActionGetContent);
                                                iGallery.SetType("image/*");
                                                this._fragment.StartActivityForResult(iGallery, IntentImageGallery);
                                                break;
                                            case "remove":
                                                this.SetPhoto(null);
                                                break;
                                            default: return;
                                        }
                                    },
                                    false)
                                .Show();
                        }));
                    }
                    else
                    {
                        this.Photo.SetOnClickListener(null);
                    }
                }
            }

            /// <summary>
            /// View holder for a contact row. Its static helpers bind the thumbnail and presence
            /// and handle a tap on a row.
            /// </summary>
            public class ContactHolder : RecyclerView.ViewHolder
            {
                public View Item { get; set; }
                public TextView Name { get; set; }
                public TextView Status { get; set; }
                public ImageView Picture { get; set; }
                public View PresenceContainer { get; set; }
                public ImageView Presence { get; set; }
                public TextView PresencePlatform { get; set; }
                public View LastSeenContainer { get; set; }
                public TextView LastSeen { get; set; }
                public TextView Description { get; set; }

                public ContactHolder(View item) : base(item)
                {
                    this.Item = item;
                    this.Name = this.Item.FindViewById<TextView>(Resource.Id.NewChannelItemName);
                    this.Status = this.Item.FindViewById<TextView>(Resource.Id.NewChannelItemStatus);
                    this.Picture = this.Item.FindViewById<ImageView>(Resource.Id.NewChannelItemIcon);
                    this.PresenceContainer = this.Item.FindViewById<View>(Resource.Id.NewChannelItemPresenceContainer);
                    this.Presence =
                        this.Item.FindViewById<ImageView>(Resource.Id.NewChannelItemPresenceIndicator);
                    this.PresencePlatform =
                        this.Item.FindViewById<TextView>(Resource.Id.NewChannelItemPresencePlatform);
                    this.LastSeenContainer =
                        this.Item.FindViewById<View>(Resource.Id.NewChannelItemLastSeenContainer);
                    this.LastSeen = this.Item.FindViewById<TextView>(Resource.Id.NewChannelItemLastSeen);
                    this.Description = this.Item.FindViewById<TextView>(Resource.Id.NewChannelItemDescription);
                }

                public static void ListItemClick(ServiceContainer serviceContainer, NewChannel newChannelInstance,
                    ServiceContainer.Item item)
                {
                    ServiceFragment.DoContactOperation(serviceContainer, newChannelInstance, item);
                }

                /// <summary>
                /// Chooses among three states. A row already requested with no picture gets the
                /// default image. A contact row not yet requested starts a photo request and stays
                /// blank for now. Every other row shows its picture, or the default when it has
                /// none. round picks round or square loading.
                /// </summary>
                public static void SetThumbnail(ServiceContainer serviceContainer, Activity activity,
                    ImageView picture,
                    ServiceContainer.Item item, bool preview, bool round)
                {
                    // ReSharper disable once ImplicitlyCapturedClosure
                    Action loadDefault = () =>
                    {
                        // The default image is built from the item's name.
                        if (round)
                            GenericImageLoader.LoadDefaultRound(picture, item.Name);
                        else
                            GenericImageLoader.LoadDefault(picture, item.Name);
                    };
                    Action loadNull = () => { GenericImageLoader.LoadNull(picture); };
                    // ReSharper disable once ImplicitlyCapturedClosure
                    Action loadThumb = () =>
                    {
                        if (round)
                            GenericImageLoader.LoadRound(picture, item.Picture.Location);
                        else
                            GenericImageLoader.Load(picture, item.Picture.Location);
                    };

                    if (item.PictureRequested && item.Picture == null)
                    {
                        loadDefault();
                        return;
                    }

                    ServiceContainer.ContactItem contactItem = item as ServiceContainer.ContactItem;
                    if (!item.PictureRequested && item.Picture == null && contactItem != null)
                    {
                        item.PictureRequested = true;
                        // A fresh tag marks which request the ImageView is waiting for. If the
                        // view is recycled for another row before the photo arrives, the tag no
                        // longer matches and the late result is not drawn over the new row.
                        string tag = Guid.NewGuid().ToString();
                        picture.SetTag(Resource.Id.Common_Tag_ImageId, tag);
                        (serviceContainer.Service as Framework.INewMessage).GetContactPhoto(contactItem.Contact,
                            preview,
                            result =>
                            {
                                // The photo is stored on the item even when the view has moved on,
                                // so the next bind uses it without another request.
                                item.Picture = result;
                                activity.RunOnUiThread(() =>
                                {
                                    if (tag == (string) picture.GetTag(Resource.Id.Common_Tag_ImageId))
                                        if (item.Picture != null)
                                            loadThumb();
                                        else
                                            loadDefault();
                                });
                            });

                        // Shows a blank image while the request is pending.
                        loadNull();
                        return;
                    }

                    if (item.Picture == null) loadDefault();
                    else loadThumb();
                }

                /// <summary>
                /// Available shows the Circle indicator and the platform label, if any. Unavailable
                /// shows the CircleGray indicator when LastSeen is 0, and otherwise hides the
                /// indicator and shows relative last-seen text. Unknown hides both.
                /// </summary>
                public static void SetPresence(NewChannel context, ServiceContainer.Item item,
                    ContactHolder holder)
                {
                    // ReSharper disable once ImplicitlyCapturedClosure
                    Action setPlatform = () =>
                    {
                        // An Unknown platform maps to null, which hides the label.
                        string presencePlatform =
                            PresencePlatformToString(context, item.PresencePlatform);
                        if (string.IsNullOrWhiteSpace(presencePlatform))
                        {
                            holder.PresencePlatform.Visibility = ViewStates.Gone;
                            return;
                        }

                        holder.PresencePlatform.Text = presencePlatform;
                        holder.PresencePlatform.Visibility = ViewStates.Visible;
                    };

                    if (item.Presence == ServiceContainer.Item.PresenceType.Available)
                    {
                        holder.PresenceContainer.Visibility = ViewStates.Visible;
                        holder.Presence.Visibility = ViewStates.Visible;
                        holder.Presence.SetImageResource(Resource.Drawable.Circle);
                        setPlatform();
                        holder.LastSeenContainer.Visibility = ViewStates.Gone;
                    }
                    else if (item.Presence == ServiceContainer.Item.PresenceType.Unavailable)
                    {
                        if (item.LastSeen == 0)
                        {
                            holder.PresenceContainer.Visibility = ViewStates.Visible;
                            holder.Presence.Visibility = ViewStates.Visible;
                            holder.Presence.SetImageResource(Resource.Drawable.CircleGray);
                            holder.PresencePlatform.Visibility = ViewStates.Gone;
                            holder.LastSeenContainer.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            holder.PresenceContainer.Visibility = ViewStates.Gone;
                            holder.LastSeen.Visibility = ViewStates.Visible;
                            holder.LastSeen.Text = TimeFormatter.GetRelativeLastSeen(item.LastSeen);
                            holder.LastSeenContainer.Visibility = ViewStates.Visible;
                        }
                    }
                    else if (item.Presence == ServiceContainer.Item.PresenceType.Unknown)
                    {
                        holder.PresenceContainer.Visibility = ViewStates.Gone;
                        holder.LastSeenContainer.Visibility = ViewStates.Gone;
                    }
                }

                private static string PresencePlatformToString(NewChannel context,
                    ServiceContainer.Item.PresencePlatformType item)
                {
                    switch (item)
                    {
                        case ServiceContainer.Item.PresencePlatformType.Mobile:
                            return context.Resources.GetString(Resource.String.Message_Mobile);
                        case ServiceContainer.Item.PresencePlatformType.Web:
                            return context.Resources.GetString(Resource.String.Message_WebPlatform);
                    }

                    return null;
                }
            }

            /// <summary>
            /// Adapter for one page. It keeps the full loaded list apart from the rows on screen,
            /// which search results, the form entry or clearing can replace. View types are the
            /// layout resource ids of the two row kinds.
            /// </summary>
            public class ChannelListAdapter : RecyclerView.Adapter
            {
                /// <summary>
                /// Loaded once in the constructor and never changed. Leaving search restores the
                /// rows on screen from it.
                /// </summary>
                private readonly IReadOnlyList<ServiceContainer.Item> _allItems;
                private readonly NewChannel _context;
                private readonly ServiceFragment _serviceFragment;
                private bool _searching;
                private ServiceContainer _serviceContainer;
                private List<ServiceContainer.Item> _items;
                private TextView _noItems;

                public ChannelListAdapter(ServiceContainer serviceContainer, Activity context,
                    ServiceFragment serviceFragment,
                    List<ServiceContainer.Item> items, TextView noItems)
                {
                    this._context = ServiceFragment.GetNewChannelInstance(context);
                    this._serviceFragment = serviceFragment;
                    // Separate copies are made for both lists, so clearing or replacing the rows
                    // on screen leaves the full list as it was. A null list becomes an empty one.
                    this._allItems = items == null
                        ? new List<ServiceContainer.Item>()
                        : items.ToList();
                    this._items = items == null
                        ? new List<ServiceContainer.Item>()
                        : items.ToList();
                    this._serviceContainer = serviceContainer;
                    this._noItems = noItems;
                }

                public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
                {
                    // The form and contact layouts are used as view types. Any other value throws.
                    if (viewType == Resource.Layout.NewChannelInfo)
                    {
                        View view = ((Activity)this._serviceFragment.Activity).LayoutInflater.Inflate(
                            Resource.Layout.NewChannelInfo, parent, false);
                        return new NewChannelHolder(this._serviceFragment, this._serviceContainer, view);
                    }

                    if (viewType == Resource.Layout.NewChannelListItem)
                    {
                        View view = ((Activity)this._serviceFragment.Activity).LayoutInflater
                            .Inflate(
                                Resource.Layout.NewChannelListItem, parent, false);
                        return new ContactHolder(view);
                    }

                    throw new ArgumentException("Invalid viewType passed in");
                }

                public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
                {
                    ServiceContainer.Item serviceItem = this[position];
                    // The form row only resets its photo. Everything after this binds contact
                    // rows.
                    if (serviceItem.Type == ServiceContainer.Item.ItemType.Channel)
                    {
                        (holder as NewChannelHolder).LoadPhoto();
                        return;
                    }

                    ContactHolder contactHolder = holder as ContactHolder;
                    // Click listeners are set again on every bind so that they capture the item
                    // now bound to this recycled view.
                    contactHolder.Item.SetOnClickListener(new AndroidUtils.ButtonClicked(delegate
                    {
                        ContactHolder.ListItemClick(this._serviceContainer, this._context, serviceItem);
                    }));
                    contactHolder.Name.SetEmojiText(serviceItem.Name ?? string.Empty, null, null);
                    if (string.IsNullOrWhiteSpace(serviceItem.Status))
                    {
                        contactHolder.Status.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        contactHolder.Status.Visibility = ViewStates.Visible;
                        // The status is trimmed and parsed as HTML before it is shown with emoji
                        // support.
                        contactHolder.Status.SetEmojiText(
                            Html.FromHtml(serviceItem.Status.Trim()), null);
                    }

                    ContactHolder.SetThumbnail(this._serviceContainer, this._context, contactHolder.Picture, serviceItem,
                        true, true);
                    ContactHolder.SetPresence(this._context, serviceItem, contactHolder);
                    contactHolder.Picture.SetOnClickListener(new AndroidUtils.ButtonClicked(delegate
                    {
                        // Party contacts open no dialog. For other rows the contact is read from
                        // ContactItem, and a null dialog is not shown.
                        if (serviceItem is ServiceContainer.ContactItem contactItem &&
                            contactItem.Contact is PartyContact) return;

                        AlertDialog a = UserInformation.CreateDialog(this._context,
                            (serviceItem as ServiceContainer.ContactItem).Contact);
                        if (a == null) return;
                        a.Show();
                    }));

                    // The description view is hidden when blank. Because this ends the method,
                    // nothing may be added after it for blank descriptions.
                    if (string.IsNullOrWhiteSpace(serviceItem.ChannelDescription))
                    {
                        contactHolder.Description.Visibility = ViewStates.Gone;
                        return;
                    }

                    contactHolder.Description.Visibility = ViewStates.Visible;
                    contactHolder.Description.SetEmojiText(serviceItem.ChannelDescription, null, null);
                }

                public override int GetItemViewType(int position)
                {
                    if (this[position].Type == ServiceContainer.Item.ItemType.Channel)
                        return Resource.Layout.NewChannelInfo;
                    return Resource.Layout.NewChannelListItem;
                }

                public override int ItemCount => this._items.Count;

                /// <summary>
                /// Replaces every row with one Channel entry, so the form is the only item and sits
                /// at position 0.
                /// </summary>
                public void AddNewChannelEntry()
                {
                    this._items.Clear();
                    this._items.Insert(0, new ServiceContainer.Item
                    {
                        Type = ServiceContainer.Item.ItemType.Channel
                    });
                    this.NotifyDataSetChanged();
                }

                public void ClearItems()
                {
                    this._items.Clear();
                    this.NotifyDataSetChanged();
                }

                public ServiceContainer.Item this[int index] => this._items[index];

                /// <summary>
                /// Always notifies first. Only a real change of state does more: leaving search
                /// restores the full list and either shows the empty text or posts a scroll to the
                /// top.
                /// </summary>
                public void SetSearchingState(bool searching)
                {
                    this.NotifyDataSetChanged();
                    if (this._searching != searching)
                    {
                        this._searching = searching;
                        if (!this._searching)
                        {
                            this._items = this._allItems.ToList();
                            if (this.ItemCount == 0)
                            {
                                this._noItems.Visibility = ViewStates.Visible;
                            }
                            else
                            {
                                this._serviceFragment._list.Post(delegate
                                {
                                    try
                                    {
                                        this._serviceFragment._list.ScrollToPosition(0);
                                    }
                                    catch
                                    {
                                        // ignored
                                    }
                                });
                                this._noItems.Visibility = ViewStates.Gone;
                            }
                        }
                    }
                }

                /// <summary>
                /// Skips the search while the form is open, both before the request and when the
                /// result arrives. The query is trimmed and has its diacritics removed, and the
                /// result replaces only the rows on screen, on the UI thread. finished is invoked
                /// in every path that returns.
                /// </summary>
                public void Search(string query, Action finished)
                {
                    if (this._serviceFragment._creating)
                    {
                        finished();
                        return;
                    }

                    (this._serviceContainer.Service as Framework.INewChannel).GetChannelContacts(
                        Framework.Utils.RemoveDiacritics(query.Trim()),
                        result =>
                        {
                            this._context.RunOnUiThread(() =>
                            {
                                if (this._serviceFragment._creating)
                                {
                                    finished();
                                    return;
                                }

                                this._items = BuildServiceItems(this._context, result);
                                this.NotifyDataSetChanged();
                                finished();
                            });
                        });
                }
            }
        }

        /// <summary>
        /// Request code and intent extra name for starting this activity. The extra must hold the
        /// id of the service to create the channel on.
        /// </summary>
        public const int IntentCreate = 12833;
        public const string ServiceIdExtra = "ServiceIdExtra";
        /// <summary>
        /// Static result that callers read after an OK result. It is a ServiceContainer.Item for a
        /// new channel or a contact ID for a party contact, and OnCreate clears it.
        /// </summary>
        public static object Result;
        private static int _createTabState;
        /// <summary>
        /// Each page selection is appended here, so a delayed selection can see whether a newer one
        /// came after it.
        /// </summary>
        private readonly List<int> _pageSelectionOrder = new List<int>();
        private readonly List<ServiceContainer> _refreshNeededServices = new List<ServiceContainer>();
        private bool _noServices;
        private bool _searching;
        private bool _sendEnabled;
        /// <summary>
        /// Set by each InvalidateOptionsMenu and cleared by the next query-text change, so one
        /// empty query right after a menu update is ignored.
        /// </summary>
        private bool _skipEmptyQueryChanged;
        private ToggleViewPager _pager;
        private PagerAdapter _pagerAdapter;
        private bool _creating;
        private IMenu _menu;
        private IMenuItem _menuSearch;
        private IMenuItem _menuCreate;
        private LoadingProgressBar _progress;
        private SearchView _searchView;
        private Drawable _menuSearchViewIconHintDrawable;
        private global::Android.Views.ViewGroup.LayoutParams _menuSearchViewIconHintLayoutParams;
        private List<ServiceContainer> services;

        /// <summary>
        /// A change is followed by a menu update, and setting the same value does nothing.
        /// </summary>
        public bool SendEnabled
        {
            get => this._sendEnabled;
            set
            {
                if (value == this._sendEnabled) return;
                this._sendEnabled = value;
                this.InvalidateOptionsMenu();
            }
        }

        private PagerSlidingTabStrip.PagerSlidingTabStrip _tabs;
        private string _lastQuery = string.Empty;
        private TextView _noItems;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Cleanup old fragments
            if (this.SupportFragmentManager.Fragments.Any())
            {
                // Fragments left in the fragment manager are removed before the pager is built, so
                // the adapter creates new, fully wired pages and none of the re-created ones stay
                // on screen.
                global::Android.Support.V4.App.FragmentTransaction ft =
                    this.SupportFragmentManager.BeginTransaction();
                foreach (Fragment f in this.SupportFragmentManager.Fragments)
                    ft.Remove(f);
                ft.Commit();
            }

            // The dark or light theme is chosen from the night mode setting before the content
            // view is set.
            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                this.SetTheme(Resource.Style.Prilafen_DarkActionBar_Dark);
            else
                this.SetTheme(Resource.Style.Prilafen_DarkActionBar);
            // From API 21 the window draws the system bar backgrounds, which SetColor needs to
            // color the status bar.
            if ((int) Build.VERSION.SdkInt >= 21)
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            this.SupportActionBar.Title = this.Resources.GetString(Resource.String.NewChannel_Title);
            this.Title = this.SupportActionBar.Title;
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            this.SetContentView(Resource.Layout.NewChannel);

            this._progress = this.FindViewById<LoadingProgressBar>(Resource.Id.ContactProfileProgress);
            this._tabs = this.FindViewById<PagerSlidingTabStrip.PagerSlidingTabStrip>(Resource.Id.NewChannelTabs);
            this._pager = this.FindViewById<ToggleViewPager>(Resource.Id.NewChannelPager);
            int pageMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 4, this.Resources.DisplayMetrics);
            this._pager.PageMargin = pageMargin;
            Result = null;

            // The service id from the intent extra decides the only page, and the service's own
            // color decides the page color.
            Framework.Service specificService = ServiceManager.Get<Framework.Service>(this.Intent.Extras.GetString(ServiceIdExtra));
            this.services = new List<ServiceContainer> { new ServiceContainer
                {
                    Name = specificService.Information.ServiceName,
                    Service = specificService,
                    Color = Color.ParseColor(Framework.Utils.ColorIntToString(specificService.UserSettings.ServiceColor))
                }};
            this._pagerAdapter = new PagerAdapter(this.SupportFragmentManager, this.services.ToArray());
            this._pager.Adapter = this._pagerAdapter;

            this._pager.PageSelected += delegate(object sender, ViewPager.PageSelectedEventArgs e)
                {
                    this.OnPageSelected(e.Position);
                };

            this._tabs.SetViewPager(this._pager);

            // The tab strip is linked to the pager but hidden.
            this._tabs.Visibility = ViewStates.Gone;
            this._noItems = this.FindViewById<TextView>(Resource.Id.ServiceNoItems);

            // With no services, the empty text depends on whether any non-unified service is
            // registered, and the screen turns red.
            if (!this.services.Any())
            {
                this._noItems.Text = ServiceManager.RegisteredNoUnified.Any()
                    ? this.Resources.GetString(Resource.String.Common_CheckServicesSettings)
                    : this.Resources.GetString(Resource.String.Common_NoAvailableServices);
                this._pager.Visibility = ViewStates.Gone;
                this._noServices = true;
                this._noItems.Visibility = ViewStates.Visible;
                this.SetColor(this.Resources.GetColor(Resource.Color.Common_Red),
                    this.Resources.GetColor(Resource.Color.Common_DarkRed));
            }
            else
            {
                // The first selection is posted so it runs after the pager has been attached and
                // laid out. The pager raises PageSelected only for later changes.
                this._pager.Post(() => this.OnPageSelected(this._pager.CurrentItem));
                this.InvalidateOptionsMenu();
            }
        }

        /// <summary>
        /// Replaces the framework menu invalidation with a direct update of the menu items already
        /// inflated. It also sets the flag that ignores the next empty query.
        /// </summary>
        public override void InvalidateOptionsMenu()
        {
            this._skipEmptyQueryChanged = true;
            this.UpdateActionBar();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.NewChannel, menu);
            this._menu = menu;
            this.UpdateActionBar();
            return true;
        }

        /// <summary>
        /// Does nothing until OnCreateOptionsMenu has stored the menu. The search item and search
        /// view are looked up once and kept, while the hint, focus, listener and visibility of both
        /// items are reapplied on every call.
        /// </summary>
        private void UpdateActionBar()
        {
            IMenu menu = this._menu;
            if (menu == null)
                return;

            if (this._menuSearch == null)
                this._menuSearch = menu.FindItem(Resource.Id.newchannelsearch);

            if (this._searchView == null)
                this._searchView = MenuItemCompat.GetActionView(this._menuSearch).JavaCast<SearchView>();
            this._searchView.QueryHint = this.Resources.GetString(Resource.String.NewMessages_SearchContacts);
            this.SetSearchViewHintTextColor(this._searchView);
            this.RemoveSearchViewIconHint(this._searchView);
            this._searchView.SetIconifiedByDefault(false);
            this._searchView.Iconified = false;
            this._searchView.RequestFocus();

            // The query listener is registered after the current UI work, and again on each
            // update, replacing the previous one.
            this._searchView.Post(() =>
            {
                this._searchView.SetOnQueryTextListener(new AndroidUtils.QueryText(newText =>
                {
                    if (!this._searching) this._searching = true;
                    this._lastQuery = newText;
                    bool wasSEQC = this._skipEmptyQueryChanged; // Prevents querying when simply switching tabs
                    this._skipEmptyQueryChanged = false;
                    if (wasSEQC && newText == string.Empty)
                        return;
                    // Both query paths need the pager, its adapter and a service for the current
                    // page before they search it.
                    if (this._pagerAdapter == null || this._pager == null) return;
                    if (this._pagerAdapter.GetService(this._pager.CurrentItem) == null)
                        return;
                    this.DoSearch(newText, this._pager.CurrentItem, false);
                },
                    query =>
                    {
                        if (!this._searching) this._searching = true;
                        if (this._pagerAdapter == null || this._pager == null) return;
                        if (this._pagerAdapter.GetService(this._pager.CurrentItem) == null)
                            return;
                        this.DoSearch(query, this._pager.CurrentItem, false);
                    }));
            });

            if (this._menuCreate == null)
                this._menuCreate = menu.FindItem(Resource.Id.newchannelcreate);
            // The create item is shown only in creating mode, and the search item is collapsed and
            // hidden then. Otherwise search is shown and expanded.
            this._menuCreate.SetVisible(this._creating);

            if (this._creating)
            {
                this._menuSearch.CollapseActionView();
                this._menuSearch.SetVisible(false);
                this._noItems.Visibility = ViewStates.Visible;
            }
            else
            {
                this._menuSearch.SetVisible(true);
                this._menuSearch.ExpandActionView();
            }
        }

        public void SetCreatingState(bool creating)
        {
            this._creating = creating;
            this.UpdateActionBar();
        }

        /// <summary>
        /// Passes the tap on to the form of the current page through the fragment's action, which
        /// is null until the form row exists.
        /// </summary>
        private void CreateNewChannel()
        {
            if (this._pager == null || this._pagerAdapter == null)
                return;
            int current = this._pager.CurrentItem;
            ServiceFragment fragment = this._pagerAdapter[current];
            if (fragment == null) return;

            fragment.CreateNewChannel?.Invoke();
        }

        /// <summary>
        /// With persist false the search flag flips. With persist true it stays, and the last query
        /// is run again on the page once the fragment applies the state. ShowFab runs last and ends
        /// creating mode, which also empties the rows on screen.
        /// </summary>
        public void ToggleSearchingState(bool persist = false, int? currentItem = null)
        {
            if (this._pager == null || this._pagerAdapter == null)
                return;
            int index = currentItem == null
                ? this._pager.CurrentItem
                : currentItem.Value;
            ServiceFragment fragment = this._pagerAdapter[index];
            if (fragment == null) return;
            if (this._pagerAdapter.GetService(index) == null)
                return;

            if (!persist) this._searching = !this._searching;
            Action searchAct = null;
            if (persist)
                searchAct = () => this.DoSearch(this._lastQuery, index, false);
            fragment.SetSearchingState(this._searching, searchAct);
            fragment.ShowFab();
        }

        /// <summary>
        /// Finds the platform search_mag_icon view by name and keeps its drawable and layout
        /// params, then hides it with a 0x0 size. Any failure is ignored, and then nothing is kept.
        /// </summary>
        private void RemoveSearchViewIconHint(SearchView searchView)
        {
            try
            {

                searchView.SetIconifiedByDefault(false);

                int searchMagId =
                    searchView.Context.Resources.GetIdentifier("android:id/search_mag_icon", null, null);
                ImageView v = searchView.FindViewById<ImageView>(searchMagId);
                this._menuSearchViewIconHintDrawable = v.Drawable;
                this._menuSearchViewIconHintLayoutParams = v.LayoutParameters;
                v.SetImageDrawable(null);
                v.LayoutParameters = new LinearLayout.LayoutParams(0, 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts the saved icon back, and only if both pieces were saved by
        /// RemoveSearchViewIconHint.
        /// </summary>
        private void AddSearchViewIconHint(SearchView searchView)
        {
            if (this._menuSearchViewIconHintDrawable == null ||
                this._menuSearchViewIconHintLayoutParams == null) return;
            try
            {
                searchView.SetIconifiedByDefault(true);

                int searchMagId =
                    searchView.Context.Resources.GetIdentifier("android:id/search_mag_icon", null, null);
                ImageView v = searchView.FindViewById<ImageView>(searchMagId);
                v.SetImageDrawable(this._menuSearchViewIconHintDrawable);
                v.LayoutParameters = this._menuSearchViewIconHintLayoutParams;
            }
            catch
            {
            }
        }

        private void SetSearchViewHintTextColor(SearchView searchView)
        {
            AndroidUtils.SetSearchViewHintTextColor(searchView);
        }
        
        /// <summary>
        /// Does nothing if the page's fragment does not exist. Unless fastSearch is set, the
        /// activity progress bar shows until the fragment reports that the search finished.
        /// </summary>
        public void DoSearch(string query, int position, bool fastSearch)
        {
            ServiceFragment fragment = this._pagerAdapter[position];
            if (fragment == null) return;

            Action finishedSearch = () =>
            {
                this.RunOnUiThread(() =>
                {
                    if (!fastSearch) this._progress.Visibility = ViewStates.Gone;
                });
            };

            if (!fastSearch) this._progress.Visibility = ViewStates.Visible;

            fragment.Search(query, finishedSearch);
        }

        /// <summary>
        /// Analytics are sent only for a position inside the adapter's range. The page then gets
        /// its color and a delayed load, and the last query is run again on it.
        /// </summary>
        private void OnPageSelected(int position)
        {
            if (position >= 0 && position < this._pagerAdapter.Count)
                AndroidAnalytics.SendScreenName(ScreenName.NewMessage);

            _createTabState = position;
            this.SetColor(this._pagerAdapter.GetService(position).Color);
            this.SetPageSelected(position);
            this.ToggleSearchingState(true, position);
        }

        /// <summary>
        /// Shifting the ids by Count plus one and then notifying makes the pager throw away its
        /// fragments and create new ones.
        /// </summary>
        public void ResetAllPages()
        {
            this._pagerAdapter.NotifyChangeInPosition(1);
            this._pagerAdapter.NotifyDataSetChanged();
        }

        private void OnPageSelected()
        {
            this.OnPageSelected(this._pager.CurrentItem);
        }

        /// <summary>
        /// Debounces page changes. A page whose fragment is missing or not loaded waits 250 ms, and
        /// only the newest entry in the order list loads. For example, selecting 0 and then 1
        /// within 250 ms leaves 1 last, so page 0 skips its load. The fragment is looked up before
        /// the wait.
        /// </summary>
        private async void SetPageSelected(int position, bool skipWait = false, bool setProgress = true,
            Action pageSelected = null)
        {
            this.InvalidateOptionsMenu();
            ServiceFragment fragment = this._pagerAdapter[position];
            if (fragment != null && setProgress) fragment.Progress = true;
            this._pageSelectionOrder.Add(position);
            if (!skipWait)
                if (fragment == null || !fragment.HasLoaded())
                    await Framework.Utils.Delay(250);
            if (this._pageSelectionOrder.Last() == position && fragment != null)
                fragment.FragmentSelected(pageSelected);
        }

        /// <summary>
        /// Clears the page's loaded flag so FragmentSelected reloads. It skips the delay and the
        /// page progress bar, because the pull-to-refresh spinner is already showing, and hands
        /// refreshFinished on as the load callback.
        /// </summary>
        private void RefreshCurrentPage(Action refreshFinished = null)
        {
            ServiceFragment fragment = this._pagerAdapter[this._pager.CurrentItem];
            if (fragment != null)
            {
                fragment.ResetForRefresh();
                this.SetPageSelected(this._pager.CurrentItem, true, false, refreshFinished);
            }
        }

        private void RefreshPage(ServiceFragment fragment, int position, bool skipWait = false)
        {
            this.SetPageSelected(position, skipWait, false);
        }

        /// <summary>
        /// Without darkColor, the status bar gets a darkened form of color. Status bar color
        /// applies only from API 21. Below that, only the action bar background changes, and its
        /// title display is turned off and on again.
        /// </summary>
        private void SetColor(Color color, Color? darkColor = null)
        {
            this._tabs.TabColor = color;
            this._tabs.IndicatorColor = Color.White;
            this._tabs.TextColor = Color.White;

            if ((int) Build.VERSION.SdkInt >= 21)
            {
                this.SupportActionBar.SetBackgroundDrawable(new ColorDrawable(color));
                this.Window.SetStatusBarColor(darkColor ?? AndroidUtils.DarkenColor(color));
            }
            else
            {
                this.SupportActionBar.SetBackgroundDrawable(new ColorDrawable(color));
                this.SupportActionBar.SetDisplayShowTitleEnabled(false);
                this.SupportActionBar.SetDisplayShowTitleEnabled(true);
            }
        }

        private void DisplayServiceNotRunning(Framework.Service service)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetMessage(this.Resources.GetString(Resource.String.Common_ServiceNotRunning)
                .Replace("[service]", service.Information.ServiceName));
            builder.SetPositiveButton(Resource.String.Ok, (sender, args) => { });
            builder.Show();
        }

        /// <summary>
        /// ClearTop brings back an existing main activity and clears everything above it, so the
        /// flow ends on the main screen.
        /// </summary>
        public void RemoveAllActivitiesBesidesPrilafen()
        {
            Intent intent = new Intent(this.ApplicationContext, typeof(Prilafen));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.SetAction(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryLauncher);
            this.StartActivity(intent);
        }

        // Returns whether this was processed or not
        private bool ProcessPartyContact(ServiceContainer.Item item, ServiceContainer.Item.SubItem subItem)
        {
            // Only a ContactItem whose Contact is a PartyContact is handled here. A stopped
            // service shows a dialog and still counts as handled. Otherwise the contact is
            // attached as the ID's Tag, the ID becomes the result of this activity and of
            // NewMessage, and the activity finishes.
            if (!(item is ServiceContainer.ContactItem partyContainer) ||
                !(partyContainer.Contact is PartyContact)) return false;
            // The sub-item is taken to be a ContactSubItem, which is the only kind
            // BuildServiceItems creates.
            Framework.Service service = (subItem as ServiceContainer.Item.ContactSubItem).ContactId.Service;
            if (!ServiceManager.IsRunning(service))
            {
                this.DisplayServiceNotRunning(service);
                return true;
            }

            (subItem as ServiceContainer.Item.ContactSubItem).ContactId.Tag = partyContainer.Contact;
            NewMessage.Result = (subItem as ServiceContainer.Item.ContactSubItem).ContactId;
            NewChannel.Result = (subItem as ServiceContainer.Item.ContactSubItem).ContactId;
            this.SetResult(global::Android.App.Result.Ok);
            this.Finish();
            this.RemoveAllActivitiesBesidesPrilafen();
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Tapping search leaves creating mode, flips the search state of the current page
                // and refreshes the menu.
                case Resource.Id.newchannelsearch:
                    this._creating = false;
                    this.ToggleSearchingState();
                    this.InvalidateOptionsMenu();
                    break;
                case Resource.Id.newchannelcreate:
                    this.CreateNewChannel();
                    break;
                case global::Android.Resource.Id.Home:
                    this.Finish();
                    break;
            }
            // The base handler is called for every item, including those handled above.
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Every finish, including those after a channel is created or a contact is picked, plays
        /// the slide-to-top transition.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            this.OverridePendingTransition(Resource.Animation.translate_from_top, Resource.Animation.translate_to_top);
        }

        /// <summary>
        /// Works on the current page's service. For a phonebook service without contact-write
        /// permission, it asks for the permission and invokes callback without refreshing.
        /// Otherwise it forces a phonebook update and reloads the page. Any exception just invokes
        /// callback, so a waiting spinner can stop.
        /// </summary>
        public async void SyncAndRefreshCurrentPage(Action callback = null)
        {
            if (this._pagerAdapter.Count == 0)
                return;
            Framework.Service serviceToPurge = this._pagerAdapter.GetService(this._pager.CurrentItem).Service;
            try
            {
                if (NewMessage.SupportsPhonebook(serviceToPurge) &&
                    ContextCompat.CheckSelfPermission(this, global::Android.Manifest.Permission.WriteContacts) !=
                    Permission.Granted)
                {
                    if (!ActivityCompat.ShouldShowRequestPermissionRationale(this, global::Android.Manifest.Permission.WriteContacts))
                        Common.Permissions.OpenPermissionRationale(this, Common.Permissions.Permission.PhoneBook);
                    else
                        ActivityCompat.RequestPermissions(this, new[]
                            {
                                global::Android.Manifest.Permission.ReadContacts,
                                global::Android.Manifest.Permission.WriteContacts
                            },
                            474);

                    callback?.Invoke();
                    return;
                }

                await Framework.PhoneBook.ForceUpdate(serviceToPurge);
                this.RefreshCurrentPage(() => callback?.Invoke());
            }
            catch
            {
                callback?.Invoke();
            }
        }

        /// <summary>
        /// Picking a contact goes to ProcessPartyContact, and only party contacts end the activity
        /// with a result.
        /// </summary>
        private void AddSelectedContact(ServiceContainer.Item item, ServiceContainer.Item.SubItem subItem)
        {
            this.ProcessPartyContact(item, subItem);
        }
    }
}
