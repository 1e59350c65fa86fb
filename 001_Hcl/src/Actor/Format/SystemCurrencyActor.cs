using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 기본통화 SystemCurrency
    /// </summary>
    class SystemCurrencyActor : HclParamActor
    {
    }
}
