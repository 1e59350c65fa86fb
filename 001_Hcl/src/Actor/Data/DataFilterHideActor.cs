/*
 * Declares two parameter actors, AutoDataFilterActor and ShowAllDataFilterActor, each adding only
 * a parameterless constructor to HclParamActor.
 */
using Hnc.ActionManager;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using System.Runtime.InteropServices;

namespace Hcl.Actor.Data
{
    [ComVisible(false)]
    class AutoDataFilterActor : HclParamActor
    {
        public AutoDataFilterActor() : base() { }
    }

    [ComVisible(false)]
    class ShowAllDataFilterActor : HclParamActor
    {
        public ShowAllDataFilterActor() : base() { }
    }
}
