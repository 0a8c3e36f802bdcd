#pragma warning disable 1591

namespace Prilafen.Android
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int prilafen_pager = 2131566592;
			public const int prilafen_warning_toasts = 2131566593;
			public const int prilafen_action_bar_title = 2131566594;
		}

		public partial class Layout
		{
			public const int prilafen_main = 2130911232;
			public const int prilafen_action_bar = 2130911233;
		}

		public partial class Menu
		{
			public const int prilafen = 2131632128;
		}

		public partial class String
		{
			public const int snooze_title = 2131304448;
			public const int snooze_none = 2131304449;
			public const int snooze_15_minutes = 2131304450;
			public const int snooze_1_hour = 2131304451;
			public const int snooze_2_hours = 2131304452;
			public const int snooze_4_hours = 2131304453;
			public const int snooze_8_hours = 2131304454;
			public const int snooze_24_hours = 2131304455;
			public const int main_service_running = 2131304456;
			public const int prilafen_sending = 2131304457;
			public const int prilafen_send_failed = 2131304458;
			public const int prilafen_menu_search = 2131304459;
			public const int prilafen_menu_conversation_options = 2131304460;
			public const int vibrate_pattern_title = 2131304463;
			public const int vibrate_pattern_custom_hint = 2131304464;
		}
	}
}
