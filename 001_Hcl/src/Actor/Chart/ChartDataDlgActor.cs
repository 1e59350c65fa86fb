/*
 * Connects a chart data selection dialog to the action manager. OnInit subscribes one handler to
 * each editing event the dialog raises. Each handler builds a fresh engine set, reads the sheet
 * index from dialog item 13, runs one action id with the event's values, disposes the set and
 * calls ApplyChartResult. ApplyChartResult fetches the defaults of action 45809 for that sheet,
 * converts them with the converter from OnCreateParameterSetConverter and replaces Dlg.Set, so the
 * dialog always shows the engine's state after each edit.
 */
using System.Runtime.InteropServices;
using Hcl.ProxyTester;
using Hcl.Selection;
using Hcl.ToolbarUtility;
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hcl.Actor.Chart
{
    [ComVisible(false)]
    class ChartDataDlgActor : HclDlgActor
    {
        protected override bool OnInit(HclCommand command)
        {
            var result = base.OnInit(command);
            // The cast assumes Dlg is a ChartDataSelectionDlg; any other dialog type throws
            // InvalidCastException here, after base.OnInit has already run.
            var dlg = (Hcl.Dialog.ChartDataSelectionDlg)Dlg;
            dlg.ChangeSeriesDirection += ChartDataDlgActor_ChangeSeriesDirection;
            dlg.ChangeDataRange += ChartDataDlgActor_ChangeDataRange;
            dlg.ChangeCategoryAxis += ChartDataDlgActor_ChangeCategoryAxis;
            dlg.AddSeries += ChartDataDlgActor_AddSeries;
            dlg.DelSeries += ChartDataDlgActor_DelSeries;
            dlg.ChangeOrderSeries += ChartDataDlgActor_ChangeOrderSeries;
            dlg.ChangeXvalue += ChartDataDlgActor_ChangeXvalue;
            dlg.ChangeName += ChartDataDlgActor_ChangeName;
            dlg.ChangeBubbleSize += ChartDataDlgActor_ChangeBubbleSize;
            return result;
        }

        /// <summary>
        /// Sends the series index in item 16423 and the text in item 16424 to action 45816;
        /// ChangeName and ChangeXvalue follow the same shape and differ only in the action id
        /// (45817 and 45814).
        /// </summary>
        private void ChartDataDlgActor_ChangeBubbleSize(int index, string obj)
        {
            HncParameterSet engineSet = new HncParameterSet(SetId);
            // The sheet index is read before the action runs so that ApplyChartResult asks for
            // defaults of the same sheet the dialog was showing.
            int SheetIndex = Dlg.Set.GetInt(13);
            engineSet.SetString(16424, obj);
            engineSet.SetInt(16423, 5, index);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, 45816, engineSet);
            engineSet.Dispose();
            engineSet = null;
            // Passing false leaves the dialog's range and direction status alone; only
            // ChangeDataRange and ChangeSeriesDirection pass true.
            ApplyChartResult(false, SheetIndex);
        }

        private void ChartDataDlgActor_ChangeName(int index, string obj)
        {
            HncParameterSet engineSet = new HncParameterSet(SetId);
            int SheetIndex = Dlg.Set.GetInt(13);
            engineSet.SetString(16424, obj);
            engineSet.SetInt(16423, 5, index);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, 45817, engineSet);
            engineSet.Dispose();
            engineSet = null;
            ApplyChartResult(false, SheetIndex);
        }

        private void ChartDataDlgActor_ChangeXvalue(int index, string obj)
        {
            HncParameterSet engineSet = new HncParameterSet(SetId);
            int SheetIndex = Dlg.Set.GetInt(13);
            engineSet.SetString(16424, obj);
            engineSet.SetInt(16423, 5, index);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, 45814, engineSet);
            engineSet.Dispose();
            engineSet = null;
            ApplyChartResult(false, SheetIndex);
        }

        private void ChartDataDlgActor_ChangeOrderSeries(int targetIndex, int destIndex, bool isPlusOrder)
        {
            HncParameterSet engineSet = new HncParameterSet(SetId);
            int SheetIndex = Dlg.Set.GetInt(13);
            engineSet.SetInt(16423, 5, targetIndex);
            engineSet.SetInt(16435, 5, destIndex);
            // The flag travels as an integer: for example target 2, dest 3 and isPlusOrder true
            // give 16423=2, 16435=3 and 16422=1 for action 45813.
            engineSet.SetInt(16422, 5, isPlusOrder ? 1 : 0);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, 45813, engineSet);
            engineSet.Dispose();
            engineSet = null;
            ApplyChartResult(false, SheetIndex);
        }

        private void ChartDataDlgActor_DelSeries(int obj)
        {
            HncParameterSet engineSet = new HncParameterSet(SetId);
            int SheetIndex = Dlg.Set.GetInt(13);
            engineSet.SetInt(16423, 5, obj);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, 45812, engineSet);
            engineSet.Dispose();
            engineSet = null;
            ApplyChartResult(false, SheetIndex);
        }

        private void ChartDataDlgActor_AddSeries()
        {
            HncParameterSet engineSet = new HncParameterSet(SetId);
            int SheetIndex = Dlg.Set.GetInt(13);

            // The set carries no items, only its SetId, so action 45811 receives no series details
            // from this dialog.
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, 45811, engineSet);
            engineSet.Dispose();
            engineSet = null;
            ApplyChartResult(false, SheetIndex);
        }

        private void ChartDataDlgActor_ChangeCategoryAxis(int index, string obj)
        {
            HncParameterSet engineSet = new HncParameterSet(SetId);
            int SheetIndex = Dlg.Set.GetInt(13);
            engineSet.SetString(16420, obj);
            engineSet.SetInt(16423, 5, index);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, 45810, engineSet);
            engineSet.Dispose();
            engineSet = null;
            ApplyChartResult(false, SheetIndex);
        }

        private void ChartDataDlgActor_ChangeDataRange(string obj)
        {
            HncParameterSet engineSet = new HncParameterSet(SetId);
            // Dialog item 6 is the value the converter pairs with engine item 16402, so the range
            // type goes back to the engine under the same id.
            int SelectedRangeType = Dlg.Set.GetInt(6);
            int SheetIndex = Dlg.Set.GetInt(13);

            engineSet.SetInt(16385, 5, 1);
            engineSet.SetString(16401, obj);
            engineSet.SetInt(16402, 5, SelectedRangeType);
            engineSet.SetInt(16437, 5, SheetIndex);
            // Action 45809 is the same id ApplyChartResult reads defaults from, so the dialog is
            // refreshed from the range just applied.
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, 45809, engineSet);
            engineSet.Dispose();
            engineSet = null;
            ApplyChartResult(true, SheetIndex);
        }

        private void ChartDataDlgActor_ChangeSeriesDirection(int obj)
        {
            HncParameterSet engineSet = new HncParameterSet(SetId);
            int SheetIndex = Dlg.Set.GetInt(13);
            // The direction value goes to item 16402, which the converter maps back to dialog item
            // 6 when ApplyChartResult refreshes the set.
            engineSet.SetInt(16402, 5, obj);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, 45768, engineSet);
            engineSet.Dispose();
            engineSet = null;
            ApplyChartResult(true, SheetIndex);
        }

        private void ApplyChartResult(bool changeRange, int sheetIndex = -1)
        {
            HncParameterSet engineSet = new HncParameterSet(SetId);

            // The default -1 leaves item 16437 unset, so GetDefault runs without a sheet index.
            if (sheetIndex != -1)
            {
                engineSet.SetInt(16437, 5, sheetIndex);
            }

            HclAppModule.HclActionManager.GetInstance().GetDefault(Marker, 45809, engineSet);
            if (engineSet != null)
            {
                var set = OnCreateParameterSetConverter().ToDlgSet(engineSet);
                // If conversion yields null, Dlg.Set keeps its old values and the dialog's range
                // and direction status are not updated.
                if (set != null)
                {
                    // OnUpdateDlgSet adjusts the new set before it is assigned, so the dialog
                    // never sees the unadjusted values.
                    OnUpdateDlgSet(set);
                    Dlg.Set = set;
                    ((Hcl.Dialog.ChartDataSelectionDlg)Dlg).ChangeRangeAndDirectionStatus(changeRange);
                }
            }

            engineSet.Dispose();
            engineSet = null;
        }

        /// <summary>
        /// Each Add pairs a dialog index (first argument) with an engine id (third), converting in
        /// both directions; for example dialog 13 and engine 16437 hold the sheet index the
        /// handlers read, and dialog 6 and engine 16402 hold the range type.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            var set = new ParameterSetConverter(0, SetId);
            set.Add(5, 1, 16401
                , 1, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(0, 1, 16420
                , 1, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(1, 5, 16417
                , 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(2, 32769, 16418
                , 32769, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(3, 32769, 16419
                , 32769, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(4, 5, 16386
                , 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(6, 5, 16402
                , 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(7, 5, 16385
                , 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(8, 32769, 16421
                , 32769, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(10, 32769, 16425
                , 32769, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(11, 32769, 16426
                , 32769, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(9, 5, 16434
                , 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(12, 32769, 16436
                , 32769, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(13, 5, 16437
                , 5, false, ParameterSetConverter.ConvertDir.Both);
            return set;
        }
    }
}
