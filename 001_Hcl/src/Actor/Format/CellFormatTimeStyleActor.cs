using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 시간 형식 CellFormatTimeStyle
    /// </summary>
    class CellFormatTimeStyleActor : HclParamActor
    {
    }
}
