/*
 * Shows the outcome of a goal seek by reading the dialog's parameter set once, when the dialog
 * initializes, and writing nothing back. It builds a two-line message that names the target cell
 * and says whether a solution was found, then shows the target and current values.
 */
namespace Hcl.Dialog
{
    using HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;

    /// <summary>
    /// 单变量求解状态对话框类
    /// </summary>
    public class FindTargetValueStatusDlg : HclParameterSetDlg
    {
        /// <summary>
        /// These ids and the not-found code must match those written by the goal-seek call and used
        /// by FindTargetValueDlg.
        /// </summary>
        private const int TargetCellItem = 16385;
        private const int TargetValueItem = 16386;
        private const int CurrentValueItem = 16389;
        private const int StatusItem = 16390;
        private const int NotFoundStatus = 9;

        /// <summary>
        /// 初始化FindTargetValueStatusDlg类的实例
        /// </summary>
        /// <param name="engine">engine参数</param>
        public FindTargetValueStatusDlg(Engine engine)
            : base(engine, "ixlador_find_target_value_status_dlg.xml")
        {
        }

        /// <summary>
        /// 设置重写对话框的初始化函数
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Same message building as FindTargetValueDlg.statusDlgInit, except the target value
            // is shown as stored, without reformatting.
            string statusTemplate = this.Engine.StringManager.GetFormatString("IDS_GSEEK_CELL_FIND", ContainerType.Etc);
            // A missing StatusItem counts as found, so the not-found line appears only when the
            // code is exactly NotFoundStatus.
            if (this.Set.ItemExist(StatusItem) &&
                this.Set.GetUInt(StatusItem) == NotFoundStatus)
            {
                statusTemplate = statusTemplate + "\n" + this.Engine.StringManager.GetString("IDS_GSEEK_DONT_FIND");
            }
            else
            {
                statusTemplate = statusTemplate + "\n" + this.Engine.StringManager.GetString("IDS_GSEEK_FINDED");
            }

            // If TargetCellItem is absent, the address passed to string.Format stays empty and the
            // message shows no cell name.
            string changeValueAddress = string.Empty;
            if (this.Set.ItemExist(TargetCellItem))
            {
                changeValueAddress = this.Set.GetString(TargetCellItem);
            }

            Label message = this.Find("IDC_Message", true) as Label;
            // Labels missing from the layout are skipped without error, and the same holds for the
            // two value labels below.
            if (message != null)
            {
                // The second line is joined before formatting, so the address fills any
                // placeholder in the combined template.
                message.Caption = string.Format(statusTemplate, changeValueAddress);
            }

            if (this.Set.ItemExist(TargetValueItem))
            {
                Label goalValue = this.Find("IDC_GoalValue", true) as Label;
                if (goalValue != null)
                {
                    goalValue.Caption = this.Set.GetString(TargetValueItem);
                }
            }

            if (this.Set.ItemExist(CurrentValueItem))
            {
                Label currentValue = this.Find("IDC_CurrentValue", true) as Label;
                if (currentValue != null)
                {
                    // The current value is shown as the goal-seek call wrote it.
                    currentValue.Caption = this.Set.GetString(CurrentValueItem);
                }
            }
        }
    }
}
