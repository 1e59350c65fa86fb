/*
 * Inherits all behaviour from HclParamActor; the class constant supplies its type Guid.
 */
using System;
using System.Runtime.InteropServices;
using Hcl.Dialog;
using Hnc.Controls.Model;

namespace Hcl.Actor.Data
{
    [Guid(Guid)]
    class PivotSelectLabelActor : HclParamActor
    {
        const string Guid = "452cbb40-5b47-11e3-ad37-7426d1f6c267";
    }
}
