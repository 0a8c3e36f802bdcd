using Android.Support.V4.App;
using Android.Support.V4.View;

namespace Prilafen.Android
{
    /// <summary>
    /// The pages of the GIF attachment submenu: search first, then the recently sent GIFs.
    /// </summary>
    public class GifAttachmentsPagerAdapter : FragmentStatePagerAdapter
    {
        private const int SearchPage = 0;
        private const int RecentPage = 1;

        public GifAttachmentsPagerAdapter(FragmentManager fragmentManager) : base(fragmentManager)
        {
        }

        public override int Count
        {
            get { return 2; }
        }

        public override Fragment GetItem(int position)
        {
            if (position == SearchPage)
                return GifsSearchFragment.NewInstance();
            if (position == RecentPage)
                return GifsRecentFragment.NewInstance();
            return GifAttachmentsPlaceholderFragment.NewInstance(position);
        }

        public void AssignViewPager(ViewPager viewPager)
        {
            viewPager.Adapter = this;
            viewPager.CurrentItem = SearchPage;
        }
    }
}
