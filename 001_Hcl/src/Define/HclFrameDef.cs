/*
 * Defines integer keys for settings and frame properties, plus an index for each function
 * category. The keys fall into two blocks: 0 to 67 under the registry comment and 100 to 148 under
 * the frame comment, with 68 to 99 left empty, so a key's block can be told from its number.
 * Category indexes restart at 0 and overlap the first block, so a number's meaning depends on
 * where it is passed. HNXLPASSWD_OPEN_MAX_LEN is a length of 256, not a key, though it sits among
 * them. Every member is const and compiled into its callers.
 */
namespace Hcl.Define
{
    /// <summary>
    /// HclFrame에서 사용하는 Type 정의 
    /// </summary>
    public static class HclFrameDef
    {
        //Registry에서 관리하는 값들
        public const int HNXLPASSWD_OPEN_MAX_LEN                    = 256;
        /// <summary>
        /// The first block runs consecutively from 0 with no gaps or duplicates, so a new key
        /// should take 68, the next free number, instead of shifting existing values; because
        /// values are compiled into callers, renumbering would make older builds address the wrong
        /// setting.
        /// </summary>
        public const int HNXLOPENOPTION_OPEN_FLAG                   = 0;
        public const int HNXLOPENOPTION_MRU_OPEN_FLAG               = 1;
        public const int HNXLSAVEOPTION_DO_PREVIEW                  = 2;
        public const int HNXLEDITOPTION_MRU_VIEW                    = 3;
        public const int HNXLEDITOPTION_MRU_COUNT                   = 4;
        public const int HNXLOPTION_USEIMAGEFONTLIST                = 5;
        public const int HNXLOPTION_MRUFONTLIST_VIEW                = 6;
        public const int HNXLOPTION_MRUFONTLIST_CNT                 = 7;
        public const int HNXLOPTION_FONTLIST_CATEGORYVIEW           = 8;
        public const int HNXLOPTION_ENABLE_INPLACE_ACTIVATE         = 9;
        public const int HNXLOPTION_BUILD_NUMBER                    = 10;
        public const int HNXLOPTION_CALCULATE_BEFORE_SAVE           = 11;
        public const int HNXLOPTION_unused                          = 12;
        public const int HNXLOPTION_UNDO_HISTORY_PREVIEW            = 13;
        /// <summary>
        /// From 14 on the keys use the HNXLREG prefix, apart from HNXL_DOCUMENT_SECURITY_LEVEL at
        /// 64, while 0 to 13 use the OPENOPTION, SAVEOPTION, EDITOPTION and OPTION prefixes; the
        /// prefix differs, but all belong to the same numbered block.
        /// </summary>
        public const int HNXLREG_SHOW_EDIT_BAR                      = 14;
        public const int HNXLREG_SHOW_EDIT_BAR_CELL_REF             = 15; //textbox
        public const int HNXLREG_SHOW_STATUS_BAR                    = 16;
        public const int HNXLREG_SHOW_MEMO                          = 17;
        public const int HNXLREG_SHOW_FUNCTION_TOOLTIP              = 18;
        public const int HNXLREG_SHOW_CELL_ROW                      = 19;
        public const int HNXLREG_SHOW_CELL_COL                      = 20;
        public const int HNXLREG_SHOW_CIRCULAR_REF                  = 21;
        public const int HNXLREG_CALC_AUTOFILL_TO_FORMULA           = 22;
        public const int HNXLREG_CALC_AUTO_EXPAND_FORMULA_STRING    = 23;
        public const int HNXLREG_CALC_EXPAND_FORMULA_STRING_TORIGHT = 24;
        public const int HNXLREG_CALC_CHECK_AUTO_UPDATE_EXTERN_REF  = 25;
        public const int HNXLREG_IN_CELL_EDITING                    = 26;
        public const int HNXLREG_CELL_DRAG                          = 27;
        public const int HNXLREG_CELL_DRAGWARN                      = 28;
        public const int HNXLREG_ENTER_MOVES                        = 29;
        public const int HNXLREG_ENTER_MOVES_DIR                    = 30;
        public const int HNXLREG_ALLOW_AUTO_COMPLETE                = 31;
        public const int HNXLREG_ALLOW_AUTO_PERCENT                 = 32;
        public const int HNXLREG_EDIT_MERGECELL_ENTER               = 33;
        public const int HNXLREG_AUTO_HYPERLINK                     = 34;
        public const int HNXLREG_NUMBER_OF_SHEET                    = 35;
        public const int HNXLREG_FONT_NAME                          = 36;
        public const int HNXLREG_FONT_SIZE                          = 37;
        public const int HNXLREG_FILE_OPEN_SAFE_MODE                = 38;
        public const int HNXLREG_START_FILE_FOLDER                  = 39;
        public const int HNXLREG_USER_NAME                          = 40;
        public const int HNXLREG_OVERLAY_SELECTION                  = 41;
        public const int HNXLREG_DISPLAY_RECENT_TEMP_FILES          = 42;
        public const int HNXLREG_DISPLAY_TEMP_FILES_MSG             = 43;
        public const int HNXLREG_DEFAULT_EXCEL_SAVE                 = 44;
        public const int HNXLREG_DEFAULT_EXCEL_SAVE_TYPE            = 45;
        public const int HNXLREG_DEFAULT_OPEN                       = 46;
        public const int HNXLREG_unused_01                          = 47;
        public const int HNXLREG_unused_02                          = 48;
        public const int HNXLREG_MAKE_BACKUP_FILE                   = 49;
        public const int HNXLREG_BACKUP_FILE_FOLDER                 = 50;
        public const int HNXLREG_AUTO_SAVE                          = 51;
        public const int HNXLREG_AUTO_SAVE_INTERVAL                 = 52;
        public const int HNXLREG_PDF_DRIVER                         = 53;
        public const int HNXLREG_ENABLE_MALWARE_BLOCKER             = 54;
        /// <summary>
        /// The status bar keys form the contiguous run 55 to 61, NONE first and the rest in
        /// alphabetical order (AVERAGE, COUNT, COUNTNUMS, MAX, MIN, SUM), so a range test from NONE
        /// to SUM covers exactly these seven.
        /// </summary>
        public const int HNXLREG_STATUS_BAR_VALUE_NONE              = 55;
        public const int HNXLREG_STATUS_BAR_VALUE_AVERAGE           = 56;
        public const int HNXLREG_STATUS_BAR_VALUE_COUNT             = 57;
        public const int HNXLREG_STATUS_BAR_VALUE_COUNTNUMS         = 58;
        public const int HNXLREG_STATUS_BAR_VALUE_MAX               = 59;
        public const int HNXLREG_STATUS_BAR_VALUE_MIN               = 60;
        public const int HNXLREG_STATUS_BAR_VALUE_SUM               = 61;
        public const int HNXLREG_RECENTCODETABLE_CHARACTER          = 62;
        public const int HNXLREG_TEMP_FILE_SAVE_FOLDER              = 63;
        public const int HNXL_DOCUMENT_SECURITY_LEVEL               = 64;
        public const int HNXLREG_WORDSHOP_TEXT_OUTLINE_COLOR        = 65;
        public const int HNXLREG_WORDSHOP_TEXT_FILL_COLOR           = 66;
        public const int HNXLREG_ISSTART_LAUNCHER                   = 67;
        
        //HCLframe 에서 관리하는 property값들
        public const int HCLFRAME_FONT_COLOR                        = 100;
        /// <summary>
        /// The colour properties run from FONT_COLOR at 100 to SHEET_TAB_COLOR at 108; starting the
        /// block at 100 leaves 68 to 99 free, so either block can grow without colliding.
        /// </summary>
        public const int HCLFRAME_FILL_COLOR                        = 101;
        public const int HCLFRAME_LINE_COLOR                        = 102;
        public const int HCLFRAME_ADV_BORDER_COLOR                  = 103;
        public const int HCLFRAME_SET_SHADOW_COLOR                  = 104;
        public const int HCLFRAME_3D_SET_SHADOW_COLOR               = 105;
        public const int HCLFRAME_LINE_PATTERN_COLOR                = 106;
        public const int HCLFRAME_CELL_PATTERN_COLOR                = 107;
        public const int HCLFRAME_SHEET_TAB_COLOR                   = 108;
        public const int HCLFRAME_STRIKEOUT                         = 109;
        public const int HCLFRAME_UNDERLINE                         = 110;
        public const int HCLFRAME_ADV_BORDER_INSIDE                 = 111;
        public const int HCLFRAME_CELL_BORDER                       = 112;
        public const int HCLFRAME_CELL_PATTERN                      = 113;
        public const int HCLFRAME_CELL_SHADE                        = 114;
        public const int HCLFRAME_PICTURE_BRIGHTNESS                = 115;
        public const int HCLFRAME_PICTURE_CONTRAST                  = 116;
        public const int HCLFRAME_CHART_TYPE                        = 117;
        // OL 개체 line 스타일
        public const int HCLFRAME_LINE_WIDTH                        = 118;
        public const int HCLFRAME_LINE_STYLE                        = 119;
        public const int HCLFRAME_ARROW_STYLE                       = 120;
        // OL 개체 특수효과 (그림자, 3D)
        public const int HCLFRAME_DRAW_SHADOW                       = 121;
        /// <summary>
        /// DRAW_SHADOW and DRAW_3D at 121 and 122 are separate from the shadow colour keys
        /// SET_SHADOW_COLOR (104) and 3D_SET_SHADOW_COLOR (105), so an effect and its colour are
        /// two different keys.
        /// </summary>
        public const int HCLFRAME_DRAW_3D                           = 122;
        public const int HCLFRAME_3D_VIEWPOINT                      = 123;
        public const int HCLFRAME_3D_LIGHTPOS                       = 124;
        // wordshop
        public const int HCLFRAME_WORDSHOP_SHAPE                    = 125;
        public const int HCLFRAME_WORDSHOP_STYLE                    = 126;
        /// <summary>
        /// ADV_BORDER_LINE_TYPE at 127 comes after the wordshop keys, not next to ADV_BORDER_COLOR
        /// (103) and ADV_BORDER_INSIDE (111), so the border properties do not form one contiguous
        /// range and no single range test finds them all.
        /// </summary>
        public const int HCLFRAME_ADV_BORDER_LINE_TYPE              = 127;
        // 함수 마법사에서 입력될 함수 이름.
        public const int HCLFRAME_FUNCNAME_FOR_INSERT               = 128;
        // registry 위치정보 제어 old variable
        public const int HCLFRAME_USE_START_FILE_FOLDER             = 129;
        public const int HCLFRAME_USE_TEMP_FILE_FOLDER              = 130;
        // 함수 마법사.
        public const int HCLFRAME_USE_FUNCTION                      = 131;
        public const int HCLFRAME_RECENTLY_USED_FUNCTION            = 132;
        // file 형식 변경 저장 후 file type 변경 여부.
        public const int HCLFRAME_FILE_TYPE_CHANGED                 = 133;
        public const int HCLFRAME_PREV_TITLE                        = 134;
        // 인증에 관련된 option항목
        public const int HCLOPTION_SHOW_TRIAL_EXPIRED_MSG           = 135;
        public const int HCLFRAME_CHECK_LICENSE                     = 136;
        public const int HCLFRAME_CHECK_NETFFICE                    = 137;
        // 통화
        public const int HCLFRAME_CURRENCY                          = 138;
        // SNS
        public const int HCLFRAME_TWITTER_ACCOUNT                   = 139;
        public const int HCLFRAME_FACEBOOK_ACCOUNT                  = 140;
        // 스파크라인
        public const int HCLFRAME_SPARKLINE_SERIES_COLOR            = 141;
        public const int HCLFRAME_SPARKLINE_MAKER_COLOR             = 142;
        // 셀 서식의 항목 변경 시, 저장하고 다시 불러오는 과정을 수행하지 않고 바로 활용 가능하도록 함.
        public const int HCL_FRAME_LAST_FONT_FACE_NAME              = 143;
        public const int HCL_FRAME_LAST_FONT_FACE_SIZE              = 144;
        public const int HCL_FRAME_LAST_TEXT_DIRECTION              = 145;

        // 온라인 저장 공간 자동 저장 설정
        public const int HCLFRAME_HNCSPACE_IDLE_AUTOSAVE            = 146;
        /// <summary>
        /// The three auto-save keys, 146 to 148, end the frame block; a new property should take
        /// 149 rather than reuse a number below it.
        /// </summary>
        public const int HCLFRAME_HNCSPACE_IDLE_AUTOSAVE_INTERVAL   = 147;
        public const int HCLFRAME_HNCSPACE_AUTOSAVE                 = 148;

        /// <summary>
        /// 함수 분류 항목 index 정의.
        /// </summary>
        public const int HCL_FRAME_RECENT_FUNC      = 0;
        /// <summary>
        /// RECENT at 0 and ALL at 1 come before the specific categories, which occupy 2 to 12;
        /// these numbers match registry keys 0 to 12, so a category index must not be passed where
        /// a setting key is expected.
        /// </summary>
        public const int HCL_FRAME_ALL_FUNC         = 1;
        public const int HCL_FRAME_FINANCIAL_FUNC   = 2;
        public const int HCL_FRAME_TEXT_FUNC        = 3;
        public const int HCL_FRAME_FIND_FUNC        = 4;
        public const int HCL_FRAME_BOOLEAN_FUNC     = 5;
        public const int HCL_FRAME_DATETIME_FUNC    = 6;
        public const int HCL_FRAME_MATH_FUNC        = 7;
        public const int HCL_FRAME_TRIANGLE_FUNC    = 8;
        public const int HCL_FRAME_STATISTICS_FUNC  = 9;
        public const int HCL_FRAME_INFO_FUNC        = 10;
        public const int HCL_FRAME_ENGINEERING_FUNC = 11;
        /// <summary>
        /// DATABASE_FUNC at 12 is the highest index, so a table with one slot per category, indexed
        /// from 0, needs 13 entries.
        /// </summary>
        public const int HCL_FRAME_DATABASE_FUNC    = 12;
    }
}
