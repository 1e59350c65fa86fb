/*
 * Only a constant type Guid distinguishes it; all behaviour comes from HclParamActor.
 */
using System;
using System.Runtime.InteropServices;
using Hcl.Dialog;
using Hnc.Controls.Model;

namespace Hcl.Actor.Data
{
    [Guid(Guid)]
    class PivotSelectEntireActor : HclParamActor
    {
        const string Guid = "8bbb7517-83e5-45a4-8624-50ce863290cd";
    }
}
