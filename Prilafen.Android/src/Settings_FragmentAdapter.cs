/*
 * Supplies the five settings pages to the ViewPager in tab order, creating a new fragment for each
 * position, and gives each tab its title from string resources.
 */
using Android.Support.V4.App;
using Java.Lang;

namespace Prilafen.Android
{
	public partial class Settings
	{
		class FragmentAdapter : FragmentStatePagerAdapter
		{
			readonly Settings _settings;
			/// <summary>
			/// Static and rewritten by each constructor, so titles come from the most recently
			/// created adapter's activity.
			/// </summary>
			static string[] Content;

			int _count;

			public FragmentAdapter(Settings settings, FragmentManager fm) : base(fm)
			{
				Content = new[] { settings.GetString(Resource.String.settings_pager_tab_services), settings.GetString(Resource.String.settings_pager_tab_notifications), settings.GetString(Resource.String.settings_pager_tab_general), settings.GetString(Resource.String.settings_pager_tab_conversations), settings.GetString(Resource.String.settings_pager_tab_information) };
				_count = Content.Length;
				_settings = settings;
			}

			public override int Count => _count;

			/// <summary>
			/// Positions 0 to 4 map to the tabs in the same order as Content. The General page's
			/// dark_mode_tab value of 2 and OnCreate's initial Services analytics both rely on this
			/// order. Any other position falls back to Services.
			/// </summary>
			public override Fragment GetItem(int position)
			{
				switch (position)
				{
					case 0:
						return new Services();
					case 1:
						return new Notifications();
					case 2:
						return new General();
					case 3:
							return new Conversations();
					case 4:
						return new Information();
				}
				return new Services();
			}

			public override ICharSequence GetPageTitleFormatted(int position)
			{
				// The modulo keeps the index inside the five titles; for example, position 7 gives
				// title 2.
				return new Java.Lang.String(Content[position % Content.Length]);
			}
		}
	}
}
