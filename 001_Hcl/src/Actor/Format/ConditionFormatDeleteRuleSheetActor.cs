using HclAppModule;
using HclKernelModule;
using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 다이얼로그를 실행하는 Actor
    /// </summary>
    class ConditionFormatDeleteRuleSheetActor : HclParamActor
    {
        
    }
}
