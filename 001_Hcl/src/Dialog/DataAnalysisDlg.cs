/*
 * A range-pickable dialog with row and column input-cell panels whose text is bound to the
 * parameter set. Checking a typed reference is left to whoever subscribes to IsValidRanges. OnOK
 * calls that delegate for each non-empty panel and keeps the dialog open with an invalid-reference
 * message when both panels are empty or either check fails. Dispose passes the delegate to an
 * extension helper before base disposal.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Graphics;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hcl.Widgets;
using HncEngineModule = Hnc.Controls.Engine;

namespace Hcl.Dialog
{
    public class DataAnalysisDlg : HclRangePickableDlg
    {
        public enum ItemId
        {
            None = -1,
            IDC_RowInputCell,
            IDC_ColInputCell,
        };

        public enum SetId
        {
            Main,
        };

        // Members
        private Func<string, bool> IsValidRangesDelegate;
        private bool disposed;

        // Constructor
        public DataAnalysisDlg(HncEngineModule engine) : base(engine, "hcell_data_analysis_dlg.xml") { }

        // Event 
        public event Func<string, bool> IsValidRanges
        {
            // Subscribers are combined into one multicast delegate; with several attached, OnOK
            // sees only the return value of the last one invoked.
            add { IsValidRangesDelegate += value; }
            remove { IsValidRangesDelegate -= value; }
        }

        // Overriden
        protected override void Dispose(bool disposing)
        {
            // Guards against a second call, so the delegate is released only once.
            if (disposed) { return; }

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        private void UnregisterEvent()
        {
            // The delegate is passed by value, so this call does not clear the field itself.
            Hcl.ExtensionMethods.Dispose(IsValidRangesDelegate);
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Both panels get the BellowArea picking option and this dialog as PanelDialog; the
            // lookups assume both panels exist in the layout.
            PickRangePanel rowInputCell = Find("IDC_RowInputCell", true) as PickRangePanel;
            rowInputCell.SetOption(this, PickRangePanel.PickingRangeOption.BellowArea);
            PickRangePanel colInputCell = Find("IDC_ColInputCell", true) as PickRangePanel;
            colInputCell.SetOption(this, PickRangePanel.PickingRangeOption.BellowArea);

            Binder.BindEdit(Find("IDC_RowInputCell", true) as PickRangePanel, Set, (int)ItemId.IDC_RowInputCell, false);
            (Find("IDC_RowInputCell", true) as PickRangePanel).PanelDialog = this;
            Binder.BindEdit(Find("IDC_ColInputCell", true) as PickRangePanel, Set, (int)ItemId.IDC_ColInputCell, false);
            (Find("IDC_ColInputCell", true) as PickRangePanel).PanelDialog = this;
        }

        /// <summary>
        /// For example, row "A1" with an empty column text validates only "A1", and if the delegate
        /// returns true, base.OnOK closes the dialog. Any non-empty text needs at least one
        /// IsValidRanges subscriber, because the delegate is invoked directly.
        /// </summary>
        protected override void OnOK()
        {
            string rowRange = (Find("IDC_RowInputCell", true) as PickRangePanel).Text;
            string colRange = (Find("IDC_ColInputCell", true) as PickRangePanel).Text;

            // 열 과 행 모두 비었을 경우
            if (rowRange == string.Empty && colRange == string.Empty)
            {
                Engine.Framework.InfoMessageUsingKey("IDS_InvalidRef");
                return;
            }
            else if (rowRange != string.Empty && IsValidRangesDelegate(rowRange) == false)
            {
                Engine.Framework.InfoMessageUsingKey("IDS_InvalidRef");
                return;
            }
            else if (colRange != string.Empty && IsValidRangesDelegate(colRange) == false)
            {
                Engine.Framework.InfoMessageUsingKey("IDS_InvalidRef");
                return;
            }

            base.OnOK();
        }
    }
}
