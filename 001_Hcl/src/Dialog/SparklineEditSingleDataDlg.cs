using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Grid.Sparkline;
using Hnc.Office.Dlg;
using Hnc.Text;
using System;

namespace Hcl.Dialog
{
	/// <summary>
	/// SparklineEditSingleDataDlg (hcell_sparkline_edit_single_data_dlg.xml)
	/// </summary>
	public class SparklineEditSingleDataDlg : HclRangePickableDlg
	{
		#region Fields
		private Hcl.Widgets.PickRangePanel dataRangePanel;
		private bool disposed;
		#endregion

		#region Constructors, Destructors, Statics
		/// <summary>
		/// SparklineEditSingleDataDlg를 초기화합니다.
		/// </summary>
		/// <param name="engine">엔진.</param>
		public SparklineEditSingleDataDlg(Engine engine)
			: base(engine, "hcell_sparkline_edit_single_data_dlg.xml")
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
				dataRangePanel = null;
			}
			base.Dispose(disposing);
			disposed = true;
		}
		#endregion

		private void UnregisterEvent()
		{
			CheckSparkLineRanges.Dispose();
		}

		#region Event
		/// <summary>
		/// 스파크라인 범위들이 확인되면 호출되는 이벤트.
		/// </summary>
		public event Func<bool> CheckSparkLineRanges;
		#endregion

		#region Functions
		/// <summary>
		/// 대화상자가 초기화될 때 호출됩니다.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();
			
			dataRangePanel = (Hcl.Widgets.PickRangePanel)this.Find("IDC_DataRange");


			// This runs without a null check, so the layout must contain IDC_DataRange as a
			// PickRangePanel.
			dataRangePanel.SetOption(this, (int)PickRangeFlag.R1c1Range);

			Hnc.Office.Dlg.Binder.BindEdit(dataRangePanel, this.Set, (int)ItemId.IDC_DataRange, false);
		}

		/// <summary>
		/// 대화상자가 초기화될 때 호출됩니다.
		/// </summary>
		protected override void OnInitFocus()
		{
			if (dataRangePanel != null)
			{
				dataRangePanel.SetFocus();
			}
		}

		/// <summary>
		/// OK 버튼을 클릭하면 호출 됩니다.
		/// </summary>
		protected override void OnOK()
		{
			// Without a validator attached, OK does nothing. With one, the host checks the bound
			// range and false shows an error.
			if (CheckSparkLineRanges != null)
			{
				
				if (CheckSparkLineRanges())
				{
					base.OnOK();
				}
				else
				{
					this.Engine.Framework.InfoMessageUsingKey("IDS_SparkLineRangeError");
				}
			}
		}

		#endregion

		#region Type

		/// <summary>
		/// SparklineEditSingleDataDlg (hcell_sparkline_edit_single_data_dlg.xml) 아이템 ID.
		/// </summary>
		public enum ItemId
		{
			/// <summary>
			/// 없음.
			/// </summary>
			None = -1,

			/// <summary>
			/// 데이터 범위.
			/// </summary>
			IDC_DataRange = 0,
		}

		/// <summary>
		/// SparklineEditSingleDataDlg (hcell_sparkline_edit_single_data_dlg.xml) 아이템 셋 ID.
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
