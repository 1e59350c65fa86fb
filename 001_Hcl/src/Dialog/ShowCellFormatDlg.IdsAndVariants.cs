using System.Text;
using System.Windows;
using System.Windows.Controls;
using Hnc.Controls.Widgets;
using HncObjModule;
using HncFoundation;
using HclAppModule;
using Hnc.Controls;
using Hnc.Controls.Views;

namespace Hcl.Dialog
{
    /// <summary>
    /// 셀 서식 대화 상자입니다.
    /// </summary>
    public partial class ShowCellFormatDlg : HclParameterSetDlg
    {
        /// <summary>
        /// Members after None take implicit values counting up from 0, so inserting or reordering
        /// an entry shifts every later value.
        /// </summary>
        public enum ItemId
        {
            /// <summary>
            /// -1 keeps "no item" apart from the first real entry, which gets 0.
            /// </summary>
            None = -1,

            ///////////////////////////////////////////////////////////////////////
            // MFormatSheet

            // 읽기 전용

            // 출력 컨트롤 모드
            IDC_CF_IsEditingMode,
            // 개체의 서식 컨트롤
            IDC_CF_IsObjectFormat,

            // 컨트롤 설정
            IDC_CF_InStyle,
            IDC_CF_InConditional,

            // 기타
            IDC_CF_Select_WholeSheet,   // 시트 전체를 선택 (시트보호 허용 값)
            /// <summary>
            /// Selection-mode flags, each a separate entry after IDC_CF_Select_WholeSheet.
            /// </summary>
            IDC_CF_Select_InTable,      // 고정할 행/열 편집 모드
            IDC_CF_Select_InMultiRows,  // 다량 행 편집 모드
            IDC_CF_Select_InMultiCols,  // 다량 열 편집 모드

            // 표시 형식 수정 여부
            IDC_CF_ValueFormat_Modified,    // (FormatString + BasicMask + [PostScript])

            // 맞춤 수정 여부
            IDC_CF_Align_Modified,          // (Align + Indent + LineSpacing + [CJK] + [MinSpacing])

            // 글꼴 수정 여부             
            IDC_CF_CharShape_Modified,      // (Face + [Relation/Location] + [Emphasize] + [ColorSet])
            /// <summary>
            /// Covers only Emboss, Engrave and the extra mask; the other font parts are tracked by
            /// IDC_CF_CharShape_Modified.
            /// </summary>
            IDC_CF_CharShapeExt_Modified,   // (Emboss + Engrave + [ExtMask])
            
            // 테두리 수정 여부
            IDC_CF_Border_Modified,         // (All borders)

            // 무늬 수정 여부
            IDC_CF_Pattern_Modified,

            // 보호 수정 여부
            IDC_CF_Protection_Modified,


            // 표시 형식 (FormatString + BasicMask + [PostScript])

            // OBJFMT
            IDC_OBJFMT_TextDirection,   // 글자 방향

            // (FormatString)
            IDC_FormatString,   // 형식  

            // BasicMask
            IDC_PS_BasicMask,


            // 맞춤 (Align + Indent + LineSpacing + [CJK] + [MinSpacing])

            // Align
            IDC_H_AlignmentCombo,
            IDC_V_AlignmentCombo,
            IDC_WordWrapCheck,     // 자동 줄 바꿈
            IDC_FitIntoCellCheck,  // 셀 너비에 맞춤
            IDC_MergeCellCheck,    // 셀 병합
            IDC_LeftMarginSpin,    // 좌여백
            IDC_RightMarginSpin,   // 우여백

            // Indent
            IDC_IndentationRadio,
            IDC_IndentationSpin,

            // LineSpacing
            IDC_LineSpacingCombo,
            IDC_LineSpacingSpin,
            IDC_ParaTopSpin,
            IDC_ParaBottomSpin,

            // CJK
            IDC_KorUnitCombo,
            IDC_EngUnitCombo,

            // MinSpacing
            IDC_MinSpacingSpin,

            // ReadOrder
            IDC_ReadOrderRadio,

            // TextRotation
            IDC_TextRotationSpin,


            // 글꼴 [Face + Relation/Location + Emphasize + ColorSet]
            IDC_CharShape,

            // BasicMask
            IDC_CS_BasicMask,

            // FaceMask
            IDC_CS_Face_Mask,
            IDC_FaceNameCombo,
            IDC_FaceType,
            IDC_StandardSizeSpin,
            IDC_RelativeSizeSpin,
            IDS_TextPositionSpin,
            IDC_TextWidthStandardSpin,
            IDC_TextSpacingSpin,

            // Emphasize
            IDC_TextBoldButton,
            IDC_TextItalicButton,
            IDC_TextUnderlineButton,
            IDC_TextAccUnderlineButton,
            IDC_TextStlikeOutButton,
            IDC_TextOutlineButton,
            IDC_TextShadowButton,
            IDC_TextEmbossButton,
            IDC_TextEngraveButton,
            IDC_TextSuperScriptButton,
            IDC_TextSubScriptButton,

            // ColorSet
            IDC_TextColorButton,
            IDC_ColorButton_TextShadeColor,

            // Emphasize((Emboss + Engrave + [ExtMask]) (_ICSCharExtCommon_))

            // 밑줄
            IDC_UnderlineLocationCombo,
            IDC_UnderlingStyleCombo,
            IDC_UnderlineColorButton,

            // 강조점
            IDC_AccUnderlineStyleCombo,
            IDC_AccUnderlineColorButton,

            // 취소선
            IDC_StlikeOutStyleCombo,
            IDC_StlikeOutStyleColorButton,

            IDC_CS_Emboss,
            IDC_CS_Engrave,
            IDC_CS_ExtMask,

            // 그림자
            IDC_ShadowRadio,
            IDC_ShadowColorButton,
            IDC_DirectionXSpin,
            IDC_DirectionYSpin,

            // 외곡선 
            IDC_OutlineShapeCombo,

            // 점선 표시
            IDC_OutlinePointDotCombo,

            // 공백 일치
            IDC_BlankMatchCheck,

            IDC_KerningCheck,


            // 테두리 (Border + [Cell], MFormatSheet + MCell override )
            IDC_BDS_HInside,    // 안쪽 가로 선
            IDC_BDS_VInside,    // 안쪽 세로 선
            IDC_BDS_Top,        // 위쪽
            IDC_BDS_Left,       // 왼쪽
            IDC_BDS_Bottom,     // 아래쪽
            IDC_BDS_Right,      // 오른쪽
            IDC_BDS_DiagDown,   // [\]
            IDC_BDS_DiagUp,     // [/]

            /// <summary>
            /// Second edge group, paired one-to-one with the BDS entries above.
            /// </summary>
            IDC_BDC_HInside,    // 안쪽 가로 선
            IDC_BDC_VInside,    // 안쪽 세로 선
            IDC_BDC_Top,        // 위쪽
            IDC_BDC_Left,       // 왼쪽
            IDC_BDC_Bottom,     // 아래쪽
            IDC_BDC_Right,      // 오른쪽
            IDC_BDC_DiagDown,   // [\]
            IDC_BDC_DiagUp,     // [/]


            // 배경 무늬 (Pattern + Color)
            IDC_FI_Pattern,     // 무늬
            IDC_FI_Pattern_FG,  // 무늬 색
            IDC_FI_Pattern_BG,  // 배경 색


            // 보호 (Protection)
            IDC_LockCheck,   // 잠금
            IDC_HiddenCheck, // 숨김


            ///////////////////////////////////////////////////////////////////////
            // Date/Time
            IDC_DateTimeType,
        };

        /// <summary>
        /// Explicit values start at 0; eNone is -1 so "not set" never collides with a real
        /// position.
        /// </summary>
        private enum MinusPos
        {
            eNone = -1,
            ePreCurrencySymbol = 0,
            ePreNumber = 1,
            ePostNumber = 2,
        };

        /// <summary>
        /// Only one parameter set exists, so Main is 0.
        /// </summary>
        public enum SetId
        {
            Main,
        };
    };

    /// <summary>
    /// Sets only the opening tab and leaves the sheet style at the base default.
    /// </summary>
    public class FontDlg : ShowCellFormatDlg
    {
        public FontDlg(Engine engine)
            : base(engine)
        {
            // Opens on the font tab instead of the default tab.
            startTab = CellFormatTabItemType.eCharShape;
        }
    }

    /// <summary>
    /// Sets only the opening tab; the sheet style stays at the base default.
    /// </summary>
    public class OtherBordersDlg : ShowCellFormatDlg
    {
        public OtherBordersDlg(Engine engine)
            : base(engine)
        {
            startTab = CellFormatTabItemType.eBorder;
        }
    }

    /// <summary>
    /// Sets the sheet style but not the opening tab.
    /// </summary>
    public class CellFormatDlg : ShowCellFormatDlg
    {
        public CellFormatDlg(Engine engine)
            : base(engine)
        {
            sheetStyle = ESheetStyle.ePTData;
        }

        /// <summary>
        /// Chains to the engine constructor first, so the sheet style is set before Marker is
        /// assigned.
        /// </summary>
        public CellFormatDlg(Engine engine, HclMarker marker)
            : this(engine)
        {
            Marker = marker;
        }
    }

    /// <summary>
    /// Conditional-format style: its own sheet style, opening on the font tab.
    /// </summary>
    public class ConditionFormatDXFFormatDlg : ShowCellFormatDlg
    {
        public ConditionFormatDXFFormatDlg(Engine engine)
            : base(engine)
        {
            sheetStyle = ESheetStyle.eConditionalFormatDXF;
            startTab = CellFormatTabItemType.eCharShape;
        }
    }

    /// <summary>
    /// Shape text uses the font-and-alignment sheet style and opens on alignment.
    /// </summary>
    public class ShowShapeFontParaDlg : ShowCellFormatDlg
    {
        public ShowShapeFontParaDlg(Engine engine)
            : base(engine)
        {
            sheetStyle = ESheetStyle.eFontAlign;
            startTab = CellFormatTabItemType.eAlignment;

            // Replaces the base caption with a string from the string manager, because this
            // variant edits a shape's font and paragraph rather than cells.
            Caption = Engine.StringManager.GetString("IDS_FontParaDlg", false);
        }
    }

    /// <summary>
    /// Font-only sheet style for the header/footer font, opening on the font tab.
    /// </summary>
    public class HeaderFooterFontSetupDlg : ShowCellFormatDlg
    {
        public HeaderFooterFontSetupDlg(Engine engine)
            : base(engine)
        {
            sheetStyle = ESheetStyle.eFont;
            startTab = CellFormatTabItemType.eCharShape;
        }
    }
    
    /// <summary>
    /// Find-replace format opens on alignment, unlike the conditional-format variant, which opens
    /// on font.
    /// </summary>
    public class FindReplaceDXFSetupDlg : ShowCellFormatDlg
    {
        public FindReplaceDXFSetupDlg(Engine engine)
            : base(engine)
        {
            sheetStyle = ESheetStyle.eFindReplaceDXF;
            startTab = CellFormatTabItemType.eAlignment;
        }
    }
}
