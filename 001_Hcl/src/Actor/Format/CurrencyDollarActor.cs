using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 달러 CurrencyDollar
    /// </summary>
    class CurrencyDollarActor : HclParamActor
    {
    }
}
