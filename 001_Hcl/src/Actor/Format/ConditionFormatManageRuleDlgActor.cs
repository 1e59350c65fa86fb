using Hnc.Controls;
using HncParameterSetModule;
using Hcl.Dialog;

using System;
using System.Collections.Generic;
using System.Text;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 다이얼로그를 실행하는 Actor
    /// </summary>
    class ConditionFormatManageRuleDlgActor : HclDlgActor
    {
        private bool disposed;

        /// <summary>
        /// 대화상자 초기화를 수행합니다.
        /// </summary>
        /// <param name="command">실행될 명령</param>
        /// <returns>대화상자 초기화 성공 여부</returns>
        protected override bool OnInit(HclCommand command)
        {
            // The range callback is hooked after base init because the dialog exists only then.
            bool ret = base.OnInit(command);
            (Dlg as ConditionFormatManageRuleDlg).GetFormatRange += this.GetFormatRange;
            return ret;
        }

        /// <summary>
        /// 멤버 리소스(관리/비관리 포함) 해제를 수행한다. 관리되지 않은 리소스만 해제하는 경우, disposing 인자값은 false로 하여 호출된다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스와 되지 않는 리소스를 모두 해제할 지에 대한 여부</param>
        protected override void Dispose(bool disposing)
        {
            // Guard so a second Dispose does not unhook the callback again.
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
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
            (Dlg as ConditionFormatManageRuleDlg).GetFormatRange -= this.GetFormatRange;
        }

        /// <summary>
        /// 셀을 제외한 시트 범위를 구함
        /// </summary>
        /// <returns> 셀을 제외한 시트 범위를 반환</returns>
        private List<Tuple<string, int>> GetFormatRange()
        {
            // Builds the list of scopes the rule manager can show: fixed entries first, then other
            // sheets.
            int totalSheet = DocProxy.GetSheets();
            int currentSheetIndex = DocProxy.GetActiveSheet();
            List<Tuple<string, int>> retList = new List<Tuple<string, int>>();

            // Each ';'-separated entry of the resource string refers to the active sheet; an empty
            // resource still yields one entry, an empty name.
            string[] nameArray = HclDlgApp.StringManager.GetString("IDS_CF_FORMAT_CONDITION").Split(';');
            foreach (string name in nameArray)
            {
                retList.Add(new Tuple<string, int>(name, currentSheetIndex));
            }

            string namePrefix = HclDlgApp.StringManager.GetString("IDS_CF_FORMAT_CONDITION_PREFIX");

            for (int index = 0; index < totalSheet; index++)
            {
                // The active sheet is already covered above, and protected sheets are left out, so
                // their indices never appear.
                if (currentSheetIndex != index && 
                    DocProxy.GetEnableProtection(index) == false)
                {
                    // Example: prefix "Sheet: " and sheet "Data" give "Sheet: Data" paired with
                    // that sheet's index.
                    string name = namePrefix + DocProxy.GetSheetName(index);
                    retList.Add(new Tuple<string, int>(name, index));
                }
            }

            return retList;
        }
    }
}
