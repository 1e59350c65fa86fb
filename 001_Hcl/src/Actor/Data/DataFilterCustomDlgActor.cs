/*
 * Declares a dialog actor that adds nothing to HclDlgActor.
 */
using System.Runtime.InteropServices;

namespace Hcl.Actor.Data
{
    [ComVisible(false)]
    class DataFilterCustomDlgActor : HclDlgActor
    {
        public DataFilterCustomDlgActor() : base() { }
    }
}
