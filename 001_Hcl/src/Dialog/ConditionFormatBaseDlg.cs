/*
 * Serves as the base for conditional-format dialogs. It binds value, date, duplicate and format
 * controls from a layout resource to a parameter set, and lets a caller validate range text
 * through the DoCheckValue event before OK is accepted. On OK, each value panel's text goes to the
 * subscriber. A nonzero result shows a matching warning, refocuses that panel and keeps the dialog
 * open.
 */
namespace Hcl.Dialog
{
    using System;
    using Hnc.Controls;
    using Hnc.Controls.Native;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Dlg;
    using Hcl.Widgets;

    internal class ConditionFormatBaseDlg : HclRangePickableDlg
    {
        public enum ItemId
        {
            None = -1,
            IDC_ValueA, IDC_ValueB, IDC_Date, IDC_Duplicate, IDC_Format,
        }

        public enum SetId
        {
            Main = 0,
        }

        /// <summary>
        /// A subscriber returns 0 when the text is acceptable, and any other value is treated as a
        /// failure.
        /// </summary>
        public event Func<String, Int32> DoCheckValue;
        
        /// <summary>
        /// With no subscriber, every value passes. Otherwise the result picks the warning: for
        /// example, RangeBaseDlgRes.Formula shows the formula-invalid message and returns false,
        /// while an unlisted nonzero code shows the generic value-invalid message.
        /// </summary>
        protected virtual bool CheckRangeValue(String value)
        {
            if(this.DoCheckValue != null)
            {
                Int32 result = this.DoCheckValue(value);
                
                switch(result)
                {
                    // Zero is success, and breaking here falls through to the final return true.
                    case 0:
                        break;
                    case (int)RangeBaseDlgRes.RFail:
                        this.Engine.Framework.WarningMessage(this.Engine.StringManager.GetString("SSERROR_CF_RANGE_INVALID"));
                        return false;
                    case (int)RangeBaseDlgRes.Formula:
                        this.Engine.Framework.WarningMessage(this.Engine.StringManager.GetString("SSERROR_CF_FORMULA_INVALID"));
                        return false;
                    case (int)RangeBaseDlgRes.OtherBook:
                        this.Engine.Framework.WarningMessage(this.Engine.StringManager.GetString("SSERROR_CF_REF_TO_OTHERBOOK"));
                        return false;
                    default:
                        this.Engine.Framework.WarningMessage(this.Engine.StringManager.GetString("SSERROR_CF_VALUE_INVALID"));
                        return false;
                }
            }

            return true;
        }

        public ConditionFormatBaseDlg(Engine engine, String uxXmlPath) : base(engine, uxXmlPath) { }
        
        private Boolean disposed = false;

        protected override void Dispose(bool disposing)
        {
            if (this.disposed) return;

            if (disposing)
            {
                this.DoCheckValue.Dispose();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }

        protected override void OnInitDialog()
        {
            // Item ids 0 to 4 follow the order of ItemId. IDC_ValueA is looked up twice: once as a
            // range panel bound for text, and again, if the control supports number editing, bound
            // to the width parameter under the same item id 0.
            base.OnInitDialog();

            (this.Find("IDC_ValueA", true) as PickRangePanel).If(x => { Binder.BindEdit(x, this.Set, (Int32)0, false); x.SetOption(this, 1); });
            (this.Find("IDC_ValueB", true) as PickRangePanel).If(x => { Binder.BindEdit(x, this.Set, (Int32)1, false); x.SetOption(this, 1); });
            (this.Find("IDC_Date", true) as ISelectEditable).If(x => Binder.BindSelect(x, this.Set, (Int32)2, (Int32)PN.CELL_ATTR_RANGE_POINT));
            (this.Find("IDC_Duplicate", true) as ISelectEditable).If(x => Binder.BindSelect(x, this.Set, (Int32)3, (Int32)PN.CELL_ATTR_RANGE_POINT));

            (this.Find("IDC_ValueA", true) as INumberEditable).If(x => Binder.BindNumberEdit(x, this.Set, 0, (Int32)PN.CELL_ATTR_WIDTH));
            (this.Find("IDC_Format", true) as ISelectEditable).If(x => Binder.BindSelect(x, this.Set, (Int32)4, (Int32)PN.CELL_ATTR_FORE_COLOR));
        }

        protected override void OnInitFocus()
        {
            // When focus is initialized, the format selector is set to its first entry.
            base.OnInitFocus();

            (this.Find("IDC_Format", true) as ISelectEditable).If(x => { x.SelectedIndex = 0; });
        }

        protected override void OnOK()
        {
            // ValueA is checked before ValueB. The first failure refocuses that panel and returns
            // without calling base.OnOK, so the dialog stays open.
            if(this.DoCheckValue != null)
            {
                PickRangePanel valueA = this.Find("IDC_ValueA", true) as PickRangePanel;

                if (valueA != null && !this.CheckRangeValue(valueA.Text))
                {
                    valueA.SetFocus();
                    return;
                }

                PickRangePanel valueB = this.Find("IDC_ValueB", true) as PickRangePanel;

                if (valueB != null && !this.CheckRangeValue(valueB.Text))
                {
                    valueB.SetFocus();
                    return;
                }
            }
            base.OnOK();
        }
    }
}
