/*
 * Runs a goal-seek dialog in two stages that share the parameter set Set and the statusDlgCheck
 * flag. In the input stage, the target cell, target value and changing cell are bound into Set.
 * The first OK opens an undo recording and calls DocProxy.SetGoalSeek. If that fails, the status
 * code is shown as an error and the recording is ended with false. If it succeeds, the find panel
 * is swapped for the status panel, and a second OK ends the recording with true and closes; Cancel
 * in that stage ends it with false.
 */
using AttrType = Hnc.Controls.AttrType;
namespace Hcl.Dialog
{
    using Hcl.Widgets;
    using HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Dlg;

    public class FindTargetValueDlg : HclRangePickableDlg
    {
        /// <summary>
        /// Item ids in the parameter set, shared by Binder, statusDlgInit and SetGoalSeek; the same
        /// id must be used to write and to read a value.
        /// </summary>
        private const int TargetCellItem = 16385;
        private const int TargetValueItem = 16386;
        private const int ChangeCellItem = 16387;
        private const int CurrentValueItem = 16389;
        private const int StatusItem = 16390;
        /// <summary>
        /// Status code that makes the status panel show the not-found text and makes OnOK pick the
        /// IDS_GSEEK_WRONG_INPUT_FIND message.
        /// </summary>
        private const int NotFoundStatus = 9;
        /// <summary>
        /// Id passed to BeginUndoRecording so that every change made by one goal-seek run falls
        /// into one recording.
        /// </summary>
        private const int GoalSeekUndoId = 54241;

        /// <summary>
        /// 搜索对话框面板
        /// </summary>
        private Panel findDlg;

        /// <summary>
        /// 状态对话框面板
        /// </summary>
        private Panel statusDlg;

        /// <summary>
        /// 状态对话框标志
        /// </summary>
        private int statusDlgCheck;

        /// <summary>
        /// 是否已释放
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The layout, including every IDC_ name looked up below, comes from the named XML file.
        /// </summary>
        public FindTargetValueDlg(Engine engine)
            : base(engine, "ixlador_find_target_value_dlg.xml")
        {
        }

        /// <summary>
        /// The disposed flag makes repeated calls a no-op; only the panel references are dropped
        /// here, and the rest is left to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                this.findDlg = null;
                this.statusDlg = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            PickRangePanel goalValueWidget = this.Find("IDC_TargetCell", true) as PickRangePanel;
            PickRangePanel changeValueWidget = this.Find("IDC_ChangCell", true) as PickRangePanel;
            ITextEditable targetValueWidget = this.Find("IDC_FindValue", true) as ITextEditable;
            this.findDlg = this.Find("IDC_Find", true) as Panel;
            this.statusDlg = this.Find("IDC_Status", true) as Panel;

            // Hidden before the widget check, so the status panel stays out of view even when
            // binding is skipped.
            this.statusDlg.Visibility = AttrType.Visibility.Hidden;

            // If any input widget is missing, nothing is bound and the target cell gets no
            // default, so SetGoalSeek sees only what Set already holds.
            if (null == goalValueWidget ||
                null == changeValueWidget ||
                null == targetValueWidget)
            {
                return;
            }

            // Binding ties each widget to its Set item, so the parameter set passed to SetGoalSeek
            // carries what the user typed.
            Binder.BindEdit(targetValueWidget, this.Set, TargetValueItem, true);
            Binder.BindEdit(goalValueWidget, this.Set, TargetCellItem, true);
            goalValueWidget.PanelDialog = this;
            Binder.BindEdit(changeValueWidget, this.Set, ChangeCellItem, true);
            changeValueWidget.PanelDialog = this;

            // Seeds the target cell from the current selection; for a range such as "A1:C4" only
            // the text before the first colon is kept, giving "A1".
            string objectCell = this.DocProxy.GetSelection(false);
            if (objectCell.Contains(":"))
            {
                int index = objectCell.IndexOf(":");
                goalValueWidget.Text = objectCell.Substring(0, index);
            }
            else
            {
                goalValueWidget.Text = objectCell;
            }
        }

        /// <summary>
        /// Fills the status panel from the results SetGoalSeek wrote into Set. The message is the
        /// IDS_GSEEK_CELL_FIND format plus a newline and a found or not-found line, with {0} filled
        /// by the target cell address; an absent address gives an empty string.
        /// </summary>
        private void statusDlgInit()
        {
            string statusTemplate = this.Engine.StringManager.GetFormatString("IDS_GSEEK_CELL_FIND", ContainerType.Etc);
            if (this.Set.ItemExist(StatusItem) &&
                this.Set.GetUInt(StatusItem) == NotFoundStatus)
            {
                statusTemplate = statusTemplate + "\n" + this.Engine.StringManager.GetString("IDS_GSEEK_DONT_FIND");
            }
            else
            {
                statusTemplate = statusTemplate + "\n" + this.Engine.StringManager.GetString("IDS_GSEEK_FINDED");
            }

            string changeValueAddress = string.Empty;
            if (this.Set.ItemExist(TargetCellItem))
            {
                changeValueAddress = this.Set.GetString(TargetCellItem);
            }

            Label message = this.Find("IDC_Message", true) as Label;
            if (message != null)
            {
                message.Caption = string.Format(statusTemplate, changeValueAddress);
            }

            if (Set.ItemExist(TargetValueItem))
            {
                Label goalValue = this.Find("IDC_GoalValue", true) as Label;
                if (goalValue != null)
                {
                    string value = Set.GetString(TargetValueItem);
                    // Parsing and re-printing normalises the goal value, so for example "5.50" is
                    // shown as "5.5"; the current culture is used both ways.
                    double valueDouble = double.Parse(value);
                    goalValue.Caption = valueDouble.ToString();
                }
            }

            if (Set.ItemExist(CurrentValueItem))
            {
                Label currentValue = this.Find("IDC_CurrentValue", true) as Label;
                if (currentValue != null)
                {
                    currentValue.Caption = Set.GetString(CurrentValueItem);
                }
            }
        }

        /// <summary>
        /// statusDlgCheck picks the stage: 0 runs the goal seek, 1 commits the result and closes.
        /// </summary>
        protected override void OnOK()
        {
            if (0 == this.statusDlgCheck)
            {
                if (null == this.DocProxy)
                {
                    return;
                }

                // Set is copied to a local because it is passed by ref; it is assigned back only
                // on success, so a failed run leaves Set unchanged.
                HncParameterSet set = Set;
                // Recording starts before the call so that whatever SetGoalSeek changes can later
                // be kept or dropped as one step.
                DocProxy.BeginUndoRecording(GoalSeekUndoId);
                bool goalSeek = DocProxy.SetGoalSeek(ref set);
                if (!goalSeek)
                {
                    string key = string.Empty;
                    // After a failed call the status code comes from the local set that
                    // SetGoalSeek filled, not from Set.
                    var errCode = set.GetUInt(StatusItem);
                    switch (errCode)    
                    {
                        case 1:
                            key = "IDS_GSEEK_NOT_INVALID";
                            break;
                        case 2:
                            key = "IDS_GSEEK_ONLY_ONECELL";
                            break;
                        case 3:
                            key = "IDS_GSEEK_NEED_FORMULA";
                            break;
                        case 4:
                            key = "IDS_GSEEK_RESULT_ONLYNUMBER";
                            break;
                        case 5:
                            key = "IDS_GSEEK_WRONG_INPUT";
                            break;
                        case 6:
                            key = "IDS_GSEEK_WRONG_IPNPUT_CELL";
                            break;
                        case 7:
                            key = "IDS_GSEEK_ONLY_ONEREFERENCE_CELL";
                            break;
                        case 8:
                            key = "IDS_GSEEK_MUST_HAVEVALUE_CELL";
                            break;
                        case NotFoundStatus:
                            key = "IDS_GSEEK_WRONG_INPUT_FIND";
                            break;
                        case 10:
                            key = "SSERROR_LOCKED_CELLS_CANNOT_BE_MODIFIED";
                            break;
                        // An unknown status code shows no message, but the recording is still
                        // ended below and the dialog stays on the input panel.
                        default:
                            break;
                    }

                    if (key != string.Empty)
                    {
                        this.Engine.Framework.ErrorMessageUsingKey(key, string.Empty);
                    }

                    // The recording is closed here so that the next OK can open a fresh one; in
                    // this stage Cancel has no open recording to end.
                    DocProxy.EndUndoRecording(false);
                    return;
                }
    
                Set = set;

                // The labels are filled before the panels are swapped, so the status panel appears
                // already complete.
                this.statusDlgInit();
                this.findDlg.Visibility = AttrType.Visibility.Hidden;
                this.statusDlg.Visibility = AttrType.Visibility.Visible;
                Caption = Engine.StringManager.GetString("IDS_FindTargetValueStatusDlg");
                // From now on OK ends the recording with true and Cancel ends it with false.
                this.statusDlgCheck = 1;
            }
            else
            {
                DocProxy.EndUndoRecording(true);
                this.statusDlgCheck = 0;
                base.OnOK();
            }
        }

        /// <summary>
        /// Only the status stage has an open recording; in the input stage every failed attempt has
        /// already ended its own.
        /// </summary>
        protected override void OnCancel()
        {
            if (1 == this.statusDlgCheck)
            {
                DocProxy.EndUndoRecording(false);
                this.statusDlgCheck = 0;
            }

            base.OnCancel();
        }
    }
}
