/*
 * Runs the base parameter action, then has the current frame raise its menu-tab update event and
 * returns the base result.
 */
using System.Runtime.InteropServices;
using HncParameterSetModule;
using Hcl.Selection;
using Hnc.ActionManager;
using Hcl.ToolbarUtility;
using Hcl.UI;

namespace Hcl.Actor.Chart
{
    /// <summary>
    /// 차트종류 변경 액션
    /// </summary>
    [ComVisible(false)]
    class ConvertChartActor : HclParamActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            var result = base.OnExecute(set);

            // The update event is raised whatever the base returned, including false.
            HclDlgApp.FrameManager.CurrentFrame.OccurUpdateMenuTabEvent();
            return result;
        }
    }
}
