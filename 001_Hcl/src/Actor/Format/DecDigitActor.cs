using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 자릿수 줄임 DecDigit
    /// </summary>
    class DecDigitActor : HclParamActor
    {
    }
}
