/*
 * Edits fill-series options bound to the parameter set: direction, form, date unit, trend flag,
 * step value and end value. The form selector decides which other controls are enabled. The
 * date-unit radios are enabled only for the Date form, and step and end values are disabled for
 * Auto. The trend checkbox switches Date or Auto back to Line and toggles several inputs. OK
 * refuses to close when the end value is non-empty and not a number.
 */
namespace Hcl.Dialog
{
    using Hnc.Office.Dlg;
    using System;

    class CellFillSeriesDlg : HclParameterSetDlg
    {
        #region Enums
        
        private enum Type
        {
            Line,
            Grade,
            Date,
            Auto
        };

        /// <summary>
        /// Sets id.
        /// </summary>
        public enum SetId
        {
            Main,
        }

        /// <summary>
        /// Items id.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            IDC_Direction,
            IDC_Form,
            IDC_StepValue,
            IDC_ExitValue,
            IDC_Trend,
            IDC_DateUnit
        }

        #endregion

        public CellFillSeriesDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_fill_series_dlg.xml")
        {
        }

        /// <summary>
        /// disposer.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        /// <summary>
        /// Unregister events.
        /// </summary>
        protected void UnregisterEvent()
        {
			// Looks the controls up again to detach the handlers added in OnInitDialog.
			Hnc.Controls.Widgets.ISelectEditable selectCtrl = Find("IDC_Linear", true) as Hnc.Controls.Widgets.ISelectEditable;
            if (selectCtrl != null)
            {
                selectCtrl.Commanding -= new EventHandler(SelectType);
            }

			Hnc.Controls.Widgets.ICheckable trendCtrl = Find("IDC_Trend", true) as Hnc.Controls.Widgets.ICheckable;
            if (trendCtrl != null)
            {
                trendCtrl.Commanding -= new EventHandler(CheckTrend);
            }
        }

        /// <summary>
        /// Initializing.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

			Binder.BindSelect(Find("IDC_DirectionDown", true) as Hnc.Controls.Widgets.ISelectEditable, base.Set, (int)ItemId.IDC_Direction, 5);

			Binder.BindSelect(Find("IDC_Linear", true) as Hnc.Controls.Widgets.ISelectEditable, base.Set, (int)ItemId.IDC_Form, 5);

			Binder.BindSelect(Find("IDC_Day", true) as Hnc.Controls.Widgets.ISelectEditable, base.Set, (int)ItemId.IDC_DateUnit, 5);

			Binder.BindCheck(Find("IDC_Trend", true) as Hnc.Controls.Widgets.ICheckable, base.Set, (int)ItemId.IDC_Trend, false);

			Binder.BindEdit(Find("IDC_ExitValue", true) as Hnc.Controls.Widgets.ITextEditable, base.Set, (int)ItemId.IDC_ExitValue, false);

			Binder.BindNumberEdit(Find("IDC_StepValue", true) as Hnc.Controls.Widgets.INumberEditable, base.Set, (int)ItemId.IDC_StepValue, 11);


			(Find("IDC_Linear", true) as Hnc.Controls.Widgets.ISelectEditable).Commanding += new EventHandler(SelectType);

			(Find("IDC_Trend", true) as Hnc.Controls.Widgets.ICheckable).Commanding += new EventHandler(CheckTrend);

			(Find("IDC_Day", true) as Hnc.Controls.Widgets.Radio).IsChecked = true;

			// The date-unit radios start disabled unless the form on open is Date.
			if ((Find("IDC_Linear", true) as Hnc.Controls.Widgets.ISelectEditable).SelectedIndex != (int)Type.Date)
            {
                EnableDateUnitRadioControl(false);
            }
        }

        protected override void OnOK()
        {
			string strValue = (Find("IDC_ExitValue", true) as Hnc.Controls.Widgets.Edit).Text;
            // An empty end value is accepted. Otherwise it has to parse as a double in the current
            // culture, or a message is shown and the dialog stays open.
            if (strValue != String.Empty)
            {
                try
                {
                    double.Parse(strValue);
                }
                catch (FormatException fe)
                {
                    System.Console.WriteLine(fe.Message);
                    base.Engine.Framework.InfoMessageUsingKey("IDS_NotNumber", "", 0, null, 0, "");
                    return;
                }
            }

            base.OnOK();
        }

		private void SelectType(object sender, EventArgs e)
        {
            int iSelect = (Find("IDC_Linear", true) as Hnc.Controls.Widgets.ISelectEditable).SelectedIndex;
            // isDateType remembers that the radios were enabled, so they are disabled only when
            // leaving Date, not on every other change.
            if (iSelect == (int)Type.Date)
            {
                isDateType = true;
                EnableDateUnitRadioControl(true);
            }
            else if(isDateType)
            {
                isDateType = false;
                EnableDateUnitRadioControl(false);
            }

            // Auto disables step and end values, and every other form re-enables them.
            if (iSelect == (int)Type.Auto)
            {
                AutoFillSelected(true);
            }
            else
            {
                AutoFillSelected(false);
            }
        }

		private void CheckTrend(object sender, EventArgs e)
        {
			bool? flag = (sender as Hnc.Controls.Widgets.ICheckable).IsChecked;

			// isCheck is true when the checkbox reads unchecked or indeterminate, so the dependent
			// controls are enabled exactly when trend reads off here.
			bool isCheck = !(flag.HasValue && flag.Value);

			int iSelect = (Find("IDC_Linear", true) as Hnc.Controls.Widgets.ISelectEditable).SelectedIndex;
            // Date and Auto are switched to Line, and the date-unit radios follow isCheck.
            if (iSelect == (int)Type.Date || iSelect == (int)Type.Auto)
            {
                (Find("IDC_Linear", true) as Hnc.Controls.Widgets.ISelectEditable).SelectedIndex = (int)Type.Line;
                Find("IDC_Day", true).IsEnabled = isCheck;
                Find("IDC_WeekDay", true).IsEnabled = isCheck;
                Find("IDC_Month", true).IsEnabled = isCheck;
                Find("IDC_Year", true).IsEnabled = isCheck;
            }
            // These four follow isCheck whatever the form.
            Find("IDC_Date", true).IsEnabled = isCheck;
            Find("IDC_AutoFill", true).IsEnabled = isCheck;
            Find("IDC_StepValue", true).IsEnabled = isCheck;
            Find("IDC_ExitValue", true).IsEnabled = isCheck;
        }

        private void AutoFillSelected(bool enable)
        {
            if (enable)
            {
                Find("IDC_StepValue", true).IsEnabled = false;
                Find("IDC_ExitValue", true).IsEnabled = false;
            }
            else
            {
                Find("IDC_StepValue", true).IsEnabled = true;
                Find("IDC_ExitValue", true).IsEnabled = true;
            }
        }

        private void EnableDateUnitRadioControl(bool enable)
        {
            Find("IDC_Day", true).IsEnabled = enable;
            Find("IDC_WeekDay", true).IsEnabled = enable;
            Find("IDC_Month", true).IsEnabled = enable;
            Find("IDC_Year", true).IsEnabled = enable;
        }

        private bool disposed;
        private bool isDateType;
    }
}
