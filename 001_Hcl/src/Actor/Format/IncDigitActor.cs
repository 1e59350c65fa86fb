using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 자릿수 늘림 IncDigit
    /// </summary>
    class IncDigitActor : HclParamActor
    {
    }
}
