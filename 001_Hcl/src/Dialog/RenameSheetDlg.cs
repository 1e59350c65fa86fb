using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Text;
using System;

namespace Hcl.Dialog
{
	/// <summary>
	/// RenameSheetDlg (hcell_rename_sheet_dlg.xml)
	/// </summary>
	internal class RenameSheetDlg : HclParameterSetDlg
	{
		
		#region Fields
		/// <summary>
		/// This holds the name shown when the dialog opened. Keeping the same name on OK skips
		/// validation, so the existing sheet is not reported as a duplicate of itself.
		/// </summary>
		private string orgName;
		private ITextEditable renameEdit;
		#endregion
		#region Constructors, Destructors, Statics
		/// <summary>
		/// RenameSheetDlg를 초기화합니다.
		/// </summary>
		/// <param name="engine">엔진.</param>
		public RenameSheetDlg(Engine engine)
			: base(engine, "hcell_rename_sheet_dlg.xml")
		{
		}
		#endregion

		#region Functions
		/// <summary>
		/// 대화상자가 초기화될 때 호출됩니다.
		/// </summary>
		protected override void OnInitFocus()
		{
			// Main Controls.
            renameEdit = Find("IDC_RenameSheet") as ITextEditable;
			if (renameEdit != null)
			{
				Binder.BindEdit(renameEdit, this.Set, (int)ItemId.IDC_RenameSheet, false);

				// The text is read after binding, so it holds the current sheet name taken from
				// the set.
				orgName = renameEdit.Text;
				(renameEdit as Edit).SelectAll();
			}
		}

		/// <summary>
		///  확인 버튼을 눌렀을때 호출됩니다.
		/// </summary>
		protected override void OnOK()
		{
			// If the name is unchanged the dialog closes without any checks.
			if(orgName.Equals(renameEdit.Text) || CheckName())
				base.OnOK();
		}

		/// <summary>
		/// 시트 이름이 유효한 형식인지 검사한다.
		/// 엑셀에서 시트명으로 사용할 수 없는 문자가 들어갈 경우 경고메시지.
		/// </summary>
		/// <returns></returns>
		private bool CheckName()
		{
			// These characters are rejected, matching those listed in the warning text.
			string[] invalidStrings = { ":", "\\", "/", "?", "*", "[", "]" };
			bool isInvalid = false;
            //IDS_INVALID_SHEET_NAME	시트 이름은 비워둘 수 없으며 다음 문자 중 하나를 포함할 수 없습니다: \ / ? * [ ] : 
            //IDS_SHEET_NAME_INUSE	문서에서 사용 중인 이름입니다. 다른 이름을 지정하십시오.

			foreach (string s in invalidStrings)
			{
				if (renameEdit.Text.IndexOf((s)) != -1)
				{
					isInvalid = true;
					break;
				}
			}

			// Names must be 1 to 31 characters long and contain none of the characters above;
			// otherwise the warning is shown and the text is reselected for editing.
			if (renameEdit.Text.Length > 31 || string.IsNullOrEmpty(renameEdit.Text) || isInvalid)
			{
                string str = this.Engine.StringManager.GetString("IDS_INVALID_SHEET_NAME");
                MessageBox.Show(this.Engine, str, null, MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Warning);
                (renameEdit as Edit).Focus();
                (renameEdit as Edit).SelectAll();
				return false;
			}

			// The duplicate-name check runs only after the format check passes.
			if (DocProxy.ExistSheetByName(renameEdit.Text))
			{
                string str = this.Engine.StringManager.GetString("IDS_SHEET_NAME_INUSE");
                MessageBox.Show(this.Engine, str, null, MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Warning);
				return false;
			}

			return true;
		}

		#endregion

		#region Type

		/// <summary>
		/// RenameSheetDlg (hcell_rename_sheet_dlg.xml) 아이템 ID.
		/// </summary>
		public enum ItemId
		{
			/// <summary>
			/// 없음.
			/// </summary>
			None = -1,

			/// <summary>
			/// 시트 이름 에디트 박스.
			/// </summary>
			IDC_RenameSheet = 0,
			
		}

		/// <summary>
		/// RenameSheetDlg (hcell_rename_sheet_dlg.xml) 아이템 셋 ID.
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
