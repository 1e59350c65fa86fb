using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 날짜 형식 CellFormatDateStyle
    /// </summary>
    class CellFormatDateStyleActor : HclParamActor
    {
    }
}
