// Stand-in for the maker's UI framework, headless: windows, dialogs and widgets (Hnc.Controls.Views, Hnc.Controls.Widgets).
using System;
using System.Collections.Generic;
using Hnc.Controls.Widgets;

namespace Hnc.Controls
{
    /// <summary>An image of the framework, known by its resource name.</summary>
    public class Image : IDisposable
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

    public class WorkspaceItem
    {
        public object Marker { get; set; }
    }

    /// <summary>A dialog built from its layout file (res/&lt;AppName&gt;/&lt;file&gt;) into a tree of widgets;
    /// ShowDialog shows it on the screen stand-in and waits for the user's lines.</summary>
    public class Dialog : View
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
        public bool? DialogResult { get; set; }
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

        protected virtual void OnInitDialog() { }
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
        }

        private void Open()
        {
            closed = false;
            IsShown = true;
            DialogResult = null;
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
            while (!closed)
            {
                string line = Hnc.Foundation.UI.Screen.Read();
                if (line == null)
                {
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
                if (!closed)
                    DialogResult = null;
            }
            IsShown = false;
            return DialogResult;
        }

        /// <summary>Shows a modeless dialog; it stays open.</summary>
        public virtual void Show()
        {
            Open();
        }

        internal void PressOK() { OnOK(); }
        internal void PressCancel() { OnCancel(); }
    }

    /// <summary>The screen stand-in for dialogs: prints the named widgets and their values, and applies the user's lines.</summary>
    public static class DialogScreen
    {
        private static void Show(string text) { Hnc.Foundation.UI.Screen.Show(text); }

        public static void ShowDialog(Dialog dlg)
        {
            Show("[" + dlg.Id + "]");
            foreach (var view in Named(dlg.MainPanel))
            {
                string value = ValueOf(view);
                Show("  " + view.Id + (value == null ? "" : " = " + value));
            }
            Show("  (OK / Cancel / click NAME / NAME=value)");
        }

        private static IEnumerable<View> Named(View root)
        {
            var panel = root as Hnc.Controls.Panels.Panel;
            var menu = root as Hnc.Controls.Widgets.MenuItemBase;
            IEnumerable<View> children = panel != null ? panel.Children : menu != null ? menu.Items : null;
            if (children == null)
                yield break;
            foreach (var child in children)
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
            var edit = view as Hnc.Controls.Widgets.Edit;
            if (edit != null) return edit.Text;
            var combo = view as Hnc.Controls.Widgets.Combo;
            if (combo != null) return combo.SelectedIndex + " " + combo.Text;
            var number = view as Hnc.Controls.Widgets.INumberEditable;
            if (number != null) return number.Cur.ToString(System.Globalization.CultureInfo.InvariantCulture);
            var check = view as Hnc.Controls.Widgets.Check;
            if (check != null) return check.IsChecked == null ? "null" : check.IsChecked.Value.ToString();
            var select = view as Hnc.Controls.Widgets.ISelectEditable;
            if (select != null) return select.SelectedIndex.ToString();
            return view.Caption;
        }

        /// <summary>Applies one line to the dialog; false when the line names nothing the dialog has.</summary>
        public static bool Apply(Dialog dlg, string line)
        {
            if (string.Equals(line, "OK", StringComparison.OrdinalIgnoreCase)) { dlg.PressOK(); return true; }
            if (string.Equals(line, "Cancel", StringComparison.OrdinalIgnoreCase)) { dlg.PressCancel(); return true; }
            if (line.StartsWith("click ", StringComparison.OrdinalIgnoreCase))
            {
                var widget = dlg.Find(line.Substring(6).Trim(), true) as Hnc.Controls.Widgets.Widget;
                if (widget == null || !widget.IsEnabled)
                    return false;
                var button = widget as Hnc.Controls.Widgets.Button;
                if (button != null) button.Click(); else widget.OnCommanding();
                return true;
            }
            int eq = line.IndexOf('=');
            if (eq <= 0)
                return false;
            var view = dlg.Find(line.Substring(0, eq).Trim(), true) as View;
            string value = line.Substring(eq + 1);
            if (view == null || !view.IsEnabled)
                return false;
            var culture = System.Globalization.CultureInfo.InvariantCulture;
            var edit = view as Hnc.Controls.Widgets.Edit;
            var combo = view as Hnc.Controls.Widgets.Combo;
            var number = view as Hnc.Controls.Widgets.INumberEditable;
            var check = view as Hnc.Controls.Widgets.Check;
            var select = view as Hnc.Controls.Widgets.ISelectEditable;
            int index;
            double d;
            bool b;
            if (edit != null) edit.Text = value;
            else if (combo != null) { if (int.TryParse(value, out index)) combo.SelectedIndex = index; else combo.Text = value; }
            else if (number != null && double.TryParse(value, System.Globalization.NumberStyles.Float, culture, out d)) number.Cur = d;
            else if (check != null && bool.TryParse(value, out b)) check.IsChecked = b;
            else if (select != null && int.TryParse(value, out index)) select.SelectedIndex = index;
            else return false;
            return true;
        }
    }
}
