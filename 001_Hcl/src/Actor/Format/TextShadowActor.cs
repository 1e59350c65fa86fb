using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 그림자 설정 TextShadow
    /// </summary>
    class TextShadowActor : HclParamActor
    {
    }
}
