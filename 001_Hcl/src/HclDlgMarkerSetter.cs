/*
 * Turns the marker object passed by the control engine into an HclMarker and stores it on HCell
 * actors, HclParameterSetDlg dialogs and workspace items. Each setter goes through
 * ConvertAppMarker and leaves its target untouched when the conversion yields null.
 */
using System;
using Hcl.Actor;
using Hcl.Dialog;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using HclAppModule;

namespace Hcl
{
    /// <summary>
    /// Marker setter.
    /// </summary>
    public class HclDlgMarkerSetter : IMarkerSetter
    {
        /// <summary>
        /// 为Active设置Marker.
        /// </summary>
        /// <param name="actor">如果actor是HCLActor，则为actor配置Marker.</param>
        /// <param name="marker">为actor配置的Marker.</param>
        void IMarkerSetter.SetMarker(IActor actor, object marker)
        {
            // Actors that are not IHclActor are ignored.
            if (actor is IHclActor)
            {
                HclMarker appMarker = ConvertAppMarker(marker);
                if (appMarker != null)
                {
                    (actor as IHclActor).Marker = appMarker;
                }
            }
        }

        void IMarkerSetter.SetMarkerToDlg(Hnc.Controls.Views.Dialog dlg, object marker)
        {
            if (dlg is HclParameterSetDlg)
            {
                HclMarker activeMarker = ConvertAppMarker(marker);
                if (activeMarker != null)
                {
                    (dlg as HclParameterSetDlg).Marker = activeMarker;
                }
            }
        }

        void IMarkerSetter.SetMarkerToWorkspaceItem(WorkspaceItem workspaceItem, object marker)
        {
            if (workspaceItem != null)
            {
                HclMarker activeMarker = ConvertAppMarker(marker);
                if (activeMarker != null)
                {
                    workspaceItem.Marker = activeMarker;
                }
            }
        }

        /// <summary>
        /// Gives the marker used for a null or zero handle; here it is null.
        /// </summary>
        protected virtual HclMarker GetDefaultMarker()
        {
            return null;
        }

        private HclMarker ConvertAppMarker(object marker)
        {
            // A null marker or a boxed zero IntPtr falls back to GetDefaultMarker. A non-zero
            // IntPtr is wrapped in a new HclMarker, an HclMarker is passed through, and any other
            // type gives null.
            if (marker == null || ((marker is IntPtr?) && ((IntPtr?)marker).Value == IntPtr.Zero))
            {
                HclMarker defaultMarker = GetDefaultMarker();
                if (defaultMarker == null)
                {
                    return null;
                }
                return defaultMarker;
            }

            if (marker is IntPtr?)
            {
                return new HclMarker(((IntPtr?)marker).Value);
            }
            else if (marker is HclMarker)
            {
                return marker as HclMarker;
            }

            return null;
        }
    }
}
