using System.Runtime.InteropServices;
using Hcl.ProxyTester;
using Hcl.Selection;
using Hcl.ToolbarUtility;
using Hnc.ActionManager;

using HncParameterSetModule;
using Hcl.Dialog;

namespace Hcl.Actor.CellFormat
{
    /// <summary>
    /// All behaviour comes from ShowCellFormatDlgActor; this subclass only gives the cell format
    /// command its own actor type.
    /// </summary>
    [ComVisible(false)]
    class CellFormatActor: ShowCellFormatDlgActor
    {
        public CellFormatActor() : base() { }
    }

    //--  조건부서식.  --//

    /// <summary>
    /// 조건부 서식   DXF 설정
    /// </summary>
    [ComVisible(false)]
    class ConditionFormatDXFFormatDlgActor : ShowCellFormatDlgActor
    {
        /// <summary>
        /// Reuses the cell format dialog actor unchanged to edit the format applied by a
        /// conditional format.
        /// </summary>
        public ConditionFormatDXFFormatDlgActor() : base() { }
    }


    /// <summary>
    /// 도형 글꼴 설정 대화상자
    /// </summary>
    [ComVisible(false)]
    class ShowShapeFontParaDlgActor : ShowCellFormatDlgActor
    {
        /// <summary>
        /// Reuses the cell format dialog actor unchanged for the shape font dialog.
        /// </summary>
        public ShowShapeFontParaDlgActor() : base() { }
    }
    /// <summary>
    /// 머리글/바닥글 글꼴 설정 대화상자
    /// </summary>
    [ComVisible(false)]
    class HeaderFooterFontSetupDlgActor : ShowCellFormatDlgActor
    {
        /// <summary>
        /// Reuses the cell format dialog actor unchanged for header and footer fonts.
        /// </summary>
        public HeaderFooterFontSetupDlgActor() : base() { }
    }
    /// <summary>
    /// 찾기 및 바꾸기에 의한 검색에 적용되는 DXF 설정(ShowCellFormatDlg)
    /// </summary>
    [ComVisible(false)]
    class FNRFindDXFSetupDlgActor : ShowCellFormatDlgActor
    {
        /// <summary>
        /// Reuses the cell format dialog actor unchanged for the search format.
        /// </summary>
        public FNRFindDXFSetupDlgActor() : base() { }
    }
    /// <summary>
    /// 찾기 및 바꾸기에 의한 검색에 적용되는 서식 해설 인수(FNRFindDXF)
    /// </summary>
    [ComVisible(false)]
    class FNRFindDXFRemoveActor : HclParamActor
    {
        /// <summary>
        /// Runs its action through HclParamActor with no dialog.
        /// </summary>
        public FNRFindDXFRemoveActor() : base() { }
    }
    /// <summary>
    /// 찾기 및 바꾸기에 의한 치환에 있어서 치환 후 서식으로 DXF 설정(ShowCellFormatDlg)
    /// </summary>
    [ComVisible(false)]
    class FNRReplaceDXFSetupDlgActor : ShowCellFormatDlgActor
    {
        /// <summary>
        /// Reuses the cell format dialog actor unchanged for the replacement format.
        /// </summary>
        public FNRReplaceDXFSetupDlgActor() : base() { }
    }
    /// <summary>
    /// 찾기 및 바꾸기에 의한 치환에 있어서 치환 후의 서식 해제 인수(FNRReplaceDXF)
    /// </summary>
    [ComVisible(false)]
    class FNRReplaceDXFRemoveActor : HclParamActor
    {
        /// <summary>
        /// Runs its action through HclParamActor with no dialog.
        /// </summary>
        public FNRReplaceDXFRemoveActor() : base() { }
    }

    /// <summary>
    /// Adds nothing to HclDlgActor.
    /// </summary>
    [ComVisible(false)]
    class CellFormatDateTimeDlgActor : HclDlgActor
    {

    }
}
