#pragma warning disable 1591

namespace Prilafen.Android.Common
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int CropImageMenuCrop = 2131559400;
			public const int CropImageMenuRotate = 2131559399;
			public const int CropImageView = 2131558790;
			public const int CropOverlayView = 2131558789;
			public const int GlideTag = 2131558430;
			public const int MediaFlipperImage = 2131558861;
			public const int MediaFlipperLoadingMore = 2131558857;
			public const int MediaFlipperMenuForward = 2131559408;
			public const int MediaFlipperMenuShare = 2131559409;
			public const int MediaFlipperPager = 2131558856;
			public const int MediaFlipperProgress = 2131558858;
			public const int MediaViewerMenuShare = 2131559410;
			public const int MediaViewerProgress = 2131558864;
			public const int MediaViewerView = 2131558862;
			public const int MediaViewerWebView = 2131558863;
			public const int SelectionRowImage = 2131559106;
			public const int SelectionRowTitle = 2131559107;
			public const int Selections = 2131559105;
			public const int TooltipDownArrow = 2131558809;
			public const int TooltipText = 2131558808;
			public const int TooltiUpArrow = 2131558807;
			public const int UserProfileStatusChange = 2131559355;
			public const int UserProfileStatusContainer = 2131559354;
			public const int UserProfileStatusEdit = 2131559357;
			public const int UserProfileStatusText = 2131559356;
			public const int UserProfileSubtitle = 2131559353;
			public const int UserProfileThumbnail = 2131559349;
			public const int UserProfileThumbnailLoading = 2131559350;
			public const int UserProfileThumbnailTitleSubtitleBackground = 2131559351;
			public const int UserProfileTitle = 2131559352;
		}

		public partial class String
		{
			public const int crop_image_menu_crop = 2131296576;
			public const int crop_image_menu_rotate = 2131296577;
			public const int crop_image_title = 2131296575;
			public const int common_choose_photo = 2131296442;
			public const int common_remove_photo = 2131296443;
			public const int common_take_photo = 2131296441;
			public const int common_view_photo = 2131296440;
			public const int media_flipper_title = 2131297058;
			public const int media_viewer_title = 2131296569;
			public const int permissions_rationale_message_button_settings = 2131296439;
			public const int permissions_rationale_message_camera = 2131296435;
			public const int permissions_rationale_message_contacts = 2131296436;
			public const int permissions_rationale_message_location = 2131296437;
			public const int permissions_rationale_message_microphone = 2131296434;
			public const int permissions_rationale_message_telephone = 2131296438;
			public const int prilafen_cancel = 2131296358;
			public const int prilafen_cannot_access_photo = 2131296376;
			public const int prilafen_cannot_set_photo = 2131296377;
			public const int prilafen_close = 2131296359;
			public const int prilafen_intent_no_application = 2131296371;
			public const int prilafen_no = 2131296369;
			public const int prilafen_ok = 2131296366;
			public const int prilafen_share = 2131296397;
			public const int prilafen_yes = 2131296368;
			public const int settings_backup_restore_backup_subtitle_backup_database_and_settings = 2131296503;
			public const int settings_backup_restore_backup_subtitle_backup_media = 2131296504;
			public const int settings_backup_restore_restore_subtitle_deleting_current_database_and_settings = 2131296501;
			public const int settings_backup_restore_restore_subtitle_extracting = 2131296500;
			public const int settings_backup_restore_restore_subtitle_house_keeping = 2131296499;
			public const int settings_backup_restore_restore_subtitle_inserting_extracted_database_and_settings = 2131296502;
			public const int statics_channel_alerts = 2131296762;
			public const int statics_channel_global = 2131296758;
			public const int tutorial_cancel_add_service_dialog_message = 2131297076;
			public const int tutorial_cancel_add_service_dialog_title = 2131297075;
			public const int tutorial_cancel_service_dialog_message = 2131297074;
			public const int tutorial_cancel_service_dialog_title = 2131297073;
			public const int user_presence_enter_status_placeholder = 2131296589;
			public const int user_profile_empty_status_error_message = 2131296587;
			public const int user_profile_empty_status_error_title = 2131296586;
		}

		public partial class Layout
		{
			public const int CropImage = 2130903067;
			public const int MediaFlipper = 2130903083;
			public const int MediaFlipperImage = 2130903085;
			public const int MediaViewer = 2130903086;
			public const int PluginPageTabs = 2130903103;
			public const int PluginPageToolbar = 2130903104;
			public const int PrilafenTooltip = 2130903082;
			public const int Selections = 2130903124;
			public const int SelectionsRow = 2130903125;
			public const int UserProfile = 2130903133;
		}

		public partial class Menu
		{
			public const int CropImageMenu = 2131623936;
			public const int MediaFlipperMenu = 2131623937;
			public const int MediaViewerMenu = 2131623938;
		}

		public partial class Drawable
		{
			public const int Accept = 2130837622;
			public const int Delete = 2130837623;
			public const int Edit = 2130837624;
			public const int LinkPreviewDefaultImage = 2130837625;
			public const int Picture = 2130837626;
			public const int PictureCamera = 2130837627;
			public const int RedButton = 2130837628;
		}

		public partial class Color
		{
			public const int color_circular_image_outline = 2131099716;
			public const int color_mention_foreground = 2131099717;
			public const int color_primary = 2131099718;
			public const int color_primary_dark_mode = 2131099719;
		}

		public partial class Style
		{
			public const int Prilafen_DarkActionBar_Dark = 2131361801;
			public const int Prilafen_DarkActionBar_Light = 2131361802;
			public const int Prilafen_DialogAppCompat_NoTitle_Dark = 2131361830;
			public const int Prilafen_DialogAppCompat_NoTitle_Light = 2131361831;
			public const int Prilafen_XamarinFormsBootstrapper = 2131361817;
			public const int TooltipAnimationDownArrow = 2131361832;
			public const int TooltipAnimationUpArrow = 2131361833;
		}
	}
}
#pragma warning restore 1591
