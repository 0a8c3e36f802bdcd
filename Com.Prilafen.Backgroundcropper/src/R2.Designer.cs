#pragma warning disable 1591

namespace Com.Prilafen.Backgroundcropper {
	
	
	[global::Android.Runtime.RegisterAttribute("com/prilafen/backgroundcropper/R2", DoNotGenerateAcw=true)]
	public sealed class R2 : global::Java.Lang.Object {

		internal static global::System.IntPtr java_class_handle;
		private static global::System.IntPtr id_ctor;

		internal static global::System.IntPtr class_ref {
			get { return global::Android.Runtime.JNIEnv.FindClass ("com/prilafen/backgroundcropper/R2", ref java_class_handle); }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (R2); }
		}

		internal R2 (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
		public R2 () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			if (GetType () != typeof (R2)) {
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == global::System.IntPtr.Zero)
				id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
		
		[global::Android.Runtime.RegisterAttribute("com/prilafen/backgroundcropper/R2$attr", DoNotGenerateAcw=true)]
		public sealed class Attr : global::Java.Lang.Object {
			
			[global::Android.Runtime.RegisterAttribute("actionBarDivider")]
			public const int ActionBarDivider = 2130772038;
			
			[global::Android.Runtime.RegisterAttribute("actionBarItemBackground")]
			public const int ActionBarItemBackground = 2130772039;
			
			[global::Android.Runtime.RegisterAttribute("actionBarPopupTheme")]
			public const int ActionBarPopupTheme = 2130772032;
			
			[global::Android.Runtime.RegisterAttribute("actionBarSize")]
			public const int ActionBarSize = 2130772037;
			
			[global::Android.Runtime.RegisterAttribute("actionBarSplitStyle")]
			public const int ActionBarSplitStyle = 2130772034;
			
			[global::Android.Runtime.RegisterAttribute("actionBarStyle")]
			public const int ActionBarStyle = 2130772033;
			
			[global::Android.Runtime.RegisterAttribute("actionBarTabBarStyle")]
			public const int ActionBarTabBarStyle = 2130772028;
			
			[global::Android.Runtime.RegisterAttribute("actionBarTabStyle")]
			public const int ActionBarTabStyle = 2130772027;
			
			[global::Android.Runtime.RegisterAttribute("actionBarTabTextStyle")]
			public const int ActionBarTabTextStyle = 2130772029;
			
			[global::Android.Runtime.RegisterAttribute("actionBarTheme")]
			public const int ActionBarTheme = 2130772035;
			
			[global::Android.Runtime.RegisterAttribute("actionBarWidgetTheme")]
			public const int ActionBarWidgetTheme = 2130772036;
			
			[global::Android.Runtime.RegisterAttribute("actionButtonStyle")]
			public const int ActionButtonStyle = 2130772065;
			
			[global::Android.Runtime.RegisterAttribute("actionDropDownStyle")]
			public const int ActionDropDownStyle = 2130772061;
			
			[global::Android.Runtime.RegisterAttribute("actionLayout")]
			public const int ActionLayout = 2130772184;
			
			[global::Android.Runtime.RegisterAttribute("actionMenuTextAppearance")]
			public const int ActionMenuTextAppearance = 2130772040;
			
			[global::Android.Runtime.RegisterAttribute("actionMenuTextColor")]
			public const int ActionMenuTextColor = 2130772041;
			
			[global::Android.Runtime.RegisterAttribute("actionModeBackground")]
			public const int ActionModeBackground = 2130772044;
			
			[global::Android.Runtime.RegisterAttribute("actionModeCloseButtonStyle")]
			public const int ActionModeCloseButtonStyle = 2130772043;
			
			[global::Android.Runtime.RegisterAttribute("actionModeCloseDrawable")]
			public const int ActionModeCloseDrawable = 2130772046;
			
			[global::Android.Runtime.RegisterAttribute("actionModeCopyDrawable")]
			public const int ActionModeCopyDrawable = 2130772048;
			
			[global::Android.Runtime.RegisterAttribute("actionModeCutDrawable")]
			public const int ActionModeCutDrawable = 2130772047;
			
			[global::Android.Runtime.RegisterAttribute("actionModeFindDrawable")]
			public const int ActionModeFindDrawable = 2130772052;
			
			[global::Android.Runtime.RegisterAttribute("actionModePasteDrawable")]
			public const int ActionModePasteDrawable = 2130772049;
			
			[global::Android.Runtime.RegisterAttribute("actionModePopupWindowStyle")]
			public const int ActionModePopupWindowStyle = 2130772054;
			
			[global::Android.Runtime.RegisterAttribute("actionModeSelectAllDrawable")]
			public const int ActionModeSelectAllDrawable = 2130772050;
			
			[global::Android.Runtime.RegisterAttribute("actionModeShareDrawable")]
			public const int ActionModeShareDrawable = 2130772051;
			
			[global::Android.Runtime.RegisterAttribute("actionModeSplitBackground")]
			public const int ActionModeSplitBackground = 2130772045;
			
			[global::Android.Runtime.RegisterAttribute("actionModeStyle")]
			public const int ActionModeStyle = 2130772042;
			
			[global::Android.Runtime.RegisterAttribute("actionModeWebSearchDrawable")]
			public const int ActionModeWebSearchDrawable = 2130772053;
			
			[global::Android.Runtime.RegisterAttribute("actionOverflowButtonStyle")]
			public const int ActionOverflowButtonStyle = 2130772030;
			
			[global::Android.Runtime.RegisterAttribute("actionOverflowMenuStyle")]
			public const int ActionOverflowMenuStyle = 2130772031;
			
			[global::Android.Runtime.RegisterAttribute("actionProviderClass")]
			public const int ActionProviderClass = 2130772186;
			
			[global::Android.Runtime.RegisterAttribute("actionViewClass")]
			public const int ActionViewClass = 2130772185;
			
			[global::Android.Runtime.RegisterAttribute("activityChooserViewStyle")]
			public const int ActivityChooserViewStyle = 2130772073;
			
			[global::Android.Runtime.RegisterAttribute("add_padding_to_make_square")]
			public const int AddPaddingToMakeSquare = 2130772286;
			
			[global::Android.Runtime.RegisterAttribute("alertDialogButtonGroupStyle")]
			public const int AlertDialogButtonGroupStyle = 2130772109;
			
			[global::Android.Runtime.RegisterAttribute("alertDialogCenterButtons")]
			public const int AlertDialogCenterButtons = 2130772110;
			
			[global::Android.Runtime.RegisterAttribute("alertDialogStyle")]
			public const int AlertDialogStyle = 2130772108;
			
			[global::Android.Runtime.RegisterAttribute("alertDialogTheme")]
			public const int AlertDialogTheme = 2130772111;
			
			[global::Android.Runtime.RegisterAttribute("allowStacking")]
			public const int AllowStacking = 2130772133;
			
			[global::Android.Runtime.RegisterAttribute("alpha")]
			public const int Alpha = 2130772151;
			
			[global::Android.Runtime.RegisterAttribute("arrowHeadLength")]
			public const int ArrowHeadLength = 2130772169;
			
			[global::Android.Runtime.RegisterAttribute("arrowShaftLength")]
			public const int ArrowShaftLength = 2130772170;
			
			[global::Android.Runtime.RegisterAttribute("autoCompleteTextViewStyle")]
			public const int AutoCompleteTextViewStyle = 2130772116;
			
			[global::Android.Runtime.RegisterAttribute("background")]
			public const int Background = 2130771980;
			
			[global::Android.Runtime.RegisterAttribute("backgroundSplit")]
			public const int BackgroundSplit = 2130771982;
			
			[global::Android.Runtime.RegisterAttribute("backgroundStacked")]
			public const int BackgroundStacked = 2130771981;
			
			[global::Android.Runtime.RegisterAttribute("backgroundTint")]
			public const int BackgroundTint = 2130772280;
			
			[global::Android.Runtime.RegisterAttribute("backgroundTintMode")]
			public const int BackgroundTintMode = 2130772281;
			
			[global::Android.Runtime.RegisterAttribute("barLength")]
			public const int BarLength = 2130772171;
			
			[global::Android.Runtime.RegisterAttribute("behavior_autoHide")]
			public const int BehaviorAutoHide = 2130772178;
			
			[global::Android.Runtime.RegisterAttribute("behavior_hideable")]
			public const int BehaviorHideable = 2130772131;
			
			[global::Android.Runtime.RegisterAttribute("behavior_overlapTop")]
			public const int BehaviorOverlapTop = 2130772204;
			
			[global::Android.Runtime.RegisterAttribute("behavior_peekHeight")]
			public const int BehaviorPeekHeight = 2130772130;
			
			[global::Android.Runtime.RegisterAttribute("behavior_skipCollapsed")]
			public const int BehaviorSkipCollapsed = 2130772132;
			
			[global::Android.Runtime.RegisterAttribute("borderWidth")]
			public const int BorderWidth = 2130772176;
			
			[global::Android.Runtime.RegisterAttribute("borderlessButtonStyle")]
			public const int BorderlessButtonStyle = 2130772070;
			
			[global::Android.Runtime.RegisterAttribute("bottomSheetDialogTheme")]
			public const int BottomSheetDialogTheme = 2130772162;
			
			[global::Android.Runtime.RegisterAttribute("bottomSheetStyle")]
			public const int BottomSheetStyle = 2130772163;
			
			[global::Android.Runtime.RegisterAttribute("buttonBarButtonStyle")]
			public const int ButtonBarButtonStyle = 2130772067;
			
			[global::Android.Runtime.RegisterAttribute("buttonBarNegativeButtonStyle")]
			public const int ButtonBarNegativeButtonStyle = 2130772114;
			
			[global::Android.Runtime.RegisterAttribute("buttonBarNeutralButtonStyle")]
			public const int ButtonBarNeutralButtonStyle = 2130772115;
			
			[global::Android.Runtime.RegisterAttribute("buttonBarPositiveButtonStyle")]
			public const int ButtonBarPositiveButtonStyle = 2130772113;
			
			[global::Android.Runtime.RegisterAttribute("buttonBarStyle")]
			public const int ButtonBarStyle = 2130772066;
			
			[global::Android.Runtime.RegisterAttribute("buttonGravity")]
			public const int ButtonGravity = 2130772269;
			
			[global::Android.Runtime.RegisterAttribute("buttonPanelSideLayout")]
			public const int ButtonPanelSideLayout = 2130772001;
			
			[global::Android.Runtime.RegisterAttribute("buttonStyle")]
			public const int ButtonStyle = 2130772117;
			
			[global::Android.Runtime.RegisterAttribute("buttonStyleSmall")]
			public const int ButtonStyleSmall = 2130772118;
			
			[global::Android.Runtime.RegisterAttribute("buttonTint")]
			public const int ButtonTint = 2130772152;
			
			[global::Android.Runtime.RegisterAttribute("buttonTintMode")]
			public const int ButtonTintMode = 2130772153;
			
			[global::Android.Runtime.RegisterAttribute("checkboxStyle")]
			public const int CheckboxStyle = 2130772119;
			
			[global::Android.Runtime.RegisterAttribute("checkedTextViewStyle")]
			public const int CheckedTextViewStyle = 2130772120;
			
			[global::Android.Runtime.RegisterAttribute("closeIcon")]
			public const int CloseIcon = 2130772209;
			
			[global::Android.Runtime.RegisterAttribute("closeItemLayout")]
			public const int CloseItemLayout = 2130771998;
			
			[global::Android.Runtime.RegisterAttribute("collapseContentDescription")]
			public const int CollapseContentDescription = 2130772271;
			
			[global::Android.Runtime.RegisterAttribute("collapseIcon")]
			public const int CollapseIcon = 2130772270;
			
			[global::Android.Runtime.RegisterAttribute("collapsedTitleGravity")]
			public const int CollapsedTitleGravity = 2130772146;
			
			[global::Android.Runtime.RegisterAttribute("collapsedTitleTextAppearance")]
			public const int CollapsedTitleTextAppearance = 2130772140;
			
			[global::Android.Runtime.RegisterAttribute("color")]
			public const int Color = 2130772165;
			
			[global::Android.Runtime.RegisterAttribute("colorAccent")]
			public const int ColorAccent = 2130772100;
			
			[global::Android.Runtime.RegisterAttribute("colorBackgroundFloating")]
			public const int ColorBackgroundFloating = 2130772107;
			
			[global::Android.Runtime.RegisterAttribute("colorButtonNormal")]
			public const int ColorButtonNormal = 2130772104;
			
			[global::Android.Runtime.RegisterAttribute("colorControlActivated")]
			public const int ColorControlActivated = 2130772102;
			
			[global::Android.Runtime.RegisterAttribute("colorControlHighlight")]
			public const int ColorControlHighlight = 2130772103;
			
			[global::Android.Runtime.RegisterAttribute("colorControlNormal")]
			public const int ColorControlNormal = 2130772101;
			
			[global::Android.Runtime.RegisterAttribute("colorPrimary")]
			public const int ColorPrimary = 2130772098;
			
			[global::Android.Runtime.RegisterAttribute("colorPrimaryDark")]
			public const int ColorPrimaryDark = 2130772099;
			
			[global::Android.Runtime.RegisterAttribute("colorSwitchThumbNormal")]
			public const int ColorSwitchThumbNormal = 2130772105;
			
			[global::Android.Runtime.RegisterAttribute("commitIcon")]
			public const int CommitIcon = 2130772214;
			
			[global::Android.Runtime.RegisterAttribute("contentInsetEnd")]
			public const int ContentInsetEnd = 2130771991;
			
			[global::Android.Runtime.RegisterAttribute("contentInsetEndWithActions")]
			public const int ContentInsetEndWithActions = 2130771995;
			
			[global::Android.Runtime.RegisterAttribute("contentInsetLeft")]
			public const int ContentInsetLeft = 2130771992;
			
			[global::Android.Runtime.RegisterAttribute("contentInsetRight")]
			public const int ContentInsetRight = 2130771993;
			
			[global::Android.Runtime.RegisterAttribute("contentInsetStart")]
			public const int ContentInsetStart = 2130771990;
			
			[global::Android.Runtime.RegisterAttribute("contentInsetStartWithNavigation")]
			public const int ContentInsetStartWithNavigation = 2130771994;
			
			[global::Android.Runtime.RegisterAttribute("contentScrim")]
			public const int ContentScrim = 2130772141;
			
			[global::Android.Runtime.RegisterAttribute("controlBackground")]
			public const int ControlBackground = 2130772106;
			
			[global::Android.Runtime.RegisterAttribute("counterEnabled")]
			public const int CounterEnabled = 2130772250;
			
			[global::Android.Runtime.RegisterAttribute("counterMaxLength")]
			public const int CounterMaxLength = 2130772251;
			
			[global::Android.Runtime.RegisterAttribute("counterOverflowTextAppearance")]
			public const int CounterOverflowTextAppearance = 2130772253;
			
			[global::Android.Runtime.RegisterAttribute("counterTextAppearance")]
			public const int CounterTextAppearance = 2130772252;
			
			[global::Android.Runtime.RegisterAttribute("customNavigationLayout")]
			public const int CustomNavigationLayout = 2130771983;
			
			[global::Android.Runtime.RegisterAttribute("defaultQueryHint")]
			public const int DefaultQueryHint = 2130772208;
			
			[global::Android.Runtime.RegisterAttribute("dialogPreferredPadding")]
			public const int DialogPreferredPadding = 2130772059;
			
			[global::Android.Runtime.RegisterAttribute("dialogTheme")]
			public const int DialogTheme = 2130772058;
			
			[global::Android.Runtime.RegisterAttribute("displayOptions")]
			public const int DisplayOptions = 2130771973;
			
			[global::Android.Runtime.RegisterAttribute("divider")]
			public const int Divider = 2130771979;
			
			[global::Android.Runtime.RegisterAttribute("dividerHorizontal")]
			public const int DividerHorizontal = 2130772072;
			
			[global::Android.Runtime.RegisterAttribute("dividerPadding")]
			public const int DividerPadding = 2130772182;
			
			[global::Android.Runtime.RegisterAttribute("dividerVertical")]
			public const int DividerVertical = 2130772071;
			
			[global::Android.Runtime.RegisterAttribute("drawableSize")]
			public const int DrawableSize = 2130772167;
			
			[global::Android.Runtime.RegisterAttribute("drawerArrowStyle")]
			public const int DrawerArrowStyle = 2130771968;
			
			[global::Android.Runtime.RegisterAttribute("dropDownListViewStyle")]
			public const int DropDownListViewStyle = 2130772090;
			
			[global::Android.Runtime.RegisterAttribute("dropdownListPreferredItemHeight")]
			public const int DropdownListPreferredItemHeight = 2130772062;
			
			[global::Android.Runtime.RegisterAttribute("editTextBackground")]
			public const int EditTextBackground = 2130772079;
			
			[global::Android.Runtime.RegisterAttribute("editTextColor")]
			public const int EditTextColor = 2130772078;
			
			[global::Android.Runtime.RegisterAttribute("editTextStyle")]
			public const int EditTextStyle = 2130772121;
			
			[global::Android.Runtime.RegisterAttribute("elevation")]
			public const int Elevation = 2130771996;
			
			[global::Android.Runtime.RegisterAttribute("errorEnabled")]
			public const int ErrorEnabled = 2130772248;
			
			[global::Android.Runtime.RegisterAttribute("errorTextAppearance")]
			public const int ErrorTextAppearance = 2130772249;
			
			[global::Android.Runtime.RegisterAttribute("expandActivityOverflowButtonDrawable")]
			public const int ExpandActivityOverflowButtonDrawable = 2130772000;
			
			[global::Android.Runtime.RegisterAttribute("expanded")]
			public const int Expanded = 2130772007;
			
			[global::Android.Runtime.RegisterAttribute("expandedTitleGravity")]
			public const int ExpandedTitleGravity = 2130772147;
			
			[global::Android.Runtime.RegisterAttribute("expandedTitleMargin")]
			public const int ExpandedTitleMargin = 2130772134;
			
			[global::Android.Runtime.RegisterAttribute("expandedTitleMarginBottom")]
			public const int ExpandedTitleMarginBottom = 2130772138;
			
			[global::Android.Runtime.RegisterAttribute("expandedTitleMarginEnd")]
			public const int ExpandedTitleMarginEnd = 2130772137;
			
			[global::Android.Runtime.RegisterAttribute("expandedTitleMarginStart")]
			public const int ExpandedTitleMarginStart = 2130772135;
			
			[global::Android.Runtime.RegisterAttribute("expandedTitleMarginTop")]
			public const int ExpandedTitleMarginTop = 2130772136;
			
			[global::Android.Runtime.RegisterAttribute("expandedTitleTextAppearance")]
			public const int ExpandedTitleTextAppearance = 2130772139;
			
			[global::Android.Runtime.RegisterAttribute("fabSize")]
			public const int FabSize = 2130772174;
			
			[global::Android.Runtime.RegisterAttribute("fit_to_center")]
			public const int FitToCenter = 2130772287;
			
			[global::Android.Runtime.RegisterAttribute("foregroundInsidePadding")]
			public const int ForegroundInsidePadding = 2130772179;
			
			[global::Android.Runtime.RegisterAttribute("gapBetweenBars")]
			public const int GapBetweenBars = 2130772168;
			
			[global::Android.Runtime.RegisterAttribute("goIcon")]
			public const int GoIcon = 2130772210;
			
			[global::Android.Runtime.RegisterAttribute("grid_color")]
			public const int GridColor = 2130772282;
			
			[global::Android.Runtime.RegisterAttribute("grid_opacity")]
			public const int GridOpacity = 2130772284;
			
			[global::Android.Runtime.RegisterAttribute("grid_thickness")]
			public const int GridThickness = 2130772283;
			
			[global::Android.Runtime.RegisterAttribute("headerLayout")]
			public const int HeaderLayout = 2130772194;
			
			[global::Android.Runtime.RegisterAttribute("height")]
			public const int Height = 2130771969;
			
			[global::Android.Runtime.RegisterAttribute("hideOnContentScroll")]
			public const int HideOnContentScroll = 2130771989;
			
			[global::Android.Runtime.RegisterAttribute("hintAnimationEnabled")]
			public const int HintAnimationEnabled = 2130772254;
			
			[global::Android.Runtime.RegisterAttribute("hintEnabled")]
			public const int HintEnabled = 2130772247;
			
			[global::Android.Runtime.RegisterAttribute("hintTextAppearance")]
			public const int HintTextAppearance = 2130772246;
			
			[global::Android.Runtime.RegisterAttribute("homeAsUpIndicator")]
			public const int HomeAsUpIndicator = 2130772064;
			
			[global::Android.Runtime.RegisterAttribute("homeLayout")]
			public const int HomeLayout = 2130771984;
			
			[global::Android.Runtime.RegisterAttribute("icon")]
			public const int Icon = 2130771977;
			
			[global::Android.Runtime.RegisterAttribute("iconifiedByDefault")]
			public const int IconifiedByDefault = 2130772206;
			
			[global::Android.Runtime.RegisterAttribute("imageButtonStyle")]
			public const int ImageButtonStyle = 2130772080;
			
			[global::Android.Runtime.RegisterAttribute("indeterminateProgressStyle")]
			public const int IndeterminateProgressStyle = 2130771986;
			
			[global::Android.Runtime.RegisterAttribute("initialActivityCount")]
			public const int InitialActivityCount = 2130771999;
			
			[global::Android.Runtime.RegisterAttribute("insetForeground")]
			public const int InsetForeground = 2130772203;
			
			[global::Android.Runtime.RegisterAttribute("isLightTheme")]
			public const int IsLightTheme = 2130771970;
			
			[global::Android.Runtime.RegisterAttribute("itemBackground")]
			public const int ItemBackground = 2130772192;
			
			[global::Android.Runtime.RegisterAttribute("itemIconTint")]
			public const int ItemIconTint = 2130772190;
			
			[global::Android.Runtime.RegisterAttribute("itemPadding")]
			public const int ItemPadding = 2130771988;
			
			[global::Android.Runtime.RegisterAttribute("itemTextAppearance")]
			public const int ItemTextAppearance = 2130772193;
			
			[global::Android.Runtime.RegisterAttribute("itemTextColor")]
			public const int ItemTextColor = 2130772191;
			
			[global::Android.Runtime.RegisterAttribute("keylines")]
			public const int Keylines = 2130772154;
			
			[global::Android.Runtime.RegisterAttribute("layout")]
			public const int Layout = 2130772205;
			
			[global::Android.Runtime.RegisterAttribute("layoutManager")]
			public const int LayoutManager = 2130772199;
			
			[global::Android.Runtime.RegisterAttribute("layout_anchor")]
			public const int LayoutAnchor = 2130772157;
			
			[global::Android.Runtime.RegisterAttribute("layout_anchorGravity")]
			public const int LayoutAnchorGravity = 2130772159;
			
			[global::Android.Runtime.RegisterAttribute("layout_behavior")]
			public const int LayoutBehavior = 2130772156;
			
			[global::Android.Runtime.RegisterAttribute("layout_collapseMode")]
			public const int LayoutCollapseMode = 2130772149;
			
			[global::Android.Runtime.RegisterAttribute("layout_collapseParallaxMultiplier")]
			public const int LayoutCollapseParallaxMultiplier = 2130772150;
			
			[global::Android.Runtime.RegisterAttribute("layout_dodgeInsetEdges")]
			public const int LayoutDodgeInsetEdges = 2130772161;
			
			[global::Android.Runtime.RegisterAttribute("layout_insetEdge")]
			public const int LayoutInsetEdge = 2130772160;
			
			[global::Android.Runtime.RegisterAttribute("layout_keyline")]
			public const int LayoutKeyline = 2130772158;
			
			[global::Android.Runtime.RegisterAttribute("layout_scrollFlags")]
			public const int LayoutScrollFlags = 2130772010;
			
			[global::Android.Runtime.RegisterAttribute("layout_scrollInterpolator")]
			public const int LayoutScrollInterpolator = 2130772011;
			
			[global::Android.Runtime.RegisterAttribute("listChoiceBackgroundIndicator")]
			public const int ListChoiceBackgroundIndicator = 2130772097;
			
			[global::Android.Runtime.RegisterAttribute("listDividerAlertDialog")]
			public const int ListDividerAlertDialog = 2130772060;
			
			[global::Android.Runtime.RegisterAttribute("listItemLayout")]
			public const int ListItemLayout = 2130772005;
			
			[global::Android.Runtime.RegisterAttribute("listLayout")]
			public const int ListLayout = 2130772002;
			
			[global::Android.Runtime.RegisterAttribute("listMenuViewStyle")]
			public const int ListMenuViewStyle = 2130772129;
			
			[global::Android.Runtime.RegisterAttribute("listPopupWindowStyle")]
			public const int ListPopupWindowStyle = 2130772091;
			
			[global::Android.Runtime.RegisterAttribute("listPreferredItemHeight")]
			public const int ListPreferredItemHeight = 2130772085;
			
			[global::Android.Runtime.RegisterAttribute("listPreferredItemHeightLarge")]
			public const int ListPreferredItemHeightLarge = 2130772087;
			
			[global::Android.Runtime.RegisterAttribute("listPreferredItemHeightSmall")]
			public const int ListPreferredItemHeightSmall = 2130772086;
			
			[global::Android.Runtime.RegisterAttribute("listPreferredItemPaddingLeft")]
			public const int ListPreferredItemPaddingLeft = 2130772088;
			
			[global::Android.Runtime.RegisterAttribute("listPreferredItemPaddingRight")]
			public const int ListPreferredItemPaddingRight = 2130772089;
			
			[global::Android.Runtime.RegisterAttribute("logo")]
			public const int Logo = 2130771978;
			
			[global::Android.Runtime.RegisterAttribute("logoDescription")]
			public const int LogoDescription = 2130772274;
			
			[global::Android.Runtime.RegisterAttribute("maxActionInlineWidth")]
			public const int MaxActionInlineWidth = 2130772218;
			
			[global::Android.Runtime.RegisterAttribute("maxButtonHeight")]
			public const int MaxButtonHeight = 2130772268;
			
			[global::Android.Runtime.RegisterAttribute("measureWithLargestChild")]
			public const int MeasureWithLargestChild = 2130772180;
			
			[global::Android.Runtime.RegisterAttribute("menu")]
			public const int Menu = 2130772189;
			
			[global::Android.Runtime.RegisterAttribute("multiChoiceItemLayout")]
			public const int MultiChoiceItemLayout = 2130772003;
			
			[global::Android.Runtime.RegisterAttribute("navigationContentDescription")]
			public const int NavigationContentDescription = 2130772273;
			
			[global::Android.Runtime.RegisterAttribute("navigationIcon")]
			public const int NavigationIcon = 2130772272;
			
			[global::Android.Runtime.RegisterAttribute("navigationMode")]
			public const int NavigationMode = 2130771972;
			
			[global::Android.Runtime.RegisterAttribute("overlapAnchor")]
			public const int OverlapAnchor = 2130772195;
			
			[global::Android.Runtime.RegisterAttribute("paddingBottomNoButtons")]
			public const int PaddingBottomNoButtons = 2130772197;
			
			[global::Android.Runtime.RegisterAttribute("paddingEnd")]
			public const int PaddingEnd = 2130772278;
			
			[global::Android.Runtime.RegisterAttribute("paddingStart")]
			public const int PaddingStart = 2130772277;
			
			[global::Android.Runtime.RegisterAttribute("paddingTopNoTitle")]
			public const int PaddingTopNoTitle = 2130772198;
			
			[global::Android.Runtime.RegisterAttribute("padding_color")]
			public const int PaddingColor = 2130772285;
			
			[global::Android.Runtime.RegisterAttribute("panelBackground")]
			public const int PanelBackground = 2130772094;
			
			[global::Android.Runtime.RegisterAttribute("panelMenuListTheme")]
			public const int PanelMenuListTheme = 2130772096;
			
			[global::Android.Runtime.RegisterAttribute("panelMenuListWidth")]
			public const int PanelMenuListWidth = 2130772095;
			
			[global::Android.Runtime.RegisterAttribute("passwordToggleContentDescription")]
			public const int PasswordToggleContentDescription = 2130772257;
			
			[global::Android.Runtime.RegisterAttribute("passwordToggleDrawable")]
			public const int PasswordToggleDrawable = 2130772256;
			
			[global::Android.Runtime.RegisterAttribute("passwordToggleEnabled")]
			public const int PasswordToggleEnabled = 2130772255;
			
			[global::Android.Runtime.RegisterAttribute("passwordToggleTint")]
			public const int PasswordToggleTint = 2130772258;
			
			[global::Android.Runtime.RegisterAttribute("passwordToggleTintMode")]
			public const int PasswordToggleTintMode = 2130772259;
			
			[global::Android.Runtime.RegisterAttribute("popupMenuStyle")]
			public const int PopupMenuStyle = 2130772076;
			
			[global::Android.Runtime.RegisterAttribute("popupTheme")]
			public const int PopupTheme = 2130771997;
			
			[global::Android.Runtime.RegisterAttribute("popupWindowStyle")]
			public const int PopupWindowStyle = 2130772077;
			
			[global::Android.Runtime.RegisterAttribute("preserveIconSpacing")]
			public const int PreserveIconSpacing = 2130772187;
			
			[global::Android.Runtime.RegisterAttribute("pressedTranslationZ")]
			public const int PressedTranslationZ = 2130772175;
			
			[global::Android.Runtime.RegisterAttribute("progressBarPadding")]
			public const int ProgressBarPadding = 2130771987;
			
			[global::Android.Runtime.RegisterAttribute("progressBarStyle")]
			public const int ProgressBarStyle = 2130771985;
			
			[global::Android.Runtime.RegisterAttribute("queryBackground")]
			public const int QueryBackground = 2130772216;
			
			[global::Android.Runtime.RegisterAttribute("queryHint")]
			public const int QueryHint = 2130772207;
			
			[global::Android.Runtime.RegisterAttribute("radioButtonStyle")]
			public const int RadioButtonStyle = 2130772122;
			
			[global::Android.Runtime.RegisterAttribute("ratingBarStyle")]
			public const int RatingBarStyle = 2130772123;
			
			[global::Android.Runtime.RegisterAttribute("ratingBarStyleIndicator")]
			public const int RatingBarStyleIndicator = 2130772124;
			
			[global::Android.Runtime.RegisterAttribute("ratingBarStyleSmall")]
			public const int RatingBarStyleSmall = 2130772125;
			
			[global::Android.Runtime.RegisterAttribute("reverseLayout")]
			public const int ReverseLayout = 2130772201;
			
			[global::Android.Runtime.RegisterAttribute("rippleColor")]
			public const int RippleColor = 2130772173;
			
			[global::Android.Runtime.RegisterAttribute("scrimAnimationDuration")]
			public const int ScrimAnimationDuration = 2130772145;
			
			[global::Android.Runtime.RegisterAttribute("scrimVisibleHeightTrigger")]
			public const int ScrimVisibleHeightTrigger = 2130772144;
			
			[global::Android.Runtime.RegisterAttribute("searchHintIcon")]
			public const int SearchHintIcon = 2130772212;
			
			[global::Android.Runtime.RegisterAttribute("searchIcon")]
			public const int SearchIcon = 2130772211;
			
			[global::Android.Runtime.RegisterAttribute("searchViewStyle")]
			public const int SearchViewStyle = 2130772084;
			
			[global::Android.Runtime.RegisterAttribute("seekBarStyle")]
			public const int SeekBarStyle = 2130772126;
			
			[global::Android.Runtime.RegisterAttribute("selectableItemBackground")]
			public const int SelectableItemBackground = 2130772068;
			
			[global::Android.Runtime.RegisterAttribute("selectableItemBackgroundBorderless")]
			public const int SelectableItemBackgroundBorderless = 2130772069;
			
			[global::Android.Runtime.RegisterAttribute("showAsAction")]
			public const int ShowAsAction = 2130772183;
			
			[global::Android.Runtime.RegisterAttribute("showDividers")]
			public const int ShowDividers = 2130772181;
			
			[global::Android.Runtime.RegisterAttribute("showText")]
			public const int ShowText = 2130772229;
			
			[global::Android.Runtime.RegisterAttribute("showTitle")]
			public const int ShowTitle = 2130772006;
			
			[global::Android.Runtime.RegisterAttribute("singleChoiceItemLayout")]
			public const int SingleChoiceItemLayout = 2130772004;
			
			[global::Android.Runtime.RegisterAttribute("spanCount")]
			public const int SpanCount = 2130772200;
			
			[global::Android.Runtime.RegisterAttribute("spinBars")]
			public const int SpinBars = 2130772166;
			
			[global::Android.Runtime.RegisterAttribute("spinnerDropDownItemStyle")]
			public const int SpinnerDropDownItemStyle = 2130772063;
			
			[global::Android.Runtime.RegisterAttribute("spinnerStyle")]
			public const int SpinnerStyle = 2130772127;
			
			[global::Android.Runtime.RegisterAttribute("splitTrack")]
			public const int SplitTrack = 2130772228;
			
			[global::Android.Runtime.RegisterAttribute("srcCompat")]
			public const int SrcCompat = 2130772012;
			
			[global::Android.Runtime.RegisterAttribute("stackFromEnd")]
			public const int StackFromEnd = 2130772202;
			
			[global::Android.Runtime.RegisterAttribute("state_above_anchor")]
			public const int StateAboveAnchor = 2130772196;
			
			[global::Android.Runtime.RegisterAttribute("state_collapsed")]
			public const int StateCollapsed = 2130772008;
			
			[global::Android.Runtime.RegisterAttribute("state_collapsible")]
			public const int StateCollapsible = 2130772009;
			
			[global::Android.Runtime.RegisterAttribute("statusBarBackground")]
			public const int StatusBarBackground = 2130772155;
			
			[global::Android.Runtime.RegisterAttribute("statusBarScrim")]
			public const int StatusBarScrim = 2130772142;
			
			[global::Android.Runtime.RegisterAttribute("subMenuArrow")]
			public const int SubMenuArrow = 2130772188;
			
			[global::Android.Runtime.RegisterAttribute("submitBackground")]
			public const int SubmitBackground = 2130772217;
			
			[global::Android.Runtime.RegisterAttribute("subtitle")]
			public const int Subtitle = 2130771974;
			
			[global::Android.Runtime.RegisterAttribute("subtitleTextAppearance")]
			public const int SubtitleTextAppearance = 2130772261;
			
			[global::Android.Runtime.RegisterAttribute("subtitleTextColor")]
			public const int SubtitleTextColor = 2130772276;
			
			[global::Android.Runtime.RegisterAttribute("subtitleTextStyle")]
			public const int SubtitleTextStyle = 2130771976;
			
			[global::Android.Runtime.RegisterAttribute("suggestionRowLayout")]
			public const int SuggestionRowLayout = 2130772215;
			
			[global::Android.Runtime.RegisterAttribute("switchMinWidth")]
			public const int SwitchMinWidth = 2130772226;
			
			[global::Android.Runtime.RegisterAttribute("switchPadding")]
			public const int SwitchPadding = 2130772227;
			
			[global::Android.Runtime.RegisterAttribute("switchStyle")]
			public const int SwitchStyle = 2130772128;
			
			[global::Android.Runtime.RegisterAttribute("switchTextAppearance")]
			public const int SwitchTextAppearance = 2130772225;
			
			[global::Android.Runtime.RegisterAttribute("tabBackground")]
			public const int TabBackground = 2130772233;
			
			[global::Android.Runtime.RegisterAttribute("tabContentStart")]
			public const int TabContentStart = 2130772232;
			
			[global::Android.Runtime.RegisterAttribute("tabGravity")]
			public const int TabGravity = 2130772235;
			
			[global::Android.Runtime.RegisterAttribute("tabIndicatorColor")]
			public const int TabIndicatorColor = 2130772230;
			
			[global::Android.Runtime.RegisterAttribute("tabIndicatorHeight")]
			public const int TabIndicatorHeight = 2130772231;
			
			[global::Android.Runtime.RegisterAttribute("tabMaxWidth")]
			public const int TabMaxWidth = 2130772237;
			
			[global::Android.Runtime.RegisterAttribute("tabMinWidth")]
			public const int TabMinWidth = 2130772236;
			
			[global::Android.Runtime.RegisterAttribute("tabMode")]
			public const int TabMode = 2130772234;
			
			[global::Android.Runtime.RegisterAttribute("tabPadding")]
			public const int TabPadding = 2130772245;
			
			[global::Android.Runtime.RegisterAttribute("tabPaddingBottom")]
			public const int TabPaddingBottom = 2130772244;
			
			[global::Android.Runtime.RegisterAttribute("tabPaddingEnd")]
			public const int TabPaddingEnd = 2130772243;
			
			[global::Android.Runtime.RegisterAttribute("tabPaddingStart")]
			public const int TabPaddingStart = 2130772241;
			
			[global::Android.Runtime.RegisterAttribute("tabPaddingTop")]
			public const int TabPaddingTop = 2130772242;
			
			[global::Android.Runtime.RegisterAttribute("tabSelectedTextColor")]
			public const int TabSelectedTextColor = 2130772240;
			
			[global::Android.Runtime.RegisterAttribute("tabTextAppearance")]
			public const int TabTextAppearance = 2130772238;
			
			[global::Android.Runtime.RegisterAttribute("tabTextColor")]
			public const int TabTextColor = 2130772239;
			
			[global::Android.Runtime.RegisterAttribute("textAllCaps")]
			public const int TextAllCaps = 2130772016;
			
			[global::Android.Runtime.RegisterAttribute("textAppearanceLargePopupMenu")]
			public const int TextAppearanceLargePopupMenu = 2130772055;
			
			[global::Android.Runtime.RegisterAttribute("textAppearanceListItem")]
			public const int TextAppearanceListItem = 2130772092;
			
			[global::Android.Runtime.RegisterAttribute("textAppearanceListItemSmall")]
			public const int TextAppearanceListItemSmall = 2130772093;
			
			[global::Android.Runtime.RegisterAttribute("textAppearancePopupMenuHeader")]
			public const int TextAppearancePopupMenuHeader = 2130772057;
			
			[global::Android.Runtime.RegisterAttribute("textAppearanceSearchResultSubtitle")]
			public const int TextAppearanceSearchResultSubtitle = 2130772082;
			
			[global::Android.Runtime.RegisterAttribute("textAppearanceSearchResultTitle")]
			public const int TextAppearanceSearchResultTitle = 2130772081;
			
			[global::Android.Runtime.RegisterAttribute("textAppearanceSmallPopupMenu")]
			public const int TextAppearanceSmallPopupMenu = 2130772056;
			
			[global::Android.Runtime.RegisterAttribute("textColorAlertDialogListItem")]
			public const int TextColorAlertDialogListItem = 2130772112;
			
			[global::Android.Runtime.RegisterAttribute("textColorError")]
			public const int TextColorError = 2130772164;
			
			[global::Android.Runtime.RegisterAttribute("textColorSearchUrl")]
			public const int TextColorSearchUrl = 2130772083;
			
			[global::Android.Runtime.RegisterAttribute("theme")]
			public const int Theme = 2130772279;
			
			[global::Android.Runtime.RegisterAttribute("thickness")]
			public const int Thickness = 2130772172;
			
			[global::Android.Runtime.RegisterAttribute("thumbTextPadding")]
			public const int ThumbTextPadding = 2130772224;
			
			[global::Android.Runtime.RegisterAttribute("thumbTint")]
			public const int ThumbTint = 2130772219;
			
			[global::Android.Runtime.RegisterAttribute("thumbTintMode")]
			public const int ThumbTintMode = 2130772220;
			
			[global::Android.Runtime.RegisterAttribute("tickMark")]
			public const int TickMark = 2130772013;
			
			[global::Android.Runtime.RegisterAttribute("tickMarkTint")]
			public const int TickMarkTint = 2130772014;
			
			[global::Android.Runtime.RegisterAttribute("tickMarkTintMode")]
			public const int TickMarkTintMode = 2130772015;
			
			[global::Android.Runtime.RegisterAttribute("title")]
			public const int Title = 2130771971;
			
			[global::Android.Runtime.RegisterAttribute("titleEnabled")]
			public const int TitleEnabled = 2130772148;
			
			[global::Android.Runtime.RegisterAttribute("titleMargin")]
			public const int TitleMargin = 2130772262;
			
			[global::Android.Runtime.RegisterAttribute("titleMarginBottom")]
			public const int TitleMarginBottom = 2130772266;
			
			[global::Android.Runtime.RegisterAttribute("titleMarginEnd")]
			public const int TitleMarginEnd = 2130772264;
			
			[global::Android.Runtime.RegisterAttribute("titleMarginStart")]
			public const int TitleMarginStart = 2130772263;
			
			[global::Android.Runtime.RegisterAttribute("titleMarginTop")]
			public const int TitleMarginTop = 2130772265;
			
			[global::Android.Runtime.RegisterAttribute("titleMargins")]
			public const int TitleMargins = 2130772267;
			
			[global::Android.Runtime.RegisterAttribute("titleTextAppearance")]
			public const int TitleTextAppearance = 2130772260;
			
			[global::Android.Runtime.RegisterAttribute("titleTextColor")]
			public const int TitleTextColor = 2130772275;
			
			[global::Android.Runtime.RegisterAttribute("titleTextStyle")]
			public const int TitleTextStyle = 2130771975;
			
			[global::Android.Runtime.RegisterAttribute("toolbarId")]
			public const int ToolbarId = 2130772143;
			
			[global::Android.Runtime.RegisterAttribute("toolbarNavigationButtonStyle")]
			public const int ToolbarNavigationButtonStyle = 2130772075;
			
			[global::Android.Runtime.RegisterAttribute("toolbarStyle")]
			public const int ToolbarStyle = 2130772074;
			
			[global::Android.Runtime.RegisterAttribute("track")]
			public const int Track = 2130772221;
			
			[global::Android.Runtime.RegisterAttribute("trackTint")]
			public const int TrackTint = 2130772222;
			
			[global::Android.Runtime.RegisterAttribute("trackTintMode")]
			public const int TrackTintMode = 2130772223;
			
			[global::Android.Runtime.RegisterAttribute("useCompatPadding")]
			public const int UseCompatPadding = 2130772177;
			
			[global::Android.Runtime.RegisterAttribute("voiceIcon")]
			public const int VoiceIcon = 2130772213;
			
			[global::Android.Runtime.RegisterAttribute("windowActionBar")]
			public const int WindowActionBar = 2130772017;
			
			[global::Android.Runtime.RegisterAttribute("windowActionBarOverlay")]
			public const int WindowActionBarOverlay = 2130772019;
			
			[global::Android.Runtime.RegisterAttribute("windowActionModeOverlay")]
			public const int WindowActionModeOverlay = 2130772020;
			
			[global::Android.Runtime.RegisterAttribute("windowFixedHeightMajor")]
			public const int WindowFixedHeightMajor = 2130772024;
			
			[global::Android.Runtime.RegisterAttribute("windowFixedHeightMinor")]
			public const int WindowFixedHeightMinor = 2130772022;
			
			[global::Android.Runtime.RegisterAttribute("windowFixedWidthMajor")]
			public const int WindowFixedWidthMajor = 2130772021;
			
			[global::Android.Runtime.RegisterAttribute("windowFixedWidthMinor")]
			public const int WindowFixedWidthMinor = 2130772023;
			
			[global::Android.Runtime.RegisterAttribute("windowMinWidthMajor")]
			public const int WindowMinWidthMajor = 2130772025;
			
			[global::Android.Runtime.RegisterAttribute("windowMinWidthMinor")]
			public const int WindowMinWidthMinor = 2130772026;
			
			[global::Android.Runtime.RegisterAttribute("windowNoTitle")]
			public const int WindowNoTitle = 2130772018;

			internal static global::System.IntPtr java_class_handle;
			private static global::System.IntPtr id_ctor;

			internal static global::System.IntPtr class_ref {
				get { return global::Android.Runtime.JNIEnv.FindClass ("com/prilafen/backgroundcropper/R2$attr", ref java_class_handle); }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Attr); }
			}

			internal Attr (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
			public Attr () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				if (GetType () != typeof (Attr)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == global::System.IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}

		[global::Android.Runtime.RegisterAttribute("com/prilafen/backgroundcropper/R2$bool", DoNotGenerateAcw=true)]
		public sealed class Bool : global::Java.Lang.Object {
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_embed_tabs")]
			public const int AbcActionBarEmbedTabs = 2131361792;
			
			[global::Android.Runtime.RegisterAttribute("abc_allow_stacked_button_bar")]
			public const int AbcAllowStackedButtonBar = 2131361793;
			
			[global::Android.Runtime.RegisterAttribute("abc_config_actionMenuItemAllCaps")]
			public const int AbcConfigActionMenuItemAllCaps = 2131361794;
			
			[global::Android.Runtime.RegisterAttribute("abc_config_closeDialogWhenTouchOutside")]
			public const int AbcConfigCloseDialogWhenTouchOutside = 2131361795;
			
			[global::Android.Runtime.RegisterAttribute("abc_config_showMenuShortcutsWhenKeyboardPresent")]
			public const int AbcConfigShowMenuShortcutsWhenKeyboardPresent = 2131361796;

			internal static global::System.IntPtr java_class_handle;
			private static global::System.IntPtr id_ctor;

			internal static global::System.IntPtr class_ref {
				get { return global::Android.Runtime.JNIEnv.FindClass ("com/prilafen/backgroundcropper/R2$bool", ref java_class_handle); }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Bool); }
			}

			internal Bool (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
			public Bool () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				if (GetType () != typeof (Bool)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == global::System.IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}

		[global::Android.Runtime.RegisterAttribute("com/prilafen/backgroundcropper/R2$color", DoNotGenerateAcw=true)]
		public sealed class Color : global::Java.Lang.Object {
			
			[global::Android.Runtime.RegisterAttribute("abc_background_cache_hint_selector_material_dark")]
			public const int AbcBackgroundCacheHintSelectorMaterialDark = 2131492939;
			
			[global::Android.Runtime.RegisterAttribute("abc_background_cache_hint_selector_material_light")]
			public const int AbcBackgroundCacheHintSelectorMaterialLight = 2131492940;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_colored_borderless_text_material")]
			public const int AbcBtnColoredBorderlessTextMaterial = 2131492941;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_colored_text_material")]
			public const int AbcBtnColoredTextMaterial = 2131492942;
			
			[global::Android.Runtime.RegisterAttribute("abc_color_highlight_material")]
			public const int AbcColorHighlightMaterial = 2131492943;
			
			[global::Android.Runtime.RegisterAttribute("abc_hint_foreground_material_dark")]
			public const int AbcHintForegroundMaterialDark = 2131492944;
			
			[global::Android.Runtime.RegisterAttribute("abc_hint_foreground_material_light")]
			public const int AbcHintForegroundMaterialLight = 2131492945;
			
			[global::Android.Runtime.RegisterAttribute("abc_input_method_navigation_guard")]
			public const int AbcInputMethodNavigationGuard = 2131492865;
			
			[global::Android.Runtime.RegisterAttribute("abc_primary_text_disable_only_material_dark")]
			public const int AbcPrimaryTextDisableOnlyMaterialDark = 2131492946;
			
			[global::Android.Runtime.RegisterAttribute("abc_primary_text_disable_only_material_light")]
			public const int AbcPrimaryTextDisableOnlyMaterialLight = 2131492947;
			
			[global::Android.Runtime.RegisterAttribute("abc_primary_text_material_dark")]
			public const int AbcPrimaryTextMaterialDark = 2131492948;
			
			[global::Android.Runtime.RegisterAttribute("abc_primary_text_material_light")]
			public const int AbcPrimaryTextMaterialLight = 2131492949;
			
			[global::Android.Runtime.RegisterAttribute("abc_search_url_text")]
			public const int AbcSearchUrlText = 2131492950;
			
			[global::Android.Runtime.RegisterAttribute("abc_search_url_text_normal")]
			public const int AbcSearchUrlTextNormal = 2131492866;
			
			[global::Android.Runtime.RegisterAttribute("abc_search_url_text_pressed")]
			public const int AbcSearchUrlTextPressed = 2131492867;
			
			[global::Android.Runtime.RegisterAttribute("abc_search_url_text_selected")]
			public const int AbcSearchUrlTextSelected = 2131492868;
			
			[global::Android.Runtime.RegisterAttribute("abc_secondary_text_material_dark")]
			public const int AbcSecondaryTextMaterialDark = 2131492951;
			
			[global::Android.Runtime.RegisterAttribute("abc_secondary_text_material_light")]
			public const int AbcSecondaryTextMaterialLight = 2131492952;
			
			[global::Android.Runtime.RegisterAttribute("abc_tint_btn_checkable")]
			public const int AbcTintBtnCheckable = 2131492953;
			
			[global::Android.Runtime.RegisterAttribute("abc_tint_default")]
			public const int AbcTintDefault = 2131492954;
			
			[global::Android.Runtime.RegisterAttribute("abc_tint_edittext")]
			public const int AbcTintEdittext = 2131492955;
			
			[global::Android.Runtime.RegisterAttribute("abc_tint_seek_thumb")]
			public const int AbcTintSeekThumb = 2131492956;
			
			[global::Android.Runtime.RegisterAttribute("abc_tint_spinner")]
			public const int AbcTintSpinner = 2131492957;
			
			[global::Android.Runtime.RegisterAttribute("abc_tint_switch_thumb")]
			public const int AbcTintSwitchThumb = 2131492958;
			
			[global::Android.Runtime.RegisterAttribute("abc_tint_switch_track")]
			public const int AbcTintSwitchTrack = 2131492959;
			
			[global::Android.Runtime.RegisterAttribute("accent_material_dark")]
			public const int AccentMaterialDark = 2131492869;
			
			[global::Android.Runtime.RegisterAttribute("accent_material_light")]
			public const int AccentMaterialLight = 2131492870;
			
			[global::Android.Runtime.RegisterAttribute("background_floating_material_dark")]
			public const int BackgroundFloatingMaterialDark = 2131492871;
			
			[global::Android.Runtime.RegisterAttribute("background_floating_material_light")]
			public const int BackgroundFloatingMaterialLight = 2131492872;
			
			[global::Android.Runtime.RegisterAttribute("background_material_dark")]
			public const int BackgroundMaterialDark = 2131492873;
			
			[global::Android.Runtime.RegisterAttribute("background_material_light")]
			public const int BackgroundMaterialLight = 2131492874;
			
			[global::Android.Runtime.RegisterAttribute("bright_foreground_disabled_material_dark")]
			public const int BrightForegroundDisabledMaterialDark = 2131492875;
			
			[global::Android.Runtime.RegisterAttribute("bright_foreground_disabled_material_light")]
			public const int BrightForegroundDisabledMaterialLight = 2131492876;
			
			[global::Android.Runtime.RegisterAttribute("bright_foreground_inverse_material_dark")]
			public const int BrightForegroundInverseMaterialDark = 2131492877;
			
			[global::Android.Runtime.RegisterAttribute("bright_foreground_inverse_material_light")]
			public const int BrightForegroundInverseMaterialLight = 2131492878;
			
			[global::Android.Runtime.RegisterAttribute("bright_foreground_material_dark")]
			public const int BrightForegroundMaterialDark = 2131492879;
			
			[global::Android.Runtime.RegisterAttribute("bright_foreground_material_light")]
			public const int BrightForegroundMaterialLight = 2131492880;
			
			[global::Android.Runtime.RegisterAttribute("button_material_dark")]
			public const int ButtonMaterialDark = 2131492881;
			
			[global::Android.Runtime.RegisterAttribute("button_material_light")]
			public const int ButtonMaterialLight = 2131492882;
			
			[global::Android.Runtime.RegisterAttribute("color_accent")]
			public const int ColorAccent = 2131492883;
			
			[global::Android.Runtime.RegisterAttribute("color_primary")]
			public const int ColorPrimary = 2131492884;
			
			[global::Android.Runtime.RegisterAttribute("color_primary_dark")]
			public const int ColorPrimaryDark = 2131492885;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_navigation_shadow_color")]
			public const int DesignBottomNavigationShadowColor = 2131492886;
			
			[global::Android.Runtime.RegisterAttribute("design_error")]
			public const int DesignError = 2131492960;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_shadow_end_color")]
			public const int DesignFabShadowEndColor = 2131492887;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_shadow_mid_color")]
			public const int DesignFabShadowMidColor = 2131492888;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_shadow_start_color")]
			public const int DesignFabShadowStartColor = 2131492889;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_stroke_end_inner_color")]
			public const int DesignFabStrokeEndInnerColor = 2131492890;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_stroke_end_outer_color")]
			public const int DesignFabStrokeEndOuterColor = 2131492891;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_stroke_top_inner_color")]
			public const int DesignFabStrokeTopInnerColor = 2131492892;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_stroke_top_outer_color")]
			public const int DesignFabStrokeTopOuterColor = 2131492893;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_background_color")]
			public const int DesignSnackbarBackgroundColor = 2131492894;
			
			[global::Android.Runtime.RegisterAttribute("design_textinput_error_color_dark")]
			public const int DesignTextinputErrorColorDark = 2131492895;
			
			[global::Android.Runtime.RegisterAttribute("design_textinput_error_color_light")]
			public const int DesignTextinputErrorColorLight = 2131492896;
			
			[global::Android.Runtime.RegisterAttribute("design_tint_password_toggle")]
			public const int DesignTintPasswordToggle = 2131492961;
			
			[global::Android.Runtime.RegisterAttribute("dim_foreground_disabled_material_dark")]
			public const int DimForegroundDisabledMaterialDark = 2131492897;
			
			[global::Android.Runtime.RegisterAttribute("dim_foreground_disabled_material_light")]
			public const int DimForegroundDisabledMaterialLight = 2131492898;
			
			[global::Android.Runtime.RegisterAttribute("dim_foreground_material_dark")]
			public const int DimForegroundMaterialDark = 2131492899;
			
			[global::Android.Runtime.RegisterAttribute("dim_foreground_material_light")]
			public const int DimForegroundMaterialLight = 2131492900;
			
			[global::Android.Runtime.RegisterAttribute("prilafen_green")]
			public const int PrilafenGreen = 2131492901;
			
			[global::Android.Runtime.RegisterAttribute("foreground_material_dark")]
			public const int ForegroundMaterialDark = 2131492902;
			
			[global::Android.Runtime.RegisterAttribute("foreground_material_light")]
			public const int ForegroundMaterialLight = 2131492903;
			
			[global::Android.Runtime.RegisterAttribute("highlighted_text_material_dark")]
			public const int HighlightedTextMaterialDark = 2131492904;
			
			[global::Android.Runtime.RegisterAttribute("highlighted_text_material_light")]
			public const int HighlightedTextMaterialLight = 2131492905;
			
			[global::Android.Runtime.RegisterAttribute("material_blue_grey_800")]
			public const int MaterialBlueGrey800 = 2131492906;
			
			[global::Android.Runtime.RegisterAttribute("material_blue_grey_900")]
			public const int MaterialBlueGrey900 = 2131492907;
			
			[global::Android.Runtime.RegisterAttribute("material_blue_grey_950")]
			public const int MaterialBlueGrey950 = 2131492908;
			
			[global::Android.Runtime.RegisterAttribute("material_deep_teal_200")]
			public const int MaterialDeepTeal200 = 2131492909;
			
			[global::Android.Runtime.RegisterAttribute("material_deep_teal_500")]
			public const int MaterialDeepTeal500 = 2131492910;
			
			[global::Android.Runtime.RegisterAttribute("material_grey_100")]
			public const int MaterialGrey100 = 2131492911;
			
			[global::Android.Runtime.RegisterAttribute("material_grey_300")]
			public const int MaterialGrey300 = 2131492912;
			
			[global::Android.Runtime.RegisterAttribute("material_grey_50")]
			public const int MaterialGrey50 = 2131492913;
			
			[global::Android.Runtime.RegisterAttribute("material_grey_600")]
			public const int MaterialGrey600 = 2131492914;
			
			[global::Android.Runtime.RegisterAttribute("material_grey_800")]
			public const int MaterialGrey800 = 2131492915;
			
			[global::Android.Runtime.RegisterAttribute("material_grey_850")]
			public const int MaterialGrey850 = 2131492916;
			
			[global::Android.Runtime.RegisterAttribute("material_grey_900")]
			public const int MaterialGrey900 = 2131492917;
			
			[global::Android.Runtime.RegisterAttribute("md_very_grey")]
			public const int MdVeryGrey = 2131492918;
			
			[global::Android.Runtime.RegisterAttribute("notification_action_color_filter")]
			public const int NotificationActionColorFilter = 2131492864;
			
			[global::Android.Runtime.RegisterAttribute("notification_icon_bg_color")]
			public const int NotificationIconBgColor = 2131492919;
			
			[global::Android.Runtime.RegisterAttribute("notification_material_background_media_default_color")]
			public const int NotificationMaterialBackgroundMediaDefaultColor = 2131492920;
			
			[global::Android.Runtime.RegisterAttribute("primary_dark_material_dark")]
			public const int PrimaryDarkMaterialDark = 2131492921;
			
			[global::Android.Runtime.RegisterAttribute("primary_dark_material_light")]
			public const int PrimaryDarkMaterialLight = 2131492922;
			
			[global::Android.Runtime.RegisterAttribute("primary_material_dark")]
			public const int PrimaryMaterialDark = 2131492923;
			
			[global::Android.Runtime.RegisterAttribute("primary_material_light")]
			public const int PrimaryMaterialLight = 2131492924;
			
			[global::Android.Runtime.RegisterAttribute("primary_text_default_material_dark")]
			public const int PrimaryTextDefaultMaterialDark = 2131492925;
			
			[global::Android.Runtime.RegisterAttribute("primary_text_default_material_light")]
			public const int PrimaryTextDefaultMaterialLight = 2131492926;
			
			[global::Android.Runtime.RegisterAttribute("primary_text_disabled_material_dark")]
			public const int PrimaryTextDisabledMaterialDark = 2131492927;
			
			[global::Android.Runtime.RegisterAttribute("primary_text_disabled_material_light")]
			public const int PrimaryTextDisabledMaterialLight = 2131492928;
			
			[global::Android.Runtime.RegisterAttribute("ripple_material_dark")]
			public const int RippleMaterialDark = 2131492929;
			
			[global::Android.Runtime.RegisterAttribute("ripple_material_light")]
			public const int RippleMaterialLight = 2131492930;
			
			[global::Android.Runtime.RegisterAttribute("secondary_text_default_material_dark")]
			public const int SecondaryTextDefaultMaterialDark = 2131492931;
			
			[global::Android.Runtime.RegisterAttribute("secondary_text_default_material_light")]
			public const int SecondaryTextDefaultMaterialLight = 2131492932;
			
			[global::Android.Runtime.RegisterAttribute("secondary_text_disabled_material_dark")]
			public const int SecondaryTextDisabledMaterialDark = 2131492933;
			
			[global::Android.Runtime.RegisterAttribute("secondary_text_disabled_material_light")]
			public const int SecondaryTextDisabledMaterialLight = 2131492934;
			
			[global::Android.Runtime.RegisterAttribute("switch_thumb_disabled_material_dark")]
			public const int SwitchThumbDisabledMaterialDark = 2131492935;
			
			[global::Android.Runtime.RegisterAttribute("switch_thumb_disabled_material_light")]
			public const int SwitchThumbDisabledMaterialLight = 2131492936;
			
			[global::Android.Runtime.RegisterAttribute("switch_thumb_material_dark")]
			public const int SwitchThumbMaterialDark = 2131492962;
			
			[global::Android.Runtime.RegisterAttribute("switch_thumb_material_light")]
			public const int SwitchThumbMaterialLight = 2131492963;
			
			[global::Android.Runtime.RegisterAttribute("switch_thumb_normal_material_dark")]
			public const int SwitchThumbNormalMaterialDark = 2131492937;
			
			[global::Android.Runtime.RegisterAttribute("switch_thumb_normal_material_light")]
			public const int SwitchThumbNormalMaterialLight = 2131492938;

			internal static global::System.IntPtr java_class_handle;
			private static global::System.IntPtr id_ctor;

			internal static global::System.IntPtr class_ref {
				get { return global::Android.Runtime.JNIEnv.FindClass ("com/prilafen/backgroundcropper/R2$color", ref java_class_handle); }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Color); }
			}

			internal Color (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
			public Color () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				if (GetType () != typeof (Color)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == global::System.IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}

		[global::Android.Runtime.RegisterAttribute("com/prilafen/backgroundcropper/R2$dimen", DoNotGenerateAcw=true)]
		public sealed class Dimen : global::Java.Lang.Object {
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_content_inset_material")]
			public const int AbcActionBarContentInsetMaterial = 2131230732;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_content_inset_with_nav")]
			public const int AbcActionBarContentInsetWithNav = 2131230733;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_default_height_material")]
			public const int AbcActionBarDefaultHeightMaterial = 2131230721;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_default_padding_end_material")]
			public const int AbcActionBarDefaultPaddingEndMaterial = 2131230734;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_default_padding_start_material")]
			public const int AbcActionBarDefaultPaddingStartMaterial = 2131230735;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_elevation_material")]
			public const int AbcActionBarElevationMaterial = 2131230749;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_icon_vertical_padding_material")]
			public const int AbcActionBarIconVerticalPaddingMaterial = 2131230750;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_overflow_padding_end_material")]
			public const int AbcActionBarOverflowPaddingEndMaterial = 2131230751;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_overflow_padding_start_material")]
			public const int AbcActionBarOverflowPaddingStartMaterial = 2131230752;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_progress_bar_size")]
			public const int AbcActionBarProgressBarSize = 2131230722;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_stacked_max_height")]
			public const int AbcActionBarStackedMaxHeight = 2131230753;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_stacked_tab_max_width")]
			public const int AbcActionBarStackedTabMaxWidth = 2131230754;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_subtitle_bottom_margin_material")]
			public const int AbcActionBarSubtitleBottomMarginMaterial = 2131230755;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_subtitle_top_margin_material")]
			public const int AbcActionBarSubtitleTopMarginMaterial = 2131230756;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_button_min_height_material")]
			public const int AbcActionButtonMinHeightMaterial = 2131230757;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_button_min_width_material")]
			public const int AbcActionButtonMinWidthMaterial = 2131230758;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_button_min_width_overflow_material")]
			public const int AbcActionButtonMinWidthOverflowMaterial = 2131230759;
			
			[global::Android.Runtime.RegisterAttribute("abc_alert_dialog_button_bar_height")]
			public const int AbcAlertDialogButtonBarHeight = 2131230720;
			
			[global::Android.Runtime.RegisterAttribute("abc_button_inset_horizontal_material")]
			public const int AbcButtonInsetHorizontalMaterial = 2131230760;
			
			[global::Android.Runtime.RegisterAttribute("abc_button_inset_vertical_material")]
			public const int AbcButtonInsetVerticalMaterial = 2131230761;
			
			[global::Android.Runtime.RegisterAttribute("abc_button_padding_horizontal_material")]
			public const int AbcButtonPaddingHorizontalMaterial = 2131230762;
			
			[global::Android.Runtime.RegisterAttribute("abc_button_padding_vertical_material")]
			public const int AbcButtonPaddingVerticalMaterial = 2131230763;
			
			[global::Android.Runtime.RegisterAttribute("abc_cascading_menus_min_smallest_width")]
			public const int AbcCascadingMenusMinSmallestWidth = 2131230764;
			
			[global::Android.Runtime.RegisterAttribute("abc_config_prefDialogWidth")]
			public const int AbcConfigPrefDialogWidth = 2131230725;
			
			[global::Android.Runtime.RegisterAttribute("abc_control_corner_material")]
			public const int AbcControlCornerMaterial = 2131230765;
			
			[global::Android.Runtime.RegisterAttribute("abc_control_inset_material")]
			public const int AbcControlInsetMaterial = 2131230766;
			
			[global::Android.Runtime.RegisterAttribute("abc_control_padding_material")]
			public const int AbcControlPaddingMaterial = 2131230767;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_fixed_height_major")]
			public const int AbcDialogFixedHeightMajor = 2131230726;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_fixed_height_minor")]
			public const int AbcDialogFixedHeightMinor = 2131230727;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_fixed_width_major")]
			public const int AbcDialogFixedWidthMajor = 2131230728;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_fixed_width_minor")]
			public const int AbcDialogFixedWidthMinor = 2131230729;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_list_padding_bottom_no_buttons")]
			public const int AbcDialogListPaddingBottomNoButtons = 2131230768;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_list_padding_top_no_title")]
			public const int AbcDialogListPaddingTopNoTitle = 2131230769;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_min_width_major")]
			public const int AbcDialogMinWidthMajor = 2131230730;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_min_width_minor")]
			public const int AbcDialogMinWidthMinor = 2131230731;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_padding_material")]
			public const int AbcDialogPaddingMaterial = 2131230770;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_padding_top_material")]
			public const int AbcDialogPaddingTopMaterial = 2131230771;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_title_divider_material")]
			public const int AbcDialogTitleDividerMaterial = 2131230772;
			
			[global::Android.Runtime.RegisterAttribute("abc_disabled_alpha_material_dark")]
			public const int AbcDisabledAlphaMaterialDark = 2131230773;
			
			[global::Android.Runtime.RegisterAttribute("abc_disabled_alpha_material_light")]
			public const int AbcDisabledAlphaMaterialLight = 2131230774;
			
			[global::Android.Runtime.RegisterAttribute("abc_dropdownitem_icon_width")]
			public const int AbcDropdownitemIconWidth = 2131230775;
			
			[global::Android.Runtime.RegisterAttribute("abc_dropdownitem_text_padding_left")]
			public const int AbcDropdownitemTextPaddingLeft = 2131230776;
			
			[global::Android.Runtime.RegisterAttribute("abc_dropdownitem_text_padding_right")]
			public const int AbcDropdownitemTextPaddingRight = 2131230777;
			
			[global::Android.Runtime.RegisterAttribute("abc_edit_text_inset_bottom_material")]
			public const int AbcEditTextInsetBottomMaterial = 2131230778;
			
			[global::Android.Runtime.RegisterAttribute("abc_edit_text_inset_horizontal_material")]
			public const int AbcEditTextInsetHorizontalMaterial = 2131230779;
			
			[global::Android.Runtime.RegisterAttribute("abc_edit_text_inset_top_material")]
			public const int AbcEditTextInsetTopMaterial = 2131230780;
			
			[global::Android.Runtime.RegisterAttribute("abc_floating_window_z")]
			public const int AbcFloatingWindowZ = 2131230781;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_item_padding_horizontal_material")]
			public const int AbcListItemPaddingHorizontalMaterial = 2131230782;
			
			[global::Android.Runtime.RegisterAttribute("abc_panel_menu_list_width")]
			public const int AbcPanelMenuListWidth = 2131230783;
			
			[global::Android.Runtime.RegisterAttribute("abc_progress_bar_height_material")]
			public const int AbcProgressBarHeightMaterial = 2131230784;
			
			[global::Android.Runtime.RegisterAttribute("abc_search_view_preferred_height")]
			public const int AbcSearchViewPreferredHeight = 2131230785;
			
			[global::Android.Runtime.RegisterAttribute("abc_search_view_preferred_width")]
			public const int AbcSearchViewPreferredWidth = 2131230786;
			
			[global::Android.Runtime.RegisterAttribute("abc_seekbar_track_background_height_material")]
			public const int AbcSeekbarTrackBackgroundHeightMaterial = 2131230787;
			
			[global::Android.Runtime.RegisterAttribute("abc_seekbar_track_progress_height_material")]
			public const int AbcSeekbarTrackProgressHeightMaterial = 2131230788;
			
			[global::Android.Runtime.RegisterAttribute("abc_select_dialog_padding_start_material")]
			public const int AbcSelectDialogPaddingStartMaterial = 2131230789;
			
			[global::Android.Runtime.RegisterAttribute("abc_switch_padding")]
			public const int AbcSwitchPadding = 2131230745;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_body_1_material")]
			public const int AbcTextSizeBody1Material = 2131230790;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_body_2_material")]
			public const int AbcTextSizeBody2Material = 2131230791;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_button_material")]
			public const int AbcTextSizeButtonMaterial = 2131230792;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_caption_material")]
			public const int AbcTextSizeCaptionMaterial = 2131230793;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_display_1_material")]
			public const int AbcTextSizeDisplay1Material = 2131230794;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_display_2_material")]
			public const int AbcTextSizeDisplay2Material = 2131230795;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_display_3_material")]
			public const int AbcTextSizeDisplay3Material = 2131230796;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_display_4_material")]
			public const int AbcTextSizeDisplay4Material = 2131230797;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_headline_material")]
			public const int AbcTextSizeHeadlineMaterial = 2131230798;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_large_material")]
			public const int AbcTextSizeLargeMaterial = 2131230799;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_medium_material")]
			public const int AbcTextSizeMediumMaterial = 2131230800;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_menu_header_material")]
			public const int AbcTextSizeMenuHeaderMaterial = 2131230801;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_menu_material")]
			public const int AbcTextSizeMenuMaterial = 2131230802;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_small_material")]
			public const int AbcTextSizeSmallMaterial = 2131230803;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_subhead_material")]
			public const int AbcTextSizeSubheadMaterial = 2131230804;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_subtitle_material_toolbar")]
			public const int AbcTextSizeSubtitleMaterialToolbar = 2131230723;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_title_material")]
			public const int AbcTextSizeTitleMaterial = 2131230805;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_size_title_material_toolbar")]
			public const int AbcTextSizeTitleMaterialToolbar = 2131230724;
			
			[global::Android.Runtime.RegisterAttribute("background_cropper_activity_margin")]
			public const int BackgroundCropperActivityMargin = 2131230806;
			
			[global::Android.Runtime.RegisterAttribute("background_cropper_adjustable_button_spacing")]
			public const int BackgroundCropperAdjustableButtonSpacing = 2131230807;
			
			[global::Android.Runtime.RegisterAttribute("background_cropper_bubble_text_margin")]
			public const int BackgroundCropperBubbleTextMargin = 2131230808;
			
			[global::Android.Runtime.RegisterAttribute("background_cropper_image_button_margin")]
			public const int BackgroundCropperImageButtonMargin = 2131230809;
			
			[global::Android.Runtime.RegisterAttribute("background_cropper_image_button_padding")]
			public const int BackgroundCropperImageButtonPadding = 2131230810;
			
			[global::Android.Runtime.RegisterAttribute("background_cropper_image_button_size")]
			public const int BackgroundCropperImageButtonSize = 2131230811;
			
			[global::Android.Runtime.RegisterAttribute("design_appbar_elevation")]
			public const int DesignAppbarElevation = 2131230812;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_navigation_active_item_max_width")]
			public const int DesignBottomNavigationActiveItemMaxWidth = 2131230813;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_navigation_active_text_size")]
			public const int DesignBottomNavigationActiveTextSize = 2131230814;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_navigation_elevation")]
			public const int DesignBottomNavigationElevation = 2131230815;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_navigation_height")]
			public const int DesignBottomNavigationHeight = 2131230816;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_navigation_item_max_width")]
			public const int DesignBottomNavigationItemMaxWidth = 2131230817;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_navigation_item_min_width")]
			public const int DesignBottomNavigationItemMinWidth = 2131230818;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_navigation_margin")]
			public const int DesignBottomNavigationMargin = 2131230819;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_navigation_shadow_height")]
			public const int DesignBottomNavigationShadowHeight = 2131230820;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_navigation_text_size")]
			public const int DesignBottomNavigationTextSize = 2131230821;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_sheet_modal_elevation")]
			public const int DesignBottomSheetModalElevation = 2131230822;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_sheet_peek_height_min")]
			public const int DesignBottomSheetPeekHeightMin = 2131230823;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_border_width")]
			public const int DesignFabBorderWidth = 2131230824;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_elevation")]
			public const int DesignFabElevation = 2131230825;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_image_size")]
			public const int DesignFabImageSize = 2131230826;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_size_mini")]
			public const int DesignFabSizeMini = 2131230827;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_size_normal")]
			public const int DesignFabSizeNormal = 2131230828;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_translation_z_pressed")]
			public const int DesignFabTranslationZPressed = 2131230829;
			
			[global::Android.Runtime.RegisterAttribute("design_navigation_elevation")]
			public const int DesignNavigationElevation = 2131230830;
			
			[global::Android.Runtime.RegisterAttribute("design_navigation_icon_padding")]
			public const int DesignNavigationIconPadding = 2131230831;
			
			[global::Android.Runtime.RegisterAttribute("design_navigation_icon_size")]
			public const int DesignNavigationIconSize = 2131230832;
			
			[global::Android.Runtime.RegisterAttribute("design_navigation_max_width")]
			public const int DesignNavigationMaxWidth = 2131230736;
			
			[global::Android.Runtime.RegisterAttribute("design_navigation_padding_bottom")]
			public const int DesignNavigationPaddingBottom = 2131230833;
			
			[global::Android.Runtime.RegisterAttribute("design_navigation_separator_vertical_padding")]
			public const int DesignNavigationSeparatorVerticalPadding = 2131230834;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_action_inline_max_width")]
			public const int DesignSnackbarActionInlineMaxWidth = 2131230737;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_background_corner_radius")]
			public const int DesignSnackbarBackgroundCornerRadius = 2131230738;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_elevation")]
			public const int DesignSnackbarElevation = 2131230835;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_extra_spacing_horizontal")]
			public const int DesignSnackbarExtraSpacingHorizontal = 2131230739;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_max_width")]
			public const int DesignSnackbarMaxWidth = 2131230740;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_min_width")]
			public const int DesignSnackbarMinWidth = 2131230741;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_padding_horizontal")]
			public const int DesignSnackbarPaddingHorizontal = 2131230836;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_padding_vertical")]
			public const int DesignSnackbarPaddingVertical = 2131230837;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_padding_vertical_2lines")]
			public const int DesignSnackbarPaddingVertical2lines = 2131230742;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_text_size")]
			public const int DesignSnackbarTextSize = 2131230838;
			
			[global::Android.Runtime.RegisterAttribute("design_tab_max_width")]
			public const int DesignTabMaxWidth = 2131230839;
			
			[global::Android.Runtime.RegisterAttribute("design_tab_scrollable_min_width")]
			public const int DesignTabScrollableMinWidth = 2131230743;
			
			[global::Android.Runtime.RegisterAttribute("design_tab_text_size")]
			public const int DesignTabTextSize = 2131230840;
			
			[global::Android.Runtime.RegisterAttribute("design_tab_text_size_2line")]
			public const int DesignTabTextSize2line = 2131230841;
			
			[global::Android.Runtime.RegisterAttribute("disabled_alpha_material_dark")]
			public const int DisabledAlphaMaterialDark = 2131230842;
			
			[global::Android.Runtime.RegisterAttribute("disabled_alpha_material_light")]
			public const int DisabledAlphaMaterialLight = 2131230843;
			
			[global::Android.Runtime.RegisterAttribute("highlight_alpha_material_colored")]
			public const int HighlightAlphaMaterialColored = 2131230844;
			
			[global::Android.Runtime.RegisterAttribute("highlight_alpha_material_dark")]
			public const int HighlightAlphaMaterialDark = 2131230845;
			
			[global::Android.Runtime.RegisterAttribute("highlight_alpha_material_light")]
			public const int HighlightAlphaMaterialLight = 2131230846;
			
			[global::Android.Runtime.RegisterAttribute("hint_alpha_material_dark")]
			public const int HintAlphaMaterialDark = 2131230847;
			
			[global::Android.Runtime.RegisterAttribute("hint_alpha_material_light")]
			public const int HintAlphaMaterialLight = 2131230848;
			
			[global::Android.Runtime.RegisterAttribute("hint_pressed_alpha_material_dark")]
			public const int HintPressedAlphaMaterialDark = 2131230849;
			
			[global::Android.Runtime.RegisterAttribute("hint_pressed_alpha_material_light")]
			public const int HintPressedAlphaMaterialLight = 2131230850;
			
			[global::Android.Runtime.RegisterAttribute("item_touch_helper_max_drag_scroll_per_frame")]
			public const int ItemTouchHelperMaxDragScrollPerFrame = 2131230851;
			
			[global::Android.Runtime.RegisterAttribute("item_touch_helper_swipe_escape_max_velocity")]
			public const int ItemTouchHelperSwipeEscapeMaxVelocity = 2131230852;
			
			[global::Android.Runtime.RegisterAttribute("item_touch_helper_swipe_escape_velocity")]
			public const int ItemTouchHelperSwipeEscapeVelocity = 2131230853;
			
			[global::Android.Runtime.RegisterAttribute("notification_action_icon_size")]
			public const int NotificationActionIconSize = 2131230854;
			
			[global::Android.Runtime.RegisterAttribute("notification_action_text_size")]
			public const int NotificationActionTextSize = 2131230855;
			
			[global::Android.Runtime.RegisterAttribute("notification_big_circle_margin")]
			public const int NotificationBigCircleMargin = 2131230856;
			
			[global::Android.Runtime.RegisterAttribute("notification_content_margin_start")]
			public const int NotificationContentMarginStart = 2131230746;
			
			[global::Android.Runtime.RegisterAttribute("notification_large_icon_height")]
			public const int NotificationLargeIconHeight = 2131230857;
			
			[global::Android.Runtime.RegisterAttribute("notification_large_icon_width")]
			public const int NotificationLargeIconWidth = 2131230858;
			
			[global::Android.Runtime.RegisterAttribute("notification_main_column_padding_top")]
			public const int NotificationMainColumnPaddingTop = 2131230747;
			
			[global::Android.Runtime.RegisterAttribute("notification_media_narrow_margin")]
			public const int NotificationMediaNarrowMargin = 2131230748;
			
			[global::Android.Runtime.RegisterAttribute("notification_right_icon_size")]
			public const int NotificationRightIconSize = 2131230859;
			
			[global::Android.Runtime.RegisterAttribute("notification_right_side_padding_top")]
			public const int NotificationRightSidePaddingTop = 2131230744;
			
			[global::Android.Runtime.RegisterAttribute("notification_small_icon_background_padding")]
			public const int NotificationSmallIconBackgroundPadding = 2131230860;
			
			[global::Android.Runtime.RegisterAttribute("notification_small_icon_size_as_large")]
			public const int NotificationSmallIconSizeAsLarge = 2131230861;
			
			[global::Android.Runtime.RegisterAttribute("notification_subtext_size")]
			public const int NotificationSubtextSize = 2131230862;
			
			[global::Android.Runtime.RegisterAttribute("notification_top_pad")]
			public const int NotificationTopPad = 2131230863;
			
			[global::Android.Runtime.RegisterAttribute("notification_top_pad_large_text")]
			public const int NotificationTopPadLargeText = 2131230864;

			internal static global::System.IntPtr java_class_handle;
			private static global::System.IntPtr id_ctor;

			internal static global::System.IntPtr class_ref {
				get { return global::Android.Runtime.JNIEnv.FindClass ("com/prilafen/backgroundcropper/R2$dimen", ref java_class_handle); }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Dimen); }
			}

			internal Dimen (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
			public Dimen () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				if (GetType () != typeof (Dimen)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == global::System.IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}

		[global::Android.Runtime.RegisterAttribute("com/prilafen/backgroundcropper/R2$drawable", DoNotGenerateAcw=true)]
		public sealed class Drawable : global::Java.Lang.Object {
			
			[global::Android.Runtime.RegisterAttribute("abc_ab_share_pack_mtrl_alpha")]
			public const int AbcAbSharePackMtrlAlpha = 2130837504;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_item_background_material")]
			public const int AbcActionBarItemBackgroundMaterial = 2130837505;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_borderless_material")]
			public const int AbcBtnBorderlessMaterial = 2130837506;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_check_material")]
			public const int AbcBtnCheckMaterial = 2130837507;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_check_to_on_mtrl_000")]
			public const int AbcBtnCheckToOnMtrl000 = 2130837508;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_check_to_on_mtrl_015")]
			public const int AbcBtnCheckToOnMtrl015 = 2130837509;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_colored_material")]
			public const int AbcBtnColoredMaterial = 2130837510;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_default_mtrl_shape")]
			public const int AbcBtnDefaultMtrlShape = 2130837511;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_radio_material")]
			public const int AbcBtnRadioMaterial = 2130837512;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_radio_to_on_mtrl_000")]
			public const int AbcBtnRadioToOnMtrl000 = 2130837513;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_radio_to_on_mtrl_015")]
			public const int AbcBtnRadioToOnMtrl015 = 2130837514;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_switch_to_on_mtrl_00001")]
			public const int AbcBtnSwitchToOnMtrl00001 = 2130837515;
			
			[global::Android.Runtime.RegisterAttribute("abc_btn_switch_to_on_mtrl_00012")]
			public const int AbcBtnSwitchToOnMtrl00012 = 2130837516;
			
			[global::Android.Runtime.RegisterAttribute("abc_cab_background_internal_bg")]
			public const int AbcCabBackgroundInternalBg = 2130837517;
			
			[global::Android.Runtime.RegisterAttribute("abc_cab_background_top_material")]
			public const int AbcCabBackgroundTopMaterial = 2130837518;
			
			[global::Android.Runtime.RegisterAttribute("abc_cab_background_top_mtrl_alpha")]
			public const int AbcCabBackgroundTopMtrlAlpha = 2130837519;
			
			[global::Android.Runtime.RegisterAttribute("abc_control_background_material")]
			public const int AbcControlBackgroundMaterial = 2130837520;
			
			[global::Android.Runtime.RegisterAttribute("abc_dialog_material_background")]
			public const int AbcDialogMaterialBackground = 2130837521;
			
			[global::Android.Runtime.RegisterAttribute("abc_edit_text_material")]
			public const int AbcEditTextMaterial = 2130837522;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_ab_back_material")]
			public const int AbcIcAbBackMaterial = 2130837523;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_arrow_drop_right_black_24dp")]
			public const int AbcIcArrowDropRightBlack24dp = 2130837524;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_clear_material")]
			public const int AbcIcClearMaterial = 2130837525;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_commit_search_api_mtrl_alpha")]
			public const int AbcIcCommitSearchApiMtrlAlpha = 2130837526;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_go_search_api_material")]
			public const int AbcIcGoSearchApiMaterial = 2130837527;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_menu_copy_mtrl_am_alpha")]
			public const int AbcIcMenuCopyMtrlAmAlpha = 2130837528;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_menu_cut_mtrl_alpha")]
			public const int AbcIcMenuCutMtrlAlpha = 2130837529;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_menu_overflow_material")]
			public const int AbcIcMenuOverflowMaterial = 2130837530;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_menu_paste_mtrl_am_alpha")]
			public const int AbcIcMenuPasteMtrlAmAlpha = 2130837531;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_menu_selectall_mtrl_alpha")]
			public const int AbcIcMenuSelectallMtrlAlpha = 2130837532;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_menu_share_mtrl_alpha")]
			public const int AbcIcMenuShareMtrlAlpha = 2130837533;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_search_api_material")]
			public const int AbcIcSearchApiMaterial = 2130837534;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_star_black_16dp")]
			public const int AbcIcStarBlack16dp = 2130837535;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_star_black_36dp")]
			public const int AbcIcStarBlack36dp = 2130837536;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_star_black_48dp")]
			public const int AbcIcStarBlack48dp = 2130837537;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_star_half_black_16dp")]
			public const int AbcIcStarHalfBlack16dp = 2130837538;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_star_half_black_36dp")]
			public const int AbcIcStarHalfBlack36dp = 2130837539;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_star_half_black_48dp")]
			public const int AbcIcStarHalfBlack48dp = 2130837540;
			
			[global::Android.Runtime.RegisterAttribute("abc_ic_voice_search_api_material")]
			public const int AbcIcVoiceSearchApiMaterial = 2130837541;
			
			[global::Android.Runtime.RegisterAttribute("abc_item_background_holo_dark")]
			public const int AbcItemBackgroundHoloDark = 2130837542;
			
			[global::Android.Runtime.RegisterAttribute("abc_item_background_holo_light")]
			public const int AbcItemBackgroundHoloLight = 2130837543;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_divider_mtrl_alpha")]
			public const int AbcListDividerMtrlAlpha = 2130837544;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_focused_holo")]
			public const int AbcListFocusedHolo = 2130837545;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_longpressed_holo")]
			public const int AbcListLongpressedHolo = 2130837546;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_pressed_holo_dark")]
			public const int AbcListPressedHoloDark = 2130837547;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_pressed_holo_light")]
			public const int AbcListPressedHoloLight = 2130837548;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_selector_background_transition_holo_dark")]
			public const int AbcListSelectorBackgroundTransitionHoloDark = 2130837549;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_selector_background_transition_holo_light")]
			public const int AbcListSelectorBackgroundTransitionHoloLight = 2130837550;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_selector_disabled_holo_dark")]
			public const int AbcListSelectorDisabledHoloDark = 2130837551;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_selector_disabled_holo_light")]
			public const int AbcListSelectorDisabledHoloLight = 2130837552;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_selector_holo_dark")]
			public const int AbcListSelectorHoloDark = 2130837553;
			
			[global::Android.Runtime.RegisterAttribute("abc_list_selector_holo_light")]
			public const int AbcListSelectorHoloLight = 2130837554;
			
			[global::Android.Runtime.RegisterAttribute("abc_menu_hardkey_panel_mtrl_mult")]
			public const int AbcMenuHardkeyPanelMtrlMult = 2130837555;
			
			[global::Android.Runtime.RegisterAttribute("abc_popup_background_mtrl_mult")]
			public const int AbcPopupBackgroundMtrlMult = 2130837556;
			
			[global::Android.Runtime.RegisterAttribute("abc_ratingbar_indicator_material")]
			public const int AbcRatingbarIndicatorMaterial = 2130837557;
			
			[global::Android.Runtime.RegisterAttribute("abc_ratingbar_material")]
			public const int AbcRatingbarMaterial = 2130837558;
			
			[global::Android.Runtime.RegisterAttribute("abc_ratingbar_small_material")]
			public const int AbcRatingbarSmallMaterial = 2130837559;
			
			[global::Android.Runtime.RegisterAttribute("abc_scrubber_control_off_mtrl_alpha")]
			public const int AbcScrubberControlOffMtrlAlpha = 2130837560;
			
			[global::Android.Runtime.RegisterAttribute("abc_scrubber_control_to_pressed_mtrl_000")]
			public const int AbcScrubberControlToPressedMtrl000 = 2130837561;
			
			[global::Android.Runtime.RegisterAttribute("abc_scrubber_control_to_pressed_mtrl_005")]
			public const int AbcScrubberControlToPressedMtrl005 = 2130837562;
			
			[global::Android.Runtime.RegisterAttribute("abc_scrubber_primary_mtrl_alpha")]
			public const int AbcScrubberPrimaryMtrlAlpha = 2130837563;
			
			[global::Android.Runtime.RegisterAttribute("abc_scrubber_track_mtrl_alpha")]
			public const int AbcScrubberTrackMtrlAlpha = 2130837564;
			
			[global::Android.Runtime.RegisterAttribute("abc_seekbar_thumb_material")]
			public const int AbcSeekbarThumbMaterial = 2130837565;
			
			[global::Android.Runtime.RegisterAttribute("abc_seekbar_tick_mark_material")]
			public const int AbcSeekbarTickMarkMaterial = 2130837566;
			
			[global::Android.Runtime.RegisterAttribute("abc_seekbar_track_material")]
			public const int AbcSeekbarTrackMaterial = 2130837567;
			
			[global::Android.Runtime.RegisterAttribute("abc_spinner_mtrl_am_alpha")]
			public const int AbcSpinnerMtrlAmAlpha = 2130837568;
			
			[global::Android.Runtime.RegisterAttribute("abc_spinner_textfield_background_material")]
			public const int AbcSpinnerTextfieldBackgroundMaterial = 2130837569;
			
			[global::Android.Runtime.RegisterAttribute("abc_switch_thumb_material")]
			public const int AbcSwitchThumbMaterial = 2130837570;
			
			[global::Android.Runtime.RegisterAttribute("abc_switch_track_mtrl_alpha")]
			public const int AbcSwitchTrackMtrlAlpha = 2130837571;
			
			[global::Android.Runtime.RegisterAttribute("abc_tab_indicator_material")]
			public const int AbcTabIndicatorMaterial = 2130837572;
			
			[global::Android.Runtime.RegisterAttribute("abc_tab_indicator_mtrl_alpha")]
			public const int AbcTabIndicatorMtrlAlpha = 2130837573;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_cursor_material")]
			public const int AbcTextCursorMaterial = 2130837574;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_select_handle_left_mtrl_dark")]
			public const int AbcTextSelectHandleLeftMtrlDark = 2130837575;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_select_handle_left_mtrl_light")]
			public const int AbcTextSelectHandleLeftMtrlLight = 2130837576;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_select_handle_middle_mtrl_dark")]
			public const int AbcTextSelectHandleMiddleMtrlDark = 2130837577;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_select_handle_middle_mtrl_light")]
			public const int AbcTextSelectHandleMiddleMtrlLight = 2130837578;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_select_handle_right_mtrl_dark")]
			public const int AbcTextSelectHandleRightMtrlDark = 2130837579;
			
			[global::Android.Runtime.RegisterAttribute("abc_text_select_handle_right_mtrl_light")]
			public const int AbcTextSelectHandleRightMtrlLight = 2130837580;
			
			[global::Android.Runtime.RegisterAttribute("abc_textfield_activated_mtrl_alpha")]
			public const int AbcTextfieldActivatedMtrlAlpha = 2130837581;
			
			[global::Android.Runtime.RegisterAttribute("abc_textfield_default_mtrl_alpha")]
			public const int AbcTextfieldDefaultMtrlAlpha = 2130837582;
			
			[global::Android.Runtime.RegisterAttribute("abc_textfield_search_activated_mtrl_alpha")]
			public const int AbcTextfieldSearchActivatedMtrlAlpha = 2130837583;
			
			[global::Android.Runtime.RegisterAttribute("abc_textfield_search_default_mtrl_alpha")]
			public const int AbcTextfieldSearchDefaultMtrlAlpha = 2130837584;
			
			[global::Android.Runtime.RegisterAttribute("abc_textfield_search_material")]
			public const int AbcTextfieldSearchMaterial = 2130837585;
			
			[global::Android.Runtime.RegisterAttribute("abc_vector_test")]
			public const int AbcVectorTest = 2130837586;
			
			[global::Android.Runtime.RegisterAttribute("avd_hide_password")]
			public const int AvdHidePassword = 2130837587;
			
			[global::Android.Runtime.RegisterAttribute("avd_hide_password_1")]
			public const int AvdHidePassword1 = 2130837612;
			
			[global::Android.Runtime.RegisterAttribute("avd_hide_password_2")]
			public const int AvdHidePassword2 = 2130837613;
			
			[global::Android.Runtime.RegisterAttribute("avd_hide_password_3")]
			public const int AvdHidePassword3 = 2130837614;
			
			[global::Android.Runtime.RegisterAttribute("avd_show_password")]
			public const int AvdShowPassword = 2130837588;
			
			[global::Android.Runtime.RegisterAttribute("avd_show_password_1")]
			public const int AvdShowPassword1 = 2130837615;
			
			[global::Android.Runtime.RegisterAttribute("avd_show_password_2")]
			public const int AvdShowPassword2 = 2130837616;
			
			[global::Android.Runtime.RegisterAttribute("avd_show_password_3")]
			public const int AvdShowPassword3 = 2130837617;
			
			[global::Android.Runtime.RegisterAttribute("black_transp_circ_ripple")]
			public const int BlackTranspCircRipple = 2130837589;
			
			[global::Android.Runtime.RegisterAttribute("bubbleleft")]
			public const int Bubbleleft = 2130837590;
			
			[global::Android.Runtime.RegisterAttribute("bubbleright")]
			public const int Bubbleright = 2130837591;
			
			[global::Android.Runtime.RegisterAttribute("button_style")]
			public const int ButtonStyle = 2130837592;
			
			[global::Android.Runtime.RegisterAttribute("design_bottom_navigation_item_background")]
			public const int DesignBottomNavigationItemBackground = 2130837593;
			
			[global::Android.Runtime.RegisterAttribute("design_fab_background")]
			public const int DesignFabBackground = 2130837594;
			
			[global::Android.Runtime.RegisterAttribute("design_ic_visibility")]
			public const int DesignIcVisibility = 2130837595;
			
			[global::Android.Runtime.RegisterAttribute("design_ic_visibility_off")]
			public const int DesignIcVisibilityOff = 2130837596;
			
			[global::Android.Runtime.RegisterAttribute("design_password_eye")]
			public const int DesignPasswordEye = 2130837597;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_background")]
			public const int DesignSnackbarBackground = 2130837598;
			
			[global::Android.Runtime.RegisterAttribute("navigation_empty_icon")]
			public const int NavigationEmptyIcon = 2130837599;
			
			[global::Android.Runtime.RegisterAttribute("notification_action_background")]
			public const int NotificationActionBackground = 2130837600;
			
			[global::Android.Runtime.RegisterAttribute("notification_bg")]
			public const int NotificationBg = 2130837601;
			
			[global::Android.Runtime.RegisterAttribute("notification_bg_low")]
			public const int NotificationBgLow = 2130837602;
			
			[global::Android.Runtime.RegisterAttribute("notification_bg_low_normal")]
			public const int NotificationBgLowNormal = 2130837603;
			
			[global::Android.Runtime.RegisterAttribute("notification_bg_low_pressed")]
			public const int NotificationBgLowPressed = 2130837604;
			
			[global::Android.Runtime.RegisterAttribute("notification_bg_normal")]
			public const int NotificationBgNormal = 2130837605;
			
			[global::Android.Runtime.RegisterAttribute("notification_bg_normal_pressed")]
			public const int NotificationBgNormalPressed = 2130837606;
			
			[global::Android.Runtime.RegisterAttribute("notification_icon_background")]
			public const int NotificationIconBackground = 2130837607;
			
			[global::Android.Runtime.RegisterAttribute("notification_template_icon_bg")]
			public const int NotificationTemplateIconBg = 2130837610;
			
			[global::Android.Runtime.RegisterAttribute("notification_template_icon_low_bg")]
			public const int NotificationTemplateIconLowBg = 2130837611;
			
			[global::Android.Runtime.RegisterAttribute("notification_tile_bg")]
			public const int NotificationTileBg = 2130837608;
			
			[global::Android.Runtime.RegisterAttribute("notify_panel_notification_icon_bg")]
			public const int NotifyPanelNotificationIconBg = 2130837609;

			internal static global::System.IntPtr java_class_handle;
			private static global::System.IntPtr id_ctor;

			internal static global::System.IntPtr class_ref {
				get { return global::Android.Runtime.JNIEnv.FindClass ("com/prilafen/backgroundcropper/R2$drawable", ref java_class_handle); }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Drawable); }
			}

			internal Drawable (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
			public Drawable () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				if (GetType () != typeof (Drawable)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == global::System.IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}

		[global::Android.Runtime.RegisterAttribute("com/prilafen/backgroundcropper/R2$integer", DoNotGenerateAcw=true)]
		public sealed class Integer : global::Java.Lang.Object {
			
			[global::Android.Runtime.RegisterAttribute("abc_config_activityDefaultDur")]
			public const int AbcConfigActivityDefaultDur = 2131427329;
			
			[global::Android.Runtime.RegisterAttribute("abc_config_activityShortDur")]
			public const int AbcConfigActivityShortDur = 2131427330;
			
			[global::Android.Runtime.RegisterAttribute("app_bar_elevation_anim_duration")]
			public const int AppBarElevationAnimDuration = 2131427331;
			
			[global::Android.Runtime.RegisterAttribute("bottom_sheet_slide_duration")]
			public const int BottomSheetSlideDuration = 2131427332;
			
			[global::Android.Runtime.RegisterAttribute("cancel_button_image_alpha")]
			public const int CancelButtonImageAlpha = 2131427333;
			
			[global::Android.Runtime.RegisterAttribute("design_snackbar_text_max_lines")]
			public const int DesignSnackbarTextMaxLines = 2131427328;
			
			[global::Android.Runtime.RegisterAttribute("hide_password_duration")]
			public const int HidePasswordDuration = 2131427334;
			
			[global::Android.Runtime.RegisterAttribute("show_password_duration")]
			public const int ShowPasswordDuration = 2131427335;
			
			[global::Android.Runtime.RegisterAttribute("status_bar_notification_info_maxnum")]
			public const int StatusBarNotificationInfoMaxnum = 2131427336;

			internal static global::System.IntPtr java_class_handle;
			private static global::System.IntPtr id_ctor;

			internal static global::System.IntPtr class_ref {
				get { return global::Android.Runtime.JNIEnv.FindClass ("com/prilafen/backgroundcropper/R2$integer", ref java_class_handle); }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Integer); }
			}

			internal Integer (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
			public Integer () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				if (GetType () != typeof (Integer)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == global::System.IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}

		[global::Android.Runtime.RegisterAttribute("com/prilafen/backgroundcropper/R2$string", DoNotGenerateAcw=true)]
		public sealed class String : global::Java.Lang.Object {
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_home_description")]
			public const int AbcActionBarHomeDescription = 2131165184;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_home_description_format")]
			public const int AbcActionBarHomeDescriptionFormat = 2131165185;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_home_subtitle_description_format")]
			public const int AbcActionBarHomeSubtitleDescriptionFormat = 2131165186;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_bar_up_description")]
			public const int AbcActionBarUpDescription = 2131165187;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_menu_overflow_description")]
			public const int AbcActionMenuOverflowDescription = 2131165188;
			
			[global::Android.Runtime.RegisterAttribute("abc_action_mode_done")]
			public const int AbcActionModeDone = 2131165189;
			
			[global::Android.Runtime.RegisterAttribute("abc_activity_chooser_view_see_all")]
			public const int AbcActivityChooserViewSeeAll = 2131165190;
			
			[global::Android.Runtime.RegisterAttribute("abc_activitychooserview_choose_application")]
			public const int AbcActivitychooserviewChooseApplication = 2131165191;
			
			[global::Android.Runtime.RegisterAttribute("abc_capital_off")]
			public const int AbcCapitalOff = 2131165192;
			
			[global::Android.Runtime.RegisterAttribute("abc_capital_on")]
			public const int AbcCapitalOn = 2131165193;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_body_1_material")]
			public const int AbcFontFamilyBody1Material = 2131165205;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_body_2_material")]
			public const int AbcFontFamilyBody2Material = 2131165206;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_button_material")]
			public const int AbcFontFamilyButtonMaterial = 2131165207;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_caption_material")]
			public const int AbcFontFamilyCaptionMaterial = 2131165208;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_display_1_material")]
			public const int AbcFontFamilyDisplay1Material = 2131165209;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_display_2_material")]
			public const int AbcFontFamilyDisplay2Material = 2131165210;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_display_3_material")]
			public const int AbcFontFamilyDisplay3Material = 2131165211;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_display_4_material")]
			public const int AbcFontFamilyDisplay4Material = 2131165212;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_headline_material")]
			public const int AbcFontFamilyHeadlineMaterial = 2131165213;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_menu_material")]
			public const int AbcFontFamilyMenuMaterial = 2131165214;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_subhead_material")]
			public const int AbcFontFamilySubheadMaterial = 2131165215;
			
			[global::Android.Runtime.RegisterAttribute("abc_font_family_title_material")]
			public const int AbcFontFamilyTitleMaterial = 2131165216;
			
			[global::Android.Runtime.RegisterAttribute("abc_search_hint")]
			public const int AbcSearchHint = 2131165194;
			
			[global::Android.Runtime.RegisterAttribute("abc_searchview_description_clear")]
			public const int AbcSearchviewDescriptionClear = 2131165195;
			
			[global::Android.Runtime.RegisterAttribute("abc_searchview_description_query")]
			public const int AbcSearchviewDescriptionQuery = 2131165196;
			
			[global::Android.Runtime.RegisterAttribute("abc_searchview_description_search")]
			public const int AbcSearchviewDescriptionSearch = 2131165197;
			
			[global::Android.Runtime.RegisterAttribute("abc_searchview_description_submit")]
			public const int AbcSearchviewDescriptionSubmit = 2131165198;
			
			[global::Android.Runtime.RegisterAttribute("abc_searchview_description_voice")]
			public const int AbcSearchviewDescriptionVoice = 2131165199;
			
			[global::Android.Runtime.RegisterAttribute("abc_shareactionprovider_share_with")]
			public const int AbcShareactionproviderShareWith = 2131165200;
			
			[global::Android.Runtime.RegisterAttribute("abc_shareactionprovider_share_with_application")]
			public const int AbcShareactionproviderShareWithApplication = 2131165201;
			
			[global::Android.Runtime.RegisterAttribute("abc_toolbar_collapse_description")]
			public const int AbcToolbarCollapseDescription = 2131165202;
			
			[global::Android.Runtime.RegisterAttribute("appbar_scrolling_view_behavior")]
			public const int AppbarScrollingViewBehavior = 2131165217;
			
			[global::Android.Runtime.RegisterAttribute("background_cropper_app_name")]
			public const int BackgroundCropperAppName = 2131165218;
			
			[global::Android.Runtime.RegisterAttribute("background_cropper_left_bubble_text")]
			public const int BackgroundCropperLeftBubbleText = 2131165219;
			
			[global::Android.Runtime.RegisterAttribute("background_cropper_right_bubble_text")]
			public const int BackgroundCropperRightBubbleText = 2131165220;
			
			[global::Android.Runtime.RegisterAttribute("background_cropper_set_button")]
			public const int BackgroundCropperSetButton = 2131165221;
			
			[global::Android.Runtime.RegisterAttribute("background_cropper_upload_button")]
			public const int BackgroundCropperUploadButton = 2131165222;
			
			[global::Android.Runtime.RegisterAttribute("bottom_sheet_behavior")]
			public const int BottomSheetBehavior = 2131165223;
			
			[global::Android.Runtime.RegisterAttribute("character_counter_pattern")]
			public const int CharacterCounterPattern = 2131165224;
			
			[global::Android.Runtime.RegisterAttribute("password_toggle_content_description")]
			public const int PasswordToggleContentDescription = 2131165225;
			
			[global::Android.Runtime.RegisterAttribute("path_password_eye")]
			public const int PathPasswordEye = 2131165226;
			
			[global::Android.Runtime.RegisterAttribute("path_password_eye_mask_strike_through")]
			public const int PathPasswordEyeMaskStrikeThrough = 2131165227;
			
			[global::Android.Runtime.RegisterAttribute("path_password_eye_mask_visible")]
			public const int PathPasswordEyeMaskVisible = 2131165228;
			
			[global::Android.Runtime.RegisterAttribute("path_password_strike_through")]
			public const int PathPasswordStrikeThrough = 2131165229;
			
			[global::Android.Runtime.RegisterAttribute("search_menu_title")]
			public const int SearchMenuTitle = 2131165203;
			
			[global::Android.Runtime.RegisterAttribute("status_bar_notification_info_overflow")]
			public const int StatusBarNotificationInfoOverflow = 2131165204;
			
			[global::Android.Runtime.RegisterAttribute("title_activity_test")]
			public const int TitleActivityTest = 2131165230;

			internal static global::System.IntPtr java_class_handle;
			private static global::System.IntPtr id_ctor;

			internal static global::System.IntPtr class_ref {
				get { return global::Android.Runtime.JNIEnv.FindClass ("com/prilafen/backgroundcropper/R2$string", ref java_class_handle); }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (String); }
			}

			internal String (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
			public String () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				if (GetType () != typeof (String)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == global::System.IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

		}
	}
}
#pragma warning restore 1591
