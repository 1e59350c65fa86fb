using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 위안 CurrencyYuan
    /// </summary>
    class CurrencyYuanActor : HclParamActor
    {
    }
}
