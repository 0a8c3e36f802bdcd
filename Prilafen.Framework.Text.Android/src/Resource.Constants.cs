#pragma warning disable 1591

namespace Prilafen.Framework.Text.Android
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int GlideTag = 2131558430;
			public const int NewAPNMCCClick = 2131558915;
			public const int NewAPNMCCSetting = 2131558917;
			public const int NewAPNMMSCClick = 2131558906;
			public const int NewAPNMMSCSetting = 2131558908;
			public const int NewAPNMNCClick = 2131558918;
			public const int NewAPNMNCSetting = 2131558920;
			public const int NewAPNNameClick = 2131558902;
			public const int NewAPNNameSetting = 2131558904;
			public const int NewAPNPortClick = 2131558912;
			public const int NewAPNPortSetting = 2131558914;
			public const int NewAPNProxyClick = 2131558909;
			public const int NewAPNProxySetting = 2131558911;
			public const int TextMmsInboxActivityMenuDeleteAll = 2131559430;
			public const int TextMmsInboxActivityMenuDownloadAll = 2131559429;
			public const int TextMmsInboxEmpty = 2131559269;
			public const int TextMmsInboxList = 2131559268;
			public const int TextMmsInboxNoInternet = 2131559270;
			public const int TextMmsInboxRowDate = 2131559277;
			public const int TextMmsInboxRowDelete = 2131559275;
			public const int TextMmsInboxRowDownload = 2131559274;
			public const int TextMmsInboxRowDownloadProgress = 2131559273;
			public const int TextMmsInboxRowFrom = 2131559276;
			public const int TextMmsInboxSendingMms = 2131559271;
			public const int TextSettingsActivityQuestions = 2131559431;
			public const int TextSettingsCancelSetup = 2131559280;
			public const int TextSettingsCompleteSetup = 2131559279;
			public const int TextSettingsCustomApnControls = 2131559286;
			public const int TextSettingsEditCustomApn = 2131559289;
			public const int TextSettingsEditCustomApnIcon = 2131559290;
			public const int TextSettingsNewApnActivityMenuFinish = 2131559432;
			public const int TextSettingsReloadAPNs = 2131559291;
			public const int TextSettingsRemoveCustomApn = 2131559287;
			public const int TextSettingsRemoveCustomApnIcon = 2131559288;
			public const int TextSettingsSavedAPN = 2131559283;
			public const int TextSettingsSelectedAPN = 2131559285;
			public const int TextSettingsSelectedAPNContainer = 2131559284;
			public const int TextSettingsSetupControls = 2131559278;
			public const int WarningToastMmsInboxTitle = 2131559368;
		}

		public partial class String
		{
			public const int prilafen_Prilafen = 2131297162;
			public const int prilafen_no = 2131296369;
			public const int prilafen_ok = 2131296366;
			public const int prilafen_yes = 2131296368;
			public const int text_mms_inbox_cant_download = 2131296934;
			public const int text_mms_inbox_cant_download_roaming = 2131296933;
			public const int text_mms_inbox_delete_all_failed = 2131296924;
			public const int text_mms_inbox_delete_mms = 2131296925;
			public const int text_mms_inbox_no_failed = 2131296923;
			public const int text_settings_add_custom_apn = 2131296964;
			public const int text_settings_delete_mms_apn_message = 2131296938;
			public const int text_settings_delete_mms_apn_title = 2131296937;
			public const int text_settings_new_apn_mcc = 2131296975;
			public const int text_settings_new_apn_mmsc = 2131296972;
			public const int text_settings_new_apn_mnc = 2131296976;
			public const int text_settings_new_apn_name = 2131296971;
			public const int text_settings_new_apn_no_empty_mmsc = 2131296970;
			public const int text_settings_new_apn_no_empty_name = 2131296969;
			public const int text_settings_new_apn_not_set = 2131296977;
			public const int text_settings_new_apn_port = 2131296974;
			public const int text_settings_new_apn_proxy = 2131296973;
			public const int text_settings_no_apn = 2131296965;
			public const int text_settings_no_apn_avail = 2131296948;
			public const int text_settings_no_apns_found_message = 2131296940;
			public const int text_settings_no_apns_found_title = 2131296939;
			public const int text_settings_no_carrier_info = 2131296941;
			public const int text_settings_reload_apns_message = 2131296943;
			public const int text_settings_reload_apns_title = 2131296942;
			public const int text_settings_saved_apn = 2131296949;
			public const int text_settings_system_default_android = 2131296966;
			public const int text_settings_third_party_app_conflict = 2131296936;
			public const int warning_toast_download_mms_inbox_notification_plural = 2131296978;
			public const int warning_toast_download_mms_inbox_notification_singular = 2131296979;
			public const int warning_toast_mms_inbox_singular = 2131296980;
			public const int warning_toast_mms_inbox_singular_plural = 2131296981;
		}

		public partial class Drawable
		{
			public const int DownloadWhite = 2130837619;
			public const int NotificationIcon = 2130837620;
			public const int WearBackground = 2130837621;
		}

		public partial class Color
		{
			public const int color_accent = 2131099714;
			public const int color_warning_toast_default_background = 2131099715;
		}

		public partial class Style
		{
			public const int Prilafen_DarkActionBar_Dark = 2131361801;
			public const int Prilafen_DarkActionBar_Light = 2131361802;
		}
	}
}
#pragma warning restore 1591
