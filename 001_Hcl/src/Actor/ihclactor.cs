using HclAppModule;
using Hnc.Controls;

namespace Hcl.Actor
{
    /// <summary>
    /// 한셀 문서에 대응하는 해시 전용 액터 

    /// </summary>
    public interface IHclActor : IActor
    {
        #region properties
        /// <summary>
        /// Settable, so callers may move the actor to another marker.
        /// </summary>
        HclMarker Marker
        {
            get;
            set;
        }
        HclDocProxy DocProxy
        {
            get;
        }
        #endregion
    }
}
