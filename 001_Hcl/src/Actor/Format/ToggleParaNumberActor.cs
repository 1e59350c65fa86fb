/*
 * Declares an actor type that takes all of its behaviour from HclParamActor and adds no members of
 * its own.
 */
using Hnc.Controls;
using Hnc.Controls.Patterns;
using HncActionModule;
using HncDocModule;
using HncOfficeModule;
using HncTableModule;
using Hnc.Controls.Forms;
using Hnc.Controls.Views;
using HncCompatCtrlLib;
using HncSelectionModule;
using HncParameterSetModule;

namespace Hcl.Actor.Format
{
    class ToggleParaNumberActor : HclParamActor
    {
    }
}
