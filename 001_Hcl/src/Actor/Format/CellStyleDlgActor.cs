using Hnc.Controls;
using HncParameterSetModule;
using Hcl.Dialog;

using HclEngineWrapper;

namespace Hcl.Actor.Format
{
    /// <summary>
    /// 다이얼로그를 실행하는 Actor
    /// </summary>
    class CellStyleDlgActor : HclDlgActor
    {
        private bool disposed;

        /// <summary>
        /// 대화상자 초기화를 수행합니다.
        /// </summary>
        /// <param name="command">실행될 명령</param>
        /// <returns>대화상자 초기화 성공 여부</returns>
        protected override bool OnInit(HclCommand command)
        {
            // All six style callbacks are hooked after base init, and each must have a matching
            // removal in UnregisterEvent.
            bool ret = base.OnInit(command);
            (Dlg as CellStyleDlg).GetStyleFormat += this.GetStyleFormat;
            (Dlg as CellStyleDlg).GetStyleFormatList += this.GetStyleFormatList;
            (Dlg as CellStyleDlg).DeleteStyleFormat += this.DeleteStyleFormat;
            (Dlg as CellStyleDlg).UpdateStyleFormat += this.UpdateStyleFormat;
            (Dlg as CellStyleDlg).InsertStyleFormat += this.InsertStyleFormat;
            (Dlg as CellStyleDlg).ChangeStyleName += this.ChangeStyleName;

            return ret;
        }

        /// <summary>
        /// 멤버 리소스(관리/비관리 포함) 해제를 수행한다. 관리되지 않은 리소스만 해제하는 경우, disposing 인자값은 false로 하여 호출된다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스와 되지 않는 리소스를 모두 해제할 지에 대한 여부</param>
        protected override void Dispose(bool disposing)
        {
            // Guard so a second Dispose does not unhook the callbacks again.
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
            (Dlg as CellStyleDlg).GetStyleFormat -= this.GetStyleFormat;
            (Dlg as CellStyleDlg).GetStyleFormatList -= this.GetStyleFormatList;
            (Dlg as CellStyleDlg).DeleteStyleFormat -= this.DeleteStyleFormat;
            (Dlg as CellStyleDlg).UpdateStyleFormat -= this.UpdateStyleFormat;
            (Dlg as CellStyleDlg).InsertStyleFormat -= this.InsertStyleFormat;
            (Dlg as CellStyleDlg).ChangeStyleName -= this.ChangeStyleName;
        }

        /// <summary>
        /// 셀 스타일을 변경하기 위하여 대화상자에서 호출. 
        /// 셀 스타일 대화 상자에서 반환값이 null인 경우 대화 상자 자체에서 "사용자 셀 스타일" 및 "기본 셀 스타일" 값을 조회하므로 문서 모델에게 따로 조회하지 않음
        /// </summary>
        /// <param name="index">INDEX</param>
        /// <returns>스타일 인자 반환</returns>
        protected HncParameterSet GetStyleFormat(int index)
        {
            // A fresh STYLEFORMAT set is passed for the engine to fill; a null result tells the
            // dialog to look up built-in and user styles itself.
            return DocProxy.GetStyleFormat(index, new HncParameterSet((ushort)Hcl.Define.SetID.HCLSETID_STYLE_FORMAT) );
        }

        /// <summary>
        /// 엔진을 통해 스타일 정보를 파라메터셋으로 반환한다
        /// </summary>
        /// <param name="set">조회에 사용할 파라메터셋</param>
        /// <returns>셀 스타일 리스트 파라메터셋</returns>
        protected HncParameterSet GetStyleFormatList(HncParameterSet set)
        {
            return DocProxy.GetStyleFormatList(set);
        }

        /// <summary>
        /// 셀 스타일을 삭제 하기 위하여 대화상자에서 호출
        /// </summary>
        /// <param name="index">삭제할 셀 스타일 ID</param>
        /// <returns>성공 적용 여부</returns>
        protected bool DeleteStyleFormat(int index)
        {
            return DocProxy.DeleteStyleFormat(index);
        }

        /// <summary>
        /// 스타일을 체크했을 때 대화상자에서 호출
        /// </summary>
        /// <param name="index">INDEX</param>
        /// <param name="set">FormatCharShape, FormatParaShape, borderfill Id, categroy, innercategroy 파라메터셋</param>
        /// <returns>성공 적용 여부</returns>
        protected bool UpdateStyleFormat(int index, HncParameterSet set)
        {
            return DocProxy.UpdateStyleFormat(index, set);
        }

        /// <summary>
        /// 스타일을 추가하기 위해서 대화상자에서 호출.
        /// </summary>
        /// <param name="name">스타일 이름</param>
        /// <param name="set">SID_STYLEFORMAT 파라미터셋</param>
        /// <returns>성공 적용 여부</returns>
        protected bool InsertStyleFormat(string name, HncParameterSet set)
        {
            return DocProxy.InsertStyleFormat(name, set);
        }

        /// <summary>
        /// 스타일 이름바꾸기 대화상자에서 호출
        /// </summary>
        /// <param name="index">스타일 INDEX</param>
        /// <param name="name">새 이름</param>
        /// <returns>성공 적용 여부</returns>
        protected bool ChangeStyleName(int index, string name)
        {
            // The engine call's outcome is not checked, so the dialog always sees success.
            DocProxy.ChangeStyleName(index, name);
            return true;
        }

    }
}
