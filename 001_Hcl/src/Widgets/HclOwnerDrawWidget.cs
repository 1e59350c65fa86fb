/*
 * Adds a marker to an owner-drawn widget and exposes that marker's document proxy. When no marker
 * has been assigned, the marker falls back to the application's current marker.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HclAppModule;
using HclHostBase;
using HclContext;
using HclRange;

namespace Hcl.Widgets
{
    public class HclOwnerDrawWidget:OwnerDrawWidget
    {
        private HclMarker marker;
        private bool disposed;

        public HclOwnerDrawWidget(Engine engine):base(engine) { }

        public HclMarker Marker
        {
            get
            {
                // Falls back to HclDlgApp.CurrentMarker on read. A null result is not stored, so
                // later reads try again.
                if (this.marker == null)
                {
                    this.marker = HclDlgApp.CurrentMarker;
                }
                return marker;
            }
            set
            {
                this.marker = value;
            }
        }

        public HclDocProxy DocProxy
        {
            get
            {
                // Null when no marker is available, so callers must check before using the proxy.
                if (this.Marker == null)
                {
                    return null;
                }
                return this.Marker.GetDocProxy();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here and do not run base disposal again.
            if (this.disposed)
            {
                return;
            }
            if (disposing)
            {
                this.marker = null;
            }
            base.Dispose(disposing);
            this.disposed = true;
        }
    }
}
