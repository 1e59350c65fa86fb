using Hnc.Controls;
using Hcl.Dialog;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using HclAppModule;
using HclKernelModule;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 강조표시설정(크거나 같음, 작거나 같음, 해당시트에서의 위치, 버젼 기억 등 문자 체크가 항상 필요한 조건부서식) 다이얼로그 베이스 Actor
    /// </summary>
    class ConditionFormatStressDlgValueCheckBaseActor : ConditionFormatStressDlgBaseActor
    {
        private bool disposed;

        /// <summary>
        /// 대화상자 초기화를 수행합니다.
        /// </summary>
        /// <param name="command">실행될 명령</param>
        /// <returns>대화상자 초기화 성공 여부</returns>
        protected override bool OnInit(HclCommand command)
        {
            // The value-check handler is attached only after base init, since Dlg is created
            // there.
            bool ret = base.OnInit(command);

            (Dlg as ConditionFormatBaseDlg).DoCheckValue += this.CheckValue;

            return ret;
        }

        /// <summary>
        /// 멤버 리소스(관리/비관리 포함) 해제를 수행한다. 관리되지 않은 리소스만 해제하는 경우, disposing 인자값은 false로 하여 호출된다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스와 되지 않는 리소스를 모두 해제할 지에 대한 여부</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return early so the handler is not removed twice.
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                // Handlers are removed only on the managed path; the dialog is a managed object
                // and must not be touched from a finalizer.
                UnregisterEvent();
            }
            base.Dispose(disposing);

            this.disposed = true;
        }

        /// <summary>
        /// 이벤트 해제를 수행합니다.
        /// </summary>
        protected void UnregisterEvent()
        {
            (Dlg as ConditionFormatBaseDlg).DoCheckValue -= this.CheckValue;
        }

        /// <summary>
        /// (숫자값) 숫자 또는 개체값이나 참조가 올바른지 체크
        /// </summary>
        /// <param name="arg">x~y 사이값</param>
        /// <returns>0 : 잘못된 숫자 양식, 1 : 참조가 맞음, 2 : 잘못된 시트 참조, 3 : 잘못된 셀값 참조, 4 : 값참조 예외 텍스트 </returns>
        protected int CheckValue(string arg)
        {
            // A new proxy is made per check and disposed right after, so nothing holds the
            // document between keystrokes.
            HclAppModule.ConditionalFormatManagerProxy setted = new ConditionalFormatManagerProxy(this.DocProxy);

            if (setted != null)
            {
                int result = setted.CheckValue(arg);
                setted.Dispose();
                return result;
            }

            // Reached only if the proxy is null, treated as a valid reference (1).
            return 1; // 문제 없음
        }

    }
}
