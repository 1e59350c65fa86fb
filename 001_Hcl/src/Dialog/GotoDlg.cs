/*
 * Runs a go-to-reference dialog that fills a list and preselects its first entry into a reference
 * edit. The list is built from three sources in order: a semicolon-separated string taken from
 * item 16385, history entries in item 16386, and defined names supplied through the host events.
 * GetSheetName, GetActiveSheet, GetCellNameCount, GetName and FindName can be invoked during
 * initialization without null checks, so the host must subscribe them first. Typing in the edit
 * writes item 16385, and choosing a list item copies its caption into the edit. OK hands the jump
 * to ExecuteGoto and keeps the dialog open with a message when that fails.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Data;
using Hnc.Controls.Commands;
using Hnc.Controls.Managers;
using Hnc.Controls.Native;

using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hcl.Dialog
{
    public class GotoDlg : HclParameterSetDlg
    {
        /// <summary>
        /// Set in OnInitDialog; the edit and list come from as-casts, so they are null when the
        /// layout lacks them, and the handlers return early in that case.
        /// </summary>
        private Edit referenceEdit = null;
        private List historyList = null;
        private DialogButton gotoSpecialDlgBtn = null;

        /// <summary>
        /// Makes a second Dispose call a no-op.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Host callbacks used while building the list; they must be subscribed before OnInitDialog
        /// runs.
        /// </summary>
        public event Func<int, string> GetSheetName;

        public event Func<int> GetActiveSheet;

        /// <summary>
        /// Performs the jump on OK. True closes the dialog; false clears the edit and shows
        /// IDS_InvalidRef. With no handler attached, OK does nothing.
        /// </summary>
        public event Func<bool> ExecuteGoto;

        public event Func<int> GetCellNameCount;

        /// <summary>
        /// Returns an index for a name on a sheet, which FillHistoryListFromName compares with its
        /// scan position.
        /// </summary>
        public event Func<string, int, int> FindName;

        /// <summary>
        /// Fills the passed parameter set for the name at a 1-based index; a false return ends the
        /// name scan.
        /// </summary>
        public event Func<int, HncParameterSet, bool, bool> GetName;

        /// <summary>
        /// historyRangeList comand event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void historyList_Commanding(object sender, EventArgs e)
        {
            if ((null == referenceEdit) || (null == historyList))
            {
                return;
            }
            // A missing selection or an empty caption leaves the edit's text unchanged.
            Data data = historyList.SelectedItem;
            if ((null != data) && (!string.IsNullOrEmpty(data.Caption)))
            {
                referenceEdit.Text = data.Caption;
            }
        }

        /// <summary>
        /// Text changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void referenceEdit_TextChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            if (null == sender)
            {
                return;
            }
            // Mirrors every text change into item 16385, so the set always holds the edit's
            // current text.
            Set.SetString(16385, (sender as ITextEditable).Text);
        }

        /// <summary>
        /// Initialize class
        /// </summary>
        /// <param name="engine"></param>
        public GotoDlg(Engine engine)
            : base(engine, "hcell_goto_dlg.xml")
        {
            return;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Handlers are detached while the fields still reference the widgets, because
                // UnregisterEvent skips any field that is already null.
                UnregisterEvent();
                if (null != gotoSpecialDlgBtn)
                {
                    gotoSpecialDlgBtn = null;
                }
                if (null != historyList)
                {
                    historyList = null;
                }
                if (null != referenceEdit)
                {
                    referenceEdit = null;
                }

                GetSheetName.Dispose();
                GetActiveSheet.Dispose();
                ExecuteGoto.Dispose();
                GetCellNameCount.Dispose();
                FindName.Dispose();
                GetName.Dispose();
            }
            base.Dispose(disposing);
            disposed = true;
        }

        #region 重载
        /// <summary>
        /// Remove the event registered by the class
        /// </summary>
        private void UnregisterEvent()
        {
            if (null != referenceEdit)
            {
                // Removing with a new delegate instance works because delegates compare equal by
                // target and method.
                referenceEdit.InnerTextChanged -= new System.Windows.Controls.TextChangedEventHandler(referenceEdit_TextChanged);
            }
            if (null != historyList)
            {
                historyList.Commanding -= new EventHandler(historyList_Commanding);
                historyList.ItemDoubleClick -= new System.Windows.Input.MouseButtonEventHandler(HistoryList_ItemDoubleClick);
            }
            if (null != gotoSpecialDlgBtn)
            {
                gotoSpecialDlgBtn.Commanding -= new EventHandler(GotoOptionDlg_Commanding);
            }
        }

        /// <summary>
        /// The GotoDlg dialogs initial
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            string text = null;
            // The incoming value is captured and the item is then cleared, so the bound edit
            // starts empty; the captured text is split into list entries further down.
            if (Set.ItemExist(16385))
            {
                text = Set.GetString(16385);
            }
            Set.SetString(16385, "");

            referenceEdit = Find("IDC_Reference", true) as Edit;
            if (null != referenceEdit)
            {
                referenceEdit.InnerTextChanged += new System.Windows.Controls.TextChangedEventHandler(referenceEdit_TextChanged);

                Binder.BindEdit(referenceEdit, Set, 16385, false);
            }

            historyList = Find("IDC_HistoryList", true) as List;
            if (null != historyList)
            {
                historyList.ItemDoubleClick += new System.Windows.Input.MouseButtonEventHandler(HistoryList_ItemDoubleClick);

                historyList.Commanding += new EventHandler(historyList_Commanding);
            }

            // A direct cast: it yields null when nothing is found and throws if the widget has
            // another type.
            gotoSpecialDlgBtn = (DialogButton)this.Find("IDC_GotoSpecialDlg", true);
            if (null != gotoSpecialDlgBtn)
            {
                // When item 16389 is 0 the button is disabled, though its handler is still
                // attached.
                if (0 == Set.GetInt(16389))
                {
                    gotoSpecialDlgBtn.IsEnabled = false;
                }
                gotoSpecialDlgBtn.Commanding += new EventHandler(GotoOptionDlg_Commanding);
            }

            // The list order is the passed references first, then history, then names.
            if (!string.IsNullOrEmpty(text))
            {
                FillGotoList(text);
            }
            FillHistoryListFromSet();
            FillHistoryListFromName();
            // This reads referenceEdit without a null check, so the layout must provide the edit
            // whenever the list has items.
            if ((null != historyList) && (historyList.ItemsCount > 0))
            {
                historyList.SelectedIndex = 0;
                referenceEdit.Text = historyList.GetItemAt(0).Caption;
            }


            return;
        }

        private void HistoryList_ItemDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A double-click goes through the same validation as the OK button.
            OnOK();
            return;
        }

        /// <summary>
        /// Fill in history list
        /// </summary>
        /// <param name="text"></param>
        private void FillGotoList(System.String text)
        {
            if (null == historyList)
            {
                return;
            }

            char[] separator =new char[] {';'};
            // Split keeps empty pieces: "A1;B2" gives two items, while "A1;;B2" gives three, one
            // of them empty.
            string[] references = text.Split(separator);
            foreach (String reference in references)
            {
                historyList.AddItem(new Data(reference, null, null));
            }
            return;
        }

        /// <summary>
        /// Fill in history list from set
        /// </summary>
        private void FillHistoryListFromSet()
        {
            if (null == historyList)
            {
                return;
            }

            // A value of 1 in item 16387 skips history entirely.
            if (1 == Set.GetInt(16387))
            {
                return;
            }

            HncParameterArray historyItem = Set.GetItemArray(16386);
            if (null != historyItem)
            {
                // The active sheet's name is used as a prefix to strip from history entries.
                string select = GetSheetName(GetActiveSheet());
                // Iterating backward lists the last stored entry first.
                for (int i = (historyItem.GetCount() - 1); 0 <= i; i--)
                {
                    string item;
                    string str = historyItem.GetString(i);
                    // An entry shorter than the active sheet name is compared whole.
                    string s = str.Substring(0, Math.Min(select.Length, str.Length));
                    if (s == select)//判断历史中是否有当前表名
                    {
                        // On a match, the sheet name and the one character after it are dropped.
                        // With the name "Sheet1", the entry "Sheet1!A1" becomes "A1"; entries for
                        // other sheets stay whole.
                        item = str.Substring(select.Length + 1);
                    }
                    else
                    {
                        item = str;
                    }

                    if (null != item)
                    {
                        historyList.AddItem(new Data(item, null, null));
                    }
                }

                // The array is disposed once its strings have been copied into list items.
                historyItem.Dispose();
            }

            return;
        }

        /// <summary>
        /// Fill in history list from range list
        /// </summary>
        private void FillHistoryListFromName()
        {
            if (null == historyList)
            {
                return;
            }

            // One set is reused for every index, and GetName overwrites it each time.
            HncParameterSet item = new HncParameterSet(1072);

            int sheet = GetActiveSheet();
            string name = string.Empty;

            // The name count is re-read on every iteration.
            for (int i = 1; i <= GetCellNameCount(); i++)
            {
                //* Get range item
                if (!GetName(i, item, false))
                {
                    // The first failed lookup ends the scan, so any names after it are not listed.
                    return;
                }

                int rangeSheet = (int)item.GetUInt(16386);
                // A name qualifies only when item 16388 is nonzero, 16389 is zero and 16390 is
                // nonzero.
                if ((0 != item.GetUInt(16388))
                    && (0 == item.GetUInt(16389))
                    && (0 != item.GetUInt(16390)))
                {
                    // Sheet 0 or active sheet + 1 passes; for example, with active sheet 2, names
                    // with 0 or 3 are kept.
                    if ((0 == rangeSheet) || (rangeSheet == (sheet + 1)))
                    {
                        name = item.GetString(16385);
                        // A name is skipped only when it is empty, its sheet is 0 and FindName
                        // returns an index other than i. Short-circuiting means FindName is called
                        // only in that empty, sheet-0 case.
                        if (!((string.IsNullOrEmpty(name)) && (0 == rangeSheet) && (i != FindName(name, sheet))))
                        {
                            //* Add list item
                            historyList.AddItem(new Data(name, null, null));
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Goto option dlg comand event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GotoOptionDlg_Commanding(object sender, EventArgs e)
        {
            if (null == sender)
            {
                return;
            }

            // The dialog is cancelled first; the button is then pointed at the GotoSpecialDlg
            // command, which the actor manager runs with this dialog's Marker.
            base.OnCancel();//* 取消出现这个Dlg

            //* Run goto special dlg command
            (sender as Widget).CommandRef = HclDlgApp.CommandManager.GetCommand("GotoSpecialDlg");
            Engine.ActorManager.Run(sender as Widget, this.Marker);

            return;
        }

        /// <summary>
        /// Override OK button command
        /// </summary>
        protected override void OnOK()
        {
            // Without an edit, OK does nothing and the dialog stays open.
            if (null == referenceEdit)
            {
                return;
            }

            if (null != ExecuteGoto)
            {
                if (ExecuteGoto())
                {
                    base.OnOK();
                }
                else
                {
                    // On failure the edit is cleared and the dialog stays open for another try.
                    referenceEdit.Text = "";
                    Engine.Framework.InfoMessageUsingKey("IDS_InvalidRef");
                }
            }
        }

        #endregion
    }
}
