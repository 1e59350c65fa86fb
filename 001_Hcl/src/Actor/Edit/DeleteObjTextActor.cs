/*
 * An empty HclParamActor subclass whose only content is the constant type Guid.
 */
using System;
using System.Runtime.InteropServices;

using Hcl.Dialog;
using Hnc.Controls.Model;

namespace Hcl.Actor.Edit
{
    [Guid(Guid)]
    class DeleteObjTextActor : HclParamActor
    {
        const string Guid = "5EF44E41-C8E0-4472-B359-75B0C7E83CCC";
    }
}
