/*
 * Declares three actors that add nothing to HclParamActor; all behaviour is inherited.
 */
using Hnc.Office.Dlg;
using HclAppModule;
using HncParameterSetModule;

namespace Hcl.Actor.Insert
{
    class ObjectInsertTextActor : HclParamActor
    {
    }

    class ObjectDeleteTextActor : HclParamActor
    {
    }

    class CameraActor : HclParamActor
    {
    }
}
