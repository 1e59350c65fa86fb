/*
 * Dialog for choosing a chart's data. InitControl reads the overall data range, the category axis,
 * the series direction, the chart type and the per-series arrays from the inherited Set. It shows
 * one list entry per series and mirrors the selected series in the series-name, X, Y and
 * bubble-size pick-range panels. An edit is checked with DocProxy.IsValidChartFormula when a range
 * is picked, when a panel loses focus after typing, or on OK; an accepted value is written into
 * the local series arrays and announced through the public events, while an invalid one brings a
 * message and restores the last accepted text. The add, delete, up and down buttons keep list
 * captions and parallel arrays in step, then refresh the panels through ChangeControlState; the
 * host calls ChangeRangeAndDirectionStatus to resync after it changes Set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hcl.Widgets;
using HncParameterSetModule;
using System.Text.RegularExpressions;

namespace Hcl.Dialog
{
    /// <summary>
    /// 차트 데이터 선택 다이얼로그 클래스이다.
    /// </summary>
    public class ChartDataSelectionDlg : HclRangePickableDlg
    {
        // Controls
        private Radio	m_DirectionRow, m_DirectionCol;	
        /// <summary>
        /// Holds one item per series, and item positions match the indices of the parallel series
        /// arrays. Events receive the item's Tag rather than its position.
        /// </summary>
        private List	m_SeriesList;

        /// <summary>
        /// Parallel string arrays taken from Set, where index i belongs to list item i. Y values
        /// and bubble sizes are loaded only for the chart types that show those panels.
        /// </summary>
        private HncParameterArray seriesDatas = null;
        private HncParameterArray seriesNames = null;
        private HncParameterArray seriesOrders = null;
        private HncParameterArray seriesDispNames = null;
        private HncParameterArray seriesYvalues = null;
        private HncParameterArray seriesBubbleSizes = null;

        private Button m_AddBtn, m_DelBtn, m_UpBtn, m_DownBtn;

        /// <summary>
        /// Set to true in InitControl for scatter charts (Y only) and bubble charts (Y and bubble
        /// size); these flags decide which arrays exist and are touched.
        /// </summary>
        private bool hasYvalue = false;
        private bool hasBubbleSize = false;

        /// <summary>
        /// Raised toward the host only when a handler is attached. Except for DelSeries, the int
        /// arguments are series Tags.
        /// </summary>
        public event Action AddSeries;
        public event Action<int> DelSeries;
        public event Action<int> ChangeSeriesDirection;
        public event Action<string> ChangeDataRange;
        public event Action<int, string> ChangeCategoryAxis;
        /// <summary>
        /// Receives the moved series' Tag, its neighbour's Tag, and true when the move is downward.
        /// </summary>
        public event Action<int, int, bool> ChangeOrderSeries;
        public event Action<int, string> ChangeXvalue;
        public event Action<int, string> ChangeName;
        public event Action<int, string> ChangeBubbleSize;

        // filter control
        List<string> m_KeyList = new List<string>(new string[] { "Data_Range",
                                                               "Category_Axis",
                                                               "Series_Name",
                                                               "X_Value",
                                                               "Y_Value",
                                                               "Bubble_Size" });
        /// <summary>
        /// Maps each m_KeyList key to its label and panel, which are found under the ids
        /// IDC_&lt;key&gt;_Label and IDC_&lt;key&gt;_Edit. The key order matters: GetRange(2, 4)
        /// picks the four per-series keys Series_Name, X_Value, Y_Value and Bubble_Size, while
        /// Data_Range and Category_Axis apply to the whole chart.
        /// </summary>
        Dictionary<string, PickRangeEditSet> m_ControlDic = new Dictionary<string, PickRangeEditSet>();
        // 이전에 유효했던 값을 저장해 둔다.
        private string validRange = "";
        /// <summary>
        /// When new text fails validation, IsValidChartFormula puts the matching field's text back
        /// into the panel.
        /// </summary>
        private string validCategory = "";
        private string validSeries = "";
        private string validXValue = "";
        private string validYValue = "";
        private string validBubble = "";
        
        /// <summary>
        /// Controls are looked up only in OnInitDialog, so no control field is usable before that
        /// runs.
        /// </summary>
        public ChartDataSelectionDlg(Engine engine)
            : base(engine, "hcell_chart_data_dlg.xml") // 디자인(XML) 파일
        {

		}

		bool disposed = false;
		/// <summary>
		/// The disposed flag turns repeated calls into no-ops. UnregisterEvent runs before the
		/// control fields are nulled because it dereferences them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed) return;

			if (disposing)
			{
				UnregisterEvent();

				seriesDatas = null;
				seriesNames = null;
				seriesDispNames = null;
				seriesYvalues = null;
				seriesBubbleSizes = null;
				m_SeriesList = null;
				m_AddBtn = m_DelBtn = m_UpBtn = m_DownBtn = null;
				m_DirectionCol = m_DirectionRow = null;

				this.AddSeries = null;
				this.DelSeries = null;
				this.ChangeSeriesDirection = null;
				this.ChangeDataRange = null;
				this.ChangeCategoryAxis = null;
				this.ChangeOrderSeries = null;
				this.ChangeXvalue = null;
                this.ChangeName = null;
                this.ChangeBubbleSize = null;

				m_KeyList.Clear();
				m_KeyList = null;
				m_ControlDic.Clear();
				m_ControlDic = null;
			}
			base.Dispose(disposing);

			disposed = true;
		}

		// 콘트롤 Event의 핸들링 함수들
		private void UnregisterEvent()
		{
			// Removes the handlers that OnInitDialog added to the list, buttons and radios. The
			// pick-range panel handlers are not removed here; OnClosing detaches two of them when
			// the dialog result is false.
			m_SeriesList.Commanding -= new System.EventHandler(this.m_SeriesList_Commanding);
			m_AddBtn.Commanding -= new System.EventHandler(this.m_AddBtn_Commanding);
			m_DelBtn.Commanding -= new System.EventHandler(this.m_DelBtn_Commanding);
			m_UpBtn.Commanding -= new System.EventHandler(this.m_UpBtn_Commanding);
			m_DownBtn.Commanding -= new System.EventHandler(this.m_DownBtn_Commanding);
			m_DirectionCol.Commanding -= new System.EventHandler(this.m_DirectionRadio_Commanding);
			m_DirectionRow.Commanding -= new System.EventHandler(this.m_DirectionRadio_Commanding);

			AddSeries.Dispose();
			DelSeries.Dispose();
			ChangeSeriesDirection.Dispose();
			ChangeDataRange.Dispose();
			ChangeCategoryAxis.Dispose();
			ChangeOrderSeries.Dispose();
			ChangeXvalue.Dispose();
            ChangeName.Dispose();
            ChangeBubbleSize.Dispose();
		}

		protected override void OnInitDialog() // 대화상자가 시작되기 전에 호출되는 함수
		{
			base.OnInitDialog();

			// Only one column is used, and it holds the series caption.
			m_SeriesList = Find("IDC_Series_List", true) as List;
			m_SeriesList.ColCount = 1;

			// 필터 콘트롤
			foreach (string key in m_KeyList)
			{
				// The panel is used immediately, so a missing IDC_<key>_Edit control fails on the
				// SetOption call.
				PickRangeEditSet set = new PickRangeEditSet();
				string controlId = "IDC_" + key;
				set.m_Label = Find(controlId + "_Label", true) as Label;
				set.m_PickRangePanel = Find(controlId + "_Edit", true) as PickRangePanel;
				set.m_PickRangePanel.SetOption(this, 4);

				m_ControlDic.Add(key, set);
			}

			// 라디오 콘트롤
			m_DirectionRow = Find("IDC_Radio_Row", true) as Radio;
			m_DirectionCol = Find("IDC_Radio_Col", true) as Radio;

			// Y VALUE
			SetVisiblityPickRangeEditSet(m_ControlDic["Y_Value"], Hnc.Controls.AttrType.Visibility.Collapsed);
			// Y value and bubble size start hidden; InitControl shows them again for scatter and
			// bubble charts.
			SetVisiblityPickRangeEditSet(m_ControlDic["Bubble_Size"], Hnc.Controls.AttrType.Visibility.Collapsed);

			// 버튼에 핸들러 연결
			m_AddBtn = Find("IDC_Add", true) as Button;
			m_DelBtn = Find("IDC_Del", true) as Button;
			m_UpBtn = Find("IDC_Up", true) as Button;
			m_DownBtn = Find("IDC_Down", true) as Button;

			// InitControl needs the dictionary and radios found above. It runs before the panel
			// handlers are attached, so filling the panels here does not set changedText.
			InitControl();

			// register events
			m_SeriesList.Commanding += new System.EventHandler(this.m_SeriesList_Commanding);
			m_AddBtn.Commanding += new System.EventHandler(this.m_AddBtn_Commanding);
			m_DelBtn.Commanding += new System.EventHandler(this.m_DelBtn_Commanding);
			m_UpBtn.Commanding += new System.EventHandler(this.m_UpBtn_Commanding);
			m_DownBtn.Commanding += new System.EventHandler(this.m_DownBtn_Commanding);
			m_DirectionCol.Commanding += new System.EventHandler(this.m_DirectionRadio_Commanding);
			m_DirectionRow.Commanding += new System.EventHandler(this.m_DirectionRadio_Commanding);

			//필터 컨트롤에 대한 핸들러 연결
			{
				foreach (string key in m_KeyList)
				{
					PickRangeEditSet set;
					set = m_ControlDic[key];
					if (set != null)
					{
						set.m_PickRangePanel.TextChanged += new RoutedEventHandler(m_PickRangePanel_TextChanged);
						set.m_PickRangePanel.PickRangeUpdate += new RoutedEventHandler(m_PickRangePanel_PickRangeUpdate);
						set.m_PickRangePanel.LostFocus += new RoutedEventHandler(m_PickRangePanel_LostFocus);
					}
				}
			}
			// Needs the buttons and the selection set by InitControl. It enables the arrow buttons
			// and fills the per-series panels.
			ChangeControlState();
		}


		/// <summary>
		/// Rebuilds the dialog from Set, and is also called from ChangeRangeAndDirectionStatus.
		/// proper decides whether the category axis panel stays enabled; it turns false for scatter
		/// or bubble charts, or when there are no series.
		/// </summary>
		private void InitControl()
		{
			bool proper = true;
			// 차트 범위
			if (Set.ItemExist((int)ItemId.ID_RANGES))
			{
				string ranges = Set.GetString((int)ItemId.ID_RANGES);
				m_ControlDic["Data_Range"].m_PickRangePanel.GetPickRangeEdit().Text = ranges;
				validRange = ranges;
				// The direction radios are usable only when Set holds a data range; a bubble chart
				// disables them again further down.
				m_DirectionCol.IsEnabled = true;
				m_DirectionRow.IsEnabled = true;
			}
			else
			{
				m_DirectionCol.IsEnabled = false;
				m_DirectionRow.IsEnabled = false;
			}

			// 범주축
			string category = Set.GetString((int)ItemId.ID_CATEGORY);
			m_ControlDic["Category_Axis"].m_PickRangePanel.GetPickRangeEdit().Text = category;
			validCategory = category;

			// 방향 표시
			int seriesInRow = Set.GetUInt((int)ItemId.ID_SERIES_IN_ROW);
			// 0 means series run in columns; any other value checks the row radio.
			if (seriesInRow == 0)
				m_DirectionCol.IsChecked = true;
			else
				m_DirectionRow.IsChecked = true;

			// X,Y VALUE
			int chartType = Set.GetInt((int)ItemId.ID_CHART_TYPE);
            if (chartType == (int)MsLib_DCT_ChartTypeID.DCT_CHT_scatter_ID)                                      
			{
				hasYvalue = true;
				SetVisiblityPickRangeEditSet(m_ControlDic["Y_Value"], Hnc.Controls.AttrType.Visibility.Visible);
				proper = false;
			}
            else if (chartType == (int)MsLib_DCT_ChartTypeID.DCT_CHT_bubble_ID)
			{
				hasYvalue = true;
				hasBubbleSize = true;
				SetVisiblityPickRangeEditSet(m_ControlDic["Y_Value"], Hnc.Controls.AttrType.Visibility.Visible);
				SetVisiblityPickRangeEditSet(m_ControlDic["Bubble_Size"], Hnc.Controls.AttrType.Visibility.Visible);
				// Bubble charts take the category from the X values, so the category panel is
				// disabled; UpdateChartData and m_SeriesList_Commanding copy X into it instead.
				m_ControlDic["Category_Axis"].m_PickRangePanel.IsEnabled = false;
				m_DirectionCol.IsEnabled = false;
				m_DirectionRow.IsEnabled = false;
				proper = false;
			}

			int count = Set.GetInt((int)ItemId.ID_SERIES_COUNT);
			seriesDatas = Set.GetItemArray((int)ItemId.ID_SERIES_DATAS);
			seriesNames = Set.GetItemArray((int)ItemId.ID_SERIES_NAMES);
			seriesOrders = Set.GetItemArray((int)ItemId.ID_SERIES_ORDERS);
			seriesDispNames = Set.GetItemArray((int)ItemId.ID_SERIES_DISPLAY_NAMES);
			if (count == 0)
                proper = false;

			if (hasYvalue)
				seriesYvalues = Set.GetItemArray((int)ItemId.ID_SERIES_Y_VALUES);

			if (hasBubbleSize)
				seriesBubbleSizes = Set.GetItemArray((int)ItemId.ID_SERIES_BUBBLE_SIZES);

			// 시리즈 리스트
			int selected = m_SeriesList.SelectedIndex;

			// On the first call the list is empty, so nothing is selected and position 0 is used.
			// On a rebuild the old items are removed and the previous position is selected again.
			if (selected < 0)			// 선택된 리스트가 없으면
                selected = 0;           // 처음에 선택되어 있도록 한다.
			else
				m_SeriesList.RemoveAll();

			for (int i = 0; i < count; i++)
			{
				string caption = seriesDispNames.GetString(i);
                // A display name such as index:3 is shown as the default series name numbered 4,
                // because GetSeriesName adds one. A caption that splits into other than two parts
                // adds no item for that series.
                if (caption != null && caption.Contains("index:"))
				{
					string[] strs = caption.Split(new Char[] { ':' });
					if (strs.Length == 2)
					{
						int index = int.Parse(strs[1]);
						m_SeriesList.AddItem(new Data(GetSeriesName(index),
													  null,
													  seriesOrders.GetInt(i)));
                                                    

					}

				}
				else
				{
					// Other captions, including null, are shown as they are. The third Data value
					// is the series' entry from ID_SERIES_ORDERS.
					m_SeriesList.AddItem(new Data(caption,
												  null,
												  seriesOrders.GetInt(i)));

				}
			}
			m_SeriesList.SelectedIndex = selected; // 이전에 선택된 시리이즈가 다시 선택되도록 처리한다.
			m_ControlDic["Category_Axis"].m_PickRangePanel.IsEnabled = proper;
		}

		void m_PickRangePanel_TextChanged(object sender, RoutedEventArgs e)
		{
			// Only records that typing happened; the check and the notification wait for LostFocus
			// or OnOK.
			changedText = true;
		}

		/// <summary>
		/// Fires when a range has been picked, and updates at once without needing changedText.
		/// </summary>
		void m_PickRangePanel_PickRangeUpdate(object sender, RoutedEventArgs e)
		{
			PickRangePanel panel = sender as PickRangePanel;
			if (panel == null)
				return;

			Edit edit = panel.GetPickRangeEdit();
			if (edit == null)
				return;
			UpdateChartData(edit);
		}

		void m_PickRangePanel_LostFocus(object sender, RoutedEventArgs e)
		{
            // If nothing was typed since the last update, losing focus does nothing, so tabbing
            // through the panels raises no events.
            if (changedText == true)
            {
                Edit edit = sender as Edit;
                if (edit == null)
                    return;
                UpdateChartData(edit);
            }
		}
		/// <summary>
		/// Identifies the panel by comparing the edit against each panel's edit. It skips the
		/// update when the text equals the stored value, validates only when a handler is attached,
		/// and raises the matching event. changedText is cleared only when the method reaches its
		/// end, so an early return leaves it set.
		/// </summary>
		private void UpdateChartData(Edit edit)
		{
			if (edit == m_ControlDic["Data_Range"].m_PickRangePanel.GetPickRangeEdit()) // ID_RANGE
			{
				string text = edit.Text;

				// When there is no saved range, empty text returns without notifying the
				// host.
				if (!Set.ItemExist((int)ItemId.ID_RANGES))
				{
					if (text == "")
						return;
				}
				else if (Set.GetString((int)ItemId.ID_RANGES).Equals(text) == true)
                    return;
				// Validation runs only when a handler exists; with none, the text is left
				// unchecked and nothing is raised.
				if (ChangeDataRange != null)
                {
                    if (IsValidChartFormula(edit) == false)
                        return;
					ChangeDataRange(text);
                }
			}
			else if (edit == m_ControlDic["Category_Axis"].m_PickRangePanel.GetPickRangeEdit()) // ID_CATEGORY
			{
				if (m_SeriesList.SelectedItem == null)
					return;

				// The text is compared with the category stored in Set, not with validCategory.
				if (Set.GetString((int)ItemId.ID_CATEGORY).Equals(edit.Text) == true)
                    return;
				else if (ChangeCategoryAxis != null)
                {
                    if (IsValidChartFormula(edit) == false)
                        return;
					ChangeCategoryAxis(Convert.ToInt32(m_SeriesList.SelectedItem.Tag), edit.Text);
                }
			}
			else if (edit == m_ControlDic["X_Value"].m_PickRangePanel.GetPickRangeEdit()) // ID_SERIES_DATAS
			{
				if (m_SeriesList.SelectedItem == null)
					return;

				// The arrays are indexed by list position, while the events get the item's Tag.
				if (edit.Text.Equals(seriesDatas.GetString(m_SeriesList.SelectedIndex)) == true)
                    return;

				// For scatter and bubble charts the X text is sent through ChangeCategoryAxis;
				// otherwise it goes through ChangeXvalue.
				if (hasYvalue)
				{
					if (ChangeCategoryAxis != null)
                    {
                        if (IsValidChartFormula(edit) == false)
                            return;
						ChangeCategoryAxis(Convert.ToInt32(m_SeriesList.SelectedItem.Tag), edit.Text);
                    }
				}
				else
				{
					if (ChangeXvalue != null)
                    {
                        if (IsValidChartFormula(edit) == false)
                            return;
						ChangeXvalue(Convert.ToInt32(m_SeriesList.SelectedItem.Tag), edit.Text);
                    }
				}

				// Bubble 차트에서는 범주 축과 X값이 동일하게 동작한다.
				if (Set.GetInt((int)ItemId.ID_CHART_TYPE) == (int)MsLib_DCT_ChartTypeID.DCT_CHT_bubble_ID)
				{
					m_ControlDic["Category_Axis"].m_PickRangePanel.Text = edit.Text;
					validCategory = edit.Text;
				}
				// Reached when validation passed or when no handler was attached, so the array is
				// updated in both cases.
				seriesDatas.SetString(m_SeriesList.SelectedIndex, edit.Text);
			}
			else if (edit == m_ControlDic["Series_Name"].m_PickRangePanel.GetPickRangeEdit()) // ID_SERIES_NAMES
			{
				if (m_SeriesList.SelectedItem == null)
					return;

				if (edit.Text.Equals(seriesNames.GetString(m_SeriesList.SelectedIndex)) == true)
                    return;

				if (ChangeName != null)
                {
                    if (IsValidChartFormula(edit) == false)
                        return;
					ChangeName(Convert.ToInt32(m_SeriesList.SelectedItem.Tag), edit.Text);
                }
                
				// The name is stored before the caption work below, whether or not it is a range.
				seriesNames.SetString(m_SeriesList.SelectedIndex, edit.Text);

				// When the name is a valid range, the caption becomes the digit runs found in the
				// resolved formula, joined by spaces; a formula holding 12 and 3 gives "12 3". If
				// GetFormulaResult returns false, the caption becomes empty.
				bool isValid = (DocProxy.IsValidRanges(edit.Text, true, false, false, false));

				if (isValid)
				{
					string formula = "";
					string resultStr = "";

                    if (DocProxy.GetFormulaResult(ref formula, edit.Text, "", true, true))
					{
						Regex regex = new Regex("[0-9]+");

						for (Match match = regex.Match(formula); match.Success; match = match.NextMatch())
						{
							resultStr += match.Value + " ";
						}
					}

					m_SeriesList.SelectedItem.Caption = resultStr.Trim();
				}
				else if (!edit.Text.Equals(""))
				{
					m_SeriesList.SelectedItem.Caption = edit.Text;
				}
			}
			else if (edit == m_ControlDic["Y_Value"].m_PickRangePanel.GetPickRangeEdit()) // ID_SERIES_Y_VALUES
			{
				if (edit.Text.Equals(seriesYvalues.GetString(m_SeriesList.SelectedIndex)) == true)
					return;

				if (ChangeXvalue != null)
                {
                    if (IsValidChartFormula(edit) == false)
                        return;
					ChangeXvalue(Convert.ToInt32(m_SeriesList.SelectedItem.Tag), edit.Text);
                }
				seriesYvalues.SetString(m_SeriesList.SelectedIndex, edit.Text);
			}
			else if (edit == m_ControlDic["Bubble_Size"].m_PickRangePanel.GetPickRangeEdit()) // ID_SERIES_BUBBLE_SIZES
			{
				if (m_SeriesList.SelectedItem == null)
					return;

				if (edit.Text.Equals(seriesBubbleSizes.GetString(m_SeriesList.SelectedIndex)) == true)
					return;

				if (ChangeBubbleSize != null)
                {
                    if (IsValidChartFormula(edit) == false)
                        return;
					ChangeBubbleSize(Convert.ToInt32(m_SeriesList.SelectedItem.Tag), edit.Text);
                }
				seriesBubbleSizes.SetString(m_SeriesList.SelectedIndex, edit.Text);
			}

			this.changedText = false;
		}

		/// <summary>
		/// Only the focused edit is checked, since its typed text may not have gone through a
		/// LostFocus update yet. An invalid entry returns before base.OnOK, so the dialog stays
		/// open.
		/// </summary>
		protected override void OnOK()
		{
			foreach (string key in m_KeyList)
			{
				PickRangeEditSet set = m_ControlDic[key];
				if (set != null)
				{
					PickRangePanel panel = set.m_PickRangePanel;
					if (panel.GetPickRangeEdit().IsFocused)
					{
						if (IsValidChartFormula(panel.GetPickRangeEdit()) == false)
							return;
					}
				}
			}

			base.OnOK();
		}

		/// <summary>
		/// Empty text always counts as valid, and only the data range edit is checked with
		/// bSymbolKind true. On failure it shows IDS_InvalidRef, puts back the panel's last
		/// accepted text and selects all of it. On success it records the text as the panel's new
		/// accepted value.
		/// </summary>
		private bool IsValidChartFormula(Edit edit)
		{
			if (edit == null)
				return false;
			if (!string.IsNullOrEmpty(edit.Text))
			{
				bool bSymbolKind = false;
				if (edit == m_ControlDic["Data_Range"].m_PickRangePanel.GetPickRangeEdit())
					bSymbolKind = true;

				if (!DocProxy.IsValidChartFormula(edit.Text, bSymbolKind))
				{
					string message = Engine.StringManager.GetString("IDS_InvalidRef", false);
					Hnc.Controls.MessageBox.Show(Engine, message, Engine.StringManager.AppName, Hnc.Controls.MessageBox.ButtonStyle.OK, Hnc.Controls.MessageBox.IconStyle.Stop);
					if (edit == m_ControlDic["Data_Range"].m_PickRangePanel.GetPickRangeEdit())
						edit.Text = validRange;
					else if (edit == m_ControlDic["Category_Axis"].m_PickRangePanel.GetPickRangeEdit())
						edit.Text = validCategory;
					else if (edit == m_ControlDic["X_Value"].m_PickRangePanel.GetPickRangeEdit())
						edit.Text = validXValue;
					else if (edit == m_ControlDic["Series_Name"].m_PickRangePanel.GetPickRangeEdit())
						edit.Text = validSeries;
					else if (edit == m_ControlDic["Y_Value"].m_PickRangePanel.GetPickRangeEdit())
						edit.Text = validYValue;
					else if (edit == m_ControlDic["Bubble_Size"].m_PickRangePanel.GetPickRangeEdit())
						edit.Text = validBubble;

					edit.Select(0, edit.Text.Length);
					return false;
				}
			}

			if (edit == m_ControlDic["Data_Range"].m_PickRangePanel.GetPickRangeEdit())
				validRange = edit.Text;
			else if (edit == m_ControlDic["Category_Axis"].m_PickRangePanel.GetPickRangeEdit())
				validCategory = edit.Text;
			else if (edit == m_ControlDic["X_Value"].m_PickRangePanel.GetPickRangeEdit())
				validXValue = edit.Text;
			else if (edit == m_ControlDic["Series_Name"].m_PickRangePanel.GetPickRangeEdit())
				validSeries = edit.Text;
			else if (edit == m_ControlDic["Y_Value"].m_PickRangePanel.GetPickRangeEdit())
				validYValue = edit.Text;
			else if (edit == m_ControlDic["Bubble_Size"].m_PickRangePanel.GetPickRangeEdit())
				validBubble = edit.Text;

			return true;
		}


		/// <summary>
		/// Writes 0 to ID_SERIES_IN_ROW when the column radio is checked and 1 otherwise, then
		/// raises 1 for rows and 0 for columns. With no handler attached, Set is left unchanged.
		/// </summary>
		private void m_DirectionRadio_Commanding(object sender, System.EventArgs e)
		{
			if (ChangeSeriesDirection != null)
			{
				Set.SetInt((int)ItemId.ID_SERIES_IN_ROW, 5, m_DirectionCol.IsChecked == true ? 0 : 1);
				ChangeSeriesDirection(m_DirectionRow.IsChecked == true ? 1 : 0);
			}
		}

		/// <summary>
		/// Swaps the selected series with the next one in the arrays and captions, moves the
		/// selection with it, and reports both Tags with true. Nothing happens on the last item, or
		/// on an empty list, where -1 equals ItemsCount - 1.
		/// </summary>
		private void m_DownBtn_Commanding(object sender, System.EventArgs e)
		{
			int cur = m_SeriesList.SelectedIndex;
			if (cur == m_SeriesList.ItemsCount - 1) // 한계값 도달
				return;

			int curId = Convert.ToInt32(m_SeriesList.SelectedItem.Tag);
			int nextId = Convert.ToInt32(m_SeriesList.GetItemAt(cur + 1).Tag);
			SwapSeriesData(cur, cur + 1);
			m_SeriesList.SelectedIndex += 1;
			if (ChangeOrderSeries != null)
				ChangeOrderSeries(curId, nextId, true);

			ChangeControlState();
		}

		/// <summary>
		/// Sets the buttons for the selected position: with three series and index 2 selected, Up
		/// and Delete are on and Down is off. With no selection, the per-series panels are disabled
		/// and cleared. Otherwise the panels are filled from the arrays, and those texts are
		/// recorded as the last accepted values.
		/// </summary>
		private void ChangeControlState()
		{
			int selected = m_SeriesList.SelectedIndex;

			if (selected < 0)
			{
				m_UpBtn.IsEnabled = false;
				m_DownBtn.IsEnabled = false;
				m_DelBtn.IsEnabled = false;
				SetEnabledSeriesPickRangeEditSet(false);
				return;
			}

			m_DelBtn.IsEnabled = true;
			// 시리즈 항목의 끝에 도달 했는지 확인한다.
			if (selected == 0)
				m_UpBtn.IsEnabled = false;
			else
				m_UpBtn.IsEnabled = true;

			if (selected == m_SeriesList.ItemsCount - 1)
				m_DownBtn.IsEnabled = false;
			else
				m_DownBtn.IsEnabled = true;

			SetEnabledSeriesPickRangeEditSet(true);
			m_ControlDic["Series_Name"].m_PickRangePanel.Text = seriesNames.GetString(selected);
			validSeries = seriesNames.GetString(selected);
			m_ControlDic["X_Value"].m_PickRangePanel.Text = seriesDatas.GetString(selected);
			validXValue = seriesDatas.GetString(selected);
			if (hasYvalue)
			{
				// For scatter and bubble charts, the X panel's label switches to IDS_ChartValueX.
				m_ControlDic["X_Value"].m_Label.Caption = Engine.StringManager.GetString("IDS_ChartValueX", false);
				m_ControlDic["Y_Value"].m_PickRangePanel.Text = seriesYvalues.GetString(selected);
				validYValue = seriesYvalues.GetString(selected);
			}
			if (hasBubbleSize)
			{
				m_ControlDic["Bubble_Size"].m_PickRangePanel.Text = seriesBubbleSizes.GetString(selected);
				validBubble = seriesBubbleSizes.GetString(selected);
			}

		}

		/// <summary>
		/// Toggles the four per-series panels, which are keys 2 to 5 of m_KeyList; disabling them
		/// also clears their text.
		/// </summary>
		private void SetEnabledSeriesPickRangeEditSet(bool enabled)
		{
			foreach (string key in m_KeyList.GetRange(2, 4))
			{
				PickRangeEditSet set = m_ControlDic[key];
				if (set != null)
				{
					set.m_PickRangePanel.IsEnabled = enabled;
					if (enabled == false)
						set.m_PickRangePanel.Text = "";
				}
			}
		}

		// 시리이즈 아이템 두개를 맞바꾼다.
		private void SwapSeriesData(int src, int dest)
		{

			// 핸들러를 호출하지 않고 순수하게 위치만 바꿀 경우에 사용됨
			string temp = seriesDatas.GetString(dest);
			// Swaps the data and name strings and the two list captions. The items' Tags are not
			// swapped, so each Tag stays at its list position. The Y and bubble arrays are swapped
			// only when they are loaded.
			seriesDatas.SetString(dest, seriesDatas.GetString(src));
			seriesDatas.SetString(src, temp);

			temp = seriesNames.GetString(dest);
			seriesNames.SetString(dest, seriesNames.GetString(src));
			seriesNames.SetString(src, temp);

			temp = m_SeriesList.GetItemAt(dest).Caption;
			m_SeriesList.GetItemAt(dest).Caption = m_SeriesList.GetItemAt(src).Caption;
			m_SeriesList.GetItemAt(src).Caption = temp;

			if (hasYvalue)
			{
				temp = seriesYvalues.GetString(dest);
				seriesYvalues.SetString(dest, seriesYvalues.GetString(src));
				seriesYvalues.SetString(src, temp);
			}
			if (hasBubbleSize)
			{
				temp = seriesBubbleSizes.GetString(dest);
				seriesBubbleSizes.SetString(dest, seriesBubbleSizes.GetString(src));
				seriesBubbleSizes.SetString(src, temp);
			}
		}

		/// <summary>
		/// Mirrors m_DownBtn_Commanding: at index 0 nothing happens; otherwise the series swaps
		/// with the previous one, and false marks the upward move.
		/// </summary>
		private void m_UpBtn_Commanding(object sender, System.EventArgs e)
		{
			int cur = m_SeriesList.SelectedIndex;
			if (cur == 0) // 한계값 도달
				return;

			int curId = Convert.ToInt32(m_SeriesList.SelectedItem.Tag);
			int prevId = Convert.ToInt32(m_SeriesList.GetItemAt(cur - 1).Tag);
			SwapSeriesData(cur, cur - 1);
			m_SeriesList.SelectedIndex -= 1;
			if (ChangeOrderSeries != null)
				ChangeOrderSeries(curId, prevId, false);

			ChangeControlState();
		}

		/// <summary>
		/// The list item is removed first, then the arrays shift to match. The selection goes to
		/// the item that moved into the freed position, or to the new last item when the last one
		/// was deleted: with four series, deleting index 3 selects 2 and deleting index 1 selects
		/// 1. An emptied list also clears the per-series panels.
		/// </summary>
		private void m_DelBtn_Commanding(object sender, System.EventArgs e)
		{
			int selected = m_SeriesList.SelectedIndex;
			if (selected < 0)
				return;

			int curId = Convert.ToInt32(m_SeriesList.SelectedItem.Tag);
			m_SeriesList.RemoveItemAt(selected);

			DeleteSeriesData(selected);
			if (m_SeriesList.ItemsCount == 0)
			{
				m_SeriesList.SelectedIndex = -1;
				foreach (string key in m_KeyList.GetRange(2, 4))
				{
					m_ControlDic[key].m_PickRangePanel.Text = "";
				}
			}
			else if (m_SeriesList.ItemsCount == selected)
			{
				m_SeriesList.SelectedIndex = selected - 1;
			}
			else
			{
				m_SeriesList.SelectedIndex = selected; // 이전에 선택된 시리이즈가 다시 선택되도록 처리한다.
			}

			// The host receives the list position, the same one DeleteSeriesData used.
			if (DelSeries != null)
				DelSeries(selected);

			ChangeControlState();
		}

		private void DeleteSeriesData(int selectedIndex)
		{
			// The input is the array position of the series. Each later entry moves
			// down one place before the arrays shrink by one. For example, with four entries and
			// input 1, entries 2 and 3 move to 1 and 2, and the count becomes 3.
			for (int i = selectedIndex; i < seriesDatas.GetCount() - 1; i++)
			{
				seriesDatas.SetString(i, seriesDatas.GetString(i + 1));
				seriesNames.SetString(i, seriesNames.GetString(i + 1));
				if (hasYvalue)
					seriesYvalues.SetString(i, seriesYvalues.GetString(i + 1));
				if (hasBubbleSize)
					seriesBubbleSizes.SetString(i, seriesBubbleSizes.GetString(i + 1));
			}

			seriesDatas.SetCount(seriesDatas.GetCount() - 1);
			seriesNames.SetCount(seriesNames.GetCount() - 1);
			if (hasYvalue)
				seriesYvalues.SetCount(seriesYvalues.GetCount() - 1);
			if (hasBubbleSize)
				seriesBubbleSizes.SetCount(seriesBubbleSizes.GetCount() - 1);
		}

		/// <summary>
		/// Set's series count grows by one, and the name and data entries start empty. For scatter
		/// and bubble charts the Y array is seeded with the literal {1}; for other charts the data
		/// array is seeded with it. The bubble size array, when loaded, is seeded the same way.
		/// </summary>
		private void m_AddBtn_Commanding(object sender, System.EventArgs e)
		{
			int itemCount = m_SeriesList.ItemsCount;
			// The new series gets position itemCount. Its Tag is also itemCount.
			Set.SetInt((int)ItemId.ID_SERIES_COUNT, 5, itemCount + 1);
			seriesNames.SetCount(itemCount + 1);
			seriesNames.SetString(itemCount, "");
			seriesDatas.SetCount(itemCount + 1);
			seriesDatas.SetString(itemCount, "");
			m_SeriesList.AddItem(new Data(GetSeriesName(itemCount),
										  null,
										  itemCount));
			m_SeriesList.SelectedIndex = itemCount;

			foreach (string key in m_KeyList.GetRange(2, 4))
			{
				m_ControlDic[key].m_PickRangePanel.Text = "";
			}

			if (hasYvalue)
			{
				m_ControlDic["Y_Value"].m_PickRangePanel.Text = "{1}";
				validYValue = "{1}";
				seriesYvalues.SetCount(itemCount + 1);
				seriesYvalues.SetString(itemCount, "{1}");
			}
			else
			{
				m_ControlDic["X_Value"].m_PickRangePanel.Text = "{1}";
				validXValue = "{1}";
				seriesDatas.SetCount(itemCount + 1);
				seriesDatas.SetString(itemCount, "{1}");
			}

			if (hasBubbleSize)
			{
				m_ControlDic["Bubble_Size"].m_PickRangePanel.Text = "{1}";
				validBubble = "{1}";
				seriesBubbleSizes.SetCount(itemCount + 1);
				seriesBubbleSizes.SetString(itemCount, "{1}");

				// X 값에 먼저 값이 있었으면 Category에 채운다.
				if (m_SeriesList.ItemsCount > 0)
				{
					// A new bubble series takes series 0's X data, which also fills the category
					// panel.
					m_ControlDic["X_Value"].m_PickRangePanel.Text = seriesDatas.GetString(0);
					validXValue = seriesDatas.GetString(0);
					m_ControlDic["Category_Axis"].m_PickRangePanel.Text = seriesDatas.GetString(0);
					validCategory = seriesDatas.GetString(0);
					seriesDatas.SetCount(itemCount + 1);
					seriesDatas.SetString(itemCount, seriesDatas.GetString(0));
				}
			}

			// The host is told only after the arrays already hold the new entry.
			if (AddSeries != null)
				AddSeries();

			ChangeControlState();

			// Plain charts get the category panel back, since InitControl disables it when there
			// are no series.
			if (hasBubbleSize == false && hasYvalue == false)
			{
				m_ControlDic["Category_Axis"].m_PickRangePanel.IsEnabled = true;
			}
		}

		/// <summary>
		/// Turns %d in the resource text into a .NET format item and fills it with cnt + 1, so
		/// position 0 gives 1. Text without %d is returned without a number.
		/// </summary>
		private string GetSeriesName(int cnt)
		{
			string name = Engine.StringManager.GetString("IDS_DEFAULT_SERIES_NAME", false);
			name = name.Replace("%d", "{0:d}");

			return string.Format(name, cnt + 1);
		}

		/// <summary>
		/// Loads the newly selected series into the per-series panels and records the texts as last
		/// accepted. For bubble charts, the category panel mirrors the X value.
		/// </summary>
		private void m_SeriesList_Commanding(object sender, System.EventArgs e)
		{
			m_ControlDic["Series_Name"].m_PickRangePanel.Text = seriesNames.GetString(m_SeriesList.SelectedIndex);
			validSeries = seriesNames.GetString(m_SeriesList.SelectedIndex);
			m_ControlDic["X_Value"].m_PickRangePanel.Text = seriesDatas.GetString(m_SeriesList.SelectedIndex);
			validXValue = seriesDatas.GetString(m_SeriesList.SelectedIndex);
			if (hasYvalue)
			{
				m_ControlDic["Y_Value"].m_PickRangePanel.Text = seriesYvalues.GetString(m_SeriesList.SelectedIndex);
				validYValue = seriesYvalues.GetString(m_SeriesList.SelectedIndex);
			}
			if (hasBubbleSize)
			{
				m_ControlDic["Bubble_Size"].m_PickRangePanel.Text = seriesBubbleSizes.GetString(m_SeriesList.SelectedIndex);
				validBubble = seriesBubbleSizes.GetString(m_SeriesList.SelectedIndex);
			}

			// Bubble 차트에서는 범주 축과 X값이 동일하게 동작한다.
			if (Set.GetInt((int)ItemId.ID_CHART_TYPE) == (int)MsLib_DCT_ChartTypeID.DCT_CHT_bubble_ID)
			{
				m_ControlDic["Category_Axis"].m_PickRangePanel.Text = m_ControlDic["X_Value"].m_PickRangePanel.Text;
				validCategory = m_ControlDic["X_Value"].m_PickRangePanel.Text;
			}

			ChangeControlState();
		}

		/// <summary>
		/// Called by the host after it has changed Set. With true, the list and panels are rebuilt
		/// from Set. With false, only the data range text is reloaded, and the direction radios are
		/// enabled when that range is non-empty.
		/// </summary>
		public void ChangeRangeAndDirectionStatus(bool isChangedRange)
		{
			if (isChangedRange)
			{
				InitControl();
				ChangeControlState();
			}
			else
			{
				string range = "";
				if (Set.ItemExist((int)ItemId.ID_RANGES))
					range = Set.GetString((int)ItemId.ID_RANGES);

				if (!range.Equals(""))
				{
					m_DirectionCol.IsEnabled = true;
					m_DirectionRow.IsEnabled = true;
				}
				else
				{
					m_DirectionCol.IsEnabled = false;
					m_DirectionRow.IsEnabled = false;
				}
				m_ControlDic["Data_Range"].m_PickRangePanel.Text = range;
				validRange = range;
			}
		}

		/// <summary>
		/// Pairs one key's label and panel so that both are shown or hidden together.
		/// </summary>
		private class PickRangeEditSet
		{
			public PickRangePanel m_PickRangePanel;
			public Label m_Label;
		};

		private void SetVisiblityPickRangeEditSet(PickRangeEditSet set, Hnc.Controls.AttrType.Visibility visiblilty)
		{
			if (set == null)
				return;

			set.m_Label.Visibility = visiblilty;
			set.m_PickRangePanel.Visibility = visiblilty;
		}

		/// <summary>
		/// A single flag shared by all panels: typing sets it, LostFocus reads it, and the end of
		/// UpdateChartData clears it.
		/// </summary>
		public bool changedText { get; set; }

		/// <summary>
		/// When the dialog result is false, it is switched to true, ID_CHART_TYPE in Set is written
		/// as -1, and the pick and focus handlers are removed, so focus leaving the panels during
		/// close no longer runs UpdateChartData. Any other result leaves everything as it is.
		/// </summary>
		protected override void OnClosing()
		{
            bool? result = (this.GetNativeImpl() as DialogImpl).DialogResult;

            if (result == false)
            {
                (this.GetNativeImpl() as DialogImpl).DialogResult = true;
				Set.SetInt((int)ItemId.ID_CHART_TYPE, 5, -1);

                foreach (string key in m_KeyList)
				{
					m_ControlDic[key].m_PickRangePanel.PickRangeUpdate -= new RoutedEventHandler(m_PickRangePanel_PickRangeUpdate);
					m_ControlDic[key].m_PickRangePanel.LostFocus -= new RoutedEventHandler(m_PickRangePanel_LostFocus);
				}
			}
		}

		/// <summary>
		/// Item numbers into Set, cast to int at each use.
		/// </summary>
		public enum ItemId : int
		{
			ID_CATEGORY = 0,
			ID_SERIES_COUNT = 1,
			ID_SERIES_DATAS = 2,
			ID_SERIES_NAMES = 3,
			ID_VALID_SERIES = 4,
			ID_RANGES = 5,
			ID_SERIES_IN_ROW = 6,
			ID_VALID_RANGES = 7,
			ID_SERIES_DISPLAY_NAMES = 8,
			ID_CHART_TYPE = 9,
			ID_SERIES_Y_VALUES = 10,
			ID_SERIES_BUBBLE_SIZES = 11,
			ID_SERIES_ORDERS = 12,
			ID_SHEET_INDEX = 13,
		}

		public enum SetId : int
		{
			Main = 0,
		}
	} // end class ChartDataSelectionDlg
} // end namespace Hcl.Dialog
