/*
 * Creates a fragment that inflates the attachment grid layout and stores a page number in its
 * arguments bundle. OnCreateView reads that bundle, so instances should come from NewInstance.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;

using Android.Support.V7.Widget;
using Android.Support.V4.App;

namespace Prilafen.Android
{
	public class GifAttachmentsPlaceholderFragment : Fragment
	{
		const string ARG_PAGE = "ARG_PAGE";
		int _page;

		public static GifAttachmentsPlaceholderFragment NewInstance(int page)
		{
			Bundle arguments = new Bundle();
			arguments.PutInt(ARG_PAGE, page);
			GifAttachmentsPlaceholderFragment fragment = new GifAttachmentsPlaceholderFragment();
			// The page goes in Arguments rather than a constructor field because Android keeps the
			// bundle when it recreates the fragment.
			fragment.Arguments = arguments;

			return fragment;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.ViewAttachmentGrid, container, false);
			_page = Arguments.GetInt(ARG_PAGE);

			return view;
		}
	}
}
