/*
 * Drives a step-by-step formula evaluator for one cell. The engine's set gives the starting cell,
 * and the GetFormulaAnalyzer handler turns it into a root analyzer. Each analyzer becomes one grid
 * row showing its reference name and formula. m_aRefInfo, stepItems and the grid rows stay
 * parallel by row index, and m_nSelected marks the active row. Calc evaluates the active row's
 * next sub-expression, In appends a row for the reference that sub-expression points at, and Out
 * goes back to the parent row and evaluates there; each path ends in UpdateControls, which
 * rebuilds row texts and button states.
 */
using AttrType = Hnc.Controls.AttrType;
namespace Hcl.Dialog
{
    using Hnc.Controls;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Runtime;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Media;

    class CalcFormulaDlg : HclParameterSetDlg
    {
        /// <summary>
        /// Height of the formula box on the active row; inactive rows shrink to their reference
        /// box's ActualHeight instead.
        /// </summary>
        const int EDIT_HEIGHT_EXTENED = 60;
        /// <summary>
        /// Minimum document page width given to inactive formula boxes, so their text is laid out
        /// wide rather than wrapped inside the shrunken row; the active row uses 0 and wraps to the
        /// box.
        /// </summary>
        const double EDIT_MAX_PAGEWIDTH = 1000.0;

        /// <summary>Items of the engine's set (1141) that Restart reads: the cell the dialog opened on.</summary>
        public enum ItemId
        {
            IDC_Calc_FormulaFirstRow = 16385,
            IDC_Calc_FormulaFirstCol = 16386,
            IDC_Calc_WorksheetIndex = 16387,
        }

        #region Delegates

        /// <summary>
        /// Builds the root analyzer from (row, column, worksheet index). Restart invokes it
        /// directly and first runs from OnInitDialog, so a handler has to be attached before the
        /// dialog initialises.
        /// </summary>
        public event Func<int, int, int, HclAppModule.CHclFormulaAnalyzerProxy> GetFormulaAnalyzer;

        #endregion

        #region Constructor & Destructor

        public CalcFormulaDlg(Engine engine)
            : base(engine, "hcell_calc_formula_dlg.xml")
        { }

        protected override void Dispose(bool disposing)
        {
            // Guards a second call, since the lists below are set to null on the first one.
            if (disposed) return;

            if (disposing)
            {
                // Must run before the lists are cleared, because it walks stepItems to detach the
                // GotFocus handlers.
                UnregisterEvent();

                foreach (var o in stepItems)
                {
                    o.editFml.Dispose();
                    o.editRef.Dispose();
                    o.lableEqual.Dispose();
                }
                stepItems.Clear();

                stepItems = null;

                m_nextRef = null;
                m_lastRef = null;

                // Analyzers still in the chain are disposed here; m_nextRef and m_lastRef above
                // are only dropped.
                foreach (var o in m_aRefInfo)
                {
                    o.Dispose();
                }
                m_aRefInfo.Clear();
                m_aRefInfo = null;

                gRefColorTable = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            buttonCalc.Commanding -= new EventHandler(buttonCalc_Commanding);
            buttonIn.Commanding -= new EventHandler(buttonIn_Commanding);
            buttonOut.Commanding -= new EventHandler(buttonOut_Commanding);

            for (int i = 0; i < stepItems.Count; i++)
            {
                stepItems[i].editFml.GotFocus -= new RoutedEventHandler(editRef_GotFocus);
            }

            ExtensionMethods.Dispose(GetFormulaAnalyzer);
        }
        #endregion

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            calcSteps = Find("IDC_Calc_Steps", true) as Grid;
            labelDesc = Find("IDC_Calc_Desc", true) as Label;
            buttonCalc = Find("IDC_Calc_Formula", true) as Button;
            buttonIn = Find("IDC_Calc_In", true) as Button;
            buttonOut = Find("IDC_Calc_Out", true) as Button;
            vertScroll = Find("IDC_Calc_Scroll", true) as Scroll;

            buttonCalc.Commanding += new EventHandler(buttonCalc_Commanding);
            buttonIn.Commanding += new EventHandler(buttonIn_Commanding);
            buttonOut.Commanding += new EventHandler(buttonOut_Commanding);

            // Loads the root analyzer and builds the first row, so every method that reads
            // m_aRefInfo at m_nSelected has an entry from here on.
            InitSteps();
        }

        private void buttonCalc_Commanding(object sender, EventArgs e)
        {
            DoCalc();
        }

        private void buttonIn_Commanding(object sender, EventArgs e)
        {
            DoIn();
        }

        private void buttonOut_Commanding(object sender, EventArgs e)
        {
            DoOut();
        }

        private void DoCalc()
        {
            // The Calc button doubles as Restart once UpdateButtons has set this flag for the
            // first row.
            if (m_bNeedsRestart)
            {
                Restart();
            }
            else
            {
                Calc();
            }
        }

        private void DoIn()
        {
            // Drops every row below the active one, disposing those analyzers; with 4 rows and row
            // 1 active, 4 - (1 + 1) = 2 are removed.
            RemoveRefInfo(m_aRefInfo.Count - (m_nSelected + 1));
            // m_nextRef may point at one of the analyzers just disposed, because GotFocus sets it
            // to the next row, so a fresh one is fetched before it is appended and made active.
            SetNextSubExp();
            AddRefInfo(m_nextRef);
            UpdateControls();
        }

        private void DoOut()
        {
            // Out is enabled only while m_nSelected > 0, and UpdateButtons sets the restart flag
            // only when row 0 is selected, so this DoCalc ends in Calc on the parent row, which
            // also trims the rows below it.
            SetCurrRefInfo(m_nSelected - 1);
            DoCalc();
        }

        /// <summary>
        /// The three controls of one grid row: reference name, equals label and formula text.
        /// </summary>
        private struct StepItem
        {
            public RichEdit editRef;
            public Label lableEqual;
            public RichEdit editFml;
        }

        private void InitSteps()
        {
            Restart();
        }

        private void AppendStep()
        {
            // The new row's index equals the current row count; a StepItem already cached at that
            // index is reused instead of created.
            int index = calcSteps.RowCount;

            if (stepItems.Count <= index)
            {
                StepItem item = new StepItem();
                item.editRef = new RichEdit(base.Engine);
                item.editRef.Width = -2;
                item.editRef.VertAlign = AttrType.VertAlign.Center;
                item.editRef.IsAcceptsReturn = false;
                item.editRef.IsEditable = false;

                item.lableEqual = new Label(base.Engine);
                item.lableEqual.Caption = base.Engine.StringManager.GetString("IDS_Calc_Equal", false);
                item.lableEqual.Width = -2;
                item.lableEqual.VertAlign = AttrType.VertAlign.Center;

                item.editFml = new RichEdit(base.Engine);
                item.editFml.Width = -2;
                item.editFml.Height = EDIT_HEIGHT_EXTENED;
                item.editFml.VertAlign = AttrType.VertAlign.Center;
                item.editFml.VerticalScrollBarVisibility = false;
                item.editFml.IsAcceptsReturn = false;
                item.editFml.IsEditable = false;
                (item.editFml.Impl as System.Windows.Controls.RichTextBox).Document.MinPageWidth = 0.0;

                // Clicking a formula box makes its row the active one.
                item.editFml.GotFocus += new RoutedEventHandler(editRef_GotFocus);

                stepItems.Add(item);
            }

            // Rows are only ever appended at the end, so grid row i always holds stepItems[i].
            calcSteps.AddRow(-1, false, 0.0);

            calcSteps.Add(stepItems[index].editRef, index, 0, 1, 1, 0);
            calcSteps.Add(stepItems[index].lableEqual, index, 1, 1, 1, 0);
            calcSteps.Add(stepItems[index].editFml, index, 2, 2, 1, 0);
        }

        /// <summary>
        /// Handles focus on a formula box, not the reference box. That row is expanded and made
        /// active, and every other row is collapsed. m_aRefInfo is not changed, so In steps into
        /// the row already below when one exists and otherwise falls back to m_lastRef, the last
        /// analyzer SetNextSubExp fetched.
        /// </summary>
        private void editRef_GotFocus(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < stepItems.Count; i++)
            {
                if (stepItems[i].editFml == sender)
                {
                    stepItems[i].editFml.Height = EDIT_HEIGHT_EXTENED;
                    stepItems[i].editFml.IsAcceptsReturn = true;
                    stepItems[i].editFml.VerticalScrollBarVisibility = true;
                    (stepItems[i].editFml.Impl as System.Windows.Controls.RichTextBox).Document.MinPageWidth = 0.0;

                    m_nSelected = i;
                    m_nextRef = m_lastRef;

                    if ((i + 1) < m_aRefInfo.Count)
                    {
                        m_nextRef = m_aRefInfo[i + 1];
                    }
                }
                else
                {
                    stepItems[i].editFml.Height = stepItems[i].editRef.ActualHeight;
                    stepItems[i].editFml.IsAcceptsReturn = false;
                    stepItems[i].editFml.VerticalScrollBarVisibility = false;
                    (stepItems[i].editFml.Impl as System.Windows.Controls.RichTextBox).Document.MinPageWidth = EDIT_MAX_PAGEWIDTH;
                }
            }

            // Refreshes the label and buttons for the newly active row without rebuilding any row
            // text.
            UpdateButtons();
        }

        private void Restart()
        {
            // The starting cell is read from the set on every restart, so restarting returns to
            // the cell the dialog opened on.
            int firstRow = base.Set.GetInt((int)ItemId.IDC_Calc_FormulaFirstRow);
            int firstCol = base.Set.GetInt((int)ItemId.IDC_Calc_FormulaFirstCol);
            int workSheetIndex = base.Set.GetInt((int)ItemId.IDC_Calc_WorksheetIndex);

            HclAppModule.CHclFormulaAnalyzerProxy analyzer = GetFormulaAnalyzer(firstRow, firstCol, workSheetIndex);

            // Disposes the whole chain before adding the new root, leaving exactly one row, which
            // AddRefInfo makes active.
            RemoveRefInfo(m_aRefInfo.Count);
            AddRefInfo(analyzer);
            UpdateControls();
        }

        private void Calc()
        {
            HclAppModule.CHclFormulaAnalyzerProxy analyzer = m_aRefInfo.ElementAt<HclAppModule.CHclFormulaAnalyzerProxy>(m_nSelected);
            string oldValue = analyzer.GetFormulaString();

            // Captured before evaluation so its span can be located in the old formula text.
            string strExpression = analyzer.GetNextSubExpression();
            analyzer.CalcNextSubExpression();

            string newValue = analyzer.GetFormulaString();

            int calcStrLen = 0;
            // When nothing was pending, the previous span is kept.
            if (strExpression != null)
            {
                // The result's span is the sub-expression's first position in the old text, and
                // its length plus the change in total length, which is the length of the replacing
                // text. For "=1+2*3" becoming "=1+6", pos is 3 and len is 3 + (4 - 6) = 1,
                // covering "6".
                m_nCalcedPos = oldValue.IndexOf(strExpression);
                calcStrLen = strExpression.Length;
                m_nCalcedLen = calcStrLen + newValue.Length - oldValue.Length;
            }

            // Re-reads the next reference, since evaluation changed the formula.
            SetNextSubExp();

            // Rows below the active one described the old formula, so they are disposed.
            RemoveRefInfo(m_aRefInfo.Count - (m_nSelected + 1));

            UpdateControls();
        }

        private void AddRefInfo(HclAppModule.CHclFormulaAnalyzerProxy analyzer)
        {
            // The new analyzer becomes the last row and the active one, and SetCurrRefInfo clears
            // the italic span.
            m_aRefInfo.Add(analyzer);
            SetCurrRefInfo(m_aRefInfo.Count - 1);
        }

        private void UpdateControls()
        {
            // Creates grid rows on demand so that row i exists for every analyzer i.
            for (int i = 0; i < m_aRefInfo.Count; i++)
            {
                if (i >= calcSteps.RowCount)
                {
                    AppendStep();
                }

                // Only the active row is tall, accepts returns and scrolls; the outer scroll is
                // reset to the top each time.
                if (i == m_nSelected)
                {
                    stepItems[i].editFml.Height = EDIT_HEIGHT_EXTENED;
                    stepItems[i].editFml.IsAcceptsReturn = true;
                    stepItems[i].editFml.VerticalScrollBarVisibility = true;
                    (stepItems[i].editFml.Impl as System.Windows.Controls.RichTextBox).Document.MinPageWidth = 0.0;

                    vertScroll.ScrollToTop();
                }
                else
                {
                    stepItems[i].editFml.Height = stepItems[i].editRef.ActualHeight;
                    stepItems[i].editFml.IsAcceptsReturn = false;
                    stepItems[i].editFml.VerticalScrollBarVisibility = false;
                    (stepItems[i].editFml.Impl as System.Windows.Controls.RichTextBox).Document.MinPageWidth = EDIT_MAX_PAGEWIDTH;
                }

                UpdateEditorText(i);
            }

            // Deletes surplus rows from the end so the grid, stepItems and m_aRefInfo finish with
            // the same count.
            while (m_aRefInfo.Count < calcSteps.RowCount)
            {
                calcSteps.DeleteRow(calcSteps.RowCount - 1);
            }

            while (m_aRefInfo.Count < stepItems.Count)
            {
                stepItems.RemoveAt(stepItems.Count - 1);
            }

            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // m_nSelected must be a valid index into m_aRefInfo, or ElementAt throws.
            HclAppModule.CHclFormulaAnalyzerProxy analyzer = m_aRefInfo.ElementAt<HclAppModule.CHclFormulaAnalyzerProxy>(m_nSelected);

            bool isCellFormula = false;
            bool hasSubExression = false;
            string desc;

            // The description shows one of three strings: formula, empty cell, or anything else.
            // Only the formula case can have a pending sub-expression.
            if (analyzer.IsReferToFormula())
            {
                isCellFormula = true;
                hasSubExression = !string.IsNullOrEmpty(analyzer.GetNextSubExpression());
                desc = base.Engine.StringManager.GetString("IDS_Calc_LabelCalc", false);
            }
            else if (analyzer.IsReferToEmptyCell())
            {
                desc = base.Engine.StringManager.GetString("IDS_Calc_LabelEmpty", false);
            }
            else
            {
                desc = base.Engine.StringManager.GetString("IDS_Calc_LabelConst", false);
            }

            // Restart is offered only on the first row, once its formula has no pending
            // sub-expression and GetCalcedSubExpression returns nonzero.
            bool bNeedsRestart = ((m_nSelected == 0) && isCellFormula && !hasSubExression && (analyzer.GetCalcedSubExpression() != 0));

            // The caption is rewritten only when the flag flips, so until the first flip it keeps
            // the caption from the layout file.
            if (m_bNeedsRestart != bNeedsRestart)
            {
                string caption;

                if (bNeedsRestart)
                {
                    caption = base.Engine.StringManager.GetString("IDS_Calc_Restart", false);
                }
                else
                {
                    caption = base.Engine.StringManager.GetString("IDS_Calc_Calc", false);
                }

                buttonCalc.Caption = caption;
                m_bNeedsRestart = bNeedsRestart;
            }

            labelDesc.Caption = desc;
            // Calc stays usable while work remains or while it acts as Restart. In needs a
            // reference to step into, and Out needs a parent row.
            buttonCalc.IsEnabled = hasSubExression ? true : bNeedsRestart;
            buttonIn.IsEnabled = (m_nextRef != null);
            buttonOut.IsEnabled = (m_nSelected > 0);
        }

        /// <summary>
        /// Fills one row: the reference name, then either the formula with its pending
        /// sub-expression underlined, or the evaluated result when nothing is pending.
        /// </summary>
        private void UpdateEditorText(int nIndex)
        {
            HclAppModule.CHclFormulaAnalyzerProxy analyzer = m_aRefInfo.ElementAt<HclAppModule.CHclFormulaAnalyzerProxy>(nIndex);

            stepItems[nIndex].editRef.Text = analyzer.GetRefName();

            int pos = 0;
            int len = 0;

            // Returns whether a sub-expression is pending and, if so, its start and length in the
            // formula text.
            if (analyzer.GetNextSubExpression(ref pos, ref len))
            {
                stepItems[nIndex].editFml.Text = analyzer.GetFormulaString();
                stepItems[nIndex].editFml.Select(pos, len);
                stepItems[nIndex].editFml.SelectionUnderline = true;

                // Colouring applies only when a deeper row exists. That row colours its name with
                // entry (nIndex + 1) - 1, the same entry: row 0's sub-expression and row 1's name
                // both use entry 0, and row 7 wraps to 7 % 7 = 0.
                if ((nIndex + 1) < m_aRefInfo.Count)
                {
                    // 参照範囲と色を揃える.

                    stepItems[nIndex].editFml.SelectionColor = new System.Windows.Media.SolidColorBrush(gRefColorTable[nIndex % gRefColorTable.Length]);
                }
                // Collapsing the selection leaves only the formatting visible.
                stepItems[nIndex].editFml.Select(0, 0);
            }
            else
            {
                // The result text's length becomes the italic span length; with no result text,
                // the formula itself is shown.
                string formatedText = analyzer.GetResultFormatedText();

                if (!string.IsNullOrEmpty(formatedText))
                {
                    m_nCalcedLen = formatedText.Length;
                }
                else
                {
                    formatedText = analyzer.GetFormulaString();
                }

                stepItems[nIndex].editFml.Text = formatedText;
            }

            // Only the active row gets the italic span, positioned at m_nCalcedPos, which only
            // Calc and SetCurrRefInfo change.
            if ((nIndex == m_nSelected) && (m_nCalcedLen != 0))
            {
                stepItems[nIndex].editFml.Select(m_nCalcedPos, m_nCalcedLen);
                stepItems[nIndex].editFml.SelectionItalic = true;
                stepItems[nIndex].editFml.Select(0, 0);
            }

            // Row 0 is the starting cell and has no parent sub-expression, so its name stays
            // uncoloured.
            if (nIndex > 0)
            {
                stepItems[nIndex].editRef.SelectAll();
                stepItems[nIndex].editRef.SelectionColor = new System.Windows.Media.SolidColorBrush(gRefColorTable[(nIndex - 1) % gRefColorTable.Length]);
                stepItems[nIndex].editRef.Select(0, 0);
            }
        }

        /// <summary>
        /// Clears the italic span, which belonged to the previous row's last evaluation.
        /// </summary>
        private void SetCurrRefInfo(int index)
        {
            m_nSelected = index;
            m_nCalcedPos = 0;
            m_nCalcedLen = 0;
            SetNextSubExp();
        }

        private void SetNextSubExp()
        {
            HclAppModule.CHclFormulaAnalyzerProxy analyzer = m_aRefInfo.ElementAt<HclAppModule.CHclFormulaAnalyzerProxy>(m_nSelected);

            if (m_nextRef != null)
            {
                m_nextRef = null;
            }

            if (analyzer != null)
            {
                // m_lastRef keeps this analyzer even if the loop below clears m_nextRef;
                // editRef_GotFocus falls back to it.
                m_lastRef = m_nextRef = analyzer.GetNextRefAnalyzer();

                // On rows past the first, a reference whose name equals any name in rows
                // 0..m_nSelected is dropped, which disables In. With rows A1 and B1 where B1
                // refers to A1, the match at row 0 clears it. Row 0 itself is not checked.
                if ((m_nextRef != null) && (m_nSelected > 0))
                {
                    //// 循環参照になる場合は抑制する.
                    //// 例）A1:=A1+B1 とすると無限循環するので
                    string refName = m_nextRef.GetRefName();
                    if (!string.IsNullOrEmpty(refName))
                    {
                        for (int j = 0; j <= m_nSelected; j++)
                        {
                            string sub = m_aRefInfo.ElementAt<HclAppModule.CHclFormulaAnalyzerProxy>(j).GetRefName();

                            if (!string.IsNullOrEmpty(sub) && (sub.CompareTo(refName) == 0))
                            {
                                m_nextRef = null;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes and removes up to nCount analyzers from the end. A count above the list size is
        /// clamped, and zero or less removes nothing.
        /// </summary>
        private void RemoveRefInfo(int nCount)
        {
            if (m_aRefInfo.Count < nCount)
            {
                nCount = m_aRefInfo.Count;
            }

            while (nCount-- > 0)
            {
                HclAppModule.CHclFormulaAnalyzerProxy analyzer = m_aRefInfo.ElementAt<HclAppModule.CHclFormulaAnalyzerProxy>(m_aRefInfo.Count - 1);
                
                if (analyzer != null)
                {
                    analyzer.Dispose();
                }

                m_aRefInfo.RemoveAt(m_aRefInfo.Count - 1);
            }
        }

        /// <summary>
        /// Seven colours, picked by row index modulo the table length in UpdateEditorText.
        /// </summary>
        private Color[] gRefColorTable = new Color[] {
                                                        Color.FromArgb(0xff, 0x00, 0x00, 0xff),
                                                        Color.FromArgb(0xff, 0x00, 0x80, 0x00),
                                                        Color.FromArgb(0xff, 0x99, 0x00, 0xcc),
                                                        Color.FromArgb(0xff, 0x80, 0x00, 0x00),
                                                        Color.FromArgb(0xff, 0x00, 0xcc, 0x33),
                                                        Color.FromArgb(0xff, 0xff, 0x66, 0x00),
                                                        Color.FromArgb(0xff, 0xcc, 0x00, 0x99),
                                                    };

        private List<StepItem> stepItems = new List<StepItem>();

        /// <summary>
        /// Index of the active row in m_aRefInfo, stepItems and the grid.
        /// </summary>
        private int m_nSelected;
        /// <summary>
        /// Start and length of the text produced by the last evaluation in the active row,
        /// italicised by UpdateEditorText; a length of zero marks nothing.
        /// </summary>
        private int m_nCalcedLen;
        private int m_nCalcedPos;
        /// <summary>
        /// True while the Calc button shows and acts as Restart.
        /// </summary>
        private bool m_bNeedsRestart;

        /// <summary>
        /// Analyzer chain: row 0 is the starting cell, and each later row is the reference stepped
        /// into from the row above. Removing an entry disposes it.
        /// </summary>
        private List<HclAppModule.CHclFormulaAnalyzerProxy> m_aRefInfo = new List<HclAppModule.CHclFormulaAnalyzerProxy>();

        /// <summary>
        /// Analyzer that In would append, or null when there is none or it repeats a reference
        /// already in the chain.
        /// </summary>
        private HclAppModule.CHclFormulaAnalyzerProxy m_nextRef;
        /// <summary>
        /// Last analyzer fetched by SetNextSubExp, kept even when m_nextRef was cleared.
        /// </summary>
        private HclAppModule.CHclFormulaAnalyzerProxy m_lastRef;

        Grid calcSteps;
        Label labelDesc;
        Button buttonCalc;
        Button buttonIn;
        Button buttonOut;
        Scroll vertScroll;

        private bool disposed;
    }
}
