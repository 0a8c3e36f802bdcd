#pragma warning disable 1591

namespace Prilafen.Android
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int ServiceSwitcherItemHolder = 2131567104;
		}

		public partial class Layout
		{
			public const int ServiceSwitcherItem = 2130911744;
		}

		public partial class String
		{
			public const int conversation_gallery_no_items = 2131304960;
		}
	}
}
