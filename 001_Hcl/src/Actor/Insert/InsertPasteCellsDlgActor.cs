using Hnc.Office.Dlg;
using System.Linq;
using System.Text;
using HncParameterSetModule;
using Hcl.Dialog;

namespace Hcl.Actor.Insert
{
    /// <summary>
    /// 셀 붙이기 다이얼로그를 실행하는 Actor
    /// </summary>
    class InsertPasteCellsDlgActor : HclDlgActor
    {
        /// <summary>
        /// 변환자 팩토리를 생성하여 반환한다. 대화상자가 만들어지고 대화상자를 통해 입력/변화시기 필요할 때, 코어에 의해 호출된다. 삭제 책임은 이 객체에 있다.
        /// </summary>
        /// <returns>파라메터셋변환자 팩토리</returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Only the insert type is mapped between dialog and engine, in both directions.
            ParameterSetConverter convert = new ParameterSetConverter(0, this.SetId);
            convert.Add((int)InsertParamID.IntParamID1, (int)HclDataType.PARAMITEM_TYPE_INT, (int)HncInsertParamterID.HCELL_INSERT_CELLS_TYPE, (int)HclDataType.PARAMITEM_TYPE_INT, false, ParameterSetConverter.ConvertDir.Both);
            return convert;
        }

        /// <summary>
        /// 대화상자 파라메터셋에 표시할 문자열을 갱신한다.
        /// </summary>
        /// <param name="dlgSet">갱신될 대화상자 파라메터셋</param>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // The shared insert dialog is given the paste title so it reads as a paste operation.
            dlgSet.SetString((int)InsertParamID.DisplayParamID1, HclDlgApp.StringManager.GetString("IDS_InsertPaste"));
        }

        /// <summary>
        /// 대화상자에서 사용할 시드로우값 설정
        /// </summary>
        /// <param name="engineSet">대화상자에서 입력된 정보를 변환한 엔진계층에서 사용하는 파라메터셋</param>
        /// <returns>셀붙이기 다이얼로그 규칙 설정 성공 여부</returns>
        protected override int OnPopup(HncParameterSet engineSet)
        {
            // A negative type means no choice yet; it is set to 1 and the dialog is shown.
            if (engineSet.GetInt((int)HncInsertParamterID.HCELL_INSERT_CELLS_TYPE) < 0)
            {
                // 강제 셀이동 최초 실행을 위하여
                engineSet.SetInt((int)HncInsertParamterID.HCELL_INSERT_CELLS_TYPE, (int)HclDataType.PARAMITEM_TYPE_INT, 1);
                return base.OnPopup(engineSet);
            }
            else
            {
                // With a type already set the dialog is skipped and the paste goes on with that
                // value.
                return ConstData.TRUE;
            }
        }
    }
}
