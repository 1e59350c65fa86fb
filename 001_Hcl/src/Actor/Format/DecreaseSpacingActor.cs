using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 한 글자 간격 줄이기 DecreaseSpacing
    /// </summary>
    class DecreaseSpacingActor : HclParamActor
    {
    }
}
