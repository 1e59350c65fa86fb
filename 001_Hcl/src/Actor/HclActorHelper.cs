using Hnc.Controls;
using HclEngineWrapper;

namespace Hcl.Actor
{
    /// <summary>
    /// DRM 처리를 위한 Actor Helper 모듈
    /// </summary>
    public class HclActorHelper
    {
        /// <summary>
        /// command가 DRM에 의해 권한 여부를 확인하고 false인 경우 실행하지 않는 로직을 추가
        /// </summary>
        /// <param name="command">actor에게 요청할 command</param>
        /// <returns>true 이면 실행, false 이면 실행하지 않음 </returns>
        public static bool CheckDRMExecute(HclCommand command)
        {
            // A null command never runs.
            if (command == null)
            {
                return false;
            }

            // Only commands whose ActionId is below 1 are checked against DRM, using the current
            // frame's window handle; others always run.
            if (command.ActionId < 1 && 
                !HclDRMManagerProxy.Instance.CheckActionExecute(command.Name, HclDlgApp.Instance.FrameEngine.ControlEngine.FrameSite.CurrentFrame.GetWindowHandle(true)))
            {
                return false;
            }

            return true;
        }
    }
}
