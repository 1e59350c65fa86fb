using System;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Text;

namespace Hcl.Dialog
{
	/// <summary>
	/// SmartTableResizeDlg (hcell_data_smart_table_resize_dlg.xml)
	/// </summary>
	public class SmartTableResizeDlg : HclRangePickableDlg
	{
		#region Constructors, Destructors, Statics
		/// <summary>
		/// SmartTableResizeDlg를 초기화합니다.
		/// </summary>
		/// <param name="engine">엔진.</param>
		public SmartTableResizeDlg(Engine engine)
			: base(engine, "hcell_data_smart_table_resize_dlg.xml")
		{
		}

		/// <summary>
		/// 리소스를 정리합니다. <c>false</c>가 넘어온 경우 소멸자 코드로 진입합니다.
		/// </summary>
		/// <param name="disposing">부울.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;
			if (disposing)
			{
				UnregisterEvent();
				EventHandlerOwner = null;
			}
			base.Dispose(disposing);
			disposed = true;
		}
		#endregion

		private void UnregisterEvent()
		{
			ExecuteOk.Dispose();
		}

		#region Properties
		public IActor EventHandlerOwner { get; set; }
		#endregion

		#region Event
		/// <summary>
		/// 확인 버튼이 눌리면 발생하는 이벤트.
		/// </summary>
		public event EventHandler ExecuteOk;
		#endregion

		#region Functions
		/// <summary>
		/// 대화상자가 초기화될 때 호출됩니다.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			selPickRangePanel = this.Find("IDC_Range") as Hcl.Widgets.PickRangePanel;
			if (selPickRangePanel != null)
			{
				// The panel starts with the table's current address when the set supplies one.
				selPickRangePanel.SetOption(this, (int)PickRangeFlag.Range);
				if (this.Set.ItemExist((int)ItemId.IDC_Ori_Range))
				{
					selPickRangePanel.Text = this.Set.GetString((int)ItemId.IDC_Ori_Range);
				}
			}
		}

		/// <summary>
		/// 대화상자에 대해 Commit(확인)을 수행합니다.
		/// </summary>
		protected override void OnOK()
		{
			if (selPickRangePanel != null)
			{
				// An empty address is refused with a message and keeps the dialog open.
				if (!string.IsNullOrEmpty(selPickRangePanel.Text))
				{
					this.Set.SetString((int)ItemId.IDC_Range, selPickRangePanel.Text);
                }
                else
                {
                    this.Engine.Framework.InfoMessageUsingKey("IDS_InvalidRef");
					return;
				}
			}

			// The dialog closes only when an ExecuteOk handler is attached and leaves Handled
			// false. A handler can keep it open by setting Handled.
			if (ExecuteOk != null)
			{
				DlgEventArgs e = new DlgEventArgs();
				ExecuteOk(this, e);
				if (!e.Handled)
				{
					base.OnOK();
				}
			}
		}
		#endregion

		#region Type
		/// <summary>
		/// SmartTableResizeDlg (hcell_data_smart_table_resize_dlg.xml) 아이템 ID.
		/// </summary>
		public enum ItemId
		{
			/// <summary>
			/// 없음.
			/// </summary>
			None = -1,

            /// <summary>
			/// 변환할 표의 기존 셀주소.
			/// </summary>
			IDC_Ori_Range = 0,

			/// <summary>
			/// 변환할 표의 셀주소.
			/// </summary>
			IDC_Range = 1,

			/// <summary>
			/// 표를 변환할 시트 인덱스.
			/// </summary>
            IDC_SheetIndex = 2,
		}

		/// <summary>
		/// SmartTableResizeDlg (hcell_data_smart_table_resize_dlg.xml) 아이템 셋 ID.
		/// </summary>
		public enum SetId
		{
			/// <summary>
			/// 메인 아이템 셋.
			/// </summary>
			Main = 0,
		}

		#endregion

		# region Variable
		private Hcl.Widgets.PickRangePanel selPickRangePanel;
		private bool disposed;
		#endregion
	}
}
