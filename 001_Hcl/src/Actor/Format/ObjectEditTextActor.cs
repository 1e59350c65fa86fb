using Hnc.Controls;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 글자 편집 ObjectEditText
    /// </summary>
    class ObjectEditTextActor : HclParamActor
    {
    }
}
