using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 지수 형식 CellFormatExponentStyle
    /// </summary>
    class CellFormatExponentStyleActor : HclParamActor
    {
    }
}
