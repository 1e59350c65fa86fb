/*
 * Drives an advanced data filter dialog whose widgets are bound to the parameter set by slot
 * numbers that match the ItemId values, from 0 for the result choice to 5 for the unique check.
 * OnInitDialog finds and binds each widget that exists. It then ties the copy-location picker's
 * enabled state to the result choice, and the Commanding handler keeps that link as the choice
 * changes. OnOK checks the typed ranges before letting the base class close the dialog.
 */
namespace Hcl.Dialog
{
	using System;
	using Hnc.Controls;
	using Hnc.Controls.Widgets;
	using Hnc.Office.Dlg;
	using Hcl.Widgets;

	public class AdvancedDataFilterDlg : HclRangePickableDlg
	{
		public enum ItemId
		{
			None = -1,
			IDC_Location,
			IDC_DataRange,
			IDC_ConditionRange,
			IDC_CopyLocation,
			IDC_Option,
			IDC_Unique,
		}

		public enum SetId
		{
			Main,
		}

		private bool disposed = false;

		/// <summary>
		/// The result choice is the only widget this class subscribes to, so it is kept in a field
		/// for UnregisterEvent to unhook.
		/// </summary>
		private ISelectEditable resultWidget;
		private PickRangePanel dataRangeWidget;
		private PickRangePanel conditionRangeWidget;
		private PickRangePanel copyLocationWidget;

		public AdvancedDataFilterDlg(Hnc.Controls.Engine engine)
			: base(engine, "hcell_advanced_data_filter_dlg.xml")
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (this.disposed) { return; }
			// The handler is removed before the fields are nulled, since UnregisterEvent reaches
			// the event through resultWidget. The disposed flag makes a second call do nothing.
			if (disposing) {
				UnregisterEvent();

				resultWidget = null;
				dataRangeWidget = null;
				conditionRangeWidget = null;
				copyLocationWidget = null;
			}
			base.Dispose(disposing);
			this.disposed = true;
		}

		private void UnregisterEvent()
		{
			if (this.resultWidget != null) {
				this.resultWidget.Commanding -= new EventHandler(AdvancedDataFilterDlg_ResultWidget_Commonding);
			}
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			// Widget
			this.resultWidget = this.Find("IDC_Location", true) as ISelectEditable;
			if (this.resultWidget != null) {
				Binder.BindSelect(this.resultWidget, this.Set, 0, 5);
				this.resultWidget.Commanding += new EventHandler(AdvancedDataFilterDlg_ResultWidget_Commonding);
			}

			this.dataRangeWidget = this.Find("IDC_DataRange", true) as PickRangePanel;
			if (this.dataRangeWidget != null) {
				Binder.BindEdit(this.dataRangeWidget, this.Set, 1, false);
				this.dataRangeWidget.SetOption(this, 4);
			}

			this.conditionRangeWidget = this.Find("IDC_ConditionRange", true) as PickRangePanel;
			if (this.conditionRangeWidget != null) {
				Binder.BindEdit(this.conditionRangeWidget, this.Set, 2, false);
				this.conditionRangeWidget.SetOption(this, 4);
			}

			this.copyLocationWidget = this.Find("IDC_CopyLocation", true) as PickRangePanel;
			if (this.copyLocationWidget != null) {
				Binder.BindEdit(this.copyLocationWidget, this.Set, 3, false);
				this.copyLocationWidget.SetOption(this, 4);
				// The picker starts disabled. The check at the end of OnInitDialog enables it
				// again when both widgets exist and the bound result choice is at index 1.
				this.copyLocationWidget.IsEnabled = false;

			}
			var optionWidget = this.Find("IDC_Option", true) as ISelectEditable;
			if (optionWidget != null) {
				Binder.BindSelect(optionWidget, this.Set, 4, 5);
			}

			var uniqueWidget = this.Find("IDC_Unique", true) as ICheckable;
			if (uniqueWidget != null) {
				Binder.BindCheck(uniqueWidget, this.Set, 5, false);
			}

			// Set Init Status
			if (this.resultWidget != null && this.copyLocationWidget != null) {
				this.copyLocationWidget.IsEnabled = this.resultWidget.SelectedIndex == 1;
			}
		}

		private void AdvancedDataFilterDlg_ResultWidget_Commonding(object sender, EventArgs e)
		{
			if (this.copyLocationWidget == null) { return; }
			// Only index 1 of the result choice enables the copy target; any other index disables
			// it, and OnOK then skips its text.
			this.copyLocationWidget.IsEnabled = this.resultWidget.SelectedIndex == 1;
		}

		protected override void OnOK()
		{
			bool isValid = true;

			// The data range must be valid, and the condition range may be empty but is checked
			// when it has text. The copy location is checked only when both of those pass and its
			// picker is enabled.
			if (!DocProxy.IsValidRanges(dataRangeWidget.Text, true, false, true, false) ||
				string.IsNullOrEmpty(conditionRangeWidget.Text) == false && !DocProxy.IsValidRanges(conditionRangeWidget.Text, true, false, true, false)) {
				isValid = false;

			} else if (this.copyLocationWidget.IsEnabled) {
				if (!DocProxy.IsValidRanges(copyLocationWidget.Text, true, false, true, false)) {
					isValid = false;
				}
			}

			// On any bad range the warning is shown and the method returns before base.OnOK, so
			// the dialog stays open for correction.
			if (isValid == false) {
				Engine.Framework.WarningMessageUsingKey("SSERROR_BAD_RC");
				return;
			}

			base.OnOK();
		}
	}
}
