using System;
using System.Collections.Generic;

namespace Hcl.Define
{
    using System.Collections.Generic;

    /// <summary>
    /// Page setup limits and the property ids used to read and write page settings on the document
    /// proxy.
    /// </summary>
    public static class HclPageDef
    {
        public const uint MAX_HEADER_LEN = 255;
        public const uint MAX_FOOTER_LEN = 255;
        /// <summary>
        /// These limits are static fields, not const, so any code can change them at run time for
        /// every caller.
        /// </summary>
        public static int PAGE_SCALE_MIN = 10;
        public static int PAGE_SCALE_MAX = 400;
        public static int PAGE_MIN_NUM = 1;
        public static int PAGE_MAX_NUM = 32767;
        public static double DEFAULT_PAGEBREAKVIEW_VIEW = 75.0d;
        public static double MAX_VIEW = 400;
        public static double DEF_VIEW = 100;
        /// <summary>
        /// Static fields initialise in text order, so this field follows DEF_VIEW and starts at 100.
        /// </summary>
        public static double DEFAULT_NORMALVIEW_VIEW = DEF_VIEW;
        public static double MIN_VIEW = 12;

        /// <summary>
        /// Paper orientation codes: 1 is portrait, 2 is landscape.
        /// </summary>
        public static int DMORIENT_PORTRAIT = 1;
        /// <summary>
        /// 横
        /// </summary>
        public static int DMORIENT_LANDSCAPE = 2;

        public static class PaperSizeImageUtil
        {
            /// <summary>
            /// 纸张大小Image Index
            /// </summary>
            /// <param name="paperNumber"></param>
            /// <returns></returns>
            public static int GetPaperSizeImageIndex( int paperNumber )
            {
                // Maps a paper number to an image slot 1 to 8; any other paper gets slot 0, so
                // unknown sizes share one image.
                switch ( paperNumber )
                {
                    case 1 : // --PaperLetter
                        return 1;
                    case 5 : //--PaperLegal
                        return 2;
                    case 8 : //--PaperA3
                        return 3;
                    case 9 : //--PaperA4
                        return 4;
                    case 11 : //--PaperA5
                        return 5;
                    case 70: // --PaperHWPExe
                        return 6;
                    case 12 : //--PaperB4
                        return 7;
                    case 13 : //--PaperB5
                        return 8;

                    default :
                        return 0;
                }
            }
        }

        public static class PaperNumberList
        {
            /// <summary>
            /// Filled elsewhere; GetPaperNumber throws ArgumentOutOfRangeException for an index
            /// outside the list.
            /// </summary>
            public static List<int> list = new List<int>();

            public static int GetPaperNumber( int listIndex )
            {
                return list[ listIndex ];
            }
        }

        /// <summary>
        /// DocProxy属性ID
        /// </summary>
        public enum Property
        {
            /// <summary>
            /// Members have implicit values 0 upward, so inserting or reordering members shifts
            /// every later id.
            /// </summary>
            HCL_PAGE_DEF_PAGE_DIRECTION,//页面方向  (int)
            HCL_PAGE_DEF_PAGE_SCALE,//页面比例   （int）
            HCL_PAGE_DEF_IS_AUTO_FIT,//是否自适应页面  bool
            HCL_PAGE_DEF_FIT_WIDTH,//自适应页面的宽度 bool
            HCL_PAGE_DEF_FIT_HEIGHT,//自适应页面的长度 bool
            HCL_PAGE_DEF_PAPER_SIZE,//	纸张大小  int
            HCL_PAGE_DEF_PAPER_SIZE_NO_SUPPORT,//	不支持的纸张大小指定 int
            HCL_PAGE_DEF_DEFAULT_PAPER_INDEX,//	纸张大小列表  int
            HCL_PAGE_DEF_PAPER_NAME,//	纸张名称 string
            HCL_PAGE_DEF_IS_FOLLOW_PRINTER,//	是否跟随打印机纸张  bool
            HCL_PAGE_DEF_PRINT_QUALITY,//打印精美  byte
            HCL_PAGE_DEF_IS_USER_PAGER,// 打印首页 bool
            HCL_PAGE_DEF_USER_START_PAGE,//	开始页码（int）
            HCL_PAGE_DEF_NUM_COPIES,//	打印份数 int
            HCL_PAGE_DEF_PAPER_WIDTH,//	纸张宽 int
            HCL_PAGE_DEF_PAPER_HEIGHT,//	纸张长 int
            HCL_PAGE_DEF_LEFT_MARGIN,//	左边距（int）
            HCL_PAGE_DEF_RIGHT_MARGIN,//	右边距 int
            HCL_PAGE_DEF_TOP_MARGIN,//	上边距 int
            HCL_PAGE_DEF_BOTTOM_MARGIN,//	下边距 int
            HCL_PAGE_DEF_HEADER_LEN,//	页眉 string
            HCL_PAGE_DEF_FOOTER_LEN,//	页脚 string
            HCL_PAGE_DEF_IS_HORZ_ALIGN,//	是否水平居中 bool
            HCL_PAGE_DEF_IS_VERT_ALIGN,//	是否垂直居中 bool
            HCL_PAGE_DEF_GUTTER_LEN,//	装订线宽度 int
            HCL_PAGE_DEF_GUTTER_TYPE,//	装订线位置类型 byte
            HCL_PAGE_DEF_TEXT_VERT_FLAG,//	文字竖排 bool
            HCL_PAGE_DEF_TEXT_DIR,//	文字排列方向 byte
            HCL_PAGE_DEF_TEXT_VERT_WIDTH_HEAD,//	文字横向/竖向打印控制 bool
            HCL_PAGE_DEF_RTE_STREAM,//	RTE 文件流 string

            HCL_PAGE_DEF_IGNORE_PRINT_AREA,//	忽略打印区域设置 bool
            HCL_PAGE_DEF_PRINT_AREA,//	打印区域（bool
            HCL_PAGE_DEF_PRINT_TITLE_ROW,//	顶端标题行 （string
            HCL_PAGE_DEF_PRINT_TITLE_COL,//	左端标题列 （string
            HCL_PAGE_DEF_IS_NO_SHARP,//	草稿品质 bool
            HCL_PAGE_DEF_IS_GRID_LINE,//	网格线  bool
            HCL_PAGE_DEF_IS_PRINT_TITLE_ROWCOL,//	行号列标  bool
            HCL_PAGE_DEF_IS_BW_COLOR,//	单色打印  bool
            HCL_PAGE_DEF_IS_DRAFT,//	草稿品质 bool
            HCL_PAGE_DEF_PRINT_MEMO,//	批注  byte
            HCL_PAGE_DEF_PRINT_ERROR,//	错误单元格打印为 byte
            HCL_PAGE_DEF_PAGE_ORDER,//	打印顺序 byte
            HCL_PAGE_DEF_PRINTER,//	打印机选择	 string
            HCL_PAGE_DEF_PRINT_RES,//	打印机分辨率	 int
            HCL_PAGE_DEF_PRINT_VRES,//	打印机垂直分辨率	int
            HCL_PAGE_DEF_PRINTER_VALID//	打印机有效性	bool
        };
    }
}
