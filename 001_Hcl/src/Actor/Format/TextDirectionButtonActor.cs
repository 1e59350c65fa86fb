using Hnc.Framework;
using Hnc.Controls;
using Hcl.Dialog;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 텍스트 방향
    /// </summary>
    class TextDirectionButtonActor : HclParamActor
    {
        /// <summary>
        /// 글맥락에 따라
        /// </summary>
        protected const int TEXT_CONTEXT = 0;
        /// <summary>
        /// 왼쪽에서 오른쪽으로
        /// </summary>
        protected const int LEFT_TO_RIGHT = 1;
        /// <summary>
        /// 오른쪽에서 왼쪽으로
        /// </summary>
        protected const int RIGHT_TO_LEFT = 2;
    }
}
