using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Prilafen.Framework.Mobile
{
    /// <summary>
    /// A profile header for plugin pages: a photo, a title and subtitle, and a status the user
    /// may edit. The platform draws it; the page says what the user may do and hears of changes
    /// through the handlers.
    /// </summary>
    public class UserProfile : View
    {
        public static readonly BindableProperty ThumbnailProperty =
            BindableProperty.Create(nameof(Thumbnail), typeof(ImageSource), typeof(UserProfile), null);

        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(UserProfile), null);

        public static readonly BindableProperty SubtitleProperty =
            BindableProperty.Create(nameof(Subtitle), typeof(string), typeof(UserProfile), null);

        public static readonly BindableProperty StatusProperty =
            BindableProperty.Create(nameof(Status), typeof(string), typeof(UserProfile), null);

        public static readonly BindableProperty StatusIsVisibleProperty =
            BindableProperty.Create(nameof(StatusIsVisible), typeof(bool), typeof(UserProfile), false);

        /// <summary>
        /// The photo; null shows a default drawn from the title.
        /// </summary>
        public ImageSource Thumbnail
        {
            get { return (ImageSource)GetValue(ThumbnailProperty); }
            set { SetValue(ThumbnailProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Subtitle
        {
            get { return (string)GetValue(SubtitleProperty); }
            set { SetValue(SubtitleProperty, value); }
        }

        public string Status
        {
            get { return (string)GetValue(StatusProperty); }
            set { SetValue(StatusProperty, value); }
        }

        public bool StatusIsVisible
        {
            get { return (bool)GetValue(StatusIsVisibleProperty); }
            set { SetValue(StatusIsVisibleProperty, value); }
        }

        public bool CanViewThumbnail { get; set; }

        public bool CanEditThumbnail { get; set; }

        public bool CanRemoveThumbnail { get; set; }

        public bool CanSetEmptyStatus { get; set; }

        /// <summary>
        /// Gives the full photo for viewing.
        /// </summary>
        public Func<Task<PrilafenThumbnail>> FetchThumbnail { get; set; }

        /// <summary>
        /// Called with the new photo's image bytes when the user has picked one.
        /// </summary>
        public EventHandler<byte[]> ThumbnailChanged { get; set; }

        public EventHandler ThumbnailRemoved { get; set; }

        /// <summary>
        /// Called with the new status when the user has edited it.
        /// </summary>
        public EventHandler<string> StatusChanged { get; set; }
    }
}
