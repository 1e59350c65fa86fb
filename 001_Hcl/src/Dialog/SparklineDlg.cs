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
	/// SparklineDlg (hcell_sparkline_dlg.xml)
	/// </summary>
	public class SparklineDlg : HclRangePickableDlg
	{
		#region Constructors, Destructors, Statics
		/// <summary>
		/// SparklineDlg를 초기화합니다.
		/// </summary>
		/// <param name="engine">엔진.</param>
		public SparklineDlg(Engine engine)
			: base(engine, "hcell_sparkline_dlg.xml")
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
				dataPositionPanel = null;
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
		public event Func<string, string, bool> CheckSparkLineRanges;
		#endregion

		#region Functions
		/// <summary>
		/// 대화상자가 초기화될 때 호출됩니다.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			if (this.Set.ItemExist((int)ItemId.IDC_Caption))
			{
				this.Caption = this.Set.GetString((int)ItemId.IDC_Caption);
			}

			// Unlike the null checks below, these direct casts throw if a found control is not a
			// PickRangePanel.
			dataRangePanel = (Hcl.Widgets.PickRangePanel)this.Find("IDC_DataRange");
			dataPositionPanel = (Hcl.Widgets.PickRangePanel)this.Find("IDC_DataPosition");
			if (dataPositionPanel != null && dataRangePanel != null)
			{
				// The data range accepts R1C1 references, while the placement field takes a plain
				// range.
				dataRangePanel.SetOption(this, (int)PickRangeFlag.R1c1Range);
				dataPositionPanel.SetOption(this, (int)PickRangeFlag.Range);

				Hnc.Office.Dlg.Binder.BindEdit(dataRangePanel, this.Set, (int)ItemId.IDC_DataRange, false);
				Hnc.Office.Dlg.Binder.BindEdit(dataPositionPanel, this.Set, (int)ItemId.IDC_DataPosition, false);
			}
		}

		/// <summary>
		/// 대화상자가 초기화될 때 호출됩니다.
		/// </summary>
		protected override void OnInitFocus()
		{
			// When a placement is already supplied, focus goes to the data range; otherwise focus
			// goes to the placement if a data range is supplied.
			if (this.Set.ItemExist((int)ItemId.IDC_DataPosition))
			{
				dataRangePanel.SetFocus();
				return;
			}

			if (this.Set.ItemExist((int)ItemId.IDC_DataRange))
			{
				dataPositionPanel.SetFocus();
			}
		}

		/// <summary>
		/// OK 버튼을 클릭하면 호출 됩니다.
		/// </summary>
		protected override void OnOK()
		{
			// Without a validator attached, OK does nothing and the dialog stays open.
			if (CheckSparkLineRanges != null)
			{
				var dataRange = dataRangePanel.Text;
				var dataPosition = dataPositionPanel.Text;
				// Both texts go to the host. A false result shows a range error and keeps the
				// dialog open.
				if (CheckSparkLineRanges(dataRange, dataPosition))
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

		#region Fields

		private Hcl.Widgets.PickRangePanel dataRangePanel;
		private Hcl.Widgets.PickRangePanel dataPositionPanel;
		private bool disposed;
		#endregion

		#region Type

		/// <summary>
		/// SparklineDlg (hcell_sparkline_dlg.xml) 아이템 ID.
		/// </summary>
		public enum ItemId
		{
			/// <summary>
			/// 없음.
			/// </summary>
			None = -1,

			/// <summary>
			/// 새 데이터 여부.
			/// </summary>
			ID_DataNew = 0,

			/// <summary>
			/// 데이터 종류.
			/// </summary>
			ID_DataType = 1,

			/// <summary>
			/// 데이터 범위.
			/// </summary>
			IDC_DataRange = 2,

			/// <summary>
			/// 데이터 위치.
			/// </summary>
			IDC_DataPosition = 3,

			/// <summary>
			/// 대화상자 제목.
			/// </summary>
			IDC_Caption = 4,
		}

		/// <summary>
		/// SparklineDlg (hcell_sparkline_dlg.xml) 아이템 셋 ID.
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
