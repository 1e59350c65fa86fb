// Stand-in for the maker's UI framework, headless: windows, dialogs and widgets (Hnc.Controls.Views, Hnc.Controls.Widgets).
using System;
using System.Collections.Generic;
using System.Linq;
using Hnc.Controls.Widgets;

namespace Hnc.Controls
{
    /// <summary>An image of the framework, known by its resource name.</summary>
    public partial class Image : IDisposable
    {
        public Image(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        private object source;

        /// <summary>The WPF bitmap of the image (kept untyped so that nothing loads WPF headless).</summary>
        public System.Windows.Media.Imaging.BitmapSource Source
        {
            get { return (System.Windows.Media.Imaging.BitmapSource)source; }
            set { source = value; }
        }

        public Image(Engine engine, System.Windows.Media.Imaging.BitmapSource bitmap)
            : this((string)null)
        {
            source = bitmap;
        }
        public int Width { get; set; }
        public int Height { get; set; }

        /// <summary>An image of a GDI bitmap the engine drew; headless the engine draws none, so null.</summary>
        public static Image CreateFromHBitmap(Engine engine, IntPtr hBitmap)
        {
            return hBitmap == IntPtr.Zero ? null : new Image("hbitmap:" + hBitmap.ToInt64());
        }

        /// <summary>How many holders share the image; Dispose gives one reference back.</summary>
        public int RefCount { get; set; }

        public bool IsDisposed { get { return RefCount <= 0; } }

        public void Dispose()
        {
            if (RefCount > 0)
                RefCount--;
        }
    }
}

namespace Hnc.Controls.Views
{
    /// <summary>The program's main window; headless.</summary>
    public partial class FrameWindow
    {
        public enum UpdatePriority
        {
            UP_IMMEDIATE, Max, ACTION_PRIORITY_NORMAL, IdleHigh,
        }

        public enum UPDATE_FLAGS : uint
        {
            UPDATE_FLAG_UPDATEOBJECT = 0x1,
        }

        public event EventHandler UpdateMenuTab;

        public void OccurUpdateMenuTabEvent()
        {
            if (UpdateMenuTab != null)
                UpdateMenuTab(this, EventArgs.Empty);
        }

        public object Marker { get; set; }

        public IntPtr GetWindowHandle(bool topLevel)
        {
            return IntPtr.Zero;
        }

        public void FocusEditingView()
        {
        }
    }

    public partial class WorkspaceItem
    {
        public object Marker { get; set; }
    }

    /// <summary>A dialog built from its layout file (res/&lt;AppName&gt;/&lt;file&gt;) into a tree of widgets;
    /// ShowDialog shows it on the screen stand-in and waits for the user's lines.</summary>
    public partial class Dialog : View
    {
        private Hnc.Controls.Panels.Panel mainPanel;
        private bool closed;

        public Dialog(Engine engine, string uxXmlPath)
            : base(engine)
        {
            UxXmlPath = uxXmlPath;
            Id = GetType().Name;
        }

        public string UxXmlPath { get; private set; }
        public bool IsModeless { get; set; }
        public bool IsShown { get; private set; }

        /// <summary>The result of the dialog's window (its native DialogImpl): true for OK, false for Cancel.</summary>
        public bool? DialogResult
        {
            get { return ((Hnc.Controls.Native.DialogImpl)GetNativeImpl()).DialogResult; }
            set { ((Hnc.Controls.Native.DialogImpl)GetNativeImpl()).DialogResult = value; }
        }

        internal override System.Windows.FrameworkElement CreateNativeImpl()
        {
            return new Hnc.Controls.Native.DialogImpl();
        }

        /// <summary>The widget the user last typed into; it keeps the focus until a line goes elsewhere.</summary>
        internal View Typing { get; set; }
        public double MinHeight { get; set; }
        public bool HelpVisibility { get; set; }

        private int buttonPanelVisibility;

        /// <summary>Whether the OK/Cancel row shows (a WPF visibility; kept as its number).</summary>
        public System.Windows.Visibility DialogButtonPanelVisibility
        {
            get { return (System.Windows.Visibility)buttonPanelVisibility; }
            set { buttonPanelVisibility = (int)value; }
        }

        /// <summary>Called before the dialog closes; a handler may cancel the close.</summary>
        public System.ComponentModel.CancelEventHandler Closing { get; set; }

        /// <summary>The root of the widgets the layout file describes.</summary>
        public Hnc.Controls.Panels.Panel MainPanel
        {
            get
            {
                if (mainPanel == null)
                    mainPanel = Hnc.Frame.Loader.UxXmlLoader.LoadLayout(Engine, UxXmlPath);
                return mainPanel;
            }
        }

        public override IView Find(string id, bool descendant = true)
        {
            return MainPanel.Find(id, descendant);
        }

        protected virtual void OnInitDialog() { IsInit = true; }
        protected virtual void OnLoaded() { }
        protected virtual void OnDefaultMeasured() { }
        protected virtual void OnInitFocus() { }
        protected virtual void OnActivated() { }
        protected virtual bool OnCheckValidateValue() { return true; }
        protected virtual void OnClosing() { }
        protected virtual void OnClosed() { }

        /// <summary>The OK button: checks the values, then closes with a true result.</summary>
        protected virtual void OnOK()
        {
            if (!OnCheckValidateValue())
                return;
            DialogResult = true;
            Close();
        }

        protected virtual void OnCancel()
        {
            DialogResult = false;
            Close();
        }

        public virtual void Close()
        {
            if (closed || !IsShown)
            {
                closed = true;
                return;
            }
            var args = new System.ComponentModel.CancelEventArgs();
            if (Closing != null)
                Closing(this, args);
            if (args.Cancel)
            {
                DialogResult = null;
                return;
            }
            OnClosing();
            closed = true;
            OnClosed();
            // A closed modeless window is gone: the framework lets the dialog go.
            if (IsModeless)
                Dispose();
        }

        private void Open()
        {
            closed = false;
            IsShown = true;
            DialogResult = null;
            Typing = null;
            // The framework builds the window's elements before the dialog sets itself up.
            GetNativeImpl();
            MainPanel.Realize();
            OnInitDialog();
            OnLoaded();
            OnDefaultMeasured();
            OnInitFocus();
            OnActivated();
            DialogScreen.ShowDialog(this);
        }

        /// <summary>Shows the dialog and reads the user's lines until it closes; the end of input is Cancel.</summary>
        public virtual bool? ShowDialog()
        {
            Open();
            ReadLines(true);
            IsShown = false;
            return DialogResult;
        }

        /// <summary>Shows a modeless dialog and reads the user's lines until it closes or the input ends;
        /// then it stays open. Shown again while open, it goes on reading.</summary>
        public virtual void Show()
        {
            if (!IsShown || closed)
                Open();
            else
                OnActivated();
            ReadLines(false);
            if (closed)
                IsShown = false;
        }

        private void ReadLines(bool modal)
        {
            while (!closed)
            {
                DialogScreen.Idle();
                string line = Hnc.Foundation.UI.Screen.Read();
                if (line == null)
                {
                    DialogScreen.LeaveTyping(this, null);
                    if (!modal)
                        return;
                    // The end of input cancels, and nothing more can be read to keep the dialog open.
                    OnCancel();
                    if (!closed)
                    {
                        DialogResult = false;
                        closed = true;
                    }
                }
                else if (!DialogScreen.Apply(this, line))
                    Hnc.Foundation.UI.Screen.Show("? " + line);
                else if (!closed && line.StartsWith("click ", StringComparison.OrdinalIgnoreCase))
                    DialogScreen.ShowDialog(this);
                if (!closed)
                    DialogResult = null;
            }
        }

        internal void PressOK() { OnOK(); }
        internal void PressCancel() { OnCancel(); }
    }

    /// <summary>The screen stand-in for dialogs: prints the named widgets and their values, and applies the user's lines.</summary>
    public static partial class DialogScreen
    {
        private static void Show(string text) { Hnc.Foundation.UI.Screen.Show(text); }

        /// <summary>The program waits for the user's next line: the dispatcher of the window's thread first runs
        /// what the dialog queued on it (BeginInvoke), as the message loop does when it is idle.</summary>
        internal static void Idle()
        {
            var frame = new System.Windows.Threading.DispatcherFrame();
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                new System.Windows.Threading.DispatcherOperationCallback(f => { ((System.Windows.Threading.DispatcherFrame)f).Continue = false; return null; }), frame);
            System.Windows.Threading.Dispatcher.PushFrame(frame);
        }

        public static void ShowDialog(Dialog dlg)
        {
            Show("[" + dlg.Id + "]" + (string.IsNullOrEmpty(dlg.Caption) ? "" : " " + dlg.Caption));
            foreach (var view in Named(dlg.MainPanel))
            {
                string value = ValueOf(view);
                Show("  " + view.Id + (value == null ? "" : " = " + value));
                var listView = view as ListView;
                for (int row = 0; listView != null && row < listView.RowCount; row++)
                    Show("    " + row + ": " + string.Join(" | ", listView.dataTable.Rows[row].ItemArray.Select(CellText)));
                ShowGridRows(view as Hnc.Controls.Panels.Grid);
            }
            Show("  (OK / Cancel / click NAME / NAME=value)");
        }

        private static IEnumerable<View> Named(View root)
        {
            foreach (var child in root.ChildViews)
            {
                if (child == null)
                    continue;
                if (!string.IsNullOrEmpty(child.Id))
                    yield return child;
                foreach (var grandChild in Named(child))
                    yield return grandChild;
            }
        }

        private static string ValueOf(View view)
        {
            var combo = view as Combo;
            if (combo != null) return combo.SelectedIndex + " " + combo.Text;
            var text = view as ITextable;
            if (text != null) return text.Text;
            // A radio group shows the place of its checked radio on its head; lists show their rows.
            var radio = view as Radio;
            if (radio != null && radio.Group[0] == radio) return radio.SelectedIndex.ToString();
            var list = view as List;
            if (list != null) return list.SelectedIndex + " [" + string.Join(", ", Enumerable.Range(0, list.ItemsCount).Select(i => list.GetItemAt(i).Caption)) + "]";
            var listView = view as ListView;
            if (listView != null) return listView.SelectedIndex + " [" + string.Join("; ", Enumerable.Range(0, listView.RowCount).Select(r =>
                string.Join(" ", Enumerable.Range(0, listView.dataTable.Columns.Count).Select(c => CellText(listView.GetItem(r, c)))))) + "]";
            var number = view as INumberEditable;
            if (number != null) return (number is Spin ? ((Spin)number).ShownText : null) ?? number.Cur.ToString(System.Globalization.CultureInfo.InvariantCulture);
            var check = view as ICheckable;
            if (check != null && !(view is Button && check.IsChecked == false)) return check.IsChecked == null ? "null" : check.IsChecked.Value.ToString();
            var select = view as ISelectable;
            if (select != null && !(view is Button)) return select.SelectedIndex.ToString();
            return view.Caption;
        }

        /// <summary>A list view cell as shown: the values of the widgets of the view it stands for, else the cell.</summary>
        private static object CellText(object cell)
        {
            var view = ListView.CellView(cell);
            return view == null ? cell : view is Hnc.Controls.Panels.Panel ? string.Join(" | ", ListView.Leaves(view).Select(ValueOf)) : ValueOf(view);
        }

        /// <summary>Whether the user can reach the view: it and every view above it shown and enabled.</summary>
        private static bool IsReachable(View view)
        {
            for (; view != null; view = view.Parent)
                if (view.Visibility != Hnc.Controls.AttrType.Visibility.Visible || !view.IsEnabled)
                    return false;
            return true;
        }

        /// <summary>The first view of a kind inside a widget (a widget that builds its parts, such as a range
        /// panel, holds its edit and button there).</summary>
        private static T Inner<T>(View view) where T : View
        {
            if (view == null)
                return null;
            if (view is T)
                return (T)view;
            var owner = View.FromNative(view.GetNativeImpl());
            var found = owner != null && owner != view ? Inner<T>(owner) : null;
            foreach (var child in view.ChildViews)
                if (found == null)
                    found = Inner<T>(child);
            return found;
        }

        /// <summary>The view a line names: the one the user can reach where several bear the id (a range
        /// panel and its stand-in while picking), else the first. While picking with a panel made in code
        /// (no id), the hidden button that started the pick names the pick-mode holder: the one child of the
        /// dialog left to reach, holding the panel's edit (with the focus) and pick button.</summary>
        private static View Target(Dialog dlg, string id)
        {
            var found = dlg.Find(id, true) as View;
            if (found == null || IsReachable(found))
                return found;
            var shown = dlg.MainPanel.Children.Where(IsReachable).ToList();
            var edit = found is Button && shown.Count == 1 && shown[0].Id == null ? Inner<Edit>(shown[0]) : null;
            var holder = edit != null && edit.IsFocused && ListView.Leaves(shown[0]).Count() == 2 ? shown[0] : null;
            return Named(dlg.MainPanel).FirstOrDefault(v => v.Id == id && IsReachable(v)) ?? holder ?? found;
        }

        /// <summary>The user leaves the widget typed into (as with Tab) when a line goes to another one.</summary>
        internal static void LeaveTyping(Dialog dlg, View next)
        {
            var typing = dlg.Typing;
            if (typing == null || typing == next)
                return;
            dlg.Typing = null;
            var edit = Inner<Edit>(typing);
            if (edit != null)
                edit.RaiseLostFocus();
            if (typing is Edit)
                ((Edit)typing).OnCommanding();
            // The focus moves before the next widget takes the input: what the move queued runs first.
            Idle();
        }

        /// <summary>Applies one line to the dialog; false when the line names nothing the dialog can take.</summary>
        public static bool Apply(Dialog dlg, string line)
        {
            bool ok = string.Equals(line, "OK", StringComparison.OrdinalIgnoreCase);
            if (ok || string.Equals(line, "Cancel", StringComparison.OrdinalIgnoreCase))
            {
                // OK is the layout's OK button where it has one, refused while the button is not there to press.
                var okButton = ok ? dlg.Find("IDC_Ok", true) as View : null;
                if (okButton != null && !IsReachable(okButton))
                    return false;
                LeaveTyping(dlg, okButton);
                if (ok) dlg.PressOK(); else dlg.PressCancel();
                return true;
            }
            if (line.StartsWith("click ", StringComparison.OrdinalIgnoreCase))
            {
                string name = line.Substring(6).Trim();
                var widget = Target(dlg, name) as Widget;
                if (widget == null || !IsReachable(widget))
                    return false;
                LeaveTyping(dlg, widget);
                // What leaving queued may have rebuilt the widgets (a list view's rows): the name is found again.
                widget = Target(dlg, name) as Widget ?? widget;
                if (widget is DialogButton && widget.Id == "IDC_Ok") { dlg.PressOK(); return true; }
                if (widget is DialogButton && widget.Id == "IDC_Cancel") { dlg.PressCancel(); return true; }
                var check = widget as Check;
                var button = widget as Button ?? (widget is ITextable || widget is Hnc.Controls.Panels.Panel ? Inner<Button>(widget) : null);
                if (check != null)
                {
                    check.IsChecked = check is Radio || check.IsChecked != true;
                    Committed(check);
                }
                else if (button != null) button.Click();
                else widget.OnCommanding();
                return true;
            }
            int eq = line.IndexOf('=');
            if (eq <= 0)
                return false;
            string id = line.Substring(0, eq).Trim();
            var view = Target(dlg, id);
            string value = line.Substring(eq + 1);
            if (view == null || !IsReachable(view))
                return false;
            LeaveTyping(dlg, view);
            view = Target(dlg, id) ?? view;
            var culture = System.Globalization.CultureInfo.InvariantCulture;
            // While picking, a line naming the range panel goes to the panel's edit in the pick-mode holder.
            var text = view as ITextable ?? (view is Hnc.Controls.Panels.Panel && (dlg.Find(id, true) is ITextable || view.Id != id) ? Inner<Edit>(view) : null);
            var combo = view as Combo;
            var number = view as INumberEditable;
            var checkable = view as Check;
            var select = view as ISelectable;
            var list = view as List;
            int index;
            double d;
            bool b;
            if (text != null && combo == null)
            {
                // Typed into: the widget takes the focus and keeps it until the user moves on.
                if (dlg.Typing != view)
                {
                    dlg.Typing = view;
                    var edit = Inner<Edit>(view);
                    if (edit != null)
                        edit.RaiseGotFocus();
                }
                // A text box takes no more characters than its MaxLength.
                var typed = text as Edit;
                if (typed != null) typed.Type(typed.MaxLength > 0 && value.Length > typed.MaxLength ? value.Substring(0, typed.MaxLength) : value); else text.Text = value;
                return true;
            }
            // A combo takes typed text only where it is editable; elsewhere the user picks a row by its number
            // (or its caption, as a combo's text search finds it).
            if (combo != null)
            {
                if (int.TryParse(value, out index)) { combo.OpenDropDown(); combo.SelectedIndex = index; }
                else if (combo.IsEditable || Enumerable.Range(0, combo.ItemsCount).Any(i => combo.GetItemAt(i).Caption == value)) combo.Text = value;
                else return false;
            }
            else if (number != null && double.TryParse(value, System.Globalization.NumberStyles.Float, culture, out d)) number.Cur = d;
            else if (checkable != null && bool.TryParse(value, out b)) checkable.IsChecked = b;
            else if (view is Radio && int.TryParse(value, out index) && (index < 0 || index >= ((Radio)view).Group.Count)) return false;
            else if (select != null && int.TryParse(value, out index)) select.SelectedIndex = index;
            else if (list != null && int.TryParse(value, out index)) { if (!list.PassesCheckValid()) return true; list.SelectedIndex = index; }
            else if (view is ISelectable && int.TryParse(value, out index)) ((ISelectable)view).SelectedIndex = index;
            else return false;
            Committed(view is Radio ? ((Radio)view).Group.FirstOrDefault(r => r.IsChecked == true) ?? view : view);
            return true;
        }

        /// <summary>The user's change of a widget's value: it raises Commanding (a radio with the head of its group).</summary>
        private static void Committed(View view)
        {
            var radio = view as Radio;
            if (radio != null)
                radio.OnUserChecked();
            else if (view is Widget)
                ((Widget)view).OnCommanding();
        }
    }
}

namespace Hnc.Controls.Native
{
    /// <summary>The native window of a dialog: an inert placeholder that keeps the window's result.</summary>
    public partial class DialogImpl : System.Windows.Window
    {
    }
}
