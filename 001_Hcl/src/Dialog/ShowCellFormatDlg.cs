/*
 * A cell-format dialog whose constructor loads its layout from "hcell_cell_format_dlg.xml" through
 * the base class, sets the caption from the string manager and fills six combos with items from
 * named application data sources. The fields keep one group of widgets per tab: number formats,
 * alignment, text layout, character shape and its extension, borders, background pattern and
 * protection. Bit-flag constants describe character-shape masks, and colour sentinels mark "none"
 * and "auto". The public events let a listener hand back the current value of each tab as a
 * ShowCellFormatDlgActor struct.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hcl.Widgets;
using Hcl;
using Hcl.Actor;
using Hcl.Actor.Content;
using Hcl.Actor.CellFormat;
using Hcl.Actor.Common;
using Hcl.Dialog;
using Hcl.Dialog.Dialogs;

namespace Hcl.Dialog
{
    public partial class ShowCellFormatDlg : Hcl.Dialog.HclParameterSetDlg
    {
        #region 서식 정보
        /*
HCSM_NONE            0x00000000
HCSM_ITALIC          0x00000001
HCSM_BOLD            0x00000002
HCSM_EMBOSS          0x00000004
HCSM_ENGRAVE         0x00000008
HCSM_SUPERSCRIPT     0x00000010
HCSM_SUBSCRIPT       0x00000020
HCSM_SMALLCAPS       0x00000040
HCSM_FONTSPACE       0x00000080
HCSM_USEKERNING      0x00000100
HCSM_HEIGHT          0x00000200
HCSM_TEXTCOLOR       0x00000400
HCSM_SHADECOLOR      0x00000800
HCSM_UNDERLINETYPE   0x00001000
HCSM_UNDERLINESHAPE  0x00002000
HCSM_UNDERLINECOLOR  0x00004000
HCSM_OUTLINETYPE     0x00008000
HCSM_SHADOWTYPE      0x00010000
HCSM_SHADOWCOLOR     0x00020000
HCSM_SHADOWOFFSETX   0x00040000
HCSM_SHADOWOFFSETY   0x00080000
HCSM_STRIKEOUTTYPE   0x00100000
HCSM_DIACSYMMARK     0x00200000
HCSM_STRIKEOUTSHAPE  0x00400000
HCSM_STRIKEOUTCOLOR  0x00800000
HCSM_LANGSHAPE       0x01000000
         */
        private const int HCSM_ITALIC = 1;
        /// <summary>
        /// Each HCSM value, HCSM_ITALIC included, is a single power-of-two bit and equals the hex
        /// value listed above, so flags combine with bitwise OR: HCSM_ITALIC | HCSM_BOLD gives 1 |
        /// 2 = 3, and a test such as (mask &amp; HCSM_BOLD) != 0 reads one flag back.
        /// </summary>
        private const int HCSM_BOLD = 2;
        private const int HCSM_EMBOSS = 4;
        private const int HCSM_ENGRAVE = 8;
        private const int HCSM_SUPERSCRIPT =       16; 
        private const int HCSM_SUBSCRIPT  =      32;
        private const int HCSM_SMALLCAPS  =      64;
        private const int HCSM_FONTSPACE  =      128;
        private const int HCSM_USEKERNING =      256;
        private const int HCSM_HEIGHT     =     512;
        private const int HCSM_TEXTCOLOR  =     1024;
        private const int HCSM_SHADECOLOR =     2048;
        private const int HCSM_UNDERLINETYPE =   4096;
        private const int HCSM_UNDERLINESHAPE =  8192;
        private const int HCSM_UNDERLINECOLOR =  16384;
        private const int HCSM_OUTLINETYPE  =    32768;
        private const int HCSM_SHADOWTYPE   =    65536;
        private const int HCSM_SHADOWCOLOR  =    131072;
        private const int HCSM_SHADOWOFFSETX =   262144;
        private const int HCSM_SHADOWOFFSETY =  524288;
        private const int HCSM_STRIKEOUTTYPE  =  1048576;
        private const int HCSM_DIACSYMMARK   =  2097152;
        private const int HCSM_STRIKEOUTSHAPE =  4194304;
        private const int HCSM_STRIKEOUTCOLOR =  8388608;
        /// <summary>
        /// 16777216 is 0x01000000, bit 24, the highest HCSM flag here.
        /// </summary>
        private const int HCSM_LANGSHAPE      =  16777216;

        /*
HCSUT_NONE   0
HCSUT_BOTTOM   1
HCSUT_CENTER  2
HCSUT_TOP    3
         */
        private const int HCSUT_NONE = 0;
        /// <summary>
        /// Unlike the HCSM flags, these underline positions are consecutive values from 0 to 3, not
        /// bits, so only one of them can be held at a time.
        /// </summary>
        private const int HCSUT_BOTTOM = 1;
        private const int HCSUT_CENTER = 2;
        private const int HCSUT_TOP = 3;

        /*
HLSM_SIZE    0x01000000
HLSM_RATIO   0x02000000
HLSM_SPACING 0x04000000
HLSM_OFFSET  0x08000000
HLSM_FACENAME 0x10000000
HLSM_FONTTYPE 0x20000000
         */
        private const int HLSM_SIZE = 0x01000000;
        /// <summary>
        /// The HLSM flags, from HLSM_SIZE up, take bits 24 to 29; HLSM_SIZE has the same value,
        /// 0x01000000, as HCSM_LANGSHAPE.
        /// </summary>
        private const int HLSM_RATIO = 0x02000000;
        private const int HLSM_SPACING = 0x04000000;
        private const int HLSM_OFFSET = 0x08000000;
        private const int HLSM_FACENAME = 0x10000000;
        private const int HLSM_FONTTYPE = 0x20000000;
        #endregion

        #region 속성
        // HCL_MSG_SUPPORT_LOCALE 에서 사용됨
        private const int LOCALE_KOR = 1042;
        private const int LOCALE_ENU = 1033;
        private const int LOCALE_CHS = 2052;
        private const int LOCALE_CHT = 1028;
        private const int LOCALE_ARA = 1025;
        private const int LOCALE_DEU = 1031;
        private const int LOCALE_PTB = 1046;
        private const int LOCALE_JPN = 1041;
        private const int LOCALE_SPA = 1034;
        private const int LOCALE_RUS = 1049;
        private const int LOCALE_FAR = 1065;
        private const int LOCALE_FRA = 1036;
        private const int LOCALE_NLD = 1043;
        private const int LOCALE_ENG = 2057;
        private const int LOCALE_THA = 1054;

        /// <summary>
        /// These two are the literal symbol strings for minus signs, kept as const strings rather
        /// than widget text.
        /// </summary>
        private const string MINUS_SYMBOL1 = "△";
        private const string MINUS_SYMBOL2 = "▲";
        private const int kNrDefValFormats = 164;

        // 날짜시간 서식이 지정된 리스트의 인덱스는 ULONG_MAX로 지정되는데 헤더와 연동돼서 사용할 수가 없어서 따로 설정한다.
        private const ulong NOT_INSERTED_YET = (ulong)0xffffffff;

        // 실제 사용하는 색상은 아니다
        private const uint ColorNoneValue = 0xffffffff;
        /// <summary>
        /// Both sentinels set bits above 0xffffff, which WhiteColorValue and BlackColorValue leave
        /// clear, so neither sentinel can equal either of those colours.
        /// </summary>
        private const uint ColorAutoValue = 0xdfffffff;

        /// <summary>
        /// White is the value SelectedShadeColor hands out in place of ColorNoneValue.
        /// </summary>
        private const uint WhiteColorValue = 0xffffff;
        private const uint BlackColorValue = 0x0;
        private const int VERTICAL_TEXT = 0xff; // 255가 문자열 방향을 세로로 바꾸는 값이다.

        /// <summary>
        /// Starts null; code reading it must run after it is assigned.
        /// </summary>
        private Hnc.Controls.Widgets.Tab dialogTab = null;

        /// <summary>
        /// Protected, so derived dialogs can read and set the sheet style as well.
        /// </summary>
        protected ESheetStyle sheetStyle;
        /// <summary>
        /// Static, so one value is shared by every instance of this dialog rather than held per
        /// dialog.
        /// </summary>
        protected static CellFormatTabItemType startTab;
        #endregion
        #region 탭1 숫자 속성

        private Hnc.Controls.Widgets.List categoryList = null; // 카테고리의 리스트 타입
        private Hnc.Controls.Widgets.Spin fractionPointSpin = null; // 분자와 분모의 별거리
        private Hnc.Controls.Widgets.Label symbolLabel = null; // 기호: 글자
        private Hnc.Controls.Widgets.Combo symbolCombo = null; // 기호: 콤보
        private Hnc.Controls.Widgets.Check commaCheck = null; // 1000단위 구분 기호 사용

        private Hnc.Controls.Widgets.Label numListLabel = null; // 서식리스트: 글자
        private Hnc.Controls.Widgets.Button formatAddBtn = null; // 서식 추가 버튼
        private Hnc.Controls.Widgets.Button formatDelBtn = null; // 서식 삭제 버튼
        private Hnc.Controls.Widgets.List minusItemList = null;// 음수 표시 방법 리스트
        private Hnc.Controls.Widgets.Label formatStringLabel = null; // 서식 출력 문자열
        private Hnc.Controls.Widgets.List dateTimeItemList = null; // 날짜 시간 리스트
        private Hnc.Controls.Widgets.Button deleteButton = null; // 사용 "다음 사용자 지정" 하단의 삭제 버튼
        private Hnc.Controls.Widgets.Edit userDefineEdit = null; // 사용 "다음 사용자 지정"

        /// <summary>
        /// The date and time format strings currently offered; both start null.
        /// </summary>
        private List<string> curDateList = null;
        private List<string> curTimeList = null;
        /// <summary>
        /// Maps an int key to a ulong index, the same type as NOT_INSERTED_YET, so that sentinel
        /// can be stored as a value here.
        /// </summary>
        private Dictionary<int, ulong> valFormatNum = null;
        /// <summary>
        /// Without an initializer these start at 0, false and 0.
        /// </summary>
        private int currentPanel;
        private bool defaultFractionPoint;
        private int lastSelMinusIndex;
        #endregion

        #region 탭2 맞춤 속성
        /// <summary>
        /// Alignment-tab controls are held through the widget interfaces (ISelectEditable,
        /// ICheckable, INumberEditable) rather than concrete widget types.
        /// </summary>
        private Hnc.Controls.Widgets.ISelectEditable h_AlignmentCombo = null;
        private Hnc.Controls.Widgets.ISelectEditable v_AlignmentCombo = null;
        private Hnc.Controls.Widgets.ICheckable wordWrapCheck = null;
        private Hnc.Controls.Widgets.ICheckable fitInfoCellCheck = null;
        private Hnc.Controls.Widgets.ICheckable mergeCellCheck = null;
        private Hnc.Controls.Widgets.INumberEditable leftMarginSpin = null;
        private Hnc.Controls.Widgets.INumberEditable rightMarginSpin = null;
        #endregion

        #region 탭3 텍스트 속성

        private Hnc.Controls.Widgets.ISelectEditable indentationRadio = null;
        private Hnc.Controls.Widgets.INumberEditable indentationSpin = null;

        private Hnc.Controls.Widgets.ISelectEditable lineSpacingCombo = null;
        private Hnc.Controls.Widgets.INumberEditable lineSpacingSpin = null;
        private Hnc.Controls.Widgets.INumberEditable paraTopSpin = null;
        private Hnc.Controls.Widgets.INumberEditable paraBottomSpin = null;

        private Hnc.Controls.Widgets.ISelectEditable korUnitCombo = null;
        private Hnc.Controls.Widgets.ISelectEditable engUnitCombo = null;
        private Hnc.Controls.Widgets.INumberEditable minSpacingSpin = null;

        private Hnc.Controls.Widgets.ISelectEditable readOrderRadio = null;
        private Hnc.Controls.Widgets.INumberEditable textRotationSpin = null;
        private Hnc.Controls.Widgets.ICheckable verticalTextCheck = null;
        #endregion

        #region 탭4 글자 모양

        private Hnc.Controls.Widgets.INumberEditable standardSizeSpin = null;
        private Hnc.Controls.Widgets.INumberEditable relativeSizeSpin = null;
        private Hnc.Controls.Widgets.INumberEditable textPositionSpin = null;

        private Hnc.Controls.Widgets.ISelectEditable fontNameCombo = null;
        private Hnc.Controls.Widgets.INumberEditable textWidthStandardSpin = null;
        private Hnc.Controls.Widgets.INumberEditable textSpacingSpin = null;

        private Hnc.Controls.Widgets.ICheckable textBoldButton = null;
        private Hnc.Controls.Widgets.ICheckable textItalicButton = null;
        private Hnc.Controls.Widgets.ICheckable textEmbossButton = null;
        private Hnc.Controls.Widgets.ICheckable textEngraveButton = null;
        private Hnc.Controls.Widgets.ICheckable textSuperScriptButton = null;
        private Hnc.Controls.Widgets.ICheckable textSubScriptButton = null;
        private Hnc.Controls.Widgets.ICheckable textDefaultButton = null;

        /// <summary>
        /// Text colour has a button and a picker, while shade colour also has a "none" widget and a
        /// stored value.
        /// </summary>
        private Hnc.Controls.Widgets.ColorButton textColorButton = null;
        private Hnc.Controls.Widgets.ColorPicker textColorPicker = null;
        private Hnc.Controls.Widgets.ColorButton shadeColorButton = null;
        /// <summary>
        /// Starts at the none sentinel, so the shade colour counts as unset until a colour is
        /// chosen.
        /// </summary>
        private uint shadeColor = ColorNoneValue;
        /// <summary>
        /// Hands callers a real colour even when no shade is set, while the field keeps the
        /// sentinel.
        /// </summary>
        private uint SelectedShadeColor
        {
            get
            {
                // Example: after SelectedShadeColor = ColorNoneValue, the getter returns 0xffffff,
                // white, while shadeColor still holds 0xffffffff.
                if (shadeColor == ColorNoneValue)
                {
                    return WhiteColorValue;
                }
                else
                {
                    return shadeColor;
                }
            }
            set
            {
                // The setter stores any value unchanged, sentinels included, so "none" is only
                // turned into white on reading.
                shadeColor = value;
            }
        }
        private Hnc.Controls.Widgets.Button shadeColorNoneWidget = null;
        private Hnc.Controls.Widgets.ColorPicker shadeColorPicker = null;

        private Hnc.Controls.Widgets.ICheckable textUnderlineButton = null;
        private Hnc.Controls.Widgets.ISelectEditable underlineLocationCombo = null;
        private Hnc.Controls.Widgets.ColorButton underlineColorbtn = null;
        private Hnc.Controls.Widgets.ISelectEditable underlingStyleCombo = null;
        private Hnc.Controls.Widgets.ColorPicker underlineColorPicker = null;
        private Hnc.Controls.Widgets.ICheckable textAccUnderlineButton = null;
        private Hnc.Controls.Widgets.ICheckable textOutlineButton = null;
        private Hnc.Controls.Widgets.ICheckable textShadowButton = null;
        private Hnc.Controls.Widgets.ICheckable textStlikeOutButton = null;
        private Hnc.Controls.Widgets.ISelectEditable accUnderlingStyleCombo = null;
        private Hnc.Controls.Widgets.ColorPicker accUnderlineColorPicker = null;
        private Hnc.Controls.Widgets.ColorButton accUnderlineColorbtn = null;
        private Hnc.Controls.Widgets.ISelectEditable stlikeOutStyleCombo = null;
        private Hnc.Controls.Widgets.ColorButton stlikeOutStyleColorButton = null;
        private Hnc.Controls.Widgets.ColorPicker stlikeOutStyleColorPicker = null;

        /// <summary>
        /// The character-shape tab and its extension tab each have their own preview widget,
        /// fontPreview here and fontExtPreview below.
        /// </summary>
        private Hcl.Widgets.HclFontPreview fontPreview = null;

        #endregion

        #region 탭5 글자 모양 확장

        private Hcl.Widgets.HclFontPreview fontExtPreview = null;

        private Hnc.Controls.Widgets.ISelectEditable shadowRadio = null;
        private Hnc.Controls.Widgets.ColorPicker shadowColorPicker = null;
        private Hnc.Controls.Widgets.INumberEditable directionXSpin = null;
        private Hnc.Controls.Widgets.INumberEditable directionYSpin = null;
        private Hnc.Controls.Widgets.ISelectEditable outlineShapeCombo = null;
        private Hnc.Controls.Widgets.ISelectEditable outlinePointDotCombo = null;
        private Hnc.Controls.Widgets.ICheckable blankMatchCheck = null;
        private Hnc.Controls.Widgets.ICheckable kerningCheck = null;
        #endregion

        #region 탭6 테두리

        private const int BORDER_INDERTERMINATE = 0xff; // 지정되지 않은 상태
        private const int BORDER_NONE = 0x0; // 선 없음
        /// <summary>
        /// Matches the first eight entries of borderControlLists, the line-position buttons from
        /// HInside through DiagUp; the last three entries, None, Outside and Inside, are not
        /// counted.
        /// </summary>
        private const int borderTypeCount = 8;
        private string[] borderControls;
        /// <summary>
        /// Eleven control IDs in all; the order matters because borderTypeCount takes the first
        /// eight as the individual border lines.
        /// </summary>
        private string[] borderControlLists = {
            "IDC_BorderHInsideButton",
            "IDC_BorderVInsideButton",
            "IDC_BorderTopButton",
            "IDC_BorderLeftButton",
            "IDC_BorderBottomButton",
            "IDC_BorderRightButton",
            "IDC_BorderDiagDownButton",
            "IDC_BorderDiagUpButton",
            "IDC_BorderNoneButton",
            "IDC_BorderOutsideButton",
            "IDC_BorderInsideButton",
        };
        /// <summary>
        /// Starts null; selectedStyle starts at 0.
        /// </summary>
        private int[] styles;
        private int selectedStyle;
        private uint[] colors;
        private Hnc.Controls.Widgets.ISelectable borderLineStyle = null;
        private Hnc.Controls.Widgets.ColorButton borderColorButton = null;
        private Hnc.Controls.Widgets.Button borderColorAutoWidget = null;
        private Hnc.Controls.Widgets.ColorPicker borderColorPicker = null;

        private Hnc.Controls.Widgets.ICheckable borderNoneBtn = null;
        private Hnc.Controls.Widgets.ICheckable outsideBtn = null;
        private Hnc.Controls.Widgets.ICheckable insideBtn = null;
        private Hnc.Controls.Widgets.ICheckable hInsideBtn = null;
        private Hnc.Controls.Widgets.ICheckable vInsideBtn = null;
        private Hnc.Controls.Widgets.ICheckable topBtn = null;
        private Hnc.Controls.Widgets.ICheckable leftBtn = null;
        private Hnc.Controls.Widgets.ICheckable bottomBtn = null;
        private Hnc.Controls.Widgets.ICheckable rightBtn = null;
        private Hnc.Controls.Widgets.ICheckable diagDownBtn = null;
        private Hnc.Controls.Widgets.ICheckable diagUpBtn = null;
        private Hcl.Widgets.CellBorderPreview cellBorderPreviewWidget = null;
        /// <summary>
        /// An auto-property with no initializer, so it starts at 0, the same value as
        /// BlackColorValue.
        /// </summary>
        private uint SelectedBorderColor { get; set; }
        #endregion

        #region 탭7 배경
        /// <summary>
        /// -1 lies outside any list index, so it can mark "no pattern".
        /// </summary>
        private const int PatternNoneValue = -1;
        private Hnc.Controls.Widgets.ColorButton backColorButton = null;
        private Hnc.Controls.Widgets.Button backColorNoneWidget = null;
        private Hnc.Controls.Widgets.ColorPicker backColorPicker = null;
        private Hnc.Controls.Widgets.ColorButton foreColorButton = null;
        private Hnc.Controls.Widgets.Button foreColorAutoWidget = null;
        private Hnc.Controls.Widgets.ColorPicker foreColorPicker = null;
        private Hnc.Controls.Widgets.List patternShapesWidget = null;
        private Hnc.Controls.Widgets.Button cellColorNoneWidget = null;
        private Hcl.Widgets.PatternPreview patternPreviewWidget = null;

        #endregion
        #region 탭8 보호

        private Hnc.Controls.Widgets.ICheckable lockCheck = null;
        private Hnc.Controls.Widgets.ICheckable hideSheetCheck = null;
        #endregion

        /// <summary>
        /// Starts false.
        /// </summary>
        private bool disposed;

        // The item lists of the tabs' combos, from the application's data sources, and the colours
        // picked in this dialog; UnregisterEvent gives them back.
        private DataSource listData;
        private DataSource listData2;
        private DataSource listData3;
        private DataSource listData4;
        private DataSource listData5;
        /// <summary>
        /// Unlike the other DataSource fields, this one is not looked up by name: the constructor
        /// creates it directly from the engine.
        /// </summary>
        private DataSource colorBufMgr;
        private DataSource lineSpacingData;

        #region 이벤트
        #region 서식 적용, 복귀 콜백 관련
        /// <summary>
        /// These are Func events, so whoever raises one gets a value back; with several subscribers
        /// a multicast call returns only the last handler's result, and with none the event is
        /// null.
        /// </summary>
        public event Func<ShowCellFormatDlgActor.CellFormatValue> ValueFormat;
        public event Func<ShowCellFormatDlgActor.CellFormatAlignment> Alignment;
        public event Func<ShowCellFormatDlgActor.CellFormatCharShape> CharShape;
        public event Func<ShowCellFormatDlgActor.CellFormatCharShapeExt> CharShapeExt;
        public event Func<ShowCellFormatDlgActor.CellFormatBorder> Border;
        public event Func<ShowCellFormatDlgActor.CellFormatPattern> Pattern;
        public event Func<ShowCellFormatDlgActor.CellFormatProtect> Protect;
        #endregion
        #endregion

        #region 생성자
        /// <summary>
        /// The base class receives the engine and the layout file name, so the named controls
        /// looked up below exist once the base constructor has run.
        /// </summary>
        public ShowCellFormatDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_cell_format_dlg.xml")
        {
            // The caption is read through the engine's string manager by the key
            // IDS_ShowCellFormat.
            Caption = Engine.StringManager.GetString("IDS_ShowCellFormat", false);

            // The combos must hold their items before the tabs bind them to the set.
            listData = SetComboItems("IDC_UnderlineLocationCombo", "IDD_UnderlineLocation");
            listData2 = SetComboItems("IDC_UnderlingStyleCombo", "IDD_UnderlineShape");
            listData3 = SetComboItems("IDC_AccUnderlineStyleCombo", "IDD_AccUnderlineShape");
            listData4 = SetComboItems("IDC_StlikeOutStyleCombo", "IDD_StrikeOutShape");
            listData5 = SetComboItems("IDC_OutlineShapeCombo", "IDD_OutlineShape");
            lineSpacingData = SetComboItems("IDC_LineSpacingCombo", "IDD_LineSpacing");
            // A new DataSource bound to this engine is made for the colours of this dialog, not
            // taken from the shared data-source manager.
            colorBufMgr = new DataSource(engine);
        }

        /// <summary>
        /// Looks up the data source named dataSourceId in HclDlgApp.DataSourceManager, sets it as
        /// the ItemsSource of the combo named comboId, and returns the data source so the caller
        /// can store it.
        /// </summary>
        private DataSource SetComboItems(string comboId, string dataSourceId)
        {
            DataSource items = HclDlgApp.DataSourceManager.GetAt(dataSourceId);
            // The as cast yields null when nothing is found under comboId or the control is not a
            // Combo; the items are then not attached to any combo.
            Combo combo = this.Find(comboId, true) as Combo;
            if (combo != null)
                combo.ItemsSource = items;
            // The items are returned even when no combo received them, so the caller's field is
            // set in either case.
            return items;
        }
        #endregion
    }
}
