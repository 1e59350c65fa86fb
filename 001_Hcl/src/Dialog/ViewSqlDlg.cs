/*
 * Shows a query statement held in the Set in an edit box bound to it, with all of its text
 * selected on open so it can be copied or replaced at once; the second constructor also sets
 * Marker.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
	public class ViewSqlDlg : HclParameterSetDlg
	{
		public enum SetId
		{
			Main = 0,
		}
		public enum ItemId
		{
			None = -1,
			IDC_Edit_QueryStatement = 0,
		}
		public ViewSqlDlg(Hnc.Controls.Engine engine)
			: base(engine, "hcell_view_sql_dlg.xml")
		{
		}
		public ViewSqlDlg(Hnc.Controls.Engine engine, HclAppModule.HclMarker marker)
			: this(engine)
		{
			Marker = marker;
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			Edit edit = this.Find("IDC_Edit_QueryStatement", true) as Edit;
			if (null != edit)
			{
				Binder.BindEdit(edit, this.Set, (int)ItemId.IDC_Edit_QueryStatement, false);

				edit.SelectAll();
			}
		}
	}
}
