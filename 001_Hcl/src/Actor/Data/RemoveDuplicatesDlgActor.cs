/*
 * Actor for the remove-duplicates dialog. Instead of a table-driven converter, it supplies a
 * nested converter that moves the range values between engine and dialog sets. On the way into the
 * dialog, that converter builds per-column arrays by calling back into the actor for cell text and
 * column labels. OnInit binds the dialog's SetSelection and InvalidateRange events to DocProxy, so
 * those dialog requests reach the document.
 */
using System;
using System.Text;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hcl.Actor.Data
{
    class RemoveDuplicatesDlgActor : HclDlgActor
    {
        #region HclDlgActor 

        protected override bool OnInit(HclCommand command)
        {
            bool res = base.OnInit(command);
            (Dlg as Hcl.Dialog.RemoveDuplicatesDlg).SetSelection += new Action<int, int, int, int>(SetSelection);
            (Dlg as Hcl.Dialog.RemoveDuplicatesDlg).InvalidateRange += new Action<int, int, int, int>(InvalidateRange);
            return res;
        }
        #endregion
        
        #region RemoveDuplicatesDlgParameterSetConvert

        /// <summary>
        /// Holds the owning actor because building the column list needs its private
        /// GetFormattedText and RefUnParseCol, which a nested class may call.
        /// </summary>
        class RemoveDuplicatesDlgParameterSetConvert : IParameterSetConverter
        {
            public RemoveDuplicatesDlgParameterSetConvert(RemoveDuplicatesDlgActor dlgActor,
                                                          int dlgSetId,
                                                          int engineSetId)
            {
                this.dlgActor = dlgActor;
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            #region IParameterSetConverter 成员
            //  从引擎参数到对话框参数。
            //  引擎参数：删除重复项 ToDlgSet 对话框参数
            //  eRow，eCol是单元格范围的左上角坐标点
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);
                if (dlgSet == null)
                    return null;

                // The four engine values are stored under dialog items 4, 6, 5 and 7, and
                // ToEngineSet reads them back from the same items.
                int eRow = engineSet.GetInt(16385);
                int eCol = engineSet.GetInt(16387);
                int numCol = engineSet.GetInt(16386);
                int numRow = engineSet.GetInt(16388);

                dlgSet.SetInt(4, 5, eRow);
                dlgSet.SetInt(6, 5, eCol);
                dlgSet.SetInt(5, 5, numCol);
                dlgSet.SetInt(7, 5, numRow);

                //列明细的输出
                HncParameterArray array = new HncParameterArray(0);
                HncParameterArray array2 = new HncParameterArray(0);
                HncParameterArray array3 = new HncParameterArray(0);
                string strFormula = "";
                string strCol = HclDlgApp.StringManager.GetString("IDS_Col", false);
                int j = 0;
                // Adds one entry per column i, from eCol through the value read from 16388
                // inclusive. With eCol 2 and that value 4, j runs 0, 1, 2 for columns 2, 3, 4; if
                // the end is below eCol, the three arrays stay empty. array gets the formatted
                // text of row eRow, array2 the localized column label plus the column name, and
                // array3 the column index.
                for (int i = eCol; i <= numRow; i++)
                {
                    strFormula = dlgActor.GetFormattedText(eRow, i, true);
                    array.SetString(j, strFormula);

                    strFormula = string.Format("{0:s} {1:s}", strCol, dlgActor.RefUnParseCol(i, true));
                    array2.SetString(j, strFormula);

                    array3.SetInt(j, 5, i);
                    j++;
                }
                dlgSet.SetItemArray(2, array2);
                dlgSet.SetItemArray(1, array);
                dlgSet.SetItemArray(3, array3);

                // 列明细选择数组
                if (engineSet.ItemExist(16392))
                    dlgSet.SetItemArray(8, engineSet.GetItemArray(16392));

                dlgSet.SetInt(0,
                    9,
                    engineSet.GetInt(16389));
                return dlgSet;
            }


            // 从对话框参数到引擎参数。  对话框参数：删除重复项 ToEngineSet 引擎参数
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet(engineSetId);
                engineSet.SetInt(16385,
                                                    5,
                                                    dlgSet.GetInt(4));
                engineSet.SetInt(16387,
                                5,
                                dlgSet.GetInt(6));
                engineSet.SetInt(16386,
                                5,
                                dlgSet.GetInt(5));
                engineSet.SetInt(16388,
                                            5,
                                            dlgSet.GetInt(7));

                engineSet.SetUInt(16389, 9,
                dlgSet.GetInt(0));

                engineSet.SetItemArray(16392,
                dlgSet.GetItemArray(8));
                return engineSet;
            }
            #endregion

            private RemoveDuplicatesDlgActor dlgActor;
            private int dlgSetId;
            private int engineSetId;
        }
        #endregion


        #region RemoveDuplicates

        /// <summary>
        /// Passes itself so the converter can fetch cell text and column names, with dialog set id
        /// 0 and this actor's SetId as the engine id.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new RemoveDuplicatesDlgParameterSetConvert(this, 0, SetId);
        }


        //大量调用
        string GetFormattedText(int nRow, int nCol, bool bCalcIfFormula)
        {
            return DocProxy.GetFormattedText(nRow, nCol, bCalcIfFormula);  
        }
        string RefUnParseCol(int nCol, bool bRelativeRef)
        {
            return DocProxy.RefUnParseCol(nCol, bRelativeRef);  
        }
        void SetSelection(int nR1, int nC1, int nR2, int nC2)
        {
            DocProxy.SetSelection(nR1, nC1, nR2, nC2);
        }
        void InvalidateRange(int nR1, int nC1, int nR2, int nC2)
        {
            DocProxy.InvalidateRange(nR1, nC1, nR2, nC2);
        }
        #endregion
    }
}
