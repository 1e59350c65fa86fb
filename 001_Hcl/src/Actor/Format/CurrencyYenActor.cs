using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 엔 CurrencyYen
    /// </summary>
    class CurrencyYenActor : HclParamActor
    {
    }
}
