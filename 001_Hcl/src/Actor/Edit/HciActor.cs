/*
 * Connects spreadsheet edit commands to actors. Most classes here only derive from HclParamActor
 * and take all their behavior from it. The dialog actors build a ParameterSetConverter that pairs
 * dialog item numbers with engine item numbers, so values are copied in both directions between
 * Dlg.Set and the engine's parameter set. The go-to and remove dialog actors attach the dialog's
 * callback events in OnInit, after base.OnInit, and answer each callback through DocProxy; they
 * detach the callbacks in Dispose before base disposal. RemoveDlgActor's OnPopup checks the engine
 * set first and calls the base popup only when no value is present.
 */
using Hcl.Base;
using Hnc.Controls.Views;
using Hnc.Foundation;
using Hnc.Office.Dlg;
using Hnc.Office.Document;
using HncParameterSetModule;

namespace Hcl.Actor.Edit
{
	/// <summary>
	/// Has no members of its own; like the other empty actors in this file, its command is handled
	/// entirely by HclParamActor.
	/// </summary>
	internal class EditFunctionActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public EditFunctionActor() { }
		#endregion
	}
	internal class ChangeRowColActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public ChangeRowColActor() { }
		#endregion
	}
	internal class SelectVisibleOnlyActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public SelectVisibleOnlyActor() { }
		#endregion
	}

    internal class CellFillDownActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public CellFillDownActor() { }
        #endregion
    }

    internal class CellFillRightActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public CellFillRightActor() { }
        #endregion
    }

    internal class CellFillUpActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public CellFillUpActor() { }
        #endregion
    }

    internal class CellFillLeftActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public CellFillLeftActor() { }
        #endregion
    }

    /// <summary>
    /// Exchanges a single value with the engine: dialog item 0 and engine item 16385, both with
    /// type code 9, copied in both directions.
    /// </summary>
    internal class CellFillSheetGroupDlgActor : HclDlgActor
    {
        #region [ Method Overrides ]
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The converter is created with SetId, so the entries added below belong to this
            // actor's parameter set; each converter in this file passes 0 as the first argument.
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(0, 9,
                          16385, 9,
                          false, ParameterSetConverter.ConvertDir.Both);            

            return converter;
        }
        #endregion //
    }

    /// <summary>
    /// Maps dialog items 0 to 5 onto engine items 16385 to 16390, but not in positional order:
    /// dialog item 5 goes to 16387 and item 4 to 16390. When adding an entry, check it against both
    /// numbering schemes.
    /// </summary>
    internal class CellFillSeriesDlgActor : HclDlgActor
    {
        #region [ Method Overrides ]
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(0, 5,
                          16385, 5,
                          false, ParameterSetConverter.ConvertDir.Both);

            converter.Add(1, 5,
                          16386, 5,
                          false, ParameterSetConverter.ConvertDir.Both);

            converter.Add(5, 5,
                          16387, 5,
                          false, ParameterSetConverter.ConvertDir.Both);

            converter.Add(4, 5,
                          16390, 5,
                          false, ParameterSetConverter.ConvertDir.Both);

            // This is the only entry here that passes true as the fifth argument, and it uses type
            // code 1 instead of 5.
            converter.Add(3, 1,
                          16389, 1,
                          true, ParameterSetConverter.ConvertDir.Both);

            // Dialog item 2 uses type code 11 on both sides, unlike the type-5 entries above.
            converter.Add(2, 11,
                          16388, 11,
                          false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
        #endregion //
    }

    internal class CellFillBiAlignActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public CellFillBiAlignActor() { }
        #endregion
    }

    internal class CellFillBlankActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public CellFillBlankActor() { }
        #endregion
    }

    /// <summary>
    /// Answers the go-to dialog's queries for the active sheet, sheet names and defined names by
    /// forwarding each one to DocProxy, and performs the jump itself through DocProxy.OnEditGoto.
    /// </summary>
    internal class GotoDlgActor : HclDlgActor
    {
        /// <summary>
        /// Set only after Dispose has finished, so a repeated Dispose call returns at once instead
        /// of unsubscribing twice or disposing the base again.
        /// </summary>
        private bool disposed = false;

        #region [ Method Overrides ]

        protected override bool OnInit(HclCommand command)
        {
            // The handlers are attached to Dlg after base.OnInit, and the base result is passed
            // back unchanged.
            bool result = base.OnInit(command);
            (Dlg as Hcl.Dialog.GotoDlg).ExecuteGoto += ExecuteGoto;
            (Dlg as Hcl.Dialog.GotoDlg).GetActiveSheet += GetActiveSheet;
            (Dlg as Hcl.Dialog.GotoDlg).GetSheetName += GetSheetName;
            (Dlg as Hcl.Dialog.GotoDlg).GetCellNameCount += GetCellNameCount;
            (Dlg as Hcl.Dialog.GotoDlg).FindName += FindName;
            (Dlg as Hcl.Dialog.GotoDlg).GetName += GetName;
            return result;
        }

        /// <summary>
        /// Removes the dialog handlers only on an explicit dispose (disposing true), then calls
        /// base.Dispose, and sets the flag last.
        /// </summary>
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

        #endregion //

        #region [ control event ]
        /// <summary>
        /// Mirrors the subscriptions made in OnInit one for one, so any handler added there must
        /// also be removed here.
        /// </summary>
        protected void UnregisterEvent()
        {
            (Dlg as Hcl.Dialog.GotoDlg).ExecuteGoto -= ExecuteGoto;
            (Dlg as Hcl.Dialog.GotoDlg).GetActiveSheet -= GetActiveSheet;
            (Dlg as Hcl.Dialog.GotoDlg).GetSheetName -= GetSheetName;
            (Dlg as Hcl.Dialog.GotoDlg).GetCellNameCount -= GetCellNameCount;
            (Dlg as Hcl.Dialog.GotoDlg).FindName -= FindName;
            (Dlg as Hcl.Dialog.GotoDlg).GetName -= GetName;
        }

        private bool ExecuteGoto()
        {
            // Sends the dialog's current parameter set to DocProxy.OnEditGoto with false as the
            // second argument, and returns DocProxy's result to the dialog.
            return DocProxy.OnEditGoto(Dlg.Set, false);
        }

        public int GetActiveSheet()
        {
            return DocProxy.GetActiveSheet();
        }

        public string GetSheetName(int sheetNum)
        {
            return DocProxy.GetSheetName(sheetNum);
        }

        private int GetCellNameCount()
        {
            return DocProxy.GetCellNameCount();
        }

        private int FindName(string name, int sheet)
        {
            return DocProxy.FindName(name, sheet);
        }

        /// <summary>
        /// Passes the index, the set supplied by the dialog and the referenceCheck flag straight
        /// through, and returns DocProxy's result.
        /// </summary>
        private bool GetName(int index, HncParameterSet set, bool referenceCheck)
        {
            return DocProxy.GetName(index, set, referenceCheck);
        }
        #endregion
    }

    /// <summary>
    /// During init it tells the dialog whether the document has hidden ranges; it then exchanges
    /// seven option values with the engine through the converter.
    /// </summary>
    internal class GotoSpecialDlgActor : HclDlgActor
    {
        #region [ Method Overrides ]
        protected override bool OnInit(HclCommand command)
        {
            // DocProxy.GetHaveHiddenRange() is handed to the dialog's SetHaveHiddenRange after
            // base initialization, and the init result remains the base result.
            bool result = base.OnInit(command);

            (Dlg as Hcl.Dialog.GotoOptionDlg).SetHaveHiddenRange(DocProxy.GetHaveHiddenRange());

            return result;
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            // Dialog items 0 to 6 map in order onto engine items 16385 to 16391; items 0, 5 and 6
            // use type code 7, and the other four use type code 6.
            converter.Add(0, 7,
                          16385, 7,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, 6,
                          16386, 6,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(2, 6,
                          16387, 6,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(3, 6,
                          16388, 6,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(4, 6,
                          16389, 6,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(5, 7,
                          16390, 7,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(6, 7,
                          16391, 7,
                          false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
        #endregion //
    }

    internal class DeleteAllActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public DeleteAllActor() { }
        #endregion
    }

    internal class DeleteFormatActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public DeleteFormatActor() { }
        #endregion
    }

    internal class DeleteValueActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public DeleteValueActor() { }
        #endregion
    }

    internal class DeleteMemoActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public DeleteMemoActor() { }
        #endregion
    }

    /// <summary>
    /// Lets the remove dialog ask DocProxy about the smart-table selection, and skips the dialog
    /// entirely when the engine set already holds a choice.
    /// </summary>
    internal class RemoveDlgActor : HclDlgActor
    {
        /// <summary>
        /// Guards Dispose in the same way as the go-to actor, so that a second call does nothing.
        /// </summary>
        private bool disposed = false;

        #region [ Method Overrides ]

        protected override bool OnInit(HclCommand command)
        {
            bool result = base.OnInit(command);
            (Dlg as Hcl.Dialog.RemoveDlg).IsSmartTableSelected += IsSmartTableSelected;
            (Dlg as Hcl.Dialog.RemoveDlg).IsOnFirstRowInSmartTable += IsOnFirstRowInSmartTable;
            return result;
        }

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

        #endregion //

        #region [ control event ]
        /// <summary>
        /// Must stay in step with the two subscriptions made in OnInit.
        /// </summary>
        protected void UnregisterEvent()
        {
            (Dlg as Hcl.Dialog.RemoveDlg).IsSmartTableSelected -= IsSmartTableSelected;
            (Dlg as Hcl.Dialog.RemoveDlg).IsOnFirstRowInSmartTable -= IsOnFirstRowInSmartTable;
        }

        private bool IsSmartTableSelected()
        {
            return DocProxy.IsSmartTableSelected();
        }

        private bool IsOnFirstRowInSmartTable()
        {
            return DocProxy.IsOnFirstRowInSmartTable();
        }
        #endregion

        #region [ Method Overrides ]
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            // Single entry: dialog item 0 and engine item 16385 with type code 4, which is the
            // same engine item that OnPopup inspects.
            converter.Add(0, 4,
                          16385, 4,
                          false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// Reads engine item 16385. A negative value, such as -1, is replaced with 0 (type code 4)
        /// and the base popup runs with that default. A value of 0 or more returns ActResult.Ok
        /// immediately without calling the base popup, so the engine's existing value is kept.
        /// </summary>
        protected override int OnPopup(HncParameterSet engineSet)
        {
            int isSmartCellSelected = engineSet.GetInt(16385);

            if (isSmartCellSelected < 0)
            {
                engineSet.SetInt(16385, 4, 0);
                return base.OnPopup(engineSet);
            }

            return (int)ActResult.Ok;
        }
        #endregion //
    }
}
