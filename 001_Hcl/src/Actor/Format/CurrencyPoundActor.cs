using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 파운드 CurrencyPound
    /// </summary>
    class CurrencyPoundActor : HclParamActor
    {
    }
}
