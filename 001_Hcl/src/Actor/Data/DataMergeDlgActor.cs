/*
 * Dialog actor that adds nothing to HclDlgActor.
 */
using Hnc.Controls;

namespace Hcl.Actor.Data
{
    internal class DataMergeDlgActor : HclDlgActor
    {
    }
}
