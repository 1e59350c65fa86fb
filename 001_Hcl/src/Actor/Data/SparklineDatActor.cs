/*
 * Actors for sparkline dialogs. SparklineDlgActor maps four items between dialog and engine sets
 * and lets its dialog validate ranges through DocProxy. The line, column and stacked variants
 * inherit it unchanged, and the edit-group variant only overrides OnUpdateDlgSet.
 * SparklineEditSingleDataDlgActor validates the single data range held in its own dialog set.
 */
using System;
using System.Text;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hcl.Actor.Data
{
    class SparklineDlgActor : HclDlgActor
    {
        #region HclDlgActor

        protected override bool OnInit(HclCommand command)
        {
            bool res=base.OnInit(command);
            (Dlg as Hcl.Dialog.SparklineDlg).CheckSparkLineRanges += new Func<string, string, bool>(CheckSparkLineRanges);
            return res;
        }
        bool CheckSparkLineRanges(string dataRange, string dataPosition)
        {
            return DocProxy.CheckSparkLineRanges(dataRange, dataPosition);
        }

        /// <summary>
        /// Dialog items 0 and 1 use the value 2 in the second and fourth arguments and map to 16385
        /// and 16386. Items 2 and 3 use 1 and map to 16387 and 16388.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter
                = new ParameterSetConverter(0,
                                            SetId);

            converter.Add(0,
                            2, 
                            16385,
                            2,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            converter.Add(1,
                            2, 
                            16386,
                            2,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            converter.Add(2,
                1,
                16387,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            converter.Add(3,
                1,
                16388,
                1,
                false,
                ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
        #endregion
    }

    //迷你图类型 的动作执行类
    #region 迷你图类型 的动作执行类
    class SparklineLineSparkDlgActor : SparklineDlgActor
    {
    }
    class SparklineColumnSparkDlgActor : SparklineDlgActor
    {
    }
    class SparklineStackedSparkDlgActor : SparklineDlgActor
    {
    }
    #endregion

    //编辑单个迷你图的对话框的动作执行类
    class SparklineEditGroupAndDataDlgActor : SparklineDlgActor
    {
        /// <summary>
        /// Writes the localized IDS_SparklineEdit string into dialog item 4, which the inherited
        /// converter does not map, and does not call the base implementation.
        /// </summary>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            dlgSet.SetString(4, HclDlgApp.StringManager.GetString("IDS_SparklineEdit", false));
        }
    }

    class SparklineEditSingleDataDlgActor : HclDlgActor
    {
        #region HclDlgActor

        protected override bool OnInit(HclCommand command)
        {
            bool res = base.OnInit(command);
            (Dlg as Hcl.Dialog.SparklineEditSingleDataDlg).CheckSparkLineRanges += new Func<bool>(CheckSparkLineRanges);
            return res;
        }
        /// <summary>
        /// Reads the range from item 0 of the dialog's current set and passes null where
        /// SparklineDlgActor passes a position string.
        /// </summary>
        bool CheckSparkLineRanges()
        {
            string dataRange = Dlg.Set.GetString(0);
            return DocProxy.CheckSparkLineRanges(dataRange, null);
        }
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter
                = new ParameterSetConverter(0,
                                            SetId);

            // The single dialog item 0 maps to engine 16387, the same engine id that
            // SparklineDlgActor pairs with its item 2.
            converter.Add(0,
                            1, 
                            16387,
                            1,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
        #endregion
    }

    #region 迷你图的删除动作执行类
    class SparklineDeleteCurrentActor : HclParamActor
    {
    }
    class SparklineDeleteGroupActor : HclParamActor
    {
    }
    #endregion
}
