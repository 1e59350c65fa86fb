using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 숫자 문자열로 변환 NumberToText
    /// </summary>
    class NumberToTextActor : HclParamActor
    {
    }
}
