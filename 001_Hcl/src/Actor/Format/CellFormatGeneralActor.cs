using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 일반 서식 CellFormatGeneral
    /// </summary>
    class CellFormatGeneralActor : HclParamActor
    {
    }
}
