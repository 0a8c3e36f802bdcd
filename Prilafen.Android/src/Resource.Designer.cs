#pragma warning disable 1591

namespace Prilafen.Android
{
	public partial class Resource
	{

		public partial class Id
		{
			
			public const int ALT = 2131558463;
			
			public const int AddServiceAlphaChannel = 2131558586;
			
			public const int AddServiceCategoryArrow = 2131558590;
			
			public const int AddServiceCategoryButton = 2131558588;
			
			public const int AddServiceCategoryDescription = 2131558592;
			
			public const int AddServiceCategoryIcon = 2131558589;
			
			public const int AddServiceCategoryName = 2131558591;
			
			public const int AddServiceItemButton = 2131558593;
			
			public const int AddServiceItemDescription = 2131558596;
			
			public const int AddServiceItemIcon = 2131558594;
			
			public const int AddServiceItemName = 2131558595;
			
			public const int AddServiceList = 2131558579;
			
			public const int AddServiceLoading = 2131558580;
			
			public const int AddServiceTitle = 2131558587;
			
			public const int Advanced = 2131559120;
			
			public const int AdvancedMargin = 2131559119;
			
			public const int Attach = 2131558622;
			
			public const int AttachIcon = 2131558624;
			
			public const int AttachmentsBottomSheetDialogMenuContainer = 2131558647;
			
			public const int AttachmentsBottomSheetDialogMenuGridView = 2131558648;
			
			public const int AttachmentsBottomSheetDialogSubmenuContainer = 2131558649;
			
			public const int AttachmentsGridViewCellImage = 2131558598;
			
			public const int AttachmentsGridViewCellImageLayout = 2131558597;
			
			public const int AttachmentsGridViewCellText = 2131558599;
			
			public const int BotSwitchKeyboard = 2131558619;
			
			public const int BotSwitchKeyboardIcon = 2131558621;
			
			public const int BubbleLeft = 2131558570;
			
			public const int BubbleRight = 2131558572;
			
			public const int CTRL = 2131558464;
			
			public const int CancelImage = 2131558729;
			
			public const int CollectionsIcon = 2131558691;
			
			public const int ColorDialogDone = 2131558602;
			
			public const int ColorDialogGrid = 2131558601;
			
			public const int ColorDialogItemCheck = 2131558605;
			
			public const int ColorDialogItemImageView = 2131558604;
			
			public const int ContactIcon = 2131558689;
			
			public const int ContactName = 2131558690;
			
			public const int ContentFrame = 2131558854;
			
			public const int ConversationActionBar = 2131558634;
			
			public const int ConversationBottomBar = 2131558608;
			
			public const int ConversationChannelParticipantRequests = 2131558644;
			
			public const int ConversationChannelParticipantRequestsButton = 2131558645;
			
			public const int ConversationCoordinatorLayout = 2131558606;
			
			public const int ConversationFadeBackground = 2131558646;
			
			public const int ConversationFrame = 2131558607;
			
			public const int ConversationGalleryGridView = 2131558651;
			
			public const int ConversationGalleryLoading = 2131558652;
			
			public const int ConversationGalleryLoadingMore = 2131558650;
			
			public const int ConversationGalleryNoItems = 2131558653;
			
			public const int ConversationInfo = 2131558655;
			
			public const int ConversationLayout = 2131558633;
			
			public const int ConversationList = 2131558635;
			
			public const int ConversationMediaPickerGrid = 2131558658;
			
			public const int ConversationMediaPickerItem = 2131558659;
			
			public const int ConversationMediaPickerItemImage = 2131558660;
			
			public const int ConversationMentionsList = 2131558641;
			
			public const int ConversationMentionsName = 2131558662;
			
			public const int ConversationMentionsPhoto = 2131558661;
			
			public const int ConversationMentionsUserName = 2131558663;
			
			public const int ConversationMessage = 2131558610;
			
			public const int ConversationMessageService = 2131558616;
			
			public const int ConversationMessageServiceIcon1 = 2131558618;
			
			public const int ConversationMessageServiceIcon2 = 2131558617;
			
			public const int ConversationOnline = 2131558657;
			
			public const int ConversationPreviewAttach = 2131558637;
			
			public const int ConversationPreviewQuote = 2131558638;
			
			public const int ConversationPushToTalk = 2131558614;
			
			public const int ConversationRowBackground = 2131558668;
			
			public const int ConversationRowReadIndicatorContainer = 2131558705;
			
			public const int ConversationRowTypingPaneContainer = 2131558709;
			
			public const int ConversationStatus = 2131558630;
			
			public const int ConversationStatusEmptyIcon = 2131558632;
			
			public const int ConversationStatusLoading = 2131558631;
			
			public const int ConversationSync = 2131558636;
			
			public const int ConversationTitle = 2131558656;
			
			public const int ConversationUnreadTab = 2131558639;
			
			public const int ConversationUnreadTabText = 2131558640;
			
			public const int ConversationWarningToastHolder = 2131558654;
			
			public const int ConversationsBottomBar = 2131558726;
			
			public const int ConversationsCancel = 2131558728;
			
			public const int ConversationsDate = 2131558743;
			
			public const int ConversationsDelete = 2131558730;
			
			public const int ConversationsDisband = 2131558734;
			
			public const int ConversationsEmpty = 2131558717;
			
			public const int ConversationsFabMenu = 2131558738;
			
			public const int ConversationsFrameLayout = 2131558713;
			
			public const int ConversationsID = 2131558746;
			
			public const int ConversationsLayer = 2131558714;
			
			public const int ConversationsList = 2131558715;
			
			public const int ConversationsLoading = 2131558716;
			
			public const int ConversationsMerge = 2131558732;
			
			public const int ConversationsMessage = 2131558744;
			
			public const int ConversationsMute = 2131558736;
			
			public const int ConversationsName = 2131558742;
			
			public const int ConversationsPhoto = 2131558741;
			
			public const int ConversationsRowLayout = 2131558740;
			
			public const int ConversationsServiceIcon = 2131558747;
			
			public const int ConversationsUnread = 2131558739;
			
			public const int ConvoCustomBackgroundDialogBrowseButton = 2131558756;
			
			public const int ConvoCustomBackgroundDialogBubbleLeft = 2131558750;
			
			public const int ConvoCustomBackgroundDialogBubbleRight = 2131558752;
			
			public const int ConvoCustomBackgroundDialogButtonDefault = 2131558760;
			
			public const int ConvoCustomBackgroundDialogButtonNo = 2131558759;
			
			public const int ConvoCustomBackgroundDialogButtonYes = 2131558758;
			
			public const int ConvoCustomBackgroundDialogFileLayout = 2131558754;
			
			public const int ConvoCustomBackgroundDialogGridView = 2131558761;
			
			public const int ConvoCustomBackgroundDialogInstructions = 2131558748;
			
			public const int ConvoCustomBackgroundDialogLayoutColorsImageViewColor = 2131558763;
			
			public const int ConvoCustomBackgroundDialogLayoutColorsImageViewSelected = 2131558764;
			
			public const int ConvoCustomBackgroundDialogPreview = 2131558749;
			
			public const int ConvoCustomBackgroundDialogProgressBarHolder = 2131558762;
			
			public const int ConvoCustomBackgroundDialogSelectColor = 2131558757;
			
			public const int ConvoCustomBackgroundDialogSelectFile = 2131558755;
			
			public const int ConvoCustomBackgroundDialogTextReceived = 2131558751;
			
			public const int ConvoCustomBackgroundDialogTextSent = 2131558753;
			
			public const int ConvoCustomBubbleDialogBubbleLeft = 2131558766;
			
			public const int ConvoCustomBubbleDialogBubbleRight = 2131558768;
			
			public const int ConvoCustomBubbleDialogButtonDefault = 2131558777;
			
			public const int ConvoCustomBubbleDialogButtonNo = 2131558776;
			
			public const int ConvoCustomBubbleDialogButtonYes = 2131558775;
			
			public const int ConvoCustomBubbleDialogGridView = 2131558774;
			
			public const int ConvoCustomBubbleDialogLayoutColorsImageViewColor = 2131558778;
			
			public const int ConvoCustomBubbleDialogLayoutColorsImageViewSelected = 2131558779;
			
			public const int ConvoCustomBubbleDialogPreview = 2131558765;
			
			public const int ConvoCustomBubbleDialogReceivedBubbleBtn = 2131558770;
			
			public const int ConvoCustomBubbleDialogReceivedFontBtn = 2131558772;
			
			public const int ConvoCustomBubbleDialogSentBubbleBtn = 2131558771;
			
			public const int ConvoCustomBubbleDialogSentFontBtn = 2131558773;
			
			public const int ConvoCustomBubbleDialogTextReceived = 2131558767;
			
			public const int ConvoCustomBubbleDialogTextSent = 2131558769;
			
			public const int ConvoOptionsPreference = 2131558781;
			
			public const int ConvoOptionsReceivedPreview = 2131558787;
			
			public const int ConvoOptionsSentPreview = 2131558786;
			
			public const int ConvoOptionsSubtitle = 2131558783;
			
			public const int ConvoOptionsSubtitleColor = 2131558785;
			
			public const int ConvoOptionsSubtitleColorContainer = 2131558784;
			
			public const int ConvoOptionsSwitch = 2131558780;
			
			public const int ConvoOptionsTitle = 2131558782;
			
			public const int CoversationsInfo = 2131558745;
			
			public const int CropImageMenuCrop = 2131559400;
			
			public const int CropImageMenuRotate = 2131559399;
			
			public const int CropImageView = 2131558790;
			
			public const int CropOverlayView = 2131558789;
			
			public const int CurrentChannelHeader = 2131558927;
			
			public const int CustomKeyboardContainer = 2131558629;
			
			public const int DeleteImage = 2131558731;
			
			public const int PrilafenMenuAction = 2131559401;
			
			public const int PrilafenMenuHelpAndFeedback = 2131559406;
			
			public const int PrilafenMenuOptions = 2131559404;
			
			public const int PrilafenMenuSearch = 2131559402;
			
			public const int PrilafenMenuSettings = 2131559403;
			
			public const int PrilafenMenuSnooze = 2131559405;
			
			public const int PrilafenToolbar = 2131558806;
			
			public const int PrilafenViewPager = 2131558805;
			
			public const int DisbandImage = 2131558735;
			
			public const int Drawer = 2131558855;
			
			public const int DrawerLayout = 2131558853;
			
			public const int EmojiHide = 2131558613;
			
			public const int EmojiKeyboardPlaceholder = 2131558628;
			
			public const int EmojiOpen = 2131558611;
			
			public const int EmojiOpenImage = 2131558612;
			
			public const int FUNCTION = 2131558465;
			
			public const int ForegroundNotificationImage = 2131558810;
			
			public const int GifAttachmentsTabImage = 2131558813;
			
			public const int GifAttachmentsTabLayout = 2131558812;
			
			public const int GifAttachmentsViewPager = 2131558811;
			
			public const int GifImage = 2131558815;
			
			public const int GifProgress = 2131558814;
			
			public const int GifsAttributionLogo = 2131558816;
			
			public const int GifsAttributionPauseContainer = 2131558817;
			
			public const int GifsAttributionPauseIcon = 2131558818;
			
			public const int GifsRecentFrame = 2131558819;
			
			public const int GifsRecentGrid = 2131558820;
			
			public const int GifsRecentProgressBar = 2131558821;
			
			public const int GifsSearchAttributionContainer = 2131558830;
			
			public const int GifsSearchCollapseContainer = 2131558828;
			
			public const int GifsSearchCollapseIcon = 2131558829;
			
			public const int GifsSearchDataConfirmation = 2131558836;
			
			public const int GifsSearchDataWarning = 2131558835;
			
			public const int GifsSearchEditText = 2131558824;
			
			public const int GifsSearchEntryContainer = 2131558823;
			
			public const int GifsSearchFrame = 2131558822;
			
			public const int GifsSearchGrid = 2131558832;
			
			public const int GifsSearchNoGifs = 2131558833;
			
			public const int GifsSearchProgressBar = 2131558834;
			
			public const int GifsSearchService = 2131558825;
			
			public const int GifsSearchServiceIcon1 = 2131558827;
			
			public const int GifsSearchServiceIcon2 = 2131558826;
			
			public const int GifsSearchServiceSwitcherCurrentIndicator = 2131558837;
			
			public const int GifsSearchServiceSwitcherIcon = 2131558838;
			
			public const int GifsSearchServiceSwitcherTitle = 2131558839;
			
			public const int GifsTrendingText = 2131558831;
			
			public const int GlideTag = 2131558430;
			
			public const int HelpAndFeedbackEntry = 2131558841;
			
			public const int HelpAndFeedbackEntrySubtitle = 2131558843;
			
			public const int HelpAndFeedbackEntryTitle = 2131558842;
			
			public const int HelpAndFeedbackHeader = 2131558844;
			
			public const int HelpAndFeedbackList = 2131558840;
			
			public const int HelpAndFeedbackMenuIntroductionTutorial = 2131559407;
			
			public const int HelpAndFeedbackSocialMedia = 2131558845;
			
			public const int ImageView_image = 2131558788;
			
			public const int InfoPane = 2131558680;
			
			public const int InfoWrap = 2131558848;
			
			public const int InlineKeyboardContainer = 2131558708;
			
			public const int LinkPreviewDescription = 2131558852;
			
			public const int LinkPreviewImage = 2131558847;
			
			public const int LinkPreviewLayout = 2131558846;
			
			public const int LinkPreviewTitle = 2131558850;
			
			public const int LinkPreviewUrl = 2131558851;
			
			public const int LocationPane = 2131558698;
			
			public const int META = 2131558466;
			
			public const int MediaFlipperGifProgress = 2131558860;
			
			public const int MediaFlipperGifWebView = 2131558859;
			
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
			
			public const int MergeActionBarBottom = 2131558865;
			
			public const int MergeImage = 2131558733;
			
			public const int MergeList = 2131558867;
			
			public const int MergeMembersList = 2131558868;
			
			public const int MergeMoreInfo = 2131558866;
			
			public const int MergeRowID = 2131558872;
			
			public const int MergeRowItems = 2131558871;
			
			public const int MergeRowName = 2131558870;
			
			public const int MergeRowPhoto = 2131558869;
			
			public const int MergeRowServiceIcon = 2131558873;
			
			public const int Message = 2131558615;
			
			public const int MessageCaption = 2131558697;
			
			public const int MessageControl = 2131558673;
			
			public const int MessageControlContainer = 2131558685;
			
			public const int MessageControlLayout = 2131558672;
			
			public const int MessageControlSeek = 2131558674;
			
			public const int MessageDate = 2131558683;
			
			public const int MessageDownloadDownload = 2131558677;
			
			public const int MessageDownloadLayout = 2131558675;
			
			public const int MessageDownloadProgress = 2131558679;
			
			public const int MessageFileName = 2131558692;
			
			public const int MessageImage = 2131558666;
			
			public const int MessageLocation = 2131558699;
			
			public const int MessageName = 2131558682;
			
			public const int MessagePane = 2131558667;
			
			public const int MessagePhoto = 2131558694;
			
			public const int MessagePhotoAnimated = 2131558695;
			
			public const int MessagePhotoContainer = 2131558693;
			
			public const int MessageService = 2131558684;
			
			public const int MessageServiceColor = 2131558681;
			
			public const int MessageSide = 2131558665;
			
			public const int MessageStatus = 2131558687;
			
			public const int MessageSuper = 2131558664;
			
			public const int MessageText = 2131558707;
			
			public const int MessageThumbnailProgressBar = 2131558696;
			
			public const int MessageUploadProgress = 2131558686;
			
			public const int MessageViewPort = 2131558706;
			
			public const int MessageWaveform = 2131558678;
			
			public const int MuteImage = 2131558737;
			
			public const int NewAPNActionBar = 2131558901;
			
			public const int NewAPNMCC = 2131558916;
			
			public const int NewAPNMCCClick = 2131558915;
			
			public const int NewAPNMCCSetting = 2131558917;
			
			public const int NewAPNMMSC = 2131558907;
			
			public const int NewAPNMMSCClick = 2131558906;
			
			public const int NewAPNMMSCSetting = 2131558908;
			
			public const int NewAPNMNC = 2131558919;
			
			public const int NewAPNMNCClick = 2131558918;
			
			public const int NewAPNMNCSetting = 2131558920;
			
			public const int NewAPNName = 2131558903;
			
			public const int NewAPNNameClick = 2131558902;
			
			public const int NewAPNNameSetting = 2131558904;
			
			public const int NewAPNPort = 2131558913;
			
			public const int NewAPNPortClick = 2131558912;
			
			public const int NewAPNPortSetting = 2131558914;
			
			public const int NewAPNProxy = 2131558910;
			
			public const int NewAPNProxyClick = 2131558909;
			
			public const int NewAPNProxySetting = 2131558911;
			
			public const int NewChannelContactDescription = 2131558936;
			
			public const int NewChannelContactLastSeen = 2131558934;
			
			public const int NewChannelContactLastSeenContainer = 2131558933;
			
			public const int NewChannelContactName = 2131558929;
			
			public const int NewChannelContactPicture = 2131558928;
			
			public const int NewChannelContactPresence = 2131558932;
			
			public const int NewChannelContactPresenceContainer = 2131558930;
			
			public const int NewChannelContactPresencePlatform = 2131558931;
			
			public const int NewChannelContactStatus = 2131558935;
			
			public const int NewChannelDescription = 2131558942;
			
			public const int NewChannelFloatingActionButon = 2131558945;
			
			public const int NewChannelHeader = 2131558937;
			
			public const int NewChannelMenuCreate = 2131559412;
			
			public const int NewChannelMenuSearch = 2131559411;
			
			public const int NewChannelName = 2131558941;
			
			public const int NewChannelNoItems = 2131558926;
			
			public const int NewChannelPager = 2131558924;
			
			public const int NewChannelPagerContainer = 2131558923;
			
			public const int NewChannelPhoto = 2131558940;
			
			public const int NewChannelPhotoContainer = 2131558938;
			
			public const int NewChannelPhotoProgress = 2131558939;
			
			public const int NewChannelProgress = 2131558921;
			
			public const int NewChannelServiceFragmentList = 2131558944;
			
			public const int NewChannelServiceFragmentNoItems = 2131558947;
			
			public const int NewChannelServiceFragmentProgress = 2131558946;
			
			public const int NewChannelServiceFragmentRefresh = 2131558943;
			
			public const int NewChannelTabs = 2131558922;
			
			public const int NewMessageContactChoice = 2131558965;
			
			public const int NewMessageContactChoiceRowLegibleID = 2131558967;
			
			public const int NewMessageContactChoiceRowName = 2131558966;
			
			public const int NewMessageContactLastSeen = 2131558963;
			
			public const int NewMessageContactLastSeenContainer = 2131558962;
			
			public const int NewMessageContactName = 2131558958;
			
			public const int NewMessageContactPicture = 2131558957;
			
			public const int NewMessageContactPresence = 2131558961;
			
			public const int NewMessageContactPresenceContainer = 2131558959;
			
			public const int NewMessageContactPresencePlatform = 2131558960;
			
			public const int NewMessageContactStatus = 2131558964;
			
			public const int NewMessageFabMenu = 2131558981;
			
			public const int NewMessageFavorites = 2131558968;
			
			public const int NewMessageFavoritesItem = 2131558969;
			
			public const int NewMessageFavoritesItemName = 2131558972;
			
			public const int NewMessageFavoritesItemPicture = 2131558970;
			
			public const int NewMessageFavoritesItemPresence = 2131558971;
			
			public const int NewMessageHeader = 2131558973;
			
			public const int NewMessageMenuAddContact = 2131559414;
			
			public const int NewMessageMenuClearSelectedContacts = 2131559416;
			
			public const int NewMessageMenuSearch = 2131559413;
			
			public const int NewMessageMenuSend = 2131559415;
			
			public const int NewMessageNoItems = 2131558956;
			
			public const int NewMessagePager = 2131558955;
			
			public const int NewMessagePagerContainer = 2131558954;
			
			public const int NewMessageProgress = 2131558948;
			
			public const int NewMessageSelectedContact = 2131558974;
			
			public const int NewMessageSelectedContactName = 2131558978;
			
			public const int NewMessageSelectedContactPicture = 2131558977;
			
			public const int NewMessageSelectedContactRemove = 2131558975;
			
			public const int NewMessageSelectedContactRemoveIcon = 2131558976;
			
			public const int NewMessageSelectedContacts = 2131558952;
			
			public const int NewMessageSelectedContactsContainer = 2131558950;
			
			public const int NewMessageSelectedContactsContainerAccent = 2131558953;
			
			public const int NewMessageSelectedContactsScrollView = 2131558951;
			
			public const int NewMessageServiceFragmentList = 2131558980;
			
			public const int NewMessageServiceFragmentNoItems = 2131558983;
			
			public const int NewMessageServiceFragmentProgress = 2131558982;
			
			public const int NewMessageServiceFragmentRefresh = 2131558979;
			
			public const int NewMessageTabs = 2131558949;
			
			public const int Onboarding = 2131558581;
			
			public const int OnboardingClose = 2131558582;
			
			public const int PartyBlockedParticipantsListNoBans = 2131559004;
			
			public const int PartyBlockedParticipantsListRowAddressName = 2131559008;
			
			public const int PartyBlockedParticipantsListRowAddressPhoto = 2131559007;
			
			public const int PartyBlockedParticipantsListView = 2131559003;
			
			public const int PartyOptionsApprovalRequests = 2131559034;
			
			public const int PartyOptionsApproveNewMembers = 2131559033;
			
			public const int PartyOptionsApproveNewMembersCard = 2131559032;
			
			public const int PartyOptionsApproveNewMembersContainer = 2131559031;
			
			public const int PartyOptionsBlockedParticipantsListMenuRefresh = 2131559417;
			
			public const int PartyOptionsEditLinkDialogEditableLinkPart = 2131559016;
			
			public const int PartyOptionsEditLinkDialogFixedLinkPart = 2131559015;
			
			public const int PartyOptionsEditLinkDialogLinkSettingInstructions = 2131559014;
			
			public const int PartyOptionsGallery = 2131559036;
			
			public const int PartyOptionsGalleryBody = 2131559035;
			
			public const int PartyOptionsGalleryEmpty = 2131559037;
			
			public const int PartyOptionsHeader = 2131559017;
			
			public const int PartyOptionsLeaveParty = 2131559419;
			
			public const int PartyOptionsMenuExportConvo = 2131559421;
			
			public const int PartyOptionsMenuMuteNotifications = 2131559418;
			
			public const int PartyOptionsName = 2131559021;
			
			public const int PartyOptionsNameParticipantsText = 2131559023;
			
			public const int PartyOptionsNameText = 2131559022;
			
			public const int PartyOptionsParticipantsCrown = 2131559042;
			
			public const int PartyOptionsParticipantsList = 2131559012;
			
			public const int PartyOptionsParticipantsName = 2131559043;
			
			public const int PartyOptionsParticipantsPhoto = 2131559041;
			
			public const int PartyOptionsPartyBlockedParticipants = 2131559040;
			
			public const int PartyOptionsPartyBlockedParticipantsCard = 2131559039;
			
			public const int PartyOptionsPartyBlockedParticipantsContainer = 2131559038;
			
			public const int PartyOptionsPartyDescription = 2131559026;
			
			public const int PartyOptionsPartyDescriptionCard = 2131559025;
			
			public const int PartyOptionsPartyDescriptionContainer = 2131559024;
			
			public const int PartyOptionsPartyShareLink = 2131559030;
			
			public const int PartyOptionsPartyShareLinkCard = 2131559029;
			
			public const int PartyOptionsPartyShareLinkContainer = 2131559028;
			
			public const int PartyOptionsPhoto = 2131559020;
			
			public const int PartyOptionsPhotoContainer = 2131559018;
			
			public const int PartyOptionsPhotoProgress = 2131559019;
			
			public const int PartyOptionsPreferencesList = 2131559027;
			
			public const int PartyOptionsProgress = 2131559013;
			
			public const int PartyOptionsSettings = 2131559420;
			
			public const int PartyOptionsSettingsToolbar = 2131559045;
			
			public const int PartyParticipantRequestsList = 2131559046;
			
			public const int PartyParticipantRequestsNoRequests = 2131559047;
			
			public const int PartyParticipantRequestsRowAccept = 2131559050;
			
			public const int PartyParticipantRequestsRowIgnore = 2131559051;
			
			public const int PartyParticipantRequestsRowName = 2131559049;
			
			public const int PartyParticipantRequestsRowPhoto = 2131559048;
			
			public const int PluginChangelogChangelog = 2131559062;
			
			public const int PluginChangelogCurrentVersion = 2131559064;
			
			public const int PluginChangelogFutureVersion = 2131559065;
			
			public const int PluginChangelogLoading = 2131559063;
			
			public const int PluginChangelogPager = 2131559061;
			
			public const int PluginChangelogTabs = 2131559060;
			
			public const int PluginUpdaterOnboardingControls = 2131559074;
			
			public const int PluginUpdaterOnboardingHero = 2131559071;
			
			public const int PluginUpdaterOnboardingIcon = 2131559072;
			
			public const int PluginUpdaterOnboardingOnboardingBg = 2131559067;
			
			public const int PluginUpdaterOnboardingOnboardingContainer = 2131559068;
			
			public const int PluginUpdaterOnboardingPanel = 2131559070;
			
			public const int PluginUpdaterOnboardingProgress = 2131559073;
			
			public const int PluginUpdaterOnboardingProgressBar = 2131559069;
			
			public const int PluginUpdaterOnboardingRemovePlugins = 2131559076;
			
			public const int PluginUpdaterOnboardingRestart = 2131559075;
			
			public const int PrivacyList = 2131559083;
			
			public const int PrivacyListMenuAdd = 2131559422;
			
			public const int PrivacyListMenuRefresh = 2131559423;
			
			public const int PrivacyListRowAddressName = 2131559086;
			
			public const int PrivacyListRowAddressPhoto = 2131559085;
			
			public const int PrivacyNoBans = 2131559084;
			
			public const int QrTap = 2131559087;
			
			public const int QrTapOnboardingClose = 2131559095;
			
			public const int QrTapOnboardingHero = 2131559092;
			
			public const int QrTapOnboardingIcon = 2131559093;
			
			public const int QrTapOnboardingOnboardingBg = 2131559088;
			
			public const int QrTapOnboardingOnboardingContainer = 2131559089;
			
			public const int QrTapOnboardingPanel = 2131559091;
			
			public const int QrTapOnboardingProgress = 2131559094;
			
			public const int QrTapOnboardingProgressBar = 2131559090;
			
			public const int QuotedCancel = 2131558642;
			
			public const int QuotedCancelIcon = 2131558643;
			
			public const int QuotedContainer = 2131559096;
			
			public const int QuotedInnerContainer = 2131559099;
			
			public const int QuotedMediaIcon = 2131559101;
			
			public const int QuotedMessageLayoutContainer = 2131558669;
			
			public const int QuotedOuterContainer = 2131559097;
			
			public const int QuotedSubtext = 2131559102;
			
			public const int QuotedText = 2131559100;
			
			public const int QuotedThumbnail = 2131559103;
			
			public const int QuotedThumbnailProgress = 2131559104;
			
			public const int QuotedVerticalBar = 2131559098;
			
			public const int SHIFT = 2131558467;
			
			public const int SYM = 2131558468;
			
			public const int ScrollViewLinearLayout = 2131559360;
			
			public const int SelectionRowImage = 2131559106;
			
			public const int SelectionRowTitle = 2131559107;
			
			public const int Selections = 2131559105;
			
			public const int Send = 2131558625;
			
			public const int SendIcon = 2131558627;
			
			public const int ServiceSwitcherCurrentIndicator = 2131559111;
			
			public const int ServiceSwitcherIcon = 2131559112;
			
			public const int ServiceSwitcherSubtitle = 2131559114;
			
			public const int ServiceSwitcherTitle = 2131559113;
			
			public const int ServiceUserSettingsFragment = 2131559115;
			
			public const int ServiceUserSettingsRevert = 2131559424;
			
			public const int SettingBackupDriveChangeAccountTitle = 2131559121;
			
			public const int SettingBackupDriveDialogTitle = 2131559130;
			
			public const int SettingBackupLocalDialogTitle = 2131559126;
			
			public const int SettingsAdvancedTitle = 2131559118;
			
			public const int SettingsBackupDriveAccount = 2131559122;
			
			public const int SettingsBackupFragment = 2131559125;
			
			public const int SettingsBackupManualBackup = 2131559124;
			
			public const int SettingsBackupManualItem1 = 2131559127;
			
			public const int SettingsBackupManualItem4 = 2131559123;
			
			public const int SettingsBackupManualMedia = 2131559128;
			
			public const int SettingsBackupManualMediaHelp = 2131559129;
			
			public const int SettingsBackupProcessingOnboardingDone = 2131559138;
			
			public const int SettingsBackupProcessingOnboardingHero = 2131559135;
			
			public const int SettingsBackupProcessingOnboardingIcon = 2131559136;
			
			public const int SettingsBackupProcessingOnboardingOnboardingBg = 2131559131;
			
			public const int SettingsBackupProcessingOnboardingOnboardingContainer = 2131559132;
			
			public const int SettingsBackupProcessingOnboardingPanel = 2131559134;
			
			public const int SettingsBackupProcessingOnboardingProgress = 2131559137;
			
			public const int SettingsBackupProcessingOnboardingProgressBar = 2131559133;
			
			public const int SettingsBackupRestoreEmpty = 2131559143;
			
			public const int SettingsBackupRestoreFooter = 2131559144;
			
			public const int SettingsBackupRestorePage = 2131559148;
			
			public const int SettingsBackupRestorePageRowCheck = 2131559149;
			
			public const int SettingsBackupRestorePageRowText = 2131559150;
			
			public const int SettingsBackupRestorePager = 2131559147;
			
			public const int SettingsBackupRestoreRefresh = 2131559146;
			
			public const int SettingsBackupRestoreRefreshDescription = 2131559140;
			
			public const int SettingsBackupRestoreRefreshLink = 2131559141;
			
			public const int SettingsBackupRestoreRestore = 2131559145;
			
			public const int SettingsBackupRestoreTypeTitle = 2131559139;
			
			public const int SettingsInformation = 2131559151;
			
			public const int SettingsInformationAboutLogo = 2131559152;
			
			public const int SettingsInformationAboutVersion = 2131559153;
			
			public const int SettingsInformationAboutWebsite = 2131559154;
			
			public const int SettingsInformationEntry = 2131559155;
			
			public const int SettingsInformationEntryExternalLink = 2131559156;
			
			public const int SettingsInformationEntryExternalLinkIcon = 2131559159;
			
			public const int SettingsInformationEntrySubtitle = 2131559158;
			
			public const int SettingsInformationEntryTitle = 2131559157;
			
			public const int SettingsInformationLicenceBottomContainer = 2131559164;
			
			public const int SettingsInformationLicenceBottomDivider = 2131559163;
			
			public const int SettingsInformationLicenceCreator = 2131559160;
			
			public const int SettingsInformationLicenceDescription = 2131559162;
			
			public const int SettingsInformationLicenceLicense = 2131559166;
			
			public const int SettingsInformationLicenceName = 2131559161;
			
			public const int SettingsInformationLicenceVersion = 2131559165;
			
			public const int SettingsInformationStatus = 2131559332;
			
			public const int SettingsInformationStatusText = 2131559333;
			
			public const int SettingsMenuBackupRestore = 2131559425;
			
			public const int SettingsServices = 2131559167;
			
			public const int SettingsServicesFloatingActionMenu = 2131559168;
			
			public const int SettingsServicesItemErrorMessage = 2131559174;
			
			public const int SettingsServicesItemImage = 2131559172;
			
			public const int SettingsServicesItemLayout = 2131559169;
			
			public const int SettingsServicesItemName = 2131559173;
			
			public const int SettingsServicesItemOverflow = 2131559170;
			
			public const int SettingsServicesItemOverflowImage = 2131559171;
			
			public const int SoloOptionsGallery = 2131559182;
			
			public const int SoloOptionsGalleryBody = 2131559181;
			
			public const int SoloOptionsGalleryEmpty = 2131559183;
			
			public const int SoloOptionsMembersBody = 2131559184;
			
			public const int SoloOptionsMembersList = 2131559185;
			
			public const int SoloOptionsMenuDisableBot = 2131559427;
			
			public const int SoloOptionsMenuExportConvo = 2131559428;
			
			public const int SoloOptionsMenuMuteNotifications = 2131559426;
			
			public const int SoloOptionsPager = 2131559179;
			
			public const int SoloOptionsPreferencesList = 2131559180;
			
			public const int SoloOptionsProgress = 2131559175;
			
			public const int SoloOptionsScroll = 2131559176;
			
			public const int SoloOptionsTabs = 2131559178;
			
			public const int SoloOptionsUserInformation = 2131559177;
			
			public const int StackedImagePreviewBackground = 2131559186;
			
			public const int StackedImagePreviewCancel = 2131559191;
			
			public const int StackedImagePreviewCancelControl = 2131559190;
			
			public const int StackedImagePreviewCancelImage = 2131559192;
			
			public const int StackedImagePreviewCounter = 2131559189;
			
			public const int StackedImagePreviewCounterBackground = 2131559188;
			
			public const int StackedImagePreviewImage = 2131559187;
			
			public const int StackedImagePreviewLoading = 2131559196;
			
			public const int StackedImagePreviewTitle = 2131559195;
			
			public const int StackedImagePreviewVideo = 2131559193;
			
			public const int StickerAttachmentsProgressBar = 2131559199;
			
			public const int StickerAttachmentsTabImage = 2131559200;
			
			public const int StickerAttachmentsTabLayout = 2131559198;
			
			public const int StickerAttachmentsViewPager = 2131559197;
			
			public const int StickerCellDialogImage = 2131559203;
			
			public const int StickerImage = 2131559202;
			
			public const int StickerPacksArchivedTabLayout = 2131559205;
			
			public const int StickerPacksArchivedViewPager = 2131559204;
			
			public const int StickerPacksAvailableTabLayout = 2131559207;
			
			public const int StickerPacksAvailableViewPager = 2131559206;
			
			public const int StickerPacksFragmentAttributionContainer = 2131559208;
			
			public const int StickerPacksFragmentRecyclerView = 2131559210;
			
			public const int StickerPacksFragmentTapInstructions = 2131559209;
			
			public const int StickerPacksListCellActionButton = 2131559216;
			
			public const int StickerPacksListCellActionCheckmark = 2131559217;
			
			public const int StickerPacksListCellActionOverflow = 2131559218;
			
			public const int StickerPacksListCellCount = 2131559215;
			
			public const int StickerPacksListCellImage = 2131559213;
			
			public const int StickerPacksListCellInnerContainer = 2131559212;
			
			public const int StickerPacksListCellReorderHandle = 2131559211;
			
			public const int StickerPacksListCellTitle = 2131559214;
			
			public const int StickerPacksTabImage = 2131559219;
			
			public const int StickerPacksTrendingTabLayout = 2131559221;
			
			public const int StickerPacksTrendingViewPager = 2131559220;
			
			public const int StickerPacksUserDialogArchive = 2131559222;
			
			public const int StickerPacksUserDialogRemove = 2131559223;
			
			public const int StickerPacksUserPageArchivedLayout = 2131559226;
			
			public const int StickerPacksUserPageArchivedText = 2131559227;
			
			public const int StickerPacksUserPageDraggableList = 2131559229;
			
			public const int StickerPacksUserPageInstructionsText = 2131559228;
			
			public const int StickerPacksUserPageTrendingText = 2131559225;
			
			public const int StickerPacksUserPageTrendingTextLayout = 2131559224;
			
			public const int StickerProgress = 2131559201;
			
			public const int StickersAttributionLogo = 2131559230;
			
			public const int StickersAttributionPauseContainer = 2131559231;
			
			public const int StickersAttributionPauseIcon = 2131559232;
			
			public const int StickersBottomSheetDialogAppBar = 2131559234;
			
			public const int StickersBottomSheetDialogAttributionContainer = 2131559240;
			
			public const int StickersBottomSheetDialogAvatar = 2131559236;
			
			public const int StickersBottomSheetDialogCollapsing = 2131559235;
			
			public const int StickersBottomSheetDialogContainer = 2131559239;
			
			public const int StickersBottomSheetDialogCoordinator = 2131559233;
			
			public const int StickersBottomSheetDialogProgressBar = 2131559238;
			
			public const int StickersBottomSheetDialogRecyclerView = 2131559241;
			
			public const int StickersBottomSheetDialogToolbar = 2131559237;
			
			public const int StickersRecentFrame = 2131559242;
			
			public const int StickersRecentGrid = 2131559243;
			
			public const int StickersRecentProgressBar = 2131559244;
			
			public const int StickersSearchAttributionContainer = 2131559253;
			
			public const int StickersSearchCollapseContainer = 2131559251;
			
			public const int StickersSearchCollapseIcon = 2131559252;
			
			public const int StickersSearchDataConfirmation = 2131559259;
			
			public const int StickersSearchDataWarning = 2131559258;
			
			public const int StickersSearchEditText = 2131559247;
			
			public const int StickersSearchEntryContainer = 2131559246;
			
			public const int StickersSearchFrame = 2131559245;
			
			public const int StickersSearchGrid = 2131559255;
			
			public const int StickersSearchNoStickers = 2131559256;
			
			public const int StickersSearchProgressBar = 2131559257;
			
			public const int StickersSearchService = 2131559248;
			
			public const int StickersSearchServiceIcon1 = 2131559250;
			
			public const int StickersSearchServiceIcon2 = 2131559249;
			
			public const int StickersSearchServiceSwitcherCurrentIndicator = 2131559260;
			
			public const int StickersSearchServiceSwitcherIcon = 2131559261;
			
			public const int StickersSearchServiceSwitcherTitle = 2131559262;
			
			public const int StickersTrendingText = 2131559254;
			
			public const int StickersUserAttributionContainer = 2131559266;
			
			public const int StickersUserFrame = 2131559263;
			
			public const int StickersUserGrid = 2131559265;
			
			public const int StickersUserProgressBar = 2131559267;
			
			public const int StickersUserStickerPackTitle = 2131559264;
			
			public const int SwipeAfter = 2131559009;
			
			public const int SwipeContainer = 2131559005;
			
			public const int SwipeContent = 2131559006;
			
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
			
			public const int TextMmsInboxRowTray = 2131559272;
			
			public const int TextMmsInboxSendingMms = 2131559271;
			
			public const int TextPane = 2131558670;
			
			public const int TextReceived = 2131558571;
			
			public const int TextSent = 2131558573;
			
			public const int TextSettingsAPNsRowTextView = 2131559294;
			
			public const int TextSettingsActivityQuestions = 2131559431;
			
			public const int TextSettingsApnTitle = 2131559282;
			
			public const int TextSettingsCancelSetup = 2131559280;
			
			public const int TextSettingsCompleteSetup = 2131559279;
			
			public const int TextSettingsCustomApnControls = 2131559286;
			
			public const int TextSettingsEditCustomApn = 2131559289;
			
			public const int TextSettingsEditCustomApnIcon = 2131559290;
			
			public const int TextSettingsFragment = 2131559293;
			
			public const int TextSettingsGeneralTitle = 2131559292;
			
			public const int TextSettingsNewApnActivityMenuFinish = 2131559432;
			
			public const int TextSettingsReloadAPNs = 2131559291;
			
			public const int TextSettingsRemoveCustomApn = 2131559287;
			
			public const int TextSettingsRemoveCustomApnIcon = 2131559288;
			
			public const int TextSettingsSavedAPN = 2131559283;
			
			public const int TextSettingsSelectedAPN = 2131559285;
			
			public const int TextSettingsSelectedAPNContainer = 2131559284;
			
			public const int TextSettingsSetupControls = 2131559278;
			
			public const int Tip = 2131558720;
			
			public const int TipAction = 2131558724;
			
			public const int TipActionTitle = 2131558725;
			
			public const int TipClose = 2131558721;
			
			public const int TipMessage = 2131558723;
			
			public const int TipTitle = 2131558722;
			
			public const int TitleWrap = 2131558849;
			
			public const int TooltiUpArrow = 2131558807;
			
			public const int TooltipDownArrow = 2131558809;
			
			public const int TooltipText = 2131558808;
			
			public const int TutorialIntroductionBottomBar = 2131559297;
			
			public const int TutorialIntroductionBottomBarAction = 2131559304;
			
			public const int TutorialIntroductionBottomBarActionText = 2131559312;
			
			public const int TutorialIntroductionBottomBarCheck = 2131559300;
			
			public const int TutorialIntroductionBottomBarCheckCheck = 2131559302;
			
			public const int TutorialIntroductionBottomBarCheckCheckPlaceholder = 2131559301;
			
			public const int TutorialIntroductionBottomBarNext = 2131559313;
			
			public const int TutorialIntroductionBottomBarNextColor = 2131559305;
			
			public const int TutorialIntroductionBottomBarNextImage = 2131559314;
			
			public const int TutorialIntroductionBottomBarProgress = 2131559306;
			
			public const int TutorialIntroductionBottomBarProgress1 = 2131559307;
			
			public const int TutorialIntroductionBottomBarProgress2 = 2131559308;
			
			public const int TutorialIntroductionBottomBarProgress3 = 2131559309;
			
			public const int TutorialIntroductionBottomBarProgress4 = 2131559310;
			
			public const int TutorialIntroductionBottomBarProgress5 = 2131559311;
			
			public const int TutorialIntroductionExistingSetup = 2131559324;
			
			public const int TutorialIntroductionIllustration = 2131559315;
			
			public const int TutorialIntroductionLoading = 2131559298;
			
			public const int TutorialIntroductionNewSetup = 2131559323;
			
			public const int TutorialIntroductionOpenBrowserText = 2131559299;
			
			public const int TutorialIntroductionPager = 2131559296;
			
			public const int TutorialIntroductionPermissions = 2131559321;
			
			public const int TutorialIntroductionPermissionsDenied = 2131559317;
			
			public const int TutorialIntroductionPermissionsDeniedOpen = 2131559319;
			
			public const int TutorialIntroductionPermissionsDeniedSkip = 2131559320;
			
			public const int TutorialIntroductionPermissionsDeniedText = 2131559318;
			
			public const int TutorialIntroductionSetupControls = 2131559322;
			
			public const int TutorialIntroductionText = 2131559316;
			
			public const int TutorialintroductionBottomBarTabIndicator = 2131559303;
			
			public const int TypingAudio = 2131559328;
			
			public const int TypingContainer = 2131558609;
			
			public const int TypingEllipses = 2131559327;
			
			public const int TypingObject = 2131559325;
			
			public const int TypingPicture = 2131559326;
			
			public const int UserInformationDialogPager = 2131559348;
			
			public const int UserInformationDialogTabs = 2131559347;
			
			public const int UserInformationPrimaryAction = 2131559334;
			
			public const int UserInformationPrimaryActionCard = 2131559336;
			
			public const int UserInformationPrimaryActionLastSeen = 2131559341;
			
			public const int UserInformationPrimaryActionLastSeenText = 2131559342;
			
			public const int UserInformationPrimaryActionPresence = 2131559339;
			
			public const int UserInformationPrimaryActionPresenceThumbnail = 2131559340;
			
			public const int UserInformationPrimaryActionSubtitle = 2131559343;
			
			public const int UserInformationPrimaryActionThumbnail = 2131559337;
			
			public const int UserInformationPrimaryActionTitle = 2131559338;
			
			public const int UserInformationPrimaryActionUserHandle = 2131559344;
			
			public const int UserInformationSecondaryAction = 2131559335;
			
			public const int UserInformationSecondaryActionCard = 2131559345;
			
			public const int UserInformationSecondaryActionThumbnail = 2131559346;
			
			public const int UserInformationTertiaryAction = 2131559331;
			
			public const int UserInformationThumbnail = 2131559329;
			
			public const int UserInformationThumbnailProgress = 2131559330;
			
			public const int UserProfileStatusChange = 2131559355;
			
			public const int UserProfileStatusContainer = 2131559354;
			
			public const int UserProfileStatusEdit = 2131559357;
			
			public const int UserProfileStatusText = 2131559356;
			
			public const int UserProfileSubtitle = 2131559353;
			
			public const int UserProfileThumbnail = 2131559349;
			
			public const int UserProfileThumbnailLoading = 2131559350;
			
			public const int UserProfileThumbnailTitleSubtitleBackground = 2131559351;
			
			public const int UserProfileTitle = 2131559352;
			
			public const int VibrateCustomDemo = 2131559362;
			
			public const int VibrateCustomDemoIcon = 2131559363;
			
			public const int VibrateCustomEditText = 2131559361;
			
			public const int VibrateCustomLinearLayout = 2131559358;
			
			public const int VibrateCustomScrollView = 2131559359;
			
			public const int VideoImage = 2131558712;
			
			public const int VideoImageHolder = 2131558711;
			
			public const int WarningToastMmsInboxTitle = 2131559368;
			
			public const int WarningToastNoInternetTitle = 2131559369;
			
			public const int WarningToastServiceAnnouncementTitle = 2131559370;
			
			public const int WarningToastServiceExpiredTitle = 2131559371;
			
			public const int WarningToastServiceManualSettingsNeededTitle = 2131559372;
			
			public const int WarningToastSnoozeNotificationSnoozeTime = 2131559373;
			
			public const int WebBrowserBrowser = 2131559375;
			
			public const int WebBrowserLoading = 2131559374;
			
			public const int WhatsNewAnimationLearnMore = 2131559391;
			
			public const int WhatsNewAnimationVideo = 2131559392;
			
			public const int WhatsNewBottomBar = 2131559377;
			
			public const int WhatsNewBottomBarCheck = 2131559381;
			
			public const int WhatsNewBottomBarNext = 2131559389;
			
			public const int WhatsNewBottomBarNextColor = 2131559380;
			
			public const int WhatsNewBottomBarNextImage = 2131559390;
			
			public const int WhatsNewBottomBarPlaceholder = 2131559379;
			
			public const int WhatsNewBottomBarProgress = 2131559382;
			
			public const int WhatsNewBottomBarProgress1 = 2131559383;
			
			public const int WhatsNewBottomBarProgress2 = 2131559384;
			
			public const int WhatsNewBottomBarProgress3 = 2131559385;
			
			public const int WhatsNewBottomBarProgress4 = 2131559386;
			
			public const int WhatsNewBottomBarProgress5 = 2131559387;
			
			public const int WhatsNewBottomBarProgress6 = 2131559388;
			
			public const int WhatsNewBottomBarTabIndicator = 2131559378;
			
			public const int WhatsNewChangeLogLoading = 2131559394;
			
			public const int WhatsNewChangeLogWeb = 2131559393;
			
			public const int WhatsNewFutureFooter = 2131559396;
			
			public const int WhatsNewIllustration = 2131559395;
			
			public const int WhatsNewPager = 2131559376;
			
			public const int action0 = 2131558987;
			
			public const int action_bar = 2131558551;
			
			public const int action_bar_activity_content = 2131558401;
			
			public const int action_bar_container = 2131558550;
			
			public const int action_bar_root = 2131558546;
			
			public const int action_bar_spinner = 2131558402;
			
			public const int action_bar_subtitle = 2131558518;
			
			public const int action_bar_title = 2131558517;
			
			public const int action_container = 2131558984;
			
			public const int action_context_bar = 2131558552;
			
			public const int action_divider = 2131558991;
			
			public const int action_image = 2131558985;
			
			public const int action_menu_divider = 2131558403;
			
			public const int action_menu_presenter = 2131558404;
			
			public const int action_mode_bar = 2131558548;
			
			public const int action_mode_bar_stub = 2131558547;
			
			public const int action_mode_close_button = 2131558519;
			
			public const int action_text = 2131558986;
			
			public const int actions = 2131559000;
			
			public const int activity_chooser_view_content = 2131558520;
			
			public const int @add = 2131558452;
			
			public const int adjust_height = 2131558436;
			
			public const int adjust_width = 2131558437;
			
			public const int alertTitle = 2131558539;
			
			public const int all = 2131558494;
			
			public const int always = 2131558469;
			
			public const int @async = 2131558498;
			
			public const int auto = 2131558441;
			
			public const int beginning = 2131558460;
			
			public const int blocking = 2131558499;
			
			public const int bottom = 2131558474;
			
			public const int button1 = 2131559011;
			
			public const int buttonPanel = 2131558526;
			
			public const int cancel_action = 2131558988;
			
			public const int center = 2131558481;
			
			public const int centerCrop = 2131558502;
			
			public const int centerInside = 2131558503;
			
			public const int center_horizontal = 2131558482;
			
			public const int center_vertical = 2131558483;
			
			public const int checkbox = 2131558542;
			
			public const int chronometer = 2131558996;
			
			public const int clip_horizontal = 2131558490;
			
			public const int clip_vertical = 2131558491;
			
			public const int collapseActionView = 2131558470;
			
			public const int container = 2131558793;
			
			public const int contentPanel = 2131558529;
			
			public const int conversation_row_unread_messages = 2131558710;
			
			public const int coordinator = 2131558794;
			
			public const int crop_button = 2131558576;
			
			public const int custom = 2131558536;
			
			public const int customPanel = 2131558535;
			
			public const int dark = 2131558442;
			
			public const int day_content_layout = 2131558701;
			
			public const int day_layout = 2131558700;
			
			public const int decor_content_parent = 2131558549;
			
			public const int default_activity_button = 2131558523;
			
			public const int design_bottom_sheet = 2131558796;
			
			public const int design_menu_item_action_area = 2131558803;
			
			public const int design_menu_item_action_area_stub = 2131558802;
			
			public const int design_menu_item_text = 2131558801;
			
			public const int design_navigation_view = 2131558800;
			
			public const int disableHome = 2131558446;
			
			public const int down = 2131558511;
			
			public const int edit_query = 2131558553;
			
			public const int end = 2131558461;
			
			public const int end_padder = 2131559002;
			
			public const int enterAlways = 2131558476;
			
			public const int enterAlwaysCollapsed = 2131558477;
			
			public const int exitUntilCollapsed = 2131558478;
			
			public const int expand_activities_button = 2131558521;
			
			public const int expanded_menu = 2131558541;
			
			public const int fab_label = 2131558429;
			
			public const int fill = 2131558492;
			
			public const int fill_horizontal = 2131558493;
			
			public const int fill_vertical = 2131558484;
			
			public const int fitBottomStart = 2131558504;
			
			public const int fitCenter = 2131558505;
			
			public const int fitEnd = 2131558506;
			
			public const int fitStart = 2131558507;
			
			public const int fitXY = 2131558508;
			
			public const int @fixed = 2131558496;
			
			public const int focusCrop = 2131558509;
			
			public const int forever = 2131558500;
			
			public const int frameLayout1 = 2131558603;
			
			public const int ghost_view = 2131558410;
			
			public const int home = 2131558405;
			
			public const int homeAsUp = 2131558447;
			
			public const int horizontal = 2131558512;
			
			public const int hybrid = 2131558431;
			
			public const int icon = 2131558525;
			
			public const int icon_frame = 2131559077;
			
			public const int icon_group = 2131559001;
			
			public const int icon_only = 2131558438;
			
			public const int ifRoom = 2131558471;
			
			public const int image = 2131558522;
			
			public const int imageView1 = 2131558583;
			
			public const int imageView2 = 2131559194;
			
			public const int image_button = 2131558575;
			
			public const int imageview = 2131558567;
			
			public const int indicator = 2131559116;
			
			public const int info = 2131558997;
			
			public const int invisibleText = 2131558574;
			
			public const int italic = 2131558501;
			
			public const int item_touch_helper_previous_elevation = 2131558400;
			
			public const int largeLabel = 2131558792;
			
			public const int left = 2131558485;
			
			public const int light = 2131558443;
			
			public const int line1 = 2131558423;
			
			public const int line3 = 2131558424;
			
			public const int linearLayout1 = 2131558671;
			
			public const int linearLayout2 = 2131558688;
			
			public const int linearLayout3 = 2131558676;
			
			public const int linearLayout4 = 2131558718;
			
			public const int linearLayout5 = 2131558727;
			
			public const int linearLayout8 = 2131558905;
			
			public const int list = 2131559079;
			
			public const int listMode = 2131558444;
			
			public const int list_item = 2131558524;
			
			public const int marquee = 2131558510;
			
			public const int masked = 2131559398;
			
			public const int media_actions = 2131558990;
			
			public const int message = 2131559295;
			
			public const int message_text = 2131558704;
			
			public const int message_time = 2131558702;
			
			public const int middle = 2131558462;
			
			public const int mini = 2131558495;
			
			public const int mr_art = 2131558886;
			
			public const int mr_chooser_list = 2131558875;
			
			public const int mr_chooser_route_desc = 2131558878;
			
			public const int mr_chooser_route_icon = 2131558876;
			
			public const int mr_chooser_route_name = 2131558877;
			
			public const int mr_chooser_title = 2131558874;
			
			public const int mr_close = 2131558883;
			
			public const int mr_control_divider = 2131558889;
			
			public const int mr_control_playback_ctrl = 2131558895;
			
			public const int mr_control_subtitle = 2131558898;
			
			public const int mr_control_title = 2131558897;
			
			public const int mr_control_title_container = 2131558896;
			
			public const int mr_custom_control = 2131558884;
			
			public const int mr_default_control = 2131558885;
			
			public const int mr_dialog_area = 2131558880;
			
			public const int mr_expandable_area = 2131558879;
			
			public const int mr_group_expand_collapse = 2131558899;
			
			public const int mr_media_main_control = 2131558887;
			
			public const int mr_name = 2131558882;
			
			public const int mr_playback_control = 2131558888;
			
			public const int mr_title_bar = 2131558881;
			
			public const int mr_volume_control = 2131558890;
			
			public const int mr_volume_group_list = 2131558891;
			
			public const int mr_volume_item_icon = 2131558893;
			
			public const int mr_volume_slider = 2131558894;
			
			public const int multiply = 2131558453;
			
			public const int navigation_header_container = 2131558799;
			
			public const int never = 2131558472;
			
			public const int none = 2131558432;
			
			public const int normal = 2131558433;
			
			public const int notification_background = 2131558999;
			
			public const int notification_main_column = 2131558993;
			
			public const int notification_main_column_container = 2131558992;
			
			public const int off = 2131558514;
			
			public const int on = 2131558515;
			
			public const int onTouch = 2131558516;
			
			public const int pager = 2131559117;
			
			public const int parallax = 2131558488;
			
			public const int parentPanel = 2131558528;
			
			public const int parent_matrix = 2131558411;
			
			public const int pin = 2131558489;
			
			public const int place_autocomplete_clear_button = 2131559054;
			
			public const int place_autocomplete_powered_by_google = 2131559056;
			
			public const int place_autocomplete_prediction_primary_text = 2131559058;
			
			public const int place_autocomplete_prediction_secondary_text = 2131559059;
			
			public const int place_autocomplete_progress = 2131559057;
			
			public const int place_autocomplete_search_button = 2131559052;
			
			public const int place_autocomplete_search_input = 2131559053;
			
			public const int place_autocomplete_separator = 2131559055;
			
			public const int progressBar = 2131559142;
			
			public const int progressBarHolder = 2131558577;
			
			public const int progress_circular = 2131558406;
			
			public const int progress_horizontal = 2131558407;
			
			public const int radio = 2131558544;
			
			public const int relativeLayout1 = 2131558578;
			
			public const int relativeLayout2 = 2131558600;
			
			public const int relativeLayout4 = 2131558626;
			
			public const int relativeLayout5 = 2131558620;
			
			public const int relativeLayoutAttach = 2131558623;
			
			public const int right = 2131558486;
			
			public const int right_icon = 2131558998;
			
			public const int right_side = 2131558994;
			
			public const int rotate_button = 2131558569;
			
			public const int satellite = 2131558434;
			
			public const int save_image_matrix = 2131558412;
			
			public const int save_non_transition_alpha = 2131558413;
			
			public const int save_scale_type = 2131558414;
			
			public const int screen = 2131558454;
			
			public const int scroll = 2131558479;
			
			public const int scrollIndicatorDown = 2131558534;
			
			public const int scrollIndicatorUp = 2131558530;
			
			public const int scrollView = 2131558531;
			
			public const int scrollView1 = 2131558900;
			
			public const int scrollable = 2131558497;
			
			public const int search_badge = 2131558555;
			
			public const int search_bar = 2131558554;
			
			public const int search_button = 2131558556;
			
			public const int search_close_btn = 2131558561;
			
			public const int search_edit_frame = 2131558557;
			
			public const int search_go_btn = 2131558563;
			
			public const int search_mag_icon = 2131558558;
			
			public const int search_plate = 2131558559;
			
			public const int search_src_text = 2131558560;
			
			public const int search_voice_btn = 2131558564;
			
			public const int seekbar = 2131559080;
			
			public const int seekbar_value = 2131559081;
			
			public const int select_dialog_listview = 2131558565;
			
			public const int service_description = 2131559110;
			
			public const int service_name = 2131559109;
			
			public const int service_photo = 2131559108;
			
			public const int shortcut = 2131558543;
			
			public const int showCustom = 2131558448;
			
			public const int showHome = 2131558449;
			
			public const int showTitle = 2131558450;
			
			public const int sliding_tabs = 2131559044;
			
			public const int smallLabel = 2131558791;
			
			public const int snackbar_action = 2131558798;
			
			public const int snackbar_text = 2131558797;
			
			public const int snap = 2131558480;
			
			public const int snap_button = 2131558568;
			
			public const int spacer = 2131558527;
			
			public const int spinner = 2131559078;
			
			public const int split_action_bar = 2131558408;
			
			public const int src_atop = 2131558455;
			
			public const int src_in = 2131558456;
			
			public const int src_over = 2131558457;
			
			public const int standard = 2131558439;
			
			public const int start = 2131558487;
			
			public const int status_bar_latest_event_content = 2131558989;
			
			public const int submenuarrow = 2131558545;
			
			public const int submit_area = 2131558562;
			
			public const int switchWidget = 2131559082;
			
			public const int tabMode = 2131558445;
			
			public const int tableLayout1 = 2131559281;
			
			public const int tabs = 2131558925;
			
			public const int tag_transition_group = 2131558425;
			
			public const int terrain = 2131558435;
			
			public const int text = 2131558426;
			
			public const int text2 = 2131558427;
			
			public const int textSpacerNoButtons = 2131558533;
			
			public const int textSpacerNoTitle = 2131558532;
			
			public const int textView1 = 2131558584;
			
			public const int textView2 = 2131558585;
			
			public const int textView4 = 2131558719;
			
			public const int text_input_password_toggle = 2131558804;
			
			public const int text_layout = 2131558703;
			
			public const int textinput_counter = 2131558420;
			
			public const int textinput_error = 2131558421;
			
			public const int time = 2131558995;
			
			public const int title = 2131558428;
			
			public const int titleDividerNoCustom = 2131558540;
			
			public const int title_template = 2131558538;
			
			public const int toolbar = 2131559066;
			
			public const int top = 2131558475;
			
			public const int topPanel = 2131558537;
			
			public const int top_frame = 2131558566;
			
			public const int touch_outside = 2131558795;
			
			public const int transition_current_scene = 2131558415;
			
			public const int transition_layout_save = 2131558416;
			
			public const int transition_position = 2131558417;
			
			public const int transition_scene_layoutid_cache = 2131558418;
			
			public const int transition_transform = 2131558419;
			
			public const int uniform = 2131558458;
			
			public const int up = 2131558409;
			
			public const int useLogo = 2131558451;
			
			public const int vertical = 2131558513;
			
			public const int video_dialog_compression_level = 2131559366;
			
			public const int video_dialog_max_compressed_file_size = 2131559365;
			
			public const int video_dialog_progress = 2131559367;
			
			public const int video_dialog_thumbnail = 2131559364;
			
			public const int view1 = 2131559010;
			
			public const int view_offset_helper = 2131558422;
			
			public const int visible = 2131559397;
			
			public const int volume_item_container = 2131558892;
			
			public const int wide = 2131558440;
			
			public const int withText = 2131558473;
			
			public const int wrap_content = 2131558459;
		}
	}
}
