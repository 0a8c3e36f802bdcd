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
			public const int prilafen_send_failed = 2131304458;
			public const int PluginUpdates_NextWeek = 2131304465;
			public const int vibrate_pattern_custom_hint = 2131304464;
		}
	}
}
