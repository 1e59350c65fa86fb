/*
 * Declares no members; only its Guid attribute sets it apart from HclParamActor.
 */
using System;
using System.Runtime.InteropServices;

using Hcl.Dialog;
using Hnc.Controls.Model;

namespace Hcl.Actor.Data
{
    [Guid("53feff0d-64df-4e91-9e23-28df83c21e7a")]
    class ErrorDVHideActor : HclParamActor
    {
    }
}
