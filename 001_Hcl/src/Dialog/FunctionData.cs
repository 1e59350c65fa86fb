/*
 * Carries a function list entry's caption, plus whether it is a user function and its ID.
 */
using Hnc.Controls;

namespace Hcl.Dialog
{
    class FunctionData : Hnc.Controls.Widgets.Data
    {
        public bool IsUserFunction { get; set; }
        public int UserFunctionId { get; set; }

        // XAML에서 사용할 때 Error 방지 (written for UtilityMenu)
        public FunctionData()
        {
        }

        public FunctionData(string caption)
            : base(caption)
        {
            IsUserFunction = false;
            UserFunctionId = -1;
        }
        public FunctionData(string caption, int id)
            : base(caption)
        {
            // An id of -1 means not a user function: id 5 gives IsUserFunction true, while id -1
            // gives false.
            IsUserFunction = id != -1;
            UserFunctionId = id;
        }
    }
}
