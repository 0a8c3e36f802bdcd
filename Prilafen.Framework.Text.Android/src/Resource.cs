#pragma warning disable 1591

namespace Prilafen.Framework.Text.Android {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public static int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int abc_action_menu_item_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public static int abc_action_menu_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public static int abc_action_mode_bar = 2130903044;
			
			// aapt resource value: 0x7f030005
			public static int abc_action_mode_close_item_material = 2130903045;
			
			// aapt resource value: 0x7f030006
			public static int abc_activity_chooser_view = 2130903046;
			
			// aapt resource value: 0x7f030007
			public static int abc_activity_chooser_view_list_item = 2130903047;
			
			// aapt resource value: 0x7f030008
			public static int abc_alert_dialog_button_bar_material = 2130903048;
			
			// aapt resource value: 0x7f030009
			public static int abc_alert_dialog_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public static int abc_alert_dialog_title_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public static int abc_dialog_title_material = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public static int abc_expanded_menu_layout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public static int abc_list_menu_item_checkbox = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public static int abc_list_menu_item_icon = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public static int abc_list_menu_item_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public static int abc_list_menu_item_radio = 2130903056;
			
			// aapt resource value: 0x7f030011
			public static int abc_popup_menu_header_item_layout = 2130903057;
			
			// aapt resource value: 0x7f030012
			public static int abc_popup_menu_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public static int abc_screen_content_include = 2130903059;
			
			// aapt resource value: 0x7f030014
			public static int abc_screen_simple = 2130903060;
			
			// aapt resource value: 0x7f030015
			public static int abc_screen_simple_overlay_action_mode = 2130903061;
			
			// aapt resource value: 0x7f030016
			public static int abc_screen_toolbar = 2130903062;
			
			// aapt resource value: 0x7f030017
			public static int abc_search_dropdown_item_icons_2line = 2130903063;
			
			// aapt resource value: 0x7f030018
			public static int abc_search_view = 2130903064;
			
			// aapt resource value: 0x7f030019
			public static int abc_select_dialog_material = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public static int crop_image_view = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public static int CropImage = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public static int design_bottom_navigation_item = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public static int design_bottom_sheet_dialog = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public static int design_layout_snackbar = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public static int design_layout_snackbar_include = 2130903071;
			
			// aapt resource value: 0x7f030020
			public static int design_layout_tab_icon = 2130903072;
			
			// aapt resource value: 0x7f030021
			public static int design_layout_tab_text = 2130903073;
			
			// aapt resource value: 0x7f030022
			public static int design_menu_item_action_area = 2130903074;
			
			// aapt resource value: 0x7f030023
			public static int design_navigation_item = 2130903075;
			
			// aapt resource value: 0x7f030024
			public static int design_navigation_item_header = 2130903076;
			
			// aapt resource value: 0x7f030025
			public static int design_navigation_item_separator = 2130903077;
			
			// aapt resource value: 0x7f030026
			public static int design_navigation_item_subheader = 2130903078;
			
			// aapt resource value: 0x7f030027
			public static int design_navigation_menu = 2130903079;
			
			// aapt resource value: 0x7f030028
			public static int design_navigation_menu_item = 2130903080;
			
			// aapt resource value: 0x7f030029
			public static int design_text_input_password_icon = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public static int PrilafenTooltip = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public static int MediaFlipper = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public static int MediaFlipperGif = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public static int MediaFlipperImage = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public static int MediaViewer = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public static int NewAPN = 2130903087;
			
			// aapt resource value: 0x7f030030
			public static int notification_action = 2130903088;
			
			// aapt resource value: 0x7f030031
			public static int notification_action_tombstone = 2130903089;
			
			// aapt resource value: 0x7f030032
			public static int notification_media_action = 2130903090;
			
			// aapt resource value: 0x7f030033
			public static int notification_media_cancel_action = 2130903091;
			
			// aapt resource value: 0x7f030034
			public static int notification_template_big_media = 2130903092;
			
			// aapt resource value: 0x7f030035
			public static int notification_template_big_media_custom = 2130903093;
			
			// aapt resource value: 0x7f030036
			public static int notification_template_big_media_narrow = 2130903094;
			
			// aapt resource value: 0x7f030037
			public static int notification_template_big_media_narrow_custom = 2130903095;
			
			// aapt resource value: 0x7f030038
			public static int notification_template_custom_big = 2130903096;
			
			// aapt resource value: 0x7f030039
			public static int notification_template_icon_group = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public static int notification_template_lines_media = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public static int notification_template_media = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public static int notification_template_media_custom = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public static int notification_template_part_chronometer = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public static int notification_template_part_time = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public static int PluginPageTabs = 2130903103;
			
			// aapt resource value: 0x7f030040
			public static int PluginPageToolbar = 2130903104;
			
			// aapt resource value: 0x7f030041
			public static int preference = 2130903105;
			
			// aapt resource value: 0x7f030042
			public static int preference_category = 2130903106;
			
			// aapt resource value: 0x7f030043
			public static int preference_category_material = 2130903107;
			
			// aapt resource value: 0x7f030044
			public static int preference_dialog_edittext = 2130903108;
			
			// aapt resource value: 0x7f030045
			public static int preference_dropdown = 2130903109;
			
			// aapt resource value: 0x7f030046
			public static int preference_dropdown_material = 2130903110;
			
			// aapt resource value: 0x7f030047
			public static int preference_information = 2130903111;
			
			// aapt resource value: 0x7f030048
			public static int preference_information_material = 2130903112;
			
			// aapt resource value: 0x7f030049
			public static int preference_list_fragment = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public static int preference_material = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public static int preference_recyclerview = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public static int preference_widget_checkbox = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public static int preference_widget_seekbar = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public static int preference_widget_seekbar_material = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public static int preference_widget_switch = 2130903119;
			
			// aapt resource value: 0x7f030050
			public static int preference_widget_switch_compat = 2130903120;
			
			// aapt resource value: 0x7f030051
			public static int select_dialog_item_material = 2130903121;
			
			// aapt resource value: 0x7f030052
			public static int select_dialog_multichoice_material = 2130903122;
			
			// aapt resource value: 0x7f030053
			public static int select_dialog_singlechoice_material = 2130903123;
			
			// aapt resource value: 0x7f030054
			public static int Selections = 2130903124;
			
			// aapt resource value: 0x7f030055
			public static int SelectionsRow = 2130903125;
			
			// aapt resource value: 0x7f030056
			public static int support_simple_spinner_dropdown_item = 2130903126;
			
			// aapt resource value: 0x7f030057
			public static int TextMmsInbox = 2130903127;
			
			// aapt resource value: 0x7f030058
			public static int TextMmsInboxMmsRow = 2130903128;
			
			// aapt resource value: 0x7f030059
			public static int TextSettings = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public static int TextSettingsAPNsRow = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public static int TextSettingsText = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public static int tooltip = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public static int UserProfile = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public static int VibrateCustomDialog = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public static int WarningToastMmsInbox = 2130903135;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f040000
			public static int CropImageMenu = 2131623936;
			
			// aapt resource value: 0x7f040001
			public static int MediaFlipperMenu = 2131623937;
			
			// aapt resource value: 0x7f040002
			public static int MediaViewerMenu = 2131623938;
			
			// aapt resource value: 0x7f040003
			public static int TextMmsInboxActivityMenu = 2131623939;
			
			// aapt resource value: 0x7f040004
			public static int TextSettingsActivityMenu = 2131623940;
			
			// aapt resource value: 0x7f040005
			public static int TextSettingsNewApnActivityMenu = 2131623941;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
	}
}
#pragma warning restore 1591
