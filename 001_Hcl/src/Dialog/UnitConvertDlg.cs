/*
 * Builds a CONVERTK worksheet formula from an input value or reference, a unit category and a pair
 * of units, shows its evaluated result as a live preview, and on OK checks the inputs and writes
 * the formula and output location into the dialog's Set. Every control change goes through
 * UpdateResult, which rebuilds the shared formula text and refreshes isValidFormula through the
 * GetFormulaResult handler; OnOK then reads both. The Scientific check swaps the category list,
 * and SelectItem refills both unit combos from a '|'-separated localized string. The host must
 * attach GetFormulaResult, CheckRange and IsValidRanges before text is entered and OK is pressed,
 * since they are invoked directly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Foundation.UI;
using Hnc.Controls.Native;
using Hcl.Widgets;
using Hnc.Excel.Model.Ranges.Utils;

namespace Hcl.Dialog
{
	public class UnitConvertDlg : HclRangePickableDlg
	{
		/// <summary>
		/// Handler contract: write the evaluated text of formula into result and return whether it
		/// evaluated; UpdateResult passes the raw input-box text as activeCell.
		/// </summary>
		public delegate bool GetFormulaResultRef(ref string result, string formula, string activeCell);
		private Hnc.Controls.Widgets.List unitCategory;
		private Hnc.Controls.Widgets.ICheckable scientific;
		private PickRangePanel convertValue;
		private ISelectEditable convertUnitFrom;
		private ISelectEditable convertUnitTo;
		private ISelectEditable inputLocation;
		private PickRangePanel copyPosition;
		private Edit resultValue;
		private ISelectEditable resultForm;
		/// <summary>
		/// Holds the outcome of the last GetFormulaResult call; OnOK uses it to choose between the
		/// output-location checks and a message explaining why the input failed.
		/// </summary>
		private bool isValidFormula;
		private bool disposed;
		public event GetFormulaResultRef GetFormulaResult = null;
		public event Func<string, bool, bool> CheckRange = null;
		public event Func<string, bool> IsValidRanges = null;

		/// <summary>
		/// Last CONVERTK text built by UpdateFormula; OnOK copies it into the Set under ID_Formula.
		/// </summary>
		string formula = string.Empty;

		public enum SetId
		{
			Main = 0,
		}

		/// <summary>
		/// These values double as the Set item keys that the controls are bound to.
		/// </summary>
		public enum ItemId
		{
			None = -1,
			IDC_List = 0, 
			IDC_Scientific,
			IDC_ConvertValue,
			IDC_ConvertUnitFrom,
			IDC_ConvertUnitTo,
			IDC_InputCurrentLocation,
			IDC_CopyPosition,
			ID_Formula,
			IDC_ResultForm,
		}

		public UnitConvertDlg(Hnc.Controls.Engine engine)
			: base(engine, "hcell_unit_convert_dlg.xml")
		{

		}

		/// <summary>
		/// The disposed flag makes a second call return at once, so handlers are detached and
		/// controls disposed only once.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.disposed)
				return;
			if (disposing)
			{
				UnregisterEvent();
				if (null != resultValue)
				{
					resultValue.Dispose();
					resultValue = null;
				}

				if (null != copyPosition)
				{
					copyPosition.Dispose();
					copyPosition = null;
				}

				resultForm = null;
				formula = null;				
			}
			base.Dispose(disposing);

			this.disposed = true;
		}

		/// <summary>
		/// Detaches every handler that OnInitDialog attached and clears the control references; the
		/// category list and the value panel are also disposed here, the other controls are only
		/// released.
		/// </summary>
		private void UnregisterEvent()
		{
			if (unitCategory != null)
			{
				unitCategory.Commanding -= new System.EventHandler(this.SelectItem);
				unitCategory.Dispose();
				unitCategory = null;
			}

			if (scientific != null)
			{
				scientific.Commanding -= new System.EventHandler(this.CheckScientific);
				scientific = null;
			}
			if (convertValue != null)
			{
				convertValue.Commanding -= new System.EventHandler(this.UpdateResult);
				convertValue.Dispose();
				convertValue = null;
			}
			if (convertUnitFrom != null)
			{
				convertUnitFrom.Commanding -= new System.EventHandler(this.UpdateResult);
				convertUnitFrom = null;
			}
			if (convertUnitTo != null)
			{
				convertUnitTo.Commanding -= new System.EventHandler(this.UpdateResult);
				convertUnitTo = null;
			}
			if (inputLocation != null)
			{
				inputLocation.Commanding -= new System.EventHandler(this.SelectInputLocation);
				inputLocation = null;
			}
			// Subscribers are removed one at a time through the invocation list, which leaves the
			// event empty.
			if (GetFormulaResult != null)
			{
				foreach (Delegate d in GetFormulaResult.GetInvocationList())
					GetFormulaResult -= d as GetFormulaResultRef;
			}
			if (CheckRange != null)
			{
				CheckRange.Dispose();
				CheckRange = null;
			}
			if (IsValidRanges != null)
			{
				IsValidRanges.Dispose();
				IsValidRanges = null;
			}		 
		}

		/// <summary>
		/// Each control is looked up by its layout name and wired only if found; the two calls at
		/// the end fill the unit combos for the first category and compute the first preview.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			unitCategory = this.Find("IDC_List", true) as Hnc.Controls.Widgets.List;
			if (unitCategory != null)
			{
				unitCategory.Commanding += new System.EventHandler(this.SelectItem);
				unitCategory.SelectedIndex = 0;
			}

			scientific = this.Find("IDC_Scientific", true) as Hnc.Controls.Widgets.ICheckable;
			if (scientific != null)
			{
				Binder.BindCheck(scientific, this.Set, (int)ItemId.IDC_Scientific, false);
				scientific.Commanding += new System.EventHandler(this.CheckScientific);
			}

			convertValue = this.Find("IDC_ConvertValue", true) as PickRangePanel;
			convertValue.SetOption(this, 32);
			if (convertValue != null)
			{
				Binder.BindEdit(convertValue, this.Set, Convert.ToInt32(ItemId.IDC_ConvertValue), false);
				convertValue.PanelDialog = this;
				convertValue.Commanding += new System.EventHandler(this.UpdateResult);
			}

			convertUnitFrom = this.Find("IDC_ConvertUnitFrom", true) as ISelectEditable;
			if (convertUnitFrom != null)
			{
				Binder.BindSelect(convertUnitFrom, this.Set, (int)ItemId.IDC_ConvertUnitFrom, 2);
				convertUnitFrom.Commanding += new System.EventHandler(this.UpdateResult);
			}

			convertUnitTo = this.Find("IDC_ConvertUnitTo", true) as ISelectEditable;
			if (convertUnitTo != null)
			{
				Binder.BindSelect(convertUnitTo, this.Set, (int)ItemId.IDC_ConvertUnitTo, 2);
				convertUnitTo.Commanding += new System.EventHandler(this.UpdateResult);
			}

			// The layout name here is IDC_InputLocation, while the Set item it is bound to is
			// IDC_InputCurrentLocation.
			inputLocation = this.Find("IDC_InputLocation", true) as ISelectEditable;
			if (inputLocation != null)
			{
				Binder.BindSelect(inputLocation, this.Set, (int)ItemId.IDC_InputCurrentLocation, 2);
				inputLocation.Commanding += new System.EventHandler(this.SelectInputLocation);
				inputLocation.SelectedIndex = 0;
			}

			copyPosition = this.Find("IDC_CopyPosition", true) as PickRangePanel;
			if (copyPosition != null)
			{
				Binder.BindEdit(copyPosition, this.Set, (int)ItemId.IDC_CopyPosition, false);
				copyPosition.PanelDialog = this;
			}

			resultValue = this.Find("IDC_Result", true) as Edit;
			resultForm = this.Find("IDC_ResultForm", true) as ISelectEditable;
			if (resultForm != null)
			{
				Binder.BindSelect(resultForm, this.Set, (int)ItemId.IDC_ResultForm, 2);
				// Starts disabled to match the initial input-location choice 0;
				// SelectInputLocation enables it when another location is chosen.
				resultForm.IsEnabled = false;
			}

			SelectItem(null, null);
			UpdateResult(null, null);
		}

		/// <summary>
		/// Checks run in this order: input present, input accepted by CheckRange, category and both
		/// units chosen, then either the output checks (valid formula) or an explanation of the
		/// failure; any failure shows a message and leaves the dialog open.
		/// </summary>
		protected override void OnOK()
		{
			// The formula is stored before any check, so it stays in the Set even when validation
			// returns early.
			if (!string.IsNullOrEmpty(this.formula))
			{
				this.Set.SetString((int)ItemId.ID_Formula, this.formula);
			}
			
			string convertValueEditFormula = string.Empty;
			if (!string.IsNullOrEmpty(convertValue.Text))
			{
				convertValueEditFormula = convertValue.Text;
			}
				
			if (convertValueEditFormula == string.Empty)
			{
				this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorNotSelectInput");
				return;
			}

			// CheckRange gets false for the input here and true for the output position below; a
			// false result here is shown with the IDS_ErrorTooMany message.
			if (!CheckRange(convertValueEditFormula, false))
			{
				this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorTooMany");
				return;
			}

			if (unitCategory != null && unitCategory.SelectedIndex < 0)
			{
				this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorNotSelectUnitGroup");
				return;
			}

			if (convertUnitFrom != null && convertUnitFrom.SelectedIndex < 0)
			{
				this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorNotSelectInputUnit");
				return;
			}

			if (convertUnitTo != null && convertUnitTo.SelectedIndex < 0)
			{
				this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorNotSelectOuputUnit");
				return;
			}

			if (this.isValidFormula)
			{
				int inputLocationValue = -1;
				if (inputLocation != null && inputLocation.SelectedIndex > -1)
				{
					inputLocationValue = inputLocation.SelectedIndex;
				}
					

				// Location 0 writes the result over the input: after confirmation, the input text
				// itself is stored as the copy position.
				if (inputLocationValue == 0)
				{
					int i = this.Engine.Framework.InfoMessageUsingKey("IDS_WarningReplaceValue", "", 4);
					
					// Any reply other than 6 from the confirmation box keeps the dialog open.
					if (i != 6)
					{
						return;
					}
				
					this.Set.SetString( (int)ItemId.IDC_CopyPosition, convertValue.Text);
				}
				else if (inputLocationValue == 1)
				{
					// Location 1 needs a separate, non-empty output reference accepted by
					// CheckRange; any other location value, such as -1 with nothing selected,
					// skips both branches.
					string copyPositionEditFormula = string.Empty;
					if (!string.IsNullOrEmpty(copyPosition.Text))
					{
						copyPositionEditFormula = copyPosition.Text;
					}
					
					if (copyPositionEditFormula == string.Empty)
					{
						this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorNotSelectOutput");
						return;
					}

					if (!CheckRange(copyPositionEditFormula, true))
					{
						this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorInvalidOutput");
						return;
					}
				}					
			}
			else
			{
				double tempDoubleValue;
				string errMessage = string.Empty;

				// Picks the message by what the text looks like: text that parses as a number,
				// e.g. "12.5", gets the invalid-number message; text accepted by IsValidRanges,
				// e.g. "A1:B2", gets the invalid-range message; anything else gets the
				// invalid-function message.
				if (Double.TryParse(convertValueEditFormula, out tempDoubleValue))
					errMessage = this.Engine.StringManager.GetString("IDS_ErrorInvalidNumber");
				else if (this.IsValidRanges(convertValueEditFormula))
					errMessage = this.Engine.StringManager.GetString("IDS_ErrorInvalidRange");
				else
					errMessage = this.Engine.StringManager.GetString("IDS_ErrorInvalidFunction");

				if (!string.IsNullOrEmpty(errMessage))
				{
					this.Engine.Framework.InfoMessage(errMessage);
					return;
				}
			}			

			base.OnOK();
		}

		/// <summary>
		/// Choosing location 0 rules out result form 0: a circular-reference warning is shown, the
		/// form is moved to 1 and stored, and the combo is locked. Other locations unlock it and
		/// move focus to the copy-position box.
		/// </summary>
		private void SelectInputLocation(object sender, System.EventArgs e)
		{
			int index = inputLocation.SelectedIndex;
			if (index == 0)
			{
				if (resultForm.SelectedIndex == 0)
				{
					this.Engine.Framework.InfoMessageUsingKey("IDS_ErrorCircularRef");
					resultForm.SelectedIndex = 1;
					this.Set.SetInt((int)ItemId.IDC_ResultForm, 5, resultForm.SelectedIndex);
				}
				resultForm.IsEnabled = false;
			}
			else
			{
				resultForm.IsEnabled = true;
				copyPosition.SetFocus();
			}
		}

		/// <summary>
		/// Swaps the category list between the scientific and basic sets and resets to the first
		/// category, because the two lists number their categories differently.
		/// </summary>
		private void CheckScientific(object sender, System.EventArgs e)
		{
			bool? scientificValue = this.scientific.IsChecked;			

			if (this.unitCategory == null)
				return;

			if (scientificValue.Value == true)
				this.unitCategory.ItemsSource = HclDlgApp.DataSourceManager.GetAt("IDD_UnitScientificList");
			else
				this.unitCategory.ItemsSource = HclDlgApp.DataSourceManager.GetAt("IDD_UnitList");
			
			 this.unitCategory.SelectedIndex = 0;

			SelectItem(null, null);
			UpdateResult(null, null);
		}

		/// <summary>
		/// Maps the selected category index to a localized unit-list key, e.g. basic index 3 gives
		/// IDS_UnitArea and scientific index 3 gives IDS_UnitMeasure. Basic covers 0 to 4 and
		/// scientific 0 to 18; any other index leaves the data source null, so the unit combos keep
		/// their previous items.
		/// </summary>
		private void SelectItem(object sender, System.EventArgs e)
		{
			const string IDD_UnitLen = "IDS_UnitLen";
			const string IDD_UnitWeight = "IDS_UnitWeight";
			const string IDD_UnitSize = "IDS_UnitSize";
			const string IDD_UnitArea = "IDS_UnitArea";
			const string IDD_UnitTemper = "IDS_UnitTemper";
			const string IDD_UnitLength = "IDS_UnitLength";
			const string IDD_UnitExtent = "IDS_UnitExtent";
			const string IDD_UnitVolume = "IDS_UnitVolume";
			const string IDD_UnitMeasure = "IDS_UnitMeasure";
			const string IDD_UnitMass = "IDS_UnitMass";
			const string IDD_UnitDensity = "IDS_UnitDensity";
			const string IDD_UnitForce = "IDS_UnitForce";
			const string IDD_UnitPressure = "IDS_UnitPressure";
			const string IDD_UnitStress = "IDS_UnitStress";
			const string IDD_UnitSpeed = "IDS_UnitSpeed";
			const string IDD_UnitViscosity = "IDS_UnitViscosity";
			const string IDD_UnitKinematicViscosity = "IDS_UnitKinematicViscosity";
			const string IDD_UnitAngularVelocity = "IDS_UnitAngularVelocity";
			const string IDD_UnitVolumetric = "IDS_UnitVolumetric";
			const string IDD_UnitCalorie = "IDS_UnitCalorie";
			const string IDD_UnitPower = "IDS_UnitPower";
			const string IDD_UnitHeatConductivity = "IDS_UnitHeatConductivity";
			const string IDD_UnitThermalConductivity = "IDS_UnitThermalConductivity";
			const string IDD_UnitSpecificHeat = "IDS_UnitSpecificHeat";

			DataSource unitItemDataSource = null;
			int index = -1;
			if (unitCategory != null)
			{
				index = unitCategory.SelectedIndex;
			}
			bool scientificValue = this.scientific.IsChecked.Value;

			if (scientificValue == true)
			{
				switch (index)
				{
					case 0:
						unitItemDataSource = CreateDataSource(IDD_UnitLength);
						break;
					case 1:
						unitItemDataSource = CreateDataSource(IDD_UnitExtent);
						break;
					case 2:
						unitItemDataSource = CreateDataSource(IDD_UnitVolume);
						break;
					case 3:
						unitItemDataSource = CreateDataSource(IDD_UnitMeasure);
						break;
					case 4:
						unitItemDataSource = CreateDataSource(IDD_UnitMass);
						break;
					case 5:
						unitItemDataSource = CreateDataSource(IDD_UnitDensity);
						break;
					case 6:
						unitItemDataSource = CreateDataSource(IDD_UnitForce);
						break;
					case 7:
						unitItemDataSource = CreateDataSource(IDD_UnitPressure);
						break;
					case 8:
						unitItemDataSource = CreateDataSource(IDD_UnitStress);
						break;
					case 9:
						unitItemDataSource = CreateDataSource(IDD_UnitSpeed);
						break;
					case 10:
						unitItemDataSource = CreateDataSource(IDD_UnitViscosity);
						break;
					case 11:
						unitItemDataSource = CreateDataSource(IDD_UnitKinematicViscosity);
						break;
					case 12:
						unitItemDataSource = CreateDataSource(IDD_UnitAngularVelocity);
						break;
					case 13:
						unitItemDataSource = CreateDataSource(IDD_UnitVolumetric);
						break;
					case 14:
						unitItemDataSource = CreateDataSource(IDD_UnitCalorie);
						break;
					case 15:
						unitItemDataSource = CreateDataSource(IDD_UnitPower);
						break;
					case 16:
						unitItemDataSource = CreateDataSource(IDD_UnitHeatConductivity);
						break;
					case 17:
						unitItemDataSource = CreateDataSource(IDD_UnitThermalConductivity);
						break;
					case 18:
						unitItemDataSource = CreateDataSource(IDD_UnitSpecificHeat);
						break;
					default:
						break;
				}
			}
			else
			{
				switch (index)
				{
					case 0:
						unitItemDataSource = CreateDataSource(IDD_UnitLen);
						break;
					case 1:
						unitItemDataSource = CreateDataSource(IDD_UnitWeight);
						break;
					case 2:
						unitItemDataSource = CreateDataSource(IDD_UnitSize);
						break;
					case 3:
						unitItemDataSource = CreateDataSource(IDD_UnitArea);
						break;
					case 4:
						unitItemDataSource = CreateDataSource(IDD_UnitTemper);
						break;
				}
			}

			// Both combos share one data source; From starts at the first unit and To at the
			// second, so the default pair differs.
			if (unitItemDataSource != null && convertUnitFrom != null && convertUnitTo != null)
			{
				convertUnitFrom.ItemsSource = unitItemDataSource;
				convertUnitTo.ItemsSource = unitItemDataSource;
				convertUnitFrom.SelectedIndex = 0;
				convertUnitTo.SelectedIndex = 1;
			}
			UpdateResult(null, null);
		}

		/// <summary>
		/// Replaces the flag UpdateFormula set: it becomes the handler's return value, or false
		/// when the input box is empty, and the preview shows whatever text the handler wrote, or
		/// nothing when the handler was not called.
		/// </summary>
		private void UpdateResult(object sender, System.EventArgs e)
		{
			this.formula = this.UpdateFormula();

			string enteredInputValue = string.Empty;
			if (!string.IsNullOrEmpty(convertValue.Text))
			{
				enteredInputValue = convertValue.Text;
			}

			string valueTemp = "";
			if (!string.IsNullOrEmpty(enteredInputValue))
			{
				this.isValidFormula = this.GetFormulaResult(ref valueTemp, this.formula, enteredInputValue);			
			}
			else
			{
				this.isValidFormula = false;
			}

			if (resultValue != null)
			{
				resultValue.Text = valueTemp;
			}
		}

		/// <summary>
		/// Splits the localized string on '|' and adds one Data item per piece, in order; "m|cm|mm"
		/// gives three units, and empty pieces become empty items, as String.Split keeps them by
		/// default.
		/// </summary>
		private DataSource CreateDataSource(string unitType)
		{
			char[] sep = new char[] { '|' };

			string unittype = Engine.StringManager.GetString(unitType);

			string[] tmpstr = unittype.Split(sep);

			DataSource unitds = new DataSource(Engine);

			foreach (string s in tmpstr)
			{
				unitds.Add(new Data(s));
			}

			return unitds;
		}

		/// <summary>
		/// Builds CONVERTK(value, category, from, to) with the locale's list separator and 1-based
		/// indexes; value A1, basic category 1, From 0, To 1 and ',' give "CONVERTK(A1,2,1,2)".
		/// </summary>
		private string UpdateFormula()
		{
			this.isValidFormula = true;
			string formulaTemp = "CONVERTK(";

			string tempVal = this.convertValue.Text;
			if (tempVal == string.Empty)
			{
				this.isValidFormula = false;
			}
			else
			{
				formulaTemp = formulaTemp + tempVal + HclDlgApp.Locale.m_cListSep;
			}

			// Scientific categories are offset by 5 so they follow the five basic ones: scientific
			// index 0 becomes 1 + 5 = 6. With nothing selected (-1) the value is 0, which passes
			// this check and is written.
			int itemIndex = this.unitCategory.SelectedIndex + 1;
			if (itemIndex >= 0)
			{
				if (scientific.IsChecked.Value == true)
				{
					itemIndex += 5;
				}

				formulaTemp = formulaTemp + itemIndex + HclDlgApp.Locale.m_cListSep;
			}
			else
			{
				this.isValidFormula = false;
			}

			// An unselected unit (-1) gives 0, so its argument is left out and the flag cleared,
			// while the closing parenthesis is still added.
			int fromIndex = this.convertUnitFrom.SelectedIndex + 1;
			if (fromIndex > 0)
			{
				formulaTemp = formulaTemp + fromIndex + HclDlgApp.Locale.m_cListSep;
			}
			else
			{
				this.isValidFormula = false;
			}

			int toIndex = this.convertUnitTo.SelectedIndex + 1;
			if (toIndex > 0)
			{
				formulaTemp += toIndex;
			}
			else
			{
				this.isValidFormula = false;
			}

			formulaTemp += ")";

			return formulaTemp;
		}
	}
}
