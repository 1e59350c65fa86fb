using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 텍스트 세운 문자 회전 RotateTextUp
    /// </summary>
    class RotateTextUpActor : HclParamActor
    {
    }
}
