/*
 * Defines integer command, resource and control identifiers as compile-time constants in one
 * static class, with no methods and no state. Many groups come with paired BEGIN/START and END
 * constants that set inclusive numeric ranges, and several of those ranges nest or abut, so one
 * value can satisfy more than one range test. Every member is a const int, so the C# compiler
 * copies each value into any code that reads it, and a change here reaches other assemblies only
 * after they are rebuilt. Several names share one value, and for those, comparing an ID cannot
 * tell the names apart.
 */
namespace Hcl.Define
{
	/// <summary>
	/// Being static, the class cannot be instantiated or inherited, and its members are reached as
	/// AID.NAME. Declaration order has no effect on any value, and many constants below are
	/// declared out of numeric order, so find an ID's neighbours by value rather than by position.
	/// </summary>
	public static class AID
	{
		/// <summary>
		/// Inclusive bounds of a 256-value block: 56319 − 56064 + 1 = 256, which is 0xDB00 through
		/// 0xDBFF. The same pair of numbers is declared twice more, as HNCAID_ADDONDLL_START/END
		/// and HCLAID_ADDONDLL_START/END, so all three pairs bound one block and must change
		/// together.
		/// </summary>
		public const int HNCAID_ADDON_START = 56064;
		public const int HNCAID_ADDON_END = 56319;
		/// <summary>
		/// These two consecutive values lie inside the HNCAID_HNCFRMAE_BEGIN..END block
		/// (23040–24575) declared further down, even though they are listed apart from the other
		/// IDs in that block.
		/// </summary>
		public const int HNCAID_RECENTFILE_EMPTY = 23984;
		public const int HNCAID_RECENTFILE_NOTEXIST_DEL = 23985;
		/// <summary>
		/// IDs 24097 through 24105 run without a gap. The IDS_ constants below take 24106 and
		/// 24107, and the fold buttons take 24108, 24109 and 24111. In this stretch no constant
		/// here takes 24110, so a new neighbour must be checked against all of these values first.
		/// </summary>
		public const int HNCAID_SHOW_FLOAT_TABFRAME = 24097;
		public const int HNCAID_WORKSPACE_SET_VIEW = 24098;
		public const int HNCAID_SHOW_TOP_WORKSPACE = 24099;
		public const int HNCAID_SHOW_LEFT_WORKSPACE = 24100;
		public const int HNCAID_SHOW_BOTTOM_WORKSPACE = 24101;
		public const int HNCAID_SHOW_RIGHT_WORKSPACE = 24102;
		public const int HNCAID_FRAME_CUSTOMIZE_TOOLBAR = 24103;
		public const int HNCAID_FRAME_CUSTOMIZE_THEME = 24104;
		public const int HNCAID_SHOW_ALL_WORKSPACE = 24105;
		/// <summary>
		/// Inclusive range of ten values, 24112–24121. BEGIN equals the first button and END equals
		/// the last, so a test such as id &gt;= HNCAID_CUST_ACTION_BEGIN &amp;&amp; id &lt;=
		/// HNCAID_CUST_ACTION_END accepts RESTORE_BUTTON through BUTTON_PASTE and nothing else.
		/// Adding a customize action and moving END up by one would make it reach 24122, the value
		/// of HNCAID_FRAME_WINDOW_LIST.
		/// </summary>
		public const int HNCAID_CUST_ACTION_BEGIN = 24112;
		public const int HNCAID_CUST_RESTORE_BUTTON = 24112;
		public const int HNCAID_CUST_RENAME_BUTTON = 24113;
		public const int HNCAID_CUST_VIEW_NAME = 24114;
		public const int HNCAID_CUST_VIEW_ICON = 24115;
		public const int HNCAID_CUST_VIEW_ICON_NAME = 24116;
		public const int HNCAID_CUST_INSERT_SEPERATOR = 24117;
		public const int HNCAID_CUST_BUTTON_COPY = 24118;
		public const int HNCAID_CUST_BUTTON_CUT = 24119;
		public const int HNCAID_CUST_BUTTON_ERASE = 24120;
		public const int HNCAID_CUST_BUTTON_PASTE = 24121;
		public const int HNCAID_CUST_ACTION_END = 24121;
		public const int HNCAID_FRAME_WINDOW_LIST = 24122;
		/// <summary>
		/// Constants with the HNCNOTIFY_ and IDR_ prefixes use the same numbering as the
		/// neighbouring action IDs, so 24122–24126 form a single run across three prefixes. The
		/// prefix does not keep their values apart.
		/// </summary>
		public const int HNCNOTIFY_TOOLBAR_SHOW = 24123;
		public const int IDR_CUST_CONTEXT = 24124;
		public const int IDR_CONTEXT_MENU = 24125;
		public const int HNCAID_DOCKING_ALL_FLOAT_WORKSPACE = 24126;
		/// <summary>
		/// HNCAID_CUST_QUICK_ADD and HNCAID_IMAGE_TILE_IMAGE_TILE_ITEM both equal 24128. An
		/// equality test on 24128 matches both names, and a C# switch cannot list both as separate
		/// case labels, because duplicate case values do not compile.
		/// </summary>
		public const int HNCAID_CUST_QUICK_ADD = 24128;
		public const int HNCAID_IMAGE_TILE_IMAGE_TILE_ITEM = 24128;
		/// <summary>
		/// No END constant pairs with SCROLL_BEGIN. It shares 24129 with the up button, and the
		/// down button follows at 24130.
		/// </summary>
		public const int HNCAID_IMAGE_TILE_SCROLL_BEGIN = 24129;
		public const int HNCAID_IMAGE_TILE_SCROLL_UP_BTN = 24129;
		public const int HNCAID_IMAGE_TILE_SCROLL_DOWN_BTN = 24130;
		public const int HNCAID_IMAGE_TILE_DROP_DOWN_BUTTON = 24131;
		/// <summary>
		/// 24132–24135 continue the run. The next value used in this block is 24192, and no
		/// constant here takes anything from 24136 to 24191.
		/// </summary>
		public const int HNCAID_TOOLBOX_INIT = 24132;
		public const int HNCAID_FRAME_HNCADDONMANAGER = 24133;
		public const int HNCAID_FRAME_TOOLBOX_FOLDBTN = 24134;
		public const int HNCAID_FRAME_TOOLBOX_CLOSEBTN = 24135;
		/// <summary>
		/// A second run of six IDs, 24192–24197. Like everything from 24097 on, it stays below
		/// HNCAID_HNCFRMAE_END (24575).
		/// </summary>
		public const int HNCAID_TBGRIP_BTN_ID = 24192;
		public const int HNCAID_TBEXT_BTN_ID = 24193;
		public const int HNCAID_TBMENUTRANSFORM_BTN_ID = 24194;
		public const int HNCAID_TOOLBOXTAB_HELP_LIST = 24195;
		public const int HNCAID_TBMENURESIZEXY_BTN_ID = 24196;
		public const int HNCAID_TBMENURESIZEY_BTN_ID = 24197;
		/// <summary>
		/// Although these are declared after 24197, their values fall between
		/// HNCAID_SHOW_ALL_WORKSPACE (24105) and HNCAID_WORKSPACE_FOLDBTN (24108). The IDS_ prefix
		/// does not put them in a separate number space, so they must not be reused for an action.
		/// </summary>
		public const int IDS_HIDE_ALL_WORKSPACE = 24106;
		public const int IDS_SHOW_ALL_WORKSPACE = 24107;
		public const int HNCAID_WORKSPACE_FOLDBTN = 24108;
		public const int HNCAID_TOOLBOX_FOLDBTN = 24109;
		public const int HNCAID_TOOLBOX_UNFOLDBTN = 24111;
		/// <summary>
		/// HNCAID_TOOLBOXTAB_HELP (23345) is also the value of HNCAID_BUILD_OPTION_DIALOG, declared
		/// further down, so the two cannot be told apart by value. The next value, 23346, belongs
		/// to the window-arrange IDs.
		/// </summary>
		public const int HNCAID_RECENT_GROUP_ITEM = 23344;
		public const int HNCAID_TOOLBOXTAB_HELP = 23345;
		/// <summary>
		/// Eight theme-set string IDs fill 23456–23463 without a gap, and the values rise in
		/// declaration order. Each _USA variant sits right after its base name rather than in a
		/// block of its own, so no fixed offset leads from a base to its _USA form. 23456 is
		/// followed by 23457, and 23461 by 23462, while 23460 and 23463 have no _USA partner.
		/// </summary>
		public const int IDS_THEMESET_HOFFICE8 = 23456;
		public const int IDS_THEMESET_HOFFICE8_USA = 23457;
		public const int IDS_THEMESET_MSO2010 = 23458;
		public const int IDS_THEMESET_MSO2010_USA = 23459;
		public const int IDS_THEMESET_HOFFICE7 = 23460;
		public const int IDS_THEMESET_MSO2003 = 23461;
		public const int IDS_THEMESET_MSO2003_USA = 23462;
		public const int IDS_THEMESET_HOFFICE9 = 23463;
		/// <summary>
		/// The COMMON range is 0xA000–0xAFFF (4096 values), and the COMMONAPP range is
		/// 0xB000–0xBFFF (4096 values). The two abut: COMMON_END + 1 = 45056 = COMMONAPP_START, so
		/// every value from 40960 to 49151 falls in exactly one of them.
		/// </summary>
		public const int HNCAID_COMMON_START = 40960;
		public const int HNCAID_COMMON_END = 45055;
		public const int HNCAID_COMMONAPP_START = 45056;
		public const int HNCAID_COMMONAPP_END = 49151;
		/// <summary>
		/// 40960 is shared with HNCAID_COMMON_START and with HCLAID_HELP further down. The named
		/// common IDs from here to 40973 run without a gap.
		/// </summary>
		public const int HNCAID_HELP_CONTENTS = 40960;
		public const int HNCAID_SEARCHADDRESS = 40961;
		public const int HNCAID_CHANGEROME = 40962;
		public const int HNCAID_GETROME_STRING = 40963;
		public const int HNCAID_CHANGEROME_STRING = 40964;
		public const int HNCAID_CHANGEROMEUSER = 40965;
		public const int HNCAID_CHANGEROMEUSER_INSERT = 40966;
		public const int HNCAID_INSERT_PICTURE_PROPERTY_DLG = 40967;
		public const int HNCAID_INSERT_CLIPART_PROPERTY_DLG = 40968;
		public const int HNCAID_INSERT_CLIPBOARD_PROPERTY_DLG = 40969;
		public const int HNCAID_TWITTER_UPLOAD = 40970;
		public const int HNCAID_TWITTER_ACCOUNT_MANAGE = 40971;
		public const int HNCAID_INSERT_SCREENTSHOT_IMAGE = 40972;
		public const int HNCAID_INSERT_SCAN_IMAGE = 40973;
		/// <summary>
		/// Numbering jumps from 40973 to 40976, and no constant here takes 40974 or 40975. The SNS
		/// IDs then run 40976–40980.
		/// </summary>
		public const int HNCAID_SNS_MENUEX = 40976;
		public const int HNCAID_SNS_MANAGE_ACCOUNT = 40977;
		public const int HNCAID_SNS_UPLOAD_TWITTER = 40978;
		public const int HNCAID_SNS_UPLOAD_FACEBOOK = 40979;
		public const int HNCAID_SNS_UPLOAD_ME2DAY = 40980;
		/// <summary>
		/// The same four values are declared again as HCLAID_WINDOW_ARRANGE_HORZ, _VERT, _STEP and
		/// _ALL_ICON. There CASCADE (23348) appears as STEP and ICON (23349) as ALL_ICON, so the
		/// two sets pair up by value, not by suffix.
		/// </summary>
		public const int HNCAID_WINDOW_ARRANGE_HORZ = 23346;
		public const int HNCAID_WINDOW_ARRANGE_VERT = 23347;
		public const int HNCAID_WINDOW_ARRANGE_CASCADE = 23348;
		public const int HNCAID_WINDOW_ARRANGE_ICON = 23349;
		/// <summary>
		/// The add-on workspace block is 44032–44287 (0xAC00–0xACFF, 256 values). It lies entirely
		/// inside the COMMON range 40960–45055, so a COMMON range test also accepts every add-on
		/// workspace ID. Test this narrower range first where the two must be told apart.
		/// </summary>
		public const int HNCAID_ADDONDLL_WORKSPACE_START = 44032;
		public const int HNCAID_ADDONDLL_WORKSPACE_END = 44287;
		/// <summary>
		/// These equal HNCAID_ADDON_START/END above, so either pair bounds the same 56064–56319
		/// block.
		/// </summary>
		public const int HNCAID_ADDONDLL_START = 56064;
		public const int HNCAID_ADDONDLL_END = 56319;
		/// <summary>
		/// The frame block is 23040 (0x5A00) to 24575 (0x5FFF), 1536 values. It contains every
		/// HNCAID_ value from 23296 to 24197, the toolbox tab IDs 23072–23295, and the touch
		/// toolbox tab IDs from 23584. It also contains the HCLAID_ constants that reuse those
		/// HNCAID_ values.
		/// </summary>
		public const int HNCAID_HNCFRMAE_BEGIN = 23040;
		public const int HNCAID_HNCFRMAE_END = 24575;
		public const int HNCAID_BUILD_OPTION_DIALOG = 23345;
		/// <summary>
		/// The left-side buttons take 23296–23298 and the right-side buttons take 23299–23301, in
		/// the same order: WSPUSHPIN, TABPUSHPIN, FOLDBTN. Each right ID is therefore its left
		/// counterpart plus 3, e.g. 23298 + 3 = 23301. No constant here takes 23302, and
		/// FORMAT_TOOLBAR_FOLDBTN and TAB_CLOSE continue at 23303 and 23304.
		/// </summary>
		public const int HNCAID_LEFT_TABFRAME_WSPUSHPINBTN = 23296;
		public const int HNCAID_LEFT_TABFRAME_TABPUSHPINBTN = 23297;
		public const int HNCAID_LEFT_TABFRAME_FOLDBTN = 23298;
		public const int HNCAID_RIGHT_TABFRAME_WSPUSHPINBTN = 23299;
		public const int HNCAID_RIGHT_TABFRAME_TABPUSHPINBTN = 23300;
		public const int HNCAID_RIGHT_TABFRAME_FOLDBTN = 23301;
		public const int HNCAID_FORMAT_TOOLBAR_FOLDBTN = 23303;
		public const int HNCAID_TAB_CLOSE = 23304;
		/// <summary>
		/// Unlike the rest of the class, these bounds are written in hex: 0xd000 = 53248 and 0xd8ff
		/// = 55551, an inclusive span of 2304 values. Many of the HCLAID_ file, edit, view, insert,
		/// format, tool and data IDs below fall inside it, starting with HCLAID_FILE_NEW = 53249 =
		/// BEGIN + 1.
		/// </summary>
		public const int HCLAID_FRAME_ACTION_BEGIN = 0xd000;
		public const int HCLAID_FRAME_ACTION_END = 0xd8ff;
		/// <summary>
		/// The action range is 0x8000 = 32768 to 0xdfff = 57343 (24576 values), and it contains the
		/// whole frame action range. Some HCLAID_ names fall below 32768 and so fail a test against
		/// this range despite their prefix. These are the tab-frame buttons at 23296–23304, the
		/// window-arrange values 23346–23349, and the view IDs at 24103, 24104 and 24133.
		/// </summary>
		public const int HCLAID_ACTION_BEGIN = 0x8000;
		public const int HCLAID_ACTION_END = 0xdfff;
		/// <summary>
		/// Eight values, 55809–55816, two for each side. They lie above HCLAID_FRAME_ACTION_END
		/// (55551) but inside HCLAID_ACTION_END. Left and right put MENUBTN first, while top and
		/// bottom put CLOSE first. So no single offset maps a side's CLOSE to its MENUBTN: left is
		/// 55810 → 55809, but top is 55811 → 55812.
		/// </summary>
		public const int HCLAID_LEFT_TABFRAME_MENUBTN = 55809;
		public const int HCLAID_LEFT_TABFRAME_CLOSE = 55810;
		public const int HCLAID_TOP_TABFRAME_CLOSE = 55811;
		public const int HCLAID_TOP_TABFRAME_MENUBTN = 55812;
		public const int HCLAID_RIGHT_TABFRAME_MENUBTN = 55813;
		public const int HCLAID_RIGHT_TABFRAME_CLOSE = 55814;
		public const int HCLAID_BOTTOM_TABFRAME_CLOSE = 55815;
		public const int HCLAID_BOTTOM_TABFRAME_MENUBTN = 55816;
		/// <summary>
		/// These carry the same seven values as the HNCAID_LEFT/RIGHT_TABFRAME constants and
		/// HNCAID_TAB_CLOSE above, so an ID of either prefix compares equal to the other. No
		/// HCLAID_ counterpart exists for HNCAID_FORMAT_TOOLBAR_FOLDBTN (23303).
		/// </summary>
		public const int HCLAID_LEFT_TABFRAME_WSPUSHPINBTN = 23296;
		public const int HCLAID_LEFT_TABFRAME_TABPUSHPINBTN = 23297;
		public const int HCLAID_LEFT_TABFRAME_FOLDBTN = 23298;
		public const int HCLAID_RIGHT_TABFRAME_WSPUSHPINBTN = 23299;
		public const int HCLAID_RIGHT_TABFRAME_TABPUSHPINBTN = 23300;
		public const int HCLAID_RIGHT_TABFRAME_FOLDBTN = 23301;
		public const int HCLAID_TAB_CLOSE = 23304;
		/// <summary>
		/// Although it is declared before HCLAID_FILE_NEW, its value 53278 equals
		/// HCLAID_FILE_PREVIEW_PAGE_SETUP further down. By value the two are one ID, and a switch
		/// cannot list both.
		/// </summary>
		public const int HCLAID_FILE_NEW_NOT_TWOBUTTON = 53278;
		/// <summary>
		/// The file IDs run without a gap from 53249 through 53278.
		/// </summary>
		public const int HCLAID_FILE_NEW = 53249;
		public const int HCLAID_FILE_NEW_TEMPLATE = 53250;
		public const int HCLAID_FILE_NEW_HANGUL = 53251;
		public const int HCLAID_FILE_NEW_SLIDE = 53252;
		public const int HCLAID_FILE_OPEN = 53253;
		public const int HCLAID_FILE_OPEN_EX = 53254;
		public const int HCLAID_FILE_DOC_CLOSE = 53255;
		public const int HCLAID_FILE_SAVE = 53256;
		public const int HCLAID_FILE_SAVE_EX = 53257;
		public const int HCLAID_FILE_SAVE_AS = 53258;
		public const int HCLAID_FILE_SAVE_AS_WEBPAGE = 53259;
		public const int HCLAID_FILE_PASSWORD = 53260;
		public const int HCLAID_FILE_OPEN_PASSWORD = 53261;
		public const int HCLAID_FILE_WRITE_PASSWORD = 53262;
		public const int HCLAID_FILE_DIST_SAVE = 53263;
		public const int HCLAID_FILE_PAGE_SETUP = 53264;
		public const int HCLAID_FILE_PAGE_SETUP_HEADER = 53265;
		public const int HCLAID_FILE_PAGE_SETUP_FOOTER = 53266;
		public const int HCLAID_FILE_PAGE_SETUP_DL = 53267;
		public const int HCLAID_FILE_PAGE_SETUP_SHEET_DL = 53268;
		public const int HCLAID_FILE_PAGE_MARGIN = 53269;
		public const int HCLAID_FILE_SAVE_AS_PDF = 53270;
		public const int HCLAID_FILE_PAGE_PRINT_TITLE = 53271;
		public const int HCLAID_FILE_PAGE_ADD_PRINT_AREA = 53272;
		public const int HCLAID_FILE_PAGE_SET_PRINT_AREA = 53273;
		public const int HCLAID_FILE_PAGE_CANCEL_PRINT_AREA = 53274;
		public const int HCLAID_FILE_PAGE_FIT_WIDTH = 53275;
		public const int HCLAID_FILE_PAGE_FIT_HEIGHT = 53276;
		public const int HCLAID_FILE_PAGE_FIT_RATIO = 53277;
		public const int HCLAID_FILE_PREVIEW_PAGE_SETUP = 53278;
		/// <summary>
		/// No constant here takes 53279 or 53282. 53287 is also skipped, between SAVE_AS_PDF_EX
		/// (53286) and PAGE_DIRECT_LANDSCAPE (53288).
		/// </summary>
		public const int HCLAID_FILE_PRINT = 53280;
		public const int HCLAID_FILE_PDF_PRINT = 53281;
		public const int HCLAID_FILE_PRINT_TO_IMAGE = 53283;
		public const int HCLAID_FILE_PREVIEW_AS_WEBPAGE = 53284;
		public const int HCLAID_FILE_PRINT_PREVIEW = 53285;
		public const int HCLAID_FILE_SAVE_AS_PDF_EX = 53286;
		public const int HCLAID_FILE_PAGE_DIRECT_LANDSCAPE = 53288;
		public const int HCLAID_FILE_PAGE_DIRECT_PORTRAIT = 53289;
		public const int HCLAID_FILE_PAGE_DIRECT_MENU = 53290;
		public const int HCLAID_FILE_PAGE_PAPER_SIZE = 53291;
		public const int HCLAID_FILE_PAGE_PAPER_OTHER_SIZE = 53292;
		public const int HCLAID_FILE_PAGE_PRINT_AREA_MENU = 53293;
		public const int HCLAID_FILE_PAGE_REPEAT_ROW_COL = 53294;
		public const int HCLAID_FILE_PAGE_FIT_WIDTH_DIRECT = 53295;
		public const int HCLAID_FILE_PAGE_FIT_HEIGHT_DIRECT = 53296;
		public const int HCLAID_FILE_PAGE_FIT_RATIO_DIRECT = 53297;
		public const int HCLAID_FILE_CONVERT_BRAILLECODE_SEL = 53298;
		public const int HCLAID_FILE_CONVERT_BRAILLECODE = 53299;
		public const int HCLAID_FILE_SETTING_BRAILLECODE = 53300;
		/// <summary>
		/// These are the inclusive bounds of the preview block, 53301–53349 (49 values). The named
		/// preview actions fill 53302–53348 without a gap, and no action shares a value with BEGIN
		/// or END. The four HCLAID_DRAWING_ constants declared inside this run have values
		/// 54433–54436, so despite their position they are outside the preview block.
		/// </summary>
		public const int HCLAID_FILE_PV_BEGIN = 53301;
		public const int HCLAID_FILE_PV_PRINTER_PAPER_LIST = 53302;
		public const int HCLAID_FILE_PV_QUICK_PRINT = 53303;
		public const int HCLAID_FILE_PV_MARGIN_BORDER = 53304;
		public const int HCLAID_FILE_PV_HEADER_FOOTER = 53305;
		public const int HCLAID_FILE_PV_ZOOM_LIST = 53306;
		public const int HCLAID_FILE_PV_ZOOM_OUT = 53307;
		public const int HCLAID_FILE_PV_ZOOM_IN = 53308;
		public const int HCLAID_FILE_PV_ONE_PAGE = 53309;
		public const int HCLAID_FILE_PV_MULTI_PAGES = 53310;
		public const int HCLAID_FILE_PV_MIRROR_VIEW = 53311;
		public const int HCLAID_FILE_PV_EDIT_NORMAL_VIEW = 53312;
		public const int HCLAID_FILE_PV_EDIT_PAGE_VIEW = 53313;
		public const int HCLAID_FILE_PV_CLOSE = 53314;
		public const int HCLAID_FILE_PV_MARGIN = 53315;
		public const int HCLAID_FILE_PV_GROUP_POPUP = 53316;
		public const int HCLAID_FILE_PV_GROUP_POPUP_EP = 53317;
		/// <summary>
		/// By value these four sit at 54433–54436. They lie between HCLAID_GROBJ_ALIGN (54430) and
		/// HCLAID_DRAWING_OBJ_RATIO_FIXED (54440), and no constant here takes 54431, 54432 or
		/// 54437–54439.
		/// </summary>
		public const int HCLAID_DRAWING_FREEROTATE = 54433;
		public const int HCLAID_DRAWING_RESIZE = 54434;
		public const int HCLAID_DRAWING_MOVE = 54435;
		public const int HCLAID_DRAWING_CREATION = 54436;
		/// <summary>
		/// The page-count zoom IDs run opposite to their suffixes: PAGE_4 is 53318 and PAGE_1 is
		/// 53321. For n from 1 to 4 the value of PAGE_n is 53322 − n, so n = 3 gives 53319. PAGE_0
		/// does not follow this rule, since 53322 is ZOOM_100; it sits at 53331 instead.
		/// </summary>
		public const int HCLAID_FILE_PV_ZOOM_PAGE_4 = 53318;
		public const int HCLAID_FILE_PV_ZOOM_PAGE_3 = 53319;
		public const int HCLAID_FILE_PV_ZOOM_PAGE_2 = 53320;
		public const int HCLAID_FILE_PV_ZOOM_PAGE_1 = 53321;
		/// <summary>
		/// There are seven fixed percentages at 53322–53328. An ID cannot be computed from its
		/// percentage: 125 maps to 53323 and 400 to 53328, although the steps between the
		/// percentages are uneven.
		/// </summary>
		public const int HCLAID_FILE_PV_ZOOM_100 = 53322;
		public const int HCLAID_FILE_PV_ZOOM_125 = 53323;
		public const int HCLAID_FILE_PV_ZOOM_150 = 53324;
		public const int HCLAID_FILE_PV_ZOOM_200 = 53325;
		public const int HCLAID_FILE_PV_ZOOM_250 = 53326;
		public const int HCLAID_FILE_PV_ZOOM_300 = 53327;
		public const int HCLAID_FILE_PV_ZOOM_400 = 53328;
		public const int HCLAID_FILE_PV_ZOOM_MAG = 53329;
		public const int HCLAID_FILE_PV_ZOOM_SHRK = 53330;
		public const int HCLAID_FILE_PV_ZOOM_PAGE_0 = 53331;
		public const int HCLAID_FILE_PV_ZOOM_100_FIT = 53332;
		public const int HCLAID_FILE_PV_LEFT = 53333;
		public const int HCLAID_FILE_PV_RIGHT = 53334;
		public const int HCLAID_FILE_PV_UP = 53335;
		public const int HCLAID_FILE_PV_DOWN = 53336;
		public const int HCLAID_FILE_PV_PRIOR = 53337;
		public const int HCLAID_FILE_PV_NEXT = 53338;
		public const int HCLAID_FILE_PV_PRIOR_PAGE = 53339;
		public const int HCLAID_FILE_PV_NEXT_PAGE = 53340;
		public const int HCLAID_FILE_PV_FIRST_PAGE = 53341;
		public const int HCLAID_FILE_PV_LAST_PAGE = 53342;
		public const int HCLAID_FILE_PV_PAGE_PORTRAIT = 53343;
		public const int HCLAID_FILE_PV_PAGE_LANDSCAPE = 53344;
		public const int HCLAID_FILE_PV_PAGE_WATERMARK = 53345;
		public const int HCLAID_FILE_PV_PRINT_TITLE_ROWCOL = 53346;
		public const int HCLAID_FILE_PV_GRID_LINE = 53347;
		public const int HCLAID_FILE_PV_NO_SHARP = 53348;
		public const int HCLAID_FILE_PV_END = 53349;
		/// <summary>
		/// 53350 = HCLAID_FILE_PV_END + 1, so this ID and everything after it falls just outside
		/// the preview block.
		/// </summary>
		public const int HCLAID_FILE_SAVE_AS_IMAGE = 53350;
		public const int HCLAID_FILE_SAVE_AS_IMAGE_INTERNAL = 53351;
		public const int HCLAID_FILE_SEND_MAIL = 53354;
		public const int HCLAID_FILE_SEND_FAX = 53355;
		public const int HCLAID_FILE_SEND_MAIL_PARA = 53356;
		public const int HCLAID_FILE_SEND_WEBSERVER = 53357;
		public const int HCLAID_FILE_INFO = 53358;
		public const int HCLAID_FILE_FINDER = 53359;
		/// <summary>
		/// Only the first recent-file slot has a name. No constant here takes 53361 or 53362, which
		/// lie between it and HCLAID_FILE_RECENT.
		/// </summary>
		public const int HCLAID_FILE_MRU_FILE1 = 53360;
		public const int HCLAID_FILE_RECENT = 53363;
		public const int HCLAID_FILE_INSERT_CCL = 53364;
		public const int HCLAID_FILE_INSERT_KOGL = 53365;
		public const int HCLAID_VAPP_EXIT = 53369;
		public const int HCLAID_APP_EXIT = 53370;
		/// <summary>
		/// Seven status choices at 53376–53382. The six after NONE use the same suffixes, in the
		/// same order, as HCLAID_INDICATOR_VALUE_AVERAGE..SUM further down. Each pair therefore
		/// differs by 2363 (53377 + 2363 = 55740, 53382 + 2363 = 55745), and that holds only while
		/// both lists keep their order.
		/// </summary>
		public const int HCLAID_STATUS_NONE = 53376;
		public const int HCLAID_STATUS_AVERAGE = 53377;
		public const int HCLAID_STATUS_COUNT = 53378;
		public const int HCLAID_STATUS_COUNTNUMS = 53379;
		public const int HCLAID_STATUS_MAX = 53380;
		public const int HCLAID_STATUS_MIN = 53381;
		public const int HCLAID_STATUS_SUM = 53382;
		public const int HCLAID_FILE_OPEN_THINKFREE = 53392;
		public const int HCLAID_FILE_SAVE_AS_THINKFREE = 53393;
		public const int HCLAID_FILE_SAVE_AS_TFSCORP = 53394;
		public const int HCLAID_FILE_OPEN_TFSCORP = 53395;
		public const int HCLAID_FILE_SHARE_TFSCORP = 53396;
		public const int HCLAID_FILE_OPENPDF_EX = 53397;
		public const int HCLAID_DOCUMENT_SECURITY = 53398;
		public const int HCLAID_PDF_SECURITY_DLG = 53399;
		/// <summary>
		/// Declared after 53399, but its value lies between HCLAID_FILE_INSERT_KOGL (53365) and
		/// HCLAID_VAPP_EXIT (53369).
		/// </summary>
		public const int HCLAID_FILE_SAVE_AS_TEMP = 53366;
		/// <summary>
		/// The edit IDs begin exactly 256 above HCLAID_FRAME_ACTION_BEGIN (53248 + 256 = 53504).
		/// Every file ID shown above, from 53249 to 53399, therefore fits in the first 256 values
		/// of the frame range.
		/// </summary>
		public const int HCLAID_EDIT_CELLTEXT = 53504;
		public const int HCLAID_EDIT_UNDO = 53505;
		public const int HCLAID_EDIT_REDO = 53506;
		public const int HCLAID_EDIT_CUT = 53507;
		public const int HCLAID_EDIT_COPY = 53508;
		public const int HCLAID_EDIT_PASTE = 53509;
		public const int HCLAID_EDIT_PASTE_MENU = 53510;
		public const int HCLAID_EDIT_CLIPBOARD = 53511;
		public const int HCLAID_EDIT_DRAGDROP = 53512;
		public const int HCLAID_EDIT_REF_FIXUP = 53513;
		public const int HCLAID_EDIT_EXPAND_FORMULASTRING = 53514;
		public const int HCLAID_EDIT_COPY_MENU = 53515;
		public const int HCLAID_EDIT_COPY_PICTURE = 53516;
		public const int HCLAID_EDIT_CONTEXT_PASTE = 53517;
		/// <summary>
		/// No constant here takes 53518 or 53519, which lie between HCLAID_EDIT_CONTEXT_PASTE
		/// (53517) and the paste variants that run 53520–53535.
		/// </summary>
		public const int HCLAID_EDIT_PASTE_ALL = 53520;
		public const int HCLAID_EDIT_PASTE_FORMULA = 53521;
		public const int HCLAID_EDIT_PASTE_VALUE = 53522;
		public const int HCLAID_EDIT_PASTE_FORMAT = 53523;
		public const int HCLAID_EDIT_PASTE_EXCEPT_BORDER = 53524;
		public const int HCLAID_EDIT_PASTE_CHANGE_ROWCOL = 53525;
		public const int HCLAID_EDIT_PASTE_SPECIAL = 53526;
		public const int HCLAID_EDIT_PASTE_SPECIAL_INTERNAL = 53527;
		public const int HCLAID_EDIT_PASTE_SPECIAL_OLE = 53528;
		public const int HCLAID_EDIT_PASTE_LINK = 53529;
		public const int HCLAID_EDIT_PASTE_HYPERLINK = 53530;
		public const int HCLAID_EDIT_COPYPASTE_FORMAT = 53531;
		public const int HCLAID_EDIT_COPYPASTE_FORMAT_MULTI = 53532;
		public const int HCLAID_EDIT_PASTE_IMAGE = 53533;
		public const int HCLAID_EDIT_PASTE_DT_WIZARD = 53534;
		public const int HCLAID_EDIT_PASTE_LINKED_IMAGE = 53535;
		public const int HCLAID_EDIT_FILL_MENU = 53536;
		public const int HCLAID_EDIT_FILL_DOWN = 53537;
		public const int HCLAID_EDIT_FILL_RIGHT = 53538;
		public const int HCLAID_EDIT_FILL_UP = 53539;
		public const int HCLAID_EDIT_FILL_LEFT = 53540;
		public const int HCLAID_EDIT_FILL_SERIES = 53541;
		public const int HCLAID_EDIT_FILL_BLANK = 53542;
		public const int HCLAID_EDIT_FILL_SHEET_GROUP = 53543;
		public const int HCLAID_EDIT_FILL_BI_ALIGN = 53544;
		public const int HCLAID_EDIT_FILL_AUTO = 53545;
		public const int HCLAID_EDIT_INSERT_ACSTRING = 53546;
		/// <summary>
		/// 53547 and 53548 continue the fill run under a different prefix. No constant here takes
		/// 53549–53551, and the delete IDs start at 53552.
		/// </summary>
		public const int HCLAID_MSO2010TB_FORMATCELLS = 53547;
		public const int HCLAID_MSO2010TB_HANJAINSERT = 53548;
		/// <summary>
		/// The delete IDs run without a gap, 53552–53567. DELETE_SHEET_TB is DELETE_SHEET + 1.
		/// </summary>
		public const int HCLAID_EDIT_DELETE_MENU = 53552;
		public const int HCLAID_EDIT_DELETE_ALL = 53553;
		public const int HCLAID_EDIT_DELETE_FORMAT = 53554;
		public const int HCLAID_EDIT_DELETE_VALUE = 53555;
		public const int HCLAID_EDIT_DELETE_MEMO = 53556;
		public const int HCLAID_EDIT_DELETE_COL = 53557;
		public const int HCLAID_EDIT_DELETE_ROW = 53558;
		public const int HCLAID_EDIT_DELETE_CELLS = 53559;
		public const int HCLAID_EDIT_DELETE_CELLS_MENU = 53560;
		public const int HCLAID_EDIT_DELETE_CELLS_LEFT = 53561;
		public const int HCLAID_EDIT_DELETE_CELLS_TOP = 53562;
		public const int HCLAID_EDIT_DELETE_CELLS_BY_ROW = 53563;
		public const int HCLAID_EDIT_DELETE_PAGE_BREAK = 53564;
		public const int HCLAID_EDIT_RESTORE_PAGE_BREAK = 53565;
		public const int HCLAID_EDIT_DELETE_SHEET = 53566;
		public const int HCLAID_EDIT_DELETE_SHEET_TB = 53567;
		public const int HCLAID_EDIT_FIND_MENU = 53568;
		public const int HCLAID_EDIT_FIND = 53569;
		public const int HCLAID_EDIT_FIND_AGAIN = 53570;
		public const int HCLAID_EDIT_QUICK_FIND = 53571;
		public const int HCLAID_EDIT_REPLACE = 53572;
		public const int HCLAID_EDIT_PAGELEFT = 53573;
		public const int HCLAID_EDIT_PAGERIGHT = 53574;
		public const int HCLAID_EDIT_GOTO = 53575;
		public const int HCLAID_EDIT_OLE_LINKS = 53576;
		public const int HCLAID_EDIT_OLE_PROPERTY = 53577;
		public const int HCLAID_EDIT_FUNCTION = 53578;
		public const int HCLAID_EDIT_SUPBOOK_LINKS = 53579;
		public const int HCLAID_EDIT_SUPBOOK_SHEET = 53580;
		public const int HCLAID_EDIT_GOTO_OPTION = 53581;
		public const int HCLAID_EDIT_SORT_FILTER_MENU = 53582;
		/// <summary>
		/// No constant here takes 53583, which lies between HCLAID_EDIT_SORT_FILTER_MENU (53582)
		/// and the selection IDs at 53584–53595.
		/// </summary>
		public const int HCLAID_EDIT_SELECT_ALL = 53584;
		public const int HCLAID_EDIT_SELECT_EX_ROWCOL = 53585;
		public const int HCLAID_EDIT_SELECT_EX_COL = 53586;
		public const int HCLAID_EDIT_SELECT_EX_ROW = 53587;
		public const int HCLAID_EDIT_SELECT_VISIBLE_ONLY = 53588;
		public const int HCLAID_EDIT_SELECT_ALL_OBJECTS = 53589;
		public const int HCLAID_EDIT_SELECT_DATA_RANGE = 53590;
		public const int HCLAID_EDIT_SELECT_EQBAR_EDITOR = 53591;
		public const int HCLAID_EDIT_COMPATIBLE_HANGUL = 53592;
		public const int HCLAID_EDIT_FIND_MENU_MSO = 53593;
		public const int HCLAID_EDIT_SELECTIONMODE_EXTEND = 53594;
		public const int HCLAID_EDIT_SELECTIONMODE_ADDTO = 53595;
		public const int HCLAID_CHANGE_CHAR_MENU_KOR = 53599;
		public const int HCLAID_EDIT_TO_HANGUL = 53600;
		public const int HCLAID_CHANGE_CHAR_MENU = 53601;
		public const int HCLAID_EDIT_CHANGE_CASE = 53602;
		public const int HCLAID_EDIT_CHANGE_FULL_HALF_WIDTH = 53603;
		public const int HCLAID_EDIT_CHANGE_KANA = 53604;
		public const int HCLAID_EDIT_JIANFAN = 53605;
		/// <summary>
		/// A second fill run, 53606–53615, kept apart from the first fill run at 53536–53545. A
		/// range test written for one run does not cover the other.
		/// </summary>
		public const int HCLAID_EDIT_FILL_COPY_CELL_PATTERN = 53606;
		public const int HCLAID_EDIT_FILL_APPLY_LINEAR_TREND = 53607;
		public const int HCLAID_EDIT_FILL_APPLY_GROWTH_TREND = 53608;
		public const int HCLAID_EDIT_FILL_DATA_SERIES = 53609;
		public const int HCLAID_EDIT_FILL_FORMATTING = 53610;
		public const int HCLAID_EDIT_FILL_WITHOUT_FORMATTING = 53611;
		public const int HCLAID_EDIT_FILL_DAYS = 53612;
		public const int HCLAID_EDIT_FILL_WEEKDAYS = 53613;
		public const int HCLAID_EDIT_FILL_MONTHS = 53614;
		public const int HCLAID_EDIT_FILL_YEARS = 53615;
		/// <summary>
		/// Recalculation is named twice. The EDIT_RECALC_AUTO/MANUAL IDs here are 53618/53619,
		/// while HCLAID_TOOL_RECALC_AUTO/MANUAL below are 54043/54044. The values differ, so
		/// handling one pair does not handle the other.
		/// </summary>
		public const int HCLAID_EDIT_RECALC_NOW = 53616;
		public const int HCLAID_EDIT_RECALC_ALL = 53617;
		public const int HCLAID_EDIT_RECALC_AUTO = 53618;
		public const int HCLAID_EDIT_RECALC_MANUAL = 53619;
		public const int HCLAID_EDIT_FNR_FIND_DXF = 53620;
		public const int HCLAID_EDIT_FNR_FIND_DXF_REMOVE = 53621;
		/// <summary>
		/// The REPLACE pair, 53633 and 53634, sits inside HCLAID_OLE_VERB_FIRST..LAST
		/// (53632–53647), although the FIND pair just above uses 53620 and 53621. A range test on
		/// the OLE verb block also accepts these two IDs.
		/// </summary>
		public const int HCLAID_EDIT_FNR_REPLACE_DXF = 53633;
		public const int HCLAID_EDIT_FNR_REPLACE_DXF_REMOVE = 53634;
		public const int HCLAID_EDIT_SHEET_COPY_OR_MOVE = 53623;
		public const int HCLAID_EDIT_OBJTEXT = 53624;
		public const int HCLAID_EDIT_TABLE_DRAG = 53626;
		public const int HCLAID_EDIT_SUPBOOK_LINKS_CHANGE_SOURCE = 53628;
		public const int HCLAID_EDIT_SUPBOOK_LINKS_BREAK_LINK = 53629;
		public const int HCLAID_EDIT_SUPBOOK_LINKS_CHECK_STATE = 53630;
		public const int HCLAID_EDIT_SUPBOOK_LINKS_UPDATE_VALUE = 53631;
		/// <summary>
		/// The OLE verb block is 53632–53647 inclusive, sixteen values, so a verb index n from 0 to
		/// 15 would correspond to 53632 + n. Two of those values are taken by the DXF replace
		/// constants declared above.
		/// </summary>
		public const int HCLAID_OLE_VERB_FIRST = 53632;
		public const int HCLAID_OLE_VERB_LAST = 53647;
		/// <summary>
		/// The view run starts at 53648 = HCLAID_OLE_VERB_LAST + 1 and continues without a gap to
		/// 53664.
		/// </summary>
		public const int HCLAID_VIEW_NORMAL = 53648;
		public const int HCLAID_VIEW_PAGE_CUT = 53649;
		public const int HCLAID_VIEW_PAGE_CUT_MENU = 53650;
		public const int HCLAID_VIEW_CHECK_CELL_PROTECT = 53651;
		public const int HCLAID_VIEW_SHEET = 53652;
		public const int HCLAID_VIEW_PICTURE = 53653;
		public const int HCLAID_VIEW_HORZ_STICK = 53654;
		public const int HCLAID_VIEW_VERT_STICK = 53655;
		public const int HCLAID_VIEW_SETTING_GRID = 53656;
		public const int HCLAID_VIEW_SETTING_DOC_WINDOW = 53657;
		public const int HCLAID_VIEW_CUSTOM_SET = 53658;
		public const int HCLAID_VIEW_GRID = 53659;
		public const int HCLAID_VIEW_FORMULA = 53660;
		public const int HCLAID_VIEW_GROUP_POPUP = 53661;
		public const int HCLAID_VIEW_GROUP_POPUP_EP = 53662;
		public const int HCLAID_VIEW_DELETE_PICTURE = 53663;
		public const int HCLAID_VIEW_TOOLBAR_DRAW = 53664;
		/// <summary>
		/// These three reuse HNCAID_ values instead of taking numbers from the 536xx view run:
		/// 24103 is HNCAID_FRAME_CUSTOMIZE_TOOLBAR, 24104 is HNCAID_FRAME_CUSTOMIZE_THEME, and
		/// 24133 is HNCAID_FRAME_HNCADDONMANAGER. HCLAID_FRAME_CUSTOMIZE_TOOLBAR, declared much
		/// later, is 55280, not 24103.
		/// </summary>
		public const int HCLAID_VIEW_TOOLBAR_CUSTOM = 24103;
		public const int HCLAID_FRAME_CUSTOMIZE_THEME = 24104;
		public const int HCLAID_VIEW_HNCADDONMANAGER = 24133;
		/// <summary>
		/// No constant here takes any value from 53665 to 53680 between the drawing toolbar ID
		/// (53664) and these three.
		/// </summary>
		public const int HCLAID_VIEW_WORKSPACE = 53681;
		public const int HCLAID_VIEW_STATUS_BAR = 53682;
		public const int HCLAID_VIEW_CHANGE_SKIN = 53683;
		public const int HCLAID_VIEW_HEADER_FOOTER = 53697;
		public const int HCLAID_VIEW_SHOW_AUTOCOMPLETE = 53699;
		/// <summary>
		/// FULL_SCREEN is 53713 and FULL_SCREEN_CLOSE is 53715, and no constant here takes 53714.
		/// The zoom IDs continue 53716–53723.
		/// </summary>
		public const int HCLAID_VIEW_FULL_SCREEN = 53713;
		public const int HCLAID_VIEW_FULL_SCREEN_CLOSE = 53715;
		public const int HCLAID_VIEW_ZOOM = 53716;
		public const int HCLAID_VIEW_ZOOM_DIRECT = 53717;
		public const int HCLAID_VIEW_ZOOM_OUT = 53718;
		public const int HCLAID_VIEW_ZOOM_RIBON = 53719;
		public const int HCLAID_VIEW_ZOOM_IN = 53720;
		public const int HCLAID_VIEW_ZOOM_BY_WIDTH = 53721;
		public const int HCLAID_VIEW_ZOOM_BY_HEIGHT = 53722;
		public const int HCLAID_VIEW_ZOOM_100 = 53723;
		public const int HCLAID_VIEW_FORMULA_BAR = 53724;
		public const int HCLAID_VIEW_TOOLBAR_LIST = 53725;
		public const int HCLAID_VIEW_SHOW_CELL_ROW = 53726;
		public const int HCLAID_VIEW_SHOW_CELL_COL = 53727;
		public const int HCLAID_VIEW_SHOW_ROW_COL_HEADER = 53729;
		public const int HCLAID_VIEW_SHOW_CIRCULAR_REF = 53730;
		/// <summary>
		/// The freeze-pane IDs run 53731–53737 without a gap.
		/// </summary>
		public const int HCLAID_VIEW_FIX = 53731;
		public const int HCLAID_VIEW_UNFIX = 53732;
		public const int HCLAID_VIEW_FIX_R = 53733;
		public const int HCLAID_VIEW_FIX_C = 53734;
		public const int HCLAID_VIEW_FIX_R1 = 53735;
		public const int HCLAID_VIEW_FIX_C1 = 53736;
		public const int HCLAID_VIEW_FIX_CELL1 = 53737;
		public const int HCLAID_VIEW_SHEET_DIRECTION_RTL = 53754;
		/// <summary>
		/// The insert run starts at 53760 = HCLAID_FRAME_ACTION_BEGIN + 512.
		/// </summary>
		public const int HCLAID_INSERT_CELLS = 53760;
		public const int HCLAID_INSERT_CELLS_MENU = 53761;
		public const int HCLAID_INSERT_CELLS_RIGHT = 53762;
		public const int HCLAID_INSERT_CELLS_DOWN = 53763;
		public const int HCLAID_INSERT_CELLS_BY_ROW = 53764;
		public const int HCLAID_INSERT_ROW = 53765;
		/// <summary>
		/// Each _TB ID here is its base plus one: ROW 53765 → 53766, COL 53767 → 53768, SHEET 53769
		/// → 53770.
		/// </summary>
		public const int HCLAID_INSERT_ROW_TB = 53766;
		public const int HCLAID_INSERT_COL = 53767;
		public const int HCLAID_INSERT_COL_TB = 53768;
		public const int HCLAID_INSERT_SHEET = 53769;
		public const int HCLAID_INSERT_SHEET_TB = 53770;
		public const int HCLAID_INSERT_CHART_WIZARD = 53771;
		public const int HCLAID_INSERT_PASTE_CELLS = 53772;
		public const int HCLAID_INSERT_PASTE_ROW = 53773;
		public const int HCLAID_INSERT_PASTE_COL = 53774;
		public const int HCLAID_SETSHADOW_CROSS = 53775;
		public const int HCLAID_INSERT_PAGE_BREAK = 53776;
		public const int HCLAID_INSERT_FUNCTION = 53777;
		public const int HCLAID_INSERT_CONV_DIMENSION = 53778;
		public const int HCLAID_INSERT_NAME_DEFINE = 53779;
		public const int HCLAID_INSERT_NAME_PASTE = 53780;
		public const int HCLAID_INSERT_MGR_NAME_PASTE = 53781;
		public const int HCLAID_MAKE_DEFINED_NAME = 53782;
		public const int HCLAID_MANAGE_NAME_DEFINE = 53783;
		public const int HCLAID_APPLY_NAME_DEFINE = 53784;
		public const int HCLAID_FORMULA_APPLY_NAME_DEFINE_MENU = 53785;
		public const int HCLAID_FORMULA_APPLY_NAME_DEFINE = 53786;
		public const int HCLAID_INSERT_NAME_DEFINE_BY_SELECTION = 53787;
		/// <summary>
		/// The base-plus-one pattern of the other _TB IDs does not hold here. This is 53789, ten
		/// above HCLAID_INSERT_NAME_DEFINE (53779), and no constant here takes 53788.
		/// </summary>
		public const int HCLAID_INSERT_NAME_DEFINE_TB = 53789;
		public const int HCLAID_INSERT_NAME_DEFINE_LIST = 53790;
		public const int HCLAID_INSERT_FUNCTION_GALLERY = 53791;
		public const int HCLAID_INSERT_RECENT_SPECIAL_CHAR = 53792;
		public const int HCLAID_INSERT_SPECIAL_CHAR = 53793;
		public const int HCLAID_INSERT_OBJECT = 53794;
		public const int HCLAID_INSERT_HYPERLINK = 53795;
		public const int HCLAID_INPUT_HANJA = 53796;
		public const int HCLAID_INPUT_HANJA_BUSU = 53797;
		public const int HCLAID_INPUT_HANJA_MEAN = 53798;
		public const int HCLAID_ADD_HANJA_WORD = 53799;
		public const int HCLAID_INPUT_DATE_STYLE = 53800;
		public const int HCLAID_INSERT_STRING_DATE_TIME = 53801;
		public const int HCLAID_HIM_CHANGE = 53802;
		public const int HCLAID_HIM_SOFTKEYBOARD = 53803;
		public const int HCLAID_HIM_LANG_CONFIG = 53804;
		public const int HCLAID_HIM_RUN_USERKEYLAYOUT = 53805;
		public const int HCLAID_INSERT_TEXT = 53806;
		public const int HCLAID_INSERT_TEXT_TB = 53807;
		public const int HCLAID_EDIT_CELL_MENU = 53814;
		/// <summary>
		/// These three are declared among the 538xx insert IDs but take values far from them. 55697
		/// follows the 55693–55696 wordshop IDs. 45547 and 45562 fall in the HNCAID_COMMONAPP range
		/// (45056–49151), inside HCLAID_ACTION but below HCLAID_FRAME_ACTION_BEGIN.
		/// </summary>
		public const int HCLAID_DELETE_TEXT_IN_SHAPE = 55697;
		public const int HCLAID_INSERT_PICTURE_CLIPART = 45562;
		public const int HCLAID_INSERT_PICTURE_FILE = 45547;
		/// <summary>
		/// No constant here takes 53808, 53809 or 53811 around HCLAID_INSERT_CHART.
		/// </summary>
		public const int HCLAID_INSERT_CHART = 53810;
		public const int HCLAID_INPUT_SHORTCUT_DATE = 53812;
		public const int HCLAID_INPUT_SHORTCUT_TIME = 53813;
		public const int HCLAID_INSERT_CHART_RECOMMENDATION = 53815;
		public const int HCLAID_CHART_RECOMMENDATION_LIST = 53816;
		/// <summary>
		/// AUTO_SUM is 53817, and its eight variants follow without a gap at 53818–53825.
		/// </summary>
		public const int HCLAID_INSERT_AUTO_SUM = 53817;
		public const int HCLAID_INSERT_AS_SUM = 53818;
		public const int HCLAID_INSERT_AS_AVERAGE = 53819;
		public const int HCLAID_INSERT_AS_COUNT = 53820;
		public const int HCLAID_INSERT_AS_MAX = 53821;
		public const int HCLAID_INSERT_AS_MIN = 53822;
		public const int HCLAID_INSERT_AS_ROUND = 53823;
		public const int HCLAID_INSERT_AS_MODE = 53824;
		public const int HCLAID_INSERT_AS_RANK = 53825;
		public const int HCLAID_INSERT_OBJECTS = 53826;
		public const int HCLAID_INSERT_INPUTHELPER = 53827;
		/// <summary>
		/// Not every ID in the 538xx run carries INSERT_. Tool, macro and replace names are
		/// interleaved here by value (53828–53830), so a name's prefix is not a reliable guide to
		/// its range.
		/// </summary>
		public const int HCLAID_TOOL_TRACE_ANALYSIS = 53828;
		public const int HCLAID_PRIVATE_REPLACE_DIRECT = 53829;
		public const int HCLAID_TOOL_MACRO_MACRORUN = 53830;
		public const int HCLAID_INSERT_PICTURE_TB = 53831;
		public const int HCLAID_PICTURE_PICTURE_TB = 53832;
		public const int HSLAID_IMAGE_CROP_UI_TB = 53833;
		public const int HCLAID_INSERT_WORDSHOPSTYLE = 53834;
		public const int HCLAID_MATH_GROUP_UI = 53835;
		public const int HCLAID_INSERT_MATH = 53836;
		public const int HCLAID_INSERT_MATH_EDITOR = 53837;
		public const int HCLAID_INPUT_PERSONS_NAME_HANJA = 53839;
		/// <summary>
		/// These HSLAID_ values fill holes in the HCLAID format run. 53934 and 53935 lie between
		/// HCLAID_FORMAT_AUTOSTYLE_MENU (53933) and HCLAID_FORMAT_SHEET_NAME_CHANGE (53936). 53942
		/// lies between HCLAID_FORMAT_AUTO (53941) and HCLAID_FORMAT_CONDITIONAL_FORMAT (53943).
		/// </summary>
		public const int HSLAID_GROUP_TB = 53934;
		public const int HSLAID_ROTATE_TB = 53935;
		public const int HSLAID_COMM_TB = 53942;
		/// <summary>
		/// These are declared in reverse numeric order. COL_RIGHT (54014) and ROW_DOWN (54013) sit
		/// after the format-cell IDs ending at 54012 and before HCLAID_TEXT_OVERFLOW (54015).
		/// </summary>
		public const int HCLAID_INSERT_COL_RIGHT = 54014;
		public const int HCLAID_INSERT_ROW_DOWN = 54013;
		/// <summary>
		/// Sixteen function-list IDs run 53840–53855 without a gap, starting right after
		/// HCLAID_INPUT_PERSONS_NAME_HANJA (53839).
		/// </summary>
		public const int HCLAID_INSERT_FUNCTION_MENU = 53840;
		public const int HCLAID_OTHER_FUNCTION = 53841;
		public const int HCLAID_RECENT_FUNCTION_LIST = 53842;
		public const int HCLAID_FINANCIAL_FUNCTION_LIST = 53843;
		public const int HCLAID_TEXT_FUNCTION_LIST = 53844;
		public const int HCLAID_FIND_FUNCTION_LIST = 53845;
		public const int HCLAID_BOOLEAN_FUNCTION_LIST = 53846;
		public const int HCLAID_DATETIME_FUNCTION_LIST = 53847;
		public const int HCLAID_MATH_FUNCTION_LIST = 53848;
		public const int HCLAID_TRIANGLE_FUNCTION_LIST = 53849;
		public const int HCLAID_STATISTICS_FUNCTION_LIST = 53850;
		public const int HCLAID_INFO_FUNCTION_LIST = 53851;
		public const int HCLAID_ENGINEERING_FUNCTION_LIST = 53852;
		public const int HCLAID_DATABASE_FUNCTION_LIST = 53853;
		public const int HCLAID_ETC_FUNCTION = 53854;
		public const int HCLAID_INSERT_FUNCTION_ALWAYS = 53855;
		public const int HCLAID_IDIOM = 53856;
		public const int HCLAID_VIEW_IDIOM = 53857;
		public const int HCLAID_INSERT_IDIOM = 53858;
		/// <summary>
		/// The document-field insert IDs run 53859–53874 without a gap, followed by the note and
		/// comment IDs up to 53880.
		/// </summary>
		public const int HCLAID_INSERT_LASTSAVEDATE = 53859;
		public const int HCLAID_INSERT_LASTSAVEUSER = 53860;
		public const int HCLAID_INSERT_CREATEDATE = 53861;
		public const int HCLAID_INSERT_CREATEUSER = 53862;
		public const int HCLAID_INSERT_DOCCOMMENT = 53863;
		public const int HCLAID_INSERT_DOCTITLE = 53864;
		public const int HCLAID_INSERT_DOCSUBJECT = 53865;
		public const int HCLAID_INSERT_FILENAME = 53866;
		public const int HCLAID_INSERT_FILENAMEPATH = 53867;
		public const int HCLAID_INSERT_DOCKEYWORD = 53868;
		public const int HCLAID_INSERT_LASTPRINTDATE = 53869;
		public const int HCLAID_INSERT_CREATEDATEUSER = 53870;
		public const int HCLAID_INSERT_DATE_TIME_STRING = 53871;
		public const int HCLAID_INSERT_DATE_TIME_CODE = 53872;
		public const int HCLAID_INSERT_DATE_TIME_TYPE = 53873;
		public const int HCLAID_INSERT_DATE_TIME_FILE_NAME = 53874;
		public const int HCLAID_INSERT_FOOTNOTE = 53875;
		public const int HCLAID_INSERT_HEADNOTE = 53876;
		public const int HCLAID_INSERT_FOOTNOTE_SHAPE = 53877;
		public const int HCLAID_INSERT_COMMENT_SAVE = 53878;
		public const int HCLAID_INSERT_CONVERT_FOOTNOTE = 53879;
		public const int HCLAID_INSERT_DIAGRAM = 53880;
		/// <summary>
		/// The sparkline insert IDs carry HSLAID_ but occupy 53881–53885, right after
		/// HCLAID_INSERT_DIAGRAM (53880). The other sparkline operations are much higher, at
		/// 55648–55692.
		/// </summary>
		public const int HSLAID_INSERT_SPARKLINE_LINESPARK = 53881;
		public const int HSLAID_INSERT_SPARKLINE_COLUMNSPARK = 53882;
		public const int HSLAID_INSERT_SPARKLINE_STACKEDSPARK = 53883;
		public const int HSLAID_INSERT_SPARKLINE = 53884;
		public const int HSLAID_CONTEXTMENU_SPARKLINE = 53885;
		/// <summary>
		/// The format run starts at 53888 = HCLAID_FRAME_ACTION_BEGIN + 640.
		/// </summary>
		public const int HCLAID_FORMAT = 53888;
		public const int HCLAID_FORMAT_CELL = 53889;
		public const int HCLAID_FORMAT_CELL_DLG = 53890;
		public const int HCLAID_FORMAT_CELL_FONT_DLG = 53891;
		public const int HCLAID_FORMAT_CELL_ALIGN_DLG = 53892;
		public const int HCLAID_FORMAT_CELL_COMMA = 53893;
		public const int HCLAID_FORMAT_CELL_GENERAL = 53894;
		public const int HCLAID_FORMAT_CELL_NUMBER = 53895;
		public const int HCLAID_FORMAT_CELL_TIME = 53896;
		public const int HCLAID_FORMAT_CELL_DATE = 53897;
		public const int HCLAID_FORMAT_CELL_PERCENT = 53898;
		public const int HCLAID_FORMAT_CELL_EXPONENT = 53899;
		public const int HCLAID_FORMAT_CELL_INCREASE_DIGIT = 53900;
		public const int HCLAID_FORMAT_CELL_DECREASE_DIGIT = 53901;
		public const int HCLAID_FORMAT_CELL_PATTERN_DLG = 53902;
		public const int HCLAID_FORMAT_CELL_BORDER_DLG = 53903;
		public const int HCLAID_FORMAT_CELL_BORDER = 53904;
		/// <summary>
		/// Fifteen border presets run 53905–53919 without a gap, from CB_NONE to CB_CROSS.
		/// HCLAID_FORMAT_CELL_BORDER (53904) sits immediately before them.
		/// </summary>
		public const int HCLAID_FORMAT_CB_NONE = 53905;
		public const int HCLAID_FORMAT_CB_BOTTOM = 53906;
		public const int HCLAID_FORMAT_CB_LEFT = 53907;
		public const int HCLAID_FORMAT_CB_RIGHT = 53908;
		public const int HCLAID_FORMAT_CB_BOTTOM_DOUBLE = 53909;
		public const int HCLAID_FORMAT_CB_BOTTOM_THICK = 53910;
		public const int HCLAID_FORMAT_CB_TOP_BOTTOM = 53911;
		public const int HCLAID_FORMAT_CB_TOP_BOTTOM_DOUBLE = 53912;
		public const int HCLAID_FORMAT_CB_TOP_BOTTOM_THICK = 53913;
		public const int HCLAID_FORMAT_CB_ALL = 53914;
		public const int HCLAID_FORMAT_CB_OUTLINE = 53915;
		public const int HCLAID_FORMAT_CB_OUTLINE_THICK = 53916;
		public const int HCLAID_FORMAT_CB_HORZ_INSIDE = 53917;
		public const int HCLAID_FORMAT_CB_VERT_INSIDE = 53918;
		public const int HCLAID_FORMAT_CB_CROSS = 53919;
		/// <summary>
		/// Declared among the border IDs, but 53838 sits in the insert run, between
		/// HCLAID_INSERT_MATH_EDITOR (53837) and HCLAID_INPUT_PERSONS_NAME_HANJA (53839).
		/// </summary>
		public const int HCLAID_FORMAT_CELL_DATE_TIME_DLG = 53838;
		/// <summary>
		/// The row and column groups are parallel. For HEIGHT/WIDTH, AUTO_FIT, HIDE and HIDE_UNDO,
		/// each column ID is the row ID plus 4, e.g. ROW_HIDE 53922 + 4 = COL_HIDE 53926.
		/// COL_WIDTH_DEFAULT (53928) has no row counterpart.
		/// </summary>
		public const int HCLAID_FORMAT_ROW_HEIGHT = 53920;
		public const int HCLAID_FORMAT_ROW_AUTO_FIT = 53921;
		public const int HCLAID_FORMAT_ROW_HIDE = 53922;
		public const int HCLAID_FORMAT_ROW_HIDE_UNDO = 53923;
		public const int HCLAID_FORMAT_COL_WIDTH = 53924;
		public const int HCLAID_FORMAT_COL_AUTO_FIT = 53925;
		public const int HCLAID_FORMAT_COL_HIDE = 53926;
		public const int HCLAID_FORMAT_COL_HIDE_UNDO = 53927;
		public const int HCLAID_FORMAT_COL_WIDTH_DEFAULT = 53928;
		public const int HCLAID_FORMAT_CELLS_HIDE_MENU = 53929;
		public const int HCLAID_FORMAT_ROW_HEIGHT_MENU = 53930;
		public const int HCLAID_FORMAT_COL_WIDTH_MENU = 53931;
		public const int HCLAID_FORMAT_STYLE_MENU = 53932;
		public const int HCLAID_FORMAT_AUTOSTYLE_MENU = 53933;
		public const int HCLAID_FORMAT_SHEET_NAME_CHANGE = 53936;
		public const int HCLAID_FORMAT_SHEET_HIDE = 53937;
		public const int HCLAID_FORMAT_SHEET_HIDE_UNDO = 53938;
		public const int HCLAID_FORMAT_SHEET_TAB_COLOR = 53939;
		public const int HCLAID_FORMAT_SHEET_MENU = 53940;
		public const int HCLAID_FORMAT_AUTO = 53941;
		public const int HCLAID_FORMAT_CONDITIONAL_FORMAT = 53943;
		public const int HCLAID_FORMAT_STYLE = 53944;
		public const int HCLAID_FORMAT_STYLE_MODIFY = 53945;
		/// <summary>
		/// The step-resize IDs run 53946–53951 without a gap: one combined ID each for rows and
		/// columns, then separate increase and decrease IDs.
		/// </summary>
		public const int HCLAID_FORMAT_ROW_HEIGHT_INCDEC = 53946;
		public const int HCLAID_FORMAT_COL_WIDTH_INCDEC = 53947;
		public const int HCLAID_FORMAT_ROW_HEIGHT_INC = 53948;
		public const int HCLAID_FORMAT_ROW_HEIGHT_DEC = 53949;
		public const int HCLAID_FORMAT_COL_WIDTH_INC = 53950;
		public const int HCLAID_FORMAT_COL_WIDTH_DEC = 53951;
		public const int HCLAID_FORMAT_FONT = 53952;
		public const int HCLAID_FORMAT_FONT_NAME = 53953;
		public const int HCLAID_FORMAT_FONT_SIZE = 53954;
		public const int HCLAID_FORMAT_FONT_BOLD = 53955;
		public const int HCLAID_FORMAT_FONT_ITALIC = 53956;
		public const int HCLAID_FORMAT_FONT_UNDERLINE = 53957;
		public const int HCLAID_FORMAT_FONT_UNDERLINE_SHORT = 53958;
		public const int HCLAID_FORMAT_FU_BOTTOM = 53959;
		public const int HCLAID_FORMAT_FU_BOTTOM_DOUBLE = 53960;
		public const int HCLAID_FORMAT_FU_TOP = 53961;
		public const int HCLAID_FORMAT_FU_TOP_DOUBLE = 53962;
		public const int HCLAID_FORMAT_FONT_STRIKEOUT = 53963;
		public const int HCLAID_FORMAT_FONT_STRIKEOUT_SHORT = 53964;
		public const int HCLAID_FORMAT_FS_CENTER = 53965;
		public const int HCLAID_FORMAT_FS_CENTER_DOUBLE = 53966;
		public const int HCLAID_FORMAT_CONDITIONAL_CONDITION_EDIT = 53967;
		/// <summary>
		/// Only LEFT, CENTER and RIGHT are consecutive here (53968–53970). The JUSTIFY and
		/// DISTRIBUTED IDs declared next are 53997 and 53998, and the vertical alignments resume at
		/// 53971.
		/// </summary>
		public const int HCLAID_FORMAT_PARA_LEFT = 53968;
		public const int HCLAID_FORMAT_PARA_CENTER = 53969;
		public const int HCLAID_FORMAT_PARA_RIGHT = 53970;
		public const int HCLAID_FORMAT_PARA_JUSTIFY = 53997;
		public const int HCLAID_FORMAT_PARA_DISTRIBUTED = 53998;
		public const int HCLAID_FORMAT_PARA_TOP = 53971;
		public const int HCLAID_FORMAT_PARA_VCENTER = 53972;
		public const int HCLAID_FORMAT_PARA_BOTTOM = 53973;
		public const int HCLAID_FORMAT_PARA_MERGE = 53974;
		public const int HCLAID_FORMAT_PARA_MERGE_CENTER = 53975;
		public const int HCLAID_FORMAT_PARA_MERGE_DEFAULT = 53976;
		public const int HCLAID_FORMAT_SELECT_MERGE = 53977;
		public const int HCLAID_FORMAT_SELECT_UNMERGE = 53978;
		public const int HCLAID_FORMAT_PARA_SPACING = 53979;
		public const int HCLAID_FORMAT_PARA_WORDWRAP = 53980;
		public const int HCLAID_FORMAT_SELECT_MERGE_ACROSS = 53981;
		/// <summary>
		/// HCLAID_DRAWING_FONT_COLOR further down is defined as this constant. Changing 53982 here
		/// therefore changes both, and the two names always compare equal.
		/// </summary>
		public const int HCLAID_FORMAT_FONT_COLOR = 53982;
		public const int HCLAID_FORMAT_PARA_HORIZ_ALIGN = 53983;
		/// <summary>
		/// The vertical-alignment group ID is 53999, sixteen above HCLAID_FORMAT_PARA_HORIZ_ALIGN
		/// (53983), so the two group IDs are not adjacent.
		/// </summary>
		public const int HCLAID_FORMAT_PARA_VERT_ALIGN = 53999;
		public const int HCLAID_FORMAT_TOPNOTE_EDIT = 53984;
		public const int HCLAID_FORMAT_TOPNOTE_SETTING = 53985;
		public const int HCLAID_FORMAT_TOPNOTE_SHOW = 53986;
		public const int HCLAID_FORMAT_FONT_SHAPE = 53987;
		public const int HCLAID_FORMAT_PARA_SHAPE = 53988;
		public const int HCLAID_FORMAT_PARA_NUMBER = 53989;
		public const int HCLAID_FORMAT_PARA_FIRST_CHAR = 53990;
		public const int HCLAID_FORMAT_OUTLINE_NUMBER_SHAPE = 53991;
		public const int HCLAID_FORMAT_OUTLINE_OPTION = 53992;
		public const int HCLAID_FORMAT_OUTLINE_INDENT = 53993;
		public const int HCLAID_FORMAT_OUTLINE_DESCENT = 53994;
		/// <summary>
		/// These underline IDs (53995, 53996) are separate from the four FU_ IDs at 53959–53962, so
		/// a range test over 53959–53962 misses them.
		/// </summary>
		public const int HCLAID_FORMAT_FU_ACCOUNT = 53995;
		public const int HCLAID_FORMAT_FU_ACCOUNT_DOUBLE = 53996;
		public const int HCLAID_FORMAT_CELL_HEIGHT_EQUAL = 54000;
		public const int HCLAID_FORMAT_CELL_WIDTH_EQUAL = 54001;
		public const int HCLAID_FORMAT_CELL_INCREASE_SHADE = 54002;
		public const int HCLAID_FORMAT_CELL_DECREASE_SHADE = 54003;
		public const int HCLAID_FORMAT_NUMBERTOTEXT = 54004;
		public const int HCLAID_FORMAT_TEXTTONUMBER = 54005;
		/// <summary>
		/// Each compatible variant is its base plus 6: HEIGHT_EQUAL 54000 + 6 = 54006, and
		/// WIDTH_EQUAL 54001 + 6 = 54007.
		/// </summary>
		public const int HCLAID_FORMAT_CELL_HEIGHT_EQUAL_BYCOMPATIBLEHANGUL = 54006;
		public const int HCLAID_FORMAT_CELL_WIDTH_EQUAL_BYCOMPATIBLEHANGUL = 54007;
		public const int HCLAID_FORMAT_CELL_SHADE = 54010;
		public const int HCLAID_CELL_TYPE = 54012;
		public const int HCLAID_FORMAT_PARA_TEXT_DIRECTION = 54008;
		public const int HCLAID_FORMAT_PARA_MARGIN = 54009;
		public const int HCLAID_CUSTOM_TEXT = 54011;
		public const int HCLAID_TEXT_OVERFLOW = 54015;
		/// <summary>
		/// The tool run starts at 54016 = HCLAID_FRAME_ACTION_BEGIN + 768. In the protection
		/// triples that follow, ON is the base plus one and OFF the base plus two: SHEET 54017 →
		/// 54018, 54019 and WORK_BOOK 54020 → 54021, 54022.
		/// </summary>
		public const int HCLAID_TOOL_SELECT_HANJA = 54016;
		public const int HCLAID_TOOL_PROTECT_SHEET = 54017;
		public const int HCLAID_TOOL_PROTECT_SHEET_ON = 54018;
		public const int HCLAID_TOOL_PROTECT_SHEET_OFF = 54019;
		public const int HCLAID_TOOL_PROTECT_WORK_BOOK = 54020;
		public const int HCLAID_TOOL_PROTECT_WORK_BOOK_ON = 54021;
		public const int HCLAID_TOOL_PROTECT_WORK_BOOK_OFF = 54022;
		public const int HCLAID_TOOL_PROTECT_CELL = 54023;
		public const int HCLAID_TOOL_ALLOW_EDIT_RANGES = 54024;
		/// <summary>
		/// No constant here takes 54026 or 54029–54031 around these tool IDs.
		/// </summary>
		public const int HCLAID_PREDICT_ANALYZE_MENU = 54025;
		public const int HCLAID_TOOL_TRANSPOSE_ROWCOL = 54027;
		public const int HCLAID_TOOL_CONFIRM_EDIT_RANGES = 54028;
		public const int HCLAID_TOOL_SCENARIO = 54032;
		public const int HCLAID_TOOL_SCENARIO_DISPLAY = 54033;
		public const int HCLAID_TOOL_SCENARIO_ADD = 54034;
		public const int HCLAID_TOOL_SCENARIO_EDIT = 54035;
		public const int HCLAID_TOOL_SCENARIO_VALUE = 54036;
		public const int HCLAID_TOOL_SCENARIO_SUMMARY = 54037;
		public const int HCLAID_TOOL_SCENARIO_EDIT_VALUE = 54038;
		public const int HCLAID_TOOL_SCENARIO_DELETE = 54039;
		public const int HCLAID_TOOL_RECALC_MENU = 54042;
		public const int HCLAID_TOOL_RECALC_AUTO = 54043;
		public const int HCLAID_TOOL_RECALC_MANUAL = 54044;
		/// <summary>
		/// The macro IDs run 54048–54059. HCLAID_TOOL_MACRO_MACRORUN (53830) is not in this run; it
		/// sits among the insert IDs.
		/// </summary>
		public const int HCLAID_TOOL_MACRO_MACRO = 54048;
		public const int HCLAID_TOOL_MACRO_RECORD_NEW = 54049;
		public const int HCLAID_TOOL_MACRO_RECORD_STOP = 54050;
		public const int HCLAID_TOOL_MACRO_SECURITY = 54051;
		public const int HCLAID_TOOL_MACRO_VBSEDITOR = 54052;
		public const int HCLAID_TOOL_MACRO_RECORD_RELATIVE_REF = 54053;
		public const int HCLAID_TOOL_MACRO_MENU = 54054;
		public const int HCLAID_TOOL_MACRO_OPTION = 54055;
		public const int HCLAID_TOOL_SET_MACRO = 54056;
		public const int HCLAID_OPEN_MACRO_DLG = 54057;
		public const int HCLAID_MACRO_CODE_EDIT = 54058;
		public const int HCLAID_TOOL_MENUEX_DIC = 54059;
		/// <summary>
		/// The dictionary and romanization IDs occupy 54064–54078. No constant here takes 54070,
		/// between HCLAID_TOOL_CONV_ROME_LANG (54069) and HCLAID_TOOL_GET_ROME_STRING (54071).
		/// </summary>
		public const int HCLAID_TOOL_DIC_HANJA = 54064;
		public const int HCLAID_TOOL_DIC_ENG = 54065;
		public const int HCLAID_TOOL_DIC_THESAURUS = 54066;
		public const int HCLAID_TOOL_ADDRESS_SEARCH = 54067;
		public const int HCLAID_TOOL_SHOW_FOREIGN_LANG = 54068;
		public const int HCLAID_TOOL_CONV_ROME_LANG = 54069;
		public const int HCLAID_TOOL_GET_ROME_STRING = 54071;
		public const int HCLAID_INSERT_ROME_USERDATA = 54072;
		public const int HCLAID_INSERT_ROME_USERDATA_STRING = 54073;
		public const int HCLAID_TOOL_CONV_ROME_GENERAL = 54074;
		public const int HCLAID_TOOL_CONV_ROME_ADDRESS = 54075;
		public const int HCLAID_TOOL_CONV_ROME_NAME = 54076;
		public const int HCLAID_TOOL_RESTORE_ROME_TO_HANGUL = 54077;
		public const int HCLAID_TOOL_CONV_ROME_MENU = 54078;
		/// <summary>
		/// The trace IDs run 54080–54089. HCLAID_TOOL_TRACE_ANALYSIS (53828) is not in this run; it
		/// sits among the insert IDs.
		/// </summary>
		public const int HCLAID_TOOL_TRACE_DEPENDENTS = 54080;
		public const int HCLAID_TOOL_TRACE_PRECEDENTS = 54081;
		public const int HCLAID_TOOL_TRACE_LINES_MENU = 54082;
		public const int HCLAID_TOOL_CURRENT_REMOVE_TRACE_LINE = 54083;
		public const int HCLAID_TOOL_REMOVE_TRACE_LINES = 54084;
		public const int HCLAID_TOOL_REMOVE_DEPENDENTS_LINE = 54085;
		public const int HCLAID_TOOL_REMOVE_PRECEDENTS_LINE = 54086;
		public const int HCLAID_TOOL_TRACE_ERROR = 54087;
		public const int HCLAID_TOOL_CALC_FORMULA = 54088;
		public const int HCLAID_TOOL_SHOW_WATCH_WINDOW = 54089;
		public const int HCLAID_TOOL_DOWNLOAD_TEMPLATE = 54090;
		public const int HCLAID_TOOL_THINKFREE_ONLINE = 54091;
		public const int HCLAID_TOOL_SEND_FAX = 54092;
		public const int HCLAID_TOOL_SEND_FAX_RESULT = 54093;
		public const int HCLAID_TOOL_SEND_FAX_MENU = 54094;
		public const int HCLAID_HIM_AUTOCHANGERUN = 54096;
		public const int HCLAID_HIM_AUTOCHANGEHANGUL = 54097;
		public const int HCLAID_HIM_MANUALCHANGERUN = 54098;
		public const int HCLAID_TOOL_HIM_MENU = 54099;
		public const int HCLAID_TOOL_TWITTER_MENU = 54102;
		public const int HCLAID_TOOL_FACEBOOK_MENU = 54103;
		/// <summary>
		/// No constant here takes 54113, between HCLAID_REMOVE_SEARCH_HISTORY (54112) and
		/// HCLAID_TOOL_TEXTTO3D (54114).
		/// </summary>
		public const int HCLAID_TOOL_LABELPRINT = 54106;
		public const int HCLAID_TOOL_ADDON = 54107;
		public const int HCLAID_TOOL_OPTION = 54108;
		public const int HCLAID_TOOL_ERROR_CHECK = 54109;
		public const int HCLAID_TOOL_OPTION_USERDEFINED = 54110;
		public const int HCLAID_TOOL_OPTION_USERDEFINE_GET_LIST = 54111;
		public const int HCLAID_REMOVE_SEARCH_HISTORY = 54112;
		public const int HCLAID_TOOL_TEXTTO3D = 54114;
		public const int HCLAID_SPELLER = 54128;
		public const int HCLAID_AUTOSPELL_CHECK = 54129;
		/// <summary>
		/// The value of DATA_n is 54129 + n for n from 1 to 16, so DATA5 = 54134 and DATA16 =
		/// 54145.
		/// </summary>
		public const int HCLAID_AUTO_SPELL_DATA1 = 54130;
		public const int HCLAID_AUTO_SPELL_DATA2 = 54131;
		public const int HCLAID_AUTO_SPELL_DATA3 = 54132;
		public const int HCLAID_AUTO_SPELL_DATA4 = 54133;
		public const int HCLAID_AUTO_SPELL_DATA5 = 54134;
		public const int HCLAID_AUTO_SPELL_DATA6 = 54135;
		public const int HCLAID_AUTO_SPELL_DATA7 = 54136;
		public const int HCLAID_AUTO_SPELL_DATA8 = 54137;
		public const int HCLAID_AUTO_SPELL_DATA9 = 54138;
		public const int HCLAID_AUTO_SPELL_DATA10 = 54139;
		public const int HCLAID_AUTO_SPELL_DATA11 = 54140;
		public const int HCLAID_AUTO_SPELL_DATA12 = 54141;
		public const int HCLAID_AUTO_SPELL_DATA13 = 54142;
		public const int HCLAID_AUTO_SPELL_DATA14 = 54143;
		public const int HCLAID_AUTO_SPELL_DATA15 = 54144;
		public const int HCLAID_AUTO_SPELL_DATA16 = 54145;
		/// <summary>
		/// BEGIN equals DATA1 and END equals DATA16, so an inclusive test accepts all sixteen slots
		/// and nothing else. id − BEGIN gives a 0-based slot index from 0 to 15, e.g. 54134 − 54130
		/// = 4 for DATA5.
		/// </summary>
		public const int HCLAID_AUTO_SPELL_DATA_BEGIN = 54130;
		public const int HCLAID_AUTO_SPELL_DATA_END = 54145;
		/// <summary>
		/// No constant here takes 54146–54148, between the last spelling slot (54145) and these
		/// quick-correct IDs, which run 54149–54158.
		/// </summary>
		public const int HCLAID_QUICK_CORRECT = 54149;
		public const int HCLAID_QUICK_CORRECT_DATA = 54150;
		public const int HCLAID_QUICK_CORRECT_CHECK = 54151;
		public const int HCLAID_QUICK_CORRECT_SOUND = 54152;
		public const int HCLAID_QUICK_CORRECT_FLUSHDATA = 54153;
		public const int HCLAID_QUICK_COMMAND_CHECK = 54154;
		public const int HCLAID_TOOL_CONFIG_ACCOUNT = 54155;
		public const int HCLAID_TOOL_THINKFREE_SHARE = 54156;
		public const int HCLAID_TOOL_THINKFREE_LOGINOUT = 54157;
		public const int HCLAID_TOOL_THINKFREE_ADDSERVICE = 54158;
		/// <summary>
		/// The data run starts at 54160, and the sort IDs step by two: 54160, 54162, 54164. No
		/// constant here takes 54161, 54163 or 54165.
		/// </summary>
		public const int HCLAID_DATA_SORT = 54160;
		public const int HCLAID_DATA_SORT_FORWARD = 54162;
		public const int HCLAID_DATA_SORT_BACKWARD = 54164;
		public const int HCLAID_DATA_SUB_TOTAL = 54166;
		public const int HCLAID_DATA_VALIDATE = 54167;
		public const int HCLAID_DATA_OPTABLE = 54168;
		public const int HCLAID_DATA_DIVIDE_TEXT = 54169;
		public const int HCLAID_DATA_COMBINE_TEXT = 54170;
		public const int HCLAID_DATA_CONSOLIDATION = 54171;
		public const int HCLAID_DATA_CONSOLIDATION_ADD = 54172;
		public const int HCLAID_DATA_CONSOLIDATION_DELETE = 54173;
		public const int HCLAID_DATA_DUPLICATION = 54174;
		/// <summary>
		/// The filter IDs run 54177–54187. The smart-table filters at 55333–55335 are a separate
		/// set, so a range test over this run does not reach them.
		/// </summary>
		public const int HCLAID_DATA_FILTER_AUTO = 54177;
		public const int HCLAID_DATA_FILTER_SHOW_ALL = 54178;
		public const int HCLAID_DATA_FILTER_ADVANCED = 54179;
		public const int HCLAID_DATA_FILTER_REMOVE = 54180;
		public const int HCLAID_DATA_FILTER_TOP10 = 54181;
		public const int HCLAID_DATA_FILTER_CUSTOM = 54182;
		public const int HCLAID_DATA_FILTER_SELECT_CONTENTS = 54183;
		public const int HCLAID_DATA_FILTER_DYNAMIC = 54184;
		public const int HCLAID_DATA_FILTER_RECALC = 54185;
		public const int HCLAID_DATA_FILTER_MENU = 54186;
		public const int HCLAID_DATA_FILTER_COLOR = 54187;
		public const int HCLAID_DATA_GROUP_HIDE = 54192;
		public const int HCLAID_DATA_GROUP_SHOW = 54193;
		public const int HCLAID_DATA_GROUP_SET = 54194;
		public const int HCLAID_DATA_GROUP_RESET_MENU = 54195;
		public const int HCLAID_DATA_GROUP_RESET = 54196;
		public const int HCLAID_DATA_GROUP_RESET_ALL = 54197;
		public const int HCLAID_DATA_GROUP_FLIPFLOP = 54198;
		public const int HCLAID_DATA_GROUP_SHOW_LEVEL = 54199;
		/// <summary>
		/// The data IDs thin out here. Between 54208 and 54241 only a few values are named, and no
		/// constant here takes 54228 or 54230–54232.
		/// </summary>
		public const int HCLAID_DATA_PIVOT_TABLE_CHART_REPORT = 54208;
		public const int HCLAID_DATA_IMPORT_EXECUTE_QUERY = 54224;
		public const int HCLAID_DATA_IMPORT_NEW_QUERY = 54225;
		public const int HCLAID_DATA_IMPORT_EDIT_QUERY = 54226;
		public const int HCLAID_DATA_OPEN_FOLDER = 54227;
		public const int HCLAID_DATA_IMPORT_OLAP = 54229;
		public const int HCLAID_DATA_IMPORT_DATABASE = 54233;
		public const int HCLAID_DATA_GOAL_SEEK = 54241;
		/// <summary>
		/// The data IDs 54256–54271 run without a gap except for 54259.
		/// </summary>
		public const int HCLAID_DATA_REFRESH = 54256;
		public const int HCLAID_DATA_RANGE_OPTION = 54257;
		public const int HCLAID_DATA_RECORD_MANAGE = 54258;
		public const int HCLAID_DATA_MERGE = 54260;
		public const int HCLAID_DATA_AUTO_OUTLINE = 54261;
		public const int HCLAID_DATA_DELETE_OUTLINE = 54262;
		public const int HCLAID_DATA_OUTLINE_SETTING = 54263;
		public const int HCLAID_DATA_GET_MENU = 54264;
		public const int HCLAID_DATA_RECMAN_ADD = 54265;
		public const int HCLAID_DATA_RECMAN_UPDATE = 54266;
		public const int HCLAID_DATA_RECMAN_DELETE = 54267;
		public const int HCLAID_DATA_TABLE_MENU = 54268;
		public const int HCLAID_DATA_TABLE_SET = 54269;
		public const int HCLAID_DATA_TABLE_RELEASE = 54270;
		public const int HCLAID_DATA_TABLE_OTHER = 54271;
		/// <summary>
		/// 55713 and 55714 lie above HCLAID_FRAME_ACTION_END (55551) but inside HCLAID_ACTION_END,
		/// so a frame-range test rejects them.
		/// </summary>
		public const int HCLAID_DATA_ANALYZE_BENFORD = 55713;
		public const int HCLAID_DATA_ANALYZE_BENFORD_CONFIRM = 55714;
		/// <summary>
		/// The window run starts at 54272 = HCLAID_FRAME_ACTION_BEGIN + 1024. The arrange IDs
		/// declared next reuse 23346–23349 from the HNCAID_ block, and only ARRANGE_CURRENT (54277)
		/// takes a value in this run. No constant here takes 54273–54276.
		/// </summary>
		public const int HCLAID_WINDOW_NEW = 54272;
		public const int HCLAID_WINDOW_ARRANGE_HORZ = 23346;
		public const int HCLAID_WINDOW_ARRANGE_VERT = 23347;
		public const int HCLAID_WINDOW_ARRANGE_STEP = 23348;
		public const int HCLAID_WINDOW_ARRANGE_CURRENT = 54277;
		public const int HCLAID_WINDOW_ARRANGE_ALL_ICON = 23349;
		/// <summary>
		/// HCLAID_WINDOW_LIST is 54285, unrelated to HNCAID_FRAME_WINDOW_LIST (24122), so the two
		/// window-list names are distinct IDs.
		/// </summary>
		public const int HCLAID_WINDOW_SLICE_NONE = 54280;
		public const int HCLAID_WINDOW_SLICE_HORZ = 54281;
		public const int HCLAID_WINDOW_SLICE_VERT = 54282;
		public const int HCLAID_WINDOW_SLICE_ALL = 54283;
		public const int HCLAID_WINDOW_LIST = 54285;
		public const int HCLAID_OPEN_WINDOW_LIST = 54286;
		public const int HCLAID_WINDOW_FIX_MENU = 54288;
		public const int HCLAID_WINDOW_FIX_MSO2010_MENU = 54289;
		public const int HCLAID_WINDOW_ARRANGE_MENU = 54290;
		public const int HCLAID_WINDOW_TAB_MENU = 54291;
		public const int HCLAID_WINDOW_SLICE_MENU = 54292;
		/// <summary>
		/// HCLAID_HELP reuses 40960, which is HNCAID_HELP_CONTENTS and HNCAID_COMMON_START, while
		/// the other help IDs sit at 54305–54317. No constant here takes 54308 or 54312.
		/// </summary>
		public const int HCLAID_HELP = 40960;
		public const int HCLAID_HELP_SEARCH = 54305;
		public const int HCLAID_WEB_INFO_HELP = 54306;
		public const int HCLAID_WEB_INFO = 54307;
		public const int HCLAID_WEB_INFO_TELVENIA = 54309;
		public const int HCLAID_WEB_INFO_REGIST = 54310;
		public const int HCLAID_NEXCEL_INFO = 54311;
		public const int HCLAID_APP_UPDATE = 54313;
		public const int HCLAID_WEB_BUY_INFO = 54314;
		public const int HCLAID_HELP_DRAMEZA = 54315;
		public const int HCLAID_NEXCELVIEWER_INFO = 54316;
		public const int HCLAID_WEB_TORROLIX_INFO = 54317;
		public const int HCLAID_SHEET_GROUP_CANCEL = 54336;
		public const int HCLAID_SELECT_ALL_SHEETS = 54337;
		public const int HCLAID_SHEET_CHECK_CODE = 54338;
		public const int HCLAID_NEXT_SHEET = 54339;
		public const int HCLAID_NEXT_SHEET_WITHSHIFT = 54340;
		public const int HCLAID_PREV_SHEET = 54341;
		public const int HCLAID_PREV_SHEET_WITHSHIFT = 54342;
		public const int HCLAID_NEXT_SHEET_CONTINUOUS = 54343;
		/// <summary>
		/// The pivot IDs run 54352–54383. 54366 is the one value in that span that no constant here
		/// takes.
		/// </summary>
		public const int HCLAID_PIVOT_CHART = 54352;
		public const int HCLAID_PIVOT_LAYOUT = 54353;
		public const int HCLAID_PIVOT_WIZARD = 54354;
		public const int HCLAID_PIVOT_REFRESH_SRCDATA = 54355;
		public const int HCLAID_PIVOT_FORMULA_FIELD = 54356;
		public const int HCLAID_PIVOT_FORMULA_ITEM = 54357;
		public const int HCLAID_PIVOT_FORMULA_ORDER = 54358;
		public const int HCLAID_PIVOT_FIELD_SETTING = 54359;
		public const int HCLAID_PIVOT_TABLE_OPTION = 54360;
		public const int HCLAID_PIVOT_BUTTON_LIST = 54361;
		public const int HCLAID_PIVOT_ITEM_HIDE = 54362;
		public const int HCLAID_PIVOT_SOURCE_REPORT = 54363;
		public const int HCLAID_PIVOT_FIELD_LIST = 54364;
		public const int HCLAID_PIVOT_WS_FIELD_SETTING = 54365;
		public const int HCLAID_PIVOT_HIDE_DETAIL = 54367;
		public const int HCLAID_PIVOT_SHOW_DETAIL = 54368;
		public const int HCLAID_PIVOT_SHOW_FIELD_HEADER = 54369;
		public const int HCLAID_PIVOT_GROUP = 54370;
		public const int HCLAID_PIVOT_UNGROUP = 54371;
		public const int HCLAID_PIVOT_GROUP_FIELD = 54372;
		public const int HCLAID_PIVOT_EDIT_FIELD_NAME = 54373;
		public const int HCLAID_PIVOT_EDIT_ITEM_NAME = 54374;
		public const int HCLAID_PIVOT_EDIT_TABLE_NAME = 54375;
		public const int HCLAID_PIVOT_SORT_ASCENT = 54376;
		public const int HCLAID_PIVOT_SORT_DESCENT = 54377;
		public const int HCLAID_PIVOT_SORT = 54378;
		public const int HCLAID_PIVOT_TOTAL_ROW_SUM = 54379;
		public const int HCLAID_PIVOT_TOTAL_COL_SUM = 54380;
		public const int HCLAID_PIVOT_TOTAL_SUM_MENU = 54381;
		public const int HCLAID_PIVOT_NUMGROUP = 54382;
		public const int HCLAID_PIVOT_DATA_FORMAT = 54383;
		/// <summary>
		/// This HNCAID_ name sits in the middle of the HCLAID_ memo run, between
		/// HCLAID_SHOWALL_MEMO (54393) and HCLAID_INSERT_MEMO_TB_MSO2010 (54395). It is distinct
		/// from the HCLAID_PIVOT_SUMMARY_ IDs at 34816–34823.
		/// </summary>
		public const int HNCAID_PIVOT_SUMMARY_MENU = 54394;
		/// <summary>
		/// The memo IDs run 54384–54395, and INSERT_MEMO_TB is INSERT_MEMO + 1.
		/// </summary>
		public const int HCLAID_INSERT_MEMO = 54384;
		public const int HCLAID_INSERT_MEMO_TB = 54385;
		public const int HCLAID_DELETE_MEMO = 54386;
		public const int HCLAID_EDIT_MEMO = 54387;
		public const int HCLAID_PREV_MEMO = 54388;
		public const int HCLAID_NEXT_MEMO = 54389;
		public const int HCLAID_SHOWHIDE_MEMO = 54390;
		public const int HCLAID_SHOWHIDE_CURRENT_MEMO = 54391;
		public const int HCLAID_SHOWHIDE_MEMO_TB = 54392;
		public const int HCLAID_SHOWALL_MEMO = 54393;
		public const int HCLAID_INSERT_MEMO_TB_MSO2010 = 54395;
		public const int HCLAID_FORMAT_CELL_BORDER_RTL = 54396;
		public const int HCLAID_TEXT_DIRECTION = 54397;
		public const int HCLAID_TEXT_DIRECTION_LTR = 54398;
		public const int HCLAID_TEXT_DIRECTION_RTL = 54399;
		public const int HCLAID_TEXT_DIRECTION_CONTEXT = 54400;
		public const int HCLAID_TEXT_ROTATION_ANGLE_CC = 54410;
		public const int HCLAID_TEXT_ROTATION_ANGLE_CLOCK = 54411;
		public const int HCLAID_TEXT_ROTATION_VER_TEXT = 54412;
		public const int HCLAID_TEXT_ROTATION_ROTATE_TEXT_UP = 54413;
		public const int HCLAID_TEXT_ROTATION_ROTATE_TEXT_DOWN = 54414;
		/// <summary>
		/// HCLAID_GROBJ_SELECTOBJ is 45575, inside the HNCAID_COMMONAPP range, while the other
		/// GROBJ_ IDs sit at 54402–54406 and 54428–54430.
		/// </summary>
		public const int HCLAID_GROBJ_SELECTOBJ = 45575;
		public const int HCLAID_GROBJ_CAMERA = 54428;
		public const int HCLAID_GROBJ_ALLOTEMENT = 54429;
		public const int HCLAID_GROBJ_ALIGN = 54430;
		public const int HCLAID_DRAWING_OBJ_RATIO_FIXED = 54440;
		public const int HCLAID_GROBJ_PROPERTY = 54402;
		public const int HCLAID_GROBJ_BRINGTOTOP = 54403;
		public const int HCLAID_GROBJ_SENDTOBOTTOM = 54404;
		public const int HCLAID_GROBJ_BRINGTOFRONT = 54405;
		public const int HCLAID_GROBJ_SENDTOBACK = 54406;
		/// <summary>
		/// This is not the same ID as HNCAID_INSERT_SCREENTSHOT_IMAGE (40972). The suffix matches
		/// but the values differ.
		/// </summary>
		public const int HCLAID_INSERT_SCREENTSHOT_IMAGE = 54407;
		/// <summary>
		/// 54417, between these two dialogs, is HCLAID_SHAPE_COPY_DUMMY, declared at the end of the
		/// class.
		/// </summary>
		public const int HCLAID_PROPERTY_DLG = 54416;
		public const int HCLAID_OBJ_CHAR_PROPERTY_DLG = 54418;
		public const int HCLAID_EDIT_TEXTBOX = 54547;
		/// <summary>
		/// The conditional-format IDs start with nine menu IDs (54548–54556). The sub-items follow
		/// from 54557, so each menu's items are found by value, not by a shared offset.
		/// </summary>
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU = 54548;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS = 54549;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM = 54550;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DATABAR = 54551;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION = 54552;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON = 54553;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_NEW = 54554;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DELETEMENU = 54555;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_MANAGER = 54556;
		/// <summary>
		/// The highlight-rule items run 54557–54564, and the top/bottom items follow at
		/// 54565–54571.
		/// </summary>
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_GREATER = 54557;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_SMALLER = 54558;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_BETWEEN = 54559;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_SAME = 54560;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_INCLUDETEXT = 54561;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_DATE = 54562;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_DUPLICATE = 54563;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_STRESS_ETC = 54564;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_TOP10 = 54565;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_TOP10PERCENT = 54566;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_BOTTOM10 = 54567;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_BOTTOM10PERCENT = 54568;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_OVEREVERAGE = 54569;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_UNDEREVERAGE = 54570;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_TOPBOTTOM_ETC = 54571;
		/// <summary>
		/// The data-bar presets are split. For n from 1 to 6 the value of DATABAR_n is 54571 + n
		/// (54572–54577). The ETC entry takes 54578, and DATABAR_7..12 resume at 54617–54622, i.e.
		/// 54610 + n.
		/// </summary>
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_1 = 54572;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_2 = 54573;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_3 = 54574;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_4 = 54575;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_5 = 54576;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_6 = 54577;
		/// <summary>
		/// These six follow HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DELETEMENU_THISPIVOTTABLE (54616),
		/// so a loop from DATABAR_1 to DATABAR_12 by value would pass through the gradation, icon
		/// and delete IDs.
		/// </summary>
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_7 = 54617;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_8 = 54618;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_9 = 54619;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_10 = 54620;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_11 = 54621;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_12 = 54622;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_TOP_DATABAR_ETC = 54578;
		/// <summary>
		/// For n from 1 to 12 the value of GRADATION_n is 54578 + n, so GRADATION_1 = 54579 and
		/// GRADATION_12 = 54590. The ETC entry is 54591.
		/// </summary>
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_1 = 54579;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_2 = 54580;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_3 = 54581;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_4 = 54582;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_5 = 54583;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_6 = 54584;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_7 = 54585;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_8 = 54586;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_9 = 54587;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_10 = 54588;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_11 = 54589;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_12 = 54590;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_GRADATION_ETC = 54591;
		/// <summary>
		/// For n from 1 to 20 the value of ICON_n is 54591 + n, so ICON_1 = 54592 and ICON_20 =
		/// 54611. The ETC entry is 54612.
		/// </summary>
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_1 = 54592;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_2 = 54593;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_3 = 54594;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_4 = 54595;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_5 = 54596;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_6 = 54597;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_7 = 54598;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_8 = 54599;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_9 = 54600;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_10 = 54601;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_11 = 54602;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_12 = 54603;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_13 = 54604;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_14 = 54605;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_15 = 54606;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_16 = 54607;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_17 = 54608;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_18 = 54609;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_19 = 54610;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_20 = 54611;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_ICON_ETC = 54612;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DELETEMENU_SELECTCELL = 54613;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DELETEMENU_SHEET = 54614;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DELETEMENU_THISTABLE = 54615;
		public const int HCLAID_FORMAT_CONDITIONALFORMAT_MENU_DELETEMENU_THISPIVOTTABLE = 54616;
		/// <summary>
		/// This toolbar manager ID (54623) differs from
		/// HCLAID_FORMAT_CONDITIONALFORMAT_MENU_MANAGER (54556), so the two names are not
		/// interchangeable.
		/// </summary>
		public const int HCLAID_TOOLBAR_FORMAT_CONDITIONALFORMAT_MENU_MANAGER = 54623;
		/// <summary>
		/// PATTERN is 54864, and the styles from NONE (54865) to CRISS_CROSS (54883) follow without
		/// a gap, nineteen in all, with COLOR at 54884.
		/// </summary>
		public const int HCLAID_FORMAT_CELL_PATTERN = 54864;
		public const int HCLAID_FORMAT_CELL_PATTERN_NONE = 54865;
		public const int HCLAID_FORMAT_CELL_PATTERN_SOLID = 54866;
		public const int HCLAID_FORMAT_CELL_PATTERN_GRAY75 = 54867;
		public const int HCLAID_FORMAT_CELL_PATTERN_GRAY50 = 54868;
		public const int HCLAID_FORMAT_CELL_PATTERN_GRAY25 = 54869;
		public const int HCLAID_FORMAT_CELL_PATTERN_GRAY16 = 54870;
		public const int HCLAID_FORMAT_CELL_PATTERN_GRAY8 = 54871;
		public const int HCLAID_FORMAT_CELL_PATTERN_HORZ = 54872;
		public const int HCLAID_FORMAT_CELL_PATTERN_VERT = 54873;
		public const int HCLAID_FORMAT_CELL_PATTERN_DOWN = 54874;
		public const int HCLAID_FORMAT_CELL_PATTERN_UP = 54875;
		public const int HCLAID_FORMAT_CELL_PATTERN_CHECKER = 54876;
		public const int HCLAID_FORMAT_CELL_PATTERN_SEMIGRAY75 = 54877;
		public const int HCLAID_FORMAT_CELL_PATTERN_LIGHT_HORZ = 54878;
		public const int HCLAID_FORMAT_CELL_PATTERN_LIGHT_VERT = 54879;
		public const int HCLAID_FORMAT_CELL_PATTERN_LIGHT_DOWN = 54880;
		public const int HCLAID_FORMAT_CELL_PATTERN_LIGHT_UP = 54881;
		public const int HCLAID_FORMAT_CELL_PATTERN_GRID = 54882;
		public const int HCLAID_FORMAT_CELL_PATTERN_CRISS_CROSS = 54883;
		public const int HCLAID_FORMAT_CELL_PATTERN_COLOR = 54884;
		/// <summary>
		/// No constant here takes 54916, between HCLAID_DRAWING_OBJ_POS_CHANGE_NOTHING (54915) and
		/// HCLAID_DRAWING_OBJ_PRINT (54917).
		/// </summary>
		public const int HCLAID_DRAWING_OBJ_POS_MENU = 54912;
		public const int HCLAID_DRAWING_OBJ_POS_CHANGE_ALL = 54913;
		public const int HCLAID_DRAWING_OBJ_POS_CHANGE_ONLY = 54914;
		public const int HCLAID_DRAWING_OBJ_POS_CHANGE_NOTHING = 54915;
		public const int HCLAID_DRAWING_OBJ_PRINT = 54917;
		/// <summary>
		/// No constant here takes 54947, 54948, 54952 or 54953 among the advanced-border IDs.
		/// </summary>
		public const int HCLAID_DRAW_ADVBORDER_MENU = 54944;
		public const int HCLAID_DRAW_ADVBORDER_NO_INSIDE = 54945;
		public const int HCLAID_DRAW_ADVBORDER_WITH_INSIDE = 54946;
		public const int HCLAID_ERASE_ADVBORDER = 54949;
		public const int HCLAID_ADVBORDER_TYPE = 54950;
		public const int HCLAID_ADVBORDER_COLOR = 54951;
		public const int HCLAID_ADVBORDER_OTHER = 54954;
		/// <summary>
		/// Nine control kinds run 54960–54968 without a gap. Property, code, menu and list-item IDs
		/// follow at 54969–54972.
		/// </summary>
		public const int HCLAID_FORM_PUSHBUTTON = 54960;
		public const int HCLAID_FORM_CHECKBOX = 54961;
		public const int HCLAID_FORM_COMBOBOX = 54962;
		public const int HCLAID_FORM_RADIOBUTTON = 54963;
		public const int HCLAID_FORM_LISTBOX = 54964;
		public const int HCLAID_FORM_SCROLLBAR = 54965;
		public const int HCLAID_FORM_SPIN = 54966;
		public const int HCLAID_FORM_LABEL = 54967;
		public const int HCLAID_FORM_GROUPBOX = 54968;
		public const int HCLAID_FORM_CONTROL_PROPERTY = 54969;
		public const int HCLAID_FORM_CODE_EDIT = 54970;
		public const int HCLAID_FORM_MENU = 54971;
		public const int HCLAID_FORM_LISTITEMS = 54972;
		/// <summary>
		/// The wordshop IDs at 54992–55019 mix the HCLAID_ and HSLAID_ prefixes. No constant here
		/// takes 54997, 55007, 55009, 55016 or 55017.
		/// </summary>
		public const int HCLAID_WORDSHOP_INSERT = 54992;
		public const int HSLAID_INSERT_WORDSHOP = 54993;
		public const int HSLAID_INSERT_WORDSHOP_TB = 54994;
		public const int HSLAID_TEXTEDIT_WORDSHOP = 54995;
		public const int HCLAID_WORDSHOP_COLLECTION = 54996;
		public const int HCLAID_WORDSHOP_DRAWING = 54998;
		public const int HCLAID_WORDSHOP_DRAWING_EX = 54999;
		public const int HCLAID_WORDSHOP_FORMAT = 55000;
		public const int HCLAID_WORDSHOP_FORMAT_FONT = 55001;
		public const int HCLAID_WORDSHOP_FORMAT_FONT_HEIGHT = 55002;
		public const int HSLAID_WORDSHOP_FONT_BOLD = 55003;
		public const int HSLAID_WORDSHOP_FONT_ITALIC = 55004;
		public const int HSLAID_WORDSHOPSTYLE_IMAGE_GROUP_UI = 55005;
		public const int HCLAID_WORDSHOP_STYLE_EDIT_EX = 55006;
		public const int HSLAID_TEMPLATE_WORDSHOP = 55008;
		public const int HSLAID_CHANGE_WORDSHOP_STYLE = 55010;
		public const int HSLAID_CHANGE_WORDSHOPSTYLE_GROUP_UI = 55011;
		public const int HSLAID_TBOX_WORDSHOPFORM_IMAGE_GROUP = 55012;
		public const int HSLAID_TBOX_WORDSHOP_FORMS = 55013;
		public const int HSLAID_WORDSHOP_FACE_NAME = 55014;
		public const int HSLAID_WORDSHOP_FONT_SIZE = 55015;
		public const int HSLAID_WORDSHOP_WIDTH_UI = 55018;
		public const int HSLAID_WORDSHOP_HEIGHT_UI = 55019;
		/// <summary>
		/// The trailing underscore is the only difference from other names.
		/// HCLAID_WORDSHOP_FORMAT_FONT_ is 55696 but HCLAID_WORDSHOP_FORMAT_FONT is 55001.
		/// HCLAID_WORDSHOP_FORMAT_FONT_HEIGHT_ is 55695 but HCLAID_WORDSHOP_FORMAT_FONT_HEIGHT is
		/// 55002. A dropped underscore silently selects a different ID.
		/// </summary>
		public const int HCLAID_CHANGE_WORDSHOP_STYLE_ = 55693;
		public const int HCLAID_CHANGE_WORDSHOP_FORM_ = 55694;
		public const int HCLAID_WORDSHOP_FORMAT_FONT_HEIGHT_ = 55695;
		public const int HCLAID_WORDSHOP_FORMAT_FONT_ = 55696;
		/// <summary>
		/// The hyperlink actions 55104–55106 are separate from HCLAID_INSERT_HYPERLINK (53795) and
		/// HCLAID_EDIT_PASTE_HYPERLINK (53530).
		/// </summary>
		public const int HCLAID_HYPERLINK_OPEN = 55104;
		public const int HCLAID_HYPERLINK_EDIT = 55105;
		public const int HCLAID_HYPERLINK_REMOVE = 55106;
		/// <summary>
		/// The sparkline IDs occupy 55648–55692, above HCLAID_FRAME_ACTION_END (55551). No constant
		/// here takes 55681.
		/// </summary>
		public const int HCLAID_SPARKLINE_DATAEDIT = 55648;
		public const int HCLAID_SPARKLINE_DATAEDIT_GROUPANDDATA = 55649;
		public const int HCLAID_SPARKLINE_DATAEDIT_SINGLEDATA = 55650;
		public const int HCLAID_SPARKLINE_DATAEDIT_HIDEEMPTY = 55651;
		public const int HCLAID_SPARKLINE_TYPEEDIT_LINE = 55652;
		public const int HCLAID_SPARKLINE_TYPEEDIT_COLUMN = 55653;
		public const int HCLAID_SPARKLINE_TYPEEDIT_STACK = 55654;
		public const int HCLAID_SPARKLINE_CHECK_HIGH = 55655;
		public const int HCLAID_SPARKLINE_CHECK_LOW = 55656;
		public const int HCLAID_SPARKLINE_CHECK_NEGATIVE = 55657;
		public const int HCLAID_SPARKLINE_CHECK_FIRST = 55658;
		public const int HCLAID_SPARKLINE_CHECK_LAST = 55659;
		public const int HCLAID_SPARKLINE_CHECK_MARKERS = 55660;
		public const int HCLAID_SPARKLINE_STYLE_SET = 55661;
		public const int HCLAID_SPARKLINE_STYLE_SERIESCOLOR = 55662;
		public const int HCLAID_SPARKLINE_STYLE_MARKERS_NEGATIVECOLOR = 55663;
		public const int HCLAID_SPARKLINE_STYLE_MARKERS_MARKERCOLOR = 55664;
		public const int HCLAID_SPARKLINE_STYLE_MARKERS_HIGHCOLOR = 55665;
		public const int HCLAID_SPARKLINE_STYLE_MARKERS_LOWCOLOR = 55666;
		public const int HCLAID_SPARKLINE_STYLE_MARKERS_FIRSTCOLOR = 55667;
		public const int HCLAID_SPARKLINE_STYLE_MARKERS_LASTCOLOR = 55668;
		public const int HCLAID_SPARKLINE_GROUP_AXIS = 55669;
		/// <summary>
		/// The axis option groups are parallel. Each VMAX option is the matching VMIN option plus
		/// 3, e.g. VMIN_MANUAL 55676 + 3 = VMAX_MANUAL 55679. The group IDs AXIS_H, AXIS_VMIN and
		/// AXIS_VMAX come much later, at 55688–55690.
		/// </summary>
		public const int HCLAID_SPARKLINE_GROUP_AXIS_H_NORMAL = 55670;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_H_DATE = 55671;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_H_SHOWAXIS = 55672;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_H_RTOL = 55673;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_VMIN_AUTO = 55674;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_VMIN_SAME = 55675;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_VMIN_MANUAL = 55676;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_VMAX_AUTO = 55677;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_VMAX_SAME = 55678;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_VMAX_MANUAL = 55679;
		public const int HCLAID_SPARKLINE_GROUP_SETGROUP = 55680;
		public const int HCLAID_SPARKLINE_GROUP_DEGROUP = 55682;
		public const int HCLAID_SPARKLINE_GROUP_DELETE = 55683;
		public const int HCLAID_SPARKLINE_GROUP_DELETE_CURRENT = 55684;
		public const int HCLAID_SPARKLINE_GROUP_DELETE_GROUP = 55685;
		public const int HCLAID_SPARKLINE_STYLE_MARKERSCOLOR = 55686;
		public const int HCLAID_SPARKLINE_DATAEDIT_ROWCOLFLIP = 55687;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_H = 55688;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_VMIN = 55689;
		public const int HCLAID_SPARKLINE_GROUP_AXIS_VMAX = 55690;
		public const int HCLAID_SPARKLINE_STYLE_LINE_MENU = 55691;
		public const int HCLAID_SPARKLINE_STYLE_LINE_MANUAL = 55692;
		public const int HCLAID_MOVETO_ACTIVE_CELL = 55120;
		public const int HCLAID_WORKBOOK_RESTORE = 55121;
		public const int HCLAID_NEXT_PANE = 55122;
		public const int HCLAID_PREV_PANE = 55123;
		public const int HCLAID_CURRENT_RANGE = 55124;
		public const int HCLAID_SELECT_RANGE = 55125;
		/// <summary>
		/// WS_VIEW_START is WS_START + 7 (55264 + 7 = 55271), and each WS_VIEW_ ID shares that
		/// offset with its WS_ partner: CLIPART 55265 → 55272, up to WORKMEMO 55269 → 55276.
		/// VIEW_PIVOT (55277) and VIEW_HNC_COMM (55278) have no WS_ partner. No END constant bounds
		/// either group.
		/// </summary>
		public const int HCLAID_WS_START = 55264;
		public const int HCLAID_WS_CLIPART = 55265;
		public const int HCLAID_WS_CLIPBOARD = 55266;
		public const int HCLAID_WS_NEXCELDIC = 55267;
		public const int HCLAID_WS_ACTION = 55268;
		public const int HCLAID_WS_WORKMEMO = 55269;
		public const int HCLAID_WS_VIEW_START = 55271;
		public const int HCLAID_WS_VIEW_CLIPART = 55272;
		public const int HCLAID_WS_VIEW_CLIPBOARD = 55273;
		public const int HCLAID_WS_VIEW_NEXCELDIC = 55274;
		public const int HCLAID_WS_VIEW_ACTION = 55275;
		public const int HCLAID_WS_VIEW_WORKMEMO = 55276;
		public const int HCLAID_WS_VIEW_PIVOT = 55277;
		public const int HCLAID_WS_VIEW_HNC_COMM = 55278;
		/// <summary>
		/// This is 55280, while HNCAID_FRAME_CUSTOMIZE_TOOLBAR and HCLAID_VIEW_TOOLBAR_CUSTOM are
		/// 24103, so the three names are not one ID.
		/// </summary>
		public const int HCLAID_FRAME_CUSTOMIZE_TOOLBAR = 55280;
		/// <summary>
		/// INCnn is 55296 + nn and DECnn is 55302 + nn for nn from 1 to 6, so INC03 = 55299 and
		/// DEC03 = 55305. NONE is 55296.
		/// </summary>
		public const int HCLAID_FORMAT_CELL_SHADE_NONE = 55296;
		public const int HCLAID_FORMAT_CELL_SHADE_INC01 = 55297;
		public const int HCLAID_FORMAT_CELL_SHADE_INC02 = 55298;
		public const int HCLAID_FORMAT_CELL_SHADE_INC03 = 55299;
		public const int HCLAID_FORMAT_CELL_SHADE_INC04 = 55300;
		public const int HCLAID_FORMAT_CELL_SHADE_INC05 = 55301;
		public const int HCLAID_FORMAT_CELL_SHADE_INC06 = 55302;
		public const int HCLAID_FORMAT_CELL_SHADE_DEC01 = 55303;
		public const int HCLAID_FORMAT_CELL_SHADE_DEC02 = 55304;
		public const int HCLAID_FORMAT_CELL_SHADE_DEC03 = 55305;
		public const int HCLAID_FORMAT_CELL_SHADE_DEC04 = 55306;
		public const int HCLAID_FORMAT_CELL_SHADE_DEC05 = 55307;
		public const int HCLAID_FORMAT_CELL_SHADE_DEC06 = 55308;
		/// <summary>
		/// The smart-table IDs run 55312–55329. No constant here takes 55330–55332, and the smart
		/// filters follow at 55333–55335.
		/// </summary>
		public const int HCLAID_DATA_SMART_TABLE_MENU = 55312;
		public const int HCLAID_DATA_SMART_TABLE_INSERT = 55313;
		public const int HCLAID_DATA_SMART_TABLE_RESIZE = 55314;
		public const int HCLAID_DATA_SMART_TABLE_TO_RANGE = 55315;
		public const int HCLAID_DATA_SMART_TABLE_TO_PIVOT = 55316;
		public const int HCLAID_DATA_SMART_TABLE_HEADER_ROW = 55317;
		public const int HCLAID_DATA_SMART_TABLE_SUM_ROW = 55318;
		public const int HCLAID_DATA_SMART_TABLE_FIRST_COL = 55319;
		public const int HCLAID_DATA_SMART_TABLE_LAST_COL = 55320;
		public const int HCLAID_DATA_SMART_TABLE_STRIPE_COL = 55321;
		public const int HCLAID_DATA_SMART_TABLE_STRIPE_ROW = 55322;
		public const int HCLAID_DATA_SMART_TABLE_REFRESH = 55323;
		public const int HCLAID_DATA_SMART_TABLE_NAME = 55324;
		public const int HCLAID_DATA_SMART_TABLE_OPTIMIZE = 55325;
		public const int HCLAID_DATA_SMART_TABLE_STYLE = 55326;
		public const int HCLAID_DATA_SMART_TABLE_STYLE_OPTION_MENU = 55327;
		public const int HCLAID_DATA_SMART_TABLE_CHANGE_NAME = 55328;
		public const int HCLAID_DATA_SMART_TABLE_SET_SUM = 55329;
		public const int HCLAID_DATA_SMART_FILTER_REMOVE = 55333;
		public const int HCLAID_DATA_SMART_FILTER_CUSTOM = 55334;
		public const int HCLAID_DATA_SMART_FILTER_TOP10 = 55335;
		public const int HCLAID_AUTOMATION_APPLICATION_INPUTBOX = 55344;
		/// <summary>
		/// 55552 = HCLAID_FRAME_ACTION_END + 1 (0xD900), so every table-format ID here lies just
		/// outside the frame action range but inside HCLAID_ACTION_END.
		/// </summary>
		public const int HCLAID_FORMAT_TABLE_RANGE = 55552;
		public const int HCLAID_FORMAT_TABLE_CANCEL = 55553;
		public const int HCLAID_FORMAT_TABLE_TO_PIVOT = 55554;
		public const int HCLAID_FORMAT_TABLE_REMOVE_DUP = 55555;
		public const int HCLAID_FORMAT_TABLE_SUMMARY_ROW = 55556;
		public const int HCLAID_FORMAT_TABLE_INSERT_ROW_BOTTOM = 55557;
		public const int HCLAID_FORMAT_TABLE_INSERT_COL_RIGHT = 55558;
		public const int HCLAID_FORMAT_TABLE_DELETE_ROW = 55559;
		public const int HCLAID_FORMAT_TABLE_DELETE_COL = 55560;
		/// <summary>
		/// The paste and fill IDs run 55568–55584. No constant here takes 55583, between
		/// HCLAID_EDIT_ST_FILL_FORMATS (55582) and HCLAID_EDIT_ST_FILL_VALUES (55584).
		/// </summary>
		public const int HCLAID_EDIT_ST_PASTE_ALL = 55568;
		public const int HCLAID_EDIT_ST_PASTE_FORMULA = 55569;
		public const int HCLAID_EDIT_ST_PASTE_FORMULA_N_NUM_FORMAT = 55570;
		public const int HCLAID_EDIT_ST_PASTE_EXCLUDE_BORDER = 55571;
		public const int HCLAID_EDIT_ST_PASTE_COL_WIDTH = 55572;
		public const int HCLAID_EDIT_ST_PASTE_CHANGE_ROWCOL = 55573;
		public const int HCLAID_EDIT_ST_PASTE_VALUE = 55574;
		public const int HCLAID_EDIT_ST_PASTE_VALUE_N_NUM_FORMAT = 55575;
		public const int HCLAID_EDIT_ST_PASTE_FORMAT = 55576;
		public const int HCLAID_EDIT_ST_PASTE_CONNECTION = 55577;
		public const int HCLAID_EDIT_ST_PASTE_IMAGE = 55578;
		public const int HCLAID_EDIT_ST_PASTE_LINKED_IMAGE = 55579;
		public const int HCLAID_EDIT_ST_FILL_COPY = 55580;
		public const int HCLAID_EDIT_ST_FILL_SERIES = 55581;
		public const int HCLAID_EDIT_ST_FILL_FORMATS = 55582;
		public const int HCLAID_EDIT_ST_FILL_VALUES = 55584;
		/// <summary>
		/// 33776–33783 lie inside HCLAID_ACTION_BEGIN..END but below HCLAID_FRAME_ACTION_BEGIN
		/// (53248), and the run mixes the HSLAID_ and HCLAID_ prefixes.
		/// </summary>
		public const int HSLAID_ORDER_CATALOG = 33776;
		public const int HSLAID_ALIGN_CATALOG = 33777;
		public const int HSLAID_ROTATION_CATALOG = 33778;
		public const int HCLAID_SHAPE_DEFAULT_PROPERTY = 33779;
		public const int HCLAID_SHAPE_DEFAULT_PROPERTY_UI = 33780;
		public const int HCLAID_WIDGET_PROPERTY = 33781;
		public const int HCLAID_EXTRACT_TEXT = 33782;
		public const int HCLAID_IMPORT_CHARS = 33783;
		/// <summary>
		/// The cell-menu IDs 55632–55636 sit between the paste run (ends 55584) and the sparkline
		/// run (starts 55648).
		/// </summary>
		public const int HCLAID_FORMAT_CELLS_MENU = 55632;
		public const int HCLAID_FORMAT_CELL_SIZE = 55633;
		public const int HCLAID_FORMAT_VISIBILITY = 55634;
		public const int HCLAID_FORMAT_ORGANIZE_SHEETS = 55635;
		public const int HCLAID_FORMAT_PROTECTION = 55636;
		/// <summary>
		/// The run starts at 34048 (0x8500) but is not contiguous. It jumps from EMBOSS (34057,
		/// 0x8509) to ENGRAVE (34064, 0x8510), skipping 34058–34063. The text colours skip 34080
		/// and 34081, so BASE + n does not reach every entry.
		/// </summary>
		public const int HCLAID_CHAR_SHAPE = 34048;
		public const int HCLAID_CHAR_SHAPE_DIALOG = 34049;
		public const int HCLAID_CHAR_SHAPE_NORMAL = 34050;
		public const int HCLAID_CHAR_SHAPE_BOLD = 34051;
		public const int HCLAID_CHAR_SHAPE_ITALIC = 34052;
		public const int HCLAID_CHAR_SHAPE_UNDERLINE = 34053;
		public const int HCLAID_CHAR_SHAPE_SMALL_CAPS = 34054;
		public const int HCLAID_CHAR_SHAPE_OUTLINE = 34055;
		public const int HCLAID_CHAR_SHAPE_SHADOW = 34056;
		public const int HCLAID_CHAR_SHAPE_EMBOSS = 34057;
		public const int HCLAID_CHAR_SHAPE_ENGRAVE = 34064;
		public const int HCLAID_CHAR_SHAPE_SUPERSCRIPT = 34065;
		public const int HCLAID_CHAR_SHAPE_SUBSCRIPT = 34066;
		public const int HCLAID_CHAR_SHAPE_HEIGHT_INCREASE = 34067;
		public const int HCLAID_CHAR_SHAPE_HEIGHT_DECREASE = 34068;
		public const int HCLAID_CHAR_SHAPE_WIDTH_INCREASE = 34069;
		public const int HCLAID_CHAR_SHAPE_WIDTH_DECREASE = 34070;
		public const int HCLAID_CHAR_SHAPE_SPACING_INCREASE = 34071;
		public const int HCLAID_CHAR_SHAPE_SPACING_DECREASE = 34072;
		public const int HCLAID_CHAR_SHAPE_NEXT_FACENAME = 34073;
		public const int HCLAID_CHAR_SHAPE_PREV_FACENAME = 34074;
		public const int HCLAID_CHAR_SHAPE_SUPER_SUB_SCRIPT = 34075;
		public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_BLACK = 34076;
		public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_RED = 34077;
		public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_BLUE = 34078;
		public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_VIOLET = 34079;
		public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_GREEN = 34082;
		public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_YELLOW = 34083;
		public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_BLUISH = 34084;
		public const int HCLAID_CHAR_SHAPE_TEXTCOLOR_WHITE = 34085;
		/// <summary>
		/// These four IDs (34112–34115) sit apart from the other character-shape IDs, with no
		/// constant here taking 34086–34111.
		/// </summary>
		public const int HCLAID_CHAR_SHAPE_LANGUAGE = 34112;
		public const int HCLAID_CHAR_SHAPE_TYPEFACE = 34113;
		public const int HCLAID_CHAR_SHAPE_HEIGHT = 34114;
		public const int HCLAID_CHAR_SHAPE_TEXTCOLOR = 34115;
		/// <summary>
		/// PARA_SHAPE is 34128, its dialog 34129, and the alignments run 34144–34151. No constant
		/// here takes 34130–34143.
		/// </summary>
		public const int HCLAID_PARA_SHAPE = 34128;
		public const int HCLAID_PARA_SHAPE_DIALOG = 34129;
		public const int HCLAID_PARA_SHAPE_ALIGN_JUSTIFY = 34144;
		public const int HCLAID_PARA_SHAPE_ALIGN_LEFT = 34145;
		public const int HCLAID_PARA_SHAPE_ALIGN_CENTER = 34146;
		public const int HCLAID_PARA_SHAPE_ALIGN_RIGHT = 34147;
		public const int HCLAID_PARA_SHAPE_ALIGN_FIT = 34148;
		public const int HCLAID_PARA_SHAPE_ALIGN_DIV = 34149;
		public const int HCLAID_PARA_SHAPE_ALIGN_FITCELL = 34150;
		public const int HCLAID_PARA_SHAPE_TEXT_DIRECTION = 34151;
		/// <summary>
		/// The increase/decrease order is not uniform. The left and right margins and the general
		/// margin list INCREASE first (34162/34163, 34164/34165, 34171/34172), but line spacing
		/// lists DECREASE first (34169/34170). An ID's direction cannot be inferred from whether it
		/// is odd or even.
		/// </summary>
		public const int HCLAID_PARA_SHAPE_INCREASE_LEFT_MARGIN = 34162;
		public const int HCLAID_PARA_SHAPE_DECREASE_LEFT_MARGIN = 34163;
		public const int HCLAID_PARA_SHAPE_INCREASE_RIGHT_MARGIN = 34164;
		public const int HCLAID_PARA_SHAPE_DECREASE_RIGHT_MARGIN = 34165;
		public const int HCLAID_PARA_SHAPE_INDENT_AT_CARET = 34166;
		public const int HCLAID_PARA_SHAPE_INDENT_NEGATIVE = 34167;
		public const int HCLAID_PARA_SHAPE_INDENT_POSITIVE = 34168;
		public const int HCLAID_PARA_SHAPE_DECREASE_LINESPACING = 34169;
		public const int HCLAID_PARA_SHAPE_INCREASE_LINESPACING = 34170;
		public const int HCLAID_PARA_SHAPE_INCREASE_MARGIN = 34171;
		public const int HCLAID_PARA_SHAPE_DECREASE_MARGIN = 34172;
		/// <summary>
		/// No constant here takes 34194–34196, between HCLAID_OUTLINE_NUMBER (34193) and the level
		/// up/down pair at 34197/34198.
		/// </summary>
		public const int HCLAID_PARA_NUMBER_BULLET = 34192;
		public const int HCLAID_OUTLINE_NUMBER = 34193;
		public const int HCLAID_PARA_NUMBER_BULLET_LEVELUP = 34197;
		public const int HCLAID_PARA_NUMBER_BULLET_LEVELDOWN = 34198;
		public const int HCLAID_PUT_PARA_NUMBER = 34199;
		public const int HCLAID_PUT_BULLET = 34200;
		public const int HCLAID_PUT_OUTLINE_NUMBER = 34201;
		public const int HCLAID_GETDEFAULT_PARA_NUMBER = 34202;
		public const int HCLAID_GETDEFAULT_BULLET = 34203;
		public const int HCLAID_STYLE_PARA_NUMBER_BULLET = 34204;
		public const int HCLAID_PUT_NEW_PARA_NUMBER = 34205;
		/// <summary>
		/// A third prefix, HXLAID_, continues the same run at 34206 and 34207, right after
		/// HCLAID_PUT_NEW_PARA_NUMBER (34205).
		/// </summary>
		public const int HXLAID_VERTICAL_SPLITER = 34206;
		public const int HXLAID_HORIZON_SPLITER = 34207;
		public const int HCLAID_SHAPE_COPY_PASTE = 34224;
		public const int HCLAID_DROP_CAP = 34225;
		public const int HCLAID_STYLE = 34226;
		/// <summary>
		/// STYLE_SHORTCUTn is 34226 + n for n from 1 to 10, so STYLE_SHORTCUT1 = 34227 and
		/// STYLE_SHORTCUT10 = 34236. STYLE is 34226 itself.
		/// </summary>
		public const int HCLAID_STYLE_SHORTCUT1 = 34227;
		public const int HCLAID_STYLE_SHORTCUT2 = 34228;
		public const int HCLAID_STYLE_SHORTCUT3 = 34229;
		public const int HCLAID_STYLE_SHORTCUT4 = 34230;
		public const int HCLAID_STYLE_SHORTCUT5 = 34231;
		public const int HCLAID_STYLE_SHORTCUT6 = 34232;
		public const int HCLAID_STYLE_SHORTCUT7 = 34233;
		public const int HCLAID_STYLE_SHORTCUT8 = 34234;
		public const int HCLAID_STYLE_SHORTCUT9 = 34235;
		public const int HCLAID_STYLE_SHORTCUT10 = 34236;
		/// <summary>
		/// The style, find and replace IDs run 34256–34275. No constant here takes 34271.
		/// </summary>
		public const int HCLAID_STYLE_CLEAR_CHARSTYLE = 34256;
		public const int HCLAID_STYLE_TEMPLATE = 34257;
		public const int HCLAID_NEW_NUMBER = 34258;
		public const int HCLAID_NEW_NUMBER_MODIFY = 34259;
		public const int HCLAID_EDIT_ALL_FIND = 34260;
		public const int HCLAID_EDIT_EXEC_REPLACE = 34261;
		public const int HCLAID_EDIT_ALL_REPLACE = 34262;
		public const int HCLAID_EDIT_REPEAT_LAST_FIND = 34263;
		public const int HCLAID_PRIVATE_REPLACE_MENU = 34264;
		public const int HCLAID_PRIVATE_REPLACE_BLOCK = 34265;
		public const int HCLAID_PRIVATE_REPLACE_SEARCH = 34266;
		public const int HCLAID_PRIVATE_REPLACE_CUSTOM = 34267;
		public const int HCLAID_PRIVATE_FIND = 34268;
		public const int HCLAID_PRIVATE_REGISTER_PATTERN = 34269;
		public const int HCLAID_PRIVATE_PROTECT = 34270;
		public const int HCLAID_PRIVATE_SEARCH_INFO = 34272;
		public const int HCLAID_PRIVATE_FIND_INFO = 34273;
		public const int HCLAID_PRIVATE_REPLACE_EDIT_INFO = 34274;
		public const int HCLAID_PRIVATE_ALL_REPLACE_EDIT_INFO = 34275;
		/// <summary>
		/// LIST is 34304 (0x8600) and MENU is 34313, with no constant here taking 34305–34312. The
		/// six currencies then fill 34314–34319.
		/// </summary>
		public const int HCLAID_FORMAT_CURRENCY_LIST = 34304;
		public const int HCLAID_FORMAT_CURRENCY_MENU = 34313;
		public const int HCLAID_FORMAT_CURRENCY_WON = 34314;
		public const int HCLAID_FORMAT_CURRENCY_DOLLAR = 34315;
		public const int HCLAID_FORMAT_CURRENCY_POUND = 34316;
		public const int HCLAID_FORMAT_CURRENCY_EURO = 34317;
		public const int HCLAID_FORMAT_CURRENCY_YEN = 34318;
		public const int HCLAID_FORMAT_CURRENCY_YUAN = 34319;
		/// <summary>
		/// The pivot summary functions run 34816–34823 (0x8800 onward). They are distinct from
		/// HNCAID_PIVOT_SUMMARY_MENU (54394) and from the 543xx pivot actions.
		/// </summary>
		public const int HCLAID_PIVOT_SUMMARY_SUM = 34816;
		public const int HCLAID_PIVOT_SUMMARY_COUNT = 34817;
		public const int HCLAID_PIVOT_SUMMARY_AVERAGE = 34818;
		public const int HCLAID_PIVOT_SUMMARY_MAX = 34819;
		public const int HCLAID_PIVOT_SUMMARY_MIN = 34820;
		public const int HCLAID_PIVOT_SUMMARY_PRODUCT = 34821;
		public const int HCLAID_PIVOT_SUMMARY_STDDEVP = 34822;
		public const int HCLAID_PIVOT_SUMMARY_OTHERS = 34823;
		/// <summary>
		/// The pivot field and layout IDs run 34832–34852. No constant here takes 34835, 34836,
		/// 34842–34847 or 34849.
		/// </summary>
		public const int HCLAID_PIVOT_FIELD_ADV = 34832;
		public const int HCLAID_PIVOT_CHANGE_NAME = 34833;
		public const int HCLAID_PIVOT_FIELD_CHANGE_NAME = 34834;
		public const int HCLAID_PIVOT_MODIFY_LAYOUT_MENU = 34837;
		public const int HCLAID_PIVOT_LAYOUT_COMPACT = 34838;
		public const int HCLAID_PIVOT_LAYOUT_OUTLINE = 34839;
		public const int HCLAID_PIVOT_LAYOUT_TABLE = 34840;
		public const int HCLAID_PIVOT_EXDATA_OLAP = 34841;
		public const int HCLAID_PIVOT_PROPERTY_FIELD = 34848;
		public const int HCLAID_PIVOT_CALC_MENU = 34850;
		public const int HCLAID_PIVOT_GET_FORMULA = 34851;
		public const int HCLAID_PIVOT_SET_FORMULA = 34852;
		public const int HCLAID_TWITTER_DEFAULT = 35072;
		public const int HCLAID_TWITTER_CURRENT_ACCOUNT = 35073;
		public const int HCLAID_TWITTER_ACCOUNT_SELECT = 35074;
		public const int HCLAID_TWITTER_ACCOUNT_LIST = 35075;
		public const int HCLAID_FACEBOOK_DEFAULT = 35082;
		public const int HCLAID_FACEBOOK_CURRENT_ACCOUNT = 35083;
		public const int HCLAID_FACEBOOK_ACCOUNT_SELECT = 35084;
		public const int HCLAID_FACEBOOK_ACCOUNT_LIST = 35085;
		public const int HCLAID_FACEBOOK_ACCOUNT_MANAGE = 35086;
		public const int HCLAID_FACEBOOK_UPLOAD = 35087;
		/// <summary>
		/// These dialog IDs (35088–35090) differ from the HNCAID_INSERT_*_PROPERTY_DLG IDs at
		/// 40967–40969, and HCLAID_FILE_NEW_HWORD (35091) is far from the 532xx file run.
		/// </summary>
		public const int HCLAID_WORDSHOP_PROPERTY_DLG = 35088;
		public const int HCLAID_SHAPE_CHART_PROPERTY_DLG = 35089;
		public const int HCLAID_PICTURE_PROPERTY_DLG = 35090;
		public const int HCLAID_FILE_NEW_HWORD = 35091;
		public const int HCLAID_PRINT_DLG_IMAGE = 35092;
		public const int HCLAID_PRINT_DLG_IMAGE2 = 35093;
		public const int HCLAID_RUN_EASTER_EGG = 35094;
		/// <summary>
		/// The sheet-tab list spans 36864 (0x9000) to 37375 (0x91FF), 512 values. The toolbar-name
		/// list spans 38400 (0x9600) to 38432, 33 values inclusive. Both lie inside HCLAID_ACTION
		/// but below the frame range.
		/// </summary>
		public const int HCLAID_SHEET_TAB_LIST_BEGIN = 36864;
		public const int HCLAID_SHEET_TAB_LIST_END = 37375;
		public const int HCLAID_TOOLBAR_NAME_LIST_BEGIN = 38400;
		public const int HCLAID_TOOLBAR_NAME_LIST_END = 38432;
		public const int HCLAID_ADDONDLL_START = 56064;
		public const int HCLAID_ADDONDLL_END = 56319;
		/// <summary>
		/// The status-bar IDs start at 55728, and HCLAID_INDICATOR_END is 55737. The indicators
		/// from HCLAID_INDICATOR_PREVIEW (55739) to HCLAID_INDICATOR_ADD_IN_COUNT (55749) lie above
		/// that END, so a test bounded by it excludes them. No constant here takes 55738.
		/// </summary>
		public const int BEGIN_HNXLSTATUSBAR_ID = 55728;
		public const int HCLAID_INDICATOR_DEFAULT = 55729;
		public const int HCLAID_INDICATOR_EQUAINFO = 55730;
		public const int HCLAID_INDICATOR_MACRO_RECORD = 55731;
		public const int HCLAID_INDICATOR_MACRO_RECORD_STOP = 55732;
		public const int HCLAID_INDICATOR_SELMODE = 55733;
		public const int HCLAID_INDICATOR_NUM = 55734;
		public const int HCLAID_INDICATOR_CAPS = 55735;
		public const int HCLAID_INDICATOR_SCRL = 55736;
		public const int HCLAID_INDICATOR_END = 55737;
		public const int HCLAID_INDICATOR_PREVIEW = 55739;
		public const int HCLAID_INDICATOR_VALUE_AVERAGE = 55740;
		public const int HCLAID_INDICATOR_VALUE_COUNT = 55741;
		public const int HCLAID_INDICATOR_VALUE_COUNTNUMS = 55742;
		public const int HCLAID_INDICATOR_VALUE_MAX = 55743;
		public const int HCLAID_INDICATOR_VALUE_MIN = 55744;
		public const int HCLAID_INDICATOR_VALUE_SUM = 55745;
		public const int HCLAID_INDICATOR_VIEWMODECTRL = 55746;
		public const int HCLAID_INDICATOR_ZOOMCTRL = 55747;
		public const int HCLAID_INDICATOR_DESCRIPTION = 55748;
		public const int HCLAID_INDICATOR_ADD_IN_COUNT = 55749;
		/// <summary>
		/// The toolbox tab range is 23072 (0x5A20) to 23295 (0x5AFF), 224 values. The first tab ID
		/// is BEGIN + 1, and END + 1 = 23296 is the left tab-frame push-pin button.
		/// </summary>
		public const int BEGIN_TOOLBOXTAB_ID = 23072;
		public const int END_TOOLBOXTAB_ID = 23295;
		public const int HCLAID_TBOXTAB_FILE = 23073;
		public const int HCLAID_TBOXTAB_EDIT = 23074;
		public const int HCLAID_TBOXTAB_VIEW = 23075;
		public const int HCLAID_TBOXTAB_INSERT = 23076;
		public const int HCLAID_TBOXTAB_FORMAT = 23077;
		public const int HCLAID_TBOXTAB_FORMULA = 23078;
		public const int HCLAID_TBOXTAB_TOOL = 23079;
		public const int HCLAID_TBOXTAB_DATA = 23080;
		/// <summary>
		/// EDIT_USA and TOOL_USA are 16 above their base tabs (23074 → 23090, 23079 → 23095).
		/// INSERT_USA, however, is 23091, which is 15 above HCLAID_TBOXTAB_INSERT (23076). No
		/// single offset therefore derives a _USA tab from its base.
		/// </summary>
		public const int HCLAID_TBOXTAB_EDIT_USA = 23090;
		public const int HCLAID_TBOXTAB_INSERT_USA = 23091;
		public const int HCLAID_TBOXTAB_TOOL_USA = 23095;
		/// <summary>
		/// The next eight tab IDs run 23105–23112 without a gap, in an order different from the
		/// 23073–23080 set, so their values cannot be matched to that set by position.
		/// </summary>
		public const int HCLAID_TBOXTAB_MSO2010_FILE = 23105;
		public const int HCLAID_TBOXTAB_MSO2010_HOME = 23106;
		public const int HCLAID_TBOXTAB_MSO2010_INSERT = 23107;
		public const int HCLAID_TBOXTAB_MSO2010_PAGELAYOUT = 23108;
		public const int HCLAID_TBOXTAB_MSO2010_VIEW = 23109;
		public const int HCLAID_TBOXTAB_MSO2010_FORMULA = 23110;
		public const int HCLAID_TBOXTAB_MSO2010_REVIEW = 23111;
		public const int HCLAID_TBOXTAB_MSO2010_DATA = 23112;
		public const int HCLAID_TBOXTAB_PREVIEW = 23121;
		public const int HCLAID_TBOXTAB_MSO2010_PREVIEW = 23122;
		/// <summary>
		/// The later object-tab set (23153–23159) pairs with these at +16 for the first six, from
		/// 23137 → 23153 to 23142 → 23158. Its chart-design tab, 23159, is 16 above
		/// HCLAID_TBOXTAB__CHART (23143), not above HCLAID_TBOXTAB__CHART_DESIGN (23144).
		/// HCLAID_TBOXTAB__CHART differs from HCLAID_TBOXTAB_CHART (23140) by one underscore.
		/// </summary>
		public const int HCLAID_TBOXTAB_SHAPEOBJ = 23137;
		public const int HCLAID_TBOXTAB_PICTURE = 23138;
		public const int HCLAID_TBOXTAB_WORDSHOP = 23139;
		public const int HCLAID_TBOXTAB_CHART = 23140;
		public const int HCLAID_TBOXTAB_PIVOT = 23141;
		public const int HCLAID_TBOXTAB_SMART_TABLE = 23142;
		public const int HCLAID_TBOXTAB__CHART = 23143;
		public const int HCLAID_TBOXTAB__CHART_DESIGN = 23144;
		public const int HCLAID_TBOXTAB_SPARKLINE = 23145;
		public const int HCLAID_TBOXTAB_MSO2010_SHAPEOBJ = 23153;
		public const int HCLAID_TBOXTAB_MSO2010_PICTURE = 23154;
		public const int HCLAID_TBOXTAB_MSO2010_WORDSHOP = 23155;
		public const int HCLAID_TBOXTAB_MSO2010_CHART = 23156;
		public const int HCLAID_TBOXTAB_MSO2010_PIVOT = 23157;
		public const int HCLAID_TBOXTAB_MSO2010_SMART_TABLE = 23158;
		public const int HCLAID_TBOXTAB_MSO2010_CHART_DESIGN = 23159;
		/// <summary>
		/// The chart IDs run 33536 (0x8300) to 33583 without a gap, 48 values in all.
		/// </summary>
		public const int HSLAID_HORZBARTYPE_CHART_LIST = 33536;
		public const int HSLAID_VERTBARTYPE_CHART_LIST = 33537;
		public const int HSLAID_RANGETYPE_CHART_LIST = 33538;
		public const int HSLAID_CIRCLETYPE_CHART_LIST = 33539;
		public const int HSLAID_SCATTERTYPE_CHART_LIST = 33540;
		public const int HSLAID_ETCTYPE_CHART_LIST = 33541;
		public const int HSLAID_CHANGE_DATA_CHART = 33542;
		public const int HSLAID_CHART_ROW = 33543;
		public const int HSLAID_CHART_COL = 33544;
		public const int HSLAID_CHART_STYLE_TILE_UI = 33545;
		public const int HSLAID_CHART_STYLE_GROUP_UI = 33546;
		public const int HSLAID_CHART_STYLE_TYPE_UI = 33547;
		public const int HSLAID_CHART_COLORSET_LIST_UI = 33548;
		public const int HSLAID_CHART_PROP_FORM = 33549;
		public const int HSLAID_CHART_PROP_BACKGROUND = 33550;
		public const int HSLAID_CHART_PROP_SYSTEM_CATALOG = 33551;
		public const int HSLAID_CHART_PROP_PIVOT_CATALOG = 33552;
		public const int HSLAID_CHART_PROP_REMARK_CATALOG = 33553;
		public const int HSLAID_CHART_PROP_TITLE_CATALOG = 33554;
		public const int HSLAID_CHART_PROP_SYSTEM_SYSTEM = 33555;
		public const int HSLAID_CHART_PROP_SYSTEM_SYSTEMNAME = 33556;
		public const int HSLAID_CHART_PROP_SYSTEM_DATA = 33557;
		public const int HSLAID_CHART_PROP_SYSTEM_DATANAME = 33558;
		public const int HSLAID_CHART_PROP_PIVOT_PIVOT = 33559;
		public const int HSLAID_CHART_PROP_PIVOT_NAME = 33560;
		public const int HSLAID_CHART_PROP_PIVOT_TITLE = 33561;
		public const int HSLAID_CHART_PROP_REMARK_TOP = 33562;
		public const int HSLAID_CHART_PROP_REMARK_BOTTOM = 33563;
		public const int HSLAID_CHART_PROP_REMARK_LEFTCENTER = 33564;
		public const int HSLAID_CHART_PROP_REMARK_RIGHTCENTER = 33565;
		public const int HSLAID_CHART_PROP_REMARK_NOTUSED = 33566;
		public const int HSLAID_CHART_PROP_REMARK_FORM = 33567;
		public const int HSLAID_CHART_PROP_TITLE_TOP = 33568;
		public const int HSLAID_CHART_PROP_TITLE_BOTTOM = 33569;
		public const int HSLAID_CHART_PROP_TITLE_LEFTCENTER = 33570;
		public const int HSLAID_CHART_PROP_TITLE_RIGHTCENTER = 33571;
		public const int HSLAID_CHART_PROP_TITLE_NOTUSED = 33572;
		public const int HSLAID_CHART_PROP_TITLE_EDIT = 33573;
		public const int HSLAID_CHART_STYLE_ALL_BG_TYPE_UI = 33574;
		public const int HSLAID_CHART_ALL_BACKGROUND_NONE = 33575;
		public const int HSLAID_CHART_ALL_BACKGROUND_CONFIG = 33576;
		public const int HSLAID_CHART_STYLE_FIELD_BG_TYPE_UI = 33577;
		public const int HSLAID_CHART_FIELD_BACKGROUND_NONE = 33578;
		public const int HSLAID_CHART_FIELD_BACKGROUND_CONFIG = 33579;
		public const int HSLAID_INSERT_CHART = 33580;
		public const int HSLAID_CHART_PROPERTY = 33581;
		public const int HSLAID_CHART_TEXT_PROPERTY_TOOLBAR = 33582;
		public const int HSLAID_SET_DATA_NEW_CHART = 33583;
		/// <summary>
		/// BEGIN shares 23584 with the first touch tab, and the tabs run 23584–23592. No END
		/// constant bounds them.
		/// </summary>
		public const int BEGIN_TOUCH_FRAME_TBOX = 23584;
		public const int HCLAID_TBOXTAB_TOUCH_FRAME_EDIT_FORMAT = 23584;
		public const int HCLAID_TBOXTAB_TOUCH_FRAME_EDIT_WORDSHOP = 23585;
		public const int HCLAID_TBOXTAB_TOUCH_FRAME_EDIT_PICTURE = 23586;
		public const int HCLAID_TBOXTAB_TOUCH_FRAME_EDIT_SHAPEOBJECT = 23587;
		public const int HCLAID_TBOXTAB_TOUCH_FRAME_EDIT_CHART = 23588;
		public const int HCLAID_TBOXTAB_TOUCH_FRAME_INSERT = 23589;
		public const int HCLAID_TBOXTAB_TOUCH_FRAME_CELLFORMAT = 23590;
		public const int HCLAID_TBOXTAB_TOUCH_FRAME_DATA = 23591;
		public const int HCLAID_TBOXTAB_TOUCH_FRAME_FILE = 23592;
		/// <summary>
		/// The control range is 49152 (0xC000) to 49407 (0xC0FF), 256 values, and it starts right
		/// after HNCAID_COMMONAPP_END and END_TOUCH_FRAME_ACTION_ID (both 49151). The catalog IDs
		/// inside it are not contiguous.
		/// </summary>
		public const int BEGIN_TBOX_CTRL_ID = 49152;
		public const int END_TBOX_CTRL_ID = 49407;
		public const int HCLAID_CATALOG_LINE = 49153;
		public const int HCLAID_CATALOG_SHAPE = 49154;
		public const int HCLAID_CATALOG_ARROW = 49155;
		public const int HCLAID_CATALOG_ORDER = 49156;
		public const int HCLAID_CATALOG_STAR = 49157;
		public const int HCLAID_CATALOG_COMMENT = 49158;
		public const int HCLAID_CATALOG_BORDER = 49159;
		public const int HCLAID_CATALOG_PATTERN = 49160;
		/// <summary>
		/// The catalog numbering skips 49162–49167 after BRIGHTNESS_INC (49161, 0xC009) and
		/// 49178–49183 after HCLAID_TBOX_CHART_BG_GROUP (49177, 0xC019). No constant here takes
		/// 49187 or 49188.
		/// </summary>
		public const int HCLAID_CATALOG_BRIGHTNESS_INC = 49161;
		public const int HCLAID_CATALOG_BRIGHTNESS_DEC = 49168;
		public const int HCLAID_CATALOG_CONTRAST_INC = 49169;
		public const int HCLAID_CATALOG_CONTRAST_DEC = 49170;
		public const int HCLAID_TBOX_SHAPE_IMAGE_TILE = 49171;
		public const int HCLAID_TBOX_SHAPE_IMAGE_GROUP = 49172;
		public const int HCLAID_TBOX_CHART_STYLE_TILE = 49173;
		public const int HCLAID_TBOX_CHART_GALLERY_GROUP = 49174;
		public const int HCLAID_TBOX_CHART_STYLE_GROUP = 49175;
		public const int HCLAID_TBOX_CHART_COLOR_GROUP = 49176;
		public const int HCLAID_TBOX_CHART_BG_GROUP = 49177;
		public const int HCLAID_TBOX_CHART_BG_RANGE_GROUP = 49184;
		public const int HCLAID_CATALOG_SHADE_INC = 49185;
		public const int HCLAID_CATALOG_SHADE_DEC = 49186;
		public const int HCLAID_TBOX_HNC_COMM = 49189;
		/// <summary>
		/// No END constant pairs with BEGIN_HSL_EVENT_ID. The twenty IDs 49409–49428 form five
		/// groups (MOVE_SHIFT, MOVE_ALT, SIZE, SIZE_SHIFT, SIZE_ALT), each ordered UP, DOWN, LEFT,
		/// RIGHT. For group k and direction d, both counted from 0, the ID is 49409 + 4k + d;
		/// SIZE_SHIFT_LEFT gives 49409 + 12 + 2 = 49423.
		/// </summary>
		public const int BEGIN_HSL_EVENT_ID = 49408;
		public const int HCLAID_HSL_MOVE_SHIFT_UP = 49409;
		public const int HCLAID_HSL_MOVE_SHIFT_DOWN = 49410;
		public const int HCLAID_HSL_MOVE_SHIFT_LEFT = 49411;
		public const int HCLAID_HSL_MOVE_SHIFT_RIGHT = 49412;
		public const int HCLAID_HSL_MOVE_ALT_UP = 49413;
		public const int HCLAID_HSL_MOVE_ALT_DOWN = 49414;
		public const int HCLAID_HSL_MOVE_ALT_LEFT = 49415;
		public const int HCLAID_HSL_MOVE_ALT_RIGHT = 49416;
		public const int HCLAID_HSL_SIZE_UP = 49417;
		public const int HCLAID_HSL_SIZE_DOWN = 49418;
		public const int HCLAID_HSL_SIZE_LEFT = 49419;
		public const int HCLAID_HSL_SIZE_RIGHT = 49420;
		public const int HCLAID_HSL_SIZE_SHIFT_UP = 49421;
		public const int HCLAID_HSL_SIZE_SHIFT_DOWN = 49422;
		public const int HCLAID_HSL_SIZE_SHIFT_LEFT = 49423;
		public const int HCLAID_HSL_SIZE_SHIFT_RIGHT = 49424;
		public const int HCLAID_HSL_SIZE_ALT_UP = 49425;
		public const int HCLAID_HSL_SIZE_ALT_DOWN = 49426;
		public const int HCLAID_HSL_SIZE_ALT_LEFT = 49427;
		public const int HCLAID_HSL_SIZE_ALT_RIGHT = 49428;
		/// <summary>
		/// Five IDs at 38656–38660 (0x9700 onward) sit above the toolbar-name list, which ends at
		/// 38432, and inside HCLAID_ACTION.
		/// </summary>
		public const int HCLAID_RUN_EZPHOTOLITE = 38656;
		public const int HCLAID_RUN_SMARTSEARCHPEN = 38657;
		public const int HCLAID_DOC_AUTH_REGISTER = 38658;
		public const int HCLAID_DOC_AUTH_UPDATE = 38659;
		public const int HCLAID_DOC_AUTH_HISTORY = 38660;
		/// <summary>
		/// The special range is 50944 (0xC700) to 51199 (0xC7FF), 256 values. The named entries
		/// fill 50945–50953, and BEGIN itself is not used by any of them.
		/// </summary>
		public const int BEGIN_SPECIAL_ACTION_ID = 50944;
		public const int END_SPECIAL_ACTION_ID = 51199;
		public const int HCLAID_DRM_BENFORD_SELECT_INPUTDATARANGE = 50945;
		public const int HCLAID_DRM_BENFORD_SELECT_OUTPUTDATARANGE = 50946;
		public const int HCLAID_DRM_PIVOT_SELECT_SOURCEDATARANGE = 50947;
		public const int HCLAID_DRM_PIVOT_SELECT_DESTDATARANGE = 50948;
		public const int HCLAID_DRM_DEFINEDNAME_SELECT_REFRANGE = 50949;
		public const int HCLAID_DRM_PIVOT_SELECT_DESTNEWSHEET = 50950;
		public const int HCLAID_DRM_BENFORD_SELECT_OUTNEWSHEET = 50951;
		public const int HCLAID_DRM_DEFINEDNAME_SELECT_NAME = 50952;
		public const int HCLAID_DRM_DEFINEDNAME_SELECT_DESC = 50953;
        /// <summary>
        /// This is the only constant defined by reference rather than by a literal, so it follows
        /// any change to HCLAID_FORMAT_FONT_COLOR. Its value, 53982, sits far from the 547xx
        /// drawing colour IDs that follow.
        /// </summary>
        public const int HCLAID_DRAWING_FONT_COLOR = HCLAID_FORMAT_FONT_COLOR;
        /// <summary>
        /// The drawing colours run 54784 (0xD600) to 54790. The line width, line style and arrow
        /// style IDs follow at uneven steps (54810, 54825, 54843), and no constant here takes the
        /// values between them.
        /// </summary>
        public const int HCLAID_DRAWING_FILL_COLOR = 54784;
		public const int HCLAID_DRAWING_FILL_COLOR_EFFECT = 54785;
		public const int HCLAID_DRAWING_LINE_COLOR = 54786;
		public const int HCLAID_DRAWING_LINE_COLOR_PATTERN = 54787;
		public const int HCLAID_DRAWING_OUTLINE_COLOR = 54788;
		public const int HCLAID_DRAWING_BORDER_COLOR = 54789;
		public const int HCLAID_DRAWING_EFFECTS_MENU = 54790;
		public const int HCLAID_DRAWING_LINE_WIDTH = 54810;
		public const int HCLAID_DRAWING_LINE_STYLE = 54825;
		public const int HCLAID_DRAWING_ARROW_STYLE = 54843;
		public const int HCLAID_ADD_SHAPE_CLONE = 54848;
		public const int HCLAID_FILE_PAGE_OTHER_MARGIN = 54849;
		public const int HCLAID_CHART_MOVE_SHEET = 54850;
		/// <summary>
		/// The touch-frame action range is 48384 (0xBD00) to 49151 (0xBFFF), 768 values. It lies
		/// inside HNCAID_COMMONAPP (45056–49151) and ends on the same value, so a COMMONAPP range
		/// test also accepts every touch-frame action.
		/// </summary>
		public const int BEGIN_TOUCH_FRAME_ACTION_ID = 48384;
		public const int END_TOUCH_FRAME_ACTION_ID = 49151;
		/// <summary>
		/// The image-tile IDs run 48385–48399. No constant here takes 48398, between
		/// EDIT_CHART_TYPE (48397) and EDIT_CHART_STYLE (48399).
		/// </summary>
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_INSERT_SHAPE = 48385;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_INSERT_WORDSHOP = 48386;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_INSERT_CHART = 48387;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_CHARACTER_BULLET = 48388;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_PICTURE_BULLET = 48389;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_SHAPE_SHADOW = 48390;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_SHAPE_REFLECTION = 48391;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_SHAPE_NEON = 48392;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_SHAPE_EDGE = 48393;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_PICTURE_STYLE = 48394;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_WORDSHOP_TYPE = 48395;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_WORDSHOP_FORM = 48396;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_CHART_TYPE = 48397;
		public const int HCLAID_TOUCH_FRAME_IMAGE_TILE_EDIT_CHART_STYLE = 48399;
		public const int HCLAID_TOUCH_FRAME_CHAR_SHAPE_TYPEFACE = 48400;
		public const int HCLAID_TOUCH_FRAME_CHAR_SHAPE_HEIGHT = 48401;
		public const int HCLAID_TOUCH_FRAME_FORMAT_PARA_SPACING = 48402;
		/// <summary>
		/// The line and arrow IDs (48480–48482) and the tab-level IDs from 48897 sit well apart
		/// from the image-tile IDs, all within the touch-frame action range.
		/// </summary>
		public const int HCLAID_TOUCH_FRAME_LINE_TYPE = 48480;
		public const int HCLAID_TOUCH_FRAME_LINE_THICKNESS = 48481;
		public const int HCLAID_TOUCH_FRAME_ARROW_TYPE = 48482;
		public const int HCLAID_TOUCH_FRAME_INSERT = 48897;
		public const int HCLAID_TOUCH_FRAME_EDIT = 48898;
		public const int HCLAID_TOUCH_FRAME_CELLFORMAT = 48899;
		public const int HCLAID_TOUCH_FRAME_UNDO = 48900;
		public const int HCLAID_TOUCH_FRAME_REDO = 48901;
		public const int HCLAID_TOUCH_FRAME_FILE = 48902;
		public const int HCLAID_TOUCH_FRAME_DELETE = 48903;
		public const int HCLAID_TOUCH_FRAME_DATA = 48904;
		/// <summary>
		/// 54417 fills the value between HCLAID_PROPERTY_DLG (54416) and
		/// HCLAID_OBJ_CHAR_PROPERTY_DLG (54418), although it is declared at the end of the class.
		/// </summary>
		public const int HCLAID_SHAPE_COPY_DUMMY = 54417;
	}
}
