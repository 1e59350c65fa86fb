/*
 * Actors for three analysis dialogs, each built on HclDlgActor. FindTargetValueDlgActor adds
 * nothing to its base. DataAnalysisDlgActor maps two range fields between the dialog and engine
 * parameter sets. It also gives the dialog a range-validity callback backed by the document proxy
 * and detaches that callback on dispose. BenfordAnalysisDlgActor runs its dialog modeless:
 * invoking the command again only reshows the open window. Its OK handler runs the analysis action
 * and closes the dialog only when that action succeeds.
 */
using System;
using Hnc.Controls;
using Hnc.Office.Dlg;
using HclAppModule;
using Hcl.Dialog;
using ConvertDir = Hnc.Office.Dlg.ParameterSetConverter.ConvertDir;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// 单变量求解对话框
    /// </summary>
    internal class FindTargetValueDlgActor : HclDlgActor
    {
    }

    /// <summary>
    /// 简单分析对话框
    /// </summary>
    internal class DataAnalysisDlgActor : HclDlgActor
    {
        #region IDisposable Members

        /// <summary>
        /// Guards Dispose so a repeated call returns at once instead of unregistering the handler
        /// and disposing the base a second time.
        /// </summary>
        private bool disposed = false;

        #endregion

        /// <summary>
        /// Maps the dialog's row and column input cells onto the engine's analysed range and
        /// category range, converted in both directions. The dialog side uses set id 0 and the
        /// engine side uses the command's SetId.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add((int)DataAnalysisDlg.ItemId.IDC_RowInputCell, 1, (int)EC_ANALYZE_PARAM.ANALYZEDRANGE, 1, true, ConvertDir.Both);
            converter.Add((int)DataAnalysisDlg.ItemId.IDC_ColInputCell, 1, (int)EC_ANALYZE_PARAM.CATEGORYRANGE, 1, true, ConvertDir.Both);
            return converter;
        }

        protected override bool OnInit(HclCommand command)
        {
            // The base initialisation runs first so Dlg and the ids exist before the range
            // callback is attached; the base result is returned unchanged.
            bool actCmdBase = base.OnInit(command);
            (this.Dlg as DataAnalysisDlg).IsValidRanges += new Func<string, bool>(this.IsValidRanges);
            return actCmdBase;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // The dialog handler is detached only when disposing is true. Removal works with a
            // freshly created delegate because delegates compare equal by target and method.
            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);
            disposed = true;
        }

        protected void UnregisterEvent()
        {
            (this.Dlg as DataAnalysisDlg).IsValidRanges -= new Func<string, bool>(this.IsValidRanges);
        }

        /// <summary>
        /// Range check with every option flag off, called back by the dialog to validate typed
        /// range text.
        /// </summary>
        public bool IsValidRanges(string ranges)
        {
            return DocProxy.IsValidRanges(ranges, false, false, false, false);
        }
    }

    /// <summary>
    /// 高级分析对话框
    /// </summary>
    internal class BenfordAnalysisDlgActor : HclDlgActor
    {
        protected override bool OnInit(HclCommand command)
        {
            // IsInit is read before base.OnInit sets it, so the modeless flag and the two handlers
            // below are wired on the first initialisation only.
            bool isInit = IsInit;

            Hnc.Controls.Views.Dialog modeless = HclDlgApp.ControlEngine.DlgManager.GetModeless(command.DlgName);
            // A dialog with this name is already open: bring it forward and return false so Run
            // stops before OnRun.
            if (modeless != null)
            {
                modeless.Show();
                return false;
            }

            if (!base.OnInit(command))
            {
                return false;
            }

            if (!isInit)
            {
                IsModeless = true;
                (this.Dlg as BenfordAnalysisDlg).EventHandlerOwner = this;
                (this.Dlg as BenfordAnalysisDlg).ExecuteOk += new EventHandler(this.BenfordAnalysisDlgActor_ExecuteOk);
            }

            return true;
        }

        /// <summary>
        /// Converts the dialog's values to an engine set and runs the analysis with them. The close
        /// command runs with the same set only after the analysis action succeeds. On failure, e
        /// must be a DlgEventArgs for the cast to succeed.
        /// </summary>
        private void BenfordAnalysisDlgActor_ExecuteOk(object sender, EventArgs e)
        {
            HncParameterSetModule.HncParameterSet set = ParameterSetConverter.ToEngineSet(this.Dlg.Set);
            if (!HclActionManager.GetInstance().ExecuteAction(Marker,
                 (int)HclCommandId.BenfordAnalysisAction, set))
            {
                ((DlgEventArgs)e).Handled = true;  // 不关闭对话框
                return;
            }

            HclActionManager.GetInstance().ExecuteAction(Marker, (int)HclCommandId.CloseDlgCommand, set);
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add(
                (int)BenfordAnalysisDlg.ItemId.IDC_InputDataRange,
                1,
                (int)EC_BENFORD_ANALYSIS_PARAM.FIRSTRANGE,
                1,
                false,
                ConvertDir.Both
                );
            converter.Add(
                (int)BenfordAnalysisDlg.ItemId.IDC_SelectWorkSheet,
                5,
                (int)EC_BENFORD_ANALYSIS_PARAM.COMPARERANGE,
                5,
                false,
                ConvertDir.Both
                );
            converter.Add(
                (int)BenfordAnalysisDlg.ItemId.IDC_NewWorkSheetName,
                1,
                (int)EC_BENFORD_ANALYSIS_PARAM.SUMMARY,
                1,
                false,
                ConvertDir.Both
                );
            converter.Add(
                (int)BenfordAnalysisDlg.ItemId.IDC_OutputDataRange,
                1,
                (int)EC_BENFORD_ANALYSIS_PARAM.GRAPHIC,
                1,
                false,
                ConvertDir.Both
                );
            return converter;
        }
    }
}
