#pragma warning disable 1591

namespace Prilafen.Android
{
    public partial class Resource
    {
        
        public partial class String
        {
            
            // aapt resource value: 0x7f09005c
            public const int ApplicationName = 2131296348;
            
            // aapt resource value: 0x7f09005b
            public const int Hello = 2131296347;
            
            // aapt resource value: 0x7f09002c
            public const int abc_action_bar_home_description = 2131296300;
            
            // aapt resource value: 0x7f09002d
            public const int abc_action_bar_up_description = 2131296301;
            
            // aapt resource value: 0x7f09002e
            public const int abc_action_menu_overflow_description = 2131296302;
            
            // aapt resource value: 0x7f09002f
            public const int abc_action_mode_done = 2131296303;
            
            // aapt resource value: 0x7f090030
            public const int abc_activity_chooser_view_see_all = 2131296304;
            
            // aapt resource value: 0x7f090031
            public const int abc_activitychooserview_choose_application = 2131296305;
            
            // aapt resource value: 0x7f090032
            public const int abc_capital_off = 2131296306;
            
            // aapt resource value: 0x7f090033
            public const int abc_capital_on = 2131296307;
            
            // aapt resource value: 0x7f09003e
            public const int abc_font_family_body_1_material = 2131296318;
            
            // aapt resource value: 0x7f09003f
            public const int abc_font_family_body_2_material = 2131296319;
            
            // aapt resource value: 0x7f090040
            public const int abc_font_family_button_material = 2131296320;
            
            // aapt resource value: 0x7f090041
            public const int abc_font_family_caption_material = 2131296321;
            
            // aapt resource value: 0x7f090042
            public const int abc_font_family_display_1_material = 2131296322;
            
            // aapt resource value: 0x7f090043
            public const int abc_font_family_display_2_material = 2131296323;
            
            // aapt resource value: 0x7f090044
            public const int abc_font_family_display_3_material = 2131296324;
            
            // aapt resource value: 0x7f090045
            public const int abc_font_family_display_4_material = 2131296325;
            
            // aapt resource value: 0x7f090046
            public const int abc_font_family_headline_material = 2131296326;
            
            // aapt resource value: 0x7f090047
            public const int abc_font_family_menu_material = 2131296327;
            
            // aapt resource value: 0x7f090048
            public const int abc_font_family_subhead_material = 2131296328;
            
            // aapt resource value: 0x7f090049
            public const int abc_font_family_title_material = 2131296329;
            
            // aapt resource value: 0x7f090034
            public const int abc_search_hint = 2131296308;
            
            // aapt resource value: 0x7f090035
            public const int abc_searchview_description_clear = 2131296309;
            
            // aapt resource value: 0x7f090036
            public const int abc_searchview_description_query = 2131296310;
            
            // aapt resource value: 0x7f090037
            public const int abc_searchview_description_search = 2131296311;
            
            // aapt resource value: 0x7f090038
            public const int abc_searchview_description_submit = 2131296312;
            
            // aapt resource value: 0x7f090039
            public const int abc_searchview_description_voice = 2131296313;
            
            // aapt resource value: 0x7f09003a
            public const int abc_shareactionprovider_share_with = 2131296314;
            
            // aapt resource value: 0x7f09003b
            public const int abc_shareactionprovider_share_with_application = 2131296315;
            
            // aapt resource value: 0x7f09003c
            public const int abc_toolbar_collapse_description = 2131296316;
            
            // aapt resource value: 0x7f090290
            public const int add_service_alpha_channel = 2131296912;
            
            // aapt resource value: 0x7f090291
            public const int add_service_alpha_channel_enabled = 2131296913;
            
            // aapt resource value: 0x7f090294
            public const int add_service_genre_deprecated = 2131296916;
            
            // aapt resource value: 0x7f090293
            public const int add_service_genre_media = 2131296915;
            
            // aapt resource value: 0x7f090292
            public const int add_service_genre_messaging = 2131296914;
            
            // aapt resource value: 0x7f090395
            public const int add_service_no_plugins = 2131297173;
            
            // aapt resource value: 0x7f090297
            public const int add_service_plugin_install_warning_alpha_text = 2131296919;
            
            // aapt resource value: 0x7f090299
            public const int add_service_plugin_install_warning_alpha_unofficial_text = 2131296921;
            
            // aapt resource value: 0x7f090296
            public const int add_service_plugin_install_warning_deprecated_text = 2131296918;
            
            // aapt resource value: 0x7f090295
            public const int add_service_plugin_install_warning_title = 2131296917;
            
            // aapt resource value: 0x7f090298
            public const int add_service_plugin_install_warning_unofficial_text = 2131296920;
            
            // aapt resource value: 0x7f09028f
            public const int add_service_title = 2131296911;
            
            // aapt resource value: 0x7f0902d8
            public const int android_platform_myself = 2131296984;
            
            // aapt resource value: 0x7f090053
            public const int app_name = 2131296339;
            
            // aapt resource value: 0x7f09004a
            public const int appbar_scrolling_view_behavior = 2131296330;
            
            // aapt resource value: 0x7f090374
            public const int attachment_options_audio = 2131297140;
            
            // aapt resource value: 0x7f09036c
            public const int attachment_options_camera = 2131297132;
            
            // aapt resource value: 0x7f09036b
            public const int attachment_options_close = 2131297131;
            
            // aapt resource value: 0x7f090371
            public const int attachment_options_contact = 2131297137;
            
            // aapt resource value: 0x7f090370
            public const int attachment_options_file = 2131297136;
            
            // aapt resource value: 0x7f09036e
            public const int attachment_options_gallery = 2131297134;
            
            // aapt resource value: 0x7f09036f
            public const int attachment_options_gif = 2131297135;
            
            // aapt resource value: 0x7f090372
            public const int attachment_options_location = 2131297138;
            
            // aapt resource value: 0x7f090373
            public const int attachment_options_sticker = 2131297139;
            
            // aapt resource value: 0x7f09036d
            public const int attachment_options_video = 2131297133;
            
            // aapt resource value: 0x7f090390
            public const int auto_updater_download_notification = 2131297168;
            
            // aapt resource value: 0x7f090393
            public const int auto_updater_update_download_failed = 2131297171;
            
            // aapt resource value: 0x7f090392
            public const int auto_updater_update_download_message = 2131297170;
            
            // aapt resource value: 0x7f090394
            public const int auto_updater_update_install_failed = 2131297172;
            
            // aapt resource value: 0x7f090391
            public const int auto_updater_update_mobile = 2131297169;
            
            // aapt resource value: 0x7f09038e
            public const int background_cropper_app_name = 2131297166;
            
            // aapt resource value: 0x7f09032d
            public const int background_cropper_left_bubble_text = 2131297069;
            
            // aapt resource value: 0x7f09032e
            public const int background_cropper_right_bubble_text = 2131297070;
            
            // aapt resource value: 0x7f090330
            public const int background_cropper_set_button = 2131297072;
            
            // aapt resource value: 0x7f09032f
            public const int background_cropper_upload_button = 2131297071;
            
            // aapt resource value: 0x7f090396
            public const int background_dialog_instruction = 2131297174;
            
            // aapt resource value: 0x7f09004b
            public const int bottom_sheet_behavior = 2131296331;
            
            // aapt resource value: 0x7f09004c
            public const int character_counter_pattern = 2131296332;
            
            // aapt resource value: 0x7f090245
            public const int color_dialog_selected = 2131296837;
            
            // aapt resource value: 0x7f0900ba
            public const int common_choose_photo = 2131296442;
            
            // aapt resource value: 0x7f090005
            public const int common_google_play_services_enable_button = 2131296261;
            
            // aapt resource value: 0x7f090006
            public const int common_google_play_services_enable_text = 2131296262;
            
            // aapt resource value: 0x7f090007
            public const int common_google_play_services_enable_title = 2131296263;
            
            // aapt resource value: 0x7f090008
            public const int common_google_play_services_install_button = 2131296264;
            
            // aapt resource value: 0x7f090009
            public const int common_google_play_services_install_text = 2131296265;
            
            // aapt resource value: 0x7f09000a
            public const int common_google_play_services_install_title = 2131296266;
            
            // aapt resource value: 0x7f09000b
            public const int common_google_play_services_notification_ticker = 2131296267;
            
            // aapt resource value: 0x7f090004
            public const int common_google_play_services_unknown_issue = 2131296260;
            
            // aapt resource value: 0x7f09000c
            public const int common_google_play_services_unsupported_text = 2131296268;
            
            // aapt resource value: 0x7f09000d
            public const int common_google_play_services_update_button = 2131296269;
            
            // aapt resource value: 0x7f09000e
            public const int common_google_play_services_update_text = 2131296270;
            
            // aapt resource value: 0x7f09000f
            public const int common_google_play_services_update_title = 2131296271;
            
            // aapt resource value: 0x7f090010
            public const int common_google_play_services_updating_text = 2131296272;
            
            // aapt resource value: 0x7f090011
            public const int common_google_play_services_wear_update_text = 2131296273;
            
            // aapt resource value: 0x7f090012
            public const int common_open_on_phone = 2131296274;
            
            // aapt resource value: 0x7f0900bb
            public const int common_remove_photo = 2131296443;
            
            // aapt resource value: 0x7f090013
            public const int common_signin_button_text = 2131296275;
            
            // aapt resource value: 0x7f090014
            public const int common_signin_button_text_long = 2131296276;
            
            // aapt resource value: 0x7f0900b9
            public const int common_take_photo = 2131296441;
            
            // aapt resource value: 0x7f0900b8
            public const int common_view_photo = 2131296440;
            
            // aapt resource value: 0x7f090224
            public const int conversation_added_to_channel = 2131296804;
            
            // aapt resource value: 0x7f0901fb
            public const int conversation_assemble_bubble_group_selection_title_conjuction = 2131296763;
            
            // aapt resource value: 0x7f090220
            public const int conversation_bot_is_stopped = 2131296800;
            
            // aapt resource value: 0x7f090221
            public const int conversation_bot_is_stopped_no_title = 2131296801;
            
            // aapt resource value: 0x7f0901ff
            public const int conversation_cannot_create_new_message_plural = 2131296767;
            
            // aapt resource value: 0x7f0901fe
            public const int conversation_cannot_create_new_message_singular = 2131296766;
            
            // aapt resource value: 0x7f090201
            public const int conversation_cannot_forward_message_plural = 2131296769;
            
            // aapt resource value: 0x7f090200
            public const int conversation_cannot_forward_singular = 2131296768;
            
            // aapt resource value: 0x7f090223
            public const int conversation_cannot_start_bot = 2131296803;
            
            // aapt resource value: 0x7f09021e
            public const int conversation_change_thumbnail = 2131296798;
            
            // aapt resource value: 0x7f09021d
            public const int conversation_change_thumbnail_influencer = 2131296797;
            
            // aapt resource value: 0x7f09021b
            public const int conversation_change_title = 2131296795;
            
            // aapt resource value: 0x7f090219
            public const int conversation_change_title_influencer = 2131296793;
            
            // aapt resource value: 0x7f09021a
            public const int conversation_change_title_influencer_new_title = 2131296794;
            
            // aapt resource value: 0x7f09021c
            public const int conversation_change_title_new_title = 2131296796;
            
            // aapt resource value: 0x7f09021f
            public const int conversation_change_upgraded_to_extended_party = 2131296799;
            
            // aapt resource value: 0x7f0901ed
            public const int conversation_channel_participant_requests = 2131296749;
            
            // aapt resource value: 0x7f090239
            public const int conversation_contact_name_needed = 2131296825;
            
            // aapt resource value: 0x7f090202
            public const int conversation_delete_message = 2131296770;
            
            // aapt resource value: 0x7f090203
            public const int conversation_delete_message_conversation_error = 2131296771;
            
            // aapt resource value: 0x7f0901fd
            public const int conversation_discard_compose_message = 2131296765;
            
            // aapt resource value: 0x7f0901fc
            public const int conversation_failed_compose_message = 2131296764;
            
            // aapt resource value: 0x7f0901ec
            public const int conversation_frame_offline = 2131296748;
            
            // aapt resource value: 0x7f090321
            public const int conversation_gallery_title = 2131297057;
            
            // aapt resource value: 0x7f090226
            public const int conversation_media_picker_contact_invalid = 2131296806;
            
            // aapt resource value: 0x7f090227
            public const int conversation_media_picker_could_not_access_contact = 2131296807;
            
            // aapt resource value: 0x7f090228
            public const int conversation_media_picker_could_not_copy_media_file = 2131296808;
            
            // aapt resource value: 0x7f090225
            public const int conversation_media_picker_could_not_make_thumbnail_location = 2131296805;
            
            // aapt resource value: 0x7f090229
            public const int conversation_media_picker_fail = 2131296809;
            
            // aapt resource value: 0x7f090237
            public const int conversation_message_hint_prefix = 2131296823;
            
            // aapt resource value: 0x7f090211
            public const int conversation_message_service_conjuction = 2131296785;
            
            // aapt resource value: 0x7f09020e
            public const int conversation_message_status_delivered = 2131296782;
            
            // aapt resource value: 0x7f09020f
            public const int conversation_message_status_read = 2131296783;
            
            // aapt resource value: 0x7f09020c
            public const int conversation_message_status_sending = 2131296780;
            
            // aapt resource value: 0x7f09020d
            public const int conversation_message_status_sent = 2131296781;
            
            // aapt resource value: 0x7f090213
            public const int conversation_message_unknown_contact = 2131296787;
            
            // aapt resource value: 0x7f090212
            public const int conversation_message_unknown_location = 2131296786;
            
            // aapt resource value: 0x7f090210
            public const int conversation_message_video_file = 2131296784;
            
            // aapt resource value: 0x7f090238
            public const int conversation_mutli_select_images_only = 2131296824;
            
            // aapt resource value: 0x7f090204
            public const int conversation_new_message_composition = 2131296772;
            
            // aapt resource value: 0x7f090215
            public const int conversation_participant_added = 2131296789;
            
            // aapt resource value: 0x7f090214
            public const int conversation_participant_added_influencer = 2131296788;
            
            // aapt resource value: 0x7f090218
            public const int conversation_participant_left = 2131296792;
            
            // aapt resource value: 0x7f090217
            public const int conversation_participant_removed = 2131296791;
            
            // aapt resource value: 0x7f090216
            public const int conversation_participant_removed_influencer = 2131296790;
            
            // aapt resource value: 0x7f090205
            public const int conversation_presence_active = 2131296773;
            
            // aapt resource value: 0x7f090207
            public const int conversation_presence_conjunction = 2131296775;
            
            // aapt resource value: 0x7f090206
            public const int conversation_presence_online = 2131296774;
            
            // aapt resource value: 0x7f0901eb
            public const int conversation_row_unsupported_bubble = 2131296747;
            
            // aapt resource value: 0x7f090208
            public const int conversation_save_to_downloads = 2131296776;
            
            // aapt resource value: 0x7f09020a
            public const int conversation_save_to_downloads_failed = 2131296778;
            
            // aapt resource value: 0x7f090209
            public const int conversation_save_to_downloads_success = 2131296777;
            
            // aapt resource value: 0x7f09023a
            public const int conversation_some_files_not_selected = 2131296826;
            
            // aapt resource value: 0x7f090222
            public const int conversation_start_bot = 2131296802;
            
            // aapt resource value: 0x7f09020b
            public const int conversation_unknown_contact = 2131296779;
            
            // aapt resource value: 0x7f090235
            public const int conversations_conversation_muted = 2131296821;
            
            // aapt resource value: 0x7f090236
            public const int conversations_conversation_unmuted = 2131296822;
            
            // aapt resource value: 0x7f09022f
            public const int conversations_delete_leave_parties_message = 2131296815;
            
            // aapt resource value: 0x7f09022e
            public const int conversations_delete_leave_parties_title = 2131296814;
            
            // aapt resource value: 0x7f09022d
            public const int conversations_delete_message_merge_note = 2131296813;
            
            // aapt resource value: 0x7f09022b
            public const int conversations_delete_message_plural = 2131296811;
            
            // aapt resource value: 0x7f09022c
            public const int conversations_delete_message_singular = 2131296812;
            
            // aapt resource value: 0x7f09022a
            public const int conversations_delete_title = 2131296810;
            
            // aapt resource value: 0x7f090234
            public const int conversations_fab_add_new_service = 2131296820;
            
            // aapt resource value: 0x7f0901bb
            public const int conversations_frame_empty_subtitle = 2131296699;
            
            // aapt resource value: 0x7f0901ba
            public const int conversations_frame_empty_title = 2131296698;
            
            // aapt resource value: 0x7f090230
            public const int conversations_merge_another_conversation_needed = 2131296816;
            
            // aapt resource value: 0x7f090231
            public const int conversations_merge_party_selected = 2131296817;
            
            // aapt resource value: 0x7f090232
            public const int conversations_row_empty_conversation = 2131296818;
            
            // aapt resource value: 0x7f0901b9
            public const int conversations_row_yesterday = 2131296697;
            
            // aapt resource value: 0x7f090233
            public const int conversations_service_not_running = 2131296819;
            
            // aapt resource value: 0x7f090382
            public const int convo_custom_background_dialog_browse = 2131297154;
            
            // aapt resource value: 0x7f090386
            public const int convo_custom_background_dialog_cancel_button_label = 2131297158;
            
            // aapt resource value: 0x7f090384
            public const int convo_custom_background_dialog_choose_color = 2131297156;
            
            // aapt resource value: 0x7f090383
            public const int convo_custom_background_dialog_choose_file = 2131297155;
            
            // aapt resource value: 0x7f090398
            public const int convo_custom_background_dialog_default = 2131297176;
            
            // aapt resource value: 0x7f090381
            public const int convo_custom_background_dialog_instruction = 2131297153;
            
            // aapt resource value: 0x7f090387
            public const int convo_custom_background_dialog_left_bubble_text = 2131297159;
            
            // aapt resource value: 0x7f090385
            public const int convo_custom_background_dialog_okay_button_label = 2131297157;
            
            // aapt resource value: 0x7f090388
            public const int convo_custom_background_dialog_right_bubble_text = 2131297160;
            
            // aapt resource value: 0x7f09037b
            public const int convo_custom_bubble_dialog_cancel_button_label = 2131297147;
            
            // aapt resource value: 0x7f090378
            public const int convo_custom_bubble_dialog_chat_bubble_color_title = 2131297144;
            
            // aapt resource value: 0x7f090379
            public const int convo_custom_bubble_dialog_font_color_title = 2131297145;
            
            // aapt resource value: 0x7f09037c
            public const int convo_custom_bubble_dialog_invalid_font_color = 2131297148;
            
            // aapt resource value: 0x7f090376
            public const int convo_custom_bubble_dialog_left_bubble_text = 2131297142;
            
            // aapt resource value: 0x7f09037a
            public const int convo_custom_bubble_dialog_okay_button_label = 2131297146;
            
            // aapt resource value: 0x7f09037d
            public const int convo_custom_bubble_dialog_received_bubble_color = 2131297149;
            
            // aapt resource value: 0x7f090380
            public const int convo_custom_bubble_dialog_received_font_color = 2131297152;
            
            // aapt resource value: 0x7f090397
            public const int convo_custom_bubble_dialog_reset_defaults = 2131297175;
            
            // aapt resource value: 0x7f090377
            public const int convo_custom_bubble_dialog_right_bubble_text = 2131297143;
            
            // aapt resource value: 0x7f09037e
            public const int convo_custom_bubble_dialog_sent_bubble_color = 2131297150;
            
            // aapt resource value: 0x7f09037f
            public const int convo_custom_bubble_dialog_sent_font_color = 2131297151;
            
            // aapt resource value: 0x7f090375
            public const int convo_custom_bubble_dialog_title = 2131297141;
            
            // aapt resource value: 0x7f090140
            public const int crop_image_menu_crop = 2131296576;
            
            // aapt resource value: 0x7f090141
            public const int crop_image_menu_rotate = 2131296577;
            
            // aapt resource value: 0x7f09013f
            public const int crop_image_title = 2131296575;
            
            // aapt resource value: 0x7f09038a
            public const int prilafen_Prilafen = 2131297162;
            
            // aapt resource value: 0x7f0900af
            public const int prilafen_add = 2131296431;
            
            // aapt resource value: 0x7f090095
            public const int prilafen_add_contact = 2131296405;
            
            // aapt resource value: 0x7f090096
            public const int prilafen_add_participant = 2131296406;
            
            // aapt resource value: 0x7f0900a6
            public const int prilafen_app_exceptions_dont_show_again_checkbox = 2131296422;
            
            // aapt resource value: 0x7f0900b1
            public const int prilafen_archive = 2131296433;
            
            // aapt resource value: 0x7f0900ae
            public const int prilafen_available_for_purchase_soon = 2131296430;
            
            // aapt resource value: 0x7f090066
            public const int prilafen_cancel = 2131296358;
            
            // aapt resource value: 0x7f090078
            public const int prilafen_cannot_access_photo = 2131296376;
            
            // aapt resource value: 0x7f090079
            public const int prilafen_cannot_set_photo = 2131296377;
            
            // aapt resource value: 0x7f090067
            public const int prilafen_close = 2131296359;
            
            // aapt resource value: 0x7f09009c
            public const int prilafen_conversation_search_hint = 2131296412;
            
            // aapt resource value: 0x7f090091
            public const int prilafen_copied_location = 2131296401;
            
            // aapt resource value: 0x7f090092
            public const int prilafen_copied_number = 2131296402;
            
            // aapt resource value: 0x7f090090
            public const int prilafen_copied_text = 2131296400;
            
            // aapt resource value: 0x7f090089
            public const int prilafen_copy = 2131296393;
            
            // aapt resource value: 0x7f09008b
            public const int prilafen_copy_coords = 2131296395;
            
            // aapt resource value: 0x7f0900aa
            public const int prilafen_create = 2131296426;
            
            // aapt resource value: 0x7f09006c
            public const int prilafen_default = 2131296364;
            
            // aapt resource value: 0x7f090093
            public const int prilafen_default_location_name = 2131296403;
            
            // aapt resource value: 0x7f09008f
            public const int prilafen_delete = 2131296399;
            
            // aapt resource value: 0x7f09009e
            public const int prilafen_disable_bot = 2131296414;
            
            // aapt resource value: 0x7f090069
            public const int prilafen_done = 2131296361;
            
            // aapt resource value: 0x7f090094
            public const int prilafen_download = 2131296404;
            
            // aapt resource value: 0x7f09009f
            public const int prilafen_enable_bot = 2131296415;
            
            // aapt resource value: 0x7f0900a0
            public const int prilafen_export_convo = 2131296416;
            
            // aapt resource value: 0x7f090088
            public const int prilafen_file_not_exist = 2131296392;
            
            // aapt resource value: 0x7f09006a
            public const int prilafen_finish = 2131296362;
            
            // aapt resource value: 0x7f0900a1
            public const int prilafen_foreground_notification_message = 2131296417;
            
            // aapt resource value: 0x7f09008c
            public const int prilafen_forward = 2131296396;
            
            // aapt resource value: 0x7f09009d
            public const int prilafen_gallery_empty = 2131296413;
            
            // aapt resource value: 0x7f0900a9
            public const int prilafen_high_power_usage_apps_button = 2131296425;
            
            // aapt resource value: 0x7f0900a8
            public const int prilafen_high_power_usage_apps_message = 2131296424;
            
            // aapt resource value: 0x7f0900a7
            public const int prilafen_high_power_usage_apps_title = 2131296423;
            
            // aapt resource value: 0x7f090073
            public const int prilafen_intent_no_application = 2131296371;
            
            // aapt resource value: 0x7f09006f
            public const int prilafen_learn_more = 2131296367;
            
            // aapt resource value: 0x7f090060
            public const int prilafen_menu_attach = 2131296352;
            
            // aapt resource value: 0x7f090065
            public const int prilafen_menu_community_tips = 2131296357;
            
            // aapt resource value: 0x7f090064
            public const int prilafen_menu_help_and_feedback = 2131296356;
            
            // aapt resource value: 0x7f090062
            public const int prilafen_menu_options = 2131296354;
            
            // aapt resource value: 0x7f09005f
            public const int prilafen_menu_settings = 2131296351;
            
            // aapt resource value: 0x7f090063
            public const int prilafen_menu_snooze = 2131296355;
            
            // aapt resource value: 0x7f090061
            public const int prilafen_menu_sync = 2131296353;
            
            // aapt resource value: 0x7f090080
            public const int prilafen_message_audio = 2131296384;
            
            // aapt resource value: 0x7f090081
            public const int prilafen_message_contact = 2131296385;
            
            // aapt resource value: 0x7f090084
            public const int prilafen_message_file = 2131296388;
            
            // aapt resource value: 0x7f09007d
            public const int prilafen_message_image = 2131296381;
            
            // aapt resource value: 0x7f09007f
            public const int prilafen_message_location = 2131296383;
            
            // aapt resource value: 0x7f090087
            public const int prilafen_message_me_prefix = 2131296391;
            
            // aapt resource value: 0x7f090086
            public const int prilafen_message_media = 2131296390;
            
            // aapt resource value: 0x7f090082
            public const int prilafen_message_party_information = 2131296386;
            
            // aapt resource value: 0x7f090083
            public const int prilafen_message_solo_information = 2131296387;
            
            // aapt resource value: 0x7f09007c
            public const int prilafen_message_status_failed = 2131296380;
            
            // aapt resource value: 0x7f090085
            public const int prilafen_message_sticker = 2131296389;
            
            // aapt resource value: 0x7f09007e
            public const int prilafen_message_video = 2131296382;
            
            // aapt resource value: 0x7f090097
            public const int prilafen_mute_notifications = 2131296407;
            
            // aapt resource value: 0x7f090071
            public const int prilafen_no = 2131296369;
            
            // aapt resource value: 0x7f090074
            public const int prilafen_no_internet = 2131296372;
            
            // aapt resource value: 0x7f09006e
            public const int prilafen_ok = 2131296366;
            
            // aapt resource value: 0x7f0900ad
            public const int prilafen_open = 2131296429;
            
            // aapt resource value: 0x7f090075
            public const int prilafen_presence_desktop = 2131296373;
            
            // aapt resource value: 0x7f090076
            public const int prilafen_presence_mobile = 2131296374;
            
            // aapt resource value: 0x7f090077
            public const int prilafen_presence_web = 2131296375;
            
            // aapt resource value: 0x7f0900a4
            public const int prilafen_protected_apps_message = 2131296420;
            
            // aapt resource value: 0x7f0900a5
            public const int prilafen_protected_apps_positive_button = 2131296421;
            
            // aapt resource value: 0x7f0900a3
            public const int prilafen_protected_apps_title = 2131296419;
            
            // aapt resource value: 0x7f09006b
            public const int prilafen_questions = 2131296363;
            
            // aapt resource value: 0x7f09008a
            public const int prilafen_regenerate = 2131296394;
            
            // aapt resource value: 0x7f0900b0
            public const int prilafen_remove = 2131296432;
            
            // aapt resource value: 0x7f0900ab
            public const int prilafen_reply = 2131296427;
            
            // aapt resource value: 0x7f09008e
            public const int prilafen_resend = 2131296398;
            
            // aapt resource value: 0x7f090072
            public const int prilafen_restart = 2131296370;
            
            // aapt resource value: 0x7f090099
            public const int prilafen_ringtone = 2131296409;
            
            // aapt resource value: 0x7f09009a
            public const int prilafen_search = 2131296410;
            
            // aapt resource value: 0x7f09007a
            public const int prilafen_select_ringtone = 2131296378;
            
            // aapt resource value: 0x7f09009b
            public const int prilafen_send = 2131296411;
            
            // aapt resource value: 0x7f09006d
            public const int prilafen_set = 2131296365;
            
            // aapt resource value: 0x7f09008d
            public const int prilafen_share = 2131296397;
            
            // aapt resource value: 0x7f0900a2
            public const int prilafen_smooth_running = 2131296418;
            
            // aapt resource value: 0x7f0900ac
            public const int prilafen_them = 2131296428;
            
            // aapt resource value: 0x7f09005e
            public const int prilafen_unified_service_name = 2131296350;
            
            // aapt resource value: 0x7f09007b
            public const int prilafen_unknown_participant_name = 2131296379;
            
            // aapt resource value: 0x7f090098
            public const int prilafen_unmute_notifications = 2131296408;
            
            // aapt resource value: 0x7f090068
            public const int prilafen_wait = 2131296360;
            
            // aapt resource value: 0x7f090070
            public const int prilafen_yes = 2131296368;
            
            // aapt resource value: 0x7f09005d
            public const int emoji_view_no_recent_emojis = 2131296349;
            
            // aapt resource value: 0x7f090131
            public const int export_convo_bootstrapper_label = 2131296561;
            
            // aapt resource value: 0x7f090003
            public const int gcm_fallback_notification_channel_label = 2131296259;
            
            // aapt resource value: 0x7f09033a
            public const int gifs_button_ok = 2131297082;
            
            // aapt resource value: 0x7f090339
            public const int gifs_data_warning = 2131297081;
            
            // aapt resource value: 0x7f090338
            public const int gifs_dialog_cancel = 2131297080;
            
            // aapt resource value: 0x7f090337
            public const int gifs_dialog_send = 2131297079;
            
            // aapt resource value: 0x7f090336
            public const int gifs_gif_preview = 2131297078;
            
            // aapt resource value: 0x7f09033c
            public const int gifs_no_results_found = 2131297084;
            
            // aapt resource value: 0x7f09033b
            public const int gifs_results_problem = 2131297083;
            
            // aapt resource value: 0x7f090335
            public const int gifs_search_for_gifs = 2131297077;
            
            // aapt resource value: 0x7f09033e
            public const int gifs_trending_text = 2131297086;
            
            // aapt resource value: 0x7f09033d
            public const int gifs_trimming_cache = 2131297085;
            
            // aapt resource value: 0x7f090367
            public const int giphy_plugin_description = 2131297127;
            
            // aapt resource value: 0x7f090365
            public const int giphy_settings_activity_title = 2131297125;
            
            // aapt resource value: 0x7f090366
            public const int giphy_settings_no_settings_required = 2131297126;
            
            // aapt resource value: 0x7f09038d
            public const int google_app_id = 2131297165;
            
            // aapt resource value: 0x7f09030d
            public const int help_and_feedback_community = 2131297037;
            
            // aapt resource value: 0x7f09030e
            public const int help_and_feedback_community_summary = 2131297038;
            
            // aapt resource value: 0x7f09030f
            public const int help_and_feedback_community_tips = 2131297039;
            
            // aapt resource value: 0x7f090310
            public const int help_and_feedback_community_tips_summary = 2131297040;
            
            // aapt resource value: 0x7f09030a
            public const int help_and_feedback_contribute = 2131297034;
            
            // aapt resource value: 0x7f090315
            public const int help_and_feedback_develop = 2131297045;
            
            // aapt resource value: 0x7f09030b
            public const int help_and_feedback_faq = 2131297035;
            
            // aapt resource value: 0x7f09030c
            public const int help_and_feedback_faq_summary = 2131297036;
            
            // aapt resource value: 0x7f090308
            public const int help_and_feedback_header_bug = 2131297032;
            
            // aapt resource value: 0x7f090307
            public const int help_and_feedback_header_help = 2131297031;
            
            // aapt resource value: 0x7f090309
            public const int help_and_feedback_like_us = 2131297033;
            
            // aapt resource value: 0x7f090306
            public const int help_and_feedback_menu_introduction_tutorial = 2131297030;
            
            // aapt resource value: 0x7f090311
            public const int help_and_feedback_post_a_bug_report = 2131297041;
            
            // aapt resource value: 0x7f090312
            public const int help_and_feedback_rate_app = 2131297042;
            
            // aapt resource value: 0x7f090313
            public const int help_and_feedback_rate_app_store_not_found = 2131297043;
            
            // aapt resource value: 0x7f090305
            public const int help_and_feedback_title = 2131297029;
            
            // aapt resource value: 0x7f090314
            public const int help_and_feedback_translate = 2131297044;
            
            // aapt resource value: 0x7f090389
            public const int image_keyboard_error = 2131297161;
            
            // aapt resource value: 0x7f09032a
            public const int inline_keyboard_open_url_message = 2131297066;
            
            // aapt resource value: 0x7f090329
            public const int inline_keyboard_open_url_title = 2131297065;
            
            // aapt resource value: 0x7f09032c
            public const int inline_keyboard_request_phone_message = 2131297068;
            
            // aapt resource value: 0x7f09032b
            public const int inline_keyboard_request_phone_title = 2131297067;
            
            // aapt resource value: 0x7f090241
            public const int intents_cannot_find_file = 2131296833;
            
            // aapt resource value: 0x7f090242
            public const int intents_cannot_find_files = 2131296834;
            
            // aapt resource value: 0x7f09023d
            public const int intents_failed_open_conversation = 2131296829;
            
            // aapt resource value: 0x7f090240
            public const int intents_initialize_failed = 2131296832;
            
            // aapt resource value: 0x7f09023b
            public const int intents_initialize_message = 2131296827;
            
            // aapt resource value: 0x7f09023f
            public const int intents_invalid_phone_number = 2131296831;
            
            // aapt resource value: 0x7f090244
            public const int intents_multi_select_processing_message = 2131296836;
            
            // aapt resource value: 0x7f09023e
            public const int intents_no_running_services = 2131296830;
            
            // aapt resource value: 0x7f09023c
            public const int intents_plugin_update_needed = 2131296828;
            
            // aapt resource value: 0x7f090243
            public const int intents_some_files_not_selected = 2131296835;
            
            // aapt resource value: 0x7f090000
            public const int library_name = 2131296256;
            
            // aapt resource value: 0x7f09013c
            public const int media_copy_location_message = 2131296572;
            
            // aapt resource value: 0x7f09013e
            public const int media_copy_location_negative = 2131296574;
            
            // aapt resource value: 0x7f09013d
            public const int media_copy_location_positive = 2131296573;
            
            // aapt resource value: 0x7f09013b
            public const int media_copy_location_title = 2131296571;
            
            // aapt resource value: 0x7f090322
            public const int media_flipper_title = 2131297058;
            
            // aapt resource value: 0x7f09013a
            public const int media_viewer_menu_share = 2131296570;
            
            // aapt resource value: 0x7f090139
            public const int media_viewer_title = 2131296569;
            
            // aapt resource value: 0x7f0900bd
            public const int merge_failed = 2131296445;
            
            // aapt resource value: 0x7f0900bf
            public const int merge_information_message = 2131296447;
            
            // aapt resource value: 0x7f0900be
            public const int merge_information_title = 2131296446;
            
            // aapt resource value: 0x7f0900c0
            public const int merge_primary = 2131296448;
            
            // aapt resource value: 0x7f0900bc
            public const int merge_title = 2131296444;
            
            // aapt resource value: 0x7f090017
            public const int mr_button_content_description = 2131296279;
            
            // aapt resource value: 0x7f090018
            public const int mr_cast_button_connected = 2131296280;
            
            // aapt resource value: 0x7f090019
            public const int mr_cast_button_connecting = 2131296281;
            
            // aapt resource value: 0x7f09001a
            public const int mr_cast_button_disconnected = 2131296282;
            
            // aapt resource value: 0x7f09001b
            public const int mr_chooser_searching = 2131296283;
            
            // aapt resource value: 0x7f09001c
            public const int mr_chooser_title = 2131296284;
            
            // aapt resource value: 0x7f09001d
            public const int mr_controller_album_art = 2131296285;
            
            // aapt resource value: 0x7f09001e
            public const int mr_controller_casting_screen = 2131296286;
            
            // aapt resource value: 0x7f09001f
            public const int mr_controller_close_description = 2131296287;
            
            // aapt resource value: 0x7f090020
            public const int mr_controller_collapse_group = 2131296288;
            
            // aapt resource value: 0x7f090021
            public const int mr_controller_disconnect = 2131296289;
            
            // aapt resource value: 0x7f090022
            public const int mr_controller_expand_group = 2131296290;
            
            // aapt resource value: 0x7f090023
            public const int mr_controller_no_info_available = 2131296291;
            
            // aapt resource value: 0x7f090024
            public const int mr_controller_no_media_selected = 2131296292;
            
            // aapt resource value: 0x7f090025
            public const int mr_controller_pause = 2131296293;
            
            // aapt resource value: 0x7f090026
            public const int mr_controller_play = 2131296294;
            
            // aapt resource value: 0x7f090027
            public const int mr_controller_stop = 2131296295;
            
            // aapt resource value: 0x7f090028
            public const int mr_controller_stop_casting = 2131296296;
            
            // aapt resource value: 0x7f090029
            public const int mr_controller_volume_slider = 2131296297;
            
            // aapt resource value: 0x7f09002a
            public const int mr_system_route_name = 2131296298;
            
            // aapt resource value: 0x7f09002b
            public const int mr_user_route_category_name = 2131296299;
            
            // aapt resource value: 0x7f090265
            public const int new_channel_description = 2131296869;
            
            // aapt resource value: 0x7f090267
            public const int new_channel_enter_channel_name = 2131296871;
            
            // aapt resource value: 0x7f090264
            public const int new_channel_name = 2131296868;
            
            // aapt resource value: 0x7f090261
            public const int new_channel_no_services = 2131296865;
            
            // aapt resource value: 0x7f090262
            public const int new_channel_no_services_none_registered = 2131296866;
            
            // aapt resource value: 0x7f090266
            public const int new_channel_query_hint = 2131296870;
            
            // aapt resource value: 0x7f090268
            public const int new_channel_service_fragment_no_channels = 2131296872;
            
            // aapt resource value: 0x7f090263
            public const int new_channel_service_not_running = 2131296867;
            
            // aapt resource value: 0x7f090260
            public const int new_channel_title = 2131296864;
            
            // aapt resource value: 0x7f09024e
            public const int new_message_add_contact_failed = 2131296846;
            
            // aapt resource value: 0x7f090250
            public const int new_message_add_participant_confirmation = 2131296848;
            
            // aapt resource value: 0x7f090257
            public const int new_message_bot_cannot_join_parties = 2131296855;
            
            // aapt resource value: 0x7f090251
            public const int new_message_cannot_add_more_participants = 2131296849;
            
            // aapt resource value: 0x7f090256
            public const int new_message_cannot_start_bot = 2131296854;
            
            // aapt resource value: 0x7f09024d
            public const int new_message_conversations_title = 2131296845;
            
            // aapt resource value: 0x7f090254
            public const int new_message_enter_link = 2131296852;
            
            // aapt resource value: 0x7f090255
            public const int new_message_enter_link_description = 2131296853;
            
            // aapt resource value: 0x7f090258
            public const int new_message_error_adding_participant = 2131296856;
            
            // aapt resource value: 0x7f09025b
            public const int new_message_fab_contacts = 2131296859;
            
            // aapt resource value: 0x7f09025c
            public const int new_message_fab_groups = 2131296860;
            
            // aapt resource value: 0x7f090259
            public const int new_message_fab_new_channel = 2131296857;
            
            // aapt resource value: 0x7f09025a
            public const int new_message_fab_shared_link = 2131296858;
            
            // aapt resource value: 0x7f090253
            public const int new_message_invalid_link = 2131296851;
            
            // aapt resource value: 0x7f090247
            public const int new_message_menu_clear_selected_contacts = 2131296839;
            
            // aapt resource value: 0x7f090248
            public const int new_message_menu_open_from_shared_link = 2131296840;
            
            // aapt resource value: 0x7f090249
            public const int new_message_menu_sync_contacts = 2131296841;
            
            // aapt resource value: 0x7f09024a
            public const int new_message_no_services = 2131296842;
            
            // aapt resource value: 0x7f09024b
            public const int new_message_no_services_none_registered = 2131296843;
            
            // aapt resource value: 0x7f09024c
            public const int new_message_no_services_participants = 2131296844;
            
            // aapt resource value: 0x7f090252
            public const int new_message_search_query_hint = 2131296850;
            
            // aapt resource value: 0x7f09025f
            public const int new_message_service_fragment_list_header = 2131296863;
            
            // aapt resource value: 0x7f09025d
            public const int new_message_service_fragment_no_contacts = 2131296861;
            
            // aapt resource value: 0x7f09025e
            public const int new_message_service_fragment_no_conversations = 2131296862;
            
            // aapt resource value: 0x7f09024f
            public const int new_message_service_not_running = 2131296847;
            
            // aapt resource value: 0x7f090246
            public const int new_message_title = 2131296838;
            
            // aapt resource value: 0x7f0901f9
            public const int notification_customize_subtitle = 2131296761;
            
            // aapt resource value: 0x7f0901f8
            public const int notification_customize_title = 2131296760;
            
            // aapt resource value: 0x7f0901f7
            public const int notification_customize_title_verbose = 2131296759;
            
            // aapt resource value: 0x7f0902e9
            public const int onboarding_add_service_message = 2131297001;
            
            // aapt resource value: 0x7f0902e8
            public const int onboarding_add_service_title = 2131297000;
            
            // aapt resource value: 0x7f0902eb
            public const int onboarding_finished_message = 2131297003;
            
            // aapt resource value: 0x7f0902ea
            public const int onboarding_finished_title = 2131297002;
            
            // aapt resource value: 0x7f09012c
            public const int party_options_approval_requests = 2131296556;
            
            // aapt resource value: 0x7f09012a
            public const int party_options_approve_new_members = 2131296554;
            
            // aapt resource value: 0x7f09011b
            public const int party_options_blocked_participants = 2131296539;
            
            // aapt resource value: 0x7f09012e
            public const int party_options_blocked_participants_list_no_one_blocked = 2131296558;
            
            // aapt resource value: 0x7f090130
            public const int party_options_blocked_participants_list_refresh = 2131296560;
            
            // aapt resource value: 0x7f09012f
            public const int party_options_blocked_participants_list_title = 2131296559;
            
            // aapt resource value: 0x7f09010c
            public const int party_options_cannot_add_participant = 2131296524;
            
            // aapt resource value: 0x7f090114
            public const int party_options_cannot_add_participant_max_reached = 2131296532;
            
            // aapt resource value: 0x7f09010f
            public const int party_options_cannot_demote_participant = 2131296527;
            
            // aapt resource value: 0x7f090110
            public const int party_options_cannot_demote_participant_all_members_are_admins_enabled = 2131296528;
            
            // aapt resource value: 0x7f090115
            public const int party_options_cannot_do_photo_operation = 2131296533;
            
            // aapt resource value: 0x7f09010b
            public const int party_options_cannot_leave_party = 2131296523;
            
            // aapt resource value: 0x7f09010e
            public const int party_options_cannot_promote_participant = 2131296526;
            
            // aapt resource value: 0x7f09010d
            public const int party_options_cannot_remove_participant = 2131296525;
            
            // aapt resource value: 0x7f09011c
            public const int party_options_cannot_set_party_link = 2131296540;
            
            // aapt resource value: 0x7f090116
            public const int party_options_cannot_set_party_name = 2131296534;
            
            // aapt resource value: 0x7f09012b
            public const int party_options_cannot_set_value_for_approve_new_members = 2131296555;
            
            // aapt resource value: 0x7f090127
            public const int party_options_description_cannot_set = 2131296551;
            
            // aapt resource value: 0x7f090126
            public const int party_options_description_copied_to_clipboard = 2131296550;
            
            // aapt resource value: 0x7f090125
            public const int party_options_description_default = 2131296549;
            
            // aapt resource value: 0x7f090128
            public const int party_options_description_max_characters_exceeded = 2131296552;
            
            // aapt resource value: 0x7f090129
            public const int party_options_description_min_characters_exceeded = 2131296553;
            
            // aapt resource value: 0x7f09010a
            public const int party_options_leave_party_message = 2131296522;
            
            // aapt resource value: 0x7f090118
            public const int party_options_leave_party_title = 2131296536;
            
            // aapt resource value: 0x7f090123
            public const int party_options_link_copied_to_clipboard = 2131296547;
            
            // aapt resource value: 0x7f090121
            public const int party_options_link_generate = 2131296545;
            
            // aapt resource value: 0x7f090122
            public const int party_options_link_generating = 2131296546;
            
            // aapt resource value: 0x7f09011f
            public const int party_options_link_invalid = 2131296543;
            
            // aapt resource value: 0x7f09011d
            public const int party_options_link_max_characters_exceeded = 2131296541;
            
            // aapt resource value: 0x7f09011e
            public const int party_options_link_min_characters_exceeded = 2131296542;
            
            // aapt resource value: 0x7f090124
            public const int party_options_link_setting_insructions = 2131296548;
            
            // aapt resource value: 0x7f090120
            public const int party_options_link_unavailable = 2131296544;
            
            // aapt resource value: 0x7f090111
            public const int party_options_participant_actions = 2131296529;
            
            // aapt resource value: 0x7f090113
            public const int party_options_participant_actions_demote = 2131296531;
            
            // aapt resource value: 0x7f090112
            public const int party_options_participant_actions_promote = 2131296530;
            
            // aapt resource value: 0x7f090119
            public const int party_options_participant_count = 2131296537;
            
            // aapt resource value: 0x7f09011a
            public const int party_options_participant_none = 2131296538;
            
            // aapt resource value: 0x7f090117
            public const int party_options_party_name_too_long = 2131296535;
            
            // aapt resource value: 0x7f090132
            public const int party_options_settings_bootstrapper_label = 2131296562;
            
            // aapt resource value: 0x7f09012d
            public const int party_options_settings_title = 2131296557;
            
            // aapt resource value: 0x7f090109
            public const int party_options_title = 2131296521;
            
            // aapt resource value: 0x7f090135
            public const int party_participant_requests_accept = 2131296565;
            
            // aapt resource value: 0x7f090137
            public const int party_participant_requests_cannot_accept = 2131296567;
            
            // aapt resource value: 0x7f090138
            public const int party_participant_requests_cannot_ignore = 2131296568;
            
            // aapt resource value: 0x7f090136
            public const int party_participant_requests_ignore = 2131296566;
            
            // aapt resource value: 0x7f090134
            public const int party_participant_requests_no_requests = 2131296564;
            
            // aapt resource value: 0x7f090133
            public const int party_participant_requests_title = 2131296563;
            
            // aapt resource value: 0x7f09004d
            public const int password_toggle_content_description = 2131296333;
            
            // aapt resource value: 0x7f09004e
            public const int path_password_eye = 2131296334;
            
            // aapt resource value: 0x7f09004f
            public const int path_password_eye_mask_strike_through = 2131296335;
            
            // aapt resource value: 0x7f090050
            public const int path_password_eye_mask_visible = 2131296336;
            
            // aapt resource value: 0x7f090051
            public const int path_password_strike_through = 2131296337;
            
            // aapt resource value: 0x7f0900b7
            public const int permissions_rationale_message_button_settings = 2131296439;
            
            // aapt resource value: 0x7f0900b3
            public const int permissions_rationale_message_camera = 2131296435;
            
            // aapt resource value: 0x7f0900b4
            public const int permissions_rationale_message_contacts = 2131296436;
            
            // aapt resource value: 0x7f0900b5
            public const int permissions_rationale_message_location = 2131296437;
            
            // aapt resource value: 0x7f0900b2
            public const int permissions_rationale_message_microphone = 2131296434;
            
            // aapt resource value: 0x7f0900b6
            public const int permissions_rationale_message_telephone = 2131296438;
            
            // aapt resource value: 0x7f090001
            public const int place_autocomplete_clear_button = 2131296257;
            
            // aapt resource value: 0x7f090002
            public const int place_autocomplete_search_hint = 2131296258;
            
            // aapt resource value: 0x7f090323
            public const int plugin_changelog_current = 2131297059;
            
            // aapt resource value: 0x7f090324
            public const int plugin_changelog_future = 2131297060;
            
            // aapt resource value: 0x7f090325
            public const int plugin_changelog_no_plugins_installed = 2131297061;
            
            // aapt resource value: 0x7f09028d
            public const int plugin_updater_onboarding_remove_plugin = 2131296909;
            
            // aapt resource value: 0x7f09028e
            public const int plugin_updater_onboarding_remove_plugins = 2131296910;
            
            // aapt resource value: 0x7f090269
            public const int plugin_updater_remove_plugins_message_plural = 2131296873;
            
            // aapt resource value: 0x7f09026a
            public const int plugin_updater_remove_plugins_message_singular = 2131296874;
            
            // aapt resource value: 0x7f090285
            public const int plugin_updater_subtitle_cant_dl = 2131296901;
            
            // aapt resource value: 0x7f090274
            public const int plugin_updater_subtitle_cant_download = 2131296884;
            
            // aapt resource value: 0x7f090275
            public const int plugin_updater_subtitle_cant_extract = 2131296885;
            
            // aapt resource value: 0x7f09028b
            public const int plugin_updater_subtitle_cant_extract_plugin = 2131296907;
            
            // aapt resource value: 0x7f090284
            public const int plugin_updater_subtitle_cant_fetch = 2131296900;
            
            // aapt resource value: 0x7f090273
            public const int plugin_updater_subtitle_cant_update = 2131296883;
            
            // aapt resource value: 0x7f09027b
            public const int plugin_updater_subtitle_dl_success_plural = 2131296891;
            
            // aapt resource value: 0x7f09027a
            public const int plugin_updater_subtitle_dl_success_singular = 2131296890;
            
            // aapt resource value: 0x7f090276
            public const int plugin_updater_subtitle_enable_internet = 2131296886;
            
            // aapt resource value: 0x7f090286
            public const int plugin_updater_subtitle_enable_internet_try_again = 2131296902;
            
            // aapt resource value: 0x7f09027d
            public const int plugin_updater_subtitle_extract_success_plural = 2131296893;
            
            // aapt resource value: 0x7f09027c
            public const int plugin_updater_subtitle_extract_success_singular = 2131296892;
            
            // aapt resource value: 0x7f09027e
            public const int plugin_updater_subtitle_extracting = 2131296894;
            
            // aapt resource value: 0x7f090283
            public const int plugin_updater_subtitle_fetching = 2131296899;
            
            // aapt resource value: 0x7f09028a
            public const int plugin_updater_subtitle_fetching_percent = 2131296906;
            
            // aapt resource value: 0x7f090289
            public const int plugin_updater_subtitle_fetching_plugin = 2131296905;
            
            // aapt resource value: 0x7f090272
            public const int plugin_updater_subtitle_figuring_out = 2131296882;
            
            // aapt resource value: 0x7f090281
            public const int plugin_updater_subtitle_finished_plural = 2131296897;
            
            // aapt resource value: 0x7f090280
            public const int plugin_updater_subtitle_finished_singular = 2131296896;
            
            // aapt resource value: 0x7f090282
            public const int plugin_updater_subtitle_internet_needed = 2131296898;
            
            // aapt resource value: 0x7f090288
            public const int plugin_updater_subtitle_no_matching_plugin = 2131296904;
            
            // aapt resource value: 0x7f09027f
            public const int plugin_updater_subtitle_replacing = 2131296895;
            
            // aapt resource value: 0x7f090277
            public const int plugin_updater_subtitle_restart = 2131296887;
            
            // aapt resource value: 0x7f09028c
            public const int plugin_updater_subtitle_restart_for_plugin = 2131296908;
            
            // aapt resource value: 0x7f090287
            public const int plugin_updater_subtitle_try_later = 2131296903;
            
            // aapt resource value: 0x7f090279
            public const int plugin_updater_subtitle_updating_progress = 2131296889;
            
            // aapt resource value: 0x7f090278
            public const int plugin_updater_subtitle_updating_start = 2131296888;
            
            // aapt resource value: 0x7f090271
            public const int plugin_updater_title_dl_failed = 2131296881;
            
            // aapt resource value: 0x7f09026f
            public const int plugin_updater_title_dl_plugin = 2131296879;
            
            // aapt resource value: 0x7f090270
            public const int plugin_updater_title_dl_succeed = 2131296880;
            
            // aapt resource value: 0x7f09026e
            public const int plugin_updater_title_finished = 2131296878;
            
            // aapt resource value: 0x7f09026b
            public const int plugin_updater_title_internet_needed = 2131296875;
            
            // aapt resource value: 0x7f09026d
            public const int plugin_updater_title_update_failed = 2131296877;
            
            // aapt resource value: 0x7f09026c
            public const int plugin_updater_title_updating_plugins = 2131296876;
            
            // aapt resource value: 0x7f0901b6
            public const int privacy_list_contact_already_banned = 2131296694;
            
            // aapt resource value: 0x7f0901b7
            public const int privacy_list_no_one_banned = 2131296695;
            
            // aapt resource value: 0x7f0901b8
            public const int privacy_list_refresh = 2131296696;
            
            // aapt resource value: 0x7f0901b5
            public const int privacy_list_title = 2131296693;
            
            // aapt resource value: 0x7f0901ef
            public const int push_to_talk_cannot_access_microphone = 2131296751;
            
            // aapt resource value: 0x7f0901ee
            public const int push_to_talk_slide_to_cancel = 2131296750;
            
            // aapt resource value: 0x7f090328
            public const int quoted_message_audio = 2131297064;
            
            // aapt resource value: 0x7f090327
            public const int quoted_message_video = 2131297063;
            
            // aapt resource value: 0x7f09003d
            public const int search_menu_title = 2131296317;
            
            // aapt resource value: 0x7f0901e0
            public const int service_user_settings_bubble_colors = 2131296736;
            
            // aapt resource value: 0x7f0901e1
            public const int service_user_settings_bubble_colors_summary = 2131296737;
            
            // aapt resource value: 0x7f0901dc
            public const int service_user_settings_disable = 2131296732;
            
            // aapt resource value: 0x7f0901dd
            public const int service_user_settings_disable_summary = 2131296733;
            
            // aapt resource value: 0x7f0901d4
            public const int service_user_settings_general_header = 2131296724;
            
            // aapt resource value: 0x7f0901e5
            public const int service_user_settings_notification_customize_enable_subtitle = 2131296741;
            
            // aapt resource value: 0x7f0901e4
            public const int service_user_settings_notification_customize_enable_title = 2131296740;
            
            // aapt resource value: 0x7f0901da
            public const int service_user_settings_notification_led = 2131296730;
            
            // aapt resource value: 0x7f0901db
            public const int service_user_settings_notification_led_summary = 2131296731;
            
            // aapt resource value: 0x7f0901d3
            public const int service_user_settings_notifications_header = 2131296723;
            
            // aapt resource value: 0x7f0901d2
            public const int service_user_settings_revert = 2131296722;
            
            // aapt resource value: 0x7f0901d1
            public const int service_user_settings_revert_to_defaults = 2131296721;
            
            // aapt resource value: 0x7f0901d9
            public const int service_user_settings_ringtone_summary = 2131296729;
            
            // aapt resource value: 0x7f0901e2
            public const int service_user_settings_service_background = 2131296738;
            
            // aapt resource value: 0x7f0901e3
            public const int service_user_settings_service_background_summary = 2131296739;
            
            // aapt resource value: 0x7f0901de
            public const int service_user_settings_service_color = 2131296734;
            
            // aapt resource value: 0x7f0901df
            public const int service_user_settings_service_color_summary = 2131296735;
            
            // aapt resource value: 0x7f0901d0
            public const int service_user_settings_title = 2131296720;
            
            // aapt resource value: 0x7f0901d5
            public const int service_user_settings_vibrate = 2131296725;
            
            // aapt resource value: 0x7f0901d7
            public const int service_user_settings_vibrate_pattern = 2131296727;
            
            // aapt resource value: 0x7f0901d8
            public const int service_user_settings_vibrate_pattern_summary = 2131296728;
            
            // aapt resource value: 0x7f0901d6
            public const int service_user_settings_vibrate_summary = 2131296726;
            
            // aapt resource value: 0x7f090177
            public const int settings_FFS = 2131296631;
            
            // aapt resource value: 0x7f090178
            public const int settings_FFS_summary = 2131296632;
            
            // aapt resource value: 0x7f09016e
            public const int settings_about = 2131296622;
            
            // aapt resource value: 0x7f090183
            public const int settings_absolute_stamp = 2131296643;
            
            // aapt resource value: 0x7f090184
            public const int settings_absolute_stamp_summary = 2131296644;
            
            // aapt resource value: 0x7f090151
            public const int settings_advanced = 2131296593;
            
            // aapt resource value: 0x7f090152
            public const int settings_advanced_enabled = 2131296594;
            
            // aapt resource value: 0x7f090185
            public const int settings_auto_download = 2131296645;
            
            // aapt resource value: 0x7f090186
            public const int settings_auto_download_summary = 2131296646;
            
            // aapt resource value: 0x7f090189
            public const int settings_auto_keyboard = 2131296649;
            
            // aapt resource value: 0x7f09018a
            public const int settings_auto_keyboard_summary = 2131296650;
            
            // aapt resource value: 0x7f0901b1
            public const int settings_background = 2131296689;
            
            // aapt resource value: 0x7f0901b2
            public const int settings_background_summary = 2131296690;
            
            // aapt resource value: 0x7f0900dd
            public const int settings_backup_connecting = 2131296477;
            
            // aapt resource value: 0x7f0900d0
            public const int settings_backup_create_backup_drive_summary = 2131296464;
            
            // aapt resource value: 0x7f0900cf
            public const int settings_backup_create_backup_local_summary = 2131296463;
            
            // aapt resource value: 0x7f0900ce
            public const int settings_backup_create_backup_title = 2131296462;
            
            // aapt resource value: 0x7f0900da
            public const int settings_backup_drive_no_account = 2131296474;
            
            // aapt resource value: 0x7f0900d9
            public const int settings_backup_drive_summary = 2131296473;
            
            // aapt resource value: 0x7f0900d8
            public const int settings_backup_drive_title = 2131296472;
            
            // aapt resource value: 0x7f0900c2
            public const int settings_backup_manual_backup = 2131296450;
            
            // aapt resource value: 0x7f0900c3
            public const int settings_backup_manual_location = 2131296451;
            
            // aapt resource value: 0x7f0900c1
            public const int settings_backup_manual_media = 2131296449;
            
            // aapt resource value: 0x7f090164
            public const int settings_backup_restore = 2131296612;
            
            // aapt resource value: 0x7f0900d3
            public const int settings_backup_restore_backup_drive_summary = 2131296467;
            
            // aapt resource value: 0x7f0900d2
            public const int settings_backup_restore_backup_local_summary = 2131296466;
            
            // aapt resource value: 0x7f0900f7
            public const int settings_backup_restore_backup_subtitle_backup_database_and_settings = 2131296503;
            
            // aapt resource value: 0x7f0900f9
            public const int settings_backup_restore_backup_subtitle_backup_gallery = 2131296505;
            
            // aapt resource value: 0x7f0900f8
            public const int settings_backup_restore_backup_subtitle_backup_media = 2131296504;
            
            // aapt resource value: 0x7f0900e9
            public const int settings_backup_restore_backup_subtitle_failed = 2131296489;
            
            // aapt resource value: 0x7f0900eb
            public const int settings_backup_restore_backup_subtitle_finished = 2131296491;
            
            // aapt resource value: 0x7f0900d1
            public const int settings_backup_restore_backup_title = 2131296465;
            
            // aapt resource value: 0x7f0900e7
            public const int settings_backup_restore_backup_title_backing_up = 2131296487;
            
            // aapt resource value: 0x7f0900e8
            public const int settings_backup_restore_backup_title_failed = 2131296488;
            
            // aapt resource value: 0x7f0900ea
            public const int settings_backup_restore_backup_title_finished = 2131296490;
            
            // aapt resource value: 0x7f0900e0
            public const int settings_backup_restore_coming_soon = 2131296480;
            
            // aapt resource value: 0x7f090104
            public const int settings_backup_restore_connection_error = 2131296516;
            
            // aapt resource value: 0x7f0900dc
            public const int settings_backup_restore_defaults_summary = 2131296476;
            
            // aapt resource value: 0x7f0900db
            public const int settings_backup_restore_defaults_title = 2131296475;
            
            // aapt resource value: 0x7f0900fa
            public const int settings_backup_restore_downloading = 2131296506;
            
            // aapt resource value: 0x7f0900fb
            public const int settings_backup_restore_downloading_from_drive = 2131296507;
            
            // aapt resource value: 0x7f0900fe
            public const int settings_backup_restore_drive_access_failed = 2131296510;
            
            // aapt resource value: 0x7f0900ff
            public const int settings_backup_restore_drive_sign_in_failed = 2131296511;
            
            // aapt resource value: 0x7f090100
            public const int settings_backup_restore_drive_unknown_error = 2131296512;
            
            // aapt resource value: 0x7f0900e1
            public const int settings_backup_restore_empty = 2131296481;
            
            // aapt resource value: 0x7f0900e4
            public const int settings_backup_restore_media_help = 2131296484;
            
            // aapt resource value: 0x7f0900de
            public const int settings_backup_restore_name = 2131296478;
            
            // aapt resource value: 0x7f090101
            public const int settings_backup_restore_query_drive_access_failed = 2131296513;
            
            // aapt resource value: 0x7f090105
            public const int settings_backup_restore_query_drive_no_google_play_services = 2131296517;
            
            // aapt resource value: 0x7f090102
            public const int settings_backup_restore_query_drive_sign_in_failed = 2131296514;
            
            // aapt resource value: 0x7f090103
            public const int settings_backup_restore_query_drive_unknown_error = 2131296515;
            
            // aapt resource value: 0x7f090106
            public const int settings_backup_restore_refresh = 2131296518;
            
            // aapt resource value: 0x7f090107
            public const int settings_backup_restore_refresh_description = 2131296519;
            
            // aapt resource value: 0x7f090108
            public const int settings_backup_restore_refresh_link = 2131296520;
            
            // aapt resource value: 0x7f0900df
            public const int settings_backup_restore_restore = 2131296479;
            
            // aapt resource value: 0x7f0900e5
            public const int settings_backup_restore_restore_default_message = 2131296485;
            
            // aapt resource value: 0x7f0900e6
            public const int settings_backup_restore_restore_default_title = 2131296486;
            
            // aapt resource value: 0x7f0900f5
            public const int settings_backup_restore_restore_subtitle_deleting_current_database_and_settings = 2131296501;
            
            // aapt resource value: 0x7f0900f4
            public const int settings_backup_restore_restore_subtitle_extracting = 2131296500;
            
            // aapt resource value: 0x7f0900ef
            public const int settings_backup_restore_restore_subtitle_failed = 2131296495;
            
            // aapt resource value: 0x7f0900f3
            public const int settings_backup_restore_restore_subtitle_house_keeping = 2131296499;
            
            // aapt resource value: 0x7f0900f6
            public const int settings_backup_restore_restore_subtitle_inserting_extracted_database_and_settings = 2131296502;
            
            // aapt resource value: 0x7f0900f0
            public const int settings_backup_restore_restore_subtitle_restoring_plural = 2131296496;
            
            // aapt resource value: 0x7f0900f1
            public const int settings_backup_restore_restore_subtitle_restoring_singular = 2131296497;
            
            // aapt resource value: 0x7f0900f2
            public const int settings_backup_restore_restore_title_extra = 2131296498;
            
            // aapt resource value: 0x7f0900ee
            public const int settings_backup_restore_restore_title_failed = 2131296494;
            
            // aapt resource value: 0x7f0900ed
            public const int settings_backup_restore_restore_title_finished = 2131296493;
            
            // aapt resource value: 0x7f0900ec
            public const int settings_backup_restore_restore_title_restoring = 2131296492;
            
            // aapt resource value: 0x7f0900e3
            public const int settings_backup_restore_storage_device = 2131296483;
            
            // aapt resource value: 0x7f0900e2
            public const int settings_backup_restore_storage_google = 2131296482;
            
            // aapt resource value: 0x7f0900d7
            public const int settings_backup_restore_summary = 2131296471;
            
            // aapt resource value: 0x7f0900d6
            public const int settings_backup_restore_title = 2131296470;
            
            // aapt resource value: 0x7f0900fc
            public const int settings_backup_restore_uploading = 2131296508;
            
            // aapt resource value: 0x7f0900fd
            public const int settings_backup_restore_uploading_to_drive = 2131296509;
            
            // aapt resource value: 0x7f0900d5
            public const int settings_backup_scheduled_backup_summary = 2131296469;
            
            // aapt resource value: 0x7f0900d4
            public const int settings_backup_scheduled_backup_title = 2131296468;
            
            // aapt resource value: 0x7f0901af
            public const int settings_bubble_colors = 2131296687;
            
            // aapt resource value: 0x7f0901b0
            public const int settings_bubble_colors_summary = 2131296688;
            
            // aapt resource value: 0x7f0900cb
            public const int settings_change_drive_account = 2131296459;
            
            // aapt resource value: 0x7f090155
            public const int settings_conversations_title = 2131296597;
            
            // aapt resource value: 0x7f0900cd
            public const int settings_danger_zone_header = 2131296461;
            
            // aapt resource value: 0x7f0901b3
            public const int settings_dark_mode = 2131296691;
            
            // aapt resource value: 0x7f0901b4
            public const int settings_dark_mode_summary = 2131296692;
            
            // aapt resource value: 0x7f090175
            public const int settings_disable_color = 2131296629;
            
            // aapt resource value: 0x7f090176
            public const int settings_disable_color_summary = 2131296630;
            
            // aapt resource value: 0x7f09018d
            public const int settings_disable_no_medias = 2131296653;
            
            // aapt resource value: 0x7f09018f
            public const int settings_disable_no_medias_message = 2131296655;
            
            // aapt resource value: 0x7f09018e
            public const int settings_disable_no_medias_summary = 2131296654;
            
            // aapt resource value: 0x7f090173
            public const int settings_disable_service = 2131296627;
            
            // aapt resource value: 0x7f090174
            public const int settings_disable_service_summary = 2131296628;
            
            // aapt resource value: 0x7f0900cc
            public const int settings_drive_header = 2131296460;
            
            // aapt resource value: 0x7f090179
            public const int settings_emoji_keyboard = 2131296633;
            
            // aapt resource value: 0x7f09017a
            public const int settings_emoji_keyboard_summary = 2131296634;
            
            // aapt resource value: 0x7f0901ae
            public const int settings_expired_plural = 2131296686;
            
            // aapt resource value: 0x7f0901ad
            public const int settings_expired_singular = 2131296685;
            
            // aapt resource value: 0x7f09018b
            public const int settings_foregound = 2131296651;
            
            // aapt resource value: 0x7f09018c
            public const int settings_foreground_summary = 2131296652;
            
            // aapt resource value: 0x7f090156
            public const int settings_general_title = 2131296598;
            
            // aapt resource value: 0x7f0900c5
            public const int settings_google_drive = 2131296453;
            
            // aapt resource value: 0x7f0900ca
            public const int settings_google_drive_account = 2131296458;
            
            // aapt resource value: 0x7f0900c7
            public const int settings_google_drive_backup = 2131296455;
            
            // aapt resource value: 0x7f0900c9
            public const int settings_google_drive_restore = 2131296457;
            
            // aapt resource value: 0x7f09038b
            public const int settings_information_about_copyright = 2131297163;
            
            // aapt resource value: 0x7f09038c
            public const int settings_information_about_website = 2131297164;
            
            // aapt resource value: 0x7f090157
            public const int settings_information_title = 2131296599;
            
            // aapt resource value: 0x7f09016d
            public const int settings_legal = 2131296621;
            
            // aapt resource value: 0x7f0900c4
            public const int settings_local_storage = 2131296452;
            
            // aapt resource value: 0x7f0900c6
            public const int settings_local_storage_backup = 2131296454;
            
            // aapt resource value: 0x7f0900c8
            public const int settings_local_storage_restore = 2131296456;
            
            // aapt resource value: 0x7f09017d
            public const int settings_locale = 2131296637;
            
            // aapt resource value: 0x7f09017e
            public const int settings_locale_summary = 2131296638;
            
            // aapt resource value: 0x7f090167
            public const int settings_log_not_enabled = 2131296615;
            
            // aapt resource value: 0x7f090165
            public const int settings_log_save = 2131296613;
            
            // aapt resource value: 0x7f090168
            public const int settings_log_save_success = 2131296616;
            
            // aapt resource value: 0x7f090166
            public const int settings_log_save_summary = 2131296614;
            
            // aapt resource value: 0x7f090169
            public const int settings_log_send_log_intent = 2131296617;
            
            // aapt resource value: 0x7f09016b
            public const int settings_log_send_message = 2131296619;
            
            // aapt resource value: 0x7f09016a
            public const int settings_log_send_title = 2131296618;
            
            // aapt resource value: 0x7f09017b
            public const int settings_logging = 2131296635;
            
            // aapt resource value: 0x7f09017c
            public const int settings_logging_summary = 2131296636;
            
            // aapt resource value: 0x7f090187
            public const int settings_low_reception_backoff = 2131296647;
            
            // aapt resource value: 0x7f090188
            public const int settings_low_reception_backoff_summary = 2131296648;
            
            // aapt resource value: 0x7f0901ac
            public const int settings_manual_settings_needed_plural = 2131296684;
            
            // aapt resource value: 0x7f0901ab
            public const int settings_manual_settings_needed_singular = 2131296683;
            
            // aapt resource value: 0x7f09015d
            public const int settings_notification_in_app_alerts = 2131296605;
            
            // aapt resource value: 0x7f09015e
            public const int settings_notification_in_app_alerts_summary = 2131296606;
            
            // aapt resource value: 0x7f09016f
            public const int settings_notification_led = 2131296623;
            
            // aapt resource value: 0x7f090170
            public const int settings_notification_led_summary = 2131296624;
            
            // aapt resource value: 0x7f09015b
            public const int settings_notification_wake_screen = 2131296603;
            
            // aapt resource value: 0x7f09015c
            public const int settings_notification_wake_screen_summary = 2131296604;
            
            // aapt resource value: 0x7f090153
            public const int settings_notifications_title = 2131296595;
            
            // aapt resource value: 0x7f090150
            public const int settings_plugin_check_for_updates = 2131296592;
            
            // aapt resource value: 0x7f090181
            public const int settings_portrait = 2131296641;
            
            // aapt resource value: 0x7f090182
            public const int settings_portrait_summary = 2131296642;
            
            // aapt resource value: 0x7f09017f
            public const int settings_public_db = 2131296639;
            
            // aapt resource value: 0x7f090180
            public const int settings_public_db_summary = 2131296640;
            
            // aapt resource value: 0x7f090171
            public const int settings_repeat_notifications = 2131296625;
            
            // aapt resource value: 0x7f090172
            public const int settings_repeat_notifications_summary = 2131296626;
            
            // aapt resource value: 0x7f090191
            public const int settings_restart_message = 2131296657;
            
            // aapt resource value: 0x7f090190
            public const int settings_restart_title = 2131296656;
            
            // aapt resource value: 0x7f090163
            public const int settings_ringtone_silent = 2131296611;
            
            // aapt resource value: 0x7f090162
            public const int settings_ringtone_summary = 2131296610;
            
            // aapt resource value: 0x7f0901a8
            public const int settings_save_to_public_storage_message = 2131296680;
            
            // aapt resource value: 0x7f0901a7
            public const int settings_save_to_public_storage_title = 2131296679;
            
            // aapt resource value: 0x7f0901a3
            public const int settings_service_actions_changelog = 2131296675;
            
            // aapt resource value: 0x7f0901a0
            public const int settings_service_actions_pause = 2131296672;
            
            // aapt resource value: 0x7f0901a2
            public const int settings_service_actions_personalize = 2131296674;
            
            // aapt resource value: 0x7f09019e
            public const int settings_service_actions_remove = 2131296670;
            
            // aapt resource value: 0x7f0901a1
            public const int settings_service_actions_start = 2131296673;
            
            // aapt resource value: 0x7f09019f
            public const int settings_service_actions_stop = 2131296671;
            
            // aapt resource value: 0x7f09019c
            public const int settings_service_actions_title = 2131296668;
            
            // aapt resource value: 0x7f09019d
            public const int settings_service_actions_uninstall = 2131296669;
            
            // aapt resource value: 0x7f09019a
            public const int settings_service_add_service = 2131296666;
            
            // aapt resource value: 0x7f090193
            public const int settings_service_auth_failed = 2131296659;
            
            // aapt resource value: 0x7f090192
            public const int settings_service_connection_failed = 2131296658;
            
            // aapt resource value: 0x7f090195
            public const int settings_service_deauth_failed = 2131296661;
            
            // aapt resource value: 0x7f090194
            public const int settings_service_disconnection_failed = 2131296660;
            
            // aapt resource value: 0x7f090196
            public const int settings_service_expired = 2131296662;
            
            // aapt resource value: 0x7f0901a6
            public const int settings_service_fab_community_help = 2131296678;
            
            // aapt resource value: 0x7f0901a5
            public const int settings_service_fab_faq = 2131296677;
            
            // aapt resource value: 0x7f0901a4
            public const int settings_service_fab_plugin_update = 2131296676;
            
            // aapt resource value: 0x7f090197
            public const int settings_service_needs_settings = 2131296663;
            
            // aapt resource value: 0x7f09019b
            public const int settings_service_paused = 2131296667;
            
            // aapt resource value: 0x7f090199
            public const int settings_service_running = 2131296665;
            
            // aapt resource value: 0x7f090198
            public const int settings_service_starting = 2131296664;
            
            // aapt resource value: 0x7f090158
            public const int settings_service_summary = 2131296600;
            
            // aapt resource value: 0x7f090154
            public const int settings_services_title = 2131296596;
            
            // aapt resource value: 0x7f09015f
            public const int settings_snooze_notifications = 2131296607;
            
            // aapt resource value: 0x7f09014f
            public const int settings_title = 2131296591;
            
            // aapt resource value: 0x7f0901a9
            public const int settings_uninstall_plugin_message = 2131296681;
            
            // aapt resource value: 0x7f0901aa
            public const int settings_uninstall_plugin_title = 2131296682;
            
            // aapt resource value: 0x7f090159
            public const int settings_vibrate = 2131296601;
            
            // aapt resource value: 0x7f090160
            public const int settings_vibrate_pattern = 2131296608;
            
            // aapt resource value: 0x7f090161
            public const int settings_vibrate_pattern_summary = 2131296609;
            
            // aapt resource value: 0x7f09015a
            public const int settings_vibrate_summary = 2131296602;
            
            // aapt resource value: 0x7f09016c
            public const int settings_whats_new = 2131296620;
            
            // aapt resource value: 0x7f0902de
            public const int snooze_options_eight_hours = 2131296990;
            
            // aapt resource value: 0x7f0902dd
            public const int snooze_options_four_hours = 2131296989;
            
            // aapt resource value: 0x7f0902d9
            public const int snooze_options_none = 2131296985;
            
            // aapt resource value: 0x7f0902da
            public const int snooze_options_one_hour = 2131296986;
            
            // aapt resource value: 0x7f0902e0
            public const int snooze_options_seventy_two_hours = 2131296992;
            
            // aapt resource value: 0x7f0902dc
            public const int snooze_options_three_hours = 2131296988;
            
            // aapt resource value: 0x7f0902df
            public const int snooze_options_twenty_four_hours = 2131296991;
            
            // aapt resource value: 0x7f0902db
            public const int snooze_options_two_hours = 2131296987;
            
            // aapt resource value: 0x7f090149
            public const int solo_options_bubble_hi = 2131296585;
            
            // aapt resource value: 0x7f090148
            public const int solo_options_bubble_hola = 2131296584;
            
            // aapt resource value: 0x7f090147
            public const int solo_options_preference_background = 2131296583;
            
            // aapt resource value: 0x7f090146
            public const int solo_options_preference_bubble_colors = 2131296582;
            
            // aapt resource value: 0x7f090145
            public const int solo_options_preference_notification_led = 2131296581;
            
            // aapt resource value: 0x7f090143
            public const int solo_options_preference_ringtone = 2131296579;
            
            // aapt resource value: 0x7f090144
            public const int solo_options_preference_vibrate_pattern = 2131296580;
            
            // aapt resource value: 0x7f090142
            public const int solo_options_title = 2131296578;
            
            // aapt resource value: 0x7f0901fa
            public const int statics_channel_alerts = 2131296762;
            
            // aapt resource value: 0x7f0901f6
            public const int statics_channel_global = 2131296758;
            
            // aapt resource value: 0x7f0901f0
            public const int statics_dead_plugin_notification = 2131296752;
            
            // aapt resource value: 0x7f0901f3
            public const int statics_message_notification_unread_message = 2131296755;
            
            // aapt resource value: 0x7f0901f2
            public const int statics_message_notification_unread_messages = 2131296754;
            
            // aapt resource value: 0x7f0901f1
            public const int statics_message_notification_unread_messages_chats = 2131296753;
            
            // aapt resource value: 0x7f0901f5
            public const int statics_raise_notification_reply_conjuction = 2131296757;
            
            // aapt resource value: 0x7f0901f4
            public const int statics_raise_notification_reply_prefix = 2131296756;
            
            // aapt resource value: 0x7f090052
            public const int status_bar_notification_info_overflow = 2131296338;
            
            // aapt resource value: 0x7f090345
            public const int stickers_add_sticker_pack = 2131297093;
            
            // aapt resource value: 0x7f090341
            public const int stickers_add_stickers = 2131297089;
            
            // aapt resource value: 0x7f090361
            public const int stickers_archived_no_sticker_packs = 2131297121;
            
            // aapt resource value: 0x7f09035c
            public const int stickers_archived_sticker_pack_error = 2131297116;
            
            // aapt resource value: 0x7f09035b
            public const int stickers_archived_sticker_pack_success = 2131297115;
            
            // aapt resource value: 0x7f090343
            public const int stickers_archived_stickers = 2131297091;
            
            // aapt resource value: 0x7f09035a
            public const int stickers_archiving_sticker_pack = 2131297114;
            
            // aapt resource value: 0x7f090362
            public const int stickers_available_no_sticker_packs = 2131297122;
            
            // aapt resource value: 0x7f09034a
            public const int stickers_button_ok = 2131297098;
            
            // aapt resource value: 0x7f090344
            public const int stickers_copy_link = 2131297092;
            
            // aapt resource value: 0x7f09034b
            public const int stickers_data_warning = 2131297099;
            
            // aapt resource value: 0x7f090350
            public const int stickers_dialog_cancel = 2131297104;
            
            // aapt resource value: 0x7f09034f
            public const int stickers_dialog_send = 2131297103;
            
            // aapt resource value: 0x7f090356
            public const int stickers_installed_sticker_pack_error = 2131297110;
            
            // aapt resource value: 0x7f090355
            public const int stickers_installed_sticker_pack_success = 2131297109;
            
            // aapt resource value: 0x7f090354
            public const int stickers_installing_sticker_pack = 2131297108;
            
            // aapt resource value: 0x7f090349
            public const int stickers_loading_stickers = 2131297097;
            
            // aapt resource value: 0x7f09034d
            public const int stickers_no_results_found = 2131297101;
            
            // aapt resource value: 0x7f09034c
            public const int stickers_results_problem = 2131297100;
            
            // aapt resource value: 0x7f090340
            public const int stickers_search_for_stickers = 2131297088;
            
            // aapt resource value: 0x7f090346
            public const int stickers_sticker_pack_installed = 2131297094;
            
            // aapt resource value: 0x7f09034e
            public const int stickers_sticker_preview = 2131297102;
            
            // aapt resource value: 0x7f09033f
            public const int stickers_stickers = 2131297087;
            
            // aapt resource value: 0x7f090348
            public const int stickers_stickers_count = 2131297096;
            
            // aapt resource value: 0x7f090352
            public const int stickers_tap_instructions = 2131297106;
            
            // aapt resource value: 0x7f090363
            public const int stickers_trending_no_sticker_packs = 2131297123;
            
            // aapt resource value: 0x7f090342
            public const int stickers_trending_stickers = 2131297090;
            
            // aapt resource value: 0x7f090360
            public const int stickers_trending_text = 2131297120;
            
            // aapt resource value: 0x7f090351
            public const int stickers_trimming_cache = 2131297105;
            
            // aapt resource value: 0x7f090347
            public const int stickers_unarchive_sticker_pack = 2131297095;
            
            // aapt resource value: 0x7f09035f
            public const int stickers_unarchived_sticker_pack_error = 2131297119;
            
            // aapt resource value: 0x7f09035e
            public const int stickers_unarchived_sticker_pack_success = 2131297118;
            
            // aapt resource value: 0x7f09035d
            public const int stickers_unarchiving_sticker_pack = 2131297117;
            
            // aapt resource value: 0x7f090359
            public const int stickers_uninstalled_sticker_pack_error = 2131297113;
            
            // aapt resource value: 0x7f090358
            public const int stickers_uninstalled_sticker_pack_success = 2131297112;
            
            // aapt resource value: 0x7f090357
            public const int stickers_uninstalling_sticker_pack = 2131297111;
            
            // aapt resource value: 0x7f090353
            public const int stickers_user_instructions = 2131297107;
            
            // aapt resource value: 0x7f090364
            public const int stickers_user_no_sticker_packs = 2131297124;
            
            // aapt resource value: 0x7f09036a
            public const int tenor_plugin_description = 2131297130;
            
            // aapt resource value: 0x7f090368
            public const int tenor_settings_activity_title = 2131297128;
            
            // aapt resource value: 0x7f090369
            public const int tenor_settings_no_settings_required = 2131297129;
            
            // aapt resource value: 0x7f0902a6
            public const int text_mms_inbox_cant_download = 2131296934;
            
            // aapt resource value: 0x7f0902a5
            public const int text_mms_inbox_cant_download_roaming = 2131296933;
            
            // aapt resource value: 0x7f09029c
            public const int text_mms_inbox_delete_all_failed = 2131296924;
            
            // aapt resource value: 0x7f09029d
            public const int text_mms_inbox_delete_mms = 2131296925;
            
            // aapt resource value: 0x7f0902a3
            public const int text_mms_inbox_dl_all = 2131296931;
            
            // aapt resource value: 0x7f09029b
            public const int text_mms_inbox_no_failed = 2131296923;
            
            // aapt resource value: 0x7f0902a0
            public const int text_mms_inbox_no_inet_subtitle = 2131296928;
            
            // aapt resource value: 0x7f09029f
            public const int text_mms_inbox_no_inet_title = 2131296927;
            
            // aapt resource value: 0x7f09029e
            public const int text_mms_inbox_nothing = 2131296926;
            
            // aapt resource value: 0x7f0902a4
            public const int text_mms_inbox_rm_all = 2131296932;
            
            // aapt resource value: 0x7f0902a2
            public const int text_mms_inbox_sending_subtitle = 2131296930;
            
            // aapt resource value: 0x7f0902a1
            public const int text_mms_inbox_sending_title = 2131296929;
            
            // aapt resource value: 0x7f09029a
            public const int text_mms_inbox_title = 2131296922;
            
            // aapt resource value: 0x7f0902d7
            public const int text_new_message_search_hint = 2131296983;
            
            // aapt resource value: 0x7f0902d6
            public const int text_service_description = 2131296982;
            
            // aapt resource value: 0x7f0902a7
            public const int text_settings_activity_title = 2131296935;
            
            // aapt resource value: 0x7f0902c4
            public const int text_settings_add_custom_apn = 2131296964;
            
            // aapt resource value: 0x7f0902b0
            public const int text_settings_apn = 2131296944;
            
            // aapt resource value: 0x7f0902b1
            public const int text_settings_apn_auto_select = 2131296945;
            
            // aapt resource value: 0x7f0902c7
            public const int text_settings_complete_setup = 2131296967;
            
            // aapt resource value: 0x7f0902aa
            public const int text_settings_delete_mms_apn_message = 2131296938;
            
            // aapt resource value: 0x7f0902a9
            public const int text_settings_delete_mms_apn_title = 2131296937;
            
            // aapt resource value: 0x7f0902b3
            public const int text_settings_general = 2131296947;
            
            // aapt resource value: 0x7f0902c8
            public const int text_settings_new_apn_activity_title = 2131296968;
            
            // aapt resource value: 0x7f0902cf
            public const int text_settings_new_apn_mcc = 2131296975;
            
            // aapt resource value: 0x7f0902cc
            public const int text_settings_new_apn_mmsc = 2131296972;
            
            // aapt resource value: 0x7f0902d0
            public const int text_settings_new_apn_mnc = 2131296976;
            
            // aapt resource value: 0x7f0902cb
            public const int text_settings_new_apn_name = 2131296971;
            
            // aapt resource value: 0x7f0902ca
            public const int text_settings_new_apn_no_empty_mmsc = 2131296970;
            
            // aapt resource value: 0x7f0902c9
            public const int text_settings_new_apn_no_empty_name = 2131296969;
            
            // aapt resource value: 0x7f0902d1
            public const int text_settings_new_apn_not_set = 2131296977;
            
            // aapt resource value: 0x7f0902ce
            public const int text_settings_new_apn_port = 2131296974;
            
            // aapt resource value: 0x7f0902cd
            public const int text_settings_new_apn_proxy = 2131296973;
            
            // aapt resource value: 0x7f0902c5
            public const int text_settings_no_apn = 2131296965;
            
            // aapt resource value: 0x7f0902b4
            public const int text_settings_no_apn_avail = 2131296948;
            
            // aapt resource value: 0x7f0902ac
            public const int text_settings_no_apns_found_message = 2131296940;
            
            // aapt resource value: 0x7f0902ab
            public const int text_settings_no_apns_found_title = 2131296939;
            
            // aapt resource value: 0x7f0902ad
            public const int text_settings_no_carrier_info = 2131296941;
            
            // aapt resource value: 0x7f0902b2
            public const int text_settings_reload = 2131296946;
            
            // aapt resource value: 0x7f0902af
            public const int text_settings_reload_apns_message = 2131296943;
            
            // aapt resource value: 0x7f0902ae
            public const int text_settings_reload_apns_title = 2131296942;
            
            // aapt resource value: 0x7f0902b5
            public const int text_settings_saved_apn = 2131296949;
            
            // aapt resource value: 0x7f0902c6
            public const int text_settings_system_default_android = 2131296966;
            
            // aapt resource value: 0x7f0902be
            public const int text_settings_text_auto_download_mms = 2131296958;
            
            // aapt resource value: 0x7f0902bf
            public const int text_settings_text_auto_download_mms_summary = 2131296959;
            
            // aapt resource value: 0x7f0902ba
            public const int text_settings_text_conv_long_sms = 2131296954;
            
            // aapt resource value: 0x7f0902bb
            public const int text_settings_text_conv_long_sms_summary = 2131296955;
            
            // aapt resource value: 0x7f0902bc
            public const int text_settings_text_disable_wifi = 2131296956;
            
            // aapt resource value: 0x7f0902bd
            public const int text_settings_text_disable_wifi_summary = 2131296957;
            
            // aapt resource value: 0x7f0902c0
            public const int text_settings_text_mms_inbox = 2131296960;
            
            // aapt resource value: 0x7f0902c1
            public const int text_settings_text_mms_inbox_summary = 2131296961;
            
            // aapt resource value: 0x7f0902b8
            public const int text_settings_text_mms_roaming = 2131296952;
            
            // aapt resource value: 0x7f0902b9
            public const int text_settings_text_mms_roaming_summary = 2131296953;
            
            // aapt resource value: 0x7f0902c2
            public const int text_settings_text_privacy_list = 2131296962;
            
            // aapt resource value: 0x7f0902c3
            public const int text_settings_text_privacy_list_summary = 2131296963;
            
            // aapt resource value: 0x7f0902b6
            public const int text_settings_text_reports = 2131296950;
            
            // aapt resource value: 0x7f0902b7
            public const int text_settings_text_reports_summary = 2131296951;
            
            // aapt resource value: 0x7f0902a8
            public const int text_settings_third_party_app_conflict = 2131296936;
            
            // aapt resource value: 0x7f0901e9
            public const int time_formatter_last_seen = 2131296745;
            
            // aapt resource value: 0x7f0901e8
            public const int time_formatter_last_seen_today = 2131296744;
            
            // aapt resource value: 0x7f0901e7
            public const int time_formatter_last_seen_yesterday = 2131296743;
            
            // aapt resource value: 0x7f0901ea
            public const int time_formatter_now = 2131296746;
            
            // aapt resource value: 0x7f090302
            public const int tip_merging_conversations_action_title = 2131297026;
            
            // aapt resource value: 0x7f090301
            public const int tip_merging_conversations_message = 2131297025;
            
            // aapt resource value: 0x7f090300
            public const int tip_merging_conversations_title = 2131297024;
            
            // aapt resource value: 0x7f090304
            public const int tip_privacy_list_message = 2131297028;
            
            // aapt resource value: 0x7f090303
            public const int tip_privacy_list_title = 2131297027;
            
            // aapt resource value: 0x7f09038f
            public const int title_activity_test = 2131297167;
            
            // aapt resource value: 0x7f090334
            public const int tutorial_cancel_add_service_dialog_message = 2131297076;
            
            // aapt resource value: 0x7f090333
            public const int tutorial_cancel_add_service_dialog_title = 2131297075;
            
            // aapt resource value: 0x7f090332
            public const int tutorial_cancel_service_dialog_message = 2131297074;
            
            // aapt resource value: 0x7f090331
            public const int tutorial_cancel_service_dialog_title = 2131297073;
            
            // aapt resource value: 0x7f0902f4
            public const int tutorial_introduction_existing_setup = 2131297012;
            
            // aapt resource value: 0x7f090317
            public const int tutorial_introduction_illustration_1 = 2131297047;
            
            // aapt resource value: 0x7f090316
            public const int tutorial_introduction_illustration_2 = 2131297046;
            
            // aapt resource value: 0x7f090318
            public const int tutorial_introduction_illustration_3 = 2131297048;
            
            // aapt resource value: 0x7f090319
            public const int tutorial_introduction_illustration_5 = 2131297049;
            
            // aapt resource value: 0x7f0902ef
            public const int tutorial_introduction_legal_decline = 2131297007;
            
            // aapt resource value: 0x7f0902f0
            public const int tutorial_introduction_legal_decline_reason = 2131297008;
            
            // aapt resource value: 0x7f0902ed
            public const int tutorial_introduction_legal_internet_connection_required = 2131297005;
            
            // aapt resource value: 0x7f0902ee
            public const int tutorial_introduction_legal_read_agree = 2131297006;
            
            // aapt resource value: 0x7f0902f1
            public const int tutorial_introduction_legal_read_agree_needed = 2131297009;
            
            // aapt resource value: 0x7f0902f3
            public const int tutorial_introduction_new_setup = 2131297011;
            
            // aapt resource value: 0x7f0902f2
            public const int tutorial_introduction_open_in_browser = 2131297010;
            
            // aapt resource value: 0x7f0902fe
            public const int tutorial_introduction_permissions_access_contacts_can_try_again = 2131297022;
            
            // aapt resource value: 0x7f0902ff
            public const int tutorial_introduction_permissions_access_contacts_cannot_try_again = 2131297023;
            
            // aapt resource value: 0x7f0902f6
            public const int tutorial_introduction_permissions_device_background_has_denied = 2131297014;
            
            // aapt resource value: 0x7f0902f5
            public const int tutorial_introduction_permissions_device_background_has_not_denied = 2131297013;
            
            // aapt resource value: 0x7f0902fc
            public const int tutorial_introduction_permissions_download_files_can_try_again = 2131297020;
            
            // aapt resource value: 0x7f0902fd
            public const int tutorial_introduction_permissions_download_files_cannot_try_again = 2131297021;
            
            // aapt resource value: 0x7f0902fb
            public const int tutorial_introduction_permissions_open_settings = 2131297019;
            
            // aapt resource value: 0x7f0902f7
            public const int tutorial_introduction_permissions_request = 2131297015;
            
            // aapt resource value: 0x7f0902f8
            public const int tutorial_introduction_permissions_request_again = 2131297016;
            
            // aapt resource value: 0x7f0902f9
            public const int tutorial_introduction_permissions_skip = 2131297017;
            
            // aapt resource value: 0x7f0902fa
            public const int tutorial_introduction_permissions_try_again = 2131297018;
            
            // aapt resource value: 0x7f0902ec
            public const int tutorial_introduction_skip = 2131297004;
            
            // aapt resource value: 0x7f09014e
            public const int user_information_copied_phone_number = 2131296590;
            
            // aapt resource value: 0x7f09014d
            public const int user_presence_enter_status_placeholder = 2131296589;
            
            // aapt resource value: 0x7f09014c
            public const int user_presence_toggle_actionbar = 2131296588;
            
            // aapt resource value: 0x7f09014b
            public const int user_profile_empty_status_error_message = 2131296587;
            
            // aapt resource value: 0x7f09014a
            public const int user_profile_empty_status_error_title = 2131296586;
            
            // aapt resource value: 0x7f090015
            public const int v7_preference_off = 2131296277;
            
            // aapt resource value: 0x7f090016
            public const int v7_preference_on = 2131296278;
            
            // aapt resource value: 0x7f0901cf
            public const int vibrate_custom_dialog_option = 2131296719;
            
            // aapt resource value: 0x7f0901ce
            public const int vibrate_custom_dialog_title = 2131296718;
            
            // aapt resource value: 0x7f0902e6
            public const int vibrate_options_custom = 2131296998;
            
            // aapt resource value: 0x7f0902e3
            public const int vibrate_options_long = 2131296995;
            
            // aapt resource value: 0x7f0902e2
            public const int vibrate_options_medium = 2131296994;
            
            // aapt resource value: 0x7f0902e5
            public const int vibrate_options_multiple_long = 2131296997;
            
            // aapt resource value: 0x7f0902e4
            public const int vibrate_options_multiple_short = 2131296996;
            
            // aapt resource value: 0x7f0902e7
            public const int vibrate_options_none = 2131296999;
            
            // aapt resource value: 0x7f0902e1
            public const int vibrate_options_normal = 2131296993;
            
            // aapt resource value: 0x7f0901e6
            public const int vibrate_pattern_invalid_pattern = 2131296742;
            
            // aapt resource value: 0x7f090054
            public const int video_dialog_compresion_failed = 2131296340;
            
            // aapt resource value: 0x7f090055
            public const int video_dialog_compresion_too_big = 2131296341;
            
            // aapt resource value: 0x7f090056
            public const int video_dialog_compressed_file_size = 2131296342;
            
            // aapt resource value: 0x7f090057
            public const int video_dialog_negative_normal = 2131296343;
            
            // aapt resource value: 0x7f090058
            public const int video_dialog_negative_process = 2131296344;
            
            // aapt resource value: 0x7f090059
            public const int video_dialog_positive = 2131296345;
            
            // aapt resource value: 0x7f09005a
            public const int video_dialog_title = 2131296346;
            
            // aapt resource value: 0x7f0901bc
            public const int warning_toast_default_sms_title = 2131296700;
            
            // aapt resource value: 0x7f0902d2
            public const int warning_toast_download_mms_inbox_notification_plural = 2131296978;
            
            // aapt resource value: 0x7f0902d3
            public const int warning_toast_download_mms_inbox_notification_singular = 2131296979;
            
            // aapt resource value: 0x7f0902d4
            public const int warning_toast_mms_inbox_singular = 2131296980;
            
            // aapt resource value: 0x7f0902d5
            public const int warning_toast_mms_inbox_singular_plural = 2131296981;
            
            // aapt resource value: 0x7f0901c5
            public const int warning_toast_no_internet_airplane_title = 2131296709;
            
            // aapt resource value: 0x7f0901c0
            public const int warning_toast_plugin_updates_ask_in_one_week = 2131296704;
            
            // aapt resource value: 0x7f0901bf
            public const int warning_toast_plugin_updates_ask_tomorrow = 2131296703;
            
            // aapt resource value: 0x7f0901c3
            public const int warning_toast_plugin_updates_manual_install_now = 2131296707;
            
            // aapt resource value: 0x7f0901c4
            public const int warning_toast_plugin_updates_manual_no_updates = 2131296708;
            
            // aapt resource value: 0x7f0901c2
            public const int warning_toast_plugin_updates_manual_progress_message = 2131296706;
            
            // aapt resource value: 0x7f0901bd
            public const int warning_toast_plugin_updates_title = 2131296701;
            
            // aapt resource value: 0x7f0901c1
            public const int warning_toast_plugin_updates_update_details = 2131296705;
            
            // aapt resource value: 0x7f0901be
            public const int warning_toast_plugin_updates_update_now = 2131296702;
            
            // aapt resource value: 0x7f0901cd
            public const int warning_toast_service_announcement_title = 2131296717;
            
            // aapt resource value: 0x7f0901cc
            public const int warning_toast_service_expired = 2131296716;
            
            // aapt resource value: 0x7f0901c6
            public const int warning_toast_service_expired_title = 2131296710;
            
            // aapt resource value: 0x7f0901cb
            public const int warning_toast_service_manual_settings_needed = 2131296715;
            
            // aapt resource value: 0x7f0901ca
            public const int warning_toast_service_manual_settings_needed_title = 2131296714;
            
            // aapt resource value: 0x7f0901c8
            public const int warning_toast_snooze_notification_snooze_time = 2131296712;
            
            // aapt resource value: 0x7f0901c7
            public const int warning_toast_snooze_notification_title = 2131296711;
            
            // aapt resource value: 0x7f0901c9
            public const int warning_toast_snooze_notification_will_resume = 2131296713;
            
            // aapt resource value: 0x7f090326
            public const int web_browser_title = 2131297062;
            
            // aapt resource value: 0x7f09031d
            public const int whats_new_bottom_sheets = 2131297053;
            
            // aapt resource value: 0x7f09031e
            public const int whats_new_customization = 2131297054;
            
            // aapt resource value: 0x7f09031f
            public const int whats_new_dark_mode = 2131297055;
            
            // aapt resource value: 0x7f090320
            public const int whats_new_dark_mode_2 = 2131297056;
            
            // aapt resource value: 0x7f09031c
            public const int whats_new_new_bubbles = 2131297052;
            
            // aapt resource value: 0x7f09031b
            public const int whats_new_slide_changelog_internet_required = 2131297051;
            
            // aapt resource value: 0x7f09031a
            public const int whats_new_title = 2131297050;
        }
    }
}
#pragma warning restore 1591
