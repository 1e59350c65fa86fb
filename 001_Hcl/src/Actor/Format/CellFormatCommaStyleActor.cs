using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 천단위 구분 기호 형식 CellFormatCommaStyle
    /// </summary>
    class CellFormatCommaStyleActor : HclParamActor
    {
    }
}
