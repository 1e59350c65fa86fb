/*
 * Defines the shared numeric and string constants, the small enums and three bit-packing helpers
 * for the Hcl code. It keeps no state, and no static initialiser runs. Most integer groups are one
 * of two kinds. Bit flags are meant to be ORed together and tested with &. Plain codes are meant
 * to be compared as whole values, and treating one kind as the other gives wrong tests. Several
 * groups pack more than one field into one integer, such as selection shape, selection kind and
 * content flags, or horizontal and vertical alignment. Masks and shifts that read them must follow
 * the layouts shown here.
 */
namespace Hcl.Define
{
    /// <summary>
    /// Holds only const members, nested enums and expression-bodied helpers, so every value is
    /// fixed at compile time. C# copies a const's value into each assembly that reads it, so when a
    /// value here changes, the assemblies that use it must be rebuilt to see the new value.
    /// </summary>
    public static class HclDef
    {
        /// <summary>
        /// -1 has every bit set in two's complement, so testing it with &amp; matches each
        /// eUpdateLayout flag, while eUpdateLayoutNone (0) matches none. The named flags are single
        /// bits (1, 2, 4, 8, 0x10, 0x20, 0x100, 0x200, 0x400) and may be ORed together. For
        /// example, status bar plus both scroll bars is 4 | 0x10 | 0x20 = 0x34.
        /// </summary>
        public const int eUpdateLayoutAll = -1;
        public const int eUpdateLayoutEqBarVisible = 2;
        public const int eUpdateLayoutFloatingWorkspace = 0x400;
        public const int eUpdateLayoutHScrollBarVisible = 0x10;
        public const int eUpdateLayoutNone = 0;
        public const int eUpdateLayoutSheetTabItems = 1;
        public const int eUpdateLayoutSheetTabsVisible = 8;
        public const int eUpdateLayoutStatusBarVisible = 4;
        public const int eUpdateLayoutToolBox = 0x100;
        public const int eUpdateLayoutVScrollBarVisible = 0x20;
        public const int eUpdateLayoutWorkspaceVisible = 0x200;
        /// <summary>
        /// These scroll bar selectors carry the values Win32 uses for SB_HORZ and SB_VERT, and the
        /// two DMORIENT values below match the Win32 DEVMODE orientation codes 1 and 2.
        /// </summary>
        public const int SB_HORZ = 0;
        public const int SB_VERT = 1;
        public const int DMORIENT_PORTRAIT = 1;
        public const int DMORIENT_LANDSCAPE = 2;
        public const string g_lpszComma = ",";
        public const string g_lpszCommaSpace = ", ";
        /// <summary>
        /// g_lpszCREnter is the two-character CR LF pair. The next constant holds only a single
        /// line feed (\n) despite its name, so choose between the two by the characters each one
        /// holds.
        /// </summary>
        public const string g_lpszCREnter = "\r\n";
        public const string g_lpszCarrigeReturn = "\n";
        public const string g_lpszNumZero = "0";
        public const string g_lpszSemiColon = ";";
        public const string HCL_RESLIB_FUNC_INFO = "HCellFuncWizRes";
        /// <summary>
        /// The three special colour values all share white's low 24 bits 0xffffff and differ only
        /// in the top byte (0xdf, 0xc0 and 0xff). A test that masks a colour to 24 bits therefore
        /// reads each of them as white, so they can only be recognised by comparing all 32 bits.
        /// </summary>
        public const uint HCL_RGB_AUTO = 0xdfffffff;
        public const uint HCL_RGB_BLACK = 0;
        public const uint HCL_RGB_DONTCARE = 0xc0ffffff;
        public const uint HCL_RGB_NONE = uint.MaxValue;
        public const uint HCL_RGB_WHITE = 0xffffff;
        /// <summary>
        /// These type tags are codes, not flags. Values 0 to 11 are consecutive, one per
        /// single-value kind, and the last three tags have 0x8000 set, so (tag &amp; 0x8000) != 0
        /// separates them from every scalar tag. ORing two tags gives no meaningful tag: PIT_I1 |
        /// PIT_I2 is 3, which is just PIT_I2 again.
        /// </summary>
        public const int PIT_NULL = 0;
        public const int PIT_BSTR = 1;
        public const int PIT_I1 = 2;
        public const int PIT_I2 = 3;
        public const int PIT_I4 = 4;
        public const int PIT_I = 5;
        public const int PIT_UI1 = 6;
        public const int PIT_UI2 = 7;
        public const int PIT_UI4 = 8;
        public const int PIT_UI = 9;
        public const int PIT_F = 10;
        public const int PIT_D = 11;
        public const int PIT_SET = 0x8000;
        public const int PIT_ARRAY = 0x8001;
        public const int PIT_BINDATA = 0x8002;
        /// <summary>
        /// Paste-part flags are single bits meant to be ORed. The composites further down are built
        /// from them; for example, kPasteFormats 0xf00 is NumberFormats 0x100 | MergedCells 0x200 |
        /// OtherFormats 0x400 | Borders 0x800.
        /// </summary>
        public const int kPasteValues = 1;
        public const int kPasteFormulas = 2;
        public const int kPasteComments = 0x10;
        public const int kPasteValidation = 0x20;
        public const int kPasteMergeCF = 0x40;
        public const int kPasteNumberFormats = 0x100;
        public const int kPasteMergedCells = 0x200;
        public const int kPasteOtherFormats = 0x400;
        public const int kPasteBorders = 0x800;
        public const int kPasteFormats = 0xf00;
        public const int kPasteColumnWidths = 0x1000;
        public const int kPasteValueFromText = 0x2000;
        /// <summary>
        /// kPasteAll sets all twelve low bits, so it excludes ColumnWidths 0x1000 and ValueFromText
        /// 0x2000, while kPasteAuto 0xffff covers both. Each AllExcept value is kPasteAll with one
        /// bit cleared: 0xfff &amp; ~0x800 = 0x7ff drops borders, &amp; ~0x10 = 0xfef drops
        /// comments, and &amp; ~0x2 = 0xffd drops formulas.
        /// </summary>
        public const int kPasteAll = 0xfff;
        public const int kPasteAuto = 0xffff;
        public const int kPasteAllExceptBorders = 0x7ff;
        public const int kPasteAllExceptComments = 0xfef;
        public const int kPasteAllExceptFormulas = 0xffd;
        /// <summary>
        /// These pairs add number formats to one content flag: 0x101 is Values 1 | NumberFormats
        /// 0x100, and 0x102 is Formulas 2 | NumberFormats 0x100.
        /// </summary>
        public const int kPasteValuesAndNumberFormats = 0x101;
        public const int kPasteFormulasAndNumberFormats = 0x102;
        /// <summary>
        /// Equals ColumnWidths 0x1000 | Validation 0x20.
        /// </summary>
        public const int _kPasteNoneCellAttr = 0x1020;
        /// <summary>
        /// Paste operation codes are a plain sequence from 0 to 4, not bits, so only one operation
        /// is named at a time. Their values 1 and 2 equal kPasteValues and kPasteFormulas, so they
        /// cannot share an integer with the paste flags without becoming indistinguishable.
        /// </summary>
        public const int kPasteOpNone = 0;
        public const int kPasteOpAdd = 1;
        public const int kPasteOpSub = 2;
        public const int kPasteOpMul = 3;
        public const int kPasteOpDiv = 4;
        /// <summary>
        /// These composite masks are ORs of the single-bit HCLAENV flags below. CELL_PR 0x121000 is
        /// NSELOBJ 0x100000 | SELCELL 0x20000 | NEDIT 0x1000, and CELL_PW adds NPSHEET 0x10 to give
        /// 0x121010.
        /// </summary>
        public const int HCLAENV_CELL_PR = 0x121000;
        public const int HCLAENV_CELL_PW = 0x121010;
        public const int HCLAENV_CHECK_LICENSE = 0x20000000;
        /// <summary>
        /// HCLAENV_CHECK_NETFFICE and HCLAENV_EDITANOTHER both equal 0x400, so a test of that bit
        /// is true for either name, and the two cannot be told apart inside one value.
        /// </summary>
        public const int HCLAENV_CHECK_NETFFICE = 0x400;
        public const int HCLAENV_EDIT = 0x800;
        public const int HCLAENV_EDITANOTHER = 0x400;
        public const int HCLAENV_EEDIT = 0x2000;
        /// <summary>
        /// The HCLAENV_EX values 1, 2, 4 and 8 reuse the bits of HCLAENV_WOMARKER,
        /// HCLAENV_NINPLACE, HCLAENV_PICKRANGEDLG and HCLAENV_NPBOOK. They only keep their own
        /// meaning in an integer held apart from the main HCLAENV flags.
        /// </summary>
        public const int HCLAENV_EX_DRM_EDIT = 1;
        public const int HCLAENV_EX_DRM_EXTRACT = 4;
        public const int HCLAENV_EX_DRM_PRINT = 2;
        public const int HCLAENV_EX_NOT_TOUCHFRAME = 8;
        public const int HCLAENV_MSHEET = 0x8000;
        public const int HCLAENV_NEDIT = 0x1000;
        public const int HCLAENV_NINPLACE = 2;
        public const int HCLAENV_NPBOOK = 8;
        public const int HCLAENV_NPFORMAT = 0x20;
        public const int HCLAENV_NPFORMATCOL = 0x80;
        public const int HCLAENV_NPFORMATROW = 0x40;
        public const int HCLAENV_NPOBJECTS = 0x100;
        public const int HCLAENV_NPPIVOT = 0x200;
        public const int HCLAENV_NPSHEET = 0x10;
        public const int HCLAENV_NSELALL = 0x400000;
        public const int HCLAENV_NSELCELL = 0x40000;
        public const int HCLAENV_NSELCHART = 0x2000000;
        public const int HCLAENV_NSELFORM = 0x4000000;
        public const int HCLAENV_NSELMEMO = 0x1000000;
        public const int HCLAENV_NSELMOBJ = 0x200000;
        public const int HCLAENV_NSELOBJ = 0x100000;
        public const int HCLAENV_NSELPIVOT = 0x8000000;
        public const int HCLAENV_NSELROWCOL = 0x800000;
        /// <summary>
        /// OBJ_PR 0xc5000 is SELOBJ 0x80000 | NSELCELL 0x40000 | SSHEET 0x4000 | NEDIT 0x1000, and
        /// OBJ_PW adds NPSHEET 0x10 to give 0xc5010. Next to the CELL pair, the SEL and NSEL bits
        /// for cells and objects are swapped, and SSHEET is set only here.
        /// </summary>
        public const int HCLAENV_OBJ_PR = 0xc5000;
        public const int HCLAENV_OBJ_PW = 0xc5010;
        public const int HCLAENV_PICKRANGEDLG = 4;
        public const int HCLAENV_SEL = 0x10000;
        public const int HCLAENV_SELACHART = 0x10000000;
        public const int HCLAENV_SELCELL = 0x20000;
        public const int HCLAENV_SELOBJ = 0x80000;
        public const int HCLAENV_SSHEET = 0x4000;
        public const int HCLAENV_WOMARKER = 1;
        /// <summary>
        /// These six single bits, spelled HCLAEVN, run from 0x10 to 0x200 and do not overlap the
        /// HCLAENV_EX values 1 to 8, so both sets fit into one integer without collision.
        /// </summary>
        public const int HCLAEVN_EX_TALRETEC_COMM = 0x10;
        public const int HCLAEVN_EX_TALRETEC_COMM_ADMIN = 0x40;
        public const int HCLAEVN_EX_TALRETEC_COMM_CHART = 0x100;
        public const int HCLAEVN_EX_TALRETEC_COMM_CONFLICT = 0x80;
        public const int HCLAEVN_EX_TALRETEC_COMM_FORMAT = 0x200;
        public const int HCLAEVN_EX_TALRETEC_COMM_PIVOT = 0x20;
        /// <summary>
        /// Number format categories form a plain sequence from -1 (eUnknown) to 11 (eUserDefined).
        /// They are codes to compare as whole values; as bits they would overlap, since eCurrency |
        /// eNumber is 3, which is eAccount.
        /// </summary>
        public const int eUnknown = -1;
        public const int eGeneral = 0;
        public const int eNumber = 1;
        public const int eCurrency = 2;
        public const int eAccount = 3;
        public const int eDate = 4;
        public const int eTime = 5;
        public const int ePercent = 6;
        public const int eFraction = 7;
        public const int eExponent = 8;
        public const int eString = 9;
        public const int eEtc = 10;
        public const int eUserDefined = 11;
        /// <summary>
        /// Object kinds run from 0 to 15, with each value used exactly once. Every value from -1 to
        /// -10 is also used once, and those name states rather than object kinds, so value &gt;= 0
        /// separates real kinds from those states.
        /// </summary>
        public const int HCL_OBJ_CAMERA = 8;
        public const int HCL_OBJ_CHART = 3;
        public const int HCL_OBJ_CHART_MULTI_SELECT = 12;
        public const int HCL_OBJ_DIAGRAM = 15;
        public const int HCL_OBJ_FORM = 4;
        public const int HCL_OBJ_GROUP = 7;
        public const int HCL_OBJ_MATH = 11;
        public const int HCL_OBJ_MEMO = 1;
        public const int HCL_OBJ_OBJ = 10;
        public const int HCL_OBJ_OLE = 5;
        public const int HCL_OBJ_PICTURE = 2;
        public const int HCL_OBJ_PIVOTTABLE = 14;
        public const int HCL_OBJ_SMARTTABLE = 13;
        public const int HCL_OBJ_TEXTBOX = 0;
        public const int HCL_OBJ_UNDETERMINE = -1;
        public const int HCL_OBJ_UNKNOWN = -3;
        public const int HCL_OBJ_UNSELECTED = -2;
        public const int HCL_OBJ_UNSELECTED_DATAN = -10;
        public const int HCL_OBJ_UNSELECTED_EDIT = -5;
        public const int HCL_OBJ_UNSELECTED_EQUATION = -9;
        public const int HCL_OBJ_UNSELECTED_FILE = -4;
        public const int HCL_OBJ_UNSELECTED_FORMAT = -8;
        public const int HCL_OBJ_UNSELECTED_INSERT = -7;
        public const int HCL_OBJ_UNSELECTED_VIEW = -6;
        public const int HCL_OBJ_VTCHART = 9;
        public const int HCL_OBJ_WORDSHOP = 6;
        /// <summary>
        /// This constant matches ContextMenuType.HNXLCTX_CHART_OBJECT, which the enum numbering
        /// gives 19 because members count up from HNXLCTX_CELL_CONTENTS = 2. Inserting an enum
        /// member before it would shift the enum value and break the match.
        /// </summary>
        public const int HNXLCTX_CHART_OBJECT = 19;
        /// <summary>
        /// Protection permissions are single bits meant to be ORed. HCL_PROT_DEFAULT_FLAGS 0x4400
        /// is SELECTLOCKEDCELLS 0x400 | SELECTUNLOCKEDCELLS 0x4000, so the default sets only those
        /// two bits. HCL_PROT_CONTENTS at 0x40000000 lies far above every other bit in the group.
        /// </summary>
        public const int HCL_PROT_AUTOFILTER = 0x1000;
        public const int HCL_PROT_CONTENTS = 0x40000000;
        public const int HCL_PROT_DEFAULT_FLAGS = 0x4400;
        public const int HCL_PROT_DELETECOLUMNS = 0x100;
        public const int HCL_PROT_DELETEROWS = 0x200;
        public const int HCL_PROT_FORMATCELLS = 4;
        public const int HCL_PROT_FORMATCOLUMNS = 8;
        public const int HCL_PROT_FORMATROWS = 0x10;
        public const int HCL_PROT_INSERTCOLUMNS = 0x20;
        public const int HCL_PROT_INSERTHYPERLINKS = 0x80;
        public const int HCL_PROT_INSERTROWS = 0x40;
        public const int HCL_PROT_OBJECTS = 1;
        public const int HCL_PROT_PIVOTTABLES = 0x2000;
        public const int HCL_PROT_SCENARIOS = 2;
        public const int HCL_PROT_SELECTLOCKEDCELLS = 0x400;
        public const int HCL_PROT_SELECTUNLOCKEDCELLS = 0x4000;
        public const int HCL_PROT_SORT = 0x800;
        public const int HCL_SCRIPTTYPE_VBA = 1;
        public const int HCL_SCRIPTTYPE_VBS = 2;
        /// <summary>
        /// Two kinds of value share this prefix. One kind is single bits from 1 (HNSFT_DIGIT) up to
        /// 0x10000 (HNSFT_DECAGON_CIRCLE_HANJA); only these can be ORed and tested with &amp;. The
        /// other kind is larger values between 9654 and 61694 that are not powers of two, and they
        /// overlap those bits: 9654 &amp; HNSFT_LATIN_SMALL (0x20) is nonzero, so these must be
        /// compared as whole values.
        /// </summary>
        public const int HNSFT_CHECK = 61692;
        public const int HNSFT_CHECK_IN_RECTANGLE = 61694;
        public const int HNSFT_CIRCLED_DIGIT = 2;
        public const int HNSFT_CIRCLED_HANGUL_JAMO = 0x800;
        public const int HNSFT_CIRCLED_HANGUL_SYLLABLE = 0x200;
        public const int HNSFT_CIRCLED_IDEOGRAPH = 0x4000;
        public const int HNSFT_CIRCLED_LATIN_CAPITAL = 0x40;
        public const int HNSFT_CIRCLED_LATIN_SMALL = 0x80;
        public const int HNSFT_DECAGON_CIRCLE = 0x8000;
        public const int HNSFT_DECAGON_CIRCLE_HANJA = 0x10000;
        public const int HNSFT_DIGIT = 1;
        public const int HNSFT_FILED_BIG_TRIANGLE = 9654;
        public const int HNSFT_FILLE_BIG_CIRCLE = 61548;
        public const int HNSFT_FILLE_BIG_DIAMOND = 61557;
        public const int HNSFT_FILLE_BIG_RECTANGLE = 61550;
        public const int HNSFT_FILLE_SMALL_CIRCLE = 61599;
        public const int HNSFT_FILLE_SMALL_DIAMOND = 61559;
        public const int HNSFT_FILLE_SMALL_RECTANGLE = 61607;
        public const int HNSFT_FINGER = 61510;
        public const int HNSFT_FOUR_DAIMOND = 61558;
        public const int HNSFT_HANGUL_JAMO = 0x400;
        public const int HNSFT_HANGUL_PHONETIC = 0x1000;
        public const int HNSFT_HANGUL_SYLLABLE = 0x100;
        public const int HNSFT_IDEOGRAPH = 0x2000;
        public const int HNSFT_LATIN_CAPITAL = 0x10;
        public const int HNSFT_LATIN_SMALL = 0x20;
        public const int HNSFT_RADIO = 61604;
        public const int HNSFT_ROMAN_CAPITAL = 4;
        public const int HNSFT_ROMAN_SMALL = 8;
        public const int HNSFT_STAR = 61611;
        public const int HNSFT_STROKE_CIRBLE = 61601;
        public const int HNSFT_STROKE_DIAMOND = 0x25c7;
        public const int HNSFT_STROKE_RECTANGLE = 61551;
        public const int HNSFT_STROKE_TRIANGLE = 9655;
        public const int ETDIR_LRTB = 1;
        public const int ETDIR_TBRL_VERTICAL = 8;
        public const int ETDIR_TBRL_VERTICAL_ALL = 0x10;
        public const int HWPPHD_BULLET = 3;
        public const int HWPPHD_NONE = 0;
        public const int HWPPHD_NUMBER = 2;
        /// <summary>
        /// A selection value packs three fields into 32 bits. Bits 28–31 give the selection shape
        /// (single, multi, rows, cols), and bits 24–27 say what was selected (one sheet, a cell,
        /// cells, an object). The low 24 bits hold the object-kind bits from HCL_SELECTED_DIAGRAM
        /// 0x100 to HCL_SELECTED_VTCHART 0x800000.
        /// </summary>
        public const uint HCL_SELECTED_SINGLE = 0x10000000;
        public const uint HCL_SELECTED_MULTI = 0x20000000;
        public const uint HCL_SELECTED_ROWS = 0x40000000;
        public const uint HCL_SELECTED_COLS = 0x80000000;
        public const uint HCL_SELECTED_SINGLE_SHEET = 0x1000000;
        public const uint HCL_SELECTED_CELL = 0x2000000;
        public const uint HCL_SELECTED_CELLS = 0x4000000;
        public const uint HCL_SELECTED_OBJECT = 0x8000000;
        /// <summary>
        /// ANDing with 0xffffff removes the shape and target fields and keeps only the kind bits.
        /// For example, SINGLE | OBJECT | CHART = 0x10000000 | 0x8000000 | 0x400000 = 0x18400000,
        /// and masking that leaves 0x400000, which is HCL_SELECTED_CHART.
        /// </summary>
        public const uint HCL_SELECTED_TYPE_MASK = 0xffffff;
        public const uint HCL_SELECTED_IMAGE = 0x100000;
        public const uint HCL_SELECTED_WORDSHOP = 0x200000;
        public const uint HCL_SELECTED_CHART = 0x400000;
        public const uint HCL_SELECTED_VTCHART = 0x800000;
        public const uint HCL_SELECTED_SHAPE = 0x10000;
        public const uint HCL_SELECTED_LINE = 0x20000;
        public const uint HCL_SELECTED_CAMERA = 0x40000;
        public const uint HCL_SELECTED_OLE = 0x80000;
        public const uint HCL_SELECTED_MATH = 0x1000;
        public const uint HCL_SELECTED_GROUP = 0x2000;
        public const uint HCL_SELECTED_MEMO = 0x4000;
        public const uint HCL_SELECTED_GROBJ = 0x8000;
        public const uint HCL_SELECTED_DIAGRAM = 0x100;
        public const uint HCL_SELECTED_WIDGET = 0x200;
        /// <summary>
        /// The HAS flags are ulong because each one is a single bit at position 48 or higher, from
        /// HAS_HYPERLINK_IN_RANGE (bit 48) through HAS_NUMBER (bit 63). Every uint HCL_SELECTED
        /// value is below 2^32, so both sets can be ORed into one ulong without any bit clashing.
        /// </summary>
        public const ulong HCL_SELECTED_HAS_SMARTTABLE = 0x1000000000000000L;
        public const ulong HCL_SELECTED_HAS_HYPERLINK = 0x2000000000000000L;
        public const ulong HCL_SELECTED_HAS_MEMO = 0x4000000000000000L;
        public const ulong HCL_SELECTED_HAS_NUMBER = 0x8000000000000000L;
        public const ulong HCL_SELECTED_HAS_SPARKLINE = 0x100000000000000L;
        public const ulong HCL_SELECTED_HAS_PIVOT_FIELD = 0x200000000000000L;
        public const ulong HCL_SELECTED_HAS_PIVOT_DATA = 0x400000000000000L;
        public const ulong HCL_SELECTED_HAS_STRING = 0x800000000000000L;
        public const ulong HCL_SELECTED_HAS_WIDGET = 0x10000000000000L;
        public const ulong HCL_SELECTED_HAS_DATE = 0x20000000000000L;
        public const ulong HCL_SELECTED_HAS_TIME = 0x40000000000000L;
        public const ulong HCL_SELECTED_HAS_FORMULA = 0x80000000000000L;
        public const ulong HCL_SELECTED_HAS_HYPERLINK_IN_RANGE = 0x1000000000000L;
        /// <summary>
        /// Autofill condition bits 1, 2, 4 and 8 can be ORed into one uint and tested one at a time
        /// with &amp;.
        /// </summary>
        public const uint HCL_AUTOFILL_LESS_THEN_TWO = 1;
        public const uint HCL_AUTOFILL_EQUAL_ZERO = 2;
        public const uint HCL_AUTOFILL_FILLABLE_NO_TEXTCELLS = 4;
        public const uint HCL_AUTOFILL_HAS_DATETIME_CELL = 8;
        /// <summary>
        /// Drop-item flags are single bits from 1 to 0x40. The three DROPEFFECT bits sit at 4, 8
        /// and 0x10, between the two move-direction bits and the selection and range bits.
        /// </summary>
        public const uint HCL_DROPITEM_DISABLE_MOVE_RIGHT = 1;
        public const uint HCL_DROPITEM_DISABLE_MOVE_DOWN = 2;
        public const uint HCL_DROPITEM_DROPEFFECT_MOVE = 4;
        public const uint HCL_DROPITEM_DROPEFFECT_COPY = 8;
        public const uint HCL_DROPITEM_DROPEFFECT_LINK = 0x10;
        public const uint HCL_DROPITEM_SELECT_SHEET_MORE_THEN_ONE = 0x20;
        public const uint HCL_DROPITEM_NATIVE_RANGE = 0x40;
        /// <summary>
        /// Hyperlink kinds form a plain sequence from 1 to 7. No kind uses 0, so a zeroed value
        /// matches none of them.
        /// </summary>
        public const int HYPERLINK_TYPE_URL = 1;
        public const int HYPERLINK_TYPE_CURDOC = 2;
        public const int HYPERLINK_TYPE_MAIL = 3;
        public const int HYPERLINK_TYPE_MAIL_OLD = 4;
        public const int HYPERLINK_TYPE_LOCALFILE = 5;
        public const int HYPERLINK_TYPE_UNC = 6;
        public const int HYPERLINK_TYPE_NEW_DOCUMENT = 7;
        /// <summary>
        /// Each of these equals an OpenAttr member: TEMPLATEOPEN 1, MODE_MRU 4, READONLYOPEN 0x40,
        /// AUTOSAVEOPEN 0x80, HCL_FILE_OPEN 0x200 and TEMPFILE 0x2000. HCL_FILE_OPEN_ATTACHMENT
        /// 0x10000 is the same bit as HCLFILEOPEN_PDFOPEN, so a test of that bit cannot separate
        /// those two names.
        /// </summary>
        public const int HCL_FILE_TEMPLATEOPEN = 1;
        public const int HCL_FILE_OPEN_MODE_MRU = 4;
        public const int HCL_FILE_READONLYOPEN = 0x40;
        public const int HCL_FILE_AUTOSAVEOPEN = 0x80;
        public const int HCL_FILE_OPEN = 0x200;
        public const int HCL_FILE_OPEN_TEMPFILE = 0x2000;
        public const int HCL_FILE_OPEN_ATTACHMENT = 0x10000;
        public const int HCL_MARGIN_PRESET_COUNT = 4;
        /// <summary>
        /// Error codes are whole numbers, not bits, and SSERROR_NONE (0) is the only no-error
        /// value. For example, 9 is SSERROR_TOO_MANY_HSS even though 8 | 1 would read as
        /// SSERROR_BAD_HSS plus SSERROR_GENERAL, so always compare a code as one value.
        /// </summary>
        public const int SSERROR_GENERAL = 1;
        public const int SSERROR_TOO_MANY_HSS = 9;
        public const int SSERROR_TOO_MANY_FONTS = 17;
        public const int SSERROR_TOO_MANY_SELECTED_RANGES = 18;
        public const int SSERROR_CONTINUE = 19;
        public const int SSERROR_STRING_TOO_LONG = 25;
        public const int SSERROR_FORMULA_TOO_LONG = 26;
        public const int SSERROR_TOO_MANY_OBJECTS = 36;
        public const int SSERROR_OBJECT_NOT_FOUND = 38;
        public const int SSERROR_VALIDATION_FAILED = 42;
        public const int SSERROR_MERGED_CELLS_CANNOT_OVERLAP = 51;
        public const int SSERROR_CANNOT_MERGE_HEADERS = 52;
        public const int SSERROR_INCOMPATIBLE_SHEET_NAME = 57;
        public const int SSERROR_ILLEGAL_MERGED_CELL_OPERATION = 65;
        public const int SSERROR_MERGED_CELLS_NOT_SAME_SIZE = 68;
        public const int SSERROR_DATA_ABSENT = 69;
        public const int SSERROR_INCORRECT_CHOICE = 71;
        public const int SSERROR_FILTER_TOOMANYITEMS = 72;
        public const int SSERROR_FILTER_TOP10_NO_NUMBERS_IN_RANGE = 73;
        public const int SSERROR_FAILED_ADDSCENARIO = 79;
        public const int SSERROR_WORDSHOPINSERTFAILED = 81;
        public const int SSERROR_WORDSHOPFONTFAILED = 82;
        public const int SSERROR_FOUND_SHEET_ONLY = 83;
        public const int SSERROR_TALRETEC_COMM_INVALID_ACTION = 85;
        public const int SSERROR_SHEETNAMEINUSE = 91;
        public const int SSERROR_UNSUPPORTED_FILE_VIEWER = 98;
        public const int SSERROR_MERGE_CELLS = 99;
        public const int SSERROR_SUPBOOK_UPDATE = 103;
        public const int SSERROR_SUPBOOK_FILE_NOT_FOUND = 104;
        public const int SSERROR_SUPBOOK_NOT_BIFF = 105;
        public const int SSERROR_SUPBOOK_SHEET_NOT_FOUND = 106;
        public const int SSERROR_SUPBOOK_NAME_NOT_FOUND = 107;
        public const int SSERROR_SUPBOOK_OPENED = 108;
        public const int SSERROR_PIVOT_EXCESS_SHEET_LIMIT = 110;
        public const int SSERROR_WRONG_PIVOT_FIELD_NAME = 111;
        public const int SSERROR_SURPLUS_ARGS = 114;
        public const int SSERROR_MERGE_CELLS_NOSTRING = 166;
        /// <summary>
        /// From here the codes are written partly in hex and are not in numeric order, so read each
        /// one by its value: 0x3b is 59 and SSERROR_CANCEL 0x17 is 23.
        /// </summary>
        public const int SSERROR_APPLYNAME_NO_RESULT = 0x3b;
        public const int SSERROR_BAD_ARGUMENT = 2;
        public const int SSERROR_BAD_ARRAY = 0x2e;
        public const int SSERROR_BAD_FORMULA = 4;
        public const int SSERROR_BAD_HSS = 8;
        public const int SSERROR_BAD_INPUTMASK = 0x29;
        public const int SSERROR_BAD_NUMBER_FORMAT = 0x10;
        public const int SSERROR_BAD_PREPARE_STATEMENT = 0x31;
        public const int SSERROR_BAD_RC = 7;
        public const int SSERROR_BAD_VALIDATIONRULE = 40;
        public const int SSERROR_BUF_TOO_SHORT = 5;
        public const int SSERROR_CAN_DO_BUT_CHECK_FILTER_REGION = 80;
        public const int SSERROR_CANCEL = 0x17;
        public const int SSERROR_CanNotWorkWithMergedCells = 92;
        public const int SSERROR_CANNOT_BE_MODIFIED_ARRAY = 94;
        public const int SSERROR_CANNOT_BE_MODIFIED_ARRAY_IF_LOCKED = 95;
        public const int SSERROR_CANNOT_BE_MODIFIED_OPTABLE = 96;
        public const int SSERROR_CANNOT_BE_MODIFIED_PIVOT = 0x76;
        public const int SSERROR_CANNOT_BE_MODIFIED_PTITEM_NULL = 120;
        public const int SSERROR_CANNOT_BE_MODIFIED_TABLE = 0x77;
        public const int SSERROR_CANNOT_DELINS_PIVOT = 0x66;
        public const int SSERROR_CANNOT_OVERLAP_PIVOT = 0x6d;
        public const int SSERROR_CANNOT_REPLACE_IN_VALUES = 0x37;
        public const int SSERROR_CANT_DELETE_NAME_IN_USE = 0x20;
        public const int SSERROR_CELL_NOT_FOUND = 11;
        public const int SSERROR_CF_FORMULA_INVALID = 0xe8;
        public const int SSERROR_CF_RANGE_INVALID = 0xe7;
        public const int SSERROR_CF_REF_TO_OTHERBOOK = 0xe9;
        public const int SSERROR_CF_VALUE_INVALID = 230;
        public const int SSERROR_CAN_NOT_DO_DUE_FILTER = 0x4c;
        public const int SSERROR_CANNOT_WORK_WITH_MERGED_CELLS = 0x43;
        public const int SSERROR_CANNOT_WORK_WITH_SPLIT_WINDOW = 70;
        public const int SSERROR_INTERSECT_PROTECTEDRANGE = 0x57;
        public const int SSERROR_INVALID_RANGE = 0x54;
        public const int SSERROR_INVALID_COPY_RANGE = 0x3f;
        public const int SSERROR_INVALID_COPY_RANGE_ADFILTER = 0x7b;
        public const int SSERROR_INVALID_CUT_RANGE = 0x61;
        public const int SSERROR_INVALID_FONTSIZE = 0x4e;
        public const int SSERROR_INVALID_FUNC = 0x73;
        public const int SSERROR_INVALID_NAME = 0x1f;
        public const int SSERROR_INVALID_OBJECT_TYPE = 0x25;
        public const int SSERROR_INVALID_ODBC_PARAMETER_BINDING = 0x2f;
        public const int SSERROR_INVALID_RANGE_FOR_ARRAY = 0x74;
        /// <summary>
        /// A few codes lie far above the rest: 7832 here, 8953, 7798 to 7801, and 10499 below. Any
        /// table or range check sized to the small codes would not cover them.
        /// </summary>
        public const int SSERROR_INVALID_RANGE_FOR_DIVIDE_TEXT = 7832;
        public const int SSERROR_INVALID_RANGE_FOR_OPTABLE = 0x75;
        public const int SSERROR_INVALID_REQUEST = 0x27;
        public const int SSERROR_INVALID_SCRIPT = 0x79;
        public const int SSERROR_INVALID_SHEET_NAME = 0x3a;
        public const int SSERROR_INVALID_STATEMENT_HANDLE = 0x30;
        public const int SSERROR_INSFFICIENT_ARGS = 0x71;
        public const int SSERROR_INSERT_COL = 0x3e;
        public const int SSERROR_INSERT_ROW = 0x3d;
        public const int SSERROR_INSERT_SHIFT_OFF_TABLE = 13;
        public const int SSERROR_LOCKED_BOOK = 0x4d;
        public const int SSERROR_LOCKED_CELLS_CANNOT_BE_MODIFIED = 0x1d;
        public const int SSERROR_LOCKED_DOCUMENT_CANNOT_BE_MODIFIED = 30;
        public const int SSERROR_LOCKED_SHEET_CANNOT_BE_MODIFIED = 100;
        public const int SSERROR_MergedCellsNotSameSize = 0x5d;
        public const int SSERROR_MULTI_RANGE_FOR_DIVIDE_TEXT = 8953;
        public const int SSERROR_NO_MEMORY = 3;
        public const int SSERROR_NO_ODBC_CONNECTION = 0x2b;
        public const int SSERROR_NO_TABLE = 10;
        public const int SSERROR_NO_WINDOW = 0x22;
        public const int SSERROR_NONE = 0;
        public const int SSERROR_NOT_ALL_RECORDS_COPIED = 0x4b;
        public const int SSERROR_NOT_AVAILABLE_IN_SAFE_MODE = 50;
        public const int SSERROR_NOT_FOUND = 6;
        public const int SSERROR_NOT_FOUND_CELLS = 0x70;
        public const int SSERROR_NOT_SAME_SIZE = 0x42;
        public const int SSERROR_NOTHING_TO_FAX = 0xa7;
        public const int SSERROR_NOTHING_TO_PASTE = 15;
        public const int SSERROR_NOTHING_TO_PRINT = 0x15;
        public const int SSERROR_NOTHING_TO_REPLACE = 0x38;
        public const int SSERROR_OPERATION_FOR_SINGLE_SELECTION = 90;
        public const int SSERROR_RANGE_HAS_LABEL = 0x65;
        public const int SSERROR_RANGES_INTERSECT = 0x58;
        public const int SSERROR_RANGES_MIXED = 0x59;
        public const int SSERROR_OUT_OF_SHEET = 12;
        public const int SSERROR_PARTIAL_MERGED_CELL = 0x35;
        public const int SSERROR_PASTE_DIFFERENT_SHAPE = 0x3c;
        public const int SSERROR_PASTE_INSERT_RANGE = 0x40;
        public const int SSERROR_PASTE_WOULD_OVERFLOW_SHEET = 0x1c;
        public const int SSERROR_POSSIBLE_DATA_LOSS = 0x36;
        public const int SSERROR_PRINT_MARGINS_DONT_FIT = 0x16;
        public const int SSERROR_PT_INVALID_ORIGINAL_SRC = 130;
        public const int SSERROR_PT_INVALID_FIELD_NAME = 0x83;
        public const int SSERROR_PT_HASNOT_ORIGINAL_SRC = 0x84;
        public const int SSERROR_PT_CANNOT_ITEMDRAG_SORTFIELD = 0x85;
        public const int SSERROR_PT_CANNOT_ITEMDRAG = 0x86;
        public const int SSERROR_PT_CHECK_COMPATIBLE_STYLE = 0x87;
        public const int SSERROR_REFERENCE_NOT_VALID = 0x4a;
        public const int SSERROR_SELECTION = 0x23;
        public const int SSERROR_CONTAIN_PROTECTEDRANGE = 0x56;
        public const int SSERROR_ONLY_ONE_RANGE = 14;
        public const int SSERROR_UNABLE_TO_FIND_NAME = 0x21;
        public const int SSERROR_UNABLE_TO_INITIALIZE_PRINTER = 0x18;
        public const int SSERROR_UNABLE_TO_LOAD_ODBC = 0x2c;
        public const int SSERROR_UNABLE_TO_OPEN_CLIPBOARD = 0x1b;
        public const int SSERROR_UNABLE_TO_OPEN_BIFF234 = 0xa5;
        public const int SSERROR_UNABLE_TO_OPEN_EXCEL = 0xa4;
        public const int SSERROR_UNSUPPORTED_FEATURE = 0x2d;
        public const int SSERROR_UNSUPPORTED_FILE = 0x9f;
        public const int SSERROR_USERNAMEINUSE = 0x7a;
        public const int SSERROR_USERLIST_EMPTY_STRING = 0x7c;
        public const int SSERROR_USERLIST_NO_TEXT = 0x7e;
        public const int SSERROR_USERLIST_NO_TEXT_RANGE = 0x80;
        public const int SSERROR_USERLIST_ONE_ITEM = 0x81;
        public const int SSERROR_USERLIST_SAME_ITEM = 0x7d;
        public const int SSERROR_USERLIST_SAME_ITEM_RANGE = 0x7f;
        /// <summary>
        /// The file open and save codes run from 140 to 200 (0xc8), with gaps between subgroups;
        /// for example, the SAVE codes start at 190.
        /// </summary>
        public const int SSERROR_FILE_UNABLE_TO_OPEN = 140;
        public const int SSERROR_FILE_NOT_FOUND = 0x8d;
        public const int SSERROR_FILE_INVALID = 0x8e;
        public const int SSERROR_FILE_UNSUPPORTED = 0x8f;
        public const int SSERROR_FILE_OPEN_CANCEL = 0x90;
        public const int SSERROR_FILE_HAS_INVALID_FORMULA = 0x91;
        public const int SSERROR_FILE_NOT_ENOUGH_MEMORY = 0x92;
        public const int SSERROR_FILE_PASSWORD_ERROR = 170;
        public const int SSERROR_FILE_UNSUPPORTED_ENCRYPTION = 0xab;
        public const int SSERROR_FILE_UNSUPPORTED_BIFF_VERSION = 0xb5;
        public const int SSERROR_FILE_CANCEL_OPEN_HNXL80 = 0xb6;
        public const int SSERROR_FILE_HIGHER_VERSION = 0xb7;
        public const int SSERROR_FILE_CSRF = 0xb8;
        public const int SSERROR_FILE_UNABLE_TO_SAVE = 190;
        public const int SSERROR_FILE_UNABLE_TO_FLUSH = 0xbf;
        public const int SSERROR_FILE_INVALID_SAVE_RANGE = 0xc0;
        public const int SSERROR_FILE_INVALID_SST = 0xc1;
        public const int SSERROR_FILE_INVALID_SRT = 0xc2;
        public const int SSERROR_FILE_INVALID_SCT = 0xc3;
        public const int SSERROR_FILE_SAVE_WEBDAV = 0xc4;
        public const int SSERROR_FILE_SAVE_THINKFREE = 0xc5;
        public const int SSERROR_FILE_LOAD_WEBDAV = 0xc6;
        public const int SSERROR_FILE_LOAD_THINKFREE = 0xc7;
        public const int SSERROR_FILE_LOCKED = 200;
        /// <summary>
        /// The data and table codes run from 0xcd (205) to 0xe1 (225), SSERROR_HCOMM_CS_ERROR
        /// follows at 226, and the conditional format codes above use 230 to 233.
        /// </summary>
        public const int SSERROR_DATA_FILTER_EMPTY_RANGE = 0xcd;
        public const int SSERROR_DATA_INVALID_REF = 210;
        public const int SSERROR_DATA_MULTI_RANGE = 0xd3;
        public const int SSERROR_DATA_WHOLE_RANGE = 0xd4;
        public const int SSERROR_DATA_TABLE_SAME_SHEET = 0xd5;
        public const int SSERROR_DATA_TABLE_RANGE = 0xd6;
        public const int SSERROR_DATA_INTERSECT_PT_ST = 0xd7;
        public const int SSERROR_DATA_TABLE_RANGE_FAIL = 0xd8;
        public const int SSERROR_DATA_TABLE_RESIZE_HEADER = 0xd9;
        public const int SSERROR_DATA_TABLE_RESIZE_TOP = 0xda;
        public const int SSERROR_DATA_TABLE_RESIZE_LEFT = 0xdb;
        public const int SSERROR_DATA_INTERSECT_AUTOFILTER = 220;
        public const int SSERROR_DATA_SMART_TABLE_CANNOT_MODIFY = 0xdd;
        public const int SSERROR_DATA_TABLE_INTERSECT_SOMETHING = 0xde;
        public const int SSERROR_DATA_TABLE_NO_PARENT_SHEET = 0xdf;
        public const int SSERROR_DATA_SMART_TABLE_MODIFY_FAIL = 0xe0;
        public const int SSERROR_DATA_SMART_TABLE_ERR_NO_MSG = 0xe1;
        public const int SSERROR_HCOMM_CS_ERROR = 0xe2;
        public const int SSERROR_FNR_NOTFOUND = 7798;
        public const int SSERROR_CELLS_NOT_SAME_SIZE = 7800;
        public const int SSERROR_DONOT_FILL_SERIES_MERGED_CELLS = 7801;
        public const int SSERROR_CANNOTDO_MULTISELECTRANGE = 10499;
        /// <summary>
        /// Horizontal alignment values run from 0 to 10, and HCL_HALIGN_MASK 15 keeps the low four
        /// bits, which is enough for the largest value, 10.
        /// </summary>
        public const int HCL_ALIGN_NONE = 0;
        public const int HCL_HALIGN_NONE = 0;
        public const int HCL_HALIGN_GENERAL = 1;
        public const int HCL_HALIGN_LEFT = 2;
        public const int HCL_HALIGN_CENTER = 3;
        public const int HCL_HALIGN_RIGHT = 4;
        public const int HCL_HALIGN_FILL = 5;
        public const int HCL_HALIGN_JUSTIFY = 6;
        public const int HCL_HALIGN_ACROSSCELLS = 7;
        public const int HCL_HALIGN_DISTRIBUTE_NEW = 8;
        public const int HCL_HALIGN_EQUALITY = 9;
        public const int HCL_HALIGN_DIVISION = 10;
        public const int HCL_HALIGN_MASK = 15;
        public const int HCL_VALIGN_NONE = 0;
        public const int HCL_VALIGN_TOP = 1;
        public const int HCL_VALIGN_CENTER = 2;
        public const int HCL_VALIGN_BOTTOM = 3;
        public const int HCL_VALIGN_JUSTIFY = 4;
        public const int HCL_VALIGN_DISTRIBUTED = 5;
        /// <summary>
        /// This mask covers bits 4–7 while the vertical values run from 1 to 5. To sit under it
        /// next to a horizontal value, a vertical value needs a shift of four. For example,
        /// (HCL_VALIGN_CENTER &lt;&lt; 4) | HCL_HALIGN_RIGHT = 0x24; then 0x24 &amp;
        /// HCL_HALIGN_MASK gives 4, and (0x24 &amp; 240) &gt;&gt; 4 gives 2.
        /// </summary>
        public const int HCL_VALIGN_MASK = 240;
        /// <summary>
        /// kClearAll 0xfff covers the low 12 bits, and each AllExcept value clears one bit: 0xfff
        /// &amp; ~0x100 = 0xeff drops kClearCF, and &amp; ~0x10 = 0xfef drops comments. The three
        /// kExClear bits at 0x1000, 0x2000 and 0x4000 lie outside kClearAll, so they must be ORed
        /// in separately.
        /// </summary>
        public const int kClearValues = 1;
        public const int kClearFormats = 2;
        public const int kClearComments = 0x10;
        public const int kClearObjects = 0x20;
        public const int kClearCF = 0x100;
        public const int kClearAll = 0xfff;
        public const int kClearAllExceptCF = 0xeff;
        public const int kClearAllExceptComments = 0xfef;
        public const int kExClearNotSameSmartTable = 0x1000;
        public const int kExClearSmartTableHeader = 0x2000;
        public const int kExClearSmartTableSumRow = 0x4000;

        /// <summary>
        /// Packs the low bit of type into bit 0 and value into the bits above it. For example,
        /// MAKE(1, 5) = (5 &lt;&lt; 1) | 1 = 11. Only type's low bit survives, so MAKE(2, 5) gives
        /// 10, the same as MAKE(0, 5). Shifts never throw in C#, so a value outside -2^30 to 2^30-1
        /// silently loses its top bit.
        /// </summary>
        public static int HCLURC_MAKE(int type, int value) => ((value << 1) | (type & 1));

        /// <summary>
        /// Returns bit 0, which is always 0 or 1, even for negative data: TYPE(-5) is 1.
        /// </summary>
        public static int HCLURC_TYPE(int data) => (data & 1);

        /// <summary>
        /// An arithmetic right shift drops the type bit and keeps the sign, so negative values
        /// round-trip. For example, MAKE(1, -3) = -6 | 1 = -5, and VALUE(-5) = -5 &gt;&gt; 1 = -3.
        /// </summary>
        public static int HCLURC_VALUE(int data) => (data >> 1);
        /// <summary>
        /// postOpenProc_reserved_2 is a uint because 0x80000000 is larger than int.MaxValue. If an
        /// int variable is ORed with it, C# promotes the expression to long, so cast explicitly
        /// wherever a 32-bit value is needed.
        /// </summary>
        public const int postOpenProc_reserved_1 = 1;
        public const int postOpenProc_openTextWizard = 2;
        public const int postOpenProc_recalcFormulas = 4;
        public const uint postOpenProc_reserved_2 = 0x80000000;
        public const int STPaste = 0;
        public const int STFill = 1;
        /// <summary>
        /// The selection codes 1 to 0x16 are a plain sequence, not bits; 3 is a single shape, not 1
        /// | 2. The WITH modifiers below start at 0x10000, above every code, so value &amp; 0xffff
        /// recovers the code. For example, SINGLE_RANGE | WITH_NUMBER | WITH_SINGLECELL = 1 |
        /// 0x40000 | 0x4000000 = 0x4040001, which masks back to 1.
        /// </summary>
        public const int CONTEXTMENU_SELECT_SINGLE_RANGE = 1;
        public const int CONTEXTMENU_SELECT_MULTI_RANGE = 2;
        public const int CONTEXTMENU_SELECT_SINGLE_SHAPE = 3;
        public const int CONTEXTMENU_SELECT_SINGLE_IMAGE = 4;
        public const int CONTEXTMENU_SELECT_SINGLE_CHART = 5;
        public const int CONTEXTMENU_SELECT_SINGLE_WORDSHOP = 6;
        public const int CONTEXTMENU_SELECT_MULTI_SHAPE = 7;
        public const int CONTEXTMUNU_SELECT_PIVOTTABLE = 8;
        public const int CONTEXTMENU_END_MULTI_SELECT = 9;
        public const int CONTEXTMENU_SELECT_OLE = 10;
        public const int CONTEXTMENU_SELECT_SEGMENT_ON_LINE = 11;
        public const int CONTEXTMENU_SELECT_SEGMENT_ON_POINT = 12;
        public const int CONTEXTMENU_SELECT_DIAGRAM = 13;
        public const int CONTEXTMENU_EXECUTE_HYPERLINK = 15;
        public const int CONTEXTMENU_EXECUTE_AUTOFILL = 0x10;
        public const int CONTEXTMENU_SELECT_ALL = 20;
        public const int CONTEXTMENU_SELECT_ROW = 0x15;
        public const int CONTEXTMENU_SELECT_COL = 0x16;
        public const int CONTEXTMENU_SELECT_WITH_HYPERLINK = 0x10000;
        public const int CONTEXTMENU_SELECT_WITH_SPARKLINE = 0x20000;
        public const int CONTEXTMENU_SELECT_WITH_NUMBER = 0x40000;
        public const int CONTEXTMENU_SELECT_WITH_MEMO = 0x80000;
        public const int CONTEXTMENU_SELECT_WITH_PIVOTFIELD = 0x100000;
        public const int CONTEXTMENU_SELECT_WITH_PIVOTDATA = 0x200000;
        public const int CONTEXTMENU_SELECT_WITH_STRING = 0x400000;
        public const int CONTEXTMENU_SELECT_WITH_VALUE_DATE = 0x1000000;
        public const int CONTEXTMENU_SELECT_WITH_VALUE_TIME = 0x2000000;
        public const int CONTEXTMENU_SELECT_WITH_SINGLECELL = 0x4000000;
        public const int CONTEXTMENU_SELECT_WITH_FORMULACELL = 0x8000000;
        public const int CONTEXTMENU_SELECT_WITH_SINGLESHEET = 0x10000000;

        /// <summary>
        /// Members from 0 to 29 are consecutive. From eSeries on the values jump (100, 360, 400,
        /// 440, 480, 520, 1000, 10000, 36000, 36260, 40000), and eLastFormIndex 75700 is larger
        /// than every other member. eTitle is 0, so it is also default(ChartFormIndex).
        /// </summary>
        public enum ChartFormIndex
        {
            eTitle = 0,
            eLegend = 1,
            eArea = 2,
            ePanel = 3,
            eTable = 4,
            eFloor = 5,
            eSideWall = 6,
            eBackWall = 7,
            eWalls = 8,
            ePrimaryCateogryAxis = 9,
            ePrimaryCateogryAxisTitle = 10,
            ePrimaryCateogryAxisMajorGridLine = 11,
            ePrimaryCateogryAxisMinorGridLine = 12,
            ePrimaryValueAxis = 13,
            ePrimaryValueAxisTitle = 14,
            ePrimaryValueAxisMajorGridLine = 15,
            ePrimaryValueAxisMinorGridLine = 16,
            ePrimaryValueAxisDisplayUnit = 17,
            eSecondaryCategoryAxis = 18,
            eSecondaryCategoryAxisTitle = 19,
            eSecondaryCategoryAxisMajorGridLine = 20,
            eSecondaryCategoryAxisMinorGridLine = 21,
            eSecondaryValueAxis = 22,
            eSecondaryValueAxisTitle = 23,
            eSecondaryValueAxisMajorGridLine = 24,
            eSecondaryValueAxisMinorGridLine = 25,
            eSecondaryValueAxisDisplayUnit = 26,
            eSeriesAxis = 27,
            eSeriesAxisMajorGridLine = 28,
            eSeriesAxisMinorGridLine = 29,
            eSeries = 100,
            eSeriesLine = 360,
            eUpBar = 400,
            eDownBar = 440,
            eDropLine = 480,
            eHiLowLine = 520,
            eSeriesDataLabel = 1000,
            eSeriesTrendline = 10000,
            eSeriesErrorBarYdir = 36000,
            eSeriesErrorBarXdir = 36260,
            eSeriesTrendlineLabel = 40000,
            eLastFormIndex = 75700
        }

        /// <summary>
        /// Only HNXLCTX_NONE (0) and HNXLCTX_CELL_CONTENTS (2) have explicit values, so no member
        /// equals 1 and each later member is one more than the one before. ROW_HEADER is 4, the
        /// chart members run from 19 to 45, and DIAGRAM_OBJECT is 52.
        /// </summary>
        public enum ContextMenuType
        {
            HNXLCTX_NONE,
            HNXLCTX_CELL_CONTENTS = 2,
            HNXLCTX_COL_HEADER,
            HNXLCTX_ROW_HEADER,
            HNXLCTX_PIC_OBJECT,
            HNXLCTX_WORDSHOP_OBJECT,
            HNXLCTX_NOTE_OBJECT,
            HNXLCTX_EXTERNAL_DATA,
            HNXLCTX_PIVOT_BASIC,
            HNXLCTX_PIVOT_DATA,
            HNXLCTX_PIVOT_PAGE,
            HNXLCTX_PIVOT_ROWCOL,
            HNXLCTX_SHEET_TAB_LIST,
            HNXLCTX_SHEET_CONTENT,
            HNXLCTX_STATUS,
            HNXLCTX_PREVIEW,
            HNXLCTX_SEGMENT_LINE_MENU,
            HNXLCTX_SEGMENT_POINT_MENU,
            HNXLCTX_CHART_OBJECT,
            HNXLCTX_CHART_OBJECT_TITLE,
            HNXLCTX_CHART_OBJECT_AXIS_TITLE,
            HNXLCTX_CHART_OBJECT_SERIES,
            HNXLCTX_CHART_OBJECT_LEGEND,
            HNXLCTX_CHART_OBJECT_AXIS,
            HNXLCTX_CHART_OBJECT_DATALABEL,
            HNXLCTX_CHART_OBJECT_GRIDLINES,
            HNXLCTX_CHART_OBJECT_CHARTLINES,
            HNXLCTX_CHART_OBJECT_LEGENDENTRY,
            HNXLCTX_CHART_OBJECT_PANEL,
            HNXLCTX_CHART_OBJECT_FLOOR,
            HNXLCTX_CHART_OBJECT_SIDEWALL,
            HNXLCTX_CHART_OBJECT_BACKWALL,
            HNXLCTX_CHART_OBJECT_WALL,
            HNXLCTX_CHART_OBJECT_TRENDLINE,
            HNXLCTX_CHART_OBJECT_TRENDLINE_LABEL,
            HNXLCTX_CHART_OBJECT_UPBAR,
            HNXLCTX_CHART_OBJECT_DOWNBAR,
            HNXLCTX_CHART_OBJECT_DROPLINE,
            HNXLCTX_CHART_OBJECT_HILOWLINE,
            HNXLCTX_CHART_OBJECT_SERIESLINE,
            HNXLCTX_CHART_OBJECT_ERRORBAR,
            HNXLCTX_CHART_OBJECT_CLUSTERED_CHART,
            HNXLCTX_CHART_OBJECT_VTCHART,
            HNXLCTX_CHART_OBJECT_VERT_TITLE,
            HNXLCTX_CHART_OBJECT_HORIZ_TITLE,
            HNXLCTX_AUTO_FILTER_MENU,
            HNXLCTX_SMART_TABLE_FILTER_MENU,
            HNXLCTX_PIVOT_FILTER_MENU,
            HNXLCTX_DROP_ITEM_MENU,
            HNXLCTX_AUTO_FILL_MENU,
            HNXLCTX_USER_CATALOG_MENU,
            HNXLCTX_DIAGRAM_OBJECT
        }

        /// <summary>
        /// The values are explicit, so the source order, with eXlsFileParse 2 listed after
        /// eXLSXCellValueParse 3, does not change them. eLocalParse 0 is also default(EParseType).
        /// </summary>
        public enum EParseType
        {
            eLocalParse = 0,
            eUsaParse = 1,
            eXLSXCellValueParse = 3,
            eXlsFileParse = 2
        }

        /// <summary>
        /// eFrameLayoutNull is 0, so it is the value of any field of this type that has not been
        /// set.
        /// </summary>
        public enum FrameLayout
        {
            eFrameLayoutNull = 0,
            eFrameLayoutNormal = 1,
            eFrameLayoutPrintPreview = 2
        }

        /// <summary>
        /// Normal is 0, so a field of this type that has not been set reads as Normal.
        /// </summary>
        public enum FrameMode
        {
            Normal = 0,
            NewFrame = 1,
            Hidden = 2,
            WithLauncher = 3,
            MinimizedHidden = 4
        }

        /// <summary>
        /// HNXLFRAMESAVE_ASKSAVEALL is 0, so default(FrameSaveOption) is the ask-first choice.
        /// </summary>
        public enum FrameSaveOption
        {
            HNXLFRAMESAVE_ASKSAVEALL = 0,
            HNXLFRAMESAVE_DONTSAVEALL = 1,
            HNXLFRAMESAVE_SAVEALL = 2,
            HNXLFRAMESAVE_CANCELSAVEALL = 3
        }

        /// <summary>
        /// eFileDefault and eFileCell9 are both 4, so they compare equal, and .NET does not promise
        /// which name Enum.ToString returns for 4. The values are listed out of numeric order and
        /// mix hex with decimal. eFileStgError (-2) and eFileUndetermined (-1) are negative, and
        /// eFileUnknown 0 is default(HclFileType).
        /// </summary>
        public enum HclFileType
        {
            eFileCell8 = 3,
            eFileCell9 = 4,
            eFileCellb = 5,
            eFileDBase = 0x4a,
            eFileDBaseTxt = 0x49,
            eFileDefault = 4,
            eFileExcel234 = 20,
            eFileExcel5 = 0x15,
            eFileExcel95 = 22,
            eFileExcel97 = 0x17,
            eFileHTML = 0x47,
            eFileHTMLDataOnly = 0x48,
            eFileLotus = 0x29,
            eFileMHTML = 0x4b,
            eFileNexcel1 = 1,
            eFileNexcel70 = 2,
            eFileODF = 0x5c,
            eFilePDF = 100,
            eFileQuery = 0x33,
            eFileSheet2000 = 0x1f,
            eFileSheetI = 0x20,
            eFileStgError = -2,
            eFileTemplate7 = 0x51,
            eFileTemplate8 = 0x52,
            eFileTemplate9 = 0x53,
            eFileTextCSV = 0x3f,
            eFileTextOut = 0x42,
            eFileTextPrn = 0x40,
            eFileTextTsv = 0x43,
            eFileTextTxt = 0x3d,
            eFileTextUni = 0x41,
            eFileTextValOnly = 0x3e,
            eFileUnknown = 0,
            eFileUndetermined = -1,
            eFileOOX = 0x5b,
            eFileWorksheet = 200,
            eFileXlsb = 0x5d,
            eFileXlsm = 0x5e,
            eFileXlt = 0x61,
            eFileXltm = 0x60,
            eFileXltx = 0x5f
        }

        /// <summary>
        /// Each member is a single bit, and the enum has no [Flags] attribute. ORed members still
        /// combine through casts, but ToString prints such a combination as a plain number. No
        /// member is 0, so default(OpenAttr) matches none. HCL_FILE_OPEN 0x200 breaks the naming
        /// pattern but is an ordinary bit like the others.
        /// </summary>
        public enum OpenAttr
        {
            HNXLFILEOPEN_ASCOPY = 0x400,
            HNXLFILEOPEN_AUTOMATION = 0x800,
            HNXLFILEOPEN_AUTOMATION_HIDE = 0x1000,
            HNXLFILEOPEN_AUTOSAVEOPEN = 0x80,
            HNXLFILEOPEN_COMMOPEN = 0x8000,
            HNXLFILEOPEN_DISTRIBUTEOPEN = 8,
            HNXLFILEOPEN_FORCE_MODIFIED = 0x80000,
            HNXLFILEOPEN_MODE_DOCSUMMARY = 0x20,
            HNXLFILEOPEN_MODE_FORCEOPEN = 0x10,
            HNXLFILEOPEN_MODE_MRU = 4,
            HNXLFILEOPEN_NETFFICE = 0x20000,
            HNXLFILEOPEN_PROMPT_REVERT = 2,
            HNXLFILEOPEN_READONLYOPEN = 0x40,
            HNXLFILEOPEN_REMOVABLEOPEN = 0x100,
            HNXLFILEOPEN_SHELLOPEN = 0x4000,
            HNXLFILEOPEN_TEMPFILE = 0x2000,
            HNXLFILEOPEN_TEMPLATEOPEN = 1,
            HNXLFILEOPEN_USE_ORG_FILE = 0x40000,
            HCL_FILE_OPEN = 0x200,
            HCLFILEOPEN_PDFOPEN = 0x10000
        }

        /// <summary>
        /// HNXLFILEOPEN_NEWFRAME is 0, so an OpenType that has not been set means NEWFRAME, not the
        /// current frame.
        /// </summary>
        public enum OpenType
        {
            HNXLFILEOPEN_CURFRAME = 1,
            HNXLFILEOPEN_FORCENEWFRAME = 2,
            HNXLFILEOPEN_NEWFRAME = 0
        }

        /// <summary>
        /// Values 0 to 10 name the flat panel kinds, and 11 to 15 repeat five of them under 3D
        /// names. AreaPanelType 0 is default(PanelType).
        /// </summary>
        public enum PanelType
        {
            AreaPanelType = 0,
            BarPanelType = 1,
            BubblePanelType = 2,
            DoughnutPanelType = 3,
            OfPiePanelType = 4,
            LinePanelType = 5,
            PiePanelType = 6,
            RadarPanelType = 7,
            ScatterPanelType = 8,
            StockPanelType = 9,
            SurfacePanelType = 10,
            Area3DPanelType = 11,
            Bar3DPanelType = 12,
            Line3DPanelType = 13,
            Pie3DPanelType = 14,
            Surface3DPanelType = 15
        }

        /// <summary>
        /// Each member is a distinct single bit from 1 to 0x2000, so save options can be ORed, for
        /// example HNXLFILESAVE_AS | HNXLFILESAVE_AS_PDF = 0x82. No member is 0.
        /// </summary>
        public enum SaveAttr
        {
            HNXLFILESAVE = 1,
            HNXLFILESAVE_AS = 2,
            HNXLFILESAVE_AS_WEBPAGE = 4,
            HNXLFILESAVE_AUTOMATION = 8,
            HNXLFILESAVE_AS_AUTOMATION = 0x10,
            HNXLFILESAVE_CLOSE_AUTOMATION = 0x20,
            HNXLFILESAVE_READONLY = 0x40,
            HNXLFILESAVE_AS_PDF = 0x80,
            HNXLFILESAVE_TALRETEC_COMM = 0x100,
            HNXLFILESAVE_NETFFICE = 0x200,
            HNXLFILESAVE_COPY_AS = 0x400,
            HNXLFILESAVE_FORCE_OVERWRITE = 0x800,
            HNXLFILESAVE_CURRENTSHEETONLY = 0x1000,
            HNXLFILESAVE_SAVEANDOPEN = 0x2000
        }

        /// <summary>
        /// The values pair by scheme: each NO_SLASH value is its SLASH value plus 4. The two low
        /// bits pick the scheme (HTTP 0, FTP 1, GOPHER 2, FILE 3), and bit 4 marks the no-slash
        /// form; for example, URL_FTP_NO_SLASH is 1 | 4 = 5.
        /// </summary>
        public enum UrlType
        {
            URL_FILE_NO_SLASH = 7,
            URL_FILE_SLASH = 3,
            URL_FTP_NO_SLASH = 5,
            URL_FTP_SLASH = 1,
            URL_GOPHER_NO_SLASH = 6,
            URL_GOPHER_SLASH = 2,
            URL_HTTP_NO_SLASH = 4,
            URL_HTTP_SLASH = 0
        }

        /// <summary>
        /// The item of a form control's property set that holds its WIDGET_TYPE.
        /// </summary>
        public const int PARA_WIDGET_TYPE = 16555;

        /// <summary>
        /// Each widget kind is a distinct single bit from 1 to 0x100, so a set of kinds fits into
        /// one integer, for example WIDGET_CHECKBOX | WIDGET_RADIOBUTTON = 0x42. No member is 0, so
        /// default(WIDGET_TYPE) names no widget.
        /// </summary>
        public enum WIDGET_TYPE
        {
            WIDGET_BUTTON = 1,
            WIDGET_CHECKBOX = 2,
            WIDGET_COMBOBOX = 4,
            WIDGET_GROUPBOX = 8,
            WIDGET_LABEL = 0x10,
            WIDGET_LISTBOX = 0x20,
            WIDGET_RADIOBUTTON = 0x40,
            WIDGET_SCROLLBAR = 0x80,
            WIDGET_SPINBUTTON = 0x100
        }
    }
}
