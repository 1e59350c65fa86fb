using parser;
using Hcl.Define;
using HncCmdModule;

namespace Hcl.Actor.View
{
    /// <summary>
    /// 눈금자 숨기기/보기 commands
    /// </summary>
    class ToggleShowRulerActor : HclParamActor
    {
    }
}
