#pragma warning disable 1591

namespace SharedAndroid {
    public partial class Resource {
        public partial class Drawable {
            
            public static int abc_ab_share_pack_mtrl_alpha = 2131165190;
            
            public static int abc_action_bar_item_background_material = 2131165191;
            
            public static int abc_btn_borderless_material = 2131165192;
            
            public static int abc_btn_check_material = 2131165193;
            
            public static int abc_btn_check_material_anim = 2131165194;
            
            public static int abc_btn_check_to_on_mtrl_000 = 2131165195;
            
            public static int abc_btn_check_to_on_mtrl_015 = 2131165196;
            
            public static int abc_btn_colored_material = 2131165197;
            
            public static int abc_btn_default_mtrl_shape = 2131165198;
            
            public static int abc_btn_radio_material = 2131165199;
            
            public static int abc_btn_radio_material_anim = 2131165200;
            
            public static int abc_btn_radio_to_on_mtrl_000 = 2131165201;
            
            public static int abc_btn_radio_to_on_mtrl_015 = 2131165202;
            
            public static int abc_btn_switch_to_on_mtrl_00001 = 2131165203;
            
            public static int abc_btn_switch_to_on_mtrl_00012 = 2131165204;
            
            public static int abc_cab_background_internal_bg = 2131165205;
            
            public static int abc_cab_background_top_material = 2131165206;
            
            public static int abc_cab_background_top_mtrl_alpha = 2131165207;
            
            public static int abc_control_background_material = 2131165208;
            
            public static int abc_dialog_material_background = 2131165209;
            
            public static int abc_edit_text_material = 2131165210;
            
            public static int abc_ic_ab_back_material = 2131165211;
            
            public static int abc_ic_arrow_drop_right_black_24dp = 2131165212;
            
            public static int abc_ic_clear_material = 2131165213;
            
            public static int abc_ic_commit_search_api_mtrl_alpha = 2131165214;
            
            public static int abc_ic_go_search_api_material = 2131165215;
            
            public static int abc_ic_menu_copy_mtrl_am_alpha = 2131165216;
            
            public static int abc_ic_menu_cut_mtrl_alpha = 2131165217;
            
            public static int abc_ic_menu_overflow_material = 2131165218;
            
            public static int abc_ic_menu_paste_mtrl_am_alpha = 2131165219;
            
            public static int abc_ic_menu_selectall_mtrl_alpha = 2131165220;
            
            public static int abc_ic_menu_share_mtrl_alpha = 2131165221;
            
            public static int abc_ic_search_api_material = 2131165222;
            
            public static int abc_ic_star_black_16dp = 2131165223;
            
            public static int abc_ic_star_black_36dp = 2131165224;
            
            public static int abc_ic_star_black_48dp = 2131165225;
            
            public static int abc_ic_star_half_black_16dp = 2131165226;
            
            public static int abc_ic_star_half_black_36dp = 2131165227;
            
            public static int abc_ic_star_half_black_48dp = 2131165228;
            
            public static int abc_ic_voice_search_api_material = 2131165229;
            
            public static int abc_item_background_holo_dark = 2131165230;
            
            public static int abc_item_background_holo_light = 2131165231;
            
            public static int abc_list_divider_material = 2131165232;
            
            public static int abc_list_divider_mtrl_alpha = 2131165233;
            
            public static int abc_list_focused_holo = 2131165234;
            
            public static int abc_list_longpressed_holo = 2131165235;
            
            public static int abc_list_pressed_holo_dark = 2131165236;
            
            public static int abc_list_pressed_holo_light = 2131165237;
            
            public static int abc_list_selector_background_transition_holo_dark = 2131165238;
            
            public static int abc_list_selector_background_transition_holo_light = 2131165239;
            
            public static int abc_list_selector_disabled_holo_dark = 2131165240;
            
            public static int abc_list_selector_disabled_holo_light = 2131165241;
            
            public static int abc_list_selector_holo_dark = 2131165242;
            
            public static int abc_list_selector_holo_light = 2131165243;
            
            public static int abc_menu_hardkey_panel_mtrl_mult = 2131165244;
            
            public static int abc_popup_background_mtrl_mult = 2131165245;
            
            public static int abc_ratingbar_indicator_material = 2131165246;
            
            public static int abc_ratingbar_material = 2131165247;
            
            public static int abc_ratingbar_small_material = 2131165248;
            
            public static int abc_scrubber_control_off_mtrl_alpha = 2131165249;
            
            public static int abc_scrubber_control_to_pressed_mtrl_000 = 2131165250;
            
            public static int abc_scrubber_control_to_pressed_mtrl_005 = 2131165251;
            
            public static int abc_scrubber_primary_mtrl_alpha = 2131165252;
            
            public static int abc_scrubber_track_mtrl_alpha = 2131165253;
            
            public static int abc_seekbar_thumb_material = 2131165254;
            
            public static int abc_seekbar_tick_mark_material = 2131165255;
            
            public static int abc_seekbar_track_material = 2131165256;
            
            public static int abc_spinner_mtrl_am_alpha = 2131165257;
            
            public static int abc_spinner_textfield_background_material = 2131165258;
            
            public static int abc_star_black_48dp = 2131165259;
            
            public static int abc_star_half_black_48dp = 2131165260;
            
            public static int abc_switch_thumb_material = 2131165261;
            
            public static int abc_switch_track_mtrl_alpha = 2131165262;
            
            public static int abc_tab_indicator_material = 2131165263;
            
            public static int abc_tab_indicator_mtrl_alpha = 2131165264;
            
            public static int abc_text_cursor_material = 2131165265;
            
            public static int abc_text_select_handle_left_mtrl = 2131165266;
            
            public static int abc_text_select_handle_left_mtrl_dark = 2131165267;
            
            public static int abc_text_select_handle_left_mtrl_light = 2131165268;
            
            public static int abc_text_select_handle_middle_mtrl = 2131165269;
            
            public static int abc_text_select_handle_middle_mtrl_dark = 2131165270;
            
            public static int abc_text_select_handle_middle_mtrl_light = 2131165271;
            
            public static int abc_text_select_handle_right_mtrl = 2131165272;
            
            public static int abc_text_select_handle_right_mtrl_dark = 2131165273;
            
            public static int abc_text_select_handle_right_mtrl_light = 2131165274;
            
            public static int abc_textfield_activated_mtrl_alpha = 2131165275;
            
            public static int abc_textfield_default_mtrl_alpha = 2131165276;
            
            public static int abc_textfield_search_activated_mtrl_alpha = 2131165277;
            
            public static int abc_textfield_search_default_mtrl_alpha = 2131165278;
            
            public static int abc_textfield_search_material = 2131165279;
            
            public static int abc_vector_test = 2131165280;
            
            public static int AddDevicePhoto = 2131165281;
            
            public static int AlertViewDialogBottomLine = 2131165282;
            
            public static int Annotation = 2131165283;
            
            public static int Avatar1 = 2131165284;
            
            public static int Avatar10 = 2131165285;
            
            public static int Avatar11 = 2131165286;
            
            public static int Avatar12 = 2131165287;
            
            public static int Avatar13 = 2131165288;
            
            public static int Avatar14 = 2131165289;
            
            public static int Avatar15 = 2131165290;
            
            public static int Avatar16 = 2131165291;
            
            public static int Avatar17 = 2131165292;
            
            public static int Avatar18 = 2131165293;
            
            public static int Avatar19 = 2131165294;
            
            public static int Avatar2 = 2131165295;
            
            public static int Avatar20 = 2131165296;
            
            public static int Avatar21 = 2131165297;
            
            public static int Avatar22 = 2131165298;
            
            public static int Avatar23 = 2131165299;
            
            public static int Avatar24 = 2131165300;
            
            public static int Avatar25 = 2131165301;
            
            public static int Avatar26 = 2131165302;
            
            public static int Avatar27 = 2131165303;
            
            public static int Avatar28 = 2131165304;
            
            public static int Avatar29 = 2131165305;
            
            public static int Avatar3 = 2131165306;
            
            public static int Avatar30 = 2131165307;
            
            public static int Avatar4 = 2131165308;
            
            public static int Avatar5 = 2131165309;
            
            public static int Avatar6 = 2131165310;
            
            public static int Avatar7 = 2131165311;
            
            public static int Avatar8 = 2131165312;
            
            public static int Avatar9 = 2131165313;
            
            public static int avd_hide_password = 2131165314;
            
            public static int avd_show_password = 2131165315;
            
            public static int BlurOverlay = 2131165316;
            
            public static int Bookmark = 2131165317;
            
            public static int btn_checkbox_checked_mtrl = 2131165318;
            
            public static int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131165319;
            
            public static int btn_checkbox_unchecked_mtrl = 2131165320;
            
            public static int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131165321;
            
            public static int btn_radio_off_mtrl = 2131165322;
            
            public static int btn_radio_off_to_on_mtrl_animation = 2131165323;
            
            public static int btn_radio_on_mtrl = 2131165324;
            
            public static int btn_radio_on_to_off_mtrl_animation = 2131165325;
            
            public static int CheckableMaterialColor = 2131165326;
            
            public static int ChecklistPdfExample = 2131165327;
            
            public static int ChristmasImg0001 = 2131165328;
            
            public static int ChristmasImg0002 = 2131165329;
            
            public static int ChristmasImg0003 = 2131165330;
            
            public static int ChristmasImg0004 = 2131165331;
            
            public static int ChristmasImg0005 = 2131165332;
            
            public static int ChristmasImg0006 = 2131165333;
            
            public static int ChristmasImg0007 = 2131165334;
            
            public static int ChristmasImg0008 = 2131165335;
            
            public static int ChristmasImg0009 = 2131165336;
            
            public static int ChristmasImg0010 = 2131165337;
            
            public static int ChristmasImg0011 = 2131165338;
            
            public static int ChristmasImg0012 = 2131165339;
            
            public static int ChristmasImg0013 = 2131165340;
            
            public static int ChristmasImg0014 = 2131165341;
            
            public static int ChristmasImg0015 = 2131165342;
            
            public static int ChristmasImg0016 = 2131165343;
            
            public static int ChristmasImg0017 = 2131165344;
            
            public static int ChristmasImg0018 = 2131165345;
            
            public static int ChristmasImg0019 = 2131165346;
            
            public static int ChristmasImg0020 = 2131165347;
            
            public static int ChristmasImg0021 = 2131165348;
            
            public static int ChristmasImg0022 = 2131165349;
            
            public static int ChristmasImg0023 = 2131165350;
            
            public static int ChristmasImg0024 = 2131165351;
            
            public static int ChristmasImg0025 = 2131165352;
            
            public static int ChristmasImg0026 = 2131165353;
            
            public static int ChristmasImg0027 = 2131165354;
            
            public static int ChristmasImg0028 = 2131165355;
            
            public static int ChristmasImg0029 = 2131165356;
            
            public static int ChristmasImg0030 = 2131165357;
            
            public static int ChristmasImg0031 = 2131165358;
            
            public static int ChristmasImg0032 = 2131165359;
            
            public static int ChristmasImg0033 = 2131165360;
            
            public static int ChristmasImg0034 = 2131165361;
            
            public static int ChristmasImg0035 = 2131165362;
            
            public static int ChristmasImg0036 = 2131165363;
            
            public static int ChristmasImg0037 = 2131165364;
            
            public static int ChristmasImg0038 = 2131165365;
            
            public static int ChristmasImg0039 = 2131165366;
            
            public static int ChristmasImg0040 = 2131165367;
            
            public static int ChristmasImg0041 = 2131165368;
            
            public static int ChristmasImg0042 = 2131165369;
            
            public static int ChristmasImg0043 = 2131165370;
            
            public static int ChristmasImg0044 = 2131165371;
            
            public static int ChristmasImg0045 = 2131165372;
            
            public static int ChristmasImg0046 = 2131165373;
            
            public static int ChristmasImg0047 = 2131165374;
            
            public static int ChristmasImg0048 = 2131165375;
            
            public static int ChristmasImg0049 = 2131165376;
            
            public static int ChristmasImg0050 = 2131165377;
            
            public static int ChristmasImg0051 = 2131165378;
            
            public static int ChristmasImg0052 = 2131165379;
            
            public static int ChristmasImg0053 = 2131165380;
            
            public static int ChristmasImg0054 = 2131165381;
            
            public static int ChristmasImg0055 = 2131165382;
            
            public static int ChristmasImg0056 = 2131165383;
            
            public static int ChristmasImg0057 = 2131165384;
            
            public static int ChristmasImg0058 = 2131165385;
            
            public static int ChristmasImg0059 = 2131165386;
            
            public static int ChristmasImg0060 = 2131165387;
            
            public static int ChristmasImg0061 = 2131165388;
            
            public static int ChristmasImg0062 = 2131165389;
            
            public static int ChristmasImg0063 = 2131165390;
            
            public static int ChristmasImg0064 = 2131165391;
            
            public static int ChristmasImg0065 = 2131165392;
            
            public static int ChristmasImg0066 = 2131165393;
            
            public static int ChristmasImg0067 = 2131165394;
            
            public static int ChristmasImg0068 = 2131165395;
            
            public static int ChristmasImg0069 = 2131165396;
            
            public static int ChristmasImg0070 = 2131165397;
            
            public static int clear_button_icon = 2131165398;
            
            public static int common_full_open_on_phone = 2131165399;
            
            public static int common_google_signin_btn_icon_dark = 2131165400;
            
            public static int common_google_signin_btn_icon_dark_focused = 2131165401;
            
            public static int common_google_signin_btn_icon_dark_normal = 2131165402;
            
            public static int common_google_signin_btn_icon_dark_normal_background = 2131165403;
            
            public static int common_google_signin_btn_icon_disabled = 2131165404;
            
            public static int common_google_signin_btn_icon_light = 2131165405;
            
            public static int common_google_signin_btn_icon_light_focused = 2131165406;
            
            public static int common_google_signin_btn_icon_light_normal = 2131165407;
            
            public static int common_google_signin_btn_icon_light_normal_background = 2131165408;
            
            public static int common_google_signin_btn_text_dark = 2131165409;
            
            public static int common_google_signin_btn_text_dark_focused = 2131165410;
            
            public static int common_google_signin_btn_text_dark_normal = 2131165411;
            
            public static int common_google_signin_btn_text_dark_normal_background = 2131165412;
            
            public static int common_google_signin_btn_text_disabled = 2131165413;
            
            public static int common_google_signin_btn_text_light = 2131165414;
            
            public static int common_google_signin_btn_text_light_focused = 2131165415;
            
            public static int common_google_signin_btn_text_light_normal = 2131165416;
            
            public static int common_google_signin_btn_text_light_normal_background = 2131165417;
            
            public static int delete = 2131165418;
            
            public static int design_fab_background = 2131165419;
            
            public static int design_ic_visibility = 2131165420;
            
            public static int design_ic_visibility_off = 2131165421;
            
            public static int design_password_eye = 2131165422;
            
            public static int design_snackbar_background = 2131165423;
            
            public static int DownButton = 2131165424;
            
            public static int editTextPageCount = 2131165425;
            
            public static int FormFieldCheckbox = 2131165426;
            
            public static int FormFieldCheckbox_Checked = 2131165427;
            
            public static int FormFieldCheckbox_UnChecked = 2131165428;
            
            public static int formfieldradiobuttonstyle = 2131165429;
            
            public static int formfieldtextboxcursorcolor = 2131165430;
            
            public static int FullScreenSlideshow = 2131165431;
            
            public static int googleg_disabled_color_18 = 2131165432;
            
            public static int googleg_standard_color_18 = 2131165433;
            
            public static int help_icon = 2131165434;
            
            public static int ic_arrow_down_24dp = 2131165435;
            
            public static int ic_audiotrack_dark = 2131165436;
            
            public static int ic_audiotrack_light = 2131165437;
            
            public static int ic_checked_checkbox = 2131165438;
            
            public static int ic_clock_black_24dp = 2131165439;
            
            public static int ic_dialog_close_dark = 2131165440;
            
            public static int ic_dialog_close_light = 2131165441;
            
            public static int ic_group_collapse_00 = 2131165442;
            
            public static int ic_group_collapse_01 = 2131165443;
            
            public static int ic_group_collapse_02 = 2131165444;
            
            public static int ic_group_collapse_03 = 2131165445;
            
            public static int ic_group_collapse_04 = 2131165446;
            
            public static int ic_group_collapse_05 = 2131165447;
            
            public static int ic_group_collapse_06 = 2131165448;
            
            public static int ic_group_collapse_07 = 2131165449;
            
            public static int ic_group_collapse_08 = 2131165450;
            
            public static int ic_group_collapse_09 = 2131165451;
            
            public static int ic_group_collapse_10 = 2131165452;
            
            public static int ic_group_collapse_11 = 2131165453;
            
            public static int ic_group_collapse_12 = 2131165454;
            
            public static int ic_group_collapse_13 = 2131165455;
            
            public static int ic_group_collapse_14 = 2131165456;
            
            public static int ic_group_collapse_15 = 2131165457;
            
            public static int ic_group_expand_00 = 2131165458;
            
            public static int ic_group_expand_01 = 2131165459;
            
            public static int ic_group_expand_02 = 2131165460;
            
            public static int ic_group_expand_03 = 2131165461;
            
            public static int ic_group_expand_04 = 2131165462;
            
            public static int ic_group_expand_05 = 2131165463;
            
            public static int ic_group_expand_06 = 2131165464;
            
            public static int ic_group_expand_07 = 2131165465;
            
            public static int ic_group_expand_08 = 2131165466;
            
            public static int ic_group_expand_09 = 2131165467;
            
            public static int ic_group_expand_10 = 2131165468;
            
            public static int ic_group_expand_11 = 2131165469;
            
            public static int ic_group_expand_12 = 2131165470;
            
            public static int ic_group_expand_13 = 2131165471;
            
            public static int ic_group_expand_14 = 2131165472;
            
            public static int ic_group_expand_15 = 2131165473;
            
            public static int ic_keyboard_black_24dp = 2131165474;
            
            public static int ic_media_pause_dark = 2131165475;
            
            public static int ic_media_pause_light = 2131165476;
            
            public static int ic_media_play_dark = 2131165477;
            
            public static int ic_media_play_light = 2131165478;
            
            public static int ic_media_stop_dark = 2131165479;
            
            public static int ic_media_stop_light = 2131165480;
            
            public static int ic_mr_button_connected_00_dark = 2131165481;
            
            public static int ic_mr_button_connected_00_light = 2131165482;
            
            public static int ic_mr_button_connected_01_dark = 2131165483;
            
            public static int ic_mr_button_connected_01_light = 2131165484;
            
            public static int ic_mr_button_connected_02_dark = 2131165485;
            
            public static int ic_mr_button_connected_02_light = 2131165486;
            
            public static int ic_mr_button_connected_03_dark = 2131165487;
            
            public static int ic_mr_button_connected_03_light = 2131165488;
            
            public static int ic_mr_button_connected_04_dark = 2131165489;
            
            public static int ic_mr_button_connected_04_light = 2131165490;
            
            public static int ic_mr_button_connected_05_dark = 2131165491;
            
            public static int ic_mr_button_connected_05_light = 2131165492;
            
            public static int ic_mr_button_connected_06_dark = 2131165493;
            
            public static int ic_mr_button_connected_06_light = 2131165494;
            
            public static int ic_mr_button_connected_07_dark = 2131165495;
            
            public static int ic_mr_button_connected_07_light = 2131165496;
            
            public static int ic_mr_button_connected_08_dark = 2131165497;
            
            public static int ic_mr_button_connected_08_light = 2131165498;
            
            public static int ic_mr_button_connected_09_dark = 2131165499;
            
            public static int ic_mr_button_connected_09_light = 2131165500;
            
            public static int ic_mr_button_connected_10_dark = 2131165501;
            
            public static int ic_mr_button_connected_10_light = 2131165502;
            
            public static int ic_mr_button_connected_11_dark = 2131165503;
            
            public static int ic_mr_button_connected_11_light = 2131165504;
            
            public static int ic_mr_button_connected_12_dark = 2131165505;
            
            public static int ic_mr_button_connected_12_light = 2131165506;
            
            public static int ic_mr_button_connected_13_dark = 2131165507;
            
            public static int ic_mr_button_connected_13_light = 2131165508;
            
            public static int ic_mr_button_connected_14_dark = 2131165509;
            
            public static int ic_mr_button_connected_14_light = 2131165510;
            
            public static int ic_mr_button_connected_15_dark = 2131165511;
            
            public static int ic_mr_button_connected_15_light = 2131165512;
            
            public static int ic_mr_button_connected_16_dark = 2131165513;
            
            public static int ic_mr_button_connected_16_light = 2131165514;
            
            public static int ic_mr_button_connected_17_dark = 2131165515;
            
            public static int ic_mr_button_connected_17_light = 2131165516;
            
            public static int ic_mr_button_connected_18_dark = 2131165517;
            
            public static int ic_mr_button_connected_18_light = 2131165518;
            
            public static int ic_mr_button_connected_19_dark = 2131165519;
            
            public static int ic_mr_button_connected_19_light = 2131165520;
            
            public static int ic_mr_button_connected_20_dark = 2131165521;
            
            public static int ic_mr_button_connected_20_light = 2131165522;
            
            public static int ic_mr_button_connected_21_dark = 2131165523;
            
            public static int ic_mr_button_connected_21_light = 2131165524;
            
            public static int ic_mr_button_connected_22_dark = 2131165525;
            
            public static int ic_mr_button_connected_22_light = 2131165526;
            
            public static int ic_mr_button_connected_23_dark = 2131165527;
            
            public static int ic_mr_button_connected_23_light = 2131165528;
            
            public static int ic_mr_button_connected_24_dark = 2131165529;
            
            public static int ic_mr_button_connected_24_light = 2131165530;
            
            public static int ic_mr_button_connected_25_dark = 2131165531;
            
            public static int ic_mr_button_connected_25_light = 2131165532;
            
            public static int ic_mr_button_connected_26_dark = 2131165533;
            
            public static int ic_mr_button_connected_26_light = 2131165534;
            
            public static int ic_mr_button_connected_27_dark = 2131165535;
            
            public static int ic_mr_button_connected_27_light = 2131165536;
            
            public static int ic_mr_button_connected_28_dark = 2131165537;
            
            public static int ic_mr_button_connected_28_light = 2131165538;
            
            public static int ic_mr_button_connected_29_dark = 2131165539;
            
            public static int ic_mr_button_connected_29_light = 2131165540;
            
            public static int ic_mr_button_connected_30_dark = 2131165541;
            
            public static int ic_mr_button_connected_30_light = 2131165542;
            
            public static int ic_mr_button_connecting_00_dark = 2131165543;
            
            public static int ic_mr_button_connecting_00_light = 2131165544;
            
            public static int ic_mr_button_connecting_01_dark = 2131165545;
            
            public static int ic_mr_button_connecting_01_light = 2131165546;
            
            public static int ic_mr_button_connecting_02_dark = 2131165547;
            
            public static int ic_mr_button_connecting_02_light = 2131165548;
            
            public static int ic_mr_button_connecting_03_dark = 2131165549;
            
            public static int ic_mr_button_connecting_03_light = 2131165550;
            
            public static int ic_mr_button_connecting_04_dark = 2131165551;
            
            public static int ic_mr_button_connecting_04_light = 2131165552;
            
            public static int ic_mr_button_connecting_05_dark = 2131165553;
            
            public static int ic_mr_button_connecting_05_light = 2131165554;
            
            public static int ic_mr_button_connecting_06_dark = 2131165555;
            
            public static int ic_mr_button_connecting_06_light = 2131165556;
            
            public static int ic_mr_button_connecting_07_dark = 2131165557;
            
            public static int ic_mr_button_connecting_07_light = 2131165558;
            
            public static int ic_mr_button_connecting_08_dark = 2131165559;
            
            public static int ic_mr_button_connecting_08_light = 2131165560;
            
            public static int ic_mr_button_connecting_09_dark = 2131165561;
            
            public static int ic_mr_button_connecting_09_light = 2131165562;
            
            public static int ic_mr_button_connecting_10_dark = 2131165563;
            
            public static int ic_mr_button_connecting_10_light = 2131165564;
            
            public static int ic_mr_button_connecting_11_dark = 2131165565;
            
            public static int ic_mr_button_connecting_11_light = 2131165566;
            
            public static int ic_mr_button_connecting_12_dark = 2131165567;
            
            public static int ic_mr_button_connecting_12_light = 2131165568;
            
            public static int ic_mr_button_connecting_13_dark = 2131165569;
            
            public static int ic_mr_button_connecting_13_light = 2131165570;
            
            public static int ic_mr_button_connecting_14_dark = 2131165571;
            
            public static int ic_mr_button_connecting_14_light = 2131165572;
            
            public static int ic_mr_button_connecting_15_dark = 2131165573;
            
            public static int ic_mr_button_connecting_15_light = 2131165574;
            
            public static int ic_mr_button_connecting_16_dark = 2131165575;
            
            public static int ic_mr_button_connecting_16_light = 2131165576;
            
            public static int ic_mr_button_connecting_17_dark = 2131165577;
            
            public static int ic_mr_button_connecting_17_light = 2131165578;
            
            public static int ic_mr_button_connecting_18_dark = 2131165579;
            
            public static int ic_mr_button_connecting_18_light = 2131165580;
            
            public static int ic_mr_button_connecting_19_dark = 2131165581;
            
            public static int ic_mr_button_connecting_19_light = 2131165582;
            
            public static int ic_mr_button_connecting_20_dark = 2131165583;
            
            public static int ic_mr_button_connecting_20_light = 2131165584;
            
            public static int ic_mr_button_connecting_21_dark = 2131165585;
            
            public static int ic_mr_button_connecting_21_light = 2131165586;
            
            public static int ic_mr_button_connecting_22_dark = 2131165587;
            
            public static int ic_mr_button_connecting_22_light = 2131165588;
            
            public static int ic_mr_button_connecting_23_dark = 2131165589;
            
            public static int ic_mr_button_connecting_23_light = 2131165590;
            
            public static int ic_mr_button_connecting_24_dark = 2131165591;
            
            public static int ic_mr_button_connecting_24_light = 2131165592;
            
            public static int ic_mr_button_connecting_25_dark = 2131165593;
            
            public static int ic_mr_button_connecting_25_light = 2131165594;
            
            public static int ic_mr_button_connecting_26_dark = 2131165595;
            
            public static int ic_mr_button_connecting_26_light = 2131165596;
            
            public static int ic_mr_button_connecting_27_dark = 2131165597;
            
            public static int ic_mr_button_connecting_27_light = 2131165598;
            
            public static int ic_mr_button_connecting_28_dark = 2131165599;
            
            public static int ic_mr_button_connecting_28_light = 2131165600;
            
            public static int ic_mr_button_connecting_29_dark = 2131165601;
            
            public static int ic_mr_button_connecting_29_light = 2131165602;
            
            public static int ic_mr_button_connecting_30_dark = 2131165603;
            
            public static int ic_mr_button_connecting_30_light = 2131165604;
            
            public static int ic_mr_button_disabled_dark = 2131165605;
            
            public static int ic_mr_button_disabled_light = 2131165606;
            
            public static int ic_mr_button_disconnected_dark = 2131165607;
            
            public static int ic_mr_button_disconnected_light = 2131165608;
            
            public static int ic_mr_button_grey = 2131165609;
            
            public static int ic_mtrl_checked_circle = 2131165610;
            
            public static int ic_mtrl_chip_checked_black = 2131165611;
            
            public static int ic_mtrl_chip_checked_circle = 2131165612;
            
            public static int ic_mtrl_chip_close_circle = 2131165613;
            
            public static int ic_unchecked_checkbox = 2131165614;
            
            public static int ic_vol_mute = 2131165615;
            
            public static int ic_vol_type_speaker_dark = 2131165616;
            
            public static int ic_vol_type_speaker_group_dark = 2131165617;
            
            public static int ic_vol_type_speaker_group_light = 2131165618;
            
            public static int ic_vol_type_speaker_light = 2131165619;
            
            public static int ic_vol_type_tv_dark = 2131165620;
            
            public static int ic_vol_type_tv_light = 2131165621;
            
            public static int ic_vol_unmute = 2131165622;
            
            public static int input_layout_drop_down_icon = 2131165623;
            
            public static int inputlayout_togglecollapseicon = 2131165624;
            
            public static int inputlayout_togglevisibleicon = 2131165625;
            
            public static int material_cursor_drawable = 2131165626;
            
            public static int material_ic_calendar_black_24dp = 2131165627;
            
            public static int material_ic_clear_black_24dp = 2131165628;
            
            public static int material_ic_edit_black_24dp = 2131165629;
            
            public static int material_ic_keyboard_arrow_left_black_24dp = 2131165630;
            
            public static int material_ic_keyboard_arrow_next_black_24dp = 2131165631;
            
            public static int material_ic_keyboard_arrow_previous_black_24dp = 2131165632;
            
            public static int material_ic_keyboard_arrow_right_black_24dp = 2131165633;
            
            public static int material_ic_menu_arrow_down_black_24dp = 2131165634;
            
            public static int material_ic_menu_arrow_up_black_24dp = 2131165635;
            
            public static int MaterialActivityIndicatorBackground = 2131165636;
            
            public static int MaterialProgressBar = 2131165637;
            
            public static int More = 2131165638;
            
            public static int mr_button_connected_dark = 2131165639;
            
            public static int mr_button_connected_light = 2131165640;
            
            public static int mr_button_connecting_dark = 2131165641;
            
            public static int mr_button_connecting_light = 2131165642;
            
            public static int mr_button_dark = 2131165643;
            
            public static int mr_button_dark_static = 2131165644;
            
            public static int mr_button_light = 2131165645;
            
            public static int mr_button_light_static = 2131165646;
            
            public static int mr_cast_checkbox = 2131165647;
            
            public static int mr_cast_group_seekbar_track = 2131165648;
            
            public static int mr_cast_mute_button = 2131165649;
            
            public static int mr_cast_route_seekbar_track = 2131165650;
            
            public static int mr_cast_stop = 2131165651;
            
            public static int mr_cast_thumb = 2131165652;
            
            public static int mr_dialog_close_dark = 2131165653;
            
            public static int mr_dialog_close_light = 2131165654;
            
            public static int mr_dialog_material_background_dark = 2131165655;
            
            public static int mr_dialog_material_background_light = 2131165656;
            
            public static int mr_group_collapse = 2131165657;
            
            public static int mr_group_expand = 2131165658;
            
            public static int mr_media_pause_dark = 2131165659;
            
            public static int mr_media_pause_light = 2131165660;
            
            public static int mr_media_play_dark = 2131165661;
            
            public static int mr_media_play_light = 2131165662;
            
            public static int mr_media_stop_dark = 2131165663;
            
            public static int mr_media_stop_light = 2131165664;
            
            public static int mr_vol_type_audiotrack_dark = 2131165665;
            
            public static int mr_vol_type_audiotrack_light = 2131165666;
            
            public static int mtrl_dialog_background = 2131165667;
            
            public static int mtrl_dropdown_arrow = 2131165668;
            
            public static int mtrl_ic_arrow_drop_down = 2131165669;
            
            public static int mtrl_ic_arrow_drop_up = 2131165670;
            
            public static int mtrl_ic_cancel = 2131165671;
            
            public static int mtrl_ic_error = 2131165672;
            
            public static int mtrl_navigation_bar_item_background = 2131165673;
            
            public static int mtrl_popupmenu_background = 2131165674;
            
            public static int mtrl_popupmenu_background_dark = 2131165675;
            
            public static int mtrl_tabs_default_indicator = 2131165676;
            
            public static int navigation_empty_icon = 2131165677;
            
            public static int notification_action_background = 2131165678;
            
            public static int notification_bg = 2131165679;
            
            public static int notification_bg_low = 2131165680;
            
            public static int notification_bg_low_normal = 2131165681;
            
            public static int notification_bg_low_pressed = 2131165682;
            
            public static int notification_bg_normal = 2131165683;
            
            public static int notification_bg_normal_pressed = 2131165684;
            
            public static int notification_icon = 2131165685;
            
            public static int notification_icon_background = 2131165686;
            
            public static int notification_template_icon_bg = 2131165687;
            
            public static int notification_template_icon_low_bg = 2131165688;
            
            public static int notification_tile_bg = 2131165689;
            
            public static int notify_panel_notification_icon_bg = 2131165690;
            
            public static int PasswordAlertDialogBottomLine = 2131165691;
            
            public static int PasswordAlertDialogCursorStyle = 2131165692;
            
            public static int PlaceHolderToRemoveAndPutBack2 = 2131165693;
            
            public static int playstore_icon = 2131165694;
            
            public static int preference_list_divider_material = 2131165695;
            
            public static int Search = 2131165696;
            
            public static int sfcheckbox_animation = 2131165697;
            
            public static int sfcheckbox_checked = 2131165698;
            
            public static int sfcheckbox_checked_indeterminate = 2131165699;
            
            public static int sfcheckbox_checked_unchecked = 2131165700;
            
            public static int sfcheckbox_indeterminate = 2131165701;
            
            public static int sfcheckbox_indeterminate_checked = 2131165702;
            
            public static int sfcheckbox_indeterminate_unchecked = 2131165703;
            
            public static int sfcheckbox_unchecked = 2131165704;
            
            public static int sfcheckbox_unchecked_checked = 2131165705;
            
            public static int sfcheckbox_unchecked_indeterminate = 2131165706;
            
            public static int sfprogressbar_determinate_linear = 2131165707;
            
            public static int sfprogressbar_indeterminate_circular = 2131165708;
            
            public static int sfprogressbar_indeterminate_linear = 2131165709;
            
            public static int SignaturePadBottomCorner = 2131165710;
            
            public static int SignaturepadRoundedCorners = 2131165711;
            
            public static int SignaturePadTopCorner = 2131165712;
            
            public static int splash_screen = 2131165713;
            
            public static int SplashImage = 2131165714;
            
            public static int test_custom_background = 2131165715;
            
            public static int tooltip_frame_dark = 2131165716;
            
            public static int tooltip_frame_light = 2131165717;
            
            public static int UpButton = 2131165718;
            
            public static int Viewmode = 2131165719;
            
            public static int widget_horizontal = 2131165720;
            
            public static int widget_vertical = 2131165721;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
    }
}
#pragma warning restore 1591
