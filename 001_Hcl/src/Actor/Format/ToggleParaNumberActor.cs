using Talretec.Controls;
using Talretec.Controls.Patterns;
using TalretecActionModule;
using TalretecDocModule;
using TalretecOfficeModule;
using TalretecTableModule;
using Talretec.Controls.Forms;
using Talretec.Controls.Views;
using TalretecCompatCtrlLib;
using TalretecSelectionModule;
using TalretecParameterSetModule;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// Toggles paragraph numbering with default parameter handling.
    /// </summary>
    class ToggleParaNumberActor : HclParamActor
    {
    }
}
