using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 텍스트 눕힌 문자 회전 RotateTextDown
    /// </summary>
    class RotateTextDownActor : HclParamActor
    {
    }
}
