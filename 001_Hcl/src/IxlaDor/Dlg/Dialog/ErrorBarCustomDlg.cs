/*
 * Lets the user enter the plus and minus ranges for custom chart error bars, each in a
 * range-pickable panel bound to items 0 and 1 of Set. OnInitDialog caches the two panels in
 * fields. OnOK validates their text before letting the base class close the dialog, and Dispose
 * drops the references.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hcl.Widgets;
using Hnc.Office.Dlg;

namespace IxlaDor.Dlg.Dialog
{
    class ErrorBarCustomDlg : Hcl.Dialog.HclRangePickableDlg
    {
       /// <summary>
       /// Cached by OnInitDialog and read again by OnOK.
       /// </summary>
       private PickRangePanel plusErrorDataRange;
       private PickRangePanel minusErrorDataRange;
       private bool disposed = false;  //객체를 명시적으로 해제했는지 체크
       public enum ItemId : int { None = -1, ID_PlusErrorDataRange = 0, ID_MinusErrorDataRange = 1 }
       public enum SetId : int{ Main = 0 }

        public ErrorBarCustomDlg(Engine engine) : base(engine,"common_chart_errorbar_custom_dlg.xml")
        {
        }

       protected override void Dispose(bool disposing)
       {
           //이중해제는 불허
           if (disposed)
               return;

           //직접 해제 : 참조되는 모든 객체를 해제
           if (disposing)
           {
               plusErrorDataRange = null;
               minusErrorDataRange = null;
           }

           base.Dispose(disposing);
           disposed = true;
       }

       protected override void OnInitDialog()
       {
           base.OnInitDialog();

           // Binder ties each panel's text to its item in Set, and SetOption receives this dialog
           // and 4 for both panels.
           plusErrorDataRange = Find("IDC_PlusErrorDataRange", true) as PickRangePanel;
           if (plusErrorDataRange != null)
           {
               Binder.BindEdit(plusErrorDataRange, Set, (int)ItemId.ID_PlusErrorDataRange, false);
               plusErrorDataRange.SetOption(this, 4);
           }

           minusErrorDataRange = Find("IDC_MinusErrorDataRange", true) as PickRangePanel;
           if (minusErrorDataRange != null)
           {
               Binder.BindEdit(minusErrorDataRange, Set, (int)ItemId.ID_MinusErrorDataRange, false);
               minusErrorDataRange.SetOption(this, 4);
           }
       }

       
       /// <summary>
       /// 사용자 지정오차막대에서 확인버튼이 눌러질때 오차값유효성검사. 잘못된 값일 경우 메시지를 표시하고 갱신되지 않도록 한다.
       /// </summary>
       protected override void OnOK()
       {
           bool IsValidPlusField = true;
           bool IsValidMinusField = true;

           //오차범위 값 유효성검사
           if (!string.IsNullOrEmpty(plusErrorDataRange.Text))
           {
               IsValidPlusField = DocProxy.IsValidChartFormula(plusErrorDataRange.Text, false);
           }
           if (!string.IsNullOrEmpty(minusErrorDataRange.Text))
           {
               IsValidMinusField = DocProxy.IsValidChartFormula(minusErrorDataRange.Text, false);
           }
           // A single message box covers both fields. Then each invalid field has its whole text
           // selected so the user sees what to correct; when both fail, both are selected.
           if (!IsValidPlusField || !IsValidMinusField)
           {
               string msg = Engine.StringManager.GetString("IDS_InvalidRef");
               MessageBox.Show(Engine, msg, Engine.StringManager.AppName, MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Stop);

               if (!IsValidPlusField)
                   plusErrorDataRange.Select(0, plusErrorDataRange.Text.Length);
               if (!IsValidMinusField)
                   minusErrorDataRange.Select(0, minusErrorDataRange.Text.Length);

               // Returning before base.OnOK keeps the dialog open for another try.
               return;
           }
           
           base.OnOK();
       }
    }
}
