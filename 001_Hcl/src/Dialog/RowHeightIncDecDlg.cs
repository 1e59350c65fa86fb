using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Text;
using System;

namespace Hcl.Dialog
{
	/// <summary>
	/// RowHeightDlg (hcell_row_height_inc_dec_dlg.xml)
	/// </summary>
	public class RowHeightIncDecDlg : HclParameterSetDlg
	{
		#region Fields
		private INumberEditable incSpin;
		private INumberEditable decSpin;
		private ISelectEditable spinSelector;
		private bool disposed;
		#endregion

		#region Constructors, Destructors, Statics
		/// <summary>
		/// RowHeightIncDecDlg를 초기화합니다.
		/// </summary>
		/// <param name="engine">엔진.</param>
		public RowHeightIncDecDlg(Engine engine)
			: base(engine, "hcell_row_height_inc_dec_dlg.xml")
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
				if (incSpin != null)
				{
                    incSpin = null;
				}
                if (decSpin != null)
				{
                    decSpin = null;
				}
                if (spinSelector != null)
				{
                    spinSelector = null;
				}
			}
			base.Dispose(disposing);
			disposed = true;
		}

		#endregion

        protected void UnregisterEvent()
        {
            if (spinSelector != null)
            {
                spinSelector.Commanding -= SelectRowHeight;
            }
        }

		#region Functions
		/// <summary>
		/// 대화상자가 초기화될 때 호출됩니다.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			// Main Controls.
            spinSelector = this.Find("IDC_RowHeightIncDec") as ISelectEditable;
            incSpin = this.Find("IDC_RowHeightInc") as INumberEditable;
            decSpin = this.Find("IDC_RowHeightDec") as INumberEditable;

			// Nothing is bound unless all three controls exist, and the handlers below use all
			// three without null checks.
			if (incSpin != null && decSpin != null && spinSelector != null)
			{
                Binder.BindSelect(spinSelector, this.Set, (int)ItemId.IDC_RowHeightIncDec, 9);
				Binder.BindNumberEdit(incSpin, this.Set, (int)ItemId.IDC_RowHeightInc, 11);
				Binder.BindNumberEdit(decSpin, this.Set, (int)ItemId.IDC_RowHeightDec, 11);

                // The handler is attached before the index is set to 0. Because the decrease
                // option starts unselected, its spin is disabled by hand.
                spinSelector.Commanding += SelectRowHeight;
                spinSelector.SelectedIndex = 0;
                decSpin.IsEnabled = false;
			}
		}

		/// <summary>
		/// 행 높이에 대한 라디오 버튼 설정의 이벤트 핸들러입니다.
		/// </summary>
		/// <param name="sender">이벤트 발생자.</param>
		/// <param name="e">이벤트 인수.</param>
		private void SelectRowHeight(object sender, EventArgs e)
		{
			// The sender is assumed to be the selector; any index other than Inc enables the
			// decrease amount.
			ISelectable selectWidget = sender as Hnc.Controls.Widgets.ISelectEditable;
			int selectType = selectWidget.SelectedIndex;

			if (selectType == (int)Type.Inc)
			{
				incSpin.IsEnabled = true;
				decSpin.IsEnabled = false;
			}
			else
			{
                incSpin.IsEnabled = false;
				decSpin.IsEnabled = true;
			}
		}
		#endregion

		#region Type

		/// <summary>
		/// RowHeightDlg (hcell_row_height_inc_dec_dlg.xml) 아이템 ID.
		/// </summary>
		public enum ItemId
		{
			/// <summary>
			/// 없음.
			/// </summary>
			None = -1,

            /// <summary>
            /// This is the selector item; its index follows the Type enum, with 0 for increase and
            /// 1 for decrease.
            /// </summary>
            IDC_RowHeightIncDec = 0,

			/// <summary>
			/// 행 높이 증가량.
			/// </summary>
			IDC_RowHeightInc = 1,

			/// <summary>
			/// 행 높이 감소량.
			/// </summary>
			IDC_RowHeightDec = 2,
		}

		/// <summary>
		/// RowHeightDlg (hcell_row_height_inc_dec_dlg.xml) 아이템 셋 ID.
		/// </summary>
		public enum SetId
		{
			/// <summary>
			/// 메인 아이템 셋.
			/// </summary>
			Main = 0,
		}

		/// <summary>
		/// 라디오 버튼 설정 타입.
		/// </summary>
		private enum Type
		{
			/// <summary>
			/// 행 높이 증가.
			/// </summary>
			Inc,

			/// <summary>
			/// 행 높이 감소.
			/// </summary>
			Dec
		}
		#endregion
	}
}
