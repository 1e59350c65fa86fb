/*
 * Nothing is overridden; the class exists to carry its constant type Guid.
 */
using System;
using System.Runtime.InteropServices;

using Hcl.Dialog;
using Hnc.Controls.Model;

namespace Hcl.Actor.Edit
{
    [Guid(Guid)]
    class SelectAllObjTextActor : HclParamActor
    {
        const string Guid = "944BB90A-CE1F-4bdc-9A78-ACF63BD76977";
    }
}
