/*
 * Adds nothing beyond HclParamActor except the type Guid it carries.
 */
using System;
using System.Runtime.InteropServices;

using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    [Guid("c5211c39-5034-465e-a97c-3454bb8a04df")]
    class ErrorDVShowActor : HclParamActor
    {
    }
}
