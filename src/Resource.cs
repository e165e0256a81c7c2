#pragma warning disable 1591

namespace JalriZo {
	
	
	/// <summary>Gets references to resources found in the application.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::AWSSDK_XMOBILE.Resource.String.ApplicationName = global::JalriZo.Resource.String.ApplicationName;
			global::AWSSDK_XMOBILE.Resource.String.Hello = global::JalriZo.Resource.String.Hello;
			global::OsmSharp.Android.UI.Resource.String.library_name = global::JalriZo.Resource.String.library_name;
		}
		
		public class Array {
			
			// aapt resource value: 0x7f080000
			public const int route_array = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int weather_level = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int wind_direction = 2131230722;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010010
			public const int ambientEnabled = 2130771984;
			
			// aapt resource value: 0x7f010014
			public const int buttonSize = 2130771988;
			
			// aapt resource value: 0x7f010001
			public const int cameraBearing = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int cameraTargetLat = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int cameraTargetLng = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int cameraTilt = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int cameraZoom = 2130771973;
			
			// aapt resource value: 0x7f010013
			public const int circleCrop = 2130771987;
			
			// aapt resource value: 0x7f010015
			public const int colorScheme = 2130771989;
			
			// aapt resource value: 0x7f010012
			public const int imageAspectRatio = 2130771986;
			
			// aapt resource value: 0x7f010011
			public const int imageAspectRatioAdjust = 2130771985;
			
			// aapt resource value: 0x7f010006
			public const int liteMode = 2130771974;
			
			// aapt resource value: 0x7f010000
			public const int mapType = 2130771968;
			
			// aapt resource value: 0x7f010016
			public const int scopeUris = 2130771990;
			
			// aapt resource value: 0x7f010007
			public const int uiCompass = 2130771975;
			
			// aapt resource value: 0x7f01000f
			public const int uiMapToolbar = 2130771983;
			
			// aapt resource value: 0x7f010008
			public const int uiRotateGestures = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int uiScrollGestures = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int uiTiltGestures = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int uiZoomControls = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int uiZoomGestures = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int useViewLifecycle = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int zOrderOnTop = 2130771982;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f070011
			public const int black = 2131165201;
			
			// aapt resource value: 0x7f070008
			public const int common_action_bar_splitter = 2131165192;
			
			// aapt resource value: 0x7f070013
			public const int common_google_signin_btn_text_dark = 2131165203;
			
			// aapt resource value: 0x7f070009
			public const int common_google_signin_btn_text_dark_default = 2131165193;
			
			// aapt resource value: 0x7f07000b
			public const int common_google_signin_btn_text_dark_disabled = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int common_google_signin_btn_text_dark_focused = 2131165196;
			
			// aapt resource value: 0x7f07000a
			public const int common_google_signin_btn_text_dark_pressed = 2131165194;
			
			// aapt resource value: 0x7f070014
			public const int common_google_signin_btn_text_light = 2131165204;
			
			// aapt resource value: 0x7f07000d
			public const int common_google_signin_btn_text_light_default = 2131165197;
			
			// aapt resource value: 0x7f07000f
			public const int common_google_signin_btn_text_light_disabled = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int common_google_signin_btn_text_light_focused = 2131165200;
			
			// aapt resource value: 0x7f07000e
			public const int common_google_signin_btn_text_light_pressed = 2131165198;
			
			// aapt resource value: 0x7f070015
			public const int common_plus_signin_btn_text_dark = 2131165205;
			
			// aapt resource value: 0x7f070000
			public const int common_plus_signin_btn_text_dark_default = 2131165184;
			
			// aapt resource value: 0x7f070002
			public const int common_plus_signin_btn_text_dark_disabled = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int common_plus_signin_btn_text_dark_focused = 2131165187;
			
			// aapt resource value: 0x7f070001
			public const int common_plus_signin_btn_text_dark_pressed = 2131165185;
			
			// aapt resource value: 0x7f070016
			public const int common_plus_signin_btn_text_light = 2131165206;
			
			// aapt resource value: 0x7f070004
			public const int common_plus_signin_btn_text_light_default = 2131165188;
			
			// aapt resource value: 0x7f070006
			public const int common_plus_signin_btn_text_light_disabled = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int common_plus_signin_btn_text_light_focused = 2131165191;
			
			// aapt resource value: 0x7f070005
			public const int common_plus_signin_btn_text_light_pressed = 2131165189;
			
			// aapt resource value: 0x7f070012
			public const int whitegrey = 2131165202;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int blackclipboards = 2130837504;
			
			// aapt resource value: 0x7f020061
			public const int blackmetallic = 2130837601;
			
			// aapt resource value: 0x7f020001
			public const int brockRoadButton = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int brockRoadNotPress = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int brockRoadPress = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int btn_Hos = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int btn_HosClicked = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int btn_HosNotClicked = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int btn_IncidentChange = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int btn_weatherBlu = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int btn_weatherOrg = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int BtnLoggedOn = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int button_dark = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int button_disabled_dark = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int button_Disabled_Inci = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int button_disabled_light = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int button_enabled_dark = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int button_enabled_light = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int button_IncidentReport = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int button_light = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int button_pressed_dark = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int button_pressed_light = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int button_road_gray = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int button_road_white = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int button_road_yellow = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int button_truckdiag = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int button_weather_selected = 2130837529;
			
			// aapt resource value: 0x7f020062
			public const int CBlueBtn = 2130837602;
			
			// aapt resource value: 0x7f02001a
			public const int common_full_open_on_phone = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int common_google_signin_btn_icon_dark = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int common_google_signin_btn_icon_dark_disabled = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int common_google_signin_btn_icon_dark_focused = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int common_google_signin_btn_icon_dark_normal = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int common_google_signin_btn_icon_dark_pressed = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int common_google_signin_btn_icon_light = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int common_google_signin_btn_icon_light_disabled = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int common_google_signin_btn_icon_light_focused = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int common_google_signin_btn_icon_light_normal = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int common_google_signin_btn_icon_light_pressed = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int common_google_signin_btn_text_dark = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int common_google_signin_btn_text_dark_disabled = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int common_google_signin_btn_text_dark_focused = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int common_google_signin_btn_text_dark_normal = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int common_google_signin_btn_text_dark_pressed = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int common_google_signin_btn_text_light = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int common_google_signin_btn_text_light_disabled = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int common_google_signin_btn_text_light_focused = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int common_google_signin_btn_text_light_normal = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int common_google_signin_btn_text_light_pressed = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int common_ic_googleplayservices = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int common_plus_signin_btn_icon_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int common_plus_signin_btn_icon_dark_disabled = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int common_plus_signin_btn_icon_dark_focused = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int common_plus_signin_btn_icon_dark_normal = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int common_plus_signin_btn_icon_dark_pressed = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int common_plus_signin_btn_icon_light = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int common_plus_signin_btn_icon_light_disabled = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int common_plus_signin_btn_icon_light_focused = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int common_plus_signin_btn_icon_light_normal = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int common_plus_signin_btn_icon_light_pressed = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int common_plus_signin_btn_text_dark = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int common_plus_signin_btn_text_dark_disabled = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int common_plus_signin_btn_text_dark_focused = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int common_plus_signin_btn_text_dark_normal = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int common_plus_signin_btn_text_dark_pressed = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int common_plus_signin_btn_text_light = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int common_plus_signin_btn_text_light_disabled = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int common_plus_signin_btn_text_light_focused = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int common_plus_signin_btn_text_light_normal = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int common_plus_signin_btn_text_light_pressed = 2130837571;
			
			// aapt resource value: 0x7f020063
			public const int CRedBtn = 2130837603;
			
			// aapt resource value: 0x7f020044
			public const int down_arrow = 2130837572;
			
			// aapt resource value: 0x7f020064
			public const int emerald = 2130837604;
			
			// aapt resource value: 0x7f020045
			public const int gearsWhiteicon = 2130837573;
			
			// aapt resource value: 0x7f020065
			public const int gpscheck = 2130837605;
			
			// aapt resource value: 0x7f020046
			public const int gpsConnection = 2130837574;
			
			// aapt resource value: 0x7f020066
			public const int gpsno = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int gpsyes = 2130837607;
			
			// aapt resource value: 0x7f020047
			public const int GreenCheck = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int ic_action_done = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int icon = 2130837577;
			
			// aapt resource value: 0x7f020068
			public const int li_background = 2130837608;
			
			// aapt resource value: 0x7f02004a
			public const int LinearLayoutBorders = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int locationblacks = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int logo = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int logo_galaxy_black_64 = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int logoDark = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int logoutIcon = 2130837583;
			
			// aapt resource value: 0x7f020069
			public const int metal1 = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int metal2 = 2130837610;
			
			// aapt resource value: 0x7f020050
			public const int Miller = 2130837584;
			
			// aapt resource value: 0x7f02006b
			public const int my_logo = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int nowBtn = 2130837612;
			
			// aapt resource value: 0x7f020051
			public const int pause = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int pauseicon = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int peopleIcon = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int phoneicon = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int pictureIcon = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int play = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int PlayButtonCheckBox = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int redx = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int satGreen = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int satRed = 2130837594;
			
			// aapt resource value: 0x7f02006d
			public const int silverb = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int tab2selected = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int tab2SelectorBot = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int tab2SelectorMid = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int tab2SelectorTop = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int tabbuttonselector = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int tick = 2130837619;
			
			// aapt resource value: 0x7f02005b
			public const int tinyClipIcon = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int up_arrow = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int updateIcon = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int UpDownCheckbox = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int wallClockB = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int weatherrains = 2130837600;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0a0011
			public const int Camerascroll = 2131361809;
			
			// aapt resource value: 0x7f0a01bd
			public const int Clean = 2131362237;
			
			// aapt resource value: 0x7f0a01be
			public const int Confirm = 2131362238;
			
			// aapt resource value: 0x7f0a01bf
			public const int Drift = 2131362239;
			
			// aapt resource value: 0x7f0a01c0
			public const int DynamicContainer = 2131362240;
			
			// aapt resource value: 0x7f0a01c1
			public const int ECMBox = 2131362241;
			
			// aapt resource value: 0x7f0a018c
			public const int FreezingRain = 2131362188;
			
			// aapt resource value: 0x7f0a01c2
			public const int Full = 2131362242;
			
			// aapt resource value: 0x7f0a001f
			public const int HosLayout = 2131361823;
			
			// aapt resource value: 0x7f0a018e
			public const int Ice = 2131362190;
			
			// aapt resource value: 0x7f0a0197
			public const int InnerRelativeLayout = 2131362199;
			
			// aapt resource value: 0x7f0a0181
			public const int LayScroll = 2131362177;
			
			// aapt resource value: 0x7f0a0012
			public const int LayboutScroll = 2131361810;
			
			// aapt resource value: 0x7f0a0052
			public const int MainLayout = 2131361874;
			
			// aapt resource value: 0x7f0a018f
			public const int Mix = 2131362191;
			
			// aapt resource value: 0x7f0a01c3
			public const int OperationsTable = 2131362243;
			
			// aapt resource value: 0x7f0a018a
			public const int PCPN = 2131362186;
			
			// aapt resource value: 0x7f0a0068
			public const int Plow = 2131361896;
			
			// aapt resource value: 0x7f0a0189
			public const int RadioBtnGrp = 2131362185;
			
			// aapt resource value: 0x7f0a018b
			public const int Rain = 2131362187;
			
			// aapt resource value: 0x7f0a018d
			public const int Snow = 2131362189;
			
			// aapt resource value: 0x7f0a0190
			public const int SpinnerView = 2131362192;
			
			// aapt resource value: 0x7f0a01c4
			public const int Spott = 2131362244;
			
			// aapt resource value: 0x7f0a01c5
			public const int TemperatureBox = 2131362245;
			
			// aapt resource value: 0x7f0a006a
			public const int Tow = 2131361898;
			
			// aapt resource value: 0x7f0a0069
			public const int Wing = 2131361897;
			
			// aapt resource value: 0x7f0a0005
			public const int adjust_height = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int adjust_width = 2131361798;
			
			// aapt resource value: 0x7f0a01c6
			public const int atmosNextBtn = 2131362246;
			
			// aapt resource value: 0x7f0a000a
			public const int auto = 2131361802;
			
			// aapt resource value: 0x7f0a01b3
			public const int btab3 = 2131362227;
			
			// aapt resource value: 0x7f0a0108
			public const int btnAddPerson = 2131362056;
			
			// aapt resource value: 0x7f0a0116
			public const int btnAddUpdate = 2131362070;
			
			// aapt resource value: 0x7f0a0110
			public const int btnAddWeather = 2131362064;
			
			// aapt resource value: 0x7f0a0127
			public const int btnBack = 2131362087;
			
			// aapt resource value: 0x7f0a0074
			public const int btnBreak = 2131361908;
			
			// aapt resource value: 0x7f0a0086
			public const int btnCleanup = 2131361926;
			
			// aapt resource value: 0x7f0a012b
			public const int btnClear = 2131362091;
			
			// aapt resource value: 0x7f0a0132
			public const int btnClearLandscape = 2131362098;
			
			// aapt resource value: 0x7f0a0126
			public const int btnCommision = 2131362086;
			
			// aapt resource value: 0x7f0a008e
			public const int btnDelPic = 2131361934;
			
			// aapt resource value: 0x7f0a000e
			public const int btnDiag = 2131361806;
			
			// aapt resource value: 0x7f0a01c7
			public const int btnDone = 2131362247;
			
			// aapt resource value: 0x7f0a0084
			public const int btnDrift = 2131361924;
			
			// aapt resource value: 0x7f0a0058
			public const int btnEvent = 2131361880;
			
			// aapt resource value: 0x7f0a00d5
			public const int btnFileDelete = 2131362005;
			
			// aapt resource value: 0x7f0a00d4
			public const int btnFileOpen = 2131362004;
			
			// aapt resource value: 0x7f0a0083
			public const int btnFull = 2131361923;
			
			// aapt resource value: 0x7f0a01c8
			public const int btnGenReport = 2131362248;
			
			// aapt resource value: 0x7f0a00e1
			public const int btnGetGps = 2131362017;
			
			// aapt resource value: 0x7f0a009c
			public const int btnGetLocation = 2131361948;
			
			// aapt resource value: 0x7f0a01c9
			public const int btnGps = 2131362249;
			
			// aapt resource value: 0x7f0a01ac
			public const int btnHFog = 2131362220;
			
			// aapt resource value: 0x7f0a01a9
			public const int btnLFog = 2131362217;
			
			// aapt resource value: 0x7f0a0075
			public const int btnLogged = 2131361909;
			
			// aapt resource value: 0x7f0a0051
			public const int btnLogin = 2131361873;
			
			// aapt resource value: 0x7f0a0010
			public const int btnLogout = 2131361808;
			
			// aapt resource value: 0x7f0a019a
			public const int btnLwind = 2131362202;
			
			// aapt resource value: 0x7f0a0080
			public const int btnMainLogin = 2131361920;
			
			// aapt resource value: 0x7f0a005a
			public const int btnMap = 2131361882;
			
			// aapt resource value: 0x7f0a01ab
			public const int btnMfog = 2131362219;
			
			// aapt resource value: 0x7f0a019b
			public const int btnMwind = 2131362203;
			
			// aapt resource value: 0x7f0a0198
			public const int btnNext = 2131362200;
			
			// aapt resource value: 0x7f0a01b2
			public const int btnNext2 = 2131362226;
			
			// aapt resource value: 0x7f0a01bc
			public const int btnNext3 = 2131362236;
			
			// aapt resource value: 0x7f0a01a8
			public const int btnNoFog = 2131362216;
			
			// aapt resource value: 0x7f0a0199
			public const int btnNowind = 2131362201;
			
			// aapt resource value: 0x7f0a0073
			public const int btnOnDuty = 2131361907;
			
			// aapt resource value: 0x7f0a0059
			public const int btnOps = 2131361881;
			
			// aapt resource value: 0x7f0a0288
			public const int btnPictures = 2131362440;
			
			// aapt resource value: 0x7f0a01ca
			public const int btnReport = 2131362250;
			
			// aapt resource value: 0x7f0a000f
			public const int btnReports = 2131361807;
			
			// aapt resource value: 0x7f0a001d
			public const int btnSave = 2131361821;
			
			// aapt resource value: 0x7f0a0137
			public const int btnSearch = 2131362103;
			
			// aapt resource value: 0x7f0a0136
			public const int btnSearchLandscape = 2131362102;
			
			// aapt resource value: 0x7f0a0093
			public const int btnSendReport = 2131361939;
			
			// aapt resource value: 0x7f0a026a
			public const int btnSettings = 2131362410;
			
			// aapt resource value: 0x7f0a0289
			public const int btnSignature = 2131362441;
			
			// aapt resource value: 0x7f0a0085
			public const int btnSpott = 2131361925;
			
			// aapt resource value: 0x7f0a0057
			public const int btnStatus = 2131361879;
			
			// aapt resource value: 0x7f0a019c
			public const int btnSwind = 2131362204;
			
			// aapt resource value: 0x7f0a0091
			public const int btnTakePic = 2131361937;
			
			// aapt resource value: 0x7f0a0186
			public const int btnTimenow = 2131362182;
			
			// aapt resource value: 0x7f0a00a8
			public const int btnUpdate = 2131361960;
			
			// aapt resource value: 0x7f0a0092
			public const int btnWeatherReport = 2131361938;
			
			// aapt resource value: 0x7f0a0088
			public const int btn_Confirm = 2131361928;
			
			// aapt resource value: 0x7f0a01a3
			public const int btnclearSky = 2131362211;
			
			// aapt resource value: 0x7f0a01a4
			public const int btncloudySky = 2131362212;
			
			// aapt resource value: 0x7f0a01b1
			public const int btndriftNo = 2131362225;
			
			// aapt resource value: 0x7f0a01b0
			public const int btndriftY = 2131362224;
			
			// aapt resource value: 0x7f0a01a0
			public const int btnfairVisib = 2131362208;
			
			// aapt resource value: 0x7f0a019f
			public const int btngoodVisib = 2131362207;
			
			// aapt resource value: 0x7f0a01a5
			public const int btnovercastSky = 2131362213;
			
			// aapt resource value: 0x7f0a01a1
			public const int btnpoorVisib = 2131362209;
			
			// aapt resource value: 0x7f0a01b4
			public const int button1 = 2131362228;
			
			// aapt resource value: 0x7f0a01b5
			public const int button2 = 2131362229;
			
			// aapt resource value: 0x7f0a01b6
			public const int button3 = 2131362230;
			
			// aapt resource value: 0x7f0a01b7
			public const int button4 = 2131362231;
			
			// aapt resource value: 0x7f0a01b8
			public const int button5 = 2131362232;
			
			// aapt resource value: 0x7f0a01b9
			public const int button6 = 2131362233;
			
			// aapt resource value: 0x7f0a01ba
			public const int button7 = 2131362234;
			
			// aapt resource value: 0x7f0a01bb
			public const int button8 = 2131362235;
			
			// aapt resource value: 0x7f0a01cb
			public const int buttonDrifting_1 = 2131362251;
			
			// aapt resource value: 0x7f0a01cc
			public const int buttonDrifting_2 = 2131362252;
			
			// aapt resource value: 0x7f0a01cd
			public const int buttonDryPav = 2131362253;
			
			// aapt resource value: 0x7f0a02c0
			public const int buttonDryPav2 = 2131362496;
			
			// aapt resource value: 0x7f0a01ce
			public const int buttonFog_1 = 2131362254;
			
			// aapt resource value: 0x7f0a01cf
			public const int buttonFog_2 = 2131362255;
			
			// aapt resource value: 0x7f0a01d0
			public const int buttonFog_3 = 2131362256;
			
			// aapt resource value: 0x7f0a01d1
			public const int buttonFog_4 = 2131362257;
			
			// aapt resource value: 0x7f0a014d
			public const int buttonMap = 2131362125;
			
			// aapt resource value: 0x7f0a01d2
			public const int buttonPavcold = 2131362258;
			
			// aapt resource value: 0x7f0a02c1
			public const int buttonPavcold2 = 2131362497;
			
			// aapt resource value: 0x7f0a01d3
			public const int buttonPavwet = 2131362259;
			
			// aapt resource value: 0x7f0a02c2
			public const int buttonPavwet2 = 2131362498;
			
			// aapt resource value: 0x7f0a01d4
			public const int buttonPellets = 2131362260;
			
			// aapt resource value: 0x7f0a02c3
			public const int buttonPellets2 = 2131362499;
			
			// aapt resource value: 0x7f0a01d5
			public const int buttonPuddled = 2131362261;
			
			// aapt resource value: 0x7f0a02c4
			public const int buttonPuddled2 = 2131362500;
			
			// aapt resource value: 0x7f0a01d6
			public const int buttonSky_1 = 2131362262;
			
			// aapt resource value: 0x7f0a01d7
			public const int buttonSky_2 = 2131362263;
			
			// aapt resource value: 0x7f0a01d8
			public const int buttonSky_3 = 2131362264;
			
			// aapt resource value: 0x7f0a01d9
			public const int buttonSlushy = 2131362265;
			
			// aapt resource value: 0x7f0a02c5
			public const int buttonSlushy2 = 2131362501;
			
			// aapt resource value: 0x7f0a01da
			public const int buttonSnow = 2131362266;
			
			// aapt resource value: 0x7f0a02c6
			public const int buttonSnow2 = 2131362502;
			
			// aapt resource value: 0x7f0a01db
			public const int buttonVisibility_1 = 2131362267;
			
			// aapt resource value: 0x7f0a01dc
			public const int buttonVisibility_2 = 2131362268;
			
			// aapt resource value: 0x7f0a01dd
			public const int buttonVisibility_3 = 2131362269;
			
			// aapt resource value: 0x7f0a01de
			public const int buttonWetPav = 2131362270;
			
			// aapt resource value: 0x7f0a02c7
			public const int buttonWetPav2 = 2131362503;
			
			// aapt resource value: 0x7f0a01df
			public const int buttonWind1 = 2131362271;
			
			// aapt resource value: 0x7f0a01e0
			public const int buttonWind2 = 2131362272;
			
			// aapt resource value: 0x7f0a01e1
			public const int buttonWind3 = 2131362273;
			
			// aapt resource value: 0x7f0a01e2
			public const int buttonWind4 = 2131362274;
			
			// aapt resource value: 0x7f0a00c0
			public const int chkDmg = 2131361984;
			
			// aapt resource value: 0x7f0a01e3
			public const int chkECH = 2131362275;
			
			// aapt resource value: 0x7f0a0087
			public const int chkEchelon = 2131361927;
			
			// aapt resource value: 0x7f0a01e4
			public const int chkEcm = 2131362276;
			
			// aapt resource value: 0x7f0a00d0
			public const int chkFatal = 2131362000;
			
			// aapt resource value: 0x7f0a01e5
			public const int chkGPS = 2131362277;
			
			// aapt resource value: 0x7f0a01e6
			public const int chkModem = 2131362278;
			
			// aapt resource value: 0x7f0a00cf
			public const int chkOpp = 2131361999;
			
			// aapt resource value: 0x7f0a00d2
			public const int chkOther = 2131362002;
			
			// aapt resource value: 0x7f0a01e7
			public const int chkPlow = 2131362279;
			
			// aapt resource value: 0x7f0a0101
			public const int chkSig = 2131362049;
			
			// aapt resource value: 0x7f0a00d3
			public const int chkSign = 2131362003;
			
			// aapt resource value: 0x7f0a01e8
			public const int chkSpreader = 2131362280;
			
			// aapt resource value: 0x7f0a01e9
			public const int chkSpreading = 2131362281;
			
			// aapt resource value: 0x7f0a01ea
			public const int chkTemp = 2131362282;
			
			// aapt resource value: 0x7f0a01eb
			public const int chkTow = 2131362283;
			
			// aapt resource value: 0x7f0a010f
			public const int chkWeather = 2131362063;
			
			// aapt resource value: 0x7f0a01ec
			public const int chkWing = 2131362284;
			
			// aapt resource value: 0x7f0a01ed
			public const int clearBlue = 2131362285;
			
			// aapt resource value: 0x7f0a01ee
			public const int cloudy = 2131362286;
			
			// aapt resource value: 0x7f0a000b
			public const int dark = 2131361803;
			
			// aapt resource value: 0x7f0a01ef
			public const int deepRoadLN = 2131362287;
			
			// aapt resource value: 0x7f0a01f0
			public const int deepRoadSG = 2131362288;
			
			// aapt resource value: 0x7f0a01f1
			public const int deleteBtn = 2131362289;
			
			// aapt resource value: 0x7f0a01f2
			public const int deletePictureGallery = 2131362290;
			
			// aapt resource value: 0x7f0a0131
			public const int deviceId = 2131362097;
			
			// aapt resource value: 0x7f0a00df
			public const int dots = 2131362015;
			
			// aapt resource value: 0x7f0a01f3
			public const int drift1 = 2131362291;
			
			// aapt resource value: 0x7f0a01f4
			public const int drift2 = 2131362292;
			
			// aapt resource value: 0x7f0a01f5
			public const int dryRoad = 2131362293;
			
			// aapt resource value: 0x7f0a01f6
			public const int dynamicLayout = 2131362294;
			
			// aapt resource value: 0x7f0a0067
			public const int ecm = 2131361895;
			
			// aapt resource value: 0x7f0a017b
			public const int ecmCoolant = 2131362171;
			
			// aapt resource value: 0x7f0a0177
			public const int ecmDate = 2131362167;
			
			// aapt resource value: 0x7f0a017e
			public const int ecmOil = 2131362174;
			
			// aapt resource value: 0x7f0a0179
			public const int ecmRPM = 2131362169;
			
			// aapt resource value: 0x7f0a00d7
			public const int filesView = 2131362007;
			
			// aapt resource value: 0x7f0a0021
			public const int fillerRow = 2131361825;
			
			// aapt resource value: 0x7f0a01f7
			public const int fog1 = 2131362295;
			
			// aapt resource value: 0x7f0a01f8
			public const int fog2 = 2131362296;
			
			// aapt resource value: 0x7f0a01f9
			public const int fog3 = 2131362297;
			
			// aapt resource value: 0x7f0a01fa
			public const int frame = 2131362298;
			
			// aapt resource value: 0x7f0a0015
			public const int frm = 2131361813;
			
			// aapt resource value: 0x7f0a01fb
			public const int fromDate = 2131362299;
			
			// aapt resource value: 0x7f0a01fc
			public const int fromDateField = 2131362300;
			
			// aapt resource value: 0x7f0a01fd
			public const int fromTime = 2131362301;
			
			// aapt resource value: 0x7f0a01fe
			public const int fromTimeField = 2131362302;
			
			// aapt resource value: 0x7f0a008d
			public const int gallery = 2131361933;
			
			// aapt resource value: 0x7f0a01ff
			public const int gallery1 = 2131362303;
			
			// aapt resource value: 0x7f0a0066
			public const int gps = 2131361894;
			
			// aapt resource value: 0x7f0a0200
			public const int gpsBox = 2131362304;
			
			// aapt resource value: 0x7f0a0143
			public const int gpsGPS = 2131362115;
			
			// aapt resource value: 0x7f0a0148
			public const int gpsHeading = 2131362120;
			
			// aapt resource value: 0x7f0a014a
			public const int gpsLatitude = 2131362122;
			
			// aapt resource value: 0x7f0a0140
			public const int gpsLogin = 2131362112;
			
			// aapt resource value: 0x7f0a014c
			public const int gpsLongitude = 2131362124;
			
			// aapt resource value: 0x7f0a013c
			public const int gpsServer = 2131362108;
			
			// aapt resource value: 0x7f0a0145
			public const int gpsSpeed = 2131362117;
			
			// aapt resource value: 0x7f0a0055
			public const int gpsStatus = 2131361877;
			
			// aapt resource value: 0x7f0a013d
			public const int gpsWrite = 2131362109;
			
			// aapt resource value: 0x7f0a0201
			public const int head_image = 2131362305;
			
			// aapt resource value: 0x7f0a0000
			public const int hybrid = 2131361792;
			
			// aapt resource value: 0x7f0a0007
			public const int icon_only = 2131361799;
			
			// aapt resource value: 0x7f0a0202
			public const int icyRoadHD = 2131362306;
			
			// aapt resource value: 0x7f0a0203
			public const int icyRoadSD = 2131362307;
			
			// aapt resource value: 0x7f0a008f
			public const int imageView1 = 2131361935;
			
			// aapt resource value: 0x7f0a0077
			public const int imgLogo = 2131361911;
			
			// aapt resource value: 0x7f0a0102
			public const int imgMain = 2131362050;
			
			// aapt resource value: 0x7f0a0204
			public const int innerLayout = 2131362308;
			
			// aapt resource value: 0x7f0a0205
			public const int lastSpread = 2131362309;
			
			// aapt resource value: 0x7f0a0206
			public const int lastTemp = 2131362310;
			
			// aapt resource value: 0x7f0a0071
			public const int lastlog = 2131361905;
			
			// aapt resource value: 0x7f0a0076
			public const int layoutMainLogin = 2131361910;
			
			// aapt resource value: 0x7f0a00b5
			public const int lblCollision = 2131361973;
			
			// aapt resource value: 0x7f0a011d
			public const int lblCustomer = 2131362077;
			
			// aapt resource value: 0x7f0a0207
			public const int lblDatabase = 2131362311;
			
			// aapt resource value: 0x7f0a00a0
			public const int lblDate = 2131361952;
			
			// aapt resource value: 0x7f0a00aa
			public const int lblDatePrep = 2131361962;
			
			// aapt resource value: 0x7f0a0023
			public const int lblDay1 = 2131361827;
			
			// aapt resource value: 0x7f0a003c
			public const int lblDay10 = 2131361852;
			
			// aapt resource value: 0x7f0a003d
			public const int lblDay11 = 2131361853;
			
			// aapt resource value: 0x7f0a003e
			public const int lblDay12 = 2131361854;
			
			// aapt resource value: 0x7f0a003f
			public const int lblDay13 = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int lblDay14 = 2131361856;
			
			// aapt resource value: 0x7f0a0024
			public const int lblDay2 = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public const int lblDay3 = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public const int lblDay4 = 2131361830;
			
			// aapt resource value: 0x7f0a0027
			public const int lblDay5 = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int lblDay6 = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int lblDay7 = 2131361833;
			
			// aapt resource value: 0x7f0a003a
			public const int lblDay8 = 2131361850;
			
			// aapt resource value: 0x7f0a003b
			public const int lblDay9 = 2131361851;
			
			// aapt resource value: 0x7f0a0022
			public const int lblDays = 2131361826;
			
			// aapt resource value: 0x7f0a00f2
			public const int lblDesc = 2131362034;
			
			// aapt resource value: 0x7f0a00f5
			public const int lblDescOI = 2131362037;
			
			// aapt resource value: 0x7f0a00f3
			public const int lblDescPlus = 2131362035;
			
			// aapt resource value: 0x7f0a00f9
			public const int lblDetour = 2131362041;
			
			// aapt resource value: 0x7f0a00e4
			public const int lblDirection = 2131362020;
			
			// aapt resource value: 0x7f0a0095
			public const int lblHwy = 2131361941;
			
			// aapt resource value: 0x7f0a00e7
			public const int lblIntersection = 2131362023;
			
			// aapt resource value: 0x7f0a00dc
			public const int lblLoc = 2131362012;
			
			// aapt resource value: 0x7f0a00dd
			public const int lblLocPlus = 2131362013;
			
			// aapt resource value: 0x7f0a004a
			public const int lblOffDUty10 = 2131361866;
			
			// aapt resource value: 0x7f0a0035
			public const int lblOffDUty3 = 2131361845;
			
			// aapt resource value: 0x7f0a0033
			public const int lblOffDuty1 = 2131361843;
			
			// aapt resource value: 0x7f0a004b
			public const int lblOffDuty11 = 2131361867;
			
			// aapt resource value: 0x7f0a004c
			public const int lblOffDuty12 = 2131361868;
			
			// aapt resource value: 0x7f0a004d
			public const int lblOffDuty13 = 2131361869;
			
			// aapt resource value: 0x7f0a004e
			public const int lblOffDuty14 = 2131361870;
			
			// aapt resource value: 0x7f0a0034
			public const int lblOffDuty2 = 2131361844;
			
			// aapt resource value: 0x7f0a0036
			public const int lblOffDuty4 = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int lblOffDuty5 = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int lblOffDuty6 = 2131361848;
			
			// aapt resource value: 0x7f0a0039
			public const int lblOffDuty7 = 2131361849;
			
			// aapt resource value: 0x7f0a0048
			public const int lblOffDuty8 = 2131361864;
			
			// aapt resource value: 0x7f0a0049
			public const int lblOffDuty9 = 2131361865;
			
			// aapt resource value: 0x7f0a0032
			public const int lblOffDutyLabel = 2131361842;
			
			// aapt resource value: 0x7f0a0043
			public const int lblOnDUty10 = 2131361859;
			
			// aapt resource value: 0x7f0a0044
			public const int lblOnDUty11 = 2131361860;
			
			// aapt resource value: 0x7f0a002d
			public const int lblOnDUty3 = 2131361837;
			
			// aapt resource value: 0x7f0a002e
			public const int lblOnDUty4 = 2131361838;
			
			// aapt resource value: 0x7f0a002b
			public const int lblOnDuty1 = 2131361835;
			
			// aapt resource value: 0x7f0a0045
			public const int lblOnDuty12 = 2131361861;
			
			// aapt resource value: 0x7f0a0046
			public const int lblOnDuty13 = 2131361862;
			
			// aapt resource value: 0x7f0a0047
			public const int lblOnDuty14 = 2131361863;
			
			// aapt resource value: 0x7f0a002c
			public const int lblOnDuty2 = 2131361836;
			
			// aapt resource value: 0x7f0a002f
			public const int lblOnDuty5 = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int lblOnDuty6 = 2131361840;
			
			// aapt resource value: 0x7f0a0031
			public const int lblOnDuty7 = 2131361841;
			
			// aapt resource value: 0x7f0a0041
			public const int lblOnDuty8 = 2131361857;
			
			// aapt resource value: 0x7f0a0042
			public const int lblOnDuty9 = 2131361858;
			
			// aapt resource value: 0x7f0a002a
			public const int lblOnDutyLabel = 2131361834;
			
			// aapt resource value: 0x7f0a00fa
			public const int lblOther = 2131362042;
			
			// aapt resource value: 0x7f0a004f
			public const int lblPassword = 2131361871;
			
			// aapt resource value: 0x7f0a00cb
			public const int lblPhone = 2131361995;
			
			// aapt resource value: 0x7f0a00f7
			public const int lblPhysical = 2131362039;
			
			// aapt resource value: 0x7f0a00fd
			public const int lblPic = 2131362045;
			
			// aapt resource value: 0x7f0a00fe
			public const int lblPicPlus = 2131362046;
			
			// aapt resource value: 0x7f0a00e2
			public const int lblPosition = 2131362018;
			
			// aapt resource value: 0x7f0a0105
			public const int lblPpl = 2131362053;
			
			// aapt resource value: 0x7f0a0106
			public const int lblPplPlus = 2131362054;
			
			// aapt resource value: 0x7f0a00c8
			public const int lblPrep = 2131361992;
			
			// aapt resource value: 0x7f0a0208
			public const int lblServer = 2131362312;
			
			// aapt resource value: 0x7f0a00ea
			public const int lblTime = 2131362026;
			
			// aapt resource value: 0x7f0a00eb
			public const int lblTimePlus = 2131362027;
			
			// aapt resource value: 0x7f0a0113
			public const int lblUpdates = 2131362067;
			
			// aapt resource value: 0x7f0a0114
			public const int lblUpdatesPlus = 2131362068;
			
			// aapt resource value: 0x7f0a011a
			public const int lblVersion = 2131362074;
			
			// aapt resource value: 0x7f0a0209
			public const int lblWarning = 2131362313;
			
			// aapt resource value: 0x7f0a010c
			public const int lblWeather = 2131362060;
			
			// aapt resource value: 0x7f0a010d
			public const int lblWeatherPlus = 2131362061;
			
			// aapt resource value: 0x7f0a0124
			public const int lblWebService = 2131362084;
			
			// aapt resource value: 0x7f0a0097
			public const int lbllocdet = 2131361943;
			
			// aapt resource value: 0x7f0a000c
			public const int light = 2131361804;
			
			// aapt resource value: 0x7f0a0053
			public const int linearLayout1 = 2131361875;
			
			// aapt resource value: 0x7f0a0188
			public const int linearLayout2 = 2131362184;
			
			// aapt resource value: 0x7f0a0019
			public const int lstRes = 2131361817;
			
			// aapt resource value: 0x7f0a007e
			public const int lstRoutes = 2131361918;
			
			// aapt resource value: 0x7f0a0125
			public const int lstWebService = 2131362085;
			
			// aapt resource value: 0x7f0a0123
			public const int lstYard = 2131362083;
			
			// aapt resource value: 0x7f0a020a
			public const int mainLayout = 2131362314;
			
			// aapt resource value: 0x7f0a001e
			public const int map = 2131361822;
			
			// aapt resource value: 0x7f0a020b
			public const int mapFrame = 2131362315;
			
			// aapt resource value: 0x7f0a020c
			public const int message = 2131362316;
			
			// aapt resource value: 0x7f0a020d
			public const int mngrTabHost = 2131362317;
			
			// aapt resource value: 0x7f0a0065
			public const int modem = 2131361893;
			
			// aapt resource value: 0x7f0a020e
			public const int modemBox = 2131362318;
			
			// aapt resource value: 0x7f0a0155
			public const int modemCell = 2131362133;
			
			// aapt resource value: 0x7f0a0151
			public const int modemDCD = 2131362129;
			
			// aapt resource value: 0x7f0a0153
			public const int modemModem = 2131362131;
			
			// aapt resource value: 0x7f0a0001
			public const int none = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int normal = 2131361794;
			
			// aapt resource value: 0x7f0a020f
			public const int now = 2131362319;
			
			// aapt resource value: 0x7f0a0210
			public const int nowBtn = 2131362320;
			
			// aapt resource value: 0x7f0a0211
			public const int openBtn = 2131362321;
			
			// aapt resource value: 0x7f0a0081
			public const int opsLayout = 2131361921;
			
			// aapt resource value: 0x7f0a0212
			public const int overcast = 2131362322;
			
			// aapt resource value: 0x7f0a0213
			public const int percipirationType = 2131362323;
			
			// aapt resource value: 0x7f0a0214
			public const int percipitationNextBtn = 2131362324;
			
			// aapt resource value: 0x7f0a0215
			public const int percipitationSpinnerLayout = 2131362325;
			
			// aapt resource value: 0x7f0a0216
			public const int plowBox = 2131362326;
			
			// aapt resource value: 0x7f0a0217
			public const int pptTypeGroup = 2131362327;
			
			// aapt resource value: 0x7f0a0089
			public const int radioGroup2 = 2131361929;
			
			// aapt resource value: 0x7f0a008c
			public const int rdoBreak = 2131361932;
			
			// aapt resource value: 0x7f0a008b
			public const int rdoOffDuty = 2131361931;
			
			// aapt resource value: 0x7f0a008a
			public const int rdoOnDuty = 2131361930;
			
			// aapt resource value: 0x7f0a0218
			public const int roadNextBtn = 2131362328;
			
			// aapt resource value: 0x7f0a02c8
			public const int roadSendBtn = 2131362504;
			
			// aapt resource value: 0x7f0a0129
			public const int rootView = 2131362089;
			
			// aapt resource value: 0x7f0a0003
			public const int satellite = 2131361795;
			
			// aapt resource value: 0x7f0a0219
			public const int saveBtn = 2131362329;
			
			// aapt resource value: 0x7f0a00d9
			public const int scrollView = 2131362009;
			
			// aapt resource value: 0x7f0a0016
			public const int scrollView1 = 2131361814;
			
			// aapt resource value: 0x7f0a0180
			public const int scrollWe = 2131362176;
			
			// aapt resource value: 0x7f0a00d6
			public const int scrollview1 = 2131362006;
			
			// aapt resource value: 0x7f0a00da
			public const int scvMain = 2131362010;
			
			// aapt resource value: 0x7f0a021a
			public const int signaturePad = 2131362330;
			
			// aapt resource value: 0x7f0a012a
			public const int signatureView = 2131362090;
			
			// aapt resource value: 0x7f0a021b
			public const int snowRoadHD = 2131362331;
			
			// aapt resource value: 0x7f0a021c
			public const int snowRoadSD = 2131362332;
			
			// aapt resource value: 0x7f0a019d
			public const int space1 = 2131362205;
			
			// aapt resource value: 0x7f0a0187
			public const int space2 = 2131362183;
			
			// aapt resource value: 0x7f0a01a6
			public const int space3 = 2131362214;
			
			// aapt resource value: 0x7f0a01ad
			public const int space4 = 2131362221;
			
			// aapt resource value: 0x7f0a0182
			public const int space5 = 2131362178;
			
			// aapt resource value: 0x7f0a0191
			public const int spinner1 = 2131362193;
			
			// aapt resource value: 0x7f0a0192
			public const int spinner2 = 2131362194;
			
			// aapt resource value: 0x7f0a0193
			public const int spinner3 = 2131362195;
			
			// aapt resource value: 0x7f0a0194
			public const int spinner4 = 2131362196;
			
			// aapt resource value: 0x7f0a0195
			public const int spinner5 = 2131362197;
			
			// aapt resource value: 0x7f0a0196
			public const int spinner6 = 2131362198;
			
			// aapt resource value: 0x7f0a00e5
			public const int spnDirection = 2131362021;
			
			// aapt resource value: 0x7f0a00e3
			public const int spnHwy = 2131362019;
			
			// aapt resource value: 0x7f0a00e6
			public const int spnLocHwy = 2131362022;
			
			// aapt resource value: 0x7f0a0169
			public const int spreadDate = 2131362153;
			
			// aapt resource value: 0x7f0a016b
			public const int spreadDry = 2131362155;
			
			// aapt resource value: 0x7f0a006d
			public const int spreadRate = 2131361901;
			
			// aapt resource value: 0x7f0a0171
			public const int spreadRateDry = 2131362161;
			
			// aapt resource value: 0x7f0a0174
			public const int spreadRateWet = 2131362164;
			
			// aapt resource value: 0x7f0a016e
			public const int spreadWet = 2131362158;
			
			// aapt resource value: 0x7f0a006b
			public const int spreader = 2131361899;
			
			// aapt resource value: 0x7f0a021d
			public const int spreaderBox = 2131362333;
			
			// aapt resource value: 0x7f0a006c
			public const int spreading = 2131361900;
			
			// aapt resource value: 0x7f0a0008
			public const int standard = 2131361800;
			
			// aapt resource value: 0x7f0a012c
			public const int statLayout = 2131362092;
			
			// aapt resource value: 0x7f0a017f
			public const int tabHost1 = 2131362175;
			
			// aapt resource value: 0x7f0a012d
			public const int tabhost = 2131362093;
			
			// aapt resource value: 0x7f0a012e
			public const int tabhostt = 2131362094;
			
			// aapt resource value: 0x7f0a011b
			public const int tableDB = 2131362075;
			
			// aapt resource value: 0x7f0a0054
			public const int tableLayout1 = 2131361876;
			
			// aapt resource value: 0x7f0a0090
			public const int tableLayout2 = 2131361936;
			
			// aapt resource value: 0x7f0a00f0
			public const int tableLayout3 = 2131362032;
			
			// aapt resource value: 0x7f0a00fb
			public const int tableLayout4 = 2131362043;
			
			// aapt resource value: 0x7f0a01af
			public const int tableLayout5 = 2131362223;
			
			// aapt resource value: 0x7f0a0103
			public const int tableLayout6 = 2131362051;
			
			// aapt resource value: 0x7f0a010a
			public const int tableLayout7 = 2131362058;
			
			// aapt resource value: 0x7f0a0111
			public const int tableLayout8 = 2131362065;
			
			// aapt resource value: 0x7f0a0020
			public const int tableLayoutHos = 2131361824;
			
			// aapt resource value: 0x7f0a0082
			public const int tableLayoutOps = 2131361922;
			
			// aapt resource value: 0x7f0a0014
			public const int tableRow1 = 2131361812;
			
			// aapt resource value: 0x7f0a009b
			public const int tableRow10 = 2131361947;
			
			// aapt resource value: 0x7f0a009e
			public const int tableRow11 = 2131361950;
			
			// aapt resource value: 0x7f0a009f
			public const int tableRow12 = 2131361951;
			
			// aapt resource value: 0x7f0a014f
			public const int tableRow13 = 2131362127;
			
			// aapt resource value: 0x7f0a0158
			public const int tableRow14 = 2131362136;
			
			// aapt resource value: 0x7f0a015e
			public const int tableRow15 = 2131362142;
			
			// aapt resource value: 0x7f0a0156
			public const int tableRow16 = 2131362134;
			
			// aapt resource value: 0x7f0a00b1
			public const int tableRow17 = 2131361969;
			
			// aapt resource value: 0x7f0a00b2
			public const int tableRow18 = 2131361970;
			
			// aapt resource value: 0x7f0a00b4
			public const int tableRow19 = 2131361972;
			
			// aapt resource value: 0x7f0a005f
			public const int tableRow2 = 2131361887;
			
			// aapt resource value: 0x7f0a00b6
			public const int tableRow20 = 2131361974;
			
			// aapt resource value: 0x7f0a00b8
			public const int tableRow21 = 2131361976;
			
			// aapt resource value: 0x7f0a00bb
			public const int tableRow22 = 2131361979;
			
			// aapt resource value: 0x7f0a0165
			public const int tableRow23 = 2131362149;
			
			// aapt resource value: 0x7f0a0167
			public const int tableRow24 = 2131362151;
			
			// aapt resource value: 0x7f0a00bd
			public const int tableRow25 = 2131361981;
			
			// aapt resource value: 0x7f0a00be
			public const int tableRow26 = 2131361982;
			
			// aapt resource value: 0x7f0a016c
			public const int tableRow28 = 2131362156;
			
			// aapt resource value: 0x7f0a016f
			public const int tableRow29 = 2131362159;
			
			// aapt resource value: 0x7f0a0062
			public const int tableRow3 = 2131361890;
			
			// aapt resource value: 0x7f0a0172
			public const int tableRow30 = 2131362162;
			
			// aapt resource value: 0x7f0a015b
			public const int tableRow31 = 2131362139;
			
			// aapt resource value: 0x7f0a0146
			public const int tableRow32 = 2131362118;
			
			// aapt resource value: 0x7f0a00c1
			public const int tableRow33 = 2131361985;
			
			// aapt resource value: 0x7f0a00c2
			public const int tableRow34 = 2131361986;
			
			// aapt resource value: 0x7f0a00c4
			public const int tableRow35 = 2131361988;
			
			// aapt resource value: 0x7f0a00ca
			public const int tableRow36 = 2131361994;
			
			// aapt resource value: 0x7f0a00a9
			public const int tableRow37 = 2131361961;
			
			// aapt resource value: 0x7f0a017c
			public const int tableRow38 = 2131362172;
			
			// aapt resource value: 0x7f0a00cd
			public const int tableRow39 = 2131361997;
			
			// aapt resource value: 0x7f0a0070
			public const int tableRow4 = 2131361904;
			
			// aapt resource value: 0x7f0a00ce
			public const int tableRow40 = 2131361998;
			
			// aapt resource value: 0x7f0a00d1
			public const int tableRow41 = 2131362001;
			
			// aapt resource value: 0x7f0a00a7
			public const int tableRow42 = 2131361959;
			
			// aapt resource value: 0x7f0a00a2
			public const int tableRow43 = 2131361954;
			
			// aapt resource value: 0x7f0a00a5
			public const int tableRow44 = 2131361957;
			
			// aapt resource value: 0x7f0a00ac
			public const int tableRow45 = 2131361964;
			
			// aapt resource value: 0x7f0a0133
			public const int tableRow48 = 2131362099;
			
			// aapt resource value: 0x7f0a007f
			public const int tableRow5 = 2131361919;
			
			// aapt resource value: 0x7f0a0094
			public const int tableRow6 = 2131361940;
			
			// aapt resource value: 0x7f0a013e
			public const int tableRow7 = 2131362110;
			
			// aapt resource value: 0x7f0a0141
			public const int tableRow8 = 2131362113;
			
			// aapt resource value: 0x7f0a0099
			public const int tableRow9 = 2131361945;
			
			// aapt resource value: 0x7f0a01aa
			public const int tableRowfog = 2131362218;
			
			// aapt resource value: 0x7f0a000d
			public const int tblBrockRoad = 2131361805;
			
			// aapt resource value: 0x7f0a0013
			public const int tblCameraSetup = 2131361811;
			
			// aapt resource value: 0x7f0a00f4
			public const int tblDesc = 2131362036;
			
			// aapt resource value: 0x7f0a005c
			public const int tblEvent = 2131361884;
			
			// aapt resource value: 0x7f0a0072
			public const int tblHOS = 2131361906;
			
			// aapt resource value: 0x7f0a021e
			public const int tblHos = 2131362334;
			
			// aapt resource value: 0x7f0a012f
			public const int tblLayoutTruck = 2131362095;
			
			// aapt resource value: 0x7f0a00e0
			public const int tblLocation = 2131362016;
			
			// aapt resource value: 0x7f0a0078
			public const int tblLoginMain = 2131361912;
			
			// aapt resource value: 0x7f0a005b
			public const int tblMap = 2131361883;
			
			// aapt resource value: 0x7f0a0100
			public const int tblPic = 2131362048;
			
			// aapt resource value: 0x7f0a0109
			public const int tblPpl = 2131362057;
			
			// aapt resource value: 0x7f0a021f
			public const int tblSettingMain = 2131362335;
			
			// aapt resource value: 0x7f0a0064
			public const int tblStatus = 2131361892;
			
			// aapt resource value: 0x7f0a00ec
			public const int tblTime = 2131362028;
			
			// aapt resource value: 0x7f0a013a
			public const int tblTruckInfo = 2131362106;
			
			// aapt resource value: 0x7f0a0117
			public const int tblUpdate = 2131362071;
			
			// aapt resource value: 0x7f0a010e
			public const int tblWeather = 2131362062;
			
			// aapt resource value: 0x7f0a0017
			public const int tblsettingsCamera = 2131361815;
			
			// aapt resource value: 0x7f0a0118
			public const int tblsettingsmain = 2131362072;
			
			// aapt resource value: 0x7f0a015a
			public const int tempAir = 2131362138;
			
			// aapt resource value: 0x7f0a0160
			public const int tempPlow = 2131362144;
			
			// aapt resource value: 0x7f0a015d
			public const int tempRoad = 2131362141;
			
			// aapt resource value: 0x7f0a0164
			public const int tempTow = 2131362148;
			
			// aapt resource value: 0x7f0a006f
			public const int tempValue = 2131361903;
			
			// aapt resource value: 0x7f0a0162
			public const int tempWing = 2131362146;
			
			// aapt resource value: 0x7f0a006e
			public const int temperature = 2131361902;
			
			// aapt resource value: 0x7f0a0004
			public const int terrain = 2131361796;
			
			// aapt resource value: 0x7f0a00d8
			public const int textItem = 2131362008;
			
			// aapt resource value: 0x7f0a0138
			public const int textStatus = 2131362104;
			
			// aapt resource value: 0x7f0a007d
			public const int textView1 = 2131361917;
			
			// aapt resource value: 0x7f0a0079
			public const int textView10 = 2131361913;
			
			// aapt resource value: 0x7f0a0163
			public const int textView139 = 2131362147;
			
			// aapt resource value: 0x7f0a0166
			public const int textView140 = 2131362150;
			
			// aapt resource value: 0x7f0a0168
			public const int textView141 = 2131362152;
			
			// aapt resource value: 0x7f0a016a
			public const int textView142 = 2131362154;
			
			// aapt resource value: 0x7f0a00b9
			public const int textView15 = 2131361977;
			
			// aapt resource value: 0x7f0a016d
			public const int textView150 = 2131362157;
			
			// aapt resource value: 0x7f0a0170
			public const int textView151 = 2131362160;
			
			// aapt resource value: 0x7f0a0173
			public const int textView154 = 2131362163;
			
			// aapt resource value: 0x7f0a013b
			public const int textView17 = 2131362107;
			
			// aapt resource value: 0x7f0a015c
			public const int textView176 = 2131362140;
			
			// aapt resource value: 0x7f0a0147
			public const int textView179 = 2131362119;
			
			// aapt resource value: 0x7f0a00ed
			public const int textView19 = 2131362029;
			
			// aapt resource value: 0x7f0a011e
			public const int textView2 = 2131362078;
			
			// aapt resource value: 0x7f0a0175
			public const int textView205 = 2131362165;
			
			// aapt resource value: 0x7f0a0178
			public const int textView206 = 2131362168;
			
			// aapt resource value: 0x7f0a017a
			public const int textView207 = 2131362170;
			
			// aapt resource value: 0x7f0a017d
			public const int textView208 = 2131362173;
			
			// aapt resource value: 0x7f0a00a3
			public const int textView21 = 2131361955;
			
			// aapt resource value: 0x7f0a0176
			public const int textView214 = 2131362166;
			
			// aapt resource value: 0x7f0a0121
			public const int textView22 = 2131362081;
			
			// aapt resource value: 0x7f0a0018
			public const int textView25 = 2131361816;
			
			// aapt resource value: 0x7f0a00ad
			public const int textView26 = 2131361965;
			
			// aapt resource value: 0x7f0a0134
			public const int textView276 = 2131362100;
			
			// aapt resource value: 0x7f0a01a2
			public const int textView3 = 2131362210;
			
			// aapt resource value: 0x7f0a013f
			public const int textView37 = 2131362111;
			
			// aapt resource value: 0x7f0a0142
			public const int textView38 = 2131362114;
			
			// aapt resource value: 0x7f0a0149
			public const int textView39 = 2131362121;
			
			// aapt resource value: 0x7f0a01a7
			public const int textView4 = 2131362215;
			
			// aapt resource value: 0x7f0a014b
			public const int textView40 = 2131362123;
			
			// aapt resource value: 0x7f0a01ae
			public const int textView5 = 2131362222;
			
			// aapt resource value: 0x7f0a0183
			public const int textView6 = 2131362179;
			
			// aapt resource value: 0x7f0a0144
			public const int textView72 = 2131362116;
			
			// aapt resource value: 0x7f0a014e
			public const int textView73 = 2131362126;
			
			// aapt resource value: 0x7f0a0150
			public const int textView74 = 2131362128;
			
			// aapt resource value: 0x7f0a0152
			public const int textView75 = 2131362130;
			
			// aapt resource value: 0x7f0a0154
			public const int textView76 = 2131362132;
			
			// aapt resource value: 0x7f0a0157
			public const int textView77 = 2131362135;
			
			// aapt resource value: 0x7f0a0159
			public const int textView78 = 2131362137;
			
			// aapt resource value: 0x7f0a009a
			public const int textView8 = 2131361946;
			
			// aapt resource value: 0x7f0a015f
			public const int textView94 = 2131362143;
			
			// aapt resource value: 0x7f0a0161
			public const int textView95 = 2131362145;
			
			// aapt resource value: 0x7f0a0220
			public const int towBox = 2131362336;
			
			// aapt resource value: 0x7f0a00de
			public const int tr12 = 2131362014;
			
			// aapt resource value: 0x7f0a0115
			public const int trAddButton = 2131362069;
			
			// aapt resource value: 0x7f0a0107
			public const int trAddPerson = 2131362055;
			
			// aapt resource value: 0x7f0a00ff
			public const int trAddPic = 2131362047;
			
			// aapt resource value: 0x7f0a00f1
			public const int trDesc = 2131362033;
			
			// aapt resource value: 0x7f0a00db
			public const int trLocation = 2131362011;
			
			// aapt resource value: 0x7f0a00fc
			public const int trPic = 2131362044;
			
			// aapt resource value: 0x7f0a0104
			public const int trPpl = 2131362052;
			
			// aapt resource value: 0x7f0a00e9
			public const int trTime = 2131362025;
			
			// aapt resource value: 0x7f0a0112
			public const int trUpdates = 2131362066;
			
			// aapt resource value: 0x7f0a010b
			public const int trWeather = 2131362059;
			
			// aapt resource value: 0x7f0a00b7
			public const int txAccDesc = 2131361975;
			
			// aapt resource value: 0x7f0a0060
			public const int txt = 2131361888;
			
			// aapt resource value: 0x7f0a00ee
			public const int txtArrivalDate = 2131362030;
			
			// aapt resource value: 0x7f0a00ef
			public const int txtArrivalTime = 2131362031;
			
			// aapt resource value: 0x7f0a0061
			public const int txtBoundEvent = 2131361889;
			
			// aapt resource value: 0x7f0a00af
			public const int txtClearDate = 2131361967;
			
			// aapt resource value: 0x7f0a00b0
			public const int txtClearTime = 2131361968;
			
			// aapt resource value: 0x7f0a00a1
			public const int txtCollDate = 2131361953;
			
			// aapt resource value: 0x7f0a00a4
			public const int txtCollTime = 2131361956;
			
			// aapt resource value: 0x7f0a00c6
			public const int txtConaTitle = 2131361990;
			
			// aapt resource value: 0x7f0a00c5
			public const int txtContract = 2131361989;
			
			// aapt resource value: 0x7f0a00c7
			public const int txtContractEquip = 2131361991;
			
			// aapt resource value: 0x7f0a011c
			public const int txtDB = 2131362076;
			
			// aapt resource value: 0x7f0a00f6
			public const int txtDesc = 2131362038;
			
			// aapt resource value: 0x7f0a00b3
			public const int txtDetour = 2131361971;
			
			// aapt resource value: 0x7f0a007a
			public const int txtDriver = 2131361914;
			
			// aapt resource value: 0x7f0a00ba
			public const int txtFait = 2131361978;
			
			// aapt resource value: 0x7f0a0184
			public const int txtFromDate = 2131362180;
			
			// aapt resource value: 0x7f0a0185
			public const int txtFromTime = 2131362181;
			
			// aapt resource value: 0x7f0a0096
			public const int txtHWY = 2131361942;
			
			// aapt resource value: 0x7f0a02f0
			public const int txtHeight = 2131362544;
			
			// aapt resource value: 0x7f0a001c
			public const int txtHours = 2131361820;
			
			// aapt resource value: 0x7f0a011f
			public const int txtID = 2131362079;
			
			// aapt resource value: 0x7f0a0221
			public const int txtId = 2131362337;
			
			// aapt resource value: 0x7f0a00bc
			public const int txtInj = 2131361980;
			
			// aapt resource value: 0x7f0a00e8
			public const int txtIntersection = 2131362024;
			
			// aapt resource value: 0x7f0a001b
			public const int txtInterval = 2131361819;
			
			// aapt resource value: 0x7f0a007b
			public const int txtLPassword = 2131361915;
			
			// aapt resource value: 0x7f0a0222
			public const int txtLastLog = 2131362338;
			
			// aapt resource value: 0x7f0a0223
			public const int txtLastSpread = 2131362339;
			
			// aapt resource value: 0x7f0a0224
			public const int txtLastTemp = 2131362340;
			
			// aapt resource value: 0x7f0a00a6
			public const int txtLastUpdated = 2131361958;
			
			// aapt resource value: 0x7f0a009d
			public const int txtLat = 2131361949;
			
			// aapt resource value: 0x7f0a0098
			public const int txtLocationDet = 2131361944;
			
			// aapt resource value: 0x7f0a0225
			public const int txtOOBEvent = 2131362341;
			
			// aapt resource value: 0x7f0a0063
			public const int txtOppEvent = 2131361891;
			
			// aapt resource value: 0x7f0a0226
			public const int txtOpxEvent = 2131362342;
			
			// aapt resource value: 0x7f0a00c3
			public const int txtOther = 2131361987;
			
			// aapt resource value: 0x7f0a0050
			public const int txtPassword = 2131361872;
			
			// aapt resource value: 0x7f0a0122
			public const int txtPhone = 2131362082;
			
			// aapt resource value: 0x7f0a00bf
			public const int txtPhy = 2131361983;
			
			// aapt resource value: 0x7f0a00f8
			public const int txtPhysical = 2131362040;
			
			// aapt resource value: 0x7f0a00c9
			public const int txtPrep = 2131361993;
			
			// aapt resource value: 0x7f0a00cc
			public const int txtPrepPhone = 2131361996;
			
			// aapt resource value: 0x7f0a001a
			public const int txtQuality = 2131361818;
			
			// aapt resource value: 0x7f0a00ab
			public const int txtReportDate = 2131361963;
			
			// aapt resource value: 0x7f0a00ae
			public const int txtReportTime = 2131361966;
			
			// aapt resource value: 0x7f0a0120
			public const int txtServer = 2131362080;
			
			// aapt resource value: 0x7f0a005e
			public const int txtSpeedEvent = 2131361886;
			
			// aapt resource value: 0x7f0a005d
			public const int txtSpeedEvt = 2131361885;
			
			// aapt resource value: 0x7f0a0056
			public const int txtStatus = 2131361878;
			
			// aapt resource value: 0x7f0a007c
			public const int txtTruckID = 2131361916;
			
			// aapt resource value: 0x7f0a0119
			public const int txtVer = 2131362073;
			
			// aapt resource value: 0x7f0a0128
			public const int txtWarning = 2131362088;
			
			// aapt resource value: 0x7f0a02f1
			public const int txtWidth = 2131362545;
			
			// aapt resource value: 0x7f0a0135
			public const int vehicleId = 2131362101;
			
			// aapt resource value: 0x7f0a0130
			public const int view1 = 2131362096;
			
			// aapt resource value: 0x7f0a0139
			public const int view2 = 2131362105;
			
			// aapt resource value: 0x7f0a0227
			public const int vis1 = 2131362343;
			
			// aapt resource value: 0x7f0a0228
			public const int vis2 = 2131362344;
			
			// aapt resource value: 0x7f0a0229
			public const int vis3 = 2131362345;
			
			// aapt resource value: 0x7f0a022a
			public const int weatherTab2NextBtn = 2131362346;
			
			// aapt resource value: 0x7f0a0300
			public const int webView = 2131362560;
			
			// aapt resource value: 0x7f0a022b
			public const int wetRoad = 2131362347;
			
			// aapt resource value: 0x7f0a0009
			public const int wide = 2131361801;
			
			// aapt resource value: 0x7f0a022c
			public const int wind1 = 2131362348;
			
			// aapt resource value: 0x7f0a022d
			public const int wind2 = 2131362349;
			
			// aapt resource value: 0x7f0a022e
			public const int wind3 = 2131362350;
			
			// aapt resource value: 0x7f0a019e
			public const int windDirection = 2131362206;
			
			// aapt resource value: 0x7f0a022f
			public const int wingBox = 2131362351;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f060000
			public const int google_play_services_version = 2131099648;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f03001d
			public const int BrockRoad = 2130903069;
			
			// aapt resource value: 0x7f030000
			public const int brockRoadMain = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int CameraSetup = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int GmapTab = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int HosTab = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int Login = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int Main = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int MainLogin = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int MainLoginDark = 2130903047;
			
			// aapt resource value: 0x7f03001e
			public const int map = 2130903070;
			
			// aapt resource value: 0x7f030008
			public const int MapTab = 2130903048;
			
			// aapt resource value: 0x7f03001f
			public const int Operations = 2130903071;
			
			// aapt resource value: 0x7f030009
			public const int OpsTab = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int PicturePreview = 2130903050;
			
			// aapt resource value: 0x7f030020
			public const int PicturePriview = 2130903072;
			
			// aapt resource value: 0x7f03000b
			public const int PlayButtonCheckBox = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int Report = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int ReportManager = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int ReportSpinner = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int ReportUpdate = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int LorderoReport = 2130903056;
			
			// aapt resource value: 0x7f030021
			public const int ReportUpdates = 2130903073;
			
			// aapt resource value: 0x7f030011
			public const int RouteSpinner = 2130903057;
			
			// aapt resource value: 0x7f030022
			public const int RouteView = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int SepWxRptMngr = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int SepWxRptTab1 = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int SepWxRptTab2 = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int SepWxRptTab3 = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int SepWxRptTab4 = 2130903079;
			
			// aapt resource value: 0x7f030012
			public const int Settings = 2130903058;
			
			// aapt resource value: 0x7f030028
			public const int settings = 2130903080;
			
			// aapt resource value: 0x7f030013
			public const int SigniturePad = 2130903059;
			
			// aapt resource value: 0x7f030029
			public const int sigPad = 2130903081;
			
			// aapt resource value: 0x7f030014
			public const int SpinnerView = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int Splash = 2130903061;
			
			// aapt resource value: 0x7f03002a
			public const int splash = 2130903082;
			
			// aapt resource value: 0x7f030016
			public const int StatTab = 2130903062;
			
			// aapt resource value: 0x7f03002b
			public const int status = 2130903083;
			
			// aapt resource value: 0x7f030017
			public const int TruckDiag = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int WeatherReportManager = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int WeatherTab1 = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int WeatherTab2 = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int WeatherTab3 = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int WeatherTab4 = 2130903068;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f040000
			public const int bleep = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int sound = 2130968577;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		/// <summary>Resource strings.</summary>
		public class String {
			
			// aapt resource value: 0x7f050021
			public const int ApplicationName = 2131034145;
			
			// aapt resource value: 0x7f050020
			public const int Hello = 2131034144;
			
			// aapt resource value: 0x7f050001
			public const int auth_google_play_services_client_facebook_display_name = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int auth_google_play_services_client_google_display_name = 2131034112;
			
			// aapt resource value: 0x7f050018
			public const int common_google_play_services_api_unavailable_text = 2131034136;
			
			// aapt resource value: 0x7f05000a
			public const int common_google_play_services_enable_button = 2131034122;
			
			// aapt resource value: 0x7f050009
			public const int common_google_play_services_enable_text = 2131034121;
			
			// aapt resource value: 0x7f050008
			public const int common_google_play_services_enable_title = 2131034120;
			
			// aapt resource value: 0x7f050007
			public const int common_google_play_services_install_button = 2131034119;
			
			// aapt resource value: 0x7f050005
			public const int common_google_play_services_install_text_phone = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int common_google_play_services_install_text_tablet = 2131034118;
			
			// aapt resource value: 0x7f050004
			public const int common_google_play_services_install_title = 2131034116;
			
			// aapt resource value: 0x7f050013
			public const int common_google_play_services_invalid_account_text = 2131034131;
			
			// aapt resource value: 0x7f050012
			public const int common_google_play_services_invalid_account_title = 2131034130;
			
			// aapt resource value: 0x7f050011
			public const int common_google_play_services_network_error_text = 2131034129;
			
			// aapt resource value: 0x7f050010
			public const int common_google_play_services_network_error_title = 2131034128;
			
			// aapt resource value: 0x7f050003
			public const int common_google_play_services_notification_ticker = 2131034115;
			
			// aapt resource value: 0x7f05001c
			public const int common_google_play_services_restricted_profile_text = 2131034140;
			
			// aapt resource value: 0x7f05001b
			public const int common_google_play_services_restricted_profile_title = 2131034139;
			
			// aapt resource value: 0x7f05001a
			public const int common_google_play_services_sign_in_failed_text = 2131034138;
			
			// aapt resource value: 0x7f050019
			public const int common_google_play_services_sign_in_failed_title = 2131034137;
			
			// aapt resource value: 0x7f050002
			public const int common_google_play_services_unknown_issue = 2131034114;
			
			// aapt resource value: 0x7f050015
			public const int common_google_play_services_unsupported_text = 2131034133;
			
			// aapt resource value: 0x7f050014
			public const int common_google_play_services_unsupported_title = 2131034132;
			
			// aapt resource value: 0x7f050016
			public const int common_google_play_services_update_button = 2131034134;
			
			// aapt resource value: 0x7f05000c
			public const int common_google_play_services_update_text = 2131034124;
			
			// aapt resource value: 0x7f05000b
			public const int common_google_play_services_update_title = 2131034123;
			
			// aapt resource value: 0x7f05000f
			public const int common_google_play_services_updating_text = 2131034127;
			
			// aapt resource value: 0x7f05000e
			public const int common_google_play_services_updating_title = 2131034126;
			
			// aapt resource value: 0x7f05000d
			public const int common_google_play_services_wear_update_text = 2131034125;
			
			// aapt resource value: 0x7f050017
			public const int common_open_on_phone = 2131034135;
			
			// aapt resource value: 0x7f05001d
			public const int common_signin_button_text = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int common_signin_button_text_long = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int library_name = 2131034143;
			
			// aapt resource value: 0x7f050022
			public const int openCamera = 2131034146;
			
			// aapt resource value: 0x7f050023
			public const int planet_prompt = 2131034147;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f090014
			public const int AppTheme = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int CustomListLabel = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int CustomListTimeTextField = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int DarkTheme = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int DayTheme = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int LorderoStyle = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int NightTheme = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int StatusTheme = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int Theme_Dialog = 2131296284;
			
			// aapt resource value: 0x7f09000a
			public const int Theme_General_Dark = 2131296266;
			
			// aapt resource value: 0x7f090009
			public const int Theme_General_Light = 2131296265;
			
			// aapt resource value: 0x7f09001d
			public const int Theme_Lordero = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int Theme_Main = 2131296286;
			
			// aapt resource value: 0x7f090006
			public const int Theme_Main_Dark = 2131296262;
			
			// aapt resource value: 0x7f090005
			public const int Theme_Main_Light = 2131296261;
			
			// aapt resource value: 0x7f09000c
			public const int Theme_MainLogin_Dark = 2131296268;
			
			// aapt resource value: 0x7f09000b
			public const int Theme_MainLogin_Light = 2131296267;
			
			// aapt resource value: 0x7f09001f
			public const int Theme_NoBorder = 2131296287;
			
			// aapt resource value: 0x7f090008
			public const int Theme_Report_Dark = 2131296264;
			
			// aapt resource value: 0x7f090007
			public const int Theme_Report_Light = 2131296263;
			
			// aapt resource value: 0x7f090004
			public const int Theme_ReportManager_Dark = 2131296260;
			
			// aapt resource value: 0x7f090003
			public const int Theme_ReportManager_Light = 2131296259;
			
			// aapt resource value: 0x7f090000
			public const int Theme_ReportUpdate = 2131296256;
			
			// aapt resource value: 0x7f090002
			public const int Theme_WeatherReport_Dark = 2131296258;
			
			// aapt resource value: 0x7f090001
			public const int Theme_WeatherReport_Light = 2131296257;
			
			// aapt resource value: 0x7f090020
			public const int ThemeLordero = 2131296288;
			
			// aapt resource value: 0x7f090011
			public const int Widget_Button_Dark = 2131296273;
			
			// aapt resource value: 0x7f090010
			public const int Widget_Button_Light = 2131296272;
			
			// aapt resource value: 0x7f090013
			public const int Widget_Checkbox_Dark = 2131296275;
			
			// aapt resource value: 0x7f090012
			public const int Widget_Checkbox_Light = 2131296274;
			
			// aapt resource value: 0x7f09000d
			public const int Widget_EditText = 2131296269;
			
			// aapt resource value: 0x7f09000f
			public const int Widget_TextView_DarkBackground = 2131296271;
			
			// aapt resource value: 0x7f09000e
			public const int Widget_TextView_LightBackground = 2131296270;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public static int[] LoadingImageView = new int[] {
					2130771985,
					2130771986,
					2130771987};
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			public static int[] MapAttrs = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984};
			
			// aapt resource value: 16
			public const int MapAttrs_ambientEnabled = 16;
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 6
			public const int MapAttrs_liteMode = 6;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 7
			public const int MapAttrs_uiCompass = 7;
			
			// aapt resource value: 15
			public const int MapAttrs_uiMapToolbar = 15;
			
			// aapt resource value: 8
			public const int MapAttrs_uiRotateGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiScrollGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiTiltGestures = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomControls = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_uiZoomGestures = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_useViewLifecycle = 13;
			
			// aapt resource value: 14
			public const int MapAttrs_zOrderOnTop = 14;
			
			public static int[] SignInButton = new int[] {
					2130771988,
					2130771989,
					2130771990};
			
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
