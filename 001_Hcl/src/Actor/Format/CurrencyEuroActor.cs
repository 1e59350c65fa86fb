using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 유로 CurrencyEuro
    /// </summary>
    class CurrencyEuroActor : HclParamActor
    {
    }
}
