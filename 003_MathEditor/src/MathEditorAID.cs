/*
 * Holds the numeric action ids that MathEditorCommandManager assigns to named commands, and that
 * GetCommand later looks up. The ids form blocks by menu area: text, equation categories and their
 * toolbar variants, character shape, paragraph alignment, line spacing and caret movement.
 */
namespace MathEditor
{
    /// <summary>
    /// Constants only; nothing in this class is instantiated or computed.
    /// </summary>
    internal class MathEditorAID
    {
        public const int HNCAID_MATH_INPUT_CODE_TABLE   =54832;
        //文件菜单
        public const int HNCAID_MATH_EXIT               =54810;

        //插入
        public const int HNCAID_MATH_CHANGE_EDITOR      =54848;

        //文本
        public const int HNCAID_MATH_TEXT_COLOR        = 54787;
        /// <summary>
        /// Text size, zoom ratio and helper follow text color consecutively, from 54787 to 54790.
        /// </summary>
        public const int HNCAID_MATH_TEXT_SIZE          = 54788;
        public const int HNCAID_MATH_ZOOM_RATIO         = 54789;
        public const int HNCAID_MATH_HELPER             = 54790;

        //公式菜单
        public const int HNCAID_MATH_INSERT_EQUATION_DEFAULT = 54848;
        /// <summary>
        /// The equation categories run consecutively from 54848 to 54860, one id per category.
        /// </summary>
        public const int HNCAID_MATH_INSERT_EQUATION_SYMBOL = 54849;
        public const int HNCAID_MATH_INSERT_EQUATION_FRACTION = 54850;
        public const int HNCAID_MATH_INSERT_EQUATION_SCRIPT = 54851;
        public const int HNCAID_MATH_INSERT_EQUATION_RADICAL = 54852;
        public const int HNCAID_MATH_INSERT_EQUATION_INTEGRAL = 54853;
        public const int HNCAID_MATH_INSERT_EQUATION_LARGEOPERATOR = 54854;
        public const int HNCAID_MATH_INSERT_EQUATION_PARENTHESIS = 54855;
        public const int HNCAID_MATH_INSERT_EQUATION_FUNCTION = 54856;
        public const int HNCAID_MATH_INSERT_EQUATION_ACCENT = 54857;
        public const int HNCAID_MATH_INSERT_EQUATION_LIMITANDLOG = 54858;
        public const int HNCAID_MATH_INSERT_EQUATION_OPERATOR = 54859;
        public const int HNCAID_MATH_INSERT_EQUATION_MATRIX = 54860;
        //公式菜单工具栏UI
        public const int HNCAID_MATH_INSERT_EQUATION_DEFAULT_UI = 54864;
        /// <summary>
        /// Each toolbar UI id is its equation id plus 16; for example, symbol is 54849 and symbol
        /// UI is 54865.
        /// </summary>
        public const int HNCAID_MATH_INSERT_EQUATION_SYMBOL_UI = 54865;
        public const int HNCAID_MATH_INSERT_EQUATION_FRACTION_UI = 54866;
        public const int HNCAID_MATH_INSERT_EQUATION_SCRIPT_UI = 54867;
        public const int HNCAID_MATH_INSERT_EQUATION_RADICAL_UI = 54868;
        public const int HNCAID_MATH_INSERT_EQUATION_INTEGRAL_UI = 54869;
        public const int HNCAID_MATH_INSERT_EQUATION_LARGEOPERATOR_UI = 54870;
        public const int HNCAID_MATH_INSERT_EQUATION_PARENTHESIS_UI = 54871;
        public const int HNCAID_MATH_INSERT_EQUATION_FUNCTION_UI = 54872;
        public const int HNCAID_MATH_INSERT_EQUATION_ACCENT_UI = 54873;
        public const int HNCAID_MATH_INSERT_EQUATION_LIMITANDLOG_UI = 54874;
        public const int HNCAID_MATH_INSERT_EQUATION_OPERATOR_UI = 54875;
        public const int HNCAID_MATH_INSERT_EQUATION_MATRIX_UI = 54876;

        /// <summary>
        /// Character-shape ids run from 54552 to 54559, with 54557 absent from this list.
        /// </summary>
        public const int HNCAID_MATH_CHAR_SHAPE_BOLD = 54552;
        public const int HNCAID_MATH_CHAR_SHAPE_ITALIC = 54553;
        public const int HNCAID_MATH_CHAR_SHAPE_UNDERLINE = 54554;
        public const int HNCAID_MATH_CHAR_SHAPE_STRIKEOUT = 54555;
        public const int HNCAID_MATH_CHAR_SHAPE_TEXTCOLOR = 54556;
        public const int HNCAID_MATH_CHAR_SHAPE_HIGHLIGHT = 54558;
        public const int HNCAID_MATH_CHAR_SHAPE_TEXTSHADOW = 54559;

        /// <summary>
        /// Paragraph alignment follows character shape at 54560 to 54563.
        /// </summary>
        public const int HNCAID_MATH_PARA_SHAPE_ALIGN_LEFT = 54560;
        public const int HNCAID_MATH_PARA_SHAPE_ALIGN_CENTER = 54561;
        public const int HNCAID_MATH_PARA_SHAPE_ALIGN_RIGHT = 54562;
        public const int HNCAID_MATH_PARA_SHAPE_ALIGN_JUSTIFY = 54563;

        //行间距
        public const int HNCAID_MATH_LINE_SPACING_1 = 54564;
        /// <summary>
        /// Line-spacing presets and the option dialog are consecutive from 54564 to 54570; front
        /// and back sit apart at 54656 and 54657.
        /// </summary>
        public const int HNCAID_MATH_LINE_SPACING_115 = 54565;
        public const int HNCAID_MATH_LINE_SPACING_15 = 54566;
        public const int HNCAID_MATH_LINE_SPACING_2 = 54567;
        public const int HNCAID_MATH_LINE_SPACING_25 = 54568;
        public const int HNCAID_MATH_LINE_SPACING_3 = 54569;
        public const int HNCAID_MATH_LINE_SPACING_OPTION = 54570;
        public const int HNCAID_MATH_LINE_SPACING_FRONT = 54656;
        public const int HNCAID_MATH_LINE_SPACING_BACK = 54657;

        public const int HNCAID_MATH_CHAR_SHAPE_UNDERLINE_UI = 54591;
        /// <summary>
        /// This range, 54528 to 55039, encloses the text, equation, shape, alignment and
        /// line-spacing ids above.
        /// </summary>
        public const int HNCAID_MATH_TB_START = 54528;
        public const int HNCAID_MATH_TB_END = 55039;

        /// <summary>
        /// The caret-move ids lie well outside the 54528 to 55039 range.
        /// </summary>
        public const int HNCAID_MOVE_LEFT = 33784;
        public const int HNCAID_MOVE_RIGHT = 33785;
        public const int HNCAID_MOVE_UP = 33786;
        public const int HNCAID_MOVE_DOWN = 33787;
    }
}
