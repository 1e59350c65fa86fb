/*
 * Declares one method that returns the current HclMarker.
 */
using HwpCtrlAppModule;
using HclAppModule;

namespace Hcl
{
    public interface ICurrentMakerGetter
    {
        HclMarker GetCurrentMarker();
    }
}
