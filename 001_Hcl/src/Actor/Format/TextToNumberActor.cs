using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 문자열 숫자로 변환 TextToNumber
    /// </summary>
    class TextToNumberActor : HclParamActor
    {
    }
}
