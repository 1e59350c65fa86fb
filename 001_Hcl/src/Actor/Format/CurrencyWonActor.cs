using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 원 CurrencyWon
    /// </summary>
    class CurrencyWonActor : HclParamActor
    {
    }
}
