/*
 * Provides actors for sheet handling and for inserting and deleting cells. MoveCopySheetDlgActor
 * hooks the move/copy sheet dialog's book and sheet lookups to the application's DocumentsManager
 * in OnInit, and detaches them in Dispose. EditCellDlgActor exchanges one value with the engine
 * and opens its dialog only when the engine has no value yet. Every other class is an empty
 * HclParamActor subclass whose behavior is entirely inherited.
 */
using Hnc.Controls.Views;
using Hnc.Foundation;
using Hnc.Office.Dlg;
using Hnc.Office.Document;
using HncParameterSetModule;
using System.Collections.Generic;
using Hcl.Base;

namespace Hcl.Actor.Edit
{
	internal class MoveCopySheetDlgActor : HclDlgActor
	{
		/// <summary>
		/// Becomes true once Dispose has finished, which makes later Dispose calls no-ops.
		/// </summary>
		private bool disposed = false;

		#region [ Method Overrides ]

		/// <summary>
		/// Hooks the dialog's book-list, sheet-list and sheet-index requests after base.OnInit, and
		/// returns the base result.
		/// </summary>
		protected override bool OnInit(HclCommand command)
		{
			bool result = base.OnInit(command);
			(Dlg as Hcl.Dialog.MoveCopySheetDlg).GetBookList += GetBookList;
			(Dlg as Hcl.Dialog.MoveCopySheetDlg).GetSheetList += GetSheetList;
			(Dlg as Hcl.Dialog.MoveCopySheetDlg).GetSheetIndex += GetSheetIndex;
			return result;
		}

		/// <summary>
		/// Unsubscribes only when disposing is true, then calls the base disposal, and sets the
		/// flag last.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposed ) return;

			if( disposing ) {
				UnregisterEvent();
			}

			base.Dispose( disposing );
			disposed = true;
		}

		#endregion //

		#region [ control event ]
		protected void UnregisterEvent()
		{
			(Dlg as Hcl.Dialog.MoveCopySheetDlg).GetBookList -= GetBookList;
			(Dlg as Hcl.Dialog.MoveCopySheetDlg).GetSheetList -= GetSheetList;
			(Dlg as Hcl.Dialog.MoveCopySheetDlg).GetSheetIndex -= GetSheetIndex;
		}

		/// <summary>
		/// Fills the caller's list with book entries (a string and a uint each) through
		/// DocumentsManager and returns its result. When no manager exists, the list is left
		/// untouched and 0 is returned.
		/// </summary>
		private int GetBookList(List<KeyValuePair<string, uint>> books)
		{
			if (HclDlgApp.Instance.DocumentsManager != null)
			{
				return HclDlgApp.Instance.DocumentsManager.GetBookList(books);
			}
			return 0;
		}

		/// <summary>
		/// Follows the same pattern for the sheets of the book at bookIdx, again returning 0 when
		/// no manager exists.
		/// </summary>
		private int GetSheetList(int bookIdx, List<string> sheets)
		{
			if (HclDlgApp.Instance.DocumentsManager != null)
			{
				return HclDlgApp.Instance.DocumentsManager.GetSheetList(bookIdx, sheets);
			}
			return 0;
		}

		/// <summary>
		/// When no manager exists it returns -1, not the 0 used by the two list lookups above.
		/// </summary>
		private int GetSheetIndex(int bookIdx, string sheetName)
		{
			if (HclDlgApp.Instance.DocumentsManager != null)
			{
				return HclDlgApp.Instance.DocumentsManager.GetSheetIndex(bookIdx, sheetName);
			}
			return -1;
		}
		#endregion
	}

	/// <summary>
	/// This and the following sheet actors add nothing to HclParamActor.
	/// </summary>
	internal class RemoveSheetActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public RemoveSheetActor() { }
		#endregion
	}
	internal class NextSheetActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public NextSheetActor() { }
		#endregion
	}
	internal class PrevSheetActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public PrevSheetActor() { }
		#endregion
	}
	internal class SelectAllSheetsActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public SelectAllSheetsActor() { }
		#endregion
	}
	internal class SheetGroupCancelActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public SheetGroupCancelActor() { }
		#endregion
	}
	internal class SheetCheckCodeActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public SheetCheckCodeActor() { }
		#endregion
	}
	internal class EditCellDlgActor : HclDlgActor
    {
        #region [ Method Overrides ]

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(0, 4,
                16385, 4,
                false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// Uses the same gate as the remove dialog but with a default of 1. A negative engine item
        /// 16385 is set to 1 and the base popup runs. A value of 0 or more returns ActResult.Ok
        /// without calling the base popup.
        /// </summary>
        protected override int OnPopup(HncParameterSet engineSet)
        {
            int insertCell = engineSet.GetInt(16385);

            if (insertCell < 0)
            {
                engineSet.SetInt(16385, 4, 1);
                return base.OnPopup(engineSet);
            }

            return (int)ActResult.Ok;            
        }
        #endregion //
    }

    /// <summary>
    /// The insert, delete, row/column and sort actors that follow are empty HclParamActor
    /// subclasses.
    /// </summary>
    internal class InsertCellsRightActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public InsertCellsRightActor() { }
        #endregion
    }
    internal class InsertCellsDownActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public InsertCellsDownActor() { }
        #endregion
    }
    internal class DeleteCellsLeftActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public DeleteCellsLeftActor() { }
        #endregion
    }
    internal class DeleteCellsTopActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public DeleteCellsTopActor() { }
        #endregion
    }
    internal class InsertRowPrevActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public InsertRowPrevActor() { }
        #endregion
    }
    internal class InsertColPrevActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public InsertColPrevActor() { }
        #endregion
    }
    internal class InsertColNextActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public InsertColNextActor() { }
        #endregion
    }
    internal class InsertRowNextActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public InsertRowNextActor() { }
        #endregion
    }
    internal class RemoveColActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public RemoveColActor() { }
        #endregion
    }
    internal class RemoveRowActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public RemoveRowActor() { }
        #endregion
    }
    internal class DescendingSortActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public DescendingSortActor() { }
        #endregion
    }
    internal class AscendingSortActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public AscendingSortActor() { }
        #endregion
    }

}
