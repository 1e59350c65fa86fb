/*
 * Declares a parameter actor that adds only a parameterless constructor to HclParamActor.
 */
using System.Runtime.InteropServices;
using System.Windows;
using Hnc.ActionManager;
using HncParameterSetModule;
using Hcl.Selection;
namespace Hcl.Actor.Data
{
    [ComVisible(false)]
    class PivotAscendingSortActor : HclParamActor
    {
        public PivotAscendingSortActor()
            : base()
        {
        }
    }
}
