/*
 * Shows a dialog whose main control is a range-picking panel and exposes the picked text through
 * GetRange. The constructor that takes a marker uses a fixed layout and can request the
 * description label. OnInitDialog finds the panel, configures it against this dialog, and only
 * then looks for the label, so a missing panel also skips the label.
 */
using Hcl.Define;
using Hcl.Util;
using Hcl.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HncAppModule.EventModule;
using parser;

namespace Hcl.Dialog
{
    public class RangePickableDlg : HclRangePickableDlg
    {
        #region Member Variables.
        protected PickRangePanel range;

        private Label desc;
        /// <summary>
        /// When true, the IDC_PickRangeDesc label is made visible; when false, the label's
        /// visibility from the layout is left unchanged.
        /// </summary>
        private bool showDesc;

        private bool disposed = false;
        #endregion

        #region Constructors.
        public RangePickableDlg(Hnc.Controls.Engine engine, string uxXmlPath) : base(engine, uxXmlPath)
        { }

        public RangePickableDlg(Hnc.Controls.Engine engine, HclAppModule.HclMarker marker, bool showDesc = false) : base(engine, "hcell_range_pickable_dlg.xml")
        {
            Marker = marker;

            this.showDesc = showDesc;
        }
        #endregion

        #region Member Functions.
        protected override void Dispose(bool disposing)
        {
            // Guarded by the disposed flag, so repeated calls do nothing.
            if(disposed)
            {
                return;
            }

            if (disposing)
            {
                UnregisterEvent();

               // range was already disposed and nulled by UnregisterEvent just above.
               if(range != null)
                {
                    this.range.Dispose();
                    this.range = null;
                }
                if (desc != null)
                {
                    this.desc.Dispose();
                    this.desc = null;
                }
            }

            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Disposes and nulls the range panel; a second call finds null and does nothing.
        /// </summary>
        private void UnregisterEvent()
        {
            if (this.range != null)
            {
                this.range.Dispose();
                this.range = null;
            }
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            range = this.Find("IDC_Range", true) as PickRangePanel;

            if (null == range)
            {
                return;
            }

            range.SetOption(this, 4);
            range.PanelDialog = this;

            // 설명
            desc = this.Find("IDC_PickRangeDesc", true) as Label;
            if (null == desc)
            {
                return;
            }

            if (showDesc)
            {
                desc.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
            }
        }

        /// <summary>
        /// Reads the panel text directly, so it needs OnInitDialog to have found the panel and
        /// Dispose not to have nulled it yet.
        /// </summary>
        public string GetRange()
        {
            return range.Text;
        }
        #endregion
    }
}
