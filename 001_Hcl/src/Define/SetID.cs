/*
 * Numeric keys for a two-level set and item scheme, held as compile-time int constants with no
 * methods and no state. Names carrying SETID pick a set, and names carrying ITID pick an item read
 * under a set. Item numbers are reused from set to set: 16385 (0x4001) is the first item of many
 * sets here, so an item ID only has a meaning when it is paired with the set ID it is read under.
 * Range markers near the top divide the numbers into set IDs 0x200–0x2FFF and 0x3000–0x3FFF, item
 * IDs 0x4000–0x6FFF and 0x7000–0x7FFF, and HCLSETID_USER at 0x8000. Some item constants instead
 * equal a set ID below 0x4000, and a few groups are single-bit flags that combine with bitwise OR.
 */
namespace Hcl.Define
{
	/// <summary>
	/// Every member is a const field, so the compiler copies each value into the calling code. A
	/// caller in another assembly keeps the old number after a change here until that caller is
	/// rebuilt, which makes renumbering an existing constant a change that spreads beyond this
	/// class. C# lets two const fields hold the same value, and many names here do, but two equal
	/// constants cannot both be case labels in one switch statement.
	/// </summary>
	public static class SetID
	{
		/// <summary>
		/// Values 1 through 6 sit far below every range marker in this class, the lowest of which
		/// is 0x200, so they cannot collide with the 0x4000-based items that follow each set.
		/// </summary>
		public const int HNCITID_SET_FOCUS_TO = 1;
		public const int HNCITID_DEFAULT_TAB = 2;
		public const int HNCITID_DIALOG_OPTION = 3;
		public const int HNCITID_DIALOG_RESULT = 4;
		public const int HNCITID_SELECTIVE_GET = 5;
		public const int HNCITID_ACTIVE_TAB_PROPERTY = 6;

		/// <summary>
		/// The two set ranges abut: COEGN runs from 0x200 to 0x2FFF (512 to 12287), and ACTION
		/// starts at 0x3000 (12288), one above that END. With END inclusive, a membership test is
		/// begin &lt;= id &amp;&amp; id &lt;= end. The dialog sets below, from 0x400 (1024) up
		/// through 0x718, the data-structure sets at 0x2001–0x2006 and the HSLSETID values at 0x801
		/// onward all fall inside the COEGN range numerically.
		/// </summary>
		public const int HCLSETID_COEGN_BEGIN = 0x200;
		public const int HCLSETID_COEGN_END = 0x2FFF;
		public const int HCLSETID_ACTION_BEGIN = 0x3000;
		public const int HCLSETID_ACTION_END = 0x3FFF;
		/// <summary>
		/// 0x8000 is one above HCLSETID_ACTION_END (0x3FFF) plus the whole gap up to it, so a set
		/// ID at or above this value lies outside both marked set ranges. Only bit 15 is set, so
		/// the value stays positive as an int.
		/// </summary>
		public const int HCLSETID_USER = 32768; // 0x8000

		/// <summary>
		/// These six equal the HNCITID_ values above one for one; HCLITID_DIALOG_RESULT and
		/// HNCITID_DIALOG_RESULT are both 4, so a comparison against either spelling matches the
		/// same number.
		/// </summary>
		public const int HCLITID_SET_FOCUS_TO = 1;
		public const int HCLITID_DEFAULT_TAB = 2;
		public const int HCLITID_DIALOG_OPTION = 3;
		public const int HCLITID_DIALOG_RESULT = 4;
		public const int HCLITID_SELECTIVE_GET = 5;
		public const int HCLITID_ACTIVE_TAB_PROPERTY = 6;

		/// <summary>
		/// The item ranges mirror the set ranges at a higher base: COEGN items run from 0x4000 to
		/// 0x6FFF (16384 to 28671) and ACTION items from 0x7000 to 0x7FFF (28672 to 32767). The
		/// HSLITID groups at the end of the class start exactly at HCLITID_ACTION_BEGIN, while the
		/// HCL dialog items cluster just above 0x4000.
		/// </summary>
		public const int HCLITID_COEGN_BEGIN = 0x4000;
		public const int HCLITID_COEGN_END = 0x6FFF;
		public const int HCLITID_ACTION_BEGIN = 0x7000;
		public const int HCLITID_ACTION_END = 0x7FFF;
		/// <summary>
		/// Same value as HCLITID_COEGN_BEGIN. Most sets below number their first item 0x4001, one
		/// above this marker, but HNCITID_PRINTWATERMARK_TYPE and HCLITID_VP_OPTION_FLAG use 0x4000
		/// itself, so code that scans a set's items has to start at this value and not at BEGIN +
		/// 1.
		/// </summary>
		public const int HCLITID_BEGIN = 0x4000;

		/// <summary>
		/// 0x100 and 0x101 lie below HCLSETID_COEGN_BEGIN (0x200) and below every item marker, so
		/// they fall outside every range declared above.
		/// </summary>
		public const int HCLSETID_TEST_1 = 0x100;
		public const int HCLITID_TEST_1 = 0x101;

		/// <summary>
		/// This block sits near the top of the COEGN item range, at 0x6F00–0x6F05, while ordinary
		/// set items cluster at 0x4001 and up. No other constant in this class between 0x4000 and
		/// 0x6FFF reaches 0x6F00; the next highest are the 0x5A-based cell-format items. These six
		/// numbers therefore do not clash with any set-local item number listed here.
		/// </summary>
		public const int HCLITID_COEGN_COMMON = 28416; // 0x6F00
		public const int HCLITID_ACTION_ID = 28417; // 0x6F01
		public const int HCLITID_SELECTED_INDEX = 28418; // 0x6F02
		public const int HCLITID_SELECTED_COLOR = 28419; // 0x6F03
		public const int HCLITID_SELECTED_STRING = 28420; // 0x6F04
		public const int HCLITID_SELECTED_VALUE = 28421; // 0x6F05

		/// <summary>
		/// 0x2000 lies inside the COEGN set range and well above the dialog sets (0x400–0x718). The
		/// structure sets that follow take 0x2001 through 0x2006, one each.
		/// </summary>
		public const int HCLSETID_DATASTRUCT_BEGIN = 8192; // 0x2000

		/// <summary>
		/// Items under this set are grouped by the second-lowest hex digit: 0x400x holds the
		/// alignment-style items, 0x401x border styles, 0x402x border colors, 0x403x font, 0x404x
		/// value format, 0x405x pattern and gradient, 0x406x locked and hidden, and 0x407x the
		/// accounting underline. The decimal values therefore jump, for example from 16391 to
		/// 16401.
		/// </summary>
		public const int HCLSETID_FORMAT_INFO = 8193; // 0x2001

		public const int HCLITID_FI_HALIGN = 16385; // 0x4001
		public const int HCLITID_FI_VALIGN = 16386; // 0x4002
		public const int HCLITID_FI_WORDWRAP = 16387; // 0x4003
		public const int HCLITID_FI_MERGECELLS = 16388; // 0x4004
		public const int HCLITID_FI_FITINTOCELL = 16389; // 0x4005
		public const int HCLITID_FI_ROTATION = 16390; // 0x4006
		public const int HCLITID_FI_READORDER = 16391; // 0x4007
		/// <summary>
		/// The eight border-style items occupy 0x4011–0x4018, with HCLITID_FI_BDRS_START as an
		/// alias of the first. Side n (counting from 0) is START + n: BOTTOM is the fifth entry, so
		/// 0x4011 + 4 = 0x4015 = 16405.
		/// </summary>
		public const int HCLITID_FI_BDRS_HINSIDE = 16401; // 0x4011
		public const int HCLITID_FI_BDRS_VINSIDE = 16402; // 0x4012
		public const int HCLITID_FI_BDRS_TOP = 16403; // 0x4013
		public const int HCLITID_FI_BDRS_LEFT = 16404; // 0x4014
		public const int HCLITID_FI_BDRS_BOTTOM = 16405; // 0x4015
		public const int HCLITID_FI_BDRS_RIGHT = 16406; // 0x4016
		public const int HCLITID_FI_BDRS_DIAGDOWN = 16407; // 0x4017
		public const int HCLITID_FI_BDRS_DIAGUP = 16408; // 0x4018
		public const int HCLITID_FI_BDRS_START = 16401; // 0x4011
		/// <summary>
		/// The border-color block repeats the same eight sides in the same order, 0x10 higher than
		/// the styles. The color key for a side is its style key + 16: BDRS_TOP 16403 + 16 = 16419
		/// = BDRC_TOP, and START maps to START the same way.
		/// </summary>
		public const int HCLITID_FI_BDRC_HINSIDE = 16417; // 0x4021
		public const int HCLITID_FI_BDRC_VINSIDE = 16418; // 0x4022
		public const int HCLITID_FI_BDRC_TOP = 16419; // 0x4023
		public const int HCLITID_FI_BDRC_LEFT = 16420; // 0x4024
		public const int HCLITID_FI_BDRC_BOTTOM = 16421; // 0x4025
		public const int HCLITID_FI_BDRC_RIGHT = 16422; // 0x4026
		public const int HCLITID_FI_BDRC_DIAGDOWN = 16423; // 0x4027
		public const int HCLITID_FI_BDRC_DIAGUP = 16424; // 0x4028
		public const int HCLITID_FI_BDRC_START = 16417; // 0x4021
		/// <summary>
		/// The font block runs contiguously in hex from 0x4031 to 0x403D, thirteen items with no
		/// gaps, so it is the one group here where name order and numeric order agree step by step.
		/// </summary>
		public const int HCLITID_FI_FONT_NAME = 16433; // 0x4031
		public const int HCLITID_FI_FONT_CHARSET = 16434; // 0x4032
		public const int HCLITID_FI_FONT_SIZE = 16435; // 0x4033
		public const int HCLITID_FI_FONT_BOLD = 16436; // 0x4034
		public const int HCLITID_FI_FONT_ITALIC = 16437; // 0x4035
		public const int HCLITID_FI_FONT_UNDERLINE = 16438; // 0x4036
		public const int HCLITID_FI_FONT_UNDERLINE_SHAPE = 16439; // 0x4037
		public const int HCLITID_FI_FONT_STRIKEOUT = 16440; // 0x4038
		public const int HCLITID_FI_FONT_STRIKEOUT_SHAPE = 16441; // 0x4039
		public const int HCLITID_FI_FONT_COLOR = 16442; // 0x403A
		public const int HCLITID_FI_FONT_SHADOW = 16443; // 0x403B
		public const int HCLITID_FI_FONT_SPACING = 16444; // 0x403C
		public const int HCLITID_FI_FONT_RATIO = 16445; // 0x403D
		public const int HCLITID_FI_VALUE_FORMAT = 16449; // 0x4041
		public const int HCLITID_FI_PATTERN = 16465; // 0x4051
		public const int HCLITID_FI_PATTERN_FGC = 16466; // 0x4052
		public const int HCLITID_FI_PATTERN_BGC = 16467; // 0x4053
		public const int HCLITID_FI_GRADIENT = 16468; // 0x4054
		public const int HCLITID_FI_GRADIENT_LEFT = 16469; // 0x4055
		public const int HCLITID_FI_GRADIENT_RIGHT = 16470; // 0x4056
		public const int HCLITID_FI_GRADIENT_TOP = 16471; // 0x4057
		public const int HCLITID_FI_GRADIENT_BOTTOM = 16472; // 0x4058
		public const int HCLITID_FI_GRADIENT_COLOR1 = 16473; // 0x4059
		/// <summary>
		/// COLOR2 follows COLOR1 in name, but the values skip 0x405A–0x405F; COLOR1 + 1 would give
		/// 16474, while COLOR2 is 16480. Each of these two keys has to be taken by name.
		/// </summary>
		public const int HCLITID_FI_GRADIENT_COLOR2 = 16480; // 0x4060
		public const int HCLITID_FI_LOCKED = 16481; // 0x4061
		public const int HCLITID_FI_HIDDEN = 16482; // 0x4062
		public const int HCLITID_FI_FONT_ACCOUNTUNDERLINE = 16497; // 0x4071
		public const int HCLITID_FI_FONT_ACCOUNTUNDERLINE_COLOR = 16498; // 0x4072

		/// <summary>
		/// Each USE_ flag here is its value item + 0x100 (256) for alignment, borders and the first
		/// font items: HALIGN 16385 + 256 = 16641 = USE_HALIGN, and BDRS_TOP 16403 + 256 = 16659 =
		/// USE_BDR_TOP. The offset does not hold across the whole list: USE_FONT_STRIKEOUT is
		/// 0x4137 while FONT_STRIKEOUT is 0x4038, and USE_GRADIENT_COLOR1 is 0x4155 while
		/// GRADIENT_COLOR1 is 0x4059. There is one USE_BDR_ flag per side and none per border
		/// color.
		/// </summary>
		public const int HCLITID_FI_USE_HALIGN = 16641; // 0x4101
		public const int HCLITID_FI_USE_VALIGN = 16642; // 0x4102
		public const int HCLITID_FI_USE_WORDWRAP = 16643; // 0x4103
		public const int HCLITID_FI_USE_MERGECELLS = 16644; // 0x4104
		public const int HCLITID_FI_USE_FITINTOCELL = 16645; // 0x4105
		public const int HCLITID_FI_USE_ROTATION = 16646; // 0x4106
		public const int HCLITID_FI_USE_READORDER = 16647; // 0x4107
		public const int HCLITID_FI_USE_BDR_HINSIDE = 16657; // 0x4111
		public const int HCLITID_FI_USE_BDR_VINSIDE = 16658; // 0x4112
		public const int HCLITID_FI_USE_BDR_TOP = 16659; // 0x4113
		public const int HCLITID_FI_USE_BDR_LEFT = 16660; // 0x4114
		public const int HCLITID_FI_USE_BDR_BOTTOM = 16661; // 0x4115
		public const int HCLITID_FI_USE_BDR_RIGHT = 16662; // 0x4116
		public const int HCLITID_FI_USE_BDR_DIAGDOWN = 16663; // 0x4117
		public const int HCLITID_FI_USE_BDR_DIAGUP = 16664; // 0x4118
		/// <summary>
		/// Alias of USE_BDR_HINSIDE. Side n's USE flag is this value + n for n from 0 to 7, which
		/// matches HCLITID_FI_BDRS_START + n + 0x100.
		/// </summary>
		public const int HCLITID_FI_USE_BDR_START = 16657; // 0x4111
		public const int HCLITID_FI_USE_FONT_NAME = 16689; // 0x4131
		public const int HCLITID_FI_USE_FONT_CHARSET = 16690; // 0x4132
		public const int HCLITID_FI_USE_FONT_SIZE = 16691; // 0x4133
		public const int HCLITID_FI_USE_FONT_BOLD = 16692; // 0x4134
		public const int HCLITID_FI_USE_FONT_ITALIC = 16693; // 0x4135
		public const int HCLITID_FI_USE_FONT_UNDERLINE = 16694; // 0x4136
		public const int HCLITID_FI_USE_FONT_STRIKEOUT = 16695; // 0x4137
		public const int HCLITID_FI_USE_FONT_COLOR = 16696; // 0x4138
		public const int HCLITID_FI_USE_VALUE_FORMAT = 16705; // 0x4141
		public const int HCLITID_FI_USE_PATTERN = 16721; // 0x4151
		public const int HCLITID_FI_USE_PATTERN_FGC = 16722; // 0x4152
		public const int HCLITID_FI_USE_PATTERN_BGC = 16723; // 0x4153
		public const int HCLITID_FI_USE_GRADIENT = 16724; // 0x4154
		public const int HCLITID_FI_USE_GRADIENT_COLOR1 = 16725; // 0x4155
		public const int HCLITID_FI_USE_GRADIENT_COLOR2 = 16726; // 0x4156
		public const int HCLITID_FI_USE_LOCKED = 16737; // 0x4161
		public const int HCLITID_FI_USE_HIDDEN = 16738; // 0x4162
		public const int HCLITID_FI_USE_FONT_ACCOUNTUNDERLINE = 16753; // 0x4171
		public const int HCLITID_FI_USE_FONT_ACCOUNTUNDERLINE_COLOR = 16754; // 0x4172

		/// <summary>
		/// Item numbers in this set repeat the low FORMAT_INFO numbers: 16385 is
		/// HCLITID_SF_USE_VALUEFORMAT when read under HCLSETID_STYLE_FORMAT but HCLITID_FI_HALIGN
		/// under HCLSETID_FORMAT_INFO. The set ID decides which of the two a stored 16385 is.
		/// </summary>
		public const int HCLSETID_STYLE_FORMAT = 8194; // 0x2002

		public const int HCLITID_SF_USE_VALUEFORMAT = 16385; // 0x4001
		public const int HCLITID_SF_USE_ALIGN = 16386; // 0x4002
		public const int HCLITID_SF_USE_FONT = 16387; // 0x4003
		public const int HCLITID_SF_USE_BORDER = 16388; // 0x4004
		public const int HCLITID_SF_USE_PATTERN = 16389; // 0x4005
		public const int HCLITID_SF_USE_PROTECTION = 16390; // 0x4006

		/// <summary>
		/// Five items, 0x4001–0x4005, with two formula slots at 0x4003 and 0x4004 and a cell-format
		/// flag at 0x4005.
		/// </summary>
		public const int HCLSETID_CF_CONDITION = 8195; // 0x2003

		public const int HCLITID_CFC_CATEGORY = 16385; // 0x4001
		public const int HCLITID_CFC_OP = 16386; // 0x4002
		public const int HCLITID_CFC_FORMULA1 = 16387; // 0x4003
		public const int HCLITID_CFC_FORMULA2 = 16388; // 0x4004
		public const int HCLITID_CFC_HAS_CELL_FORMAT = 16389; // 0x4005

		public const int HCLSETID_PEN_ATTRIBUTE = 8196; // 0x2004

		/// <summary>
		/// The pen and brush sets share part of their layout: MASK is 0x4001, PATTERN 0x4003, and
		/// the four color keys 0x4004–0x4007 sit at the same numbers in both. STYLE does not line
		/// up (pen 0x4008, brush 0x4002), nor does HDIB (pen 0x400B, brush 0x4016), so shared code
		/// can only rely on the first group.
		/// </summary>
		public const int HCLITID_PA_MASK = 16385; // 0x4001
		public const int HCLITID_PA_WIDTH = 16386; // 0x4002
		public const int HCLITID_PA_PATTERN = 16387; // 0x4003
		public const int HCLITID_PA_FCOLOR = 16388; // 0x4004
		public const int HCLITID_PA_FCOLORINDEX = 16389; // 0x4005
		public const int HCLITID_PA_BCOLOR = 16390; // 0x4006
		public const int HCLITID_PA_BCOLORINDEX = 16391; // 0x4007
		public const int HCLITID_PA_STYLE = 16392; // 0x4008
		public const int HCLITID_PA_ENDSTYLE = 16393; // 0x4009
		public const int HCLITID_PA_IS_NONE = 16394; // 0x400A
		public const int HCLITID_PA_HDIB = 16395; // 0x400B

		public const int HCLSETID_BRUSH_ATTRIBUTE = 8197; // 0x2005

		public const int HCLITID_BA_MASK = 16385; // 0x4001
		public const int HCLITID_BA_STYLE = 16386; // 0x4002
		public const int HCLITID_BA_PATTERN = 16387; // 0x4003
		public const int HCLITID_BA_FCOLOR = 16388; // 0x4004
		public const int HCLITID_BA_FCOLORINDEX = 16389; // 0x4005
		public const int HCLITID_BA_BCOLOR = 16390; // 0x4006
		public const int HCLITID_BA_BCOLORINDEX = 16391; // 0x4007
		public const int HCLITID_BA_ANGLE = 16392; // 0x4008
		public const int HCLITID_BA_XRATIO = 16393; // 0x4009
		public const int HCLITID_BA_YRATIO = 16394; // 0x400A
		public const int HCLITID_BA_DEPTH = 16395; // 0x400B
		public const int HCLITID_BA_PANORAMA_USED = 16396; // 0x400C
		public const int HCLITID_BA_PANORAMA_INDEX = 16397; // 0x400D
		public const int HCLITID_BA_SHADE_TYPE = 16398; // 0x400E
		public const int HCLITID_BA_SHADE_AMOUNT = 16399; // 0x400F
		public const int HCLITID_BA_FILL_FOCUS = 16400; // 0x4010
		public const int HCLITID_BA_FILL_TO_LEFT = 16401; // 0x4011
		public const int HCLITID_BA_FILL_TO_TOP = 16402; // 0x4012
		public const int HCLITID_BA_FILL_TO_RIGHT = 16403; // 0x4013
		public const int HCLITID_BA_FILL_TO_BOTTOM = 16404; // 0x4014
		public const int HCLITID_BA_HOLLOW_FLAG = 16405; // 0x4015
		public const int HCLITID_BA_HDIB = 16406; // 0x4016
		/// <summary>
		/// The brush values run contiguously from 0x4001 to 0x4016, then skip 0x4017–0x401F and
		/// resume at 0x4020 with the panorama color and image keys.
		/// </summary>
		public const int HCLITID_BA_PANORAMA_COLORS = 16416; // 0x4020
		public const int HCLITID_BA_IMAGE_PATH = 16417; // 0x4021
		public const int HCLITID_BA_IMAGE_HDIB = 16418; // 0x4022
		public const int HCLITID_BA_IMAGE_IS_DIB = 16419; // 0x4023

		public const int HCLSETID_ARROW_ATTRIBUTE = 8198; // 0x2006

		/// <summary>
		/// MASK again sits at 0x4001, as in the pen and brush sets, followed by the start and end
		/// styles.
		/// </summary>
		public const int HCLITID_AA_MASK = 16385; // 0x4001
		public const int HCLITID_AA_START_STYLE = 16386; // 0x4002
		public const int HCLITID_AA_END_STYLE = 16387; // 0x4003

		/// <summary>
		/// File-new sets begin the dialog block at 0x400. The two HCLITID_FILENEW_ items below them
		/// hold 1026 and 1027, below 0x4000 and equal to the set IDs HCLSETID_FILENEW_RECENT_PAGE
		/// and HCLSETID_FILENEW_TEMPLATE_PAGE, so the same number serves as an item key and as the
		/// ID of that page's own set.
		/// </summary>
		public const int HCLSETID_FILE_NEW = 1024; // 0x400
		public const int HCLSETID_FILE_NEW_TEMPLATE = 1025; // 0x401
		public const int HCLITID_FILENEW_RECENT_PAGE = 1026; // 0x402
		public const int HCLITID_FILENEW_TEMPLATE_PAGE = 1027; // 0x403

		public const int HCLSETID_FILENEW_RECENT_PAGE = 1026; // 0x402

		/// <summary>
		/// The FR_ prefix recurs: HCLITID_FR_FILE_LIST and HCLITID_FR_FIND_STRING (under
		/// HCLSETID_FIND_REPLACE) are both 16385, so a prefix does not tell which set an item
		/// belongs to.
		/// </summary>
		public const int HCLITID_FR_FILE_LIST = 16385; // 0x4001

		public const int HCLSETID_FILENEW_TEMPLATE_PAGE = 1027; // 0x403

		public const int HCLITID_FT_FILE_LIST = 16385; // 0x4001

		/// <summary>
		/// Sets 1028 through 1033 (0x404–0x409) are consecutive, and each restarts its items at
		/// 0x4001.
		/// </summary>
		public const int HCLSETID_NORMAL_OPTION = 1028; // 0x404

		public const int HCLITID_NO_OPEN_PASSWORD = 16385; // 0x4001
		public const int HCLITID_NO_WRITE_PASSWORD = 16386; // 0x4002
		public const int HCLITID_NO_READ_ONLY_CHECK = 16387; // 0x4003

		public const int HCLSETID_WEB_SAVE_OPTION = 1029; // 0x405

		public const int HCLITID_WSO_TITLE = 16385; // 0x4001
		public const int HCLITID_WSO_IS_SEND_WEB_BROWSER = 16386; // 0x4002

		public const int HCLSETID_WRITE_PASSWORD = 1030; // 0x406

		public const int HCLITID_WP_PASSWORD = 16385; // 0x4001
		public const int HCLITID_WP_IS_SHARED = 16386; // 0x4002
		public const int HCLITID_WP_IS_READONLY = 16387; // 0x4003
		public const int HCLITID_WP_IS_LANG = 16388; // 0x4004

		public const int HCLSETID_OPEN_PASSWORD = 1031; // 0x407

		public const int HCLITID_OP_PASSWORD = 16385; // 0x4001
		public const int HCLITID_OP_PASSWORD_TYPE_OLD = 16386; // 0x4002

		public const int HCLSETID_CONFIRM_PASSWORD = 1032; // 0x408

		public const int HCLITID_CP_PASSWORD = 16385; // 0x4001

		public const int HCLSETID_FILE_OPEN_SAFE_MODE = 1033; // 0x409

		/// <summary>
		/// HCLITID_FO_RESULT here and HCLITID_FO_FILE_PATH under HCLSETID_FILE_OPEN (1046) share
		/// both the prefix and the value 16385.
		/// </summary>
		public const int HCLITID_FO_RESULT = 16385; // 0x4001

		/// <summary>
		/// The four HCLITID_PSD_ values 1035, 1036, 1038 and 1039 equal the page set IDs
		/// HCLSETID_PAGE_SETUP_PAGE, MARGIN, SHEET and USEREDIT below. No HCLITID_PSD_ constant
		/// holds 1037, the value of HCLSETID_PAGE_SETUP_HEADER.
		/// </summary>
		public const int HCLSETID_PAGE_SETUP_DLG = 1034; // 0x40A
		public const int HCLITID_PSD_SETUP_PAGE = 1035; // 0x40B
		public const int HCLITID_PSD_SETUP_MARGIN = 1036; // 0x40C
		public const int HCLITID_PSD_SETUP_SHEET = 1038; // 0x40E
		public const int HCLITID_PSD_CMDID_INFO = 1039; // 0x40F
		/// <summary>
		/// Single-bit flags, 1, 2, 4 and 8, whose bit order follows HCLSETID_PAGE_SETUP_PAGE
		/// through SHEET (1035 to 1038). They combine with |: MARGIN | SHEET = 10, and all four
		/// together give 15. A test reads (mask &amp; PAGEFMT_PAGE_HEADER) != 0.
		/// </summary>
		public const int PAGEFMT_PAGE_SETUP = 1;
		public const int PAGEFMT_PAGE_MARGIN = 2;
		public const int PAGEFMT_PAGE_HEADER = 4;
		public const int PAGEFMT_PAGE_SHEET = 8;

		/// <summary>
		/// Five consecutive sets, 1035–1039. The item groups that follow are listed in the same
		/// order as these five sets, and each group restarts at 0x4001.
		/// </summary>
		public const int HCLSETID_PAGE_SETUP_PAGE = 1035; // 0x40B
		public const int HCLSETID_PAGE_SETUP_MARGIN = 1036; // 0x40C
		public const int HCLSETID_PAGE_SETUP_HEADER = 1037; // 0x40D
		public const int HCLSETID_PAGE_SETUP_SHEET = 1038; // 0x40E
		public const int HCLSETID_PAGE_SETUP_USEREDIT = 1039; // 0x40F

		/// <summary>
		/// Fourteen items, 0x4001–0x400E, with IS_INIT last at 0x400E; the margin, header and sheet
		/// groups below also end on an IS_INIT key, at 0x4009, 0x4005 and 0x400A.
		/// </summary>
		public const int HCLITID_PSP_PAGE_DIRECTION = 16385; // 0x4001
		public const int HCLITID_PSP_IS_AUTO_FIT = 16386; // 0x4002
		public const int HCLITID_PSP_SCALE = 16387; // 0x4003
		public const int HCLITID_PSP_FIT_WIDTH = 16388; // 0x4004
		public const int HCLITID_PSP_FIT_WIDTH_DONTCARE = 16389; // 0x4005
		public const int HCLITID_PSP_FIT_HEIGHT = 16390; // 0x4006
		public const int HCLITID_PSP_FIT_HEIGHT_DONTCARE = 16391; // 0x4007
		public const int HCLITID_PSP_PAPER_SIZE = 16392; // 0x4008
		public const int HCLITID_PSP_PAPER_SIZE_NO_SUPPORT = 16393; // 0x4009
		public const int HCLITID_PSP_PAPER_NAME = 16394; // 0x400A
		public const int HCLITID_PSP_PRINT_QUALITY = 16395; // 0x400B
		public const int HCLITID_PSP_IS_USER_START_PAGE = 16396; // 0x400C
		public const int HCLITID_PSP_START_PAGE = 16397; // 0x400D
		public const int HCLITID_PSP_IS_INIT = 16398; // 0x400E

		public const int HCLITID_PSM_HEADER = 16385; // 0x4001
		public const int HCLITID_PSM_TOP = 16386; // 0x4002
		public const int HCLITID_PSM_LEFT = 16387; // 0x4003
		public const int HCLITID_PSM_RIGHT = 16388; // 0x4004
		public const int HCLITID_PSM_BOTTOM = 16389; // 0x4005
		public const int HCLITID_PSM_FOOTER = 16390; // 0x4006
		public const int HCLITID_PSM_HORZ_CENTER = 16391; // 0x4007
		public const int HCLITID_PSM_VERT_CENTER = 16392; // 0x4008
		public const int HCLITID_PSM_IS_INIT = 16393; // 0x4009

		public const int HCLITID_PSH_HEADER_TEXT = 16385; // 0x4001
		public const int HCLITID_PSH_FOOTER_TEXT = 16386; // 0x4002
		public const int HCLITID_PSH_IS_HEADER_FOOTER = 16387; // 0x4003
		public const int HCLITID_PSH_HEADER_FOOTER_DLG = 16388; // 0x4004
		public const int HCLITID_PSH_IS_INIT = 16389; // 0x4005
		/// <summary>
		/// Follows IS_INIT (0x4005) at 0x4006, one past the group's IS_INIT rather than before it.
		/// </summary>
		public const int HCLITID_PSHF_CHAR_SHAPE = 16390; // 0x4006

		public const int HCLITID_PSS_PRINT_AREA = 16385; // 0x4001
		public const int HCLITID_PSS_PRINT_TITLE_ROW = 16386; // 0x4002
		public const int HCLITID_PSS_PRINT_TITLE_COL = 16387; // 0x4003
		public const int HCLITID_PSS_IS_GRID_LINE = 16388; // 0x4004
		public const int HCLITID_PSS_IS_PRINT_TITLE_ROWCOL = 16389; // 0x4005
		public const int HCLITID_PSS_IS_BW_COLOR = 16390; // 0x4006
		public const int HCLITID_PSS_PRINT_MEMO = 16391; // 0x4007
		public const int HCLITID_PSS_PAGE_ORDER = 16392; // 0x4008
		public const int HCLITID_PSS_IS_PREVIEW = 16393; // 0x4009
		public const int HCLITID_PSS_IS_INIT = 16394; // 0x400A
		/// <summary>
		/// Comes after IS_INIT (0x400A) at 0x400B, as the last sheet item.
		/// </summary>
		public const int HCLITID_PSS_IS_NO_SHARP = 16395; // 0x400B

		public const int HCLITID_PSU_HEADER_FOOTER_RESULT = 16385; // 0x4001

		/// <summary>
		/// The watermark set mixes HNCITID_ and HWPITID_ prefixes within one run. Its first item is
		/// 0x4000, named both BEGIN and TYPE, and the values are sparse: 0x4000–0x4005,
		/// 0x4015–0x4019, 0x4029–0x402A, 0x402C–0x402D and 0x4032–0x4038.
		/// </summary>
		public const int HNCSETID_PRINT_WATERMARK = 1312; // 0x520
		public const int HNCITID_PRINTWATERMARK_BEGIN = 16384; // 0x4000
		public const int HNCITID_PRINTWATERMARK_TYPE = 16384; // 0x4000
		public const int HNCITID_PRINTWATERMARK_POS_PAGE = 16385; // 0x4001
		public const int HWPITID_PRINTWATERMARK_TEXT_WRAP = 16386; // 0x4002
		public const int HWPITID_PRINTWATERMARK_ALPHA = 16387; // 0x4003
		public const int HWPITID_PRINTWATERMARK_ALPHA_TEXT = 16388; // 0x4004
		public const int HWPITID_PRINTWATERMARK_ALPHA_IMAGE = 16389; // 0x4005
		public const int HNCITID_IMAGE_FILENAME = 16405; // 0x4015
		public const int HNCITID_IMAGE_PICEFFECT = 16406; // 0x4016
		public const int HNCITID_IMAGE_BRIGHTNESS = 16407; // 0x4017
		public const int HNCITID_IMAGE_CONTRAST = 16408; // 0x4018
		public const int HNCITID_DRAW_FILL_IMAGE_TYPE = 16409; // 0x4019
		public const int HNCITID_PW_TEXTART_STRING = 16425; // 0x4029
		public const int HNCITID_PW_TEXTART_FONT_NAME = 16426; // 0x402A
		public const int HNCITID_PW_TEXTART_FONT_TYPE = 16428; // 0x402C
		public const int HNCITID_PW_TEXTART_FONT_SIZE = 16429; // 0x402D
		public const int HNCITID_PW_TEXTART_SHADOW_TYPE = 16434; // 0x4032
		public const int HNCITID_PW_TEXTART_SHADOW_OFFSET_X = 16435; // 0x4033
		public const int HNCITID_PW_TEXTART_SHADOW_OFFSET_Y = 16436; // 0x4034
		public const int HNCITID_PW_TEXTART_SHADOW_COLOR = 16437; // 0x4035
		public const int HNCITID_PW_TEXTART_FONT_COLOR = 16438; // 0x4036
		public const int HNCITID_PW_TEXTART_ROATE_ANGLE = 16439; // 0x4037
		public const int HNCITID_PW_TEXTART_WATERMARK = 16440; // 0x4038

		public const int HCLSETID_PRINT = 1040; // 0x410
		/// <summary>
		/// 1 and 2 are distinct single bits, below every item range, and not item IDs; they can be
		/// held together in one int as 3.
		/// </summary>
		public const int HNXLDO_PRINT_FROM_PREVIEW = 1;
		public const int HNXLDO_PRINT_PROMPT_ONLY = 2;
		/// <summary>
		/// Print items run contiguously in hex from 0x4001 to 0x402D, then skip 0x402E and 0x402F,
		/// continue from 0x4030 to 0x403F, skip 0x4040, and end at 0x4041.
		/// </summary>
		public const int HCLITID_PRINT_WORK_BOOK = 16385; // 0x4001
		public const int HCLITID_PRINT_FROM_PREVIEW = 16386; // 0x4002
		public const int HCLITID_PRINT_PROMPT_ONLY = 16387; // 0x4003
		public const int HCLITID_PRINT_RANGE = 16388; // 0x4004
		public const int HCLITID_PRINT_TARGET = 16389; // 0x4005
		public const int HCLITID_PRINT_RANGE_START = 16390; // 0x4006
		public const int HCLITID_PRINT_RANGE_END = 16391; // 0x4007
		public const int HCLITID_PRINT_NUM_COPY = 16392; // 0x4008
		public const int HCLITID_PRINT_COLLATE = 16393; // 0x4009
		public const int HCLITID_PRINT_PAPER_SIZE = 16394; // 0x400A
		public const int HCLITID_PRINT_PAPER_WIDTH = 16395; // 0x400B
		public const int HCLITID_PRINT_PAPER_LENGTH = 16396; // 0x400C
		public const int HCLITID_PRINT_AUTO_FOOTNOTE = 16397; // 0x400D
		public const int HCLITID_PRINT_AUTO_HEADNOTE = 16398; // 0x400E
		public const int HCLITID_PRINT_NAME = 16399; // 0x400F
		public const int HCLITID_PRINT_TO_FILE = 16400; // 0x4010
		public const int HCLITID_PRINT_FILE_NAME = 16401; // 0x4011
		public const int HCLITID_PRINT_REVERSE_ORDER = 16402; // 0x4012
		public const int HCLITID_PRINT_PAUSE = 16403; // 0x4013
		public const int HCLITID_PRINT_IMAGE = 16404; // 0x4014
		public const int HCLITID_PRINT_DRAW_OBJ = 16405; // 0x4015
		public const int HCLITID_PRINT_CROP_MARK = 16406; // 0x4016
		public const int HCLITID_PRINT_WALL_PAPER = 16407; // 0x4017
		public const int HCLITID_PRINT_LAST_BLANK_PAGE = 16408; // 0x4018
		public const int HCLITID_PRINT_BINDER_HOLE_TYPE = 16409; // 0x4019
		public const int HCLITID_PRINT_EVEN_ODD_PAGE_TYPE = 16410; // 0x401A
		public const int HCLITID_PRINT_ZOOM_X = 16411; // 0x401B
		public const int HCLITID_PRINT_ZOOM_Y = 16412; // 0x401C
		public const int HCLITID_PRINT_AUTO_HEADNOTE_LTEXT = 16413; // 0x401D
		public const int HCLITID_PRINT_AUTO_HEADNOTE_CTEXT = 16414; // 0x401E
		public const int HCLITID_PRINT_AUTO_HEADNOTE_RTEXT = 16415; // 0x401F
		public const int HCLITID_PRINT_AUTO_FOOTNOTE_LTEXT = 16416; // 0x4020
		public const int HCLITID_PRINT_AUTO_FOOTNOTE_CTEXT = 16417; // 0x4021
		public const int HCLITID_PRINT_AUTO_FOOTNOTE_RTEXT = 16418; // 0x4022
		public const int HCLITID_PRINT_FLAGS = 16419; // 0x4023
		public const int HCLITID_PRINT_DEVICE = 16420; // 0x4024
		public const int HCLITID_PRINT_FORM_OBJECT = 16421; // 0x4025
		public const int HCLITID_PRINT_MEMO = 16422; // 0x4026
		public const int HCLITID_PRINT_MEMO_CONTENTS = 16423; // 0x4027
		public const int HCLITID_PRINT_DEFAULT_PAPER_NAME = 16424; // 0x4028
		public const int HCLITID_PRINT_DEFAULT_PAPER_INDEX = 16425; // 0x4029
		public const int HCLITID_PRINT_DEFAULT_QUALITY = 16426; // 0x402A
		public const int HCLITID_PRINT_QUALITY_LIST = 16427; // 0x402B
		public const int HCLITID_PRINT_DIRECTION = 16428; // 0x402C
		public const int HCLITID_PRINT_SCALE = 16429; // 0x402D
		/// <summary>
		/// This is a separate key from HCLITID_PRINT_BINDER_HOLE_TYPE (0x4019); the two names do
		/// not share a value.
		/// </summary>
		public const int HCLITID_BINDER_HOLE_TYPE = 16432; // 0x4030
		public const int HCLITID_PRINT_RES = 16433; // 0x4031
		public const int HCLITID_PRINT_VRES = 16434; // 0x4032
		public const int HCLITID_PRINT_VALID = 16435; // 0x4033
		public const int HCLITID_PRINT_HIDDEN_SHEET = 16436; // 0x4034
		public const int HCLITID_PR_EXT_DOC_TITLE = 16437; // 0x4035
		public const int HCLITID_PR_EXT_DOC_AUTHOR = 16438; // 0x4036
		public const int HCLITID_PR_EXT_GRAPHIC_QUALITY = 16439; // 0x4037
		public const int HCLITID_PR_EXT_GRAPHIC_EFFECT = 16440; // 0x4038
		public const int HCLITID_PR_EXT_PANELVIEW = 16441; // 0x4039
		public const int HCLITID_PR_EXT_PAGE_LAYOUT = 16442; // 0x403A
		public const int HCLITID_PR_EXT_BINDER_HOLE = 16443; // 0x403B
		public const int HCLITID_PR_EXT_RESOLUTION = 16444; // 0x403C
		public const int HCLITID_PR_EXT_USE_HFT2TTF = 16445; // 0x403D
		public const int HCLITID_PR_EXT_MODIFIABLE_PAPER = 16446; // 0x403E
		public const int HCLITID_PR_EXT_HDC = 16447; // 0x403F
		public const int HCLITID_PDF_PRINTER_NAME = 16449; // 0x4041
		/// <summary>
		/// 512 and 513 (0x200, 0x201) lie below 0x4000 and so cannot collide with the 0x40xx print
		/// items. 512 equals HCLSETID_COEGN_BEGIN numerically.
		/// </summary>
		public const int HNCITID_PR_PRINT_OPTION = 512; // 0x200
		public const int HNCITID_PR_PRINT_WATERMARK = 513; // 0x201

		public const int HCLSETID_PRINT_PREVIEW = 1041; // 0x411

		/// <summary>
		/// The three page keys 1043–1045 equal HCLSETID_STAT_PAGE, SUMMARY_PAGE and LICENSE_PAGE,
		/// while HCLITID_FID_FILE_PATH is an ordinary 0x4001 item of the same set.
		/// </summary>
		public const int HCLSETID_FILE_INFO_DLG = 1042; // 0x412

		public const int HCLITID_FID_STAT_PAGE = 1043; // 0x413
		public const int HCLITID_FID_SUMMARY_PAGE = 1044; // 0x414
		public const int HCLITID_FID_LICENSE_PAGE = 1045; // 0x415
		public const int HCLITID_FID_FILE_PATH = 16385; // 0x4001

		/// <summary>
		/// The SP_ prefix is reused by four sets: LAST_SAVED_BY here, APP_NAME under the summary
		/// set, LOCKED under HCLSETID_SHEET_PROTECTION and IS_IGNORE_SPACE under
		/// HCLSETID_SETTINGS_PAGE are all 16385.
		/// </summary>
		public const int HCLSETID_STAT_PAGE = 1043; // 0x413

		public const int HCLITID_SP_LAST_SAVED_BY = 16385; // 0x4001
		public const int HCLITID_SP_MODIFY_COUNT = 16386; // 0x4002
		public const int HCLITID_SP_TOTAL_EDIT_TIME = 16387; // 0x4003
		public const int HCLITID_SP_LAST_PRINT_DATE = 16388; // 0x4004
		public const int HCLITID_SP_CREATE_DATE = 16389; // 0x4005
		public const int HCLITID_SP_LAST_SAVE_DATE = 16390; // 0x4006
		public const int HCLITID_SP_DOC_VER = 16391; // 0x4007
		public const int HCLITID_SP_DOC_NAME = 16392; // 0x4008

		public const int HCLSETID_SUMMARY_PAGE = 1044; // 0x414

		public const int HCLITID_SP_APP_NAME = 16385; // 0x4001
		public const int HCLITID_SP_AUTHOR = 16386; // 0x4002
		public const int HCLITID_SP_KEYWORD = 16387; // 0x4003
		public const int HCLITID_SP_DESCRIPTION = 16388; // 0x4004
		public const int HCLITID_SP_TITLE = 16389; // 0x4005
		public const int HCLITID_SP_SUBJECT = 16390; // 0x4006
		public const int HCLITID_SP_TEMPLATE_FILE = 16391; // 0x4007
		public const int HCLITID_SP_CODE_PAGE = 16392; // 0x4008
		public const int HCLITID_SP_CATEGORY = 16393; // 0x4009

		/// <summary>
		/// Seven items, 0x4001–0x4007, with a reset key last.
		/// </summary>
		public const int HCLSETID_LICENSE_PAGE = 1045; // 0x415

		public const int HCLITID_LP_ISLICENSED = 16385; // 0x4001
		public const int HCLITID_LP_URL = 16386; // 0x4002
		public const int HCLITID_LP_DERIVATIVES = 16387; // 0x4003
		public const int HCLITID_LP_COMMURL = 16388; // 0x4004
		public const int HCLITID_LP_JURISDICTION = 16389; // 0x4005
		public const int HCLITID_LP_SHEETNAME = 16390; // 0x4006
		public const int HCLITID_LP_RESET = 16391; // 0x4007

		public const int HCLSETID_FILE_OPEN = 1046; // 0x416

		public const int HCLITID_FO_FILE_PATH = 16385; // 0x4001

		/// <summary>
		/// The URL, DERIVATIVES, COMMURL and JURISDICTION keys here are the license-page keys + 7:
		/// LP_URL 0x4002 + 7 = 0x4009 = MARK_URL, and LP_JURISDICTION 0x4005 + 7 = 0x400C. Only
		/// SHEETNAME shares its number (0x4006) across the two sets.
		/// </summary>
		public const int HCLSETID_INSERT_CCL = 1047; // 0x417

		public const int HCLITID_MARK_PERMIT_COMMERCIAL = 16385; // 0x4001
		public const int HCLITID_MARK_PERMIT_MODIFY = 16386; // 0x4002
		public const int HCLITID_MARK_SHOW_IMAGE_TEXT = 16387; // 0x4003
		public const int HCLITID_MARK_LICENSE_LANGUAGE = 16388; // 0x4004
		public const int HCLITID_MARK_IMAGE_SIZE = 16389; // 0x4005
		public const int HCLITID_MARK_SHEETNAME = 16390; // 0x4006
		public const int HCLITID_MARK_IMAGE_PATH = 16391; // 0x4007
		public const int HCLITID_MARK_MESSAGE = 16392; // 0x4008
		public const int HCLITID_MARK_URL = 16393; // 0x4009
		public const int HCLITID_MARK_DERIVATIVES = 16394; // 0x400A
		public const int HCLITID_MARK_COMMURL = 16395; // 0x400B
		public const int HCLITID_MARK_JURISDICTION = 16396; // 0x400C

		public const int HCLSETID_GENERAL_PAGE = 1048; // 0x418

		public const int HCLITID_GP_FILE_PATH = 16385; // 0x4001

		public const int HCLSETID_SAVE_TEMP_OPTION = 1049; // 0x419

		public const int HCLITID_STO_FILE_PATH = 16385; // 0x4001
		public const int HCLITID_STO_FILE_TYPE = 16386; // 0x4002

		/// <summary>
		/// Set IDs are not contiguous: after 0x419 (1049) the next is 0x420 (1056), leaving
		/// 0x41A–0x41F unassigned in this class.
		/// </summary>
		public const int HCLSETID_PASTE_SPECIAL = 1056; // 0x420

		/// <summary>
		/// The PS_ prefix is reused: HCLITID_PS_PASTE_TYPE and HCLITID_PS_BEGIN under
		/// HCLSETID_PARA_SHAPE are both 16385.
		/// </summary>
		public const int HCLITID_PS_PASTE_TYPE = 16385; // 0x4001
		public const int HCLITID_PS_OPERATOR_TYPE = 16386; // 0x4002
		public const int HCLITID_PS_SKIP_BLANKS = 16387; // 0x4003
		public const int HCLITID_PS_TRANSPOSE = 16388; // 0x4004
		public const int HCLITID_PS_REFERENCE = 16389; // 0x4005
		public const int HCLITID_PS_IS_OPTION_ENABLED = 16390; // 0x4006
		public const int HCLITID_PS_IS_SMARTTAG = 16391; // 0x4007

		/// <summary>
		/// Six items, 0x4001–0x4006.
		/// </summary>
		public const int HCLSETID_FILL_SERIES = 1057; // 0x421

		public const int HCLITID_FILL_DIRECTION = 16385; // 0x4001
		public const int HCLITID_FILL_TYPE = 16386; // 0x4002
		public const int HCLITID_FILL_DATE_UNIT = 16387; // 0x4003
		public const int HCLITID_FILL_STEP_VALUE = 16388; // 0x4004
		public const int HCLITID_FILL_MAX_VALUE = 16389; // 0x4005
		public const int HCLITID_FILL_TREND = 16390; // 0x4006

		public const int HCLSETID_DELETE = 1058; // 0x422

		public const int HCLITID_DELETE_SELECT = 16385; // 0x4001

		/// <summary>
		/// The MS_ prefix also appears under HCLSETID_MACRO_SECURITY: HCLITID_MS_IS_COPY and
		/// HCLITID_MS_SECURITY_LEVEL are both 16385.
		/// </summary>
		public const int HCLSETID_MOVECOPY_SHEET = 1059; // 0x423

		public const int HCLITID_MS_IS_COPY = 16385; // 0x4001
		public const int HCLITID_MS_DESTSHEET = 16386; // 0x4002
		public const int HCLITID_MS_DESTBOOK = 16387; // 0x4003
		public const int HCLITID_MS_SHEETLIST_ARRAY = 16388; // 0x4004
		public const int HCLITID_MS_IS_OTHER_BOOK = 16389; // 0x4005
		public const int HCLITID_MS_BOOKLIST_ARRAY = 16390; // 0x4006
		public const int HCLITID_MS_DOC_ID_ARRAY = 16391; // 0x4007

		/// <summary>
		/// A separate set from HCLSETID_FINDREPLACE (1309) with its own item numbering; MATCH_CASE
		/// is 0x4005 here, while HCLITID_FNR_MATCHCASE is 0x4004 there.
		/// </summary>
		public const int HCLSETID_FIND_REPLACE = 1060; // 0x424

		public const int HCLITID_FR_FIND_STRING = 16385; // 0x4001
		public const int HCLITID_FR_REPLACE_STRING = 16386; // 0x4002
		public const int HCLITID_FR_SEARCH_ORDER = 16387; // 0x4003
		public const int HCLITID_FR_SEARCH_TARGET = 16388; // 0x4004
		public const int HCLITID_FR_MATCH_CASE = 16389; // 0x4005
		public const int HCLITID_FR_MATCH_BYTES = 16390; // 0x4006
		public const int HCLITID_FR_ENTIRE_EQUALS_ONLY = 16391; // 0x4007

		/// <summary>
		/// HCLSETID_GOTO and HCLSETID_GOTO_OPTION (1070) both use the HCLITID_GOTO_ prefix, and
		/// HCLITID_GOTO_REF and HCLITID_GOTO_OPTION_TYPE are both 16385.
		/// </summary>
		public const int HCLSETID_GOTO = 1061; // 0x425

		public const int HCLITID_GOTO_REF = 16385; // 0x4001
		public const int HCLITID_GOTO_HISTORY = 16386; // 0x4002
		public const int HCLITID_GOTO_IGNORE_HISTORY = 16387; // 0x4003
		public const int HCLITID_GOTO_TESTONLY = 16388; // 0x4004
		public const int HCLITID_GOTO_ENABLE_SPECIAL = 16389; // 0x4005

		public const int HCLSETID_CONVERT_CASE = 1062; // 0x426

		public const int HCLITID_CONVERT_CASETYPE = 16385; // 0x4001

		/// <summary>
		/// Items in this set start at 0x4002; no key in the set uses 0x4001.
		/// HCLSETID_CONVERT_FULLHALF below has the same start.
		/// </summary>
		public const int HCLSETID_CONVERT_TOHANGUL = 1063; // 0x427

		public const int HCLITID_CONVERT_TH_HANJA = 16386; // 0x4002
		public const int HCLITID_CONVERT_TH_HIRA = 16387; // 0x4003
		public const int HCLITID_CONVERT_TH_GATA = 16388; // 0x4004
		public const int HCLITID_CONVERT_TH_GU = 16389; // 0x4005

		/// <summary>
		/// No item constants follow this set or HCLSETID_CONVERT_JIANFAN.
		/// </summary>
		public const int HCLSETID_CONVERT_HIRATOGATA = 1064; // 0x428

		public const int HCLSETID_CONVERT_FULLHALF = 1065; // 0x429

		public const int HCLITID_CONVERT_FH_NUMBER = 16386; // 0x4002
		public const int HCLITID_CONVERT_FH_ALPHA = 16387; // 0x4003
		public const int HCLITID_CONVERT_FH_SYMBOL = 16388; // 0x4004
		public const int HCLITID_CONVERT_FH_GATA = 16389; // 0x4005
		public const int HCLITID_CONVERT_FH_HGJAMO = 16390; // 0x4006

		public const int HCLSETID_CONVERT_JIANFAN = 1066; // 0x42A

		public const int HCLSETID_FILL_SHEET_GROUP = 1067; // 0x42B

		public const int HCLITID_FSG_FILL_KIND = 16385; // 0x4001

		public const int HCLSETID_SUPBOOK_LINKS = 1068; // 0x42C

		public const int HCLITID_SBL_EDITABLE = 16385; // 0x4001
		public const int HCLITID_SBL_SUPBOOKS = 16386; // 0x4002
		public const int HCLITID_SBL_SELECTED_SUPBOOK = 16387; // 0x4003
		public const int HCLITID_SBL_SELECTED_SUPBOOK_INDEXES = 16388; // 0x4004
		public const int HCLITID_SBL_SELECTED_SUPBOOK_STATE = 16389; // 0x4005

		public const int HCLSETID_SUPBOOK_SHEET = 1069; // 0x42D

		public const int HCLITID_SBS_BOOK_NAME = 16385; // 0x4001
		public const int HCLITID_SBS_SHEET_NAME = 16386; // 0x4002
		public const int HCLITID_SBS_SHEETS = 16387; // 0x4003

		public const int HCLSETID_GOTO_OPTION = 1070; // 0x42E

		public const int HCLITID_GOTO_OPTION_TYPE = 16385; // 0x4001
		public const int HCLITID_GOTO_VALUE_NUMBER = 16386; // 0x4002
		public const int HCLITID_GOTO_VALUE_TEXT = 16387; // 0x4003
		public const int HCLITID_GOTO_VALUE_LOGIC = 16388; // 0x4004
		public const int HCLITID_GOTO_VALUE_ERROR = 16389; // 0x4005
		public const int HCLITID_GOTO_DEPENDENT_TYPE = 16390; // 0x4006
		public const int HCLITID_GOTO_CFDV_TYPE = 16391; // 0x4007

		/// <summary>
		/// 0x430 follows 0x42E (1070); 0x42F (1071) is not assigned to any set in this class.
		/// </summary>
		public const int HCLSETID_NAME_INFO = 1072; // 0x430

		public const int HCLITID_NI_NAME = 16385; // 0x4001
		public const int HCLITID_NI_SHEET_INDEX = 16386; // 0x4002
		public const int HCLITID_NI_IS_TABLE = 16387; // 0x4003
		public const int HCLITID_NI_IS_SHOWDLG = 16388; // 0x4004
		public const int HCLITID_NI_IS_HIDDEN = 16389; // 0x4005
		public const int HCLITID_NI_IS_FORMULA = 16390; // 0x4006
		public const int HCLITID_NI_FORMULA = 16391; // 0x4007
		public const int HCLITID_NI_DESCRIPTION = 16392; // 0x4008
		public const int HCLITID_NI_BE_REFERENCED = 16393; // 0x4009

		public const int HCLSETID_COPY_PICTURE = 1073; // 0x431

		/// <summary>
		/// Three CP_ names hold 16385 in three sets: HCLITID_CP_TYPE here, HCLITID_CP_PASSWORD
		/// under the confirm-password set and HCLITID_CP_TEXT under HCLSETID_CONTROL_PROPERTY.
		/// </summary>
		public const int HCLITID_CP_TYPE = 16385; // 0x4001
		public const int HCLITID_CP_FORMAT = 16386; // 0x4002

		public const int HCLSETID_AI_CHATBOT = 1074; // 0x432

		public const int HCLITID_AI_SMARTSEARCHPENMODE = 16385; // 0x4001
		public const int HCLITID_AI_SSP_CONTEXTMENUITEM = 16386; // 0x4002
		public const int HCLSETID_VIEW_PICTURE = 1080; // 0x438

		public const int HCLITID_VIEW_PICTURE_PATH = 16385; // 0x4001

		/// <summary>
		/// These zoom keys are distinct from the HCLITID_VP_ZOOM_ keys of HCLSETID_VIEW_PROPERTIES;
		/// ZOOM_RATIO is 0x4001 here and VP_ZOOM_RATIO is 0x4002 there.
		/// </summary>
		public const int HCLSETID_ZOOM = 1081; // 0x439

		public const int HCLITID_ZOOM_RATIO = 16385; // 0x4001
		public const int HCLITID_ZOOM_USER_DEF = 16386; // 0x4002
		public const int HCLITID_ZOOM_RESULT = 16387; // 0x4003
		public const int HCLITID_ZOOM_TYPE = 16388; // 0x4004
		public const int HCLITID_ZOOM_CUSTOMDLG = 16389; // 0x4005

		public const int HCLSETID_INSERT = 1088; // 0x440

		public const int HCLITID_INSERT_SELECT = 16385; // 0x4001

		public const int HCLSETID_PASTE_INSERT = 1089; // 0x441

		public const int HCLITID_PI_INSERT_DIRECTION = 16385; // 0x4001

		/// <summary>
		/// Twenty-eight items, contiguous in hex from 0x4001 to 0x401C and in decimal from 16385 to
		/// 16412, so an index i from 0 to 27 maps to 16385 + i.
		/// </summary>
		public const int HCLSETID_FUNCTION_WIZARD = 1090; // 0x442

		public const int HCLITID_FW_FUNC_ID = 16385; // 0x4001
		public const int HCLITID_FW_FUNC_NAME = 16386; // 0x4002
		public const int HCLITID_FW_FUNC_PARAM = 16387; // 0x4003
		public const int HCLITID_FW_FUNC_PARAMS = 16388; // 0x4004
		public const int HCLITID_FW_SELSTR = 16389; // 0x4005
		public const int HCLITID_FW_PRE_SELSTR = 16390; // 0x4006
		public const int HCLITID_FW_POST_SELSTR = 16391; // 0x4007
		public const int HCLITID_FW_CELL_POS_X = 16392; // 0x4008
		public const int HCLITID_FW_CELL_POS_Y = 16393; // 0x4009
		public const int HCLITID_FW_DLG_POS_X = 16394; // 0x400A
		public const int HCLITID_FW_DLG_POS_Y = 16395; // 0x400B
		public const int HCLITID_FW_RECENT_FUNC_LIST = 16396; // 0x400C
		public const int HCLITID_FW_FUNC_SINFO = 16397; // 0x400D
		public const int HCLITID_FW_FUNC_DESC = 16398; // 0x400E
		public const int HCLITID_FW_FUNC_PARAMS_INFO = 16399; // 0x400F
		public const int HCLITID_FW_FUNC_GET_PARAMS_STRING = 16400; // 0x4010
		public const int HCLITID_FW_FUNC_PARAMS_STRING = 16401; // 0x4011
		public const int HCLITID_FW_FUNC_FIND_NAME = 16402; // 0x4012
		public const int HCLITID_FW_FUNC_FIND_GROUP = 16403; // 0x4013
		public const int HCLITID_FW_FUNC_INFO_USE_PARAMDLG = 16404; // 0x4014
		public const int HCLITID_FW_FUNC_PARAM_TYPES = 16405; // 0x4015
		public const int HCLITID_FW_FUNC_PARAM_HEADERS = 16406; // 0x4016
		public const int HCLITID_FW_FUNC_TOTAL_PARAMS = 16407; // 0x4017
		public const int HCLITID_FW_FUNC_OPTION_PARAMS = 16408; // 0x4018
		public const int HCLITID_FW_FUNC_REPEAT_PARAMS = 16409; // 0x4019
		public const int HCLITID_FW_FUNC_HELP_STRING = 16410; // 0x401A
		public const int HCLITID_FW_FUNC_PREVIEW = 16411; // 0x401B
		public const int HCLITID_FW_FUNC_PARAM_COMMA = 16412; // 0x401C

		/// <summary>
		/// Eight items, 0x4001–0x4008.
		/// </summary>
		public const int HCLSETID_CONVERT_DIMENSION = 1091; // 0x443

		public const int HCLITID_CD_UNIT_GROUP_FACTOR = 16385; // 0x4001
		public const int HCLITID_CD_VALUE_FACTOR = 16386; // 0x4002
		public const int HCLITID_CD_FROM_UNIT = 16387; // 0x4003
		public const int HCLITID_CD_TO_UNIT = 16388; // 0x4004
		public const int HCLITID_CD_BY_INPUT = 16389; // 0x4005
		public const int HCLITID_CD_FORMULA = 16390; // 0x4006
		public const int HCLITID_CD_VALUE_TARGET = 16391; // 0x4007
		public const int HCLITID_CD_REFSTRING = 16392; // 0x4008

		/// <summary>
		/// Fifteen items, 0x4001–0x400F, with four selection-label keys T, B, L and R at
		/// 0x4008–0x400B.
		/// </summary>
		public const int HCLSETID_USER_NAME = 1092; // 0x444

		public const int HCLITID_UN_DEFINE_NAME_LIST = 16385; // 0x4001
		public const int HCLITID_UN_REF_RANGE = 16386; // 0x4002
		public const int HCLITID_UN_NEW_NAME = 16387; // 0x4003
		public const int HCLITID_UN_NAME = 16388; // 0x4004
		public const int HCLITID_UN_SHEET = 16389; // 0x4005
		public const int HCLITID_UN_DESCRIPTION = 16390; // 0x4006
		public const int HCLITID_UN_NEW_BY_SELECTION = 16391; // 0x4007
		public const int HCLITID_UN_SELECTION_LABEL_T = 16392; // 0x4008
		public const int HCLITID_UN_SELECTION_LABEL_B = 16393; // 0x4009
		public const int HCLITID_UN_SELECTION_LABEL_L = 16394; // 0x400A
		public const int HCLITID_UN_SELECTION_LABEL_R = 16395; // 0x400B
		public const int HCLITID_UN_MODEADD = 16396; // 0x400C
		public const int HCLITID_UN_CALLBYMANAGE = 16397; // 0x400D
		public const int HCLITID_UN_NAME_INDEX = 16398; // 0x400E
		public const int HCLITID_UN_NAME_ISTABLE = 16399; // 0x400F

		/// <summary>
		/// The hex values skip 0x400A–0x400F: RECENT_FILE_LIST is 0x4009 (16393) and URL_LIST is
		/// 0x4010 (16400). Read as decimal, the low two hex digits count 1 to 13 without a gap.
		/// </summary>
		public const int HCLSETID_HYPERLINK = 1093; // 0x445

		public const int HCLITID_HYPERLINK_TYPE = 16385; // 0x4001
		public const int HCLITID_HYPERLINK_URL_STRING = 16386; // 0x4002
		public const int HCLITID_HYPERLINK_TOOLTIP_STRING = 16387; // 0x4003
		public const int HCLITID_HYPERLINK_DISPLAY_STRING = 16388; // 0x4004
		public const int HCLITID_HYPERLINK_DISPLAY_STRING_FIXED = 16389; // 0x4005
		public const int HCLITID_HYPERLINK_CURRENT_SHEET_NAME = 16390; // 0x4006
		public const int HCLITID_HYPERLINK_SHEET_NAME_LIST = 16391; // 0x4007
		public const int HCLITID_HYPERLINK_DEFINED_NAME_LIST = 16392; // 0x4008
		public const int HCLITID_HYPERLINK_RECENT_FILE_LIST = 16393; // 0x4009
		public const int HCLITID_HYPERLINK_URL_LIST = 16400; // 0x4010
		public const int HCLITID_HYPERLINK_RECENT_EMAIL_LIST = 16401; // 0x4011
		public const int HCLITID_HYPERLINK_NEW_DOCUMENT_PATH = 16402; // 0x4012
		public const int HCLITID_HYPERLINK_EDIT_NEW_DOCUMENT_NOW = 16403; // 0x4013

		/// <summary>
		/// These OLE keys sit at 0x4001–0x4008; the similar HNCITID_INSERTOLE_ keys under
		/// HCLSETID_OBJECT_FORMAT use the 0x7001–0x700A action item range instead.
		/// </summary>
		public const int HCLSETID_OLE_CREATION = 1094; // 0x446

		public const int HCLITID_OLECR_TYPE = 16385; // 0x4001
		public const int HCLITID_OLECR_CLSID = 16386; // 0x4002
		public const int HCLITID_OLECR_PATHVALUE_TYPE_PATH = 16387; // 0x4003
		public const int HCLITID_OLECR_ASPECT = 16388; // 0x4004
		public const int HCLITID_OLECR_ICON_METAFILE = 16389; // 0x4005
		public const int HCLITID_OLECR_ICON_MM = 16390; // 0x4006
		public const int HCLITID_OLECR_ICON_XEXT = 16391; // 0x4007
		public const int HCLITID_OLECR_ICON_YEXT = 16392; // 0x4008

		public const int HCLSETID_INSERT_CLIPART = 1095; // 0x447

		public const int HCLITID_ICA_FILE_PATH = 16385; // 0x4001

		public const int HCLSETID_SPECIAL_CHAR = 1096; // 0x448

		public const int HCLITID_SC_CHAR = 16385; // 0x4001

		public const int HCLSETID_SPARKLINE_DATA = 1097; // 0x449

		public const int HCLITID_SPARKLINE_DATA_NEW = 16385; // 0x4001
		public const int HCLITID_SPARKLINE_DATA_TYPE = 16386; // 0x4002
		public const int HCLITID_SPARKLINE_DATA_DATARANGE = 16387; // 0x4003
		public const int HCLITID_SPARKLINE_DATA_POSITION = 16388; // 0x4004

		/// <summary>
		/// The sparkline option sets 1116–1119 are 0x45C–0x45F, directly after HCLSETID_CF_EDIT
		/// (0x45B), and HCLSETID_SPARKLINE_STYLE (1152) is 0x480, one below HCLSETID_MACRO_RECORD.
		/// </summary>
		public const int HCLSETID_SPARKLINE_HIDEEMPTY = 1116; 

		public const int HCLITID_SPARKLINE_HIDEEMPTY_EMPTY = 16385;
		public const int HCLITID_SPARKLINE_HIDEEMPTY_TYPE = 16386;
		public const int HCLITID_SPARKLINE_HIDEEMPTY_HIDE = 16387;

		public const int HCLSETID_SPARKLINE_STYLE = 1152;

		/// <summary>
		/// Despite the HCLSETID_ prefix, this value and the similar ones below, 16385 and 16386,
		/// lie in the item range 0x4000–0x6FFF marked by HCLITID_COEGN_BEGIN and END, not in either
		/// set range.
		/// </summary>
		public const int HCLSETID_SPARKLINE_STYLEID = 16385;

		public const int HCLSETID_SPARKLINE_WEIGHT = 1117;

		public const int HCLSETID_SPARKLINE_WEIGHT_VALUE = 16385;

		public const int HCLSETID_SPARKLINE_VMANUALAXIS = 1118;

		public const int HCLSETID_SPARKLINE_VMANUALAXIS_MINMAX = 16385;
		public const int HCLSETID_SPARKLINE_VMANUALAXIS_DVALUE = 16386;

		public const int HCLSETID_SPARKLINE_DATEAXIS = 1119;

		public const int HCLSETID_SPARKLINE_DATEAXIS_RANGE = 16385;

		/// <summary>
		/// Its items use a private base, 0x5A00, instead of 0x4000, which keeps them apart from the
		/// 0x40xx keys of every other set in this class.
		/// </summary>
		public const int HCLSETID_CELLFORMAT_DLG = 1098; // 0x44A
		public const int HCLITID_CF_ITEMID_BEGIN = 23040; // 0x5A00
		/// <summary>
		/// Seven single-bit page flags, 1 to 64. VALUE_TYPE | FONT_BASIC | FONT_EXTEND = 1 + 4 + 8
		/// = 13, all seven give 127, and a page is tested with (mask &amp; CELLFMT_PAGE_BORDER) !=
		/// 0.
		/// </summary>
		public const int CELLFMT_PAGE_VALUE_TYPE = 1;
		public const int CELLFMT_PAGE_ALIGN = 2;
		public const int CELLFMT_PAGE_FONT_BASIC = 4;
		public const int CELLFMT_PAGE_FONT_EXTEND = 8;
		public const int CELLFMT_PAGE_BORDER = 16;
		public const int CELLFMT_PAGE_PATTERN = 32;
		public const int CELLFMT_PAGE_PROTECT = 64;
		/// <summary>
		/// Keys are grouped by the second-lowest hex digit above 0x5A00: 0x5A0x for the shape
		/// structures, 0x5A1x for context flags, 0x5A2x for per-page modified flags and 0x5A3x for
		/// parser and preset keys.
		/// </summary>
		public const int HCLITID_FORMAT_INFO = 23041; // 0x5A01
		public const int HCLITID_CHAR_SHAPE = 23042; // 0x5A02
		public const int HCLITID_PARA_SHAPE = 23043; // 0x5A03
		public const int HCLITID_CF_IN_CONDITIONAL = 23057; // 0x5A11
		public const int HCLITID_CF_IN_STYLE = 23058; // 0x5A12
		public const int HCLITID_CF_IS_EDITING_MODE = 23059; // 0x5A13
		public const int HCLITID_CF_IS_OBJECT_FORMAT = 23060; // 0x5A14
		public const int HCLITID_CF_SELECT_MULTIROWS = 23061; // 0x5A15
		public const int HCLITID_CF_SELECT_MULTICOLS = 23062; // 0x5A16
		public const int HCLITID_CF_SELECT_WHOLESHEET = 23063; // 0x5A17
		public const int HCLITID_CF_SELECT_IN_TABLE = 23064; // 0x5A18
		/// <summary>
		/// Six modified keys against seven page flags, because the font has one modified key but
		/// two page flags (FONT_BASIC, FONT_EXTEND); a flag's bit index therefore cannot be used as
		/// an offset from 0x5A21.
		/// </summary>
		public const int HCLITID_CF_VALUEFORMAT_MODIFIED = 23073; // 0x5A21
		public const int HCLITID_CF_ALIGN_MODIFIED = 23074; // 0x5A22
		public const int HCLITID_CF_FONT_MODIFIED = 23075; // 0x5A23
		public const int HCLITID_CF_BORDER_MODIFIED = 23076; // 0x5A24
		public const int HCLITID_CF_PATTERN_MODIFIED = 23077; // 0x5A25
		public const int HCLITID_CF_PROTECTION_MODIFIED = 23078; // 0x5A26
		public const int HCLITID_CF_USE_USA_PARSER = 23089; // 0x5A31
		public const int HCLITID_CF_PRESET_FORMAT = 23092; // 0x5A34

		/// <summary>
		/// HCLITID_ROW_HEIGHT is 16385 while HCLSETID_ROW_HEIGHT is 1105; the shared name suffix
		/// does not mean a shared value. The column set puts its width at 0x4002, after an
		/// IS_DEFAULT flag at 0x4001.
		/// </summary>
		public const int HCLSETID_ROW_HEIGHT = 1105; // 0x451

		public const int HCLITID_ROW_HEIGHT = 16385; // 0x4001

		public const int HCLSETID_COL_WIDTH = 1106; // 0x452

		public const int HCLITID_COL_WIDTH_IS_DEFAULT = 16385; // 0x4001
		public const int HCLITID_COL_WIDTH = 16386; // 0x4002

		public const int HCLSETID_ROWCOL_WIDTH_INCDEC = 1107; // 0x453

		public const int HCLITID_RWI_MAX_WIDTH = 16385; // 0x4001
		public const int HCLITID_RWI_MIN_WIDTH = 16386; // 0x4002
		public const int HCLITID_RWI_INCDEC_FLAG = 16387; // 0x4003
		public const int HCLITID_RWI_INCDEC_WIDTH = 16388; // 0x4004

		public const int HCLSETID_SHEET_NAME = 1108; // 0x454

		public const int HCLITID_SHEET_NAME = 16385; // 0x4001

		/// <summary>
		/// Values skip from 0x4002 to 0x4011; the ten format parts occupy 0x4011–0x401A.
		/// </summary>
		public const int HCLSETID_AUTO_FORMAT = 1109; // 0x455

		public const int HCLITID_AUTO_FORMAT_SELECTED = 16385; // 0x4001
		public const int HCLITID_AUTO_FORMAT_LIST = 16386; // 0x4002
		public const int HCLITID_AUTO_FORMAT_ROW1 = 16401; // 0x4011
		public const int HCLITID_AUTO_FORMAT_ROW2 = 16402; // 0x4012
		public const int HCLITID_AUTO_FORMAT_COL1 = 16403; // 0x4013
		public const int HCLITID_AUTO_FORMAT_COL2 = 16404; // 0x4014
		public const int HCLITID_AUTO_FORMAT_NUMBER = 16405; // 0x4015
		public const int HCLITID_AUTO_FORMAT_PATTERN = 16406; // 0x4016
		public const int HCLITID_AUTO_FORMAT_WIDTH = 16407; // 0x4017
		public const int HCLITID_AUTO_FORMAT_FONT = 16408; // 0x4018
		public const int HCLITID_AUTO_FORMAT_BORDER = 16409; // 0x4019
		public const int HCLITID_AUTO_FORMAT_ALIGN = 16410; // 0x401A

		public const int HCLSETID_CONDITIONAL_FORMAT = 1110; // 0x456

		public const int HCLITID_CF_CONDITION_VALID = 16385; // 0x4001
		/// <summary>
		/// Condition k, for k from 1 to 3, is 0x4001 + k: CONDITION2 is 0x4003 (16387).
		/// </summary>
		public const int HCLITID_CF_CONDITION1 = 16386; // 0x4002
		public const int HCLITID_CF_CONDITION2 = 16387; // 0x4003
		public const int HCLITID_CF_CONDITION3 = 16388; // 0x4004
		public const int HCLITID_CF_RANGE_KIND = 16401; // 0x4011
		public const int HCLITID_CF_POS_ARRAY = 16402; // 0x4012
		public const int HCLITID_CF_RI_RANGES = 16403; // 0x4013

		/// <summary>
		/// The three item values 1100–1102 (0x44C–0x44E) lie below 0x4000, in the set-number range,
		/// and no HCLSETID_ constant in this class holds any of them.
		/// </summary>
		public const int HCLSETID_FORMAT_CELL_LITE = 1111; // 0x457

		public const int HCLITID_CELLFORMAT_BORDER = 1100; // 0x44C
		public const int HCLITID_CELLFORMAT_FONT = 1101; // 0x44D
		public const int HCLITID_CELLFORMAT_PATTERN = 1102; // 0x44E

		public const int HCLSETID_CF_DELETE = 1112; // 0x458

		/// <summary>
		/// Delete key k is 0x4000 + k, one less than the matching condition key in
		/// HCLSETID_CONDITIONAL_FORMAT: for k = 2, DELETE_TWO is 0x4002 while CONDITION2 is 0x4003.
		/// </summary>
		public const int HCLITID_CF_DELETE_ONE = 16385; // 0x4001
		public const int HCLITID_CF_DELETE_TWO = 16386; // 0x4002
		public const int HCLITID_CF_DELETE_THREE = 16387; // 0x4003

		public const int HCLSETID_SELECT_CELL = 1113; // 0x459

		public const int HCLITID_SELECT_CELL = 16385; // 0x4001

		public const int HCLSETID_STYLE_DLG = 1114; // 0x45A

		public const int HCLITID_STYLE_SELECTED = 16385; // 0x4001
		public const int HCLITID_STYLE_NAMES = 16386; // 0x4002
		public const int HCLITID_STYLE_INDEXES = 16387; // 0x4003
		public const int HCLITID_STYLE_BUILTINS = 16388; // 0x4004

		public const int HCLSETID_CF_EDIT = 1115; // 0x45B

		/// <summary>
		/// All HCLITID_CF_ keys that start at 0x4001 share values across sets: CF_CONDITION_VALID,
		/// CF_EDIT_SHEETNO, CF_DELETE_ONE and CF_MENU_PRESETDLG_TYPE are each 16385.
		/// </summary>
		public const int HCLITID_CF_EDIT_SHEETNO = 16385; // 0x4001
		public const int HCLITID_CF_EDIT_NEWOREDIT = 16386; // 0x4002
		public const int HCLITID_CF_EDIT_CONDITIONALFORMAT_PRIORITYNO = 16387; // 0x4003
		public const int HCLITID_CF_EDIT_MINTYPE = 16387; // 0x4003
		/// <summary>
		/// The MIN, MID and MAX keys come in three blocks of three, TYPE from 0x4003, VALUE from
		/// 0x4006 and COLOR from 0x4009, so a key's VALUE is its TYPE + 3 and its COLOR is its TYPE
		/// + 6: MAXTYPE 0x4005 + 6 = 0x400B = MAXCOLOR.
		/// </summary>
		public const int HCLITID_CF_EDIT_MIDTYPE = 16388; // 0x4004
		public const int HCLITID_CF_EDIT_MAXTYPE = 16389; // 0x4005
		public const int HCLITID_CF_EDIT_MINVALUE = 16390; // 0x4006
		public const int HCLITID_CF_EDIT_MIDVALUE = 16391; // 0x4007
		public const int HCLITID_CF_EDIT_MAXVALUE = 16392; // 0x4008
		public const int HCLITID_CF_EDIT_MINCOLOR = 16393; // 0x4009
		public const int HCLITID_CF_EDIT_MIDCOLOR = 16394; // 0x400A
		public const int HCLITID_CF_EDIT_MAXCOLOR = 16395; // 0x400B
		public const int HCLITID_CF_EDIT_CHECKBARONLY = 16396; // 0x400C
		public const int HCLITID_CF_EDIT_FILLCOLOR = 16397; // 0x400D
		public const int HCLITID_CF_EDIT_OUTLINECOLOR = 16398; // 0x400E
		public const int HCLITID_CF_EDIT_NFILLCOLOR = 16399; // 0x400F
		public const int HCLITID_CF_EDIT_NBORDERCOLOR = 16400; // 0x4010
		public const int HCLITID_CF_EDIT_AXISCOLOR = 16401; // 0x4011
		public const int HCLITID_CF_EDIT_DIRECTION = 16402; // 0x4012
		public const int HCLITID_CF_EDIT_AXISPOSTYPE = 16403; // 0x4013
		public const int HCLITID_CF_EDIT_IS_GRADIENT = 16404; // 0x4014
		public const int HCLITID_CF_EDIT_IS_BORDER = 16405; // 0x4015
		public const int HCLITID_CF_EDIT_IS_CUSTOMNFILL = 16406; // 0x4016
		public const int HCLITID_CF_EDIT_IS_CUSTOMNBORDER = 16407; // 0x4017
		public const int HCLITID_CF_EDIT_LASTICONSTYLE = 16408; // 0x4018
		public const int HCLITID_CF_EDIT_CUSTOM = 16409; // 0x4019
		public const int HCLITID_CF_EDIT_CHECKICONONLY = 16410; // 0x401A
		/// <summary>
		/// ICONn is 0x401A + n for n from 1 to 4; for the same n, RANGEn is 0x401F + n, RANGEnVALUE
		/// is RANGEn + 4 and KINDn is RANGEn + 8. For n = 3: RANGE3 0x4022, RANGE3VALUE 0x4026,
		/// KIND3 0x402A.
		/// </summary>
		public const int HCLITID_CF_EDIT_ICON1 = 16411; // 0x401B
		public const int HCLITID_CF_EDIT_ICON2 = 16412; // 0x401C
		public const int HCLITID_CF_EDIT_ICON3 = 16413; // 0x401D
		public const int HCLITID_CF_EDIT_ICON4 = 16414; // 0x401E
		public const int HCLITID_CF_EDIT_ICONLAST = 16415; // 0x401F
		public const int HCLITID_CF_EDIT_RANGE1 = 16416; // 0x4020
		public const int HCLITID_CF_EDIT_RANGE2 = 16417; // 0x4021
		public const int HCLITID_CF_EDIT_RANGE3 = 16418; // 0x4022
		public const int HCLITID_CF_EDIT_RANGE4 = 16419; // 0x4023
		public const int HCLITID_CF_EDIT_RANGE1VALUE = 16420; // 0x4024
		public const int HCLITID_CF_EDIT_RANGE2VALUE = 16421; // 0x4025
		public const int HCLITID_CF_EDIT_RANGE3VALUE = 16422; // 0x4026
		public const int HCLITID_CF_EDIT_RANGE4VALUE = 16423; // 0x4027
		public const int HCLITID_CF_EDIT_KIND1 = 16424; // 0x4028
		public const int HCLITID_CF_EDIT_KIND2 = 16425; // 0x4029
		public const int HCLITID_CF_EDIT_KIND3 = 16426; // 0x402A
		public const int HCLITID_CF_EDIT_KIND4 = 16427; // 0x402B
		public const int HCLITID_CF_EDIT_ORDERFLIP = 16428; // 0x402C
		public const int HCLITID_CF_EDIT_WHAT = 16429; // 0x402D
		public const int HCLITID_CF_EDIT_CELLVALUERANGE = 16430; // 0x402E
		public const int HCLITID_CF_EDIT_RANGEA = 16431; // 0x402F
		public const int HCLITID_CF_EDIT_RANGEB = 16432; // 0x4030
		public const int HCLITID_CF_EDIT_RANGEALONE = 16433; // 0x4031
		public const int HCLITID_CF_EDIT_TEXTRANGE = 16434; // 0x4032
		public const int HCLITID_CF_EDIT_RANGETEXTRANGE = 16435; // 0x4033
		public const int HCLITID_CF_EDIT_WHENRANGE = 16436; // 0x4034
		public const int HCLITID_CF_EDIT_RANGE = 16437; // 0x4035
		public const int HCLITID_CF_EDIT_RANGEVALUE = 16438; // 0x4036
		public const int HCLITID_CF_EDIT_IS_PERCENT = 16439; // 0x4037
		public const int HCLITID_CF_EDIT_FORMULA = 16440; // 0x4038

		/// <summary>
		/// Nine items, 0x4001–0x4009, in a set at 0x46F; HCLSETID_CONDITIONAL_FORMAT_CFAPFIX at
		/// 0x470 follows with no item keys of its own.
		/// </summary>
		public const int HCLSETID_CF_MENU_PRESETDLG = 1135; // 0x46F

		public const int HCLITID_CF_MENU_PRESETDLG_TYPE = 16385; // 0x4001
		public const int HCLITID_CF_MENU_PRESETDLG_VALUEA = 16386; // 0x4002
		public const int HCLITID_CF_MENU_PRESETDLG_VALUEB = 16387; // 0x4003
		public const int HCLITID_CF_MENU_PRESETDLG_CONDITION = 16388; // 0x4004
		public const int HCLITID_CF_MENU_PRESETDLG_RANGE = 16389; // 0x4005
		public const int HCLITID_CF_MENU_PRESETDLG_VALUEA_STR = 16390; // 0x4006
		public const int HCLITID_CF_MENU_PRESETDLG_VALUEB_STR = 16391; // 0x4007
		public const int HCLITID_CF_MENU_PRESETDLG_DXF_INDEX = 16392; // 0x4008
		public const int HCLITID_CF_MENU_PRESETDLG_SHEET_INDEX = 16393; // 0x4009

		public const int HCLSETID_CONDITIONAL_FORMAT_CFAPFIX = 1136; // 0x470

		/// <summary>
		/// The spelling and dictionary sets take 0x460 through 0x468 in a row, and each restarts
		/// its items at 0x4001; HCLSETID_SPELL_LITE has no item keys.
		/// </summary>
		public const int HCLSETID_SPELL = 1120; // 0x460

		public const int HCLITID_SPELL_SENTENCE = 16385; // 0x4001
		public const int HCLITID_SPELL_ERROR_MSG = 16386; // 0x4002
		public const int HCLITID_SPELL_CORRECT_WORD = 16387; // 0x4003
		public const int HCLITID_SPELL_ALTERNATE_WORD = 16388; // 0x4004

		public const int HCLSETID_SPELL_LITE = 1121; // 0x461

		public const int HCLSETID_SPC_OPT = 1122; // 0x462

		/// <summary>
		/// Sixteen items, contiguous from 0x4001 to 0x4010 (16385 to 16400), so position i from 0
		/// to 15 maps to 16385 + i.
		/// </summary>
		public const int HCLITID_SO_EXAMINE_OPTION = 16385; // 0x4001
		public const int HCLITID_SO_IS_ENG = 16386; // 0x4002
		public const int HCLITID_SO_IS_SPACE = 16387; // 0x4003
		public const int HCLITID_SO_IS_REPEAT = 16388; // 0x4004
		public const int HCLITID_SO_IS_COMPOSITE_NOUN = 16389; // 0x4005
		public const int HCLITID_SO_IS_ASSIST = 16390; // 0x4006
		public const int HCLITID_SO_IS_USERDIC_EXCEPT = 16391; // 0x4007
		public const int HCLITID_SO_IS_ADMIN = 16392; // 0x4008
		public const int HCLITID_SO_IS_FOREIGN_LANG = 16393; // 0x4009
		public const int HCLITID_SO_IS_JAPAN_LANG = 16394; // 0x400A
		public const int HCLITID_SO_IS_SPACE_REPLACE = 16395; // 0x400B
		public const int HCLITID_SO_IS_WORD_REPLACE = 16396; // 0x400C
		public const int HCLITID_SO_IS_LOW_LEVEL = 16397; // 0x400D
		public const int HCLITID_SO_IS_RESPECT_RULE = 16398; // 0x400E
		public const int HCLITID_SO_IS_CONFUSE_EXPRESSION = 16399; // 0x400F
		public const int HCLITID_SO_IS_SENTENCE_MARK = 16400; // 0x4010

		public const int HCLSETID_USER_DICT_MANAGER_BOX = 1123; // 0x463

		public const int HCLITID_UDMB_WORD = 16385; // 0x4001
		public const int HCLITID_UDMB_DICT_LIST = 16386; // 0x4002

		public const int HCLSETID_USER_DICT_WORD_BOX = 1124; // 0x464

		public const int HCLITID_UDWB_REGIST_WORD = 16385; // 0x4001
		public const int HCLITID_UDWB_RECOMMEND_WORD_LIST = 16386; // 0x4002

		public const int HCLSETID_END_OPT_PPAGE = 1125; // 0x465

		public const int HCLITID_EOP_IS_WORD = 16385; // 0x4001
		public const int HCLITID_EOP_IS_ALL_CAPS = 16386; // 0x4002
		public const int HCLITID_EOP_IS_MIXED_CASE = 16387; // 0x4003
		public const int HCLITID_EOP_IS_MIXED_DIGIT = 16388; // 0x4004
		public const int HCLITID_EOP_STR_SQL = 16389; // 0x4005

		public const int HCLSETID_ENG_USER_MANAGER = 1126; // 0x466

		public const int HCLITID_EUM_DIC_EDIT = 16385; // 0x4001
		public const int HCLITID_EUM_DIC_LIST = 16386; // 0x4002

		public const int HCLSETID_EXAM_WORDSTATE = 1127; // 0x467

		public const int HCLITID_EW_PROTO_EDIT = 16385; // 0x4001
		public const int HCLITID_EW_PROTO_LIST = 16386; // 0x4002

		public const int HCLSETID_HAN_OPT_PPAGE = 1128; // 0x468

		public const int HCLITID_HOP_EXPLAIN_EDIT = 16385; // 0x4001
		public const int HCLITID_HOP_OPTION_RADIO = 16386; // 0x4002

		public const int HCLSETID_HANJA_WORD = 1129; // 0x469

		/// <summary>
		/// Three items, 0x4001–0x4003.
		/// </summary>
		public const int HCLITID_ADD_HANJA_WORD_HANGUL = 16385; // 0x4001
		public const int HCLITID_ADD_HANJA_WORD_HANJA = 16386; // 0x4002
		public const int HCLITID_ADD_HANJA_TEXT = 16387; // 0x4003

		public const int HCLSETID_SELECT_HANJA = 1130; // 0x46A

		public const int HCLITID_SH_HANJA_LIST = 16385; // 0x4001
		public const int HCLITID_SH_HANJA_MEAN = 16386; // 0x4002
		public const int HCLITID_SH_CONV_TYPE = 16387; // 0x4003

		/// <summary>
		/// HCLSETID_GOAL_SEEK through HCLSETID_COLLAPSED take 1131–1134 in a row;
		/// HCLSETID_CHANGE_CELL (1133) has no item keys.
		/// </summary>
		public const int HCLSETID_GOAL_SEEK = 1131; // 0x46B

		public const int HCLITID_GS_FORMULA = 16385; // 0x4001
		public const int HCLITID_GS_FIND_VALUE = 16386; // 0x4002
		public const int HCLITID_GS_CHANGE = 16387; // 0x4003
		public const int HCLITID_GS_SOURCE_VALUE = 16388; // 0x4004
		public const int HCLITID_GS_CURRENT_VALUE = 16389; // 0x4005
		public const int HCLITID_GS_ERROR = 16390; // 0x4006

		public const int HCLSETID_GOOD_RESULT = 1132; // 0x46C

		public const int HCLITID_GR_RESULT = 16385; // 0x4001
		public const int HCLITID_GR_TARGET_VALUE = 16386; // 0x4002
		public const int HCLITID_GR_CURRENT_VALUE = 16387; // 0x4003

		public const int HCLSETID_CHANGE_CELL = 1133; // 0x46D

		public const int HCLSETID_COLLAPSED = 1134; // 0x46E

		public const int HCLITID_COLLAPSED_RANGE = 16385; // 0x4001

		/// <summary>
		/// Five prefixes share one run of numbers here: SM_ and SA_ in 0x4001–0x400A, SS_ at
		/// 0x4015, SM_ and SV_ at 0x4020–0x4022, the SAVED_SCENARIO_ and DUMMY keys up to 0x4029,
		/// and the sheet-protection key at 0x4030. HCLITID_SS_CHANGE_CELL (0x4015) is unrelated to
		/// HCLITID_SS_SORT_3 (0x4001) under HCLSETID_SELECT_SORT.
		/// </summary>
		public const int HCLSETID_SCENARIO_MANAGE = 1139; // 0x473

		public const int HCLITID_SM_NAME = 16385; // 0x4001
		public const int HCLITID_SM_CHANGE_CELL = 16386; // 0x4002
		public const int HCLITID_SM_DESCRIPTION = 16387; // 0x4003
		public const int HCLITID_SA_NAME = 16388; // 0x4004
		public const int HCLITID_SA_CHANGE_CELL = 16389; // 0x4005
		public const int HCLITID_SA_USERNAME = 16390; // 0x4006
		public const int HCLITID_SA_DESCRIPTION = 16391; // 0x4007
		public const int HCLITID_SA_IS_PROTECT = 16392; // 0x4008
		public const int HCLITID_SA_IS_HIDE = 16393; // 0x4009
		public const int HCLITID_SA_MULTI_ROW_COL = 16394; // 0x400A
		public const int HCLITID_SS_CHANGE_CELL = 16405; // 0x4015
		public const int HCLITID_SM_LIST_INDEX = 16416; // 0x4020
		public const int HCLITID_SV_SELECTED_CELL_NAME = 16417; // 0x4021
		public const int HCLITID_SV_SELECTED_CELL_VALUE = 16418; // 0x4022
		public const int HCLITID_SAVED_SCENARIO_INFO_SET = 16419; // 0x4023
		public const int HCLITID_SAVED_SCENARIO_NAME_ARRAY = 16420; // 0x4024
		public const int HCLITID_SAVED_SCENARIO_DESCRIPTION_ARRAY = 16421; // 0x4025
		public const int HCLITID_SAVED_SCENARIO_CHANGE_CELL_ARRAY = 16422; // 0x4026
		public const int HCLITID_SAVED_SCENARIO_PROTECT_ARRAY = 16423; // 0x4027
		public const int HCLITID_SAVED_SCENARIO_HIDE_ARRAY = 16424; // 0x4028
		public const int HCLITID_DUMMY_LIST_INDEX_ARRAY = 16425; // 0x4029
		/// <summary>
		/// This item is 16432, while HCLSETID_SHEET_PROTECTION is 1159; the two names share a
		/// suffix, not a value.
		/// </summary>
		public const int HCLITID_SHEET_PROTECTION = 16432; // 0x4030

		public const int HCLSETID_ANALYZE_FORMULA = 1141; // 0x475

		/// <summary>
		/// HCLITID_AF_SHEET here and HCLITID_AF_RESULT under HCLSETID_ADVANCED_FILTER are both
		/// 16385, and AF_ROW and AF_COL likewise equal AF_INCLUDE and AF_UNIQUE.
		/// </summary>
		public const int HCLITID_AF_SHEET = 16385;
		public const int HCLITID_AF_ROW = 16386;
		public const int HCLITID_AF_COL = 16387;

		/// <summary>
		/// The macro sets take 1153–1158 (0x481–0x486) in a row.
		/// </summary>
		public const int HCLSETID_MACRO_RECORD = 1153; // 0x481

		public const int HCLITID_MR_MACRO_NAME = 16385; // 0x4001
		public const int HCLITID_MR_MACROPROC_NAME = 16386; // 0x4002
		public const int HCLITID_MR_SHORTCUT_KEY = 16387; // 0x4003
		public const int HCLITID_MR_SAVE_LOC = 16388; // 0x4004
		public const int HCLITID_MR_DESCRIPTION = 16389; // 0x4005
		public const int HCLITID_MR_FULLMACRO = 16390; // 0x4006

		public const int HCLSETID_MACRO_SECURITY = 1154; // 0x482

		public const int HCLITID_MS_SECURITY_LEVEL = 16385; // 0x4001

		public const int HCLSETID_MACRO = 1155; // 0x483

		public const int HCLITID_MACRO_NAME = 16385; // 0x4001
		public const int HCLITID_MACRO_LIST = 16386; // 0x4002

		/// <summary>
		/// HCLSETID_MACRO_NAME is the set 1156, while HCLITID_MACRO_NAME above is the item 16385
		/// under HCLSETID_MACRO. The only item listed after this set is BTN_FLAG at 0x4003.
		/// </summary>
		public const int HCLSETID_MACRO_NAME = 1156; // 0x484

		public const int HCLITID_MACRO_BTN_FLAG = 16387; // 0x4003

		public const int HCLSETID_MACRO_OPEN = 1157; // 0x485

		public const int HCLITID_MACRO_OPEN = 16385; // 0x4001

		public const int HCLSETID_MACRO_OPTION = 1158; // 0x486

		public const int HCLLITID_MACRO_OPTION = 16385; // 0x4001

		public const int HCLSETID_SHEET_PROTECTION = 1159; // 0x487

		/// <summary>
		/// Twenty-three items contiguous from 16385 to 16407 (0x4001–0x4017), so position i from 0
		/// to 22 is 16385 + i.
		/// </summary>
		public const int HCLITID_SP_LOCKED = 16385;
		public const int HCLITID_SP_PASSWORD = 16386;
		public const int HCLITID_SP_ALGORITHMNAME = 16387;
		public const int HCLITID_SP_SPINCOUNT = 16388;
		public const int HCLITID_SP_SALTVALUE = 16389;
		public const int HCLITID_SP_HASHVALUE = 16390;
		public const int HCLITID_SP_OBJECTS = 16391;
		public const int HCLITID_SP_SCENARIOS = 16392;
		public const int HCLITID_SP_FORMATCELLS = 16393;
		public const int HCLITID_SP_FORMATCOLUMNS = 16394;
		public const int HCLITID_SP_FORMATROWS = 16395;
		public const int HCLITID_SP_INSERTCOLUMNS = 16396;
		public const int HCLITID_SP_INSERTROWS = 16397;
		public const int HCLITID_SP_INSERTHYPERLINKS = 16398;
		public const int HCLITID_SP_DELETECOLUMNS = 16399;
		public const int HCLITID_SP_DELETEROWS = 16400;
		public const int HCLITID_SP_SELECTLOCKEDCELLS = 16401;
		public const int HCLITID_SP_SORT = 16402;
		public const int HCLITID_SP_AUTOFILTER = 16403;
		public const int HCLITID_SP_PIVOTTABLES = 16404;
		public const int HCLITID_SP_SELECTUNLOCKEDCELLS = 16405;
		public const int HCLITID_SP_ONLY_GETPASSWORD = 16406;
		public const int HCLITID_SP_PASSWORD_TEXT = 16407;

		public const int HCLSETID_ALLOW_EDIT_RANGES = 1159;

		public const int HCLITID_IS_CHANGED = 16385;
		public const int HCLITID_PR_ARRAY = 16386;
		public const int HCLITID_PR_NAME = 16387;
		public const int HCLITID_PR_RANGE = 16388;
		public const int HCLITID_PR_HASH_PASSWORD = 16389;
		public const int HCLITID_PR_STR_PASSWORD = 16390;

		/// <summary>
		/// Set 1171 is 0x493; the options dialog follows at 0x494.
		/// </summary>
		public const int HCLSETID_ADDON = 1171;

		public const int HCLITID_ADDON_LIST = 16385;
		public const int HCLITID_ADDON_LIST_USES = 16386;

		public const int HCLSETID_OPTIONS_DLG = 1172;
		/// <summary>
		/// The seven values 1173–1179 match HCLSETID_OPTIONS_CALC through HCLSETID_OPTIONS_FONT one
		/// for one; HCLSETID_OPTIONS_ETC (1180) has no matching HCLITID_OD_ value. These OD_ keys
		/// sit below 0x4000, unlike the HCLITID_OD_IS_ keys under the display set, which start at
		/// 16385.
		/// </summary>
		public const int HCLITID_OD_CALC = 1173;
		public const int HCLITID_OD_CUSTOM = 1174;
		public const int HCLITID_OD_DISPLAY = 1175;
		public const int HCLITID_OD_EDIT = 1176;
		public const int HCLITID_OD_FILE = 1177;
		public const int HCLITID_OD_GENERAL = 1178;
		public const int HCLITID_OD_SAVE = 1179;

		public const int HCLSETID_OPTIONS_CALC = 1173; // 0x495

		/// <summary>
		/// Thirteen items, contiguous from 0x4001 to 0x400D.
		/// </summary>
		public const int HCLITID_OC_AUTO_RECALC = 16385; // 0x4001
		public const int HCLITID_OC_IS_ITER_CALC = 16386; // 0x4002
		public const int HCLITID_OC_MAX_ITER_COUNT = 16387; // 0x4003
		public const int HCLITID_OC_MAX_CHANGE_VALUE = 16388; // 0x4004
		public const int HCLITID_OC_IS_RECALC_NOW = 16389; // 0x4005
		public const int HCLITID_OC_IS_RECALC_ALL = 16390; // 0x4006
		public const int HCLITID_OC_IS_USEDATE1904 = 16391; // 0x4007
		public const int HCLITID_OC_IS_USEAUTOFILL = 16392; // 0x4008
		public const int HCLITID_OC_IS_USEAUTOEXPANDFORMULA = 16393; // 0x4009
		public const int HCLITID_OC_IS_EXPANDFORMULA_TORIGHT = 16394; // 0x400A
		public const int HCLITID_OC_CHANGE_USEDATE1904 = 16395; // 0x400B
		public const int HCLITID_OC_CHANGE = 16396; // 0x400C
		public const int HCLITID_OC_CHK_AUTOUPDATE_EXTERN_REF = 16397; // 0x400D

		public const int HCLSETID_OPTIONS_CUSTOM = 1174; // 0x496

		public const int HCLITID_OC_CUSTOM_ITEMS = 16385; // 0x4001
		public const int HCLITID_OC_FIXED_ITEM_COUNT = 16386; // 0x4002
		public const int HCLITID_OC_IS_CHANGE = 16387; // 0x4003
		public const int HCLITID_OC_SORT_SELECT = 16388; // 0x4004
		public const int HCLITID_OC_REF_STRING = 16389; // 0x4005

		public const int HCLSETID_OPTIONS_DISPLAY = 1175; // 0x497

		/// <summary>
		/// The display set holds OG_ keys at 0x4015–0x4017 alongside OD_ keys, and it skips 0x4012
		/// (16402) between SHOW_CELL_COL and CIRCULAR_REF.
		/// </summary>
		public const int HCLITID_OD_IS_EDIT_BAR = 16385; // 0x4001
		public const int HCLITID_OD_IS_STATUS_BAR = 16386; // 0x4002
		public const int HCLITID_OD_IS_MEMO = 16387; // 0x4003
		public const int HCLITID_OD_IS_SHEET_TAB = 16388; // 0x4004
		public const int HCLITID_OD_IS_PAGE_BREAK = 16389; // 0x4005
		public const int HCLITID_OD_IS_HORZ_SCROLL = 16390; // 0x4006
		public const int HCLITID_OD_IS_VERT_SCROLL = 16391; // 0x4007
		public const int HCLITID_OD_IS_ZERO = 16392; // 0x4008
		public const int HCLITID_OD_IS_FORMULA = 16393; // 0x4009
		public const int HCLITID_OD_IS_GRID_LINE = 16394; // 0x400A
		public const int HCLITID_OD_IS_HEADING = 16395; // 0x400B
		public const int HCLITID_OD_IS_OBJECT = 16396; // 0x400C
		public const int HCLITID_OD_LINE_COLOR = 16397; // 0x400D
		public const int HCLITID_OD_IS_CHANGE = 16398; // 0x400E
		public const int HCLITID_OD_IS_SHOW_FUNCTION_TOOLTIP = 16399; // 0x400F
		public const int HCLITID_OD_IS_SHOW_CELL_ROW = 16400; // 0x4010
		public const int HCLITID_OD_IS_SHOW_CELL_COL = 16401; // 0x4011
		public const int HCLITID_OD_IS_CIRCULAR_REF = 16403; // 0x4013
		public const int HCLITID_OD_IS_SHEET_DIRECTION_RTOL = 16404; // 0x4014
		public const int HCLITID_OG_SHEET_COUNT = 16405; // 0x4015
		public const int HCLITID_OG_FONT_TYPE = 16406; // 0x4016
		public const int HCLITID_OG_FONT_SIZE = 16407; // 0x4017

		public const int HCLSETID_OPTIONS_EDIT = 1176; // 0x498

		/// <summary>
		/// The edit set carries OE_, OG_ and OF_ keys in one run and skips 0x400F, from
		/// RECENT_TEMP_FILES at 0x400E to FILE_OPEN_SAFE_MODE at 0x4010.
		/// </summary>
		public const int HCLITID_OE_IS_IN_CELL_EDITING = 16385; // 0x4001
		public const int HCLITID_OE_IS_MOVE_RANGE = 16386; // 0x4002
		public const int HCLITID_OE_IS_MOVE_RANGE_WARN = 16387; // 0x4003
		public const int HCLITID_OE_IS_ENTER_MOVES = 16388; // 0x4004
		public const int HCLITID_OE_IS_ENTER_MOVES_DIR = 16389; // 0x4005
		public const int HCLITID_OE_IS_AUTO_COMPLETE = 16390; // 0x4006
		public const int HCLITID_OE_IS_AUTO_PERCENT = 16391; // 0x4007
		public const int HCLITID_OE_IS_CHANGE = 16392; // 0x4008
		public const int HCLITID_OE_IS_EDIT_MERGECELL_ENTER = 16393; // 0x4009
		public const int HCLITID_OG_RECENT_FILE_LIST = 16394; // 0x400A
		public const int HCLITID_OG_RECENT_FONT_LIST = 16395; // 0x400B
		public const int HCLITID_OF_IS_DEFAULT_OPEN = 16396; // 0x400C
		public const int HCLITID_OG_IS_RECENT_FILES = 16397; // 0x400D
		public const int HCLITID_OG_IS_RECENT_TEMP_FILES = 16398; // 0x400E
		public const int HCLITID_OG_FILE_OPEN_SAFE_MODE = 16400; // 0x4010
		public const int HCLITID_OE_AUTO_HYPERLINK = 16401; // 0x4011

		public const int HCLSETID_OPTIONS_FILE = 1177; // 0x499

		/// <summary>
		/// Items in this set start at 0x4003; 0x4001, 0x4002 and 0x4005 are not used here.
		/// </summary>
		public const int HCLITID_OF_IS_DEFAULT_EXCEL_SAVE = 16387; // 0x4003
		public const int HCLITID_OF_DEFAULT_EXCEL_SAVE_TYPE = 16388; // 0x4004
		public const int HCLITID_OF_IS_CHANGE = 16390; // 0x4006
		public const int HCLITID_OF_AUTO_SAVE_INTERVAL = 16391; // 0x4007
		public const int HCLITID_OF_AUTO_SAVE = 16392; // 0x4008
		public const int HCLITID_OF_AUTO_SAVE_MAKE_BACKUP_FILE = 16393; // 0x4009
		public const int HCLITID_OF_RECENT_DIR = 16394; // 0x400A
		public const int HCLITID_OG_IS_TEMP_FILES_MSG = 16395; // 0x400B

		public const int HCLSETID_OPTIONS_GENERAL = 1178; // 0x49A

		/// <summary>
		/// 16395 belongs to three OG_ names in three sets: HCLITID_OG_RECENT_FONT_LIST under the
		/// edit set, HCLITID_OG_IS_TEMP_FILES_MSG under the file set and HCLITID_OG_CHANGE here.
		/// </summary>
		public const int HCLITID_OG_RECENT_FONT_LIST_VIEW = 16387; // 0x4003
		public const int HCLITID_OG_FONT_PREVIEW = 16392; // 0x4008
		public const int HCLITID_OG_CHANGE = 16395; // 0x400B

		public const int HCLSETID_OPTIONS_FONT = 1179; // 0x49B

		/// <summary>
		/// Five items, 0x4001–0x4005, with IS_CHANGE last, as in the other option pages that end on
		/// a change flag.
		/// </summary>
		public const int HCLITID_OFT_RECENT_FONT_LIST = 16385; // 0x4001
		public const int HCLITID_OFT_RECENT_FONT_LIST_VIEW = 16386; // 0x4002
		public const int HCLITID_OFT_FONT_PREVIEW = 16387; // 0x4003
		public const int HCLITID_OFT_FONT_CATEGORYVIEW = 16388; // 0x4004
		public const int HCLITID_OFT_IS_CHANGE = 16389; // 0x4005

		public const int HCLSETID_OPTIONS_ETC = 1180; // 0x49C

		/// <summary>
		/// The ETC page holds OETC_, OD_ and OG_ keys together, 0x4001–0x4007.
		/// </summary>
		public const int HCLITID_OETC_OVERLAY_SELECTION = 16385; // 0x4001
		public const int HCLITID_OD_IS_USE_ACTION_PREVIEW = 16386; // 0x4002
		public const int HCLITID_OG_RECENT_DIR = 16387; // 0x4003
		public const int HCLITID_OG_USER_NAME = 16388; // 0x4004
		public const int HCLITID_OG_ENABLE_MALWARE_BLOCKER = 16389; // 0x4005
		public const int HCLITID_OG_PDF_DRIVER_NAME = 16390; // 0x4006
		public const int HCLITID_OD_IS_START_LAUNCHER = 16391; // 0x4007

		/// <summary>
		/// Sets 1181–1183 (0x49D–0x49F) come in a row; only HCLSETID_HANTHDIC has an item key
		/// listed.
		/// </summary>
		public const int HCLSETID_HWPDIC = 1181; // 0x49D

		public const int HCLSETID_HANTHDIC = 1182; // 0x49E

		public const int HCLITID_HANTHDIC_SEARCH_TEXT = 16385; // 0x4001

		public const int HCLSETID_HANJAJAJUN = 1183; // 0x49F

		public const int HCLSETID_SORT = 1184; // 0x4A0

		/// <summary>
		/// The sort values fall into runs 0x4001–0x4004, 0x400A–0x400E, 0x4011–0x4019,
		/// 0x4020–0x4029 and 0x4030–0x4032; the COND_ array keys run from 0x4023 to 0x4029 and
		/// STRSSLIST continues at 0x4030.
		/// </summary>
		public const int HCLITID_SORT_ACTIVE_ROW = 16385; // 0x4001
		public const int HCLITID_SORT_ACTIVE_COL = 16386; // 0x4002
		public const int HCLITID_SORT_FIRST_ROW_HEIGHT = 16387; // 0x4003
		public const int HCLITID_SORT_FIRST_COL_WIDTH = 16388; // 0x4004
		public const int HCLITID_SORT_STATE_ROW1 = 16394; // 0x400A
		public const int HCLITID_SORT_STATE_ROW2 = 16395; // 0x400B
		public const int HCLITID_SORT_STATE_COL1 = 16396; // 0x400C
		public const int HCLITID_SORT_STATE_COL2 = 16397; // 0x400D
		public const int HCLITID_SORT_RANGE_USEDFLAG = 16398; // 0x400E
		public const int HCLITID_SORT_HAS_HEADER_ROW = 16401; // 0x4011
		public const int HCLITID_SORT_HAS_HEADER_COL = 16402; // 0x4012
		public const int HCLITID_SORT_ROW_HEADER_STRING = 16403; // 0x4013
		public const int HCLITID_SORT_COL_HEADER_STRING = 16404; // 0x4014
		public const int HCLITID_SORT_STATE_FCOL = 16405; // 0x4015
		public const int HCLITID_SORT_KEY_COLUMNS = 16406; // 0x4016
		public const int HCLITID_SORT_KEY_STRINGS = 16407; // 0x4017
		public const int HCLITID_SORT_STATE_FCASESENSITIVE = 16408; // 0x4018
		public const int HCLITID_SORT_USE_HEADER = 16409; // 0x4019
		public const int HCLITID_SORT_IS_SMARTTABLE = 16416; // 0x4020
		public const int HCLITID_SORT_CONV_TO_NUM = 16417; // 0x4021
		public const int HCLITID_SORT_IS_AUTOFILTER = 16418; // 0x4022
		public const int HCLITID_SORT_COND_ROW1_ARRAY = 16419; // 0x4023
		public const int HCLITID_SORT_COND_ROW2_ARRAY = 16420; // 0x4024
		public const int HCLITID_SORT_COND_COL1_ARRAY = 16421; // 0x4025
		public const int HCLITID_SORT_COND_COL2_ARRAY = 16422; // 0x4026
		public const int HCLITID_SORT_COND_SORTBY_ARRAY = 16423; // 0x4027
		public const int HCLITID_SORT_COND_DXFID_ARRAY = 16424; // 0x4028
		public const int HCLITID_SORT_COND_SORTDES_ARRAY = 16425; // 0x4029
		public const int HCLITID_SORT_COND_STRSSLIST_ARRAY = 16432; // 0x4030
		public const int HCLITID_SORT_HEADER_ROW_IS_MERGED = 16433; // 0x4031
		public const int HCLITID_SORT_IS_ONLY_HEADER = 16434; // 0x4032

		public const int HCLSETID_SORT_WARNING = 1185; // 0x4A1

		public const int HCLITID_SW_IS_SELECT = 16385; // 0x4001

		public const int HCLSETID_FILTER_CUSTOM = 1186; // 0x4A2

		public const int HCLITID_FC_FIELD_NAME = 16385; // 0x4001
		/// <summary>
		/// Condition n's operator key is 0x4002 + 2(n − 1) and its operand is that + 1: for n = 2
		/// the operator is 0x4004 and the operand 0x4005. The connector follows at 0x4006.
		/// </summary>
		public const int HCLITID_FC_OPERATOR_1 = 16386; // 0x4002
		public const int HCLITID_FC_OPERAND_1 = 16387; // 0x4003
		public const int HCLITID_FC_OPERATOR_2 = 16388; // 0x4004
		public const int HCLITID_FC_OPERAND_2 = 16389; // 0x4005
		public const int HCLITID_FC_CONNECTOR = 16390; // 0x4006
		public const int HCLITID_FC_OPERATOR_LIST = 16391; // 0x4007
		public const int HCLITID_FC_OPERAND_LIST = 16392; // 0x4008

		public const int HCLSETID_FILTER_TOP10 = 1187; // 0x4A3

		/// <summary>
		/// HCLITID_FT_TOP_OR_BOTTOM and HCLITID_FT_FILE_LIST under the file-new template page share
		/// both prefix and value, 16385.
		/// </summary>
		public const int HCLITID_FT_TOP_OR_BOTTOM = 16385; // 0x4001
		public const int HCLITID_FT_ITEMS = 16386; // 0x4002
		public const int HCLITID_FT_ITEM_OR_PERCENT = 16387; // 0x4003
		public const int HCLITID_FT_WHOLE_OR_CURRENT_RANGE = 16388; // 0x4004
		public const int HCLITID_FT_WHOLE_OR_CURRENT_RANGE_ENABLED = 16389; // 0x4005

		public const int HCLSETID_ADVANCED_FILTER = 1188; // 0x4A4

		public const int HCLITID_AF_RESULT = 16385; // 0x4001
		public const int HCLITID_AF_INCLUDE = 16386; // 0x4002
		public const int HCLITID_AF_UNIQUE = 16387; // 0x4003
		public const int HCLITID_AF_DATA_RANGE = 16388; // 0x4004
		public const int HCLITID_AF_CONDITION_RANGE = 16389; // 0x4005
		public const int HCLITID_AF_COPY_RANGE = 16390; // 0x4006
		public const int HCLITID_AF_IS_COPY_RANGE = 16391; // 0x4007

		/// <summary>
		/// Ten items, contiguous from 0x4001 to 0x400A.
		/// </summary>
		public const int HCLSETID_SUBTOTALS = 1189; // 0x4A5

		public const int HCLITID_SUBTOTALS_REMOVE_ALL = 16385; // 0x4001
		public const int HCLITID_SUBTOTALS_GROUP_COLUMN = 16386; // 0x4002
		public const int HCLITID_SUBTOTALS_FUNCTION = 16387; // 0x4003
		public const int HCLITID_SUBTOTALS_FUNCTION_NAME = 16388; // 0x4004
		public const int HCLITID_SUBTOTALS_COLUMNS = 16389; // 0x4005
		public const int HCLITID_SUBTOTALS_COLUMN_NAMES = 16390; // 0x4006
		public const int HCLITID_SUBTOTALS_IS_REPLACE = 16391; // 0x4007
		public const int HCLITID_SUBTOTALS_IS_PAGE_BREAK = 16392; // 0x4008
		public const int HCLITID_SUBTOTALS_IS_TAIL_SUMMARY = 16393; // 0x4009
		public const int HCLITID_SUBTOTALS_IS_VISIBLE_ONLY = 16394; // 0x400A

		/// <summary>
		/// The set and its four pages take 1190–1194 in a row, and this set lists no item keys that
		/// equal those page IDs.
		/// </summary>
		public const int HCLSETID_DATA_VALID_DLG = 1190; // 0x4A6

		public const int HCLITID_DVD_USEOLD_DV = 16385; // 0x4001
		public const int HCLITID_DVD_DV_POS_ARRAY = 16386; // 0x4002

		public const int HCLSETID_SETTINGS_PAGE = 1191; // 0x4A7

		public const int HCLITID_SP_IS_IGNORE_SPACE = 16385; // 0x4001
		public const int HCLITID_SP_IS_SHOW_DROP = 16386; // 0x4002
		public const int HCLITID_SP_VAL_TYPE = 16387; // 0x4003
		public const int HCLITID_SP_OPERATER = 16388; // 0x4004
		public const int HCLITID_SP_MIN_VALUE = 16389; // 0x4005
		public const int HCLITID_SP_MAX_VALUE = 16390; // 0x4006
		public const int HCLITID_SP_FORMULA_CNT = 16391; // 0x4007
		/// <summary>
		/// FORMULA1 and FORMULA2 (16389, 16390) reuse the values of MIN_VALUE and MAX_VALUE in the
		/// same set, so each pair selects the same key; only FORMULA_CNT (16391) stands on its own
		/// number.
		/// </summary>
		public const int HCLITID_SP_FORMULA1 = 16389; // 0x4005
		public const int HCLITID_SP_FORMULA2 = 16390; // 0x4006

		public const int HCLSETID_MESSEGE_PAGE = 1192; // 0x4A8

		public const int HCLITID_MP_SHOW_MSG = 16385; // 0x4001
		public const int HCLITID_MP_TITLE = 16386; // 0x4002
		public const int HCLITID_MP_MSG = 16387; // 0x4003

		public const int HCLSETID_ERROR_PAGE = 1193; // 0x4A9

		public const int HCLITID_EP_SHOW_ERROR_MSG = 16385; // 0x4001
		public const int HCLITID_EP_ERROR_STYLE = 16386; // 0x4002
		public const int HCLITID_EP_ERROR_TITLE = 16387; // 0x4003
		public const int HCLITID_EP_ERROR_MSG = 16388; // 0x4004

		public const int HCLSETID_IME_PAGE = 1194; // 0x4AA

		public const int HCLITID_IP_MODE = 16385; // 0x4001

		public const int HCLSETID_MUL_OP_TABLE = 1195; // 0x4AB

		public const int HCLITID_MOT_ROW_INPUT = 16385; // 0x4001
		public const int HCLITID_MOT_COL_INPUT = 16386; // 0x4002

		public const int HCLSETID_DELIMITER_WIZARD = 1196; // 0x4AC

		/// <summary>
		/// Sixteen items, contiguous from 0x4001 to 0x4010.
		/// </summary>
		public const int HCLITID_DW_ROW_LIST = 16385; // 0x4001
		public const int HCLITID_DW_COL_COUNT = 16386; // 0x4002
		public const int HCLITID_DW_DATATYPE = 16387; // 0x4003
		public const int HCLITID_DW_COL_SIZE = 16388; // 0x4004
		public const int HCLITID_DW_COL_TYPE = 16389; // 0x4005
		public const int HCLITID_DW_DEL_TYPE = 16390; // 0x4006
		public const int HCLITID_DW_DEL_ETC = 16391; // 0x4007
		public const int HCLITID_DW_DEL_ONE = 16392; // 0x4008
		public const int HCLITID_DW_STR_BUNCH = 16393; // 0x4009
		public const int HCLITID_DW_DEL_CHAR = 16394; // 0x400A
		public const int HCLITID_DW_IS_LOADTEXT = 16395; // 0x400B
		public const int HCLITID_DW_SHEET_INDEX = 16396; // 0x400C
		public const int HCLITID_DW_COL_POS = 16397; // 0x400D
		public const int HCLITID_DW_START_ROW = 16398; // 0x400E
		public const int HCLITID_DW_END_ROW = 16399; // 0x400F
		public const int HCLITID_DW_FILENAME = 16400; // 0x4010

		public const int HCLSETID_TEXT_COMBINE = 1197; // 0x4AD

		public const int HCLITID_TC_DIRECTION = 16385; // 0x4001
		public const int HCLITID_TC_TAG = 16386; // 0x4002

		public const int HCLSETID_DATA_CONSOLIDATION = 1198; // 0x4AE

		public const int HCLITID_DC_MAIN_FUNCTION = 16385; // 0x4001
		public const int HCLITID_DC_REF_ARRAY = 16386; // 0x4002
		public const int HCLITID_DC_USE_FIRST_ROW = 16387; // 0x4003
		public const int HCLITID_DC_USE_LEFT_COL = 16388; // 0x4004
		public const int HCLITID_DC_LINK_SOURCE = 16389; // 0x4005
		public const int HCLITID_DC_DO_DCON = 16390; // 0x4006

		public const int HCLSETID_GROUP_CATEGORY = 1199; // 0x4AF

		public const int HCLITID_GC_ROW_COL = 16385; // 0x4001
		public const int HCLITID_GC_IS_WHOLE_RANGE = 16386; // 0x4002
		/// <summary>
		/// The range corners here sit at 0x4003–0x4006 in the order row 1, row 2, col 1, col 2;
		/// HCLITID_DUPLICATION_ uses the same order at 0x4001–0x4004, while HCLITID_RM_ orders them
		/// cell 1 row, cell 1 col, cell 2 row, cell 2 col.
		/// </summary>
		public const int HCLITID_GC_RANGE_ROW_1 = 16387; // 0x4003
		public const int HCLITID_GC_RANGE_ROW_2 = 16388; // 0x4004
		public const int HCLITID_GC_RANGE_COL_1 = 16389; // 0x4005
		public const int HCLITID_GC_RANGE_COL_2 = 16390; // 0x4006
		public const int HCLITID_GC_OUTLINELEVEL = 16391; // 0x4007
		public const int HCLITID_GC_IS_GROUP_DATA = 16392; // 0x4008

		/// <summary>
		/// The six keys 1206–1211 equal HCLSETID_QUERY_PAGE_1 through HCLSETID_QUERY_PAGE_3;
		/// HCLSETID_SELECT_DATABASE (1205) has no matching key. Set IDs 1200–1203 are not used in
		/// this class.
		/// </summary>
		public const int HCLSETID_QUERY_WIZARD_DLG = 1204; // 0x4B4

		public const int HCLITID_QWD_QUERY_PAGE_1 = 1206; // 0x4B6
		public const int HCLITID_QWD_SELECT_COLUMN = 1207; // 0x4B7
		public const int HCLITID_QWD_QUERY_PAGE_2 = 1208; // 0x4B8
		public const int HCLITID_QWD_SELECT_WHERE = 1209; // 0x4B9
		public const int HCLITID_QWD_SELECT_SORT = 1210; // 0x4BA
		public const int HCLITID_QWD_QUERY_PAGE_3 = 1211; // 0x4BB

		public const int HCLSETID_SELECT_DATABASE = 1205; // 0x4B5

		public const int HCLITID_SD_DATASOURCE = 16385; // 0x4001
		public const int HCLITID_SD_IS_WIZARD = 16386; // 0x4002

		public const int HCLSETID_QUERY_PAGE_1 = 1206; // 0x4B6

		/// <summary>
		/// Same layout as HCLSETID_SELECT_DATABASE: DATASOURCE at 0x4001 and IS_WIZARD at 0x4002 in
		/// both sets.
		/// </summary>
		public const int HCLITID_QP1_DATASOURCE = 16385; // 0x4001
		public const int HCLITID_QP1_IS_WIZARD = 16386; // 0x4002

		public const int HCLSETID_SELECT_COLUMN = 1207; // 0x4B7

		public const int HCLITID_SC_SELECTED_TABLE = 16385; // 0x4001
		public const int HCLITID_SC_SELECTED_COLUMN = 16386; // 0x4002

		public const int HCLSETID_QUERY_PAGE_2 = 1208; // 0x4B8

		public const int HCLITID_QP2_QUERY_EDIT = 16385; // 0x4001
		public const int HCLITID_QP2_TABLE_COLUMN = 16386; // 0x4002
		public const int HCLITID_QP2_KEYWORD = 16387; // 0x4003
		public const int HCLITID_QP2_STR_QUERY = 16388; // 0x4004

		public const int HCLSETID_SELECT_WHERE = 1209; // 0x4B9

		/// <summary>
		/// VALUE_ and CONDITION_ run in descending order: VALUE_n = 0x4004 − n and CONDITION_n =
		/// 0x4007 − n, so VALUE_2 is 0x4002 and CONDITION_1 is 0x4006. AND_1 and AND_2 are 0x4008
		/// and 0x4009, but AND_3 is 0x4010, not 0x400A.
		/// </summary>
		public const int HCLITID_SW_VALUE_3 = 16385; // 0x4001
		public const int HCLITID_SW_VALUE_2 = 16386; // 0x4002
		public const int HCLITID_SW_VALUE_1 = 16387; // 0x4003
		public const int HCLITID_SW_CONDITION_3 = 16388; // 0x4004
		public const int HCLITID_SW_CONDITION_2 = 16389; // 0x4005
		public const int HCLITID_SW_CONDITION_1 = 16390; // 0x4006
		public const int HCLITID_SW_SELECTED_LIST = 16391; // 0x4007
		public const int HCLITID_SW_AND_1 = 16392; // 0x4008
		public const int HCLITID_SW_AND_2 = 16393; // 0x4009
		public const int HCLITID_SW_AND_3 = 16400; // 0x4010

		public const int HCLSETID_SELECT_SORT = 1210; // 0x4BA

		/// <summary>
		/// SORT_n = 0x4004 − n runs down while ASC_n = 0x4003 + n and NAME_n = 0x4006 + n run up:
		/// for n = 1 the keys are 0x4003, 0x4004 and 0x4007.
		/// </summary>
		public const int HCLITID_SS_SORT_3 = 16385; // 0x4001
		public const int HCLITID_SS_SORT_2 = 16386; // 0x4002
		public const int HCLITID_SS_SORT_1 = 16387; // 0x4003
		public const int HCLITID_SS_ASC_1 = 16388; // 0x4004
		public const int HCLITID_SS_ASC_2 = 16389; // 0x4005
		public const int HCLITID_SS_ASC_3 = 16390; // 0x4006
		public const int HCLITID_SS_NAME_1 = 16391; // 0x4007
		public const int HCLITID_SS_NAME_2 = 16392; // 0x4008
		public const int HCLITID_SS_NAME_3 = 16393; // 0x4009

		public const int HCLSETID_QUERY_PAGE_3 = 1211; // 0x4BB

		/// <summary>
		/// The DSN, QUERY and SELECTION keys sit at 0x4002–0x4004 both here and under
		/// HCLSETID_QUERY_EXECUTE, and only the 0x4001 key differs by name between the two sets.
		/// </summary>
		public const int HCLITID_QP3_NAME = 16385; // 0x4001
		public const int HCLITID_QP3_DSN = 16386; // 0x4002
		public const int HCLITID_QP3_QUERY = 16387; // 0x4003
		public const int HCLITID_QP3_SELECTION = 16388; // 0x4004
		public const int HCLITID_QP3_ISPIVOT = 16389; // 0x4005

		public const int HCLSETID_QUERY_SELECT = 1212; // 0x4BC

		public const int HCLITID_QS_SELECTED_COLUMN = 16385; // 0x4001
		public const int HCLITID_QS_TABLE = 16386; // 0x4002
		public const int HCLITID_QS_COLUMN = 16387; // 0x4003

		public const int HCLSETID_QUERY_EXECUTE = 1213; // 0x4BD

		public const int HCLITID_QE_FILE_TITLE = 16385; // 0x4001
		public const int HCLITID_QE_DSN = 16386; // 0x4002
		public const int HCLITID_QE_QUERY = 16387; // 0x4003
		public const int HCLITID_QE_SELECTION = 16388; // 0x4004
		public const int HCLITID_QE_MODE = 16389; // 0x4005
		public const int HCLITID_QE_DEST = 16390; // 0x4006
		public const int HCLITID_QE_NEWSHEET = 16391; // 0x4007

		public const int HCLSETID_OPEN_FOLDER = 1214; // 0x4BE

		public const int HCLITID_FOLDER_PATH = 16385; // 0x4001
		public const int HCLITID_FOLDER_NAME = 16386; // 0x4002
		public const int HCLITID_FOLDER_EXT = 16387; // 0x4003
		public const int HCLITID_FOLDER_DATA_ACCESSED = 16388; // 0x4004
		public const int HCLITID_FOLDER_DATA_MODIFIED = 16389; // 0x4005
		public const int HCLITID_FOLDER_DATA_CREATED = 16390; // 0x4006
		public const int HCLITID_FOLDER_FILE_PATH = 16391; // 0x4007
		/// <summary>
		/// The count and field keys end with 0x4008, 0x4009 and then 0x4010, with 0x400A–0x400F
		/// unused.
		/// </summary>
		public const int HCLITID_FILE_COUNT = 16392; // 0x4008
		public const int HCLITID_FILE_FIELD_NAME = 16393; // 0x4009
		public const int HCLITID_FILE_FIELD_COUNT = 16400; // 0x4010

		/// <summary>
		/// Set 1381 (0x565) lies among the pivot sets in value, between 0x563 and the sets further
		/// on, and its items start at 0x400A.
		/// </summary>
		public const int HCLSETID_DATA_BENFORD = 1381; // 0x565

		public const int HCLITID_BENFORD_SELECTION_RANGE = 16394; // 0x400A
		public const int HCLITID_BENFORD_NEW_SHEET_NAME = 16395; // 0x400B
		public const int HCLITID_BENFORD_OLD_SHEET_DATARNAGE = 16396; // 0x400C
		public const int HCLITID_BENFORD_DATA_POSITION = 16397; // 0x400D

		/// <summary>
		/// The window, book, sheet, color and object-format sets take 1216–1220 (0x4C0–0x4C4) in a
		/// row.
		/// </summary>
		public const int HCLSETID_WINDOW_ARRANGE = 1216; // 0x4C0

		public const int HCLITID_WA_STYLE = 16385; // 0x4001
		public const int HCLITID_IS_CURRENT_DOC_WINDOW = 16386; // 0x4002

		public const int HCLSETID_HIDE_BOOK = 1217; // 0x4C1

		public const int HCLITID_HB_HIDE_CANCEL = 16385; // 0x4001

		public const int HCLSETID_HIDE_SHEET = 1218; // 0x4C2

		public const int HCLITID_HS_HIDDEN_CANCEL = 16385; // 0x4001
		public const int HCLITID_HS_SHEET_NAMES = 16386; // 0x4002
		public const int HCLITID_HS_SHEET_INDEXES = 16387; // 0x4003

		public const int HCLSETID_COLOR = 1219; // 0x4C3

		public const int HCLITID_COLOR_OPTION = 16385; // 0x4001
		public const int HCLITID_COLOR_SELECTED = 16386; // 0x4002

		public const int HCLSETID_OBJECT_FORMAT = 1220; // 0x4C4

		public const int HCLITID_OBJFMT_TITLE = 16385; // 0x4001
		public const int HCLITID_OBJFMT_PAGES = 16386; // 0x4002
		public const int HCLITID_OBJFMT_CHECK_IGNORE = 16387; // 0x4003
		/// <summary>
		/// Sixteen single-bit page flags, bits 0 through 15, from 1 to 32768. ALIGN | LINE | SIZE =
		/// 1 + 16 + 32 = 49, and all sixteen together give 65535 (0xFFFF), which still fits a
		/// positive int.
		/// </summary>
		public const int OBJFMT_PAGE_ALIGN = 1;
		public const int OBJFMT_PAGE_CSB = 2;
		public const int OBJFMT_PAGE_CSE = 4;
		public const int OBJFMT_PAGE_DIRECTION = 8;
		public const int OBJFMT_PAGE_LINE = 16;
		public const int OBJFMT_PAGE_SIZE = 32;
		public const int OBJFMT_PAGE_PICTURE = 64;
		public const int OBJFMT_PAGE_PROTECT = 128;
		public const int OBJFMT_PAGE_PROPERTY = 256;
		public const int OBJFMT_PAGE_MARGIN = 512;
		public const int OBJFMT_PAGE_WEB = 1024;
		public const int OBJFMT_PAGE_FORM_TEXT = 2048;
		public const int OBJFMT_PAGE_FORM_TEXT_MULTILINE = 4096;
		public const int OBJFMT_PAGE_FORM_TEXT_RANGE = 8192;
		public const int OBJFMT_PAGE_FORM_LIST_RANGE = 16384;
		public const int OBJFMT_PAGE_FORM_SCROLL_RANGE = 32768;

		/// <summary>
		/// Object-format keys are grouped by the second-lowest hex digit: 0x402x text direction,
		/// 0x403x line, pen, brush and arrow, 0x404x size, 0x405x picture, 0x406x protection,
		/// 0x407x properties, 0x408x text margins, 0x409x web, 0x40Ax form controls and 0x40Bx OLE.
		/// Within the margin group, 0x4086 is not used.
		/// </summary>
		public const int HCLITID_OBJFMT_ALIGN_TEXTDIR = 16416; // 0x4020
		public const int HCLITID_OBJFMT_IS_LINE_OBJ = 16432; // 0x4030
		public const int HCLITID_OBJFMT_IS_MEMO_OBJ = 16433; // 0x4031
		public const int HCLITID_OBJFMT_HAVE_LINE = 16434; // 0x4032
		public const int HCLITID_OBJFMT_USE_PEN_COLOR = 16435; // 0x4033
		public const int HCLITID_OBJFMT_USE_PEN_WIDTH = 16436; // 0x4034
		public const int HCLITID_OBJFMT_USE_PEN_STYLE = 16437; // 0x4035
		public const int HCLITID_OBJFMT_USE_BRUSH_COLOR = 16438; // 0x4036
		public const int HCLITID_OBJFMT_USE_ARROW_START = 16439; // 0x4037
		public const int HCLITID_OBJFMT_USE_ARROW_END = 16440; // 0x4038
		/// <summary>
		/// These three item keys (0x4039–0x403B) are distinct from the set IDs
		/// HCLSETID_PEN_ATTRIBUTE, BRUSH_ATTRIBUTE and ARROW_ATTRIBUTE (0x2004–0x2006).
		/// </summary>
		public const int HCLITID_OBJFMT_PEN_ATTRIBUTE = 16441; // 0x4039
		public const int HCLITID_OBJFMT_BRUSH_ATTRIBUTE = 16442; // 0x403A
		public const int HCLITID_OBJFMT_ARROW_ATTRIBUTE = 16443; // 0x403B
		public const int HCLITID_OBJFMT_USE_BRUSH = 16444; // 0x403C
		public const int HCLITID_OBJFMT_SIZE_WIDTH = 16448; // 0x4040
		public const int HCLITID_OBJFMT_SIZE_HEIGHT = 16449; // 0x4041
		public const int HCLITID_OBJFMT_SIZE_IMAGEWIDTH = 16450; // 0x4042
		public const int HCLITID_OBJFMT_SIZE_IMAGEHEIGHT = 16451; // 0x4043
		public const int HCLITID_OBJFMT_SIZE_IMAGEWIDTH_ORG = 16452; // 0x4044
		public const int HCLITID_OBJFMT_SIZE_IMAGEHEIGHT_ORG = 16453; // 0x4045
		public const int HCLITID_OBJFMT_SIZE_CANROTATE = 16454; // 0x4046
		public const int HCLITID_OBJFMT_SIZE_ANGLE = 16455; // 0x4047
		public const int HCLITID_OBJFMT_SIZE_ISIMAGEOBJ = 16456; // 0x4048
		public const int HCLITID_OBJFMT_SIZE_ISCAMERAOBJ = 16457; // 0x4049
		public const int HCLITID_OBJFMT_SIZE_LOCKASPECTRATIO = 16458; // 0x404A
		public const int HCLITID_OBJFMT_SIZE_RELATIVE = 16459; // 0x404B
		public const int HCLITID_OBJFMT_PICTURE_EFFECT = 16464; // 0x4050
		public const int HCLITID_OBJFMT_PICTURE_CROP_LEFT = 16465; // 0x4051
		public const int HCLITID_OBJFMT_PICTURE_CROP_RIGHT = 16466; // 0x4052
		public const int HCLITID_OBJFMT_PICTURE_CROP_TOP = 16467; // 0x4053
		public const int HCLITID_OBJFMT_PICTURE_CROP_BOTTOM = 16468; // 0x4054
		public const int HCLITID_OBJFMT_PICTURE_BR = 16469; // 0x4055
		public const int HCLITID_OBJFMT_PICTURE_CO = 16470; // 0x4056
		public const int HCLITID_OBJFMT_PICTURE_META = 16471; // 0x4057
		public const int HCLITID_OBJFMT_PROTECT_LOCK = 16480; // 0x4060
		public const int HCLITID_OBJFMT_PROTECT_TEXTLOCK = 16481; // 0x4061
		public const int HCLITID_OBJFMT_PROTECT_USETEXTLOCK = 16482; // 0x4062
		public const int HCLITID_OBJFMT_PROPERTY_POS = 16496; // 0x4070
		public const int HCLITID_OBJFMT_PROPERTY_PRINT = 16497; // 0x4071
		public const int HCLITID_OBJFMT_TEXTMARGIN_AUTO = 16512; // 0x4080
		public const int HCLITID_OBJFMT_TEXTMARGIN_LEFT = 16513; // 0x4081
		public const int HCLITID_OBJFMT_TEXTMARGIN_RIGHT = 16514; // 0x4082
		public const int HCLITID_OBJFMT_TEXTMARGIN_TOP = 16515; // 0x4083
		public const int HCLITID_OBJFMT_TEXTMARGIN_BOTTOM = 16516; // 0x4084
		public const int HCLITID_OBJFMT_TEXTDIRECTION = 16517; // 0x4085
		public const int HCLITID_OBJFMT_CUSTOM_RECT_TEXT = 16519; // 0x4087
		public const int HCLITID_OBJFMT_OVERFLOW_TEXT = 16520; // 0x4088
		public const int HCLITID_OBJFMT_WEB_TEXT = 16528; // 0x4090
		public const int HCLITID_OBJFMT_FORM_TEXT = 16544; // 0x40A0
		public const int HCLITID_OBJFMT_FORM_INPUT_RANGE = 16545; // 0x40A1
		public const int HCLITID_OBJFMT_FORM_LINK_RANGE = 16546; // 0x40A2
		public const int HCLITID_OBJFMT_FORM_LISTBOX_ROWS = 16547; // 0x40A3
		public const int HCLITID_OBJFMT_FORM_SELECT_TYPE = 16548; // 0x40A4
		public const int HCLITID_OBJFMT_FORM_LIST_TYPE = 16549; // 0x40A5
		public const int HCLITID_OBJFMT_FORM_CUR_VALUE = 16550; // 0x40A6
		public const int HCLITID_OBJFMT_FORM_MIN_VALUE = 16551; // 0x40A7
		public const int HCLITID_OBJFMT_FORM_MAX_VALUE = 16552; // 0x40A8
		public const int HCLITID_OBJFMT_FORM_DELTA_VALUE = 16553; // 0x40A9
		public const int HCLITID_OBJFMT_FORM_PAGE_VALUE = 16554; // 0x40AA
		public const int HCLITID_OBJFMT_FORM_TYPE = 16555; // 0x40AB
		public const int HCLITID_OBJFMT_IS_OLE_ICON = 16560; // 0x40B0
		public const int HCLITID_OBJFMT_IS_OLE_PATH = 16561; // 0x40B1
		public const int HCLITID_OBJFMT_IS_OLE_WIDTH = 16562; // 0x40B2
		public const int HCLITID_OBJFMT_IS_OLE_HEIGHT = 16563; // 0x40B3
		/// <summary>
		/// These keys use the action item range 0x7000–0x7FFF, so they share numbers with the
		/// HSLITID_ groups at the end of the class; 0x7001 is also HSLITID_RECTF_TOP.
		/// </summary>
		public const int HNCITID_INSERTOLE_SELECTION_TYPE = 28673; // 0x7001
		public const int HNCITID_INSERTOLE_FILE_PATH = 28674; // 0x7002
		public const int HNCITID_INSERTOLE_CLSID = 28675; // 0x7003
		public const int HNCITID_INSERTOLE_DRAW_ASPECT = 28676; // 0x7004
		public const int HNCITID_INSERTOLE_ICON_PATH = 28677; // 0x7005
		public const int HNCITID_INSERTOLE_ICON_MM = 28678; // 0x7006
		public const int HNCITID_INSERTOLE_ICON_XEXT = 28679; // 0x7007
		public const int HNCITID_INSERTOLE_ICON_YEXT = 28680; // 0x7008
		public const int HNCITID_INSERTOLE_EXCLUDE_CLSID = 28681; // 0x7009
		public const int HNCITID_INSERTOLE_CLIPBOARD_FORMAT = 28682; // 0x700A

		public const int HCLSETID_THD_DEPTH = 1230; // 0x4CE

		public const int HCLITID_THD_DEPTH = 16385; // 0x4001

		public const int HCLSETID_WORDSHOP = 1232; // 0x4D0

		/// <summary>
		/// The font keys here do not line up with the HSLITID_WORDSHOP_PROPERTY_ keys: BOLD
		/// precedes ITALIC here (0x4007, 0x4008), while the HSL keys put ITALIC at 0x7002 before
		/// BOLD at 0x7003.
		/// </summary>
		public const int HCLITID_WS_TEMPLATE = 16385; // 0x4001
		public const int HCLITID_WS_SHAPE = 16386; // 0x4002
		public const int HCLITID_WS_COLOR = 16387; // 0x4003
		public const int HCLITID_WS_TEXT = 16388; // 0x4004
		public const int HCLITID_WS_FONT_NAME = 16389; // 0x4005
		public const int HCLITID_WS_FONT_SIZE = 16390; // 0x4006
		public const int HCLITID_WS_FONT_BOLD = 16391; // 0x4007
		public const int HCLITID_WS_FONT_ITALIC = 16392; // 0x4008

		public const int HCLSETID_CONTROL_PROPERTY = 1234; // 0x4D2

		public const int HCLITID_CP_TEXT = 16385; // 0x4001
		public const int HCLITID_CP_INPUT_SELECT_RANGE = 16386; // 0x4002
		public const int HCLITID_CP_SELECT_RANGE = 16387; // 0x4003
		public const int HCLITID_CP_ITEM_LIST_COUNT = 16388; // 0x4004

		public const int HCLSETID_FORM_LIST_ITEMS = 1235; // 0x4D3
		/// <summary>
		/// A SETID-prefixed name holding 16385, the first item value, directly after its set.
		/// </summary>
		public const int HCLSETID_FORM_LIST_ITEMS_ARRAY = 16385; // 0x4001

		public const int HCLSETID_IMPORT_DATABASE = 1251; // 0x4E3

		public const int HCLITID_ID_NAME = 16385; // 0x4001
		public const int HCLITID_ID_DATASOURCE = 16386; // 0x4002
		public const int HCLITID_ID_QUERY = 16387; // 0x4003

		public const int HCLSETID_MINI_WINDOW = 1252; // 0x4E4

		public const int HCLITID_MW_DESCRIPTION = 16385; // 0x4001
		public const int HCLITID_MW_TITLE = 16386; // 0x4002

		public const int HCLSETID_CHART_DATA_SOURCE = 1253; // 0x4E5

		/// <summary>
		/// Chart-data keys come in blocks of sixteen: 0x4001–0x4002, 0x4011–0x4012, 0x4021–0x402A
		/// and 0x4031–0x4035. CDS_RANGES is 0x4011 = 16401.
		/// </summary>
		public const int HCLITID_CDS_VALID_RANGES = 16385; // 0x4001
		public const int HCLITID_CDS_VALID_SERIES = 16386; // 0x4002
		public const int HCLITID_CDS_RANGES = 16401; // 0x4011
		public const int HCLITID_CDS_SERIES_IN_ROW = 16402; // 0x4012
		public const int HCLITID_CDS_SERIES_COUNT = 16417; // 0x4021
		public const int HCLITID_CDS_SERIES_DATAS = 16418; // 0x4022
		public const int HCLITID_CDS_SERIES_NAMES = 16419; // 0x4023
		public const int HCLITID_CDS_CATEGORY = 16420; // 0x4024
		public const int HCLITID_CDS_SERIES_DISPLAY_NAMES = 16421; // 0x4025
		public const int HCLITID_CDS_CHANGE_SERIES_ORDER = 16422; // 0x4026
		public const int HCLITID_CDS_TARGET_INDEX = 16423; // 0x4027
		public const int HCLITID_CDS_TARGET_VALUE = 16424; // 0x4028
		public const int HCLITID_CDS_SERIES_Y_VALUES = 16425; // 0x4029
		public const int HCLITID_CDS_SERIES_BUBBLE_SIZES = 16426; // 0x402A
		public const int HCLITID_CDS_IN_WIZARD = 16433; // 0x4031
		public const int HCLITID_CDS_CHART_TYPE = 16434; // 0x4032
		public const int HCLITID_CDS_DEST_INDEX = 16435; // 0x4033
		public const int HCLITID_CDS_SERIES_ORDERS = 16436; // 0x4034
		public const int HCLITID_CDS_SHEET_INDEX = 16437; // 0x4035

		public const int HCLSETID_CHART_LOCATION = 1254; // 0x4E6

		public const int HCLITID_CL_ON_EXISTING_SHEET = 16385; // 0x4001
		public const int HCLITID_CL_SHEET_NAME = 16386; // 0x4002
		public const int HCLITID_CL_SHEET_INDEX = 16387; // 0x4003
		public const int HCLITID_CL_SHEET_NAMES = 16388; // 0x4004
		public const int HCLITID_CL_SHEET_INDEXES = 16389; // 0x4005

		public const int HCLSETID_CHART_GALLERY = 1255; // 0x4E7

		public const int HCLITID_CG_CATEGORY = 16385; // 0x4001
		public const int HCLITID_CG_GROUP = 16386; // 0x4002
		/// <summary>
		/// HCLITID_CG_CHART_TYPE is 0x4003, while HCLITID_CDS_CHART_TYPE is 0x4032; the shared
		/// suffix does not mean a shared value.
		/// </summary>
		public const int HCLITID_CG_CHART_TYPE = 16387; // 0x4003
		public const int HCLITID_CG_CHART_EFFECT = 16388; // 0x4004
		public const int HCLITID_CG_CHART_STYLE = 16389; // 0x4005
		public const int HCLITID_CG_CHART_COLOR = 16390; // 0x4006
		public const int HCLITID_CG_CHART_BACKGROUND = 16391; // 0x4007
		public const int HCLITID_CG_CHART_BG_TYPE = 16392; // 0x4008

		public const int HCLSETID_UR_WINDOW = 1256; // 0x4E8

		public const int HCLITID_UW_LIST = 16385; // 0x4001

		public const int HCLSETID_USER_CATEGORY = 1257; // 0x4E9

		public const int HCLITID_UC_RANGE_ROW_COL = 16385; // 0x4001

		public const int HCLSETID_COLOR_PAGE_ONE = 1259; // 0x4EB

		public const int HCLITID_CPO_HEX_PICKER = 16385; // 0x4001
		public const int HCLITID_CPO_GRAY_SCALE = 16386; // 0x4002

		public const int HCLSETID_COLOR_PAGE_TWO = 1260; // 0x4EC

		public const int HCLITID_CPT_COLOR_PICKER = 16385; // 0x4001
		public const int HCLITID_CPT_LUMINANCE = 16386; // 0x4002
		public const int HCLITID_CPT_HUE = 16387; // 0x4003
		public const int HCLITID_CPT_SATURATION = 16388; // 0x4004
		public const int HCLITID_CPT_LIGHT_DARKNESS = 16389; // 0x4005
		public const int HCLITID_CPT_RED = 16390; // 0x4006
		public const int HCLITID_CPT_GREEN = 16391; // 0x4007
		public const int HCLITID_CPT_BLUE = 16392; // 0x4008

		public const int HCLSETID_PASSWORD = 1264; // 0x4F0

		public const int HCLITID_PASSWORD_STRING = 16385; // 0x4001
		public const int HCLITID_PASSWORD_STRING_READ = 16386; // 0x4002
		public const int HCLITID_PASSWORD_STRING_WRITE = 16387; // 0x4003
		public const int HCLITID_PASSWORD_ASK = 16388; // 0x4004
		public const int HCLITID_A_PASSWORD_STRING_ASK = 16389; // 0x4005
		public const int HCLITID_A_PASSWORD_STRING_NEW = 16390; // 0x4006
		public const int HCLITID_A_PASSWORD_STRING_CONFIRM = 16391; // 0x4007
		public const int HCLITID_ASK_PASSWORD_MSG = 16392; // 0x4008
		public const int HCLITID_ASK_PASSWORD_LEN = 16393; // 0x4009
		/// <summary>
		/// The value 1 lies below every item range and is not an item key of this set.
		/// </summary>
		public const int HNXLDR_PASSWORD_ERASE = 1;

		public const int HCLSETID_VIEW_PROPERTIES = 1265; // 0x4F1

		/// <summary>
		/// This set starts at 0x4000 rather than 0x4001, so OPTION_FLAG takes the HCLITID_BEGIN
		/// value itself.
		/// </summary>
		public const int HCLITID_VP_OPTION_FLAG = 16384; // 0x4000
		public const int HCLITID_VP_ZOOM_TYPE = 16385; // 0x4001
		public const int HCLITID_VP_ZOOM_RATIO = 16386; // 0x4002
		public const int HCLITID_VP_ZOOM_CNTX = 16387; // 0x4003
		public const int HCLITID_VP_ZOOM_CNTY = 16388; // 0x4004
		public const int HCLITID_VP_ZOOM_MIRROR = 16389; // 0x4005

		public const int HCLSETID_PRINT_TO_IMAGE = 1266; // 0x4F2

		/// <summary>
		/// Items in this set start at 0x4100, not 0x4001. HCLITID_PI_FORMAT (0x4101) is unrelated
		/// to HCLITID_PI_INSERT_DIRECTION (0x4001) under HCLSETID_PASTE_INSERT.
		/// </summary>
		public const int HCLITID_PR_NEXT = 16640; // 0x4100
		public const int HCLITID_PI_FORMAT = 16641; // 0x4101
		public const int HCLITID_PI_FILENAME = 16642; // 0x4102
		public const int HCLITID_PI_COLOR_DEPTH = 16643; // 0x4103
		public const int HCLITID_PI_RESOLUTION = 16644; // 0x4104

		public const int HCLSETID_DOC_DATA = 1267; // 0x4F3

		public const int HCLITID_DOC_TYPE = 16385; // 0x4001

		public const int HCLSETID_SHEET_DELETE = 1268; // 0x4F4

		/// <summary>
		/// HCLITID_SHEET_INDEX is a plain 16385, the same number as the first key of most sets
		/// here.
		/// </summary>
		public const int HCLITID_SHEET_INDEX = 16385; // 0x4001

		public const int HCLSETID_INPUT_DATE_STYLE = 1269; // 0x4F5

		public const int HCLITID_DATE_STRING = 16385; // 0x4001
		public const int HCLITID_DATE_STYLE_DATAFORM = 16386; // 0x4002
		public const int HCLITID_DATE_STYLE_COUNTRY = 16387; // 0x4003

		public const int HCLSETID_CHANGEROME = 1270; // 0x4F6

		public const int HCLITID_ROME_OPTION = 16385; // 0x4001
		public const int HCLITID_ROME_HANSTRING = 16386; // 0x4002
		public const int HCLITID_ROME_ROMESTRING = 16387; // 0x4003

		public const int HCLSETID_CHANGEROMEUSER = 1271; // 0x4F7

		public const int HCLSETID_SEARCHFOREIGN = 1272; // 0x4F8

		public const int HCLSETID_SEARCHADDRESS = 1273; // 0x4F9

		public const int HCLITID_ADDRESS_SEARCHWORD = 16385; // 0x4001
		public const int HCLITID_ADDRESS_ADDRESS = 16386; // 0x4002
		public const int HCLITID_ADDRESS_POST = 16387; // 0x4003
		public const int HCLITID_ADDRESS_ETCADDRESS = 16388; // 0x4004
		public const int HCLITID_ADDRESS_OPTION = 16389; // 0x4005
		public const int HCLITID_ADDRESS_ISCHANGEROME = 16390; // 0x4006

		/// <summary>
		/// HCLSETID_SPELLINGCHECK (1274) is a separate set from HCLSETID_SPELL (1120) and has no
		/// item keys.
		/// </summary>
		public const int HCLSETID_SPELLINGCHECK = 1274; // 0x4FA

		public const int HCLSETID_USER_QCOMMAND_FILE = 1275; // 0x4FB

		public const int HCLITID_SAVE_QCOMMAND_FILE = 16385; // 0x4001
		public const int HCLITID_QCOMMAND_FILE_NAME = 16386; // 0x4002
		public const int HCLITID_QCOMMAND_LOAD_TYPE = 16387; // 0x4003

		public const int HCLSETID_QCORRECT = 1276; // 0x4FC

		public const int HCLITID_QCORRECT_LAUNCHER_KEY = 16385; // 0x4001
		public const int HCLITID_QCORRECT_HYPERLINK_RUN_KEY = 16386; // 0x4002

		public const int HCLSETID_CHAR_SHAPE = 1277; // 0x4FD
		/// <summary>
		/// CS_BEGIN is an alias of FACE_NAME (0x4001). The named keys fill only part of the span
		/// below CS_END: 0x4001–0x4007, the masks at 0x4060–0x4063 and 0x4071–0x4088. That is 35 of
		/// the 136 values from 0x4001 up to 0x4089, so a loop over every number from BEGIN to END
		/// would visit 101 unnamed ones.
		/// </summary>
		public const int HCLITID_CS_BEGIN = 16385; // 0x4001
		public const int HCLITID_CS_FACE_NAME = 16385; // 0x4001
		public const int HCLITID_CS_FONT_TYPE = 16386; // 0x4002
		public const int HCLITID_CS_SIZE = 16387; // 0x4003
		public const int HCLITID_CS_RATIO = 16388; // 0x4004
		public const int HCLITID_CS_SPACING = 16389; // 0x4005
		public const int HCLITID_CS_OFFSET = 16390; // 0x4006
		public const int HCLITID_CS_LANGUAGE = 16391; // 0x4007
		/// <summary>
		/// The four mask keys sit contiguously at 0x4060–0x4063, although this first one carries
		/// the PS_ prefix.
		/// </summary>
		public const int HCLITID_PS_BASIC_MASK = 16480;
		public const int HCLITID_CS_BASIC_MASK = 16481; // 0x4061
		public const int HCLITID_CS_FACE_MASK = 16482;
		public const int HCLITID_CS_EXT_MASK = 16483; // 0x4063
		public const int HCLITID_CS_BOLD = 16497; // 0x4071
		public const int HCLITID_CS_ITALIC = 16498; // 0x4072
		public const int HCLITID_CS_SMALL_CAPS = 16499; // 0x4073
		public const int HCLITID_CS_EMBOSS = 16500; // 0x4074
		public const int HCLITID_CS_ENGRAVE = 16501; // 0x4075
		public const int HCLITID_CS_SUPERSCRIPT = 16502; // 0x4076
		public const int HCLITID_CS_SUBSCRIPT = 16503; // 0x4077
		public const int HCLITID_CS_UNDERLINE_TYPE = 16504; // 0x4078
		public const int HCLITID_CS_OUTLINE_TYPE = 16505; // 0x4079
		public const int HCLITID_CS_SHADOW_TYPE = 16506; // 0x407A
		public const int HCLITID_CS_TEXT_COLOR = 16507; // 0x407B
		public const int HCLITID_CS_SHADE_COLOR = 16508; // 0x407C
		public const int HCLITID_CS_UNDERLINE_SHAPE = 16509; // 0x407D
		public const int HCLITID_CS_UNDERLINE_COLOR = 16510; // 0x407E
		public const int HCLITID_CS_SHADOW_OFFSET_X = 16511; // 0x407F
		public const int HCLITID_CS_SHADOW_OFFSET_Y = 16512; // 0x4080
		public const int HCLITID_CS_SHADOW_COLOR = 16513; // 0x4081
		public const int HCLITID_CS_STRIKEOUT_TYPE = 16514; // 0x4082
		public const int HCLITID_CS_DIAC_SYM_MARK = 16515; // 0x4083
		public const int HCLITID_CS_USE_FONTSPACE = 16516; // 0x4084
		public const int HCLITID_CS_USE_KERNING = 16517; // 0x4085
		public const int HCLITID_CS_HEIGHT = 16518; // 0x4086
		public const int HCLITID_CS_STRIKEOUT_SHAPE = 16519; // 0x4087
		public const int HCLITID_CS_STRIKEOUT_COLOR = 16520; // 0x4088
		/// <summary>
		/// CS_END (0x4089) is one above the last named key, STRIKEOUT_COLOR (0x4088), so it works
		/// as an exclusive bound.
		/// </summary>
		public const int HCLITID_CS_END = 16521; // 0x4089

		public const int HCLSETID_PARA_SHAPE = 1278; // 0x4FE
		/// <summary>
		/// PS_BEGIN (0x4001) is not an alias of any other name here; the first named paragraph key
		/// is LEFT_MARGIN at 0x4002. Read as decimal, the low two hex digits count 1 to 35 without
		/// a gap: 0x4009 is followed by 0x4010 (16393 then 16400).
		/// </summary>
		public const int HCLITID_PS_BEGIN = 16385;
		public const int HCLITID_PS_LEFT_MARGIN = 16386;
		public const int HCLITID_PS_RIGHT_MARGIN = 16387;
		public const int HCLITID_PS_INDENTATION = 16388;
		public const int HCLITID_PS_PREV_SPACING = 16389;
		public const int HCLITID_PS_NEXT_SPACING = 16390;
		public const int HCLITID_PS_LINE_SPACING_TYPE = 16391;
		public const int HCLITID_PS_LINE_SPACING = 16392;
		public const int HCLITID_PS_ALIGN_TYPE = 16393;
		public const int HCLITID_PS_BREAK_LATIN_WORD = 16400;
		public const int HCLITID_PS_BREAK_NON_LATIN_WORD = 16401;
		public const int HCLITID_PS_SNAP_TO_GRID = 16402;
		public const int HCLITID_PS_CONDENSE = 16403;
		public const int HCLITID_PS_WIDOW_ORPHAN = 16404;
		public const int HCLITID_PS_KEEP_WITH_NEXT = 16405;
		public const int HCLITID_PS_KEEP_LINES_TOGETHER = 16406;
		public const int HCLITID_PS_PAGE_BREAK_BEFORE = 16407;
		public const int HCLITID_PS_TEXT_ALIGNMENT = 16408;
		public const int HCLITID_PS_FONT_LINE_HEIGHT = 16409;
		public const int HCLITID_PS_HEADING_TYPE = 16416;
		public const int HCLITID_PS_LEVEL = 16417;
		public const int HCLITID_PS_BORDER_CONNECT = 16418;
		public const int HCLITID_PS_BORDER_TEXT = 16419;
		public const int HCLITID_PS_BORDER_OFFSET_LEFT = 16420;
		public const int HCLITID_PS_BORDER_OFFSET_RIGHT = 16421;
		public const int HCLITID_PS_BORDER_OFFSET_TOP = 16422;
		public const int HCLITID_PS_BORDER_OFFSET_BOTTOM = 16423;
		public const int HCLITID_PS_TAIL_TYPE = 16424;
		public const int HCLITID_PS_LINE_WRAP = 16425;
		public const int HCLITID_PS_TEXT_DIRECTION = 16432;
		/// <summary>
		/// PS_END is 0x4031, and the four keys after it (TABDEF to BORDER_FILL, 0x4032–0x4035) lie
		/// above END, so a scan that stops at END leaves them out.
		/// </summary>
		public const int HCLITID_PS_END = 16433;
		public const int HCLITID_PS_TABDEF = 16434;
		public const int HCLITID_PS_NUMBERING = 16435;
		public const int HCLITID_PS_BULLET = 16436;
		public const int HCLITID_PS_BORDER_FILL = 16437;

		public const int HCLSETID_AUTO_NUM = 1279; // 0x4FF

		public const int HCLITID_AUTONUM_NUM_TYPE = 16385;
		public const int HCLITID_AUTONUM_NEW_NUMBER = 16386;

		public const int HCLSETID_BULLET_SHAPE = 1280; // 0x500

		/// <summary>
		/// Nine items, 0x4001–0x4009.
		/// </summary>
		public const int HCLITID_BS_HAS_CHAR_SHAPE = 16385; // 0x4001
		public const int HCLITID_BS_CHAR_SHAPE = 16386; // 0x4002
		public const int HCLITID_BS_WIDTH_ADJUST = 16387; // 0x4003
		public const int HCLITID_BS_TEXT_OFFSET = 16388; // 0x4004
		public const int HCLITID_BS_ALIGNMENT = 16389; // 0x4005
		public const int HCLITID_BS_USE_INST_WIDTH = 16390; // 0x4006
		public const int HCLITID_BS_AUTO_INDENT = 16391; // 0x4007
		public const int HCLITID_BS_TEXT_OFFSET_TYPE = 16392; // 0x4008
		public const int HCLITID_BS_BULLET_CHAR = 16393; // 0x4009

		public const int HCLSETID_STYLE_ITEM = 1281; // 0x501

		public const int HCLITID_STYLE_TYPE = 16385; // 0x4001
		public const int HCLITID_STYLE_NAME_LOCAL = 16386; // 0x4002
		public const int HCLITID_STYLE_NAME_ENG = 16387; // 0x4003
		public const int HCLITID_STYLE_NEXT = 16388; // 0x4004
		public const int HCLITID_STYLE_LOCKFORM = 16389; // 0x4005
		public const int HCLITID_STYLE_CHAR_SHAPE = 16390; // 0x4006
		public const int HCLITID_STYLE_PARA_SHAPE = 16391; // 0x4007

		public const int HCLSETID_NUMBERING_SHAPE = 1282; // 0x502

		/// <summary>
		/// The numbering keys come in ten blocks of seven levels, and the low two hex digits read
		/// as decimal count 1 to 73. The key for block b (from 0, HAS_CHAR_SHAPE first) and level n
		/// is the hex number whose digits spell 7b + n + 1: ALIGNMENT is block 4, so level 2 gives
		/// 31, that is 0x4031 = 16433.
		/// </summary>
		public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL0 = 16385; // 0x4001
		public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL1 = 16386; // 0x4002
		public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL2 = 16387; // 0x4003
		public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL3 = 16388; // 0x4004
		public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL4 = 16389; // 0x4005
		public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL5 = 16390; // 0x4006
		public const int HCLITID_NS_HAS_CHAR_SHAPE_LEVEL6 = 16391; // 0x4007
		public const int HCLITID_NS_CHAR_SHAPE_LEVEL0 = 16392; // 0x4008
		public const int HCLITID_NS_CHAR_SHAPE_LEVEL1 = 16393; // 0x4009
		public const int HCLITID_NS_CHAR_SHAPE_LEVEL2 = 16400; // 0x4010
		public const int HCLITID_NS_CHAR_SHAPE_LEVEL3 = 16401; // 0x4011
		public const int HCLITID_NS_CHAR_SHAPE_LEVEL4 = 16402; // 0x4012
		public const int HCLITID_NS_CHAR_SHAPE_LEVEL5 = 16403; // 0x4013
		public const int HCLITID_NS_CHAR_SHAPE_LEVEL6 = 16404; // 0x4014
		public const int HCLITID_NS_WIDTH_ADJUST_LEVEL0 = 16405; // 0x4015
		public const int HCLITID_NS_WIDTH_ADJUST_LEVEL1 = 16406; // 0x4016
		public const int HCLITID_NS_WIDTH_ADJUST_LEVEL2 = 16407; // 0x4017
		public const int HCLITID_NS_WIDTH_ADJUST_LEVEL3 = 16408; // 0x4018
		public const int HCLITID_NS_WIDTH_ADJUST_LEVEL4 = 16409; // 0x4019
		public const int HCLITID_NS_WIDTH_ADJUST_LEVEL5 = 16416; // 0x4020
		public const int HCLITID_NS_WIDTH_ADJUST_LEVEL6 = 16417; // 0x4021
		public const int HCLITID_NS_TEXT_OFFSET_LEVEL0 = 16418; // 0x4022
		public const int HCLITID_NS_TEXT_OFFSET_LEVEL1 = 16419; // 0x4023
		public const int HCLITID_NS_TEXT_OFFSET_LEVEL2 = 16420; // 0x4024
		public const int HCLITID_NS_TEXT_OFFSET_LEVEL3 = 16421; // 0x4025
		public const int HCLITID_NS_TEXT_OFFSET_LEVEL4 = 16422; // 0x4026
		public const int HCLITID_NS_TEXT_OFFSET_LEVEL5 = 16423; // 0x4027
		public const int HCLITID_NS_TEXT_OFFSET_LEVEL6 = 16424; // 0x4028
		public const int HCLITID_NS_ALIGNMENT_LEVEL0 = 16425; // 0x4029
		public const int HCLITID_NS_ALIGNMENT_LEVEL1 = 16432; // 0x4030
		public const int HCLITID_NS_ALIGNMENT_LEVEL2 = 16433; // 0x4031
		public const int HCLITID_NS_ALIGNMENT_LEVEL3 = 16434; // 0x4032
		public const int HCLITID_NS_ALIGNMENT_LEVEL4 = 16435; // 0x4033
		public const int HCLITID_NS_ALIGNMENT_LEVEL5 = 16436; // 0x4034
		public const int HCLITID_NS_ALIGNMENT_LEVEL6 = 16437; // 0x4035
		public const int HCLITID_NS_USE_INST_WIDTH_LEVEL0 = 16438; // 0x4036
		public const int HCLITID_NS_USE_INST_WIDTH_LEVEL1 = 16439; // 0x4037
		public const int HCLITID_NS_USE_INST_WIDTH_LEVEL2 = 16440; // 0x4038
		public const int HCLITID_NS_USE_INST_WIDTH_LEVEL3 = 16441; // 0x4039
		public const int HCLITID_NS_USE_INST_WIDTH_LEVEL4 = 16448; // 0x4040
		public const int HCLITID_NS_USE_INST_WIDTH_LEVEL5 = 16449; // 0x4041
		public const int HCLITID_NS_USE_INST_WIDTH_LEVEL6 = 16450; // 0x4042
		public const int HCLITID_NS_AUTO_INDENT_LEVEL0 = 16451; // 0x4043
		public const int HCLITID_NS_AUTO_INDENT_LEVEL1 = 16452; // 0x4044
		public const int HCLITID_NS_AUTO_INDENT_LEVEL2 = 16453; // 0x4045
		public const int HCLITID_NS_AUTO_INDENT_LEVEL3 = 16454; // 0x4046
		public const int HCLITID_NS_AUTO_INDENT_LEVEL4 = 16455; // 0x4047
		public const int HCLITID_NS_AUTO_INDENT_LEVEL5 = 16456; // 0x4048
		public const int HCLITID_NS_AUTO_INDENT_LEVEL6 = 16457; // 0x4049
		public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL0 = 16464; // 0x4050
		public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL1 = 16465; // 0x4051
		public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL2 = 16466; // 0x4052
		public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL3 = 16467; // 0x4053
		public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL4 = 16468; // 0x4054
		public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL5 = 16469; // 0x4055
		public const int HCLITID_NS_TEXT_OFFSET_TYPE_LEVEL6 = 16470; // 0x4056
		public const int HCLITID_NS_STR_FORMAT_LEVEL0 = 16471; // 0x4057
		public const int HCLITID_NS_STR_FORMAT_LEVEL1 = 16472; // 0x4058
		public const int HCLITID_NS_STR_FORMAT_LEVEL2 = 16473; // 0x4059
		public const int HCLITID_NS_STR_FORMAT_LEVEL3 = 16480; // 0x4060
		public const int HCLITID_NS_STR_FORMAT_LEVEL4 = 16481; // 0x4061
		public const int HCLITID_NS_STR_FORMAT_LEVEL5 = 16482; // 0x4062
		public const int HCLITID_NS_STR_FORMAT_LEVEL6 = 16483; // 0x4063
		public const int HCLITID_NS_NUM_FORMAT_LEVEL0 = 16484; // 0x4064
		public const int HCLITID_NS_NUM_FORMAT_LEVEL1 = 16485; // 0x4065
		public const int HCLITID_NS_NUM_FORMAT_LEVEL2 = 16486; // 0x4066
		public const int HCLITID_NS_NUM_FORMAT_LEVEL3 = 16487; // 0x4067
		public const int HCLITID_NS_NUM_FORMAT_LEVEL4 = 16488; // 0x4068
		public const int HCLITID_NS_NUM_FORMAT_LEVEL5 = 16489; // 0x4069
		public const int HCLITID_NS_NUM_FORMAT_LEVEL6 = 16496; // 0x4070
		/// <summary>
		/// START_NUMBER, NEW_LIST and NUM_FORMAT continue the same count as 71, 72 and 73
		/// (0x4071–0x4073).
		/// </summary>
		public const int HCLITID_NS_START_NUMBER = 16497; // 0x4071
		public const int HCLITID_NS_NEW_LIST = 16498; // 0x4072
		public const int HCLITID_NS_NUM_FORMAT = 16499; // 0x4073

		public const int HCLSETID_STYLETEMPLATE = 1283; // 0x503

		/// <summary>
		/// The plural name lists sit at 0x4002 and 0x4003, the same numbers as
		/// HCLITID_STYLE_NAME_LOCAL and NAME_ENG under HCLSETID_STYLE_ITEM.
		/// </summary>
		public const int HCLITID_STYLETEMPLATE_FILENAME = 16385; // 0x4001
		public const int HCLITID_STYLE_NAME_LOCALS = 16386; // 0x4002
		public const int HCLITID_STYLE_NAME_ENGS = 16387; // 0x4003

		public const int HCLSETID_BORDER_FILL_EXT = 1284; // 0x504
		public const int HCLSETID_BORDER_FILL = 1285; // 0x505

		public const int HCLITID_BF_FILL_ATTR = 16385; // 0x4001

		public const int HCLSETID_SHAPE_OBJECT = 1287; // 0x507

		public const int HCLITID_SHAPE_DRAW_FILL_ATTR = 16385; // 0x4001

		public const int HCLSETID_SECDEF = 1296; // 0x510

		public const int HCLITID_SECDEF_OUTLINE_SHAPE = 16385; // 0x4001
		/// <summary>
		/// 0x7000 equals HCLITID_ACTION_BEGIN and HSLITID_ACTION_BEGIN, so this key lies in the
		/// action item range, unlike the 0x4001 key above it.
		/// </summary>
		public const int HCLITID_NUMBERINGSHAPE_NUMBER_TYPE = 28672; // 0x7000

		public const int HCLSETID_IMAGE_ATTR = 1297; // 0x511

		public const int HCLITID_IMAGE_FILENAME = 16385; // 0x4001
		public const int HCLITID_IMAGE_EMBEDDED = 16386; // 0x4002

		public const int HCLSETID_TABDEF = 1298; // 0x512
		public const int HCLITID_TD_AUTO_TAB_LEFT = 16385; // 0x4001
		public const int HCLITID_TD_AUTO_TAB_RIGHT = 16386; // 0x4002
		public const int HCLITID_TD_TAB_ITEM = 16387; // 0x4003

		public const int HCLSETID_DRAW_FILL_ATTR = 1299; // 0x513

		/// <summary>
		/// Read as decimal, the low two hex digits count 1 to 13: 0x4009 is followed by 0x4010
		/// (16393 then 16400).
		/// </summary>
		public const int HCLITID_DRAW_FILL_TYPE = 16385; // 0x4001
		public const int HCLITID_DRAW_FILL_GRADATION_TYPE = 16386; // 0x4002
		public const int HCLITID_DRAW_FILL_GRADATION_ANGLE = 16387; // 0x4003
		public const int HCLITID_DRAW_FILL_GRADATION_CENTERX = 16388; // 0x4004
		public const int HCLITID_DRAW_FILL_GRADATION_CENTERY = 16389; // 0x4005
		public const int HCLITID_DRAW_FILL_GRADATION_STEP = 16390; // 0x4006
		public const int HCLITID_DRAW_FILL_GRADATION_COLORNUM = 16391; // 0x4007
		public const int HCLITID_DRAW_FILL_GRADATION_COLOR = 16392; // 0x4008
		public const int HCLITID_DRAW_FILL_GRADATION_INDEXPOS = 16393; // 0x4009
		public const int HCLITID_DRAW_FILL_GRADATION_STEP_CENTER = 16400; // 0x4010
		public const int HCLITID_DRAW_FILL_WINBRUSH_FACECOLOR = 16401; // 0x4011
		public const int HCLITID_DRAW_FILL_WINBRUSH_HATCHCOLOR = 16402; // 0x4012
		public const int HCLITID_DRAW_FILL_WINBRUSH_HATCHSTYLE = 16403; // 0x4013

		public const int HCLSETID_STYLE = 1300; // 0x514

		public const int HCLITID_STYLE_APPLY = 16385; // 0x4001

		public const int HCLSETID_SHAPECOPYPASTE = 1301; // 0x515

		public const int HCLITID_SHAPECOPYPASTE_TYPE = 16385; // 0x4001
		public const int HCLITID_SHAPECOPYPASTE_CELL_ATTR = 16386; // 0x4002
		public const int HCLITID_SHAPECOPYPASTE_CELL_BORDER = 16387; // 0x4003
		public const int HCLITID_SHAPECOPYPASTE_CELL_FILL = 16388; // 0x4004
		public const int HCLITID_SHAPECOPYPASTE_TYPE_BODYANDCELL_CELLONLY = 16389; // 0x4005

		public const int HCLSETID_DROP_CAP = 1302; // 0x516

		public const int HCLITID_A_DROPCAP_STYLE = 16385; // 0x4001
		public const int HCLITID_A_DROPCAP_FACENAME = 16386; // 0x4002
		public const int HCLITID_A_DROPCAP_LINESTYLE = 16387; // 0x4003
		public const int HCLITID_A_DROPCAP_LINEWEIGHT = 16388; // 0x4004
		public const int HCLITID_A_DROPCAP_LINECOLOR = 16389; // 0x4005
		public const int HCLITID_A_DROPCAP_FACECOLOR = 16390; // 0x4006
		public const int HCLITID_A_DROPCAP_SPACING = 16391; // 0x4007

		public const int HCLSETID_LIST_PROPERTIES = 1303; // 0x517

		/// <summary>
		/// Listed before HCLSETID_IDIOM but one above it in value (1305 against 1304).
		/// </summary>
		public const int HCLSETID_SHAPEOBJECT_COPYPASTE = 1305; // 0x519

		public const int HCLSETID_IDIOM = 1304; // 0x518

		public const int HCLITID_IDIOM_INPUT_TEXT = 16385; // 0x4001
		public const int HCLITID_IDIOM_INPUT_TYPE = 16386; // 0x4002
		public const int HCLITID_IDIOM_IDIOM_TEXT = 16387; // 0x4003

		public const int HCLSETID_RECORD_MANAGER = 1306; // 0x51A

		public const int HCLITID_RM_ROW_RECORD_DATA = 16385; // 0x4001
		/// <summary>
		/// The range corners here are ordered cell 1 row, cell 1 col, cell 2 row, cell 2 col at
		/// 0x4002–0x4005.
		/// </summary>
		public const int HCLITID_RM_RANGE_CELL1_ROW = 16386; // 0x4002
		public const int HCLITID_RM_RANGE_CELL1_COL = 16387; // 0x4003
		public const int HCLITID_RM_RANGE_CELL2_ROW = 16388; // 0x4004
		public const int HCLITID_RM_RANGE_CELL2_COL = 16389; // 0x4005
		public const int HCLITID_RM_DIAGNOSIS = 16390; // 0x4006
		public const int HCLITID_RM_ROW_RECORD_INFO = 16391; // 0x4007
		public const int HCLITID_RM_CURRENT_RECORD_POS = 16392; // 0x4008
		public const int HCLITID_RM_IS_ROW_EDITABLE = 16393; // 0x4009

		public const int HCLSETID_PAGEDEF = 1307; // 0x51B
		/// <summary>
		/// The margin keys differ from the page-setup margin group: 16388 is HCLITID_PSM_RIGHT
		/// there but HCLITID_PAGEDEF_LEFT_MARGIN here. Read as decimal, the low hex digits count 1
		/// to 11.
		/// </summary>
		public const int HCLITID_PAGEDEF_PAPER_WIDTH = 16385; // 0x4001
		public const int HCLITID_PAGEDEF_PAPER_HEIGHT = 16386; // 0x4002
		public const int HCLITID_PAGEDEF_LANDSCAPE = 16387; // 0x4003
		public const int HCLITID_PAGEDEF_LEFT_MARGIN = 16388; // 0x4004
		public const int HCLITID_PAGEDEF_RIGHT_MARGIN = 16389; // 0x4005
		public const int HCLITID_PAGEDEF_TOP_MARGIN = 16390; // 0x4006
		public const int HCLITID_PAGEDEF_BOTTOM_MARGIN = 16391; // 0x4007
		public const int HCLITID_PAGEDEF_HEADER_LEN = 16392; // 0x4008
		public const int HCLITID_PAGEDEF_FOOTER_LEN = 16393; // 0x4009
		public const int HCLITID_PAGEDEF_GUTTER_LEN = 16400; // 0x4010
		public const int HCLITID_PAGEDEF_GUTTER_TYPE = 16401; // 0x4011

		public const int HCLSETID_DOCFIND_INFO = 1308; // 0x51C

		/// <summary>
		/// Items in this set start at 0x4012.
		/// </summary>
		public const int HCLITID_FIND_LIST_ID = 16402; // 0x4012
		public const int HCLITID_FIND_PARA_ID = 16403; // 0x4013
		public const int HCLITID_FIND_POS = 16404; // 0x4014

		public const int HCLSETID_FINDREPLACE = 1309; // 0x51D

		/// <summary>
		/// Read as decimal, the low two hex digits count 1 to 30 with no gap, so REGEXP (0x4022) is
		/// the 22nd key.
		/// </summary>
		public const int HCLITID_FNR_FINDSTRING = 16385; // 0x4001
		public const int HCLITID_FNR_REPLACESTRING = 16386; // 0x4002
		public const int HCLITID_FNR_DIRECTION = 16387; // 0x4003
		public const int HCLITID_FNR_MATCHCASE = 16388; // 0x4004
		public const int HCLITID_FNR_ALLWORDFORMS = 16389; // 0x4005
		public const int HCLITID_FNR_SEVERALWORDS = 16390; // 0x4006
		public const int HCLITID_FNR_USEWILDCARDS = 16391; // 0x4007
		public const int HCLITID_FNR_WHOLEWORDONLY = 16392; // 0x4008
		public const int HCLITID_FNR_AUTOSPELL = 16393; // 0x4009
		public const int HCLITID_FNR_REPLACEMODE = 16400; // 0x4010
		public const int HCLITID_FNR_IGNORE_FINDSTRING = 16401; // 0x4011
		public const int HCLITID_FNR_IGNORE_REPLACESTRING = 16402; // 0x4012
		public const int HCLITID_FNR_FIND_CHARSHAPE = 16403; // 0x4013
		public const int HCLITID_FNR_FIND_PARASHAPE = 16404; // 0x4014
		public const int HCLITID_FNR_REPLACE_CHARSHAPE = 16405; // 0x4015
		public const int HCLITID_FNR_REPLACE_PARASHAPE = 16406; // 0x4016
		public const int HCLITID_FNR_FIND_STYLE = 16407; // 0x4017
		public const int HCLITID_FNR_REPLACE_STYLE = 16408; // 0x4018
		public const int HCLITID_FNR_IGNORE_MESSAGE = 16409; // 0x4019
		public const int HCLITID_FNR_HANJA_FROMHANGUL = 16416; // 0x4020
		public const int HCLITID_FNR_JASO = 16417; // 0x4021
		public const int HCLITID_FNR_REGEXP = 16418; // 0x4022
		public const int HCLITID_FNR_FIND_TYPE = 16419; // 0x4023
		public const int HCLITID_FNR_SCOPE = 16420; // 0x4024
		public const int HCLITID_FNR_SEARCHBY = 16421; // 0x4025
		public const int HCLITID_FNR_LOOKIN = 16422; // 0x4026
		public const int HCLITID_FNR_MATCHBYTES = 16423; // 0x4027
		public const int HCLITID_FNR_MATCHCELL = 16424; // 0x4028
		public const int HCLITID_FNR_FIND_FORMAT = 16425; // 0x4029
		public const int HCLITID_FNR_REPLACE_FORMAT = 16432; // 0x4030

		public const int HCLSETID_PAGE_SETUP_HF_CS_FORMAT = 1310; // 0x51E

		public const int HCLSETID_PAGE_SETUP_HF_CS_FONT_TAB = 1311; // 0x51F
		/// <summary>
		/// HCLITID_PSHF_CS_FONT_TAB equals HCLSETID_PAGE_SETUP_HF_CS_FONT_TAB (1311). Its character
		/// keys run contiguously from 0x4001 to 0x401D and differ from the CHAR_SHAPE layout:
		/// PSHF_CS_BOLD is 0x4008, while CS_BOLD is 0x4071.
		/// </summary>
		public const int HCLITID_PSHF_CS_FONT_TAB = 1311; // 0x51F
		public const int HCLITID_PSHF_CS_FACE_NAME = 16385; // 0x4001
		public const int HCLITID_PSHF_CS_FONT_TYPE = 16386; // 0x4002
		public const int HCLITID_PSHF_CS_SIZE = 16387; // 0x4003
		public const int HCLITID_PSHF_CS_RATIO = 16388; // 0x4004
		public const int HCLITID_PSHF_CS_SPACING = 16389; // 0x4005
		public const int HCLITID_PSHF_CS_OFFSET = 16390; // 0x4006
		public const int HCLITID_PSHF_CS_HEIGHT = 16391; // 0x4007
		public const int HCLITID_PSHF_CS_BOLD = 16392; // 0x4008
		public const int HCLITID_PSHF_CS_ITALIC = 16393; // 0x4009
		public const int HCLITID_PSHF_CS_SMALL_CAPS = 16394; // 0x400A
		public const int HCLITID_PSHF_CS_EMBOSS = 16395; // 0x400B
		public const int HCLITID_PSHF_CS_ENGRAVE = 16396; // 0x400C
		public const int HCLITID_PSHF_CS_SUPERSCRIPT = 16397; // 0x400D
		public const int HCLITID_PSHF_CS_SUBSCRIPT = 16398; // 0x400E
		public const int HCLITID_PSHF_CS_USE_KERNING = 16399; // 0x400F
		public const int HCLITID_PSHF_CS_TEXT_COLOR = 16400; // 0x4010
		public const int HCLITID_PSHF_CS_SHADE_COLOR = 16401; // 0x4011
		public const int HCLITID_PSHF_CS_UNDERLINE_TYPE = 16402; // 0x4012
		public const int HCLITID_PSHF_CS_UNDERLINE_SHAPE = 16403; // 0x4013
		public const int HCLITID_PSHF_CS_UNDERLINE_COLOR = 16404; // 0x4014
		public const int HCLITID_PSHF_CS_SHADOW_TYPE = 16405; // 0x4015
		public const int HCLITID_PSHF_CS_SHADOW_OFFSET_X = 16406; // 0x4016
		public const int HCLITID_PSHF_CS_SHADOW_OFFSET_Y = 16407; // 0x4017
		public const int HCLITID_PSHF_CS_SHADOW_COLOR = 16408; // 0x4018
		public const int HCLITID_PSHF_CS_OUTLINE_TYPE = 16409; // 0x4019
		public const int HCLITID_PSHF_CS_STRIKEOUT_TYPE = 16410; // 0x401A
		public const int HCLITID_PSHF_CS_STRIKEOUT_SHAPE = 16411; // 0x401B
		public const int HCLITID_PSHF_CS_STRIKEOUT_COLOR = 16412; // 0x401C
		public const int HCLITID_PSHF_CS_DIAC_SYM_MARK = 16413; // 0x401D

		public const int HCLSETID_PRIVATE_REPLACE = 1328; // 0x530

		/// <summary>
		/// Twenty-five keys, contiguous from 0x4001 to 0x4019. The category order differs from the
		/// HCLITID_PRE_ keys below: 16387 is PIR_EMAIL here but PRE_FOREIGNERNO under
		/// HCLSETID_PRIVATE_REGULAR_EXP.
		/// </summary>
		public const int HCLITID_PIR_TELEPHONE = 16385; // 0x4001
		public const int HCLITID_PIR_RESIDENT = 16386; // 0x4002
		public const int HCLITID_PIR_EMAIL = 16387; // 0x4003
		public const int HCLITID_PIR_ACCOUNT = 16388; // 0x4004
		public const int HCLITID_PIR_CREDIT = 16389; // 0x4005
		public const int HCLITID_PIR_ADDRESS = 16390; // 0x4006
		public const int HCLITID_PIR_BIRTHDAY = 16391; // 0x4007
		public const int HCLITID_PIR_IPADDRESS = 16392; // 0x4008
		public const int HCLITID_PIR_FOREIGNERNO = 16393; // 0x4009
		public const int HCLITID_PIR_LICENSE = 16394; // 0x400A
		public const int HCLITID_PIR_PASSPORT = 16395; // 0x400B
		public const int HCLITID_PIR_USERDEF = 16396; // 0x400C
		public const int HCLITID_PIR_ETC = 16397; // 0x400D
		public const int HCLITID_PIR_MARK_CHARACTER_TYPE = 16398; // 0x400E
		public const int HCLITID_PIR_MARK_CHARACTER = 16399; // 0x400F
		public const int HCLITID_PIR_NO_MESSAGEBOX = 16400; // 0x4010
		public const int HCLITID_PIR_DEL_HYPERLINK = 16401; // 0x4011
		public const int HCLITID_PIR_TYPE = 16402; // 0x4012
		public const int HCLITID_PIR_PATTERN = 16403; // 0x4013
		public const int HCLITID_PIR_PATTERN_TYPE_INDEX = 16404; // 0x4014
		public const int HCLITID_PIR_RETURN_VALUE = 16405; // 0x4015
		public const int HCLITID_PIR_FOUND_TEXT_POS = 16406; // 0x4016
		public const int HCLITID_PIR_FOUND_TEXT_LENGTH = 16407; // 0x4017
		public const int HCLITID_PIR_FOUND_CELL_ROW = 16408; // 0x4018
		public const int HCLITID_PIR_FOUND_CELL_COL = 16409; // 0x4019

		public const int HCLSETID_SMART_TABLE = 1329; // 0x531

		/// <summary>
		/// Read as decimal, the low two hex digits count 1 to 11: 0x4009, then 0x4010 and 0x4011.
		/// </summary>
		public const int HCLITID_STR_RANGE = 16385; // 0x4001
		public const int HCLITID_STR_INCLUDE_HEADER = 16386; // 0x4002
		public const int HCLITID_STR_SHEET_INDEX = 16387; // 0x4003
		public const int HCLITID_STR_LAST_ERROR = 16388; // 0x4004
		public const int HCLITID_STR_STYLE_ELEMENT_MASK = 16389; // 0x4005
		public const int HCLITID_STR_ENABLE_STYLE_ELEMENT = 16390; // 0x4006
		public const int HCLITID_STR_TABLE_NAME = 16391; // 0x4007
		public const int HCLITID_STR_ORG_RANGE = 16392; // 0x4008
		public const int HCLITID_STR_SPECIAL_OPERATION = 16393; // 0x4009
		public const int HCLITID_STR_TABLE_SPOT_COL = 16400; // 0x4010
		public const int HCLITID_STR_TABLE_SPOT_ROW = 16401; // 0x4011

		public const int HCLSETID_SMART_TABLE_SUM_ROW = 1330; // 0x532

		/// <summary>
		/// Eight items, 0x4001–0x4008.
		/// </summary>
		public const int HCLITID_STSS_SUM_INDEX = 16385; // 0x4001
		public const int HCLITID_STSS_SUM_CUSTOM = 16386; // 0x4002
		public const int HCLITID_STSS_COL_INDEX = 16387; // 0x4003
		public const int HCLITID_STSS_SHEET_INDEX = 16388; // 0x4004
		public const int HCLITID_STSS_TABLE_SPOT_COL = 16389; // 0x4005
		public const int HCLITID_STSS_TABLE_SPOT_ROW = 16390; // 0x4006
		public const int HCLITID_STSS_SUM_CELL_COL = 16391; // 0x4007
		public const int HCLITID_STSS_SUM_CELL_ROW = 16392; // 0x4008

		public const int HCLSETID_PRIVATE_REGULAR_EXP = 1331; // 0x533

		public const int HCLITID_PRE_PHONE = 16385; // 0x4001
		public const int HCLITID_PRE_RESIDENT = 16386; // 0x4002
		public const int HCLITID_PRE_FOREIGNERNO = 16387; // 0x4003
		public const int HCLITID_PRE_EMAIL = 16388; // 0x4004
		public const int HCLITID_PRE_ACCOUNT = 16389; // 0x4005
		public const int HCLITID_PRE_CREDIT = 16390; // 0x4006
		public const int HCLITID_PRE_IPADDRESS = 16391; // 0x4007
		public const int HCLITID_PRE_BIRTHDAY = 16392; // 0x4008
		public const int HCLITID_PRE_ADDRESS = 16393; // 0x4009
		public const int HCLITID_PRE_USERDEF = 16394; // 0x400A
		public const int HCLITID_PRE_ETC = 16395; // 0x400B
		public const int HCLITID_PRE_MARK_CHARACTER = 16396; // 0x400C
		public const int HCLITID_PRE_REG_PATH = 16397; // 0x400D
		public const int HCLITID_PRE_INI_USER_PATH = 16398; // 0x400E
		public const int HCLITID_PRE_INI_APP_PATH = 16399; // 0x400F

		/// <summary>
		/// The value 1536 (0x600) is also held by the item HCLITID_MACRO_EXECUTESTOP further down.
		/// </summary>
		public const int HCLSETID_MACRO_EXECUTESTOP = 1536; // 0x600

		public const int HCLITID_MACRO_ME_NAME = 16385; // 0x4001

		public const int HCLSETID_MACRO_SECURIR = 1537; // 0x601

		public const int HCLITID_MACRO_SECURIR_FLAG = 16385; // 0x4001

		public const int HCLSETID_MACRO_EDIT = 1538; // 0x602

		public const int HCLITID_MACRO_IS_MAKE = 16386; // 0x4002

		public const int HCLSETID_CURRENT_BORDER_STYLE = 1539; // 0x603

		/// <summary>
		/// The values skip 0x400D, between OUTLINE_THICK (0x400C) and HORZ_INSIDE (0x400E), and
		/// 0x4015, between OUTLINE_COLOR (0x4014) and HINSIDE_COLOR (0x4016).
		/// </summary>
		public const int HCLITID_CBS_NONE = 16385; // 0x4001
		public const int HCLITID_CBS_BOTTOM = 16386; // 0x4002
		public const int HCLITID_CBS_LEFT = 16387; // 0x4003
		public const int HCLITID_CBS_RIGHT = 16388; // 0x4004
		public const int HCLITID_CBS_BOTTOM_DOUBLE = 16389; // 0x4005
		public const int HCLITID_CBS_BOTTOM_THICK = 16390; // 0x4006
		public const int HCLITID_CBS_TOP_BOTTOM = 16391; // 0x4007
		public const int HCLITID_CBS_TOP_BOTTOM_DOUBLE = 16392; // 0x4008
		public const int HCLITID_CBS_TOP_BOTTOM_THICK = 16393; // 0x4009
		public const int HCLITID_CBS_ALL = 16394; // 0x400A
		public const int HCLITID_CBS_OUTLINE = 16395; // 0x400B
		public const int HCLITID_CBS_OUTLINE_THICK = 16396; // 0x400C
		public const int HCLITID_CBS_HORZ_INSIDE = 16398; // 0x400E
		public const int HCLITID_CBS_VERT_INSIDE = 16399; // 0x400F
		public const int HCLITID_CBS_LEFT_COLOR = 16400; // 0x4010
		public const int HCLITID_CBS_RIGHT_COLOR = 16401; // 0x4011
		public const int HCLITID_CBS_TOP_COLOR = 16402; // 0x4012
		public const int HCLITID_CBS_BOTTOM_COLOR = 16403; // 0x4013
		public const int HCLITID_CBS_OUTLINE_COLOR = 16404; // 0x4014
		public const int HCLITID_CBS_HINSIDE_COLOR = 16406; // 0x4016
		public const int HCLITID_CBS_VINSIDE_COLOR = 16407; // 0x4017

		public const int HCLSETID_MANAGE_DEFINED_NAME = 1541; // 0x605

		public const int HCLSETID_APPLY_DEFINED_NAME = 1542; // 0x606

		public const int HCLITID_ADN_IGNORE_ABS_REF = 16385; // 0x4001
		public const int HCLITID_ADN_USE_ROW_COL_NAME = 16386; // 0x4002
		public const int HCLITID_ADN_OMIT_ROW_NAME = 16387; // 0x4003
		public const int HCLITID_ADN_OMIT_COL_NAME = 16388; // 0x4004
		public const int HCLITID_ADN_ROW_COL_ORDER = 16389; // 0x4005
		public const int HCLITID_ADN_APPLY_NAME_LIST = 16390; // 0x4006
		public const int HCLITIF_ADN_LAST_MODIFY_NAMES = 16391; // 0x4007

		public const int HCLSETID_FORMULA_APPLY_DEFINED_NAME = 1543; // 0x607

		public const int HCLSETID_PASTE_DEFINE_NAME = 1544; // 0x608

		public const int HCLITID_PDN_NAME_INDEX = 16385; // 0x4001
		public const int HCLITID_PDN_NAME_STRING = 16386; // 0x4002

		public const int HCLSETID_AUTO_SUM = 1545; // 0x609

		public const int HCLITID_AS_DIRECTION = 16385; // 0x4001
		public const int HCLITID_AS_IS_SINGLE_CELL = 16386; // 0x4002

		/// <summary>
		/// The pivot sets take 0x550–0x562, below the 0x600 block listed just before them, so the
		/// order in this file is not numeric order.
		/// </summary>
		public const int HCLSETID_PT_FUNCTION_DLG = 1360; // 0x550

		public const int HCLITID_PFD_FIELD_AREA = 16385; // 0x4001
		public const int HCLITID_PFD_ORIGIN_FIELD = 16386; // 0x4002
		public const int HCLITID_PFD_RESULT_NAME = 16387; // 0x4003
		public const int HCLITID_PFD_FUNCTION = 16388; // 0x4004
		public const int HCLITID_PFD_DATAFIELD = 16389; // 0x4005
		public const int HCLITID_PFD_SUBTOTAL_TYPE = 16390; // 0x4006
		public const int HCLITID_PFD_FIELD_INDEX = 16391; // 0x4007
		/// <summary>
		/// Each pivot set places its pivot ID at a different number: 0x4008 here, 0x400A for PFA_,
		/// 0x400D for PLD_, 0x4007 for PO_, 0x4018 for PTW_, 0x4001 for PIH_ and 0x4002 for PSD_,
		/// PG_ and POBJ_. Each set's own constant has to be used.
		/// </summary>
		public const int HCLITID_PFD_PIVOT_ID = 16392; // 0x4008
		public const int HCLITID_PFD_SET_FIELD_HIDE = 16393; // 0x4009
		public const int HCLITID_PFD_SHEET_INDEX = 16394; // 0x400A
		public const int HCLITID_PFD_DATA_FORAMT = 16395; // 0x400B
		public const int HCLITID_PFD_IS_PRESET = 16396; // 0x400C
		/// <summary>
		/// The value 1361 equals HCLSETID_PT_FIELD_ADVOPT directly below, below 0x4000 like the
		/// other page keys.
		/// </summary>
		public const int HCLITID_PFD_ADVOPT = 1361; // 0x551

		public const int HCLSETID_PT_FIELD_ADVOPT = 1361; // 0x551

		public const int HCLITID_PFA_AUTOSORT_TYPE = 16385; // 0x4001
		public const int HCLITID_PFA_AUTOSORT_USEDFIELD = 16386; // 0x4002
		public const int HCLITID_PFA_USE_AUTOSHOW = 16387; // 0x4003
		public const int HCLITID_PFA_AUTOSHOW_ASCEND = 16388; // 0x4004
		public const int HCLITID_PFA_AUTOSHOW_COUNT = 16389; // 0x4005
		public const int HCLITID_PFA_AUTOSHOW_USEDFIELD = 16390; // 0x4006
		public const int HCLITID_PFA_DATA_LIST = 16391; // 0x4007
		public const int HCLITID_PFA_FIELD_NAME = 16392; // 0x4008
		public const int HCLITID_PFA_FIELD_INDEX = 16393; // 0x4009
		public const int HCLITID_PFA_PIVOT_ID = 16394; // 0x400A
		public const int HCLITID_PFA_SHEET_INDEX = 16395; // 0x400B

		public const int HCLSETID_PT_LIST_DLG = 1362; // 0x552

		/// <summary>
		/// Nineteen items, contiguous in hex from 0x4001 to 0x4013.
		/// </summary>
		public const int HCLITID_PLD_LIST = 16385; // 0x4001
		public const int HCLITID_PLD_CHECK_LIST = 16386; // 0x4002
		public const int HCLITID_PLD_BUTTON_LEFT = 16387; // 0x4003
		public const int HCLITID_PLD_BUTTON_TOP = 16388; // 0x4004
		public const int HCLITID_PLD_BUTTON_RIGHT = 16389; // 0x4005
		public const int HCLITID_PLD_BUTTON_BOTTOM = 16390; // 0x4006
		public const int HCLITID_PLD_ITEMSTR_ARRAY = 16391; // 0x4007
		public const int HCLITID_PLD_ITEMCHK_ARRAY = 16392; // 0x4008
		public const int HCLITID_PLD_PIVOT_AREA = 16393; // 0x4009
		public const int HCLITID_PLD_FIELD_IDX = 16394; // 0x400A
		public const int HCLITID_PLD_PAGE_CURSEL = 16395; // 0x400B
		public const int HCLITID_PLD_HAS_UNCHACK = 16396; // 0x400C
		public const int HCLITID_PLD_PIVOT_ID = 16397; // 0x400D
		public const int HCLITID_PLD_SHEET_INDEX = 16398; // 0x400E
		public const int HCLITID_PLD_FIELD_LIST = 16399; // 0x400F
		public const int HCLITID_PLD_IS_COMPACT = 16400; // 0x4010
		public const int HCLITID_PLD_FIELD_INDEXS = 16401; // 0x4011
		public const int HCLITID_PLD_FIELD_NAMES = 16402; // 0x4012
		public const int HCLITID_PLD_ITEMINDEXES_ARRAY = 16403; // 0x4013

		public const int HCLSETID_PT_OPTION = 1363; // 0x553

		/// <summary>
		/// Read as decimal, the low two hex digits count 1 to 21: 0x4019 is followed by 0x4020.
		/// </summary>
		public const int HCLITID_PO_PIVOT_NAME = 16385; // 0x4001
		public const int HCLITID_PO_IS_COL_TOTAL = 16386; // 0x4002
		public const int HCLITID_PO_IS_ROW_TOTAL = 16387; // 0x4003
		public const int HCLITID_PO_IS_SHOW_EMPTY_CELL = 16388; // 0x4004
		public const int HCLITID_PO_EMPTY_CELL = 16389; // 0x4005
		public const int HCLITID_PO_IS_PIVOTWIZARD = 16390; // 0x4006
		public const int HCLITID_PO_PIVOT_ID = 16391; // 0x4007
		public const int HCLITID_PO_SHEET_INDEX = 16392; // 0x4008
		public const int HCLITID_PO_ERROR_TYPE = 16393; // 0x4009
		public const int HCLITID_PO_IS_MERGELABELS = 16400; // 0x4010
		public const int HCLITID_PO_INDENT = 16401; // 0x4011
		public const int HCLITID_PO_IS_ACROSSPAGELAY = 16402; // 0x4012
		public const int HCLITID_PO_WRAPPAGE = 16403; // 0x4013
		public const int HCLITID_PO_IS_DISPLAYERRORSTRING = 16404; // 0x4014
		public const int HCLITID_PO_ERRORSTRING = 16405; // 0x4015
		public const int HCLITID_PO_IS_AUTOFORMAT = 16406; // 0x4016
		public const int HCLITID_PO_IS_PRESERVEFORMATTING = 16407; // 0x4017
		public const int HCLITID_PO_IS_HIDEDRILLINDICATORS = 16408; // 0x4018
		public const int HCLITID_PO_IS_NOHEADERS = 16409; // 0x4019
		public const int HCLITID_PO_IS_SAVEDATA = 16416; // 0x4020
		public const int HCLITID_PO_IS_REFRESHONLOAD = 16417; // 0x4021

		public const int HCLSETID_PIVOT_TABLE_WIZARD = 1364; // 0x554

		/// <summary>
		/// PWD_ and PTW_ keys share one run from 0x4001 to 0x401E, then 0x401F is skipped and PTW_
		/// resumes at 0x4020.
		/// </summary>
		public const int HCLITID_PWD_DATA_POSITION = 16385; // 0x4001
		public const int HCLITID_PWD_KIND_OF_REPORT = 16386; // 0x4002
		public const int HCLITID_PWD_SRC_RANGE_CHANGED = 16387; // 0x4003
		public const int HCLITID_PWD_SRC_SELECT_RANGE = 16388; // 0x4004
		public const int HCLITID_PWD_PIVOT_POSITION = 16389; // 0x4005
		public const int HCLITID_PWD_SELECT_RANGE = 16390; // 0x4006
		public const int HCLITID_PWD_ACTIVE_SHEET = 16391; // 0x4007
		public const int HCLITID_PWD_PAGE = 16392; // 0x4008
		public const int HCLITID_PWD_PAGE_SEL_ITEM = 16393; // 0x4009
		public const int HCLITID_PWD_ROW = 16394; // 0x400A
		public const int HCLITID_PWD_COL = 16395; // 0x400B
		public const int HCLITID_PWD_DATA = 16396; // 0x400C
		public const int HCLITID_PWD_FIELD = 16397; // 0x400D
		public const int HCLITID_PWD_ALIAS_FIELD = 16398; // 0x400E
		public const int HCLITID_PWD_DATA_NAME = 16399; // 0x400F
		public const int HCLITID_PWD_DATA_FUNC = 16400; // 0x4010
		public const int HCLITID_PWD_DATA_IS_CHANGED = 16401; // 0x4011
		public const int HCLITID_PTW_CHK_COL_MAX = 16402; // 0x4012
		public const int HCLITID_PTW_COLS_TOTAL = 16403; // 0x4013
		public const int HCLITID_PTW_IS_WIZARD = 16404; // 0x4014
		public const int HCLITID_PTW_ACTION_TYPE = 16405; // 0x4015
		public const int HCLITID_PTW_DATA_AXIS = 16406; // 0x4016
		public const int HCLITID_PTW_DATA_POS = 16407; // 0x4017
		public const int HCLITID_PTW_PIVOT_ID = 16408; // 0x4018
		public const int HCLITID_PTW_PIVOT_SHEET_INDEX = 16409; // 0x4019
		public const int HCLITID_PWD_NEW_SHEET_NAME = 16410; // 0x401A
		public const int HCLITID_PWD_IS_CREATE_PIVOT = 16411; // 0x401B
		public const int HCLITID_PWD_DEFUALT_FIELD = 16412; // 0x401C
		public const int HCLITID_PWD_IS_PROTECTION = 16413; // 0x401D
		public const int HCLITID_PTW_EXTERN_TYPE = 16414; // 0x401E
		public const int HCLITID_PTW_CONNECTSTRING = 16416; // 0x4020
		public const int HCLITID_PTW_QUERYSTRING = 16417; // 0x4021
		/// <summary>
		/// The value 1363 equals HCLSETID_PT_OPTION.
		/// </summary>
		public const int HCLITID_PWD_OPTION = 1363; // 0x553

		public const int HCLSETID_PIVOT_ITEM_HIDE = 1365; // 0x555

		public const int HCLITID_PIH_PIVOT_ID = 16385; // 0x4001
		public const int HCLITID_PIH_VD_INDEXES = 16386; // 0x4002
		public const int HCLITID_PIH_VI_INDEXES = 16387; // 0x4003

		public const int HCLSETID_PIVOT_SHOWHIDE_DETAIL = 1366; // 0x556

		/// <summary>
		/// The PSD_ prefix also names the page-setup keys 1035–1039; those sit below 0x4000, while
		/// the PSD_ keys here start at 16385.
		/// </summary>
		public const int HCLITID_PSD_SHEET_INDEX = 16385; // 0x4001
		public const int HCLITID_PSD_PIVOT_ID = 16386; // 0x4002
		public const int HCLITID_PSD_HIDE_DETAIL = 16387; // 0x4003
		public const int HCLITID_PSD_VD_INDEX = 16388; // 0x4004
		public const int HCLITID_PSD_VI_INDEXES = 16389; // 0x4005

		public const int HCLSETID_PIVOT_GROUP = 1367; // 0x557

		/// <summary>
		/// PG_, PNGN_ and HXNLITID_ keys share one contiguous run, 0x4001–0x400E.
		/// </summary>
		public const int HCLITID_PG_SHEET_INDEX = 16385; // 0x4001
		public const int HCLITID_PG_PIVOT_ID = 16386; // 0x4002
		public const int HCLITID_PG_GROUP = 16387; // 0x4003
		public const int HCLITID_PG_VD_INDEX = 16388; // 0x4004
		public const int HCLITID_PG_GROUP_MODE = 16389; // 0x4005
		public const int HCLITID_PG_VI_INDEXES = 16390; // 0x4006
		public const int HCLITID_PNGN_GROUP_TYPE = 16391; // 0x4007
		public const int HCLITID_PNGN_MIN = 16392; // 0x4008
		public const int HCLITID_PNGN_MAX = 16393; // 0x4009
		public const int HCLITID_PNGN_AUTO_MIN = 16394; // 0x400A
		public const int HCLITID_PNGN_AUTO_MAX = 16395; // 0x400B
		public const int HCLITID_PNGN_UNIT = 16396; // 0x400C
		public const int HXNLITID_PNGN_SRC_MIN = 16397; // 0x400D
		public const int HXNLITID_PNGN_SRC_MAX = 16398; // 0x400E

		public const int HCLSETID_PIVOT_OBJECT = 1368; // 0x558

		public const int HCLITID_POBJ_SHEET_INDEX = 16385; // 0x4001
		public const int HCLITID_POBJ_PIVOT_ID = 16386; // 0x4002

		public const int HCLSETID_PIVOT_PROPERTY_FIELD = 1369; // 0x559

		/// <summary>
		/// The value 1368 equals HCLSETID_PIVOT_OBJECT, and HCLITID_PF_PIVOT_OBJECT under
		/// HCLSETID_PIVOT_FORMULA holds the same number.
		/// </summary>
		public const int HCLITID_PIVOT_OBJECT = 1368; // 0x558
		public const int HCLITID_PPF_FIELD_INDEX = 16385; // 0x4001
		public const int HCLITID_PPF_USED_PROPERTY_MEMBERS = 16386; // 0x4002

		public const int HCLSETID_PIVOT_FORMULA_OBJECT = 1377; // 0x561

		public const int HCLITID_PFO_FORMULA_TYPE = 16385; // 0x4001
		public const int HCLITID_PFO_FORMULA_NAME = 16386; // 0x4002
		public const int HCLITID_PFO_FORMULA_STRING = 16387; // 0x4003

		public const int HCLSETID_PIVOT_FORMULA = 1378; // 0x562

		public const int HCLITID_PF_PIVOT_OBJECT = 1368; // 0x558
		public const int HCLITID_PF_FIELD_LIST = 16385; // 0x4001

		public const int HCLSETID_DATA_DUPLICATION = 1379; // 0x563

		/// <summary>
		/// The corners come in the order row 1, row 2, col 1, col 2 at 0x4001–0x4004, the same
		/// order as HCLITID_GC_RANGE_.
		/// </summary>
		public const int HCLITID_DUPLICATION_RANGE_ROW_1 = 16385; // 0x4001
		public const int HCLITID_DUPLICATION_RANGE_ROW_2 = 16386; // 0x4002
		public const int HCLITID_DUPLICATION_RANGE_COL_1 = 16387; // 0x4003
		public const int HCLITID_DUPLICATION_RANGE_COL_2 = 16388; // 0x4004
		public const int HCLITID_DUPLICATION_HAS_HEADER_ROW = 16389; // 0x4005
		public const int HCLITID_DUPLICATION_HAS_HEADER_TEMP_ROW = 16390; // 0x4006
		public const int HCLITID_DUPLICATION_RANGE_DATA = 16391; // 0x4007
		public const int HCLITID_DUPLICATION_RANGE_COLS = 16392; // 0x4008

 		/// <summary>
 		/// These three equal HCLITID_DUPLICATION_RANGE_ROW_1, ROW_2 and COL_1 directly above
 		/// (16385–16387), so only the set ID they are read under tells them apart.
 		/// </summary>
 		public const int HCLITID_SYNC_XML_PATH = 16385;
		public const int HCLITID_SYNC_IS_AUTO = 16386;
		public const int HCLITID_SYNC_REFS_LIST = 16387;
		public const int HCLITID_MACRO_EXECUTESTOP = 1536; // 0x600

		/// <summary>
		/// 1792 (0x700) lies below 0x4000, like the other page keys, while ACTIVE_NUM is an
		/// ordinary 0x4001 item.
		/// </summary>
		public const int HCLITID_SHEET_TAB_LIST = 1792;
		public const int HCLITID_SHEET_TAB_LIST_ACTIVE_NUM = 16385;

		public const int HCLSETID_BRAILLE_CODE_SETTING = 1794;
		public const int HCLITID_BRAILLE_CONVERT_TYPE_OPTION = 16385;
		public const int HCLITID_BRAILLE_FONTFACE_NAME = 16386;
		public const int HCLITID_BRAILLE_CHAR_HEIGHT = 16387;
		
		/// <summary>
		/// Set 1552 is 0x610, and HCLSETID_COMMENT follows at 0x611.
		/// </summary>
		public const int HCLSETID_USER_DEFINED_GET_LIST = 1552;
		public const int HCLITID_UDGL_LIST = 16385;
		public const int HCLITID_UDGL_REF_STRING = 16386;
		public const int HCLITID_UDGL_IS_MULTICOL = 16387;
		public const int HCLITID_UDGL_IS_MULTIROW = 16388;
		public const int HCLITID_UDGL_IS_PROCESS_MULTIROW = 16389;
		public const int HCLITID_UDGL_IS_SAME_USER_ITEM = 16390;
		public const int HCLITID_UDGL_IS_IGNORE_BLANKCELL = 16391;

		public const int HCLSETID_COMMENT = 1553;
		public const int HCLITID_COMMENT_AUTHOR = 16385;
		public const int HCLITID_COMMENT_VISIBLE = 16386;
		public const int HCLITID_COMMENT_INDEX = 16387;
		public const int HCLITID_COMMENT_TEXT = 16388;
		public const int HCLITID_COMMENT_TEXT_START = 16389;
		public const int HCLITID_COMMENT_TEXT_OVERWRITE = 16390;
		/// <summary>
		/// Despite the HCLSETID_ prefix, these two continue the comment item run after 0x4006 as
		/// 0x4007 and 0x4008.
		/// </summary>
		public const int HCLSETID_COMMENT_ROW = 16391;
		public const int HCLSETID_COMMENT_COL = 16392;

		public const int HCLSETID_HANJA_INSERT = 1812; /** 0x714 */
		public const int HCLITID_INSERT_HANJA_VALUE = 16385; /** 0x4001 */

		public const int HCLSETID_AUTOMATION_APPLICATION_INPUTBOX = 1813; /** 0x715 */
		/// <summary>
		/// Nine items, contiguous from 0x4001 to 0x4009.
		/// </summary>
		public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_PROMPT = 16385; /** 0x4001 */
		public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_TITLE = 16386;  /** 0x4002 */
		public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_DEFAULT = 16387; /** 0x4003 */
		public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_LEFT = 16388; /** 0x4004 */
		public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_TOP = 16389; /** 0x4005 */
		public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_HELPFILE = 16390; /** 0x4006 */
		public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_HELPCONTEXTID = 16391; /** 0x4007 */
		public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_TYPE = 16392; /** 0x4008 */
		public const int HCLITID_AUTOMATION_APPLICATION_INPUTBOX_RETVALUE = 16393; /** 0x4009 */

		public const int HCLSETID_DATA_FILTER_COLOR = 1814; /** 0x716 */
		/// <summary>
		/// ROWS is 0x4001 and COL 0x4004; 0x4002 and 0x4003 are not used in this set.
		/// </summary>
		public const int HCLITID_DATA_FILTER_RANGE_ROWS = 16385; /** 0x4001 */
		public const int HCLITID_DATA_FILTER_RANGE_COL = 16388; /** 0x4004 */
		public const int HCLITID_DATA_FILTER_COLOR_FG = 16389; /** 0x4005 */
		public const int HCLITID_DATA_FILTER_COLOR_BG = 16390; /** 0x4006 */
		public const int HCLITID_DATA_FILTER_FILL_PATTERN = 16391; /** 0x4007 */
		public const int HCLITID_DATA_FILTER_ISCELL = 16392; /** 0x4008 */

		public const int HCLSETID_HELP_ABOUT = 1815; /** 0x717 */

		/// <summary>
		/// Twelve items, contiguous in hex from 0x4001 to 0x400C.
		/// </summary>
		public const int HCLITID_HA_LOGOIMAGEPATH = 16385; /** 0x4001 */
		public const int HCLITID_HA_PRODUCTNUMBER = 16386; /** 0x4002 */
		public const int HCLITID_HA_GROUP = 16387;        /** 0x4003) */
		public const int HCLITID_HA_USERNAME = 16388;     /** 0x4004) */
		public const int HCLITID_HA_VERSION = 16389;      /** 0x4005) */
		public const int HCLITID_HA_COMMONFOLDER = 16390; /** 0x4006) */
		public const int HCLITID_HA_SHAREDDATAFOLDER = 16391; /** 0x4007 */
		public const int HCLITID_HA_APPFOLDER = 16392;    /** 0x4008) */
		public const int HCLITID_HA_TEMPFOLDER = 16393;   /** 0x4009) */
		public const int HCLITID_HA_USERDATAFOLDER = 16394; /** 0x400A) */
		public const int HCLITID_HA_SYSTEMDATAFOLDER = 16395; /** 0x400B) */
		public const int HCLITID_HA_WORKFOLDER = 16396;   /** 0x400C) */

		public const int HCLSETID_CELL_MERGE_NOTIFY = 1816; /** 0x718 */
		public const int HCLITID_CMN_ALLSTRING = 16385; /** 0x4001 */

		public const int HCLITID_CMN_RESULT = 16385; /** 0x4001 */

		/// <summary>
		/// 0x800 (2048) lies inside the HCLSETID_COEGN range and above every HCL dialog set (the
		/// highest is 0x718). The HSL sets start one above it, at 0x801, and their items start at
		/// HSLITID_ACTION_BEGIN, 0x7000.
		/// </summary>
		public const int HSLSETID_ACTION_BEGIN = 0x800;
		public const int HSLITID_ACTION_BEGIN = 28672; // 0x00007000
		public const int HSLSETID_RECTF = 2049; // 0x00000801
		public const int HSLSETID_RECT = 2050; // 0x00000802
		public const int HSLSETID_POINTF = 2051; // 0x00000803
		public const int HSLSETID_POINT = 2052; // 0x00000804
		public const int HSLSETID_SIZEF = 2053; // 0x00000805
		public const int HSLSETID_SIZE = 2054; // 0x00000806
		public const int HSLSETID_LOGICAL_RECT = 2055; // 0x00000807
		public const int HSLSETID_LOGICAL_POINT = 2056; // 0x00000808
		public const int HSLSETID_LOGICAL_SIZE = 2057; // 0x00000809
		public const int HSLSETID_INDEX = 2058; // 0x0000080A
		public const int HSLSETID_INDEX_INT = 2059; // 0x0000080B
		public const int HSLSETID_PAIR_INDEX = 2060; // 0x0000080C
		public const int HSLSETID_WORDSHOP_PROPERTY = 2066; // 0x00000812
		public const int HSLSETID_SEGMENT_PROPERTY = 2067; // 0x00000813
		public const int HSLSETID_INSERT_MATH = 2138; // 0x0000085A
		public const int HSLSETID_TRANSLATE = 2148; // 0x00000864
		public const int HSLSETID_ROTATE = 2149; // 0x00000865
		public const int HSLSETID_UI_INDEX = 2150; // 0x00000866
		public const int HSLSETID_IMAGE_PROPERTY = 2152; // 0x00000868
		public const int HSLSETID_PATH_INFO = 2153; // 0x00000869
		public const int HSLSETID_LINE_WIDTH = 2156; // 0x0000086C
		public const int HSLSETID_DASH_STYLE = 2157; // 0x0000086D
		public const int HSLSETID_ARROW = 2158; // 0x0000086E
		public const int HSLSETID_ALIGN = 2159; // 0x0000086F
		public const int HSLSETID_ALIGN_MODE = 2160; // 0x00000870
		public const int HSLSETID_ORDER = 2161; // 0x00000871
		public const int HSLSETID_LOGICAL = 2164; // 0x00000874
		public const int HSLSETID_SHAPE_TYPE = 2165; // 0x00000875
		public const int HSLSETID_TEXT_PEN = 2166; // 0x00000876
		public const int HSLSETID_USER_CATALOG_ADD = 2251; // 0x000008CB

		/// <summary>
		/// 0xA000 (40960) is above HCLITID_ACTION_END (0x7FFF) and HCLSETID_USER (0x8000), so these
		/// keys fall outside every item range marked in this class.
		/// </summary>
		public const int HNCITID_DICTIONARY_BEGIN = 40960; // 0x0000A000
		public const int HNCITID_DICTIONARY_HANJA_KEYWORD = 40961; // 0x0000A001
		public const int HNCITID_DICTIONARY_HANJA_FORMAT = 40962; // 0x0000A002

		/// <summary>
		/// Each HSLITID group restarts at 0x7000. Rectangles use LEFT, TOP, RIGHT, BOTTOM at 0x7000
		/// + i for i from 0 to 3, and points and sizes use their first two slots, so RECT_LEFT,
		/// POINT_X and SIZE_CX all equal 28672.
		/// </summary>
		public const int HSLITID_RECTF_LEFT = 28672; // 0x00007000
		public const int HSLITID_RECTF_TOP = 28673; // 0x00007001
		public const int HSLITID_RECTF_RIGHT = 28674; // 0x00007002
		public const int HSLITID_RECTF_BOTTOM = 28675; // 0x00007003

		public const int HSLITID_RECT_LEFT = 28672; // 0x00007000
		public const int HSLITID_RECT_TOP = 28673; // 0x00007001
		public const int HSLITID_RECT_RIGHT = 28674; // 0x00007002
		public const int HSLITID_RECT_BOTTOM = 28675; // 0x00007003

		public const int HSLITID_POINTF_X = 28672; // 0x00007000
		public const int HSLITID_POINTF_Y = 28673; // 0x00007001

		public const int HSLITID_POINT_X = 28672; // 0x00007000
		public const int HSLITID_POINT_Y = 28673; // 0x00007001

		public const int HSLITID_SIZEF_CX = 28672; // 0x00007000
		public const int HSLITID_SIZEF_CY = 28673; // 0x00007001

		public const int HSLITID_SIZE_CX = 28672; // 0x00007000
		public const int HSLITID_SIZE_CY = 28673; // 0x00007001

		public const int HSLITID_LOGICAL_RECT_LEFT = 28672; // 0x00007000
		public const int HSLITID_LOGICAL_RECT_TOP = 28673; // 0x00007001
		public const int HSLITID_LOGICAL_RECT_RIGHT = 28674; // 0x00007002
		public const int HSLITID_LOGICAL_RECT_BOTTOM = 28675; // 0x00007003

		public const int HSLITID_LOGICAL_POINT_X = 28672; // 0x00007000
		public const int HSLITID_LOGICAL_POINT_Y = 28673; // 0x00007001

		public const int HSLITID_LOGICAL_SIZE_CX = 28672; // 0x00007000
		public const int HSLITID_LOGICAL_SIZE_CY = 28673; // 0x00007001
		/// <summary>
		/// Sets that carry one value key it at 0x7000, and PAIR_INDEX adds its second index at
		/// 0x7001.
		/// </summary>
		public const int HSLITID_INDEX_VAL = 28672; // 0x00007000
		public const int HSLITID_INDEX_INT_VAL = 28672; // 0x00007000
		public const int HSLITID_PAIR_INDEX_1 = 28672; // 0x00007000
		public const int HSLITID_PAIR_INDEX_2 = 28673; // 0x00007001
		public const int HSLITID_WORDSHOP_PROPERTY_TEMPLATE_INDEX = 28672; // 0x00007000
		public const int HSLITID_WORDSHOP_PROPERTY_FONT_SIZE = 28673; // 0x00007001
		public const int HSLITID_WORDSHOP_PROPERTY_FONT_ITALIC = 28674; // 0x00007002
		public const int HSLITID_WORDSHOP_PROPERTY_FONT_BOLD = 28675; // 0x00007003
		public const int HSLITID_WORDSHOP_PROPERTY_FONT_NAME = 28676; // 0x00007004
		public const int HSLITID_WORDSHOP_PROPERTY_SHAPE_INDEX = 28677; // 0x00007005
		public const int HSLITID_WORDSHOP_PROPERTY_STRING = 28678; // 0x00007006
		public const int HSLITID_SEGMENT_PROPERTY_KNOB_INDEX = 28672; // 0x00007000
		public const int HSLITID_SEGMENT_PROPERTY_INSERT_POINT = 28673; // 0x00007001
		public const int HSLITID_INSERT_MATH_INDEX = 28672; // 0x00007000
		public const int HSLITID_TRANSLATE_CX = 28672; // 0x00007000
		public const int HSLITID_TRANSLATE_CY = 28673; // 0x00007001
		public const int HSLITID_ROTATE_DELTA = 28672; // 0x00007000
		public const int HSLITID_GROUP_INDEX = 28672; // 0x00007000
		public const int HSLITID_ITEM_INDEX = 28673; // 0x00007001
		public const int HSLITID_IMAGE_PROPERTY_BRIGHTNESS = 28672; // 0x00007000
		public const int HSLITID_IMAGE_PROPERTY_CONTRAST = 28673; // 0x00007001
		public const int HSLITID_IMAGE_PROPERTY_ART_EFFECT_INDEX = 28674; // 0x00007002
		public const int HSLITID_PATH_NAMES = 28672; // 0x00007000
		public const int HSLITID_READ_ONLY = 28673; // 0x00007001
		public const int HSLITID_FILE_CLONE = 28674; // 0x00007002
		public const int HSLITID_EMBED = 28675; // 0x00007003
		public const int HSLITID_LINE_WIDTH = 28672; // 0x00007000
		public const int HSLITID_DASH_STYLE = 28672; // 0x00007000
		/// <summary>
		/// The size key for an arrow end is its arrow key + 2: ED_ARROW 0x7001 + 2 = 0x7003 =
		/// ED_ARROW_SIZE.
		/// </summary>
		public const int HSLITID_ST_ARROW = 28672; // 0x00007000
		public const int HSLITID_ED_ARROW = 28673; // 0x00007001
		public const int HSLITID_ST_ARROW_SIZE = 28674; // 0x00007002
		public const int HSLITID_ED_ARROW_SIZE = 28675; // 0x00007003
		/// <summary>
		/// ALIGN_STYLE and ALIGN_MODE are both 0x7000, one per set: HSLSETID_ALIGN (2159) and
		/// HSLSETID_ALIGN_MODE (2160).
		/// </summary>
		public const int HSLITID_ALIGN_STYLE = 28672; // 0x00007000
		public const int HSLITID_ALIGN_MODE = 28672; // 0x00007000
		public const int HSLITID_ORDER_STYLE = 28672; // 0x00007000
		public const int HSLITID_ORDER_OFFSET = 28673; // 0x00007001
		public const int HSLITID_VAL = 28672; // 0x00007000
		public const int HSLITID_SHAPE_TYPE = 28672; // 0x00007000
		public const int HSLITID_SHAPE_CONTENTS = 28673; // 0x00007001
		public const int HSLITID_TEXT_PEN_PROPERTIES = 28672; // 0x00007000
		public const int HSLITID_REMOVE_EFFECT_STYLE = 28673; // 0x00007001
		public const int HSLITID_USER_CATALOG_NAME = 28672; // 0x00007000
		public const int HSLITID_USER_CATALOG_PATH = 28673; // 0x00007001
		public const int HSLITID_USER_CATALOG_UI_INDEX = 28674; // 0x00007002
		public const int HSLITID_USER_CATALOG_HASH = 28675; // 0x00007003
		/// <summary>
		/// Eight keys, 0x7000–0x7007, with the two arrow flags last at 0x7006 and 0x7007.
		/// </summary>
		public const int HSLITID_INSERT_SHAPE_TYPE = 28672; // 0x00007000
		public const int HSLITID_INSERT_SHAPE_CENTER_X = 28673; // 0x00007001
		public const int HSLITID_INSERT_SHAPE_CENTER_Y = 28674; // 0x00007002
		public const int HSLITID_INSERT_SHAPE_WIDTH = 28675; // 0x00007003
		public const int HSLITID_INSERT_SHAPE_HEIGHT = 28676; // 0x00007004
		public const int HSLITID_INSERT_SHAPE_TEXT_TYPE = 28677; // 0x00007005
		public const int HSLITID_INSERT_SHAPE_IS_START_ARROW = 28678; // 0x00007006
		public const int HSLITID_INSERT_SHAPE_IS_END_ARROW = 28679; // 0x00007007
		public const int HSLSETID_INSERT_IMAGE = 2051; // 0x00000803
		/// <summary>
		/// Four keys, 0x7000–0x7003.
		/// </summary>
		public const int HSLITID_INSERT_IMAGE_INFO = 28672; // 0x00007000
		public const int HSLITID_INSERT_IMAGE_WIDTH = 28673; // 0x00007001
		public const int HSLITID_INSERT_IMAGE_HEIGHT = 28674; // 0x00007002
		public const int HSLITID_INSERT_IMAGE_APPLY_PLACEHOLDER = 28675; // 0x00007003
		public const int HSLSETID_SHAPE_TRANSFORMATION = 2052; // 0x00000804
		/// <summary>
		/// Six keys, 0x7000–0x7005, the width and height first.
		/// </summary>
		public const int HSLITID_SHAPE_TRANSFORMATION_WIDTH = 28672; // 0x00007000
		public const int HSLITID_SHAPE_TRANSFORMATION_HEIGHT = 28673; // 0x00007001
		public const int HSLITID_SHAPE_TRANSFORMATION_TRANSLATE = 28674; // 0x00007002
		public const int HSLITID_SHAPE_TRANSFORMATION_ROTATE_VAL = 28675; // 0x00007003
		public const int HSLITID_SHAPE_TRANSFORMATION_ROTATE_NORMAL = 28676; // 0x00007004
		public const int HSLITID_SHAPE_TRANSFORMATION_FLIP = 28677; // 0x00007005
		/// <summary>
		/// Seven keys, 0x7000–0x7006, the content first and then six font attributes.
		/// </summary>
		public const int HSLITID_INSERT_CHART_TITLE_CONTENT = 28672; // 0x00007000
		public const int HSLITID_INSERT_CHART_TITLE_FONT_NAME = 28673; // 0x00007001
		public const int HSLITID_INSERT_CHART_TITLE_FONT_SIZE = 28674; // 0x00007002
		public const int HSLITID_INSERT_CHART_TITLE_FONT_BOLD = 28675; // 0x00007003
		public const int HSLITID_INSERT_CHART_TITLE_FONT_ITALIC = 28676; // 0x00007004
		public const int HSLITID_INSERT_CHART_TITLE_FONT_UNDERLINE = 28677; // 0x00007005
		public const int HSLITID_INSERT_CHART_TITLE_FONT_COLOR = 28678; // 0x00007006
		/// <summary>
		/// Both diagram groups restart at 0x7000, so POINTS and MODEL_ID share 28672.
		/// </summary>
		public const int HSLITID_INSERT_DIAGRAM_POINTS = 28672; // 0x00007000
		public const int HSLITID_INSERT_DIAGRAM_SELECT_POINT = 28673; // 0x00007001
		public const int HSLITID_INSERT_DIAGRAM_MODEL_ID = 28672; // 0x00007000
		public const int HSLITID_INSERT_DIAGRAM_PARENT_ID = 28673; // 0x00007001
		public const int HSLITID_INSERT_DIAGRAM_TEXTBODY = 28674; // 0x00007002
	}
}
