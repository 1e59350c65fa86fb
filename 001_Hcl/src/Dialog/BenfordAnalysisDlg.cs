/*
 * Collects the input range, worksheet choice, new sheet name and output range for a Benford
 * analysis, binding each control to the parameter set item of the same ItemId. OK does not close
 * by itself: it raises ExecuteOk and closes only when a handler exists and leaves Handled false.
 * When a range panel gets focus, a DRM action check runs; if it fails, that panel's PreviewKeyDown
 * swallows keys. Dispose detaches these handlers once.
 */
using System;

using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

using Hcl.Widgets;

namespace Hcl.Dialog
{
    public class BenfordAnalysisDlg : HclRangePickableDlg
    {
        public enum SetId
        {
            Main,
        };
        public enum ItemId
        {
            None = -1,

            /// <summary>
            /// Each value is passed to Binder as the set item index of the control with the same
            /// name.
            /// </summary>
            IDC_InputDataRange = 0,
            IDC_SelectWorkSheet = 1,
            IDC_NewWorkSheetName = 2,
            IDC_OutputDataRange = 3,
        };

        /// <summary>
        /// Raised by OnOK; a handler setting Handled to true keeps the dialog open.
        /// </summary>
        public event EventHandler ExecuteOk;
        public IActor EventHandlerOwner { get; set; }

        /// <summary>
        /// Guards Dispose so repeated calls do nothing and base.Dispose runs once.
        /// </summary>
        bool disposed;

        /// <summary>
        /// Start true so keys pass until a focus check says otherwise. Each flag is refreshed every
        /// time its panel gets focus.
        /// </summary>
        private bool enableKeyDownInputDataRange = true;
        private bool enableKeyDownOutputDataRange = true;

        public BenfordAnalysisDlg(Engine engine)
        : base(engine, "hcell_benford_analysis_dlg.xml")
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Handlers are detached only on explicit disposal, following the standard dispose
                // pattern where the finalizer path must not touch managed objects.
                UnregisterEvent();
                EventHandlerOwner = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            ExecuteOk.Dispose();

            var input = Find("IDC_InputDataRange") as PickRangePanel;
            if (input != null)
            {
                input.GotFocus -= SelectInputDataRange;
                input.PreviewKeyDown -= PreviewKeyDownInputDataRange;
            }
            var output = Find("IDC_OutputDataRange") as PickRangePanel;
            if (output != null)
            {
                output.GotFocus -= SelectOutputDataRange;
                output.PreviewKeyDown -= PreviewKeyDownOutputDataRange;
            }
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            var inputRange = Find("IDC_InputDataRange") as PickRangePanel;
            if (inputRange != null)
            {
                Binder.BindEdit(inputRange, Set, (int)ItemId.IDC_InputDataRange, false);
			    inputRange.SetOption(this, 4);
                inputRange.GotFocus += SelectInputDataRange;
                inputRange.PreviewKeyDown += PreviewKeyDownInputDataRange;
            }

            var workSheet = Find("IDC_SelectWorkSheet") as ISelectEditable;
            if (workSheet != null)
            {
                Binder.BindSelect(workSheet, Set, (int)ItemId.IDC_SelectWorkSheet, 5);
            }

            var newSheet = Find("IDC_NewWorkSheetName") as Edit;
            if (newSheet != null)
            {
                Binder.BindEdit(newSheet, Set, (int)ItemId.IDC_NewWorkSheetName, false);
                newSheet.GotFocus += SelectOutputNewSheet;
            }

            var outputRange = Find("IDC_OutputDataRange") as PickRangePanel;
            if (outputRange != null)
            {
                Binder.BindEdit(outputRange, Set, (int)ItemId.IDC_OutputDataRange, false);
			    outputRange.SetOption(this, 4);
                outputRange.GotFocus += SelectOutputDataRange;
                outputRange.PreviewKeyDown += PreviewKeyDownOutputDataRange;
            }
        }

        /// <summary>
        /// With no ExecuteOk subscriber nothing happens and the dialog stays open.
        /// </summary>
        protected override void OnOK()
        {
            var handler = ExecuteOk;
            if (handler != null)
            {
                DlgEventArgs e = new DlgEventArgs();
                handler(this, e);
                if (e.Handled == false)
                {
                    base.OnOK();
                }
            }
        }

        private void SelectInputDataRange(object sender, EventArgs e)
        {
            Edit widget = sender as Edit;
            if (widget == null)
            {
                return;
            }
			
            // The result is kept for PreviewKeyDownInputDataRange; a sender that isn't an Edit
            // leaves the previous value in place.
            this.enableKeyDownInputDataRange = HclEngineWrapper.HclDRMManagerProxy.Instance.CheckActionExecute(
				(HclEngineWrapper.HclDRMPublicAction)50945);

        }
        
        private void PreviewKeyDownInputDataRange(object sender , System.Windows.Input.KeyEventArgs e)
        {
            // Marking the key handled here stops it before the panel processes it, so text can't
            // be typed after a failed check.
            if (this.enableKeyDownInputDataRange == false)
            {
                e.Handled = true;
            }
        }

        private void SelectOutputNewSheet(object sender, EventArgs e)
        {
            Edit widget = sender as Edit;
            if (widget == null)
            {
                return;
            }
			
            // The result isn't stored, so the new sheet name edit never blocks typing.
            HclEngineWrapper.HclDRMManagerProxy.Instance.CheckActionExecute((HclEngineWrapper.HclDRMPublicAction)50951);
        }

        private void SelectOutputDataRange(object sender, EventArgs e)
        {
            Edit widget = sender as Edit;
            if (widget == null)
            {
                return;
            }
       	
            // Stored for PreviewKeyDownOutputDataRange, mirroring the input range check with its
            // own action value.
            this.enableKeyDownOutputDataRange = HclEngineWrapper.HclDRMManagerProxy.Instance.CheckActionExecute(
				(HclEngineWrapper.HclDRMPublicAction)50946);

        }
        
        private void PreviewKeyDownOutputDataRange(object sender , System.Windows.Input.KeyEventArgs e)
        {
            if (this.enableKeyDownOutputDataRange == false)
            {
                e.Handled = true;
            }
        }
    }
}
