/*
 * Lets the user either increase or decrease column width, with a selector choosing which of two
 * spin fields is active. OnInitDialog finds the three controls, binds them to the parameter set,
 * subscribes to the selector's Commanding event and starts in increase mode. The handler then
 * enables one spin and disables the other, and Dispose detaches the handler and drops the control
 * references.
 */
namespace Hcl.Dialog
{
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Dlg;
    using System;

    internal class ColWidthIncDecDlg : HclParameterSetDlg
    {
        /// <summary>
        /// Values match selector indices: index 0 means increase, and any other index is treated as
        /// decrease.
        /// </summary>
        private enum Type { Inc = 0, Dec = 1, }

        public enum ItemId
        {
            None = -1,
            IDC_ColWidthIncDec,
            IDC_ColWidthInc,
            IDC_ColWidthDec,
        }

        public enum SetId
        {
            Main = 0,
        }

        private INumberEditable incSpin;
        private INumberEditable decSpin;
        private ISelectEditable spinSelector;
        private bool disposed = false;

        public ColWidthIncDecDlg(Engine engine) : base(engine, "hcell_col_width_inc_dec_dlg.xml") { }

        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls no-ops, so the handler is detached and the
            // base disposed only once.
            if (this.disposed) return;

            if (disposing)
            {
                this.UnregisterEvent();

                if (this.incSpin != null) this.incSpin = null;
                if (this.decSpin != null) this.decSpin = null;
                if (this.spinSelector != null) this.spinSelector = null;
            }

            base.Dispose(disposing);

            this.disposed = true;
        }

        protected void UnregisterEvent()
        {
            if (this.spinSelector != null)
            {
                this.spinSelector.Commanding -= this.SelectColWidth_Commanding;
            }
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            this.incSpin = this.Find("IDC_ColWidthInc", true) as INumberEditable;
            this.decSpin = this.Find("IDC_ColWidthDec", true) as INumberEditable;
            this.spinSelector = this.Find("IDC_ColWidthIncDec", true) as ISelectEditable;

            // If any of the three controls is missing, nothing is bound, no handler is attached
            // and the initial state below is not set.
            if(this.incSpin != null && this.decSpin != null && this.spinSelector != null)
            {
                Binder.BindSelect(this.spinSelector, this.Set, (int)Type.Inc, (int)PN.CELL_ATTR_WIDTH_INCDEC_TYPE);
                // Both spins write the same width parameter but under different item ids taken
                // from ItemId: 1 for increase and 2 for decrease.
                Binder.BindNumberEdit(this.incSpin, this.Set, (int)ItemId.IDC_ColWidthInc, (int)PN.CELL_ATTR_WIDTH);
                Binder.BindNumberEdit(this.decSpin, this.Set, (int)ItemId.IDC_ColWidthDec, (int)PN.CELL_ATTR_WIDTH);

                this.spinSelector.Commanding += this.SelectColWidth_Commanding;

                this.spinSelector.SelectedIndex = 0;
                // Decrease is disabled directly here rather than through the Commanding handler,
                // which sets up the increase-mode starting state.
                this.decSpin.IsEnabled = false;
            }
        }

        private void SelectColWidth_Commanding(object sender, EventArgs e)
        {
            int index = (sender as ISelectEditable).SelectedIndex;

            if(index == (int)Type.Inc)
            {
                this.incSpin.IsEnabled = true;
                this.decSpin.IsEnabled = false;
            }
            else
            {
                this.incSpin.IsEnabled = false;
                this.decSpin.IsEnabled = true;
            }
        }
    }
}
