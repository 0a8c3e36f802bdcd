/*
 * Placeholder page for a stickers pager: NewInstance stores the page number in the fragment's
 * arguments, and OnCreateView inflates the placeholder layout and reads the number back.
 */
using Android.Views;
using Android.OS;

using Android.Support.V4.App;

namespace Prilafen.Android
{
	public class StickerAttachmentsPlaceholderFragment : Fragment
	{
        #region Constants

        private const string ARG_PAGE = "ARG_PAGE";

        #endregion

        private int _page;

        public static StickerAttachmentsPlaceholderFragment NewInstance(int page)
		{
			var args = new Bundle ();
			args.PutInt (ARG_PAGE, page);
			return new StickerAttachmentsPlaceholderFragment { Arguments = args };
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate (Resource.Layout.stickers_attachments_placeholder_fragment, container, false);
			// Expects creation through NewInstance, which is what fills Arguments with the page.
			_page = Arguments.GetInt (ARG_PAGE);
			return view;
		}
	}
}
