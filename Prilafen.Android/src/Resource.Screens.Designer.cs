#pragma warning disable 1591

namespace Prilafen.Android
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int ServiceUserSettingsList = 2131566848;
			public const int StickerPacksUserPageItemCount = 2131566849;
			public const int TutorialIntroductionPageText = 2131566850;
			public const int TutorialIntroductionPageIllustration = 2131566851;
			public const int BackgroundCropperImage = 2131566852;
			public const int BackgroundCropperLeftBubble = 2131566853;
			public const int BackgroundCropperRightBubble = 2131566854;
			public const int BackgroundCropperUpload = 2131566855;
			public const int BackgroundCropperSet = 2131566856;
			public const int StickerPacksUserPageEmpty = 2131566859;
			public const int SoloOptionsName = 2131566862;
			public const int SoloOptionsAddress = 2131566863;
		}

		public partial class Layout
		{
			public const int SoloOptions = 2130911488;
			public const int PartyOptions = 2130911489;
			public const int Merge = 2130911491;
			public const int MergeRow = 2130911492;
			public const int ServiceUserSettings = 2130911493;
			public const int StickerPacksUserPage = 2130911494;
			public const int StickerPacksUserPageItem = 2130911495;
			public const int StickerPacksUserDialog = 2130911496;
			public const int TutorialIntroduction = 2130911497;
			public const int TutorialIntroductionPage = 2130911498;
			public const int BackgroundCropper = 2130911499;
			public const int PrivacyList = 2130911500;
		}

		public partial class Menu
		{
			public const int SoloOptionsMenu = 2131632384;
			public const int PartyOptionsMenu = 2131632385;
			public const int ServiceUserSettingsMenu = 2131632386;
			public const int PrivacyListMenu = 2131632387;
		}

		public partial class String
		{
			public const int merge_button = 2131304711;
			public const int service_user_settings_reverted = 2131304715;
			public const int sticker_packs_user_title = 2131304716;
			public const int sticker_packs_user_remove = 2131304719;
			public const int sticker_packs_user_move_up = 2131304720;
			public const int tutorial_introduction_page_1 = 2131304721;
			public const int tutorial_introduction_page_2 = 2131304722;
			public const int tutorial_introduction_page_3 = 2131304723;
			public const int tutorial_introduction_next = 2131304724;
			public const int tutorial_introduction_done = 2131304725;
			public const int background_cropper_failed = 2131304726;
		}
	}
}
