/*
 * Lets the user pick a range and a header option for a smart table, bound to the Set items listed
 * in ItemId. OnInitDialog binds the range panel and the header check box. OnOK rejects an empty
 * range and asks DocProxy to check the range against the sheet in IDC_SheetIndex; only a result of
 * 0 reaches base.OnOK, and any other code keeps the dialog open.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HclAppModule;

namespace Hcl.Dialog
{
    public class DataSmartTableDlg : HclRangePickableDlg
    {
        /// <summary>
        /// Stays null if the IDC_Range control is missing, and then OnOK skips every check.
        /// </summary>
        private Hcl.Widgets.PickRangePanel pickRangePanel;

        public DataSmartTableDlg(Engine engine)
            : base(engine, "hcell_data_smart_table_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            pickRangePanel = this.Find("IDC_Range", true) as Hcl.Widgets.PickRangePanel;
            // A missing panel also skips the header binding, because the method returns here.
            if (pickRangePanel == null)
                return;

            pickRangePanel.SetOption(this, 8);

            Binder.BindEdit(pickRangePanel, Set, (int)ItemId.IDC_Range, false);

            ICheckable chkIncludeHeader = this.Find("IDC_IncludeHeader", true) as ICheckable;
            if (chkIncludeHeader == null)
                return;

            Binder.BindCheck(chkIncludeHeader, Set, (int)ItemId.IDC_IncludeHeader, false);
        }

        protected override void OnOK()
        {
            if (pickRangePanel != null)
            {
                // Empty text shows IDS_InvalidRef and returns before DocProxy is called.
                if (string.IsNullOrEmpty(pickRangePanel.Text))
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_InvalidRef");
                    return;
                }

                uint checkResult = DocProxy.CheckSmartTableRange(Set.GetUInt((int)ItemId.IDC_SheetIndex), pickRangePanel.Text);
                // Each listed code shows its own message key; an unlisted nonzero code shows
                // nothing but still returns without closing.
                if (checkResult != 0)
                {
                    switch (checkResult)
                    {
                        case 210:
                            Engine.Framework.InfoMessageUsingKey("SSERROR_DATA_INVALID_REF");
                            break;
                        case 213:
                            Engine.Framework.InfoMessageUsingKey("SSERROR_DATA_TABLE_SAME_SHEET");
                            break;
                        case 211:
                            Engine.Framework.InfoMessageUsingKey("SSERROR_DATA_MULTI_RANGE");
                            break;
                        case 212:
                            Engine.Framework.InfoMessageUsingKey("SSERROR_DATA_WHOLE_RANGE");
                            break;
                        case 214:
                            Engine.Framework.InfoMessageUsingKey("SSERROR_DATA_TABLE_RANGE");
                            break;
                        case 215:
                            Engine.Framework.InfoMessageUsingKey("SSERROR_DATA_INTERSECT_PT_ST");
                            break;
                    }
                    return;
                }
            }

            base.OnOK();
        }

        /// <summary>
        /// Item indices in the Set, used by the Binder calls and by GetUInt when reading the sheet
        /// index.
        /// </summary>
        public enum ItemId : int
        {
            None = -1,
            IDC_Range = 0,
            IDC_CHANGE_CELL = 1,
            IDC_IncludeHeader = 2,
            IDC_SheetIndex = 3,
        }

        public enum SetId : int
        {
            Main = 0,
        }
    }
}
