/*
 * Declares an abstract base activity for sticker pack pages. Orientation and screen-size changes
 * are handled without recreating it, and implementers supply per-position page info through the
 * helper interface.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

using Android.Support.V4.View;
using Android.Support.V7.App;

namespace Prilafen.Android
{
    [Activity(ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenSize), Theme = "@style/Prilafen.DarkActionBar.Light")]
    public abstract class StickerPacksPage : AppCompatActivity
    {
        const string TAG = "[StickerPacksPage]";

        public const string ARG_PAGE = "ARG_PAGE";

        public interface IStickerPacksPageHelper
        {
            object GetPageInfo(int position);
        }
    }
}
