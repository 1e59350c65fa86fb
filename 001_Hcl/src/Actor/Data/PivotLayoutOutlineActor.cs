using Talretec.Controls;
using Talretec.Controls.Views;
using Talretec.Controls.Widgets;
using HclAppModule;
using TalretecParameterModule;
using TalretecParameterSetModule;
using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// All behaviour comes from HclParamActor.
    /// </summary>
    internal class PivotLayoutOutlineActor : HclParamActor
    {
    }
}
