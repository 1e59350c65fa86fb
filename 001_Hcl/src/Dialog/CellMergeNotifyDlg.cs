/*
 * Shows a warning dialog, loaded from a layout file, that asks how cells should be merged and
 * writes the choice back into the parameter set. OnInitDialog finds controls by id, reads integer
 * item 16385 of the set to pick a message label and to enable or disable the all-merge button,
 * then wires three buttons. Each button handler stores a ReturnID under that same item before
 * closing, so the caller reads the answer from the set.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using Hnc.Controls.CustomViews;

namespace Hcl.Dialog
{
    /// <summary>
    /// 값 틀 고정 시 셀 병합 경고창입니다.
    /// </summary>
    internal class CellMergeNotifyDlg : HclParameterSetDlg
    {
        #region Data members

        private Button basicMergeBtn;
        private Button allMergeBtn;
        private Button cancelBtn;
        private Label stringLabel;
        private Label noStringLabel;
        private Label iconLabel;

        #endregion Data members

        public CellMergeNotifyDlg(Engine engine)
            : base(engine, "hcell_cell_merge_notify_dlg.xml")
        {
        }

        /// <summary>
        /// Marker is set only after the base constructor has run through this(engine).
        /// </summary>
        public CellMergeNotifyDlg(Engine engine, HclAppModule.HclMarker marker)
            : this(engine)
        {
            Marker = marker;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            System.Windows.Media.Imaging.BitmapSource b = Engine.SkinManager.Dic["_MessageBox.Warning"] as System.Windows.Media.Imaging.BitmapSource;

            iconLabel = Find("IDC_Icon", true) as Label;
            if (iconLabel != null)
            {
                iconLabel.Image = new Image(Engine, b);
            }

            // A nonzero item counts as string data; it is read first because both the labels and
            // the all-merge button depend on it.
            bool isStringData = (Set.GetInt(16385) != 0);

            stringLabel = Find("IDC_IfStringLabel", true) as Label;
            noStringLabel = Find("IDC_IfNoStringLabel", true) as Label;
            // Labels are only made visible here; if either label is missing, neither changes and
            // the layout's defaults stay.
            if (stringLabel != null && noStringLabel != null)
            {
                if (isStringData)
                {
                    stringLabel.Visibility = Visibility.Visible;
                }
                else
                {
                    noStringLabel.Visibility = Visibility.Visible;
                }
            }

            basicMergeBtn = Find("IDC_Basic", true) as Button;
            if (basicMergeBtn != null)
            {
                basicMergeBtn.Commanding += new EventHandler(BasicMerge_Commanding);
            }

            allMergeBtn = Find("IDC_All", true) as Button;
            if (allMergeBtn != null)
            {
                allMergeBtn.Commanding += new EventHandler(AllMerge_Commanding);
                // Without string data, only basic merge and cancel stay usable.
                if (!isStringData)
                {
                    allMergeBtn.IsEnabled = false;
                }
            }

            cancelBtn = Find("IDC_Cancel", true) as Button;
            if (cancelBtn != null)
            {
                cancelBtn.Commanding += new EventHandler(Cancel_Commanding);
            }
        }

        private void BasicMerge_Commanding(object sender, EventArgs e)
        {
            // This overwrites the item that OnInitDialog read as input, so after closing it holds
            // 6 rather than the original flag.
            Set.SetInt(16385, 5, (int)ReturnID.IDOK);
            this.OnOK();
        }

        private void AllMerge_Commanding(object sender, EventArgs e)
        {
            Set.SetInt(16385, 5, (int)ReturnID.IDNO);
            this.OnOK();
        }

        private void Cancel_Commanding(object sender, EventArgs e)
        {
            // Cancel also writes its value (2) before closing, so the item never keeps the input
            // flag.
            Set.SetInt(16385, 5, (int)ReturnID.IDCANCEL);
            this.OnCancel();
        }

        public enum ReturnID
        {
            IDCANCEL = 2,
            IDOK = 6,
            IDNO = 7,
        };
    }
}
