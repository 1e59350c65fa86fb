// Stand-in for the pieces of the maker's UI framework that only the equation editor (003) uses, headless:
// the frame window it opens (FrameManager.CreateFrame, the FrameWindow's events, menu tabs, updates,
// shortcuts and tool panels), the host notifications its updaters compare flags with (HmiNotifier), the id
// of a selectable widget, and the Win32 calls of its view host. Members typed with WPF types appear only in
// signatures (events of WPF delegate types are kept in plain Delegate fields), so no WPF type is loaded here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hnc.Controls
{
    /// <summary>Which shortcut table a key is looked up in.</summary>
    public enum ShortCutMode
    {
        Global,
    }

    /// <summary>What the host says changed; the numbers are the editor's update flags (Init 0, caret moved 2).</summary>
    public enum HmiNotifier
    {
        Update = 0,
        Change = 2,
    }

    public static partial class SelectEditableExtensions
    {
        extension(ISelectEditable editable)
        {
            /// <summary>The id of the view that is the selectable widget.</summary>
            public string Id
            {
                get
                {
                    var view = editable as IView;
                    return view == null ? null : view.Id;
                }
            }
        }
    }
}

namespace Hnc.Controls.Native
{
    /// <summary>The Win32 calls of the equation editor's view host; headless there is no window to call.</summary>
    public static partial class MathEditorNativeMethods
    {
        extension(NativeMethods)
        {
            /// <summary>The window that has the keyboard focus; none headless.</summary>
            public static IntPtr GetFocus()
            {
                return IntPtr.Zero;
            }

            /// <summary>Asks a window to repaint; true when there is a window to ask.</summary>
            public static bool InvalidateRect(IntPtr hWnd, IntPtr rect, bool erase)
            {
                return hWnd != IntPtr.Zero;
            }
        }
    }
}

namespace Hnc.Controls.Views
{
    public delegate void FrameEventHandler(FrameWindow frame);

    /// <summary>A tool panel of the frame (its toolbox or toolbar).</summary>
    public partial class FramePanel
    {
        public FramePanel()
        {
            IsShowContextMenu = true;
        }

        public bool IsShowContextMenu { get; private set; }

        private System.Windows.FrameworkElement impl;

        /// <summary>The WPF element of the panel: an inert placeholder, made on the first call.</summary>
        public System.Windows.FrameworkElement Impl
        {
            get { return impl ?? (impl = new System.Windows.FrameworkElement()); }
        }

        public void SetShowContextMenu(bool show)
        {
            IsShowContextMenu = show;
        }
    }

    public partial class FrameWindow
    {
        private readonly List<Widget> widgets = new List<Widget>();
        private readonly List<string> shownMenuTabs = new List<string>();
        private readonly FramePanel toolBoxPanel = new FramePanel();
        private readonly FramePanel toolBarPanel = new FramePanel();
        private Delegate keyDown;
        private Delegate sizeChanged;

        /// <summary>The control engine whose commands the frame runs and updates.</summary>
        public Engine Engine { get; internal set; }

        /// <summary>The widgets of the frame's ribbon and toolbars that show commands (built from the application's
        /// frame layout).</summary>
        public IList<Widget> Widgets { get { return widgets; } }

        /// <summary>The content of the frame's document area.</summary>
        public object View { get; set; }

        public IntPtr OwnerHandle { get; private set; }
        public IList<string> ShownMenuTabs { get { return shownMenuTabs; } }
        public string SelectedMenuTab { get; private set; }
        public bool IsShown { get; private set; }
        public FramePanel ToolBoxPanel { get { return toolBoxPanel; } }
        public FramePanel ToolBarPanel { get { return toolBarPanel; } }

        public event FrameEventHandler Loaded;
        public event FrameEventHandler Activated;
        public event FrameEventHandler Deactivated;
        public event CancelEventHandler Closing;
        public event EventHandler LocationChanged;

        /// <summary>Raised once the frame has closed; CreateFrame attaches the creator's handler.</summary>
        internal event FrameEventHandler Closed;

        public event System.Windows.Input.KeyEventHandler KeyDown
        {
            add { keyDown = Delegate.Combine(keyDown, value); }
            remove { keyDown = Delegate.Remove(keyDown, value); }
        }

        public event System.Windows.SizeChangedEventHandler SizeChanged
        {
            add { sizeChanged = Delegate.Combine(sizeChanged, value); }
            remove { sizeChanged = Delegate.Remove(sizeChanged, value); }
        }

        private System.Windows.Window nativeImpl;

        /// <summary>The native window of the frame: an inert placeholder Window.</summary>
        public System.Windows.FrameworkElement GetNativeImpl()
        {
            if (nativeImpl == null)
                nativeImpl = new System.Windows.Window();
            return nativeImpl;
        }

        /// <summary>Shows the menu tabs with these ids (hides them when show is false).</summary>
        public void ShowMenuTabs(string[] ids, bool show)
        {
            foreach (var id in ids ?? new string[0])
            {
                shownMenuTabs.Remove(id);
                if (show)
                    shownMenuTabs.Add(id);
            }
        }

        public void SelectMenuTab(string id, bool fromUser, bool focus)
        {
            SelectedMenuTab = id;
        }

        public void SetOwnerFromHandle(IntPtr ownerHandle)
        {
            OwnerHandle = ownerHandle;
        }

        /// <summary>Runs the updater of each command widget of the frame with the flag.</summary>
        public void Update(int flag)
        {
            if (Engine == null)
                return;
            foreach (var widget in widgets.ToList())
                Engine.UpdaterManager.Update(widget, widget.CommandRef ?? Engine.FrameSite.GetCommand(widget.Command), flag);
        }

        /// <summary>Headless there is no queue: the update runs at once.</summary>
        public void UpdateUsingPriority(int flag, UpdatePriority priority)
        {
            Update(flag);
        }

        /// <summary>The command a key runs; headless no key table is loaded, so none.</summary>
        public Command ProcessShortCut(System.Windows.Input.KeyEventArgs e, ShortCutMode mode, bool run)
        {
            return null;
        }

        /// <summary>Shows the frame until it closes. The screen: raises Loaded and brings the ribbon up to date
        /// (flag -1), then each line of input names a command to run as a click would, or gives a ribbon widget a
        /// value (<see cref="Apply"/>); "Close" or the end of input closes the frame.</summary>
        public void ShowDialog()
        {
            IsShown = true;
            if (Loaded != null)
                Loaded(this);
            Update(-1);
            while (IsShown)
            {
                string line = Hnc.Foundation.UI.Screen.Read();
                if (line == null || line == "Close")
                {
                    Close();
                    if (line == null)
                        break;
                }
                else if (line.Length > 0 && Engine != null)
                    Apply(line);
            }
        }

        /// <summary>One line of the frame's screen: a command name runs it; "&lt;widget id&gt;=&lt;value&gt;" (or the widget's
        /// command, where one widget has it) gives that ribbon widget the value (RibbonScreen.Apply); an id that two
        /// widgets bear is named "&lt;command&gt;.&lt;id&gt;". A line that names no command or widget is reported, as is a value refused.</summary>
        private void Apply(string line)
        {
            int eq = line.IndexOf('=');
            string name = (eq < 0 ? line : line.Substring(0, eq)).Trim();
            var named = widgets.Where(w => w.Id == name || w.Command == name || w.Command + "." + w.Id == name).ToList();
            if (eq < 0 && Engine.FrameSite.GetCommand(name) != null)
                Engine.ActorManager.Run(name, Marker);
            else if (eq < 0 || named.Count == 0)
                Hnc.Foundation.UI.Screen.Show("unknown " + (eq < 0 ? "command " : "widget ") + name);
            else if (named.Count > 1)
                Hnc.Foundation.UI.Screen.Show("? " + line + " (" + string.Join(", ", named.Select(w => w.Command + "." + w.Id)) + ")");
            else if (!RibbonScreen.Apply(named[0], line.Substring(eq + 1).Trim()))
                Hnc.Foundation.UI.Screen.Show("? " + line);
        }

        /// <summary>Asks Closing; unless a handler cancels, the frame closes and Closed is raised.</summary>
        public void Close()
        {
            var args = new CancelEventArgs();
            if (Closing != null)
                Closing(this, args);
            if (args.Cancel)
                return;
            IsShown = false;
            if (Closed != null)
                Closed(this);
        }
    }
}

namespace Hnc.Frame
{
    public partial class FrameManager
    {
        internal FrameManager(FrameEngine owner)
            : this()
        {
            Owner = owner;
        }

        public FrameEngine Owner { get; private set; }

        /// <summary>Creates the application's frame window, which becomes the current frame. The three
        /// switches choose the window's decorations, which a headless frame does not have.</summary>
        public FrameWindow CreateFrame(FrameEventHandler closed, bool option1, bool option2, bool option3)
        {
            var engine = Owner == null ? null : Owner.ControlEngine;
            var frame = new FrameWindow { Engine = engine };
            if (engine != null)
                foreach (var widget in RibbonScreen.Load(engine))
                    frame.Widgets.Add(widget);
            if (closed != null)
                frame.Closed += closed;
            CurrentFrame = frame;
            if (engine != null)
                engine.FrameSite.CurrentFrame = frame;
            return frame;
        }
    }
}
