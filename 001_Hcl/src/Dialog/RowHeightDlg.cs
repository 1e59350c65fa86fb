using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Text;
using System;

namespace Hcl.Dialog
{
	/// <summary>
	/// RowHeightDlg (hcell_row_height_dlg.xml)
	/// </summary>
	public class RowHeightDlg : HclParameterSetDlg
	{
		#region Constructors, Destructors, Statics
		/// <summary>
		/// RowHeightDlg를 초기화합니다.
		/// </summary>
		/// <param name="engine">엔진.</param>
		public RowHeightDlg(Engine engine)
			: base(engine, "hcell_row_height_dlg.xml")
		{
		}
		#endregion

		#region Functions
		/// <summary>
		/// 대화상자가 초기화될 때 호출됩니다.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			// Main Controls.
			INumberEditable rowHeightEdit = this.Find("IDC_RowHeight") as INumberEditable;
			if (rowHeightEdit != null)
			{
				// The height edit is bound to the set with the binder's format argument 11, the
				// same one the increase and decrease amount edits use.
				Binder.BindNumberEdit(rowHeightEdit, this.Set, (int)ItemId.IDC_RowHeight, 11);
			}

		}

		#endregion

		#region Type

		/// <summary>
		/// RowHeightDlg (hcell_row_height_dlg.xml) 아이템 ID.
		/// </summary>
		public enum ItemId
		{
			/// <summary>
			/// 없음.
			/// </summary>
			None = -1,

			/// <summary>
			/// 행 높이 에디트 박스.
			/// </summary>
			IDC_RowHeight = 0,
		}

		/// <summary>
		/// RowHeightDlg (hcell_row_height_dlg.xml) 아이템 셋 ID.
		/// </summary>
		public enum SetId
		{
			/// <summary>
			/// 메인 아이템 셋.
			/// </summary>
			Main = 0,
		}

		#endregion
	}
}
