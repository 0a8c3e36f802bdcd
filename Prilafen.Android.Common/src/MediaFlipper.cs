/*
 * Full-screen activity that pages through a conversation's photos, opening on the one whose ID
 * matches CurrentId. The caller sets the static Group, CurrentId and Forward before starting it.
 * OnCreate asks an IAgent, by default a BubbleGroupAgent over Group, for pages of Media until the
 * requested ID appears. It then hands the collected list to a state pager adapter whose Image
 * fragments each display one file. More pages are fetched when the last page is selected and are
 * appended to the same list the adapter reads. The forward and share menu items stay hidden until
 * the first load finishes, and they act on the media of the current page.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Net;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Graphics;
using Android.Support.V4.View;

using UK.CO.Senab.Photoview;
using ProtoBuf;

using Prilafen.Framework;
using Prilafen.Framework.Bubbles;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// ConfigurationChanges makes the activity handle rotation and screen size changes itself
    /// instead of being recreated, so the loaded list and pager survive rotation.
    /// </summary>
    [Activity(Label = "@string/media_flipper_title", Theme = "@style/Prilafen.DarkActionBar.Light",
        ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    public class MediaFlipper : AppCompatActivity
    {
        /// <summary>
        /// Static, so these must be set before the activity starts, and every instance shares them.
        /// </summary>
        public static BubbleGroup Group { get; set; }
        public static string CurrentId { get; set; }
        public static Action<VisualBubble> Forward { get; set; }

        public enum MediaType { Image, ImageGif }

        /// <summary>
        /// FetchNext returns null once nothing more is left. A page with no usable files can come
        /// back as an empty list.
        /// </summary>
        public interface IAgent
        {
            Task<List<Media>> FetchNext();
        }

        /// <summary>
        /// Set after the first load. OnCreateOptionsMenu may run before the awaited loading ends
        /// and uses this to keep the menu items hidden.
        /// </summary>
        bool _initialLoad;

        IMenuItem _forward;
        IMenuItem _share;

        public class BubbleGroupAgent : IAgent
        {
            readonly BubbleGroup _group;
            readonly BubbleGroupFactory.Cursor _cursor;

            public BubbleGroupAgent(BubbleGroup group)
            {
                _group = group;
                // The cursor pages through the group's bubbles of type ImageBubble, keeping only
                // those that pass Comparer.
                _cursor = new BubbleGroupFactory.Cursor(group, new BubbleGroupFactory.Cursor.Selection
                {
                    Comparer = Comparer,
                    BubbleTypes = new[] { "ImageBubble" }
                });
            }

            /// <summary>
            /// Only photos are kept; other image types are skipped.
            /// </summary>
            bool Comparer(VisualBubble bubble) =>
                bubble is ImageBubble ib && ib.ImageType == ImageBubble.Type.Photo;

            public async Task<List<Media>> FetchNext()
            {
                var bubbles = await _cursor.FetchNextAsync();
                if (bubbles == null)
                    return null;

                // A page whose files are all missing yields an empty list, not null, so the caller
                // moves on to the next page.
                return ConvertToMedias(bubbles).ToList();
            }

            IEnumerable<Media> ConvertToMedias(IEnumerable<VisualBubble> bubbles)
            {
                foreach (var bubble in bubbles)
                {
                    var mediaPath = BubbleManager.GetMediaFilePathIfPossible(bubble);
                    // Bubble's media does not exist
                    if (!File.Exists(mediaPath))
                    {
                        continue;
                    }

                    // The extension check is exact and case-sensitive. ".gif" becomes ImageGif,
                    // while ".GIF" stays Image.
                    var mediaType = Path.GetExtension(mediaPath) == ".gif" ? MediaType.ImageGif : MediaType.Image;
                    
                    var media = new Media
                    {
                        Type = mediaType,
                        Id = bubble.ID,
                        Location = mediaPath
                    };

                    yield return media;
                }

                yield break;
            }
        }

        /// <summary>
        /// Serialized with protobuf into fragment arguments. The member numbers identify the fields
        /// in those bytes.
        /// </summary>
        [ProtoContract]
        public class Media
        {
            [ProtoMember(1)]
            public PrilafenThumbnail Thumbnail { get; set; }

            [ProtoMember(2)]
            public string Location { get; set; }

            [ProtoMember(3)]
            public string Id { get; set; }

            [ProtoMember(4)]
            public MediaType Type { get; set; }
        }

        /// <summary>
        /// Holds the activity's own list, so items appended to it appear after
        /// NotifyDataSetChanged.
        /// </summary>
        class PagerAdapter : global::Android.Support.V4.App.FragmentStatePagerAdapter
        {
            readonly List<Media> _medias;

            public PagerAdapter(global::Android.Support.V4.App.FragmentManager fm, List<Media> medias) : base(fm)
            {
                _medias = medias;
            }

            public override global::Android.Support.V4.App.Fragment GetItem(int position)
            {
                return Image.NewInstance(_medias[position]);
            }

            public override int Count
            {
                get { return _medias.Count; }
            }
        }

        global::Android.Support.V4.View.ViewPager _viewPager;
        PagerAdapter _adapter;

        /// <summary>
        /// Callers may set this. If it is still null at creation, a BubbleGroupAgent over Group is
        /// used.
        /// </summary>
        public IAgent _agent;

        class Image : global::Android.Support.V4.App.Fragment
        {
            Media _media;

            public static Image NewInstance(Media media)
            {
                var i = new Image();

                var b = new Bundle();
                // The media is stored as bytes in the arguments, so the fragment can be rebuilt
                // from them when the state adapter recreates it.
                b.PutByteArray("media", i.Serialize(media));

                i.Arguments = b;

                return i;
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);

                // A missing argument leaves _media null, and the view is then shown with no image.
                var m = Arguments?.GetByteArray("media");
                if (m != null)
                    _media = this.Deserialize<Media>(m);
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                var v = inflater.Inflate(Resource.Layout.MediaFlipperImage, container, false);

                var iv = v.FindViewById<ImageView>(Resource.Id.MediaFlipperImage);

                var photoAttacher = new PhotoViewAttacher(iv);

                if (_media != null)
                {
                    // Zooming is turned on only for still images, not GIFs.
                    photoAttacher.SetZoomable(_media.Type == MediaType.Image);
                    GenericImageLoader.Load(iv, "file://" + _media.Location, () =>
                    {
                        // After the file loads, the attacher is updated for the new picture.
                        photoAttacher.Update();
                    });
                }

                return v;
            }
        }

        ProgressBar _progress;
        View _loadingMore;

        /// <summary>
        /// Grows as pages are fetched, and is the same list the adapter reads.
        /// </summary>
        List<Media> _totalMedias;

        protected async override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (AppCompatDelegate.DefaultNightMode == AppCompatDelegate.ModeNightYes)
                SetTheme(Resource.Style.Prilafen_DarkActionBar_Dark);
            else
                SetTheme(Resource.Style.Prilafen_DarkActionBar_Light);

            SetContentView(Resource.Layout.MediaFlipper);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            AndroidUtils.SetActionBarColorIfNotAndroidL(this);

            _viewPager = FindViewById<global::Android.Support.V4.View.ViewPager>(Resource.Id.MediaFlipperPager);
            _progress = FindViewById<ProgressBar>(Resource.Id.MediaFlipperProgress);
            _loadingMore = FindViewById<View>(Resource.Id.MediaFlipperLoadingMore);

            if (_agent == null)
                _agent = new BubbleGroupAgent(Group);

            _totalMedias = new List<Media>();
            int foundIndex = -1;

            _progress.Visibility = ViewStates.Visible;

            /* Load medias from bubble group until we find the ID or automatically abort if 
             * no medias are found. */
            do
            {
                // Example: if the requested ID is on the third non-empty page, the first two pages
                // are added and searched without a match. The third page then sets foundIndex and
                // ends the loop.
                var medias = await _agent.FetchNext();

                // No more medias to fetch
                if (medias == null)
                {
                    break;
                }

                // Page held no existing files; later pages may still have some
                if (!medias.Any())
                {
                    continue;
                }

                // The search starts at the last item held before this page. With 20 items already
                // loaded, it starts at index 19, so that one item is checked again along with the
                // new ones.
                int previousIndex = _totalMedias.Count < 1 ? 0 : _totalMedias.Count - 1;
                _totalMedias.AddRange(medias);

                // No forced index to open
                if (CurrentId == null)
                {
                    // Without a target, only the first non-empty page is loaded and the pager
                    // starts at item 0.
                    break;
                }

                // Find current id in newly added medias and set it as chosen index
                for (int i = previousIndex; i < _totalMedias.Count; i++)
                {
                    if (_totalMedias[i].Id == CurrentId)
                    {
                        foundIndex = i;
                        break;
                    }
                }
            }
            while (foundIndex == -1);

            _progress.Visibility = ViewStates.Gone;

            // Nothing was loaded, for example because the agent returned null at once. The
            // activity closes instead of showing an empty pager.
            if (!_totalMedias.Any())
            {
                Finish();
                return;
            }

            // Once a fetch returns null, selecting a page no longer fetches.
            bool endReached = false;
            _adapter = new PagerAdapter(SupportFragmentManager, _totalMedias);
            _viewPager.Adapter = _adapter;

            _viewPager.PageSelected += async (sender, e) =>
            {
                if (endReached)
                    return;

                // Last image, load more
                if (e.Position == _adapter.Count - 1)
                {
                    _loadingMore.Visibility = ViewStates.Visible;

                    var items = await _agent.FetchNext();

                    // An empty list adds nothing. The next time the last page is selected, another
                    // fetch is made.
                    if (items != null)
                    {
                        _totalMedias.AddRange(items);
                        _adapter.NotifyDataSetChanged();
                    }
                    else
                    {
                        endReached = true;
                    }

                    _loadingMore.Visibility = ViewStates.Gone;
                }
            };

            // Opening on the tapped picture selects its page, so the handler above is already
            // there when that picture is the last one loaded.
            if (foundIndex != -1)
                _viewPager.CurrentItem = foundIndex;

            // Menu items created after this point stay visible. EnableActionBar covers any created
            // before.
            _initialLoad = true;

            EnableActionBar();
        }

        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            // On API 19 and later, every focus change, gained or lost, calls ToggleImmersiveMode.
            if ((int)Build.VERSION.SdkInt >= 19)
            {
                 AndroidUtils.ToggleImmersiveMode(Window);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                Finish();
            }
            else if (item.ItemId == Resource.Id.MediaFlipperMenuForward)
            {
                // Builds a new outgoing photo bubble stamped with the current time and pointing at
                // the same file. Forward must have been set by the caller.
                var m = _totalMedias[_viewPager.CurrentItem];

                Forward(new ImageBubble(
                            Time.GetNowUnixTimestamp(),
                            Bubble.BubbleDirection.Out,
                            imageLocation: m.Location,
                            imageType: ImageBubble.Type.Photo,
                            isGif: m.Type == MediaType.ImageGif));
            }
            else if (item.ItemId == Resource.Id.MediaFlipperMenuShare)
            {
                // Any exception while building or starting the share chooser shows the
                // no-application toast instead.
                try
                {
                    var m = _totalMedias[_viewPager.CurrentItem];

                    var sendIntent = new Intent("android.intent.action.SEND");
                    sendIntent.SetType("image/*");
                    sendIntent.PutExtra(Intent.ExtraStream, global::Android.Net.Uri.Parse("file://" + m.Location));
                    sendIntent.AddFlags(ActivityFlags.NewTask);
                    StartActivity(Intent.CreateChooser(sendIntent, Resources.GetString(Resource.String.prilafen_share)));
                }
                catch
                {
                    Toast.MakeText(this, Resource.String.prilafen_intent_no_application, ToastLength.Long).Show();
                }
            }

            // Every item, handled or not, is reported as consumed.
            return true;
        }

        void EnableActionBar()
        {
            // These are null when the menu has not been created yet. OnCreateOptionsMenu then
            // reads _initialLoad instead.
            if (_forward != null)
                _forward.SetVisible(true);

            if (_share != null)
                _share.SetVisible(true);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.MediaFlipperMenu, menu);

            _forward = menu.FindItem(Resource.Id.MediaFlipperMenuForward);
            _share = menu.FindItem(Resource.Id.MediaFlipperMenuShare);

            if (!_initialLoad)
            {
                _forward.SetVisible(false);
                _share.SetVisible(false);
            }

            return base.OnCreateOptionsMenu(menu);
        }
    }
}
