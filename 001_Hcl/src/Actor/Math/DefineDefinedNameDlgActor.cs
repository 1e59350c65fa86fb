/*
 * Groups the actors that work with sheets, named cell ranges and formulas; many of them add no
 * members to HclParamActor, HclDlgActor or FunctionDlgActor. The define, apply and
 * create-from-selection dialog actors build ParameterSetConverters that pair small dialog item ids
 * with engine item ids from 16385 upward. ManageDefinedNameDlgActor builds its list by walking
 * engine name numbers 1 through GetCellNameCount. Its add and edit handlers open a
 * DefineDefinedNameDlg actor and then run the manage dialog again, while its delete handler calls
 * DocProxy and refreshes the list. PasteDefinedNameDlgActor extends that manager with two paste
 * callbacks.
 */
using System;
using System.Text;
using System.IO;

using HncOfficeModule;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using HncDrawModule;
using HclAppModule;
using Hcl;
using Hcl.MessageHandle;
using Hnc.Controls;
using Hcl.Dialog;
using Hcl.Widgets;

using HncOfficeViewModule;
using HclEngineWrapper;
using Hnc.Foundation.UI;
using Hnc.Office.Audio;
using Hcl.FileDialog;
using System.Windows.Forms;
using HclBaseModule;

namespace Hcl.Actor.Math
{
	/// <summary>
	/// The dialog's callbacks for validating a name, looking it up by sheet, reading its data and
	/// inserting it are each answered by a DocProxy call.
	/// </summary>
	class DefineDefinedNameDlgActor : HclDlgActor
	{		
		/// <summary>
		/// Each Add call pairs a dialog item id and type code with an engine item id and type code.
		/// For example, engine item 16386, which EditName fills with the name's range text, arrives
		/// in dialog item 6, where OnUpdateDlgSet prefixes it with '='. Item 16398 keeps the same
		/// id on both sides, so the name number that EditName stores passes straight through.
		/// </summary>
		override protected IParameterSetConverter OnCreateParameterSetConverter()
		{
			ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
			converter.Add(0, 2, 16387, 2, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(1, 2, 16396, 2, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(2, 6, 16387, 6, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(16398, 4, 16398, 4, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(3, 1, 16390, 1, true, ParameterSetConverter.ConvertDir.Both);
			converter.Add(5, 1, 16388, 1, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(4, 9, 16389, 9, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(6, 1, 16386, 1, false, ParameterSetConverter.ConvertDir.Both);
			return converter;

		}

		/// <summary>
		/// Dlg must be a DefineDefinedNameDlg, because the result of the as-cast is used without a
		/// null check.
		/// </summary>
		override protected bool OnInit(HclCommand command)
		{
			bool ret = base.OnInit(command);
			(Dlg as DefineDefinedNameDlg).ValidDefinedName += this.ValidDefinedName;
			(Dlg as DefineDefinedNameDlg).GetNameNum += this.GetNameNum;
			(Dlg as DefineDefinedNameDlg).GetName += this.GetName;
			(Dlg as DefineDefinedNameDlg).OnInsertDefineName += OnInsertDefineName;
			return ret;
		}

		public int ValidDefinedName(string name)
		{
			return DocProxy.ValidDefinedName(name);
		}

		/// <summary>
		/// Name numbers from this lookup are the same 1-based numbers that GetName, EditName and
		/// DeleteNames use.
		/// </summary>
		public int GetNameNum(string name, int sheetNum)
		{
			return DocProxy.FindName(name, sheetNum);
		}

		/// <summary>
		/// Fills set with the engine data for name number nameNum and returns DocProxy's success
		/// flag.
		/// </summary>
		public bool GetName(int nameNum, HncParameterSet set)
		{
			return DocProxy.GetName(nameNum, set, true);
		}


		/// <summary>
		/// Sets engine item 16396 to 1 before the base defaults are applied. After calling
		/// GetDefault, AddName sets this item to 2 and EditName sets it to 0.
		/// </summary>
		override protected bool OnGetDefault(HncParameterSet set)
		{
			set.SetInt(16396, 2, 1);

			return base.OnGetDefault(set);
		}

		/// <summary>
		/// Writes the sheet names into dialog item 7 in index order, from 0 to GetSheets()-1. With
		/// zero sheets, an empty array is still set.
		/// </summary>
		override protected void OnUpdateDlgSet(HncParameterSet dlgSet)
		{
			int docSheetCount = DocProxy.GetSheets();
			HncParameterArray sheetNames = new HncParameterArray(docSheetCount);
			for (int i = 0; i < docSheetCount; i++)
			{
				sheetNames.SetString(i, DocProxy.GetSheetName(i));
			}
			dlgSet.SetItemArray(7, sheetNames);

			// 참조 범위는 수식입력창에 참조 수식만 보이고 있으므로, 참조 범위에 = 가 없을 수 있다. =를 강제로 붙여서 보여준다
			if (dlgSet.ItemExist(6))
			{
				// For example, a range text of A1:B3 is shown as =A1:B3.
				string szRange = dlgSet.GetString(6);
				szRange = szRange.Insert(0, "=");
				dlgSet.SetString(6, szRange);
			}

		}

		/// <summary>
		/// Converts the dialog set to an engine set with this actor's converter and returns
		/// DocProxy's insert result to the dialog.
		/// </summary>
		public bool OnInsertDefineName(HncParameterSet dlgSet)
		{
			HncParameterSet engineSet = ParameterSetConverter.ToEngineSet(dlgSet);
			return DocProxy.OnInsertDefineName(engineSet, false);
			
		}

	}

	/// <summary>
	/// Lists the workbook's defined names in its dialog and handles the dialog's add, edit and
	/// delete requests. PasteDefinedNameDlgActor reuses the same list building.
	/// </summary>
	class ManageDefinedNameDlgActor : HclDlgActor
	{
		override protected IParameterSetConverter OnCreateParameterSetConverter()
		{
			// No items are added to this converter; the dialog's content is written directly by
			// OnUpdateDlgSet.
			ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

			return converter;

		}

		/// <summary>
		/// Dlg must be a ManageDefinedNameDlg, because the result of the as-cast is used directly.
		/// </summary>
		override protected bool OnInit(HclCommand command)
		{
			bool ret = base.OnInit(command);
            (Dlg as ManageDefinedNameDlg).AddName += this.AddName;
            (Dlg as ManageDefinedNameDlg).EditName += this.EditName;

            (Dlg as ManageDefinedNameDlg).DeleteNames += this.DeleteNames;
			return ret;
		}

		override protected void OnUpdateDlgSet(HncParameterSet dlgSet)
		{
			bool IsFromPasteDefinedNameDlgActor = (ActionId == ControlId.IDS_DefinedName_Paste);
			// Dialog item 0 is 1 when this actor runs for ControlId.IDS_DefinedName_Paste and 0
			// otherwise.
			dlgSet.SetUInt(0, 9, IsFromPasteDefinedNameDlgActor ? 1 : 0);

			int nOfNames = DocProxy.GetCellNameCount();
			int sheetNum = 0;
			int curItem = 0;
			int docSheet = 0;
			string szName = "";
			string szSheetName = "";
			
			// One engine set is reused for every GetName call, and each listed name is appended to
			// setArray at index curItem.
			HncParameterSet set	= new HncParameterSet(1072);
			HncParameterArray setArray = new HncParameterArray(0);

			// Engine name numbers are 1-based, up to and including GetCellNameCount, while sheet
			// indexes passed to GetSheetName are 0-based.
			for (int i = 1; i <= nOfNames; i++)
			{
				if (DocProxy.GetName(i, set, true))
				{
					sheetNum = set.GetUInt(16386);
					// Only names whose engine items 16388 and 16390 equal 1 and whose item 16389
					// equals 0 are listed; all other names are skipped.
					if (set.GetUInt(16388) == 1
						&& set.GetUInt(16389) == 0
						&& set.GetUInt(16390) == 1)
					{
						szName = set.GetString(16385);
						if (szName != null)
						{
							// Each list entry holds: 0 the name, 1 the evaluated value, 2 the
							// range text, 3 the scope label, 4 the comment text, and 5 the
							// engine's 16387 value.
							HncParameterSet item = new HncParameterSet(0);
							docSheet = set.GetUInt(16387);
							item.SetInt(5, 6, docSheet);
							item.SetString(0, szName);

							string szRangeString = set.GetString(16391);
							item.SetString(2, szRangeString);
							string szRangeStringForValue = "";
							// Sheet number 0 passes no sheet name, and sheet number n passes the
							// name of sheet index n-1; for example, 3 uses GetSheetName(2).
							DocProxy.GetFormulaResult(ref szRangeStringForValue, szRangeString, sheetNum == 0 ? "" : DocProxy.GetSheetName(sheetNum - 1), true, true);
							item.SetString(1, szRangeStringForValue);

							if (sheetNum == 0)
							{
								// Sheet number 0 is labelled with the IDS_IntegratedDocument
								// string instead of a sheet name.
								szSheetName = HclDlgApp.StringManager.GetString("IDS_IntegratedDocument");
							}
							else
							{
								szSheetName = DocProxy.GetSheetName(sheetNum - 1);
							}
							item.SetString(3, szSheetName);

							string CommentString = set.GetString(16392);
							item.SetString(4, CommentString);


							setArray.SetItemSet(curItem++, item);

                        }
					}
					docSheet++;
				}
			}
			dlgSet.SetItemArray(1, setArray);
          
		}

		/// <summary>
		/// Opens a DefineDefinedNameDlg actor with item 16396 set to 2, executes it only when the
		/// dialog returns OK, and then disposes it. The manage dialog is run again in every case,
		/// even when no actor could be created.
		/// </summary>
		private void AddName()
		{
			IHclParamActor paramActor = CreateDefineDefinedNameDlgActor();

			if (paramActor != null)
			{
				HncParameterSet paramSet = new HncParameterSet(1092); 
				paramActor.GetDefault(paramSet);
				paramSet.SetInt(16396, 2, 2);

				int returnVal = paramActor.Modify(paramSet);
				if (returnVal == (int)HclDialogResult.OK)
				{
					paramActor.Execute(paramSet);
				}
				paramActor.Dispose();
				paramActor = null;
			}
            HclDlgApp.ActorManager.Run("ManageDefinedNameDlg", null);
        }

		/// <summary>
		/// Finds the name by its text and its sheet, and fills the define dialog's parameters from
		/// the engine data. The define dialog is executed only on OK, and the manage dialog is run
		/// again afterwards.
		/// </summary>
		private void EditName(string name, string sheetName)
		{
			IHclParamActor paramActor = CreateDefineDefinedNameDlgActor();

			if (paramActor != null)
			{
				HncParameterSet paramSet = new HncParameterSet(1092);
				paramActor.GetDefault(paramSet);
				paramSet.SetInt(16396, 2, 0);
				paramSet.SetInt(16397, 2, 1);
				int sheetIndex = DocProxy.GetSheetIndex(sheetName);

				HncParameterSet setEngine = new HncParameterSet(1072);
				
				int iNameNum = DocProxy.FindName(name, sheetIndex);
				// On success, the found name's engine items 16385, 16391, 16386 and 16392 are
				// copied to 16388, 16386, 16389 and 16390, and its number goes to 16398. If
				// GetName fails, the dialog opens with only the defaults plus 16396=0 and 16397=1.
				if (DocProxy.GetName(iNameNum, setEngine, true))
				{
					paramSet.SetString(16388, setEngine.GetString(16385));
					paramSet.SetString(16386, setEngine.GetString(16391));
					paramSet.SetInt(16389, 2, setEngine.GetInt(16386));
					paramSet.SetString(16390, setEngine.GetString(16392));
					paramSet.SetInt(16398, 4, iNameNum);
				}

				int returnVal = paramActor.Modify(paramSet);
				if (returnVal == (int)HclDialogResult.OK)
				{
					paramActor.Execute(paramSet);
				}
				paramActor.Dispose();
				paramActor = null;
			}
			HclDlgApp.ActorManager.Run("ManageDefinedNameDlg", null);
		}
		
		/// <summary>
		/// names and sheetNames must each hold at least count entries, and count must be at least
		/// 1, because the single-name prompt reads names[0]. names[i] is looked up in the sheet
		/// named sheetNames[i].
		/// </summary>
		public void DeleteNames(string[] names, string[] sheetNames, int count)
		{
			int[] sheets = new int[count];
			int i;
			for (i = 0; i < count; i++)
			{
				sheets[i] = DocProxy.GetSheetIndex(sheetNames[i]);
			}

			int refCount = 0;
			int[] nNameNum = new int[count];
			HncParameterSet setForTemp = new HncParameterSet(1072);
			
			// Item 16393 is read for each name until one is non-zero, so refCount is positive if
			// any readable selected name has references. FindName still runs for every entry to
			// fill nNameNum.
			for (i = 0; i < count; i++)
			{
				nNameNum[i] = DocProxy.FindName(names[i], sheets[i]);
				if (refCount == 0)
				{
					if (DocProxy.GetName(nNameNum[i], setForTemp, true))
					{
						refCount = setForTemp.GetUInt(16393);
					}

				}
			}

			setForTemp.Dispose();
			setForTemp = null;

			// refCount가 0보다 클 땐 , 참조중인 이름을 삭제할 수 없다는 알람을 display한다.
			string szMessage = "";
			// A positive reference count takes priority. Otherwise, two or more names get the
			// multi-delete prompt, and a single name gets a prompt formatted with that name.
			if (refCount > 0)
			{
				szMessage = HclDlgApp.StringManager.GetFormatString("IDS_NAME_DEL_REFERENCED_WARNING");
			}
			else if ( count > 1)
			{
				szMessage = HclDlgApp.StringManager.GetFormatString("IDS_ManagedMultiNameDelete");
			}
			else
			{
				szMessage = HclDlgApp.StringManager.GetFormatString("IDS_ManagedNameDelete");
				szMessage = string.Format(szMessage, names[0]);
			}

			// 삭제 경고
			if (((Hnc.Controls.Framework)HclDlgApp.Framework).InfoMessage(szMessage, "", (int)HncMessageBoxButton.OKCancel) != (int)HncMessageBoxResult.OK)
				return;

			// All selected name numbers are deleted in one call. On a non-zero result, the dialog
			// list is left as it was.
			int Result = DocProxy.DeleteDefineNames(nNameNum);

			if (Result == 0) // SUCCESS
			{
				UpdateSet(Dlg.Set);
			}
		}

		/// <summary>
		/// Returns an initialised actor for the DefineDefinedNameDlg command. It returns null when
		/// the command is not found, the created actor is not an IHclParamActor, or Init fails; in
		/// the last case the actor is disposed first. The caller owns the returned actor and must
		/// dispose it.
		/// </summary>
		private IHclParamActor CreateDefineDefinedNameDlgActor()
		{
			HclCommand command = HclDlgApp.CommandManager.GetCommand("DefineDefinedNameDlg") as HclCommand;
			if (command == null)
            {
                return null;
            }

			IHclParamActor actor = HclDlgApp.ActorManager.Create(command, Marker) as IHclParamActor;
			if (actor == null)
                return null;

			if (!actor.Init(command))
			{
				actor.Dispose();
				return null;
			}

			return actor;
        }

		/// <summary>
		/// Rebuilds the dialog set in place: defaults first, then the name list read from the
		/// engine, then UpdateNameList so that the dialog shows the new list.
		/// </summary>
		private void UpdateSet(HncParameterSet set)
        {
            OnGetDefault(set);
            OnUpdateDlgSet(set);
            (Dlg as ManageDefinedNameDlg).UpdateNameList();
        }

    }

	/// <summary>
	/// Maps seven dialog items to engine items, and fills items 6 and 7 with the names usable from
	/// the active sheet and their engine numbers.
	/// </summary>
	class ApplyDefinedNameDlgActor : HclDlgActor
	{
		override protected IParameterSetConverter OnCreateParameterSetConverter()
		{
			ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
			converter.Add(0, 1, 16390, 1, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(1, 2, 16385, 2, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(2, 2, 16386, 2, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(3, 2, 16388, 2, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(4, 2, 16387, 2, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(5, 4, 16389, 4, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(8, 1, 16391, 1, false, ParameterSetConverter.ConvertDir.Both);
			return converter;
			
		}

		override protected void OnUpdateDlgSet(HncParameterSet dlgSet)
		{
			base.OnUpdateDlgSet(dlgSet);

			int iNameCount = DocProxy.GetCellNameCount();
			HncParameterArray names = new HncParameterArray(0);
			HncParameterArray ranges = new HncParameterArray(0);

			HncParameterSet set = new HncParameterSet(1072);
			int sheetNum = DocProxy.GetActiveSheet(); // 0부터 시작
			int summaryCnt = 0;
			for (int num = 1; num <= iNameCount; num++)
			{
				if (DocProxy.GetName(num, set, true))
				{
					int iScope = set.GetUInt(16386);
					if (set.GetUInt(16388) != 0
						&& set.GetUInt(16389) == 0
						&& set.GetUInt(16390) != 0)
					{
						// A name qualifies when its scope is 0 or equals the active index + 1. For
						// example, with sheet index 2 active, scopes 0 and 3 qualify.
						if (iScope == 0 || iScope == (sheetNum + 1))
						{
							string szName = set.GetString(16385);
							// A scope-0 name is kept only if FindName for the active sheet returns
							// this same number. The braces that follow are a plain block, so every
							// name that is not skipped is added.
							if (iScope == 0 && DocProxy.FindName(szName, sheetNum) != num) continue;
							{
								names.SetString(summaryCnt, szName);
								// Each engine name number is stored at the same index as its name,
								// with type code 5, which keeps dialog items 6 and 7 aligned.
								ranges.SetInt(summaryCnt, 5, num);
								summaryCnt++;
							}

						}
					}

				}
			}

			set.Dispose();
			set = null;

			dlgSet.SetItemArray(6, names);
			dlgSet.SetItemArray(7, ranges);

        }
	}

	/// <summary>
	/// Takes the selected id from a DefinedNameList sender and writes it into engine item 16386
	/// without showing a dialog.
	/// </summary>
	class PasteDefinedNameActor : HclParamActor
	{
		private string selectedName;

		protected override void OnSetRunEventArgs(RunEventArgs args)
		{
			// For any other sender, the base OnSetRunEventArgs is not called and selectedName
			// keeps its previous value.
			DefinedNameList definedName = args.Sender as DefinedNameList;
			if (definedName == null)
				return;

			selectedName = definedName.SelectedId;
			base.OnSetRunEventArgs( args);
		}

		/// <summary>
		/// Returns OK at once, so the set carries selectedName, which is null if no DefinedNameList
		/// sender has been seen.
		/// </summary>
		protected override int OnModify(HncParameterSet set)
		{
			set.SetString(16386, selectedName); // 그대로 붙여넣기

			return (int)HclDialogResult.OK;
		}

		private bool disposed = false;

		/// <summary>
		/// Clears selectedName when disposing; the disposed flag makes later calls return
		/// immediately.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				selectedName = null;
			}

			disposed = true;
		}


	}

	class PasteDefinedNameAllActor : HclParamActor
	{

	}

	/// <summary>
	/// Reuses the manage dialog's list, where dialog item 0 is 1 because ActionId is the paste
	/// command, and adds callbacks for pasting one name or all names.
	/// </summary>
	class PasteDefinedNameDlgActor : ManageDefinedNameDlgActor
	{
		override protected bool OnInit(HclCommand command)
		{
			bool ret = base.OnInit(command);
            (Dlg as ManageDefinedNameDlg).PasteName += this.PasteName;
            (Dlg as ManageDefinedNameDlg).PasteAllNames += this.PasteAllNames;
			return ret;
		}

		public void PasteName(string name)
		{
			DocProxy.PasteDefinedName(name);
		}

		/// <summary>
		/// Runs the PasteDefinedNameAll actor and returns the result of ActorManager.Run.
		/// </summary>
		public bool PasteAllNames()
		{
			return HclDlgApp.ActorManager.Run("PasteDefinedNameAll", null);
		}
	}

	class CreateDefinedNameFromSelectionDlgActor : HclDlgActor
	{
		override protected IParameterSetConverter OnCreateParameterSetConverter()
		{
			ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
			// Dialog items 0 to 3 map to engine items 16392 to 16395, all with type code 2.
			converter.Add(0, 2, 16392, 2, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(1, 2, 16393, 2, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(2, 2, 16394, 2, false, ParameterSetConverter.ConvertDir.Both);
			converter.Add(3, 2, 16395, 2, false, ParameterSetConverter.ConvertDir.Both);
			return converter;
		}
	}

	/// <summary>
	/// TracePrecedentsActor through TraceErrorActor add no members and behave exactly as
	/// HclParamActor.
	/// </summary>
	class TracePrecedentsActor : HclParamActor
	{
	}

	class TraceDependentsActor : HclParamActor
	{
	}

	class RemoveAllTraceLinesActor : HclParamActor
	{
	}

	class RemoveCurrentTraceLineActor : HclParamActor
	{
	}

	class RemovePrecedentsTraceLineActor : HclParamActor
	{
	}

	class RemoveDependentsTraceLineActor : HclParamActor
	{
	}

	class ViewEquationActor : HclParamActor
	{
	}

	class TraceErrorActor : HclParamActor
	{
	}

	/// <summary>
	/// Lets the dialog get a formula analyzer for a given sheet, row and column from DocProxy; Dlg
	/// must be a CalcFormulaDlg.
	/// </summary>
	class CalcFormulaDlgActor : HclDlgActor
	{
		override protected bool OnInit(HclCommand command)
		{
			bool ret = base.OnInit(command);
            (Dlg as CalcFormulaDlg).GetFormulaAnalyzer += this.GetFormulaAnalyzer;
			return ret;
		}

		protected  CHclFormulaAnalyzerProxy GetFormulaAnalyzer(int sheet, int row, int col)
		{
			return DocProxy.GetFormulaAnalyzer(sheet, row, col);
		}
	}

	

	/// <summary>
	/// The calculation and function actors below add no members. OtherFunctionDlgActor inherits
	/// FunctionDlgActor's callbacks and popup handling.
	/// </summary>
	class CalcTypeAutoActor : HclParamActor
	{
	}

	class CalcTypeManualActor : HclParamActor
	{
	}

	class CalcImmediatelyActor : HclParamActor
	{
	}

	class CalcAllActor : HclParamActor
	{
	}

	class OtherFunctionDlgActor : FunctionDlgActor
	{
	}

	class FunctionAutoSumActor : HclParamActor
	{
	}

	class FunctionSumActor : HclParamActor
	{
	}

	class FunctionAverActor : HclParamActor
	{
	}

	class FunctionCountActor : HclParamActor
	{
	}

	class FunctionMaxActor : HclParamActor
	{
	}

	class FunctionMinActor : HclParamActor
	{
	}

	class FunctionRoundActor : HclParamActor
	{
	}

	class FunctionMaxValueActor : HclParamActor
	{
	}

	class FunctionFindRankingActor : HclParamActor
	{
	}
}
