/*
 * Drives the function dialog by answering its callbacks with DocProxy calls and by copying
 * parameter sets whole between the dialog and the engine. OnInit subscribes ten dialog callbacks,
 * but only after base initialisation succeeds. OnPopup updates a function-parameter dialog that
 * the engine proxy already provides, and falls back to the base popup when there is none.
 */
using System;

using HncOfficeModule;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using HncDrawModule;
using HclAppModule;
using Hcl;
using Hcl.MessageHandle;
using Hnc.Controls;
using Hcl.Dialog;

using HncOfficeViewModule;
using HclEngineWrapper;
using Hnc.Foundation.UI;
using Hnc.Office.Audio;
using Hcl.FileDialog;
using System.Windows.Forms;
using HclBaseModule;

namespace Hcl.Actor.Math
{
	class FunctionDlgActor : HclDlgActor
	{
		protected override bool OnInit(HclCommand command)
        {
            bool bRet = IsInit;
            bRet = base.OnInit(command);
            // If initialisation fails, no callbacks are subscribed and false is returned.
            if (!bRet)
                return false;

            (Dlg as FunctionDlg).LoadRecentFuncList += this.LoadRecentFuncList;
            (Dlg as FunctionDlg).GetFuncIdFromName += this.GetFuncIdFromName;
            (Dlg as FunctionDlg).GetFuncInfo += this.GetFuncInfo;
            (Dlg as FunctionDlg).SetEditText += this.SetEditText;
            (Dlg as FunctionDlg).GetFuncParamDesc += this.GetFuncParamDesc;
            (Dlg as FunctionDlg).GetFormulaResult += this.GetFormulaResult;
            (Dlg as FunctionDlg).GetParamFormulaResult += this.GetParamFormulaResult;
            (Dlg as FunctionDlg).GetFuncParamsInfo += this.GetFuncParamsInfo;
            (Dlg as FunctionDlg).GetDoc += this.GetDoc;
            (Dlg as FunctionDlg).EndEdit += this.EndEdit;

            return true;
		}

		protected override IParameterSetConverter OnCreateParameterSetConverter()
		{
			FormulaDlgParameterSetConverter converter = new FormulaDlgParameterSetConverter(SetId);
			return converter;
		}

		/// <summary>
		/// Returns 1 after updating the engine's existing dialog with engineSet, without calling
		/// base.OnPopup.
		/// </summary>
		protected override int OnPopup(HncParameterSet engineSet)
		{
			IHclFuncParamDialogSiteCli dlg = HclEngineProxy.GetInstance().GetFuncParamDlg();
			if (dlg != null)
			{
				dlg.UpdateDialog(engineSet);
				return 1;
			}
			else
			{
				return base.OnPopup(engineSet);
			}
		}

		protected void LoadRecentFuncList(HncParameterSet set)
		{
			set = DocProxy.LoadRecentFuncList(set);
		}

		protected int GetFuncIdFromName(string funcName)
		{
			return DocProxy.GetFuncIdFromName(funcName);
		}

		protected bool GetFuncInfo(HncParameterSet set)
		{
			return DocProxy.GetFuncInfo(set);
		}

		protected void SetEditText(string input, int setStart, int selEnd)
		{
			DocProxy.SetEditText(input, setStart, selEnd);
		}

		protected string GetFuncParamDesc(string parmaInfo, int curParam, int totalParams)
		{
			return DocProxy.GetFuncParamDesc(parmaInfo, curParam, totalParams);
		}

		/// <summary>
		/// The value comes back through result, and DocProxy's success flag is returned.
		/// </summary>
		protected bool GetFormulaResult(ref string result, string formula, string activeCell, bool getArrayStr, bool local)
		{
			return DocProxy.GetFormulaResult(ref result, formula, activeCell, getArrayStr, local);
		}

		protected bool GetParamFormulaResult(ref string result, string szFunc, int nParam, string formula, string activeCell, bool getArrayStr, bool local)
		{
			return DocProxy.GetParamFormulaResult(ref result, szFunc, nParam, formula, activeCell, getArrayStr, local);
		}

		protected void GetFuncParamsInfo(HncParameterSet set)
		{
			set = DocProxy.GetFuncParamsInfo(set);
		}

		protected HclDocProxy GetDoc()
		{
			return DocProxy;
		}

		protected void EndEdit(bool bSaveData)
		{
			// bSaveData is passed through as given; the other two arguments are always true.
			DocProxy.EndEdit(bSaveData, true, true);
		}

		/// <summary>
		/// Copies sets whole by cloning, so no item ids are translated and both directions produce
		/// a new set with the engine set id given at construction. The caller owns each returned
		/// set.
		/// </summary>
		public class FormulaDlgParameterSetConverter : IParameterSetConverter
		{
			private int engineSetId;

			public FormulaDlgParameterSetConverter(int engineSetId)
			{
				this.engineSetId = engineSetId;
			}

			public HncParameterSet ToDlgSet(HncParameterSet engineSet)
			{
				HncParameterSet dlgSet = new HncParameterSet(engineSetId);
				engineSet.Clone(dlgSet);
				return dlgSet;
			}

			public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
			{
				HncParameterSet engineSet = new HncParameterSet(engineSetId);
				dlgSet.Clone(engineSet);
				return engineSet;
			}
		}
	}

	/// <summary>
	/// Adds no members and behaves exactly as FunctionDlgActor.
	/// </summary>
	class FunctionAlwaysActor : FunctionDlgActor
	{
	}
}
