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
        public System.Windows.Media.Imaging.BitmapSource Source { get; set; }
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

    /// <summary>A dialog built from its layout file.</summary>
    public class Dialog : IDisposable
    {
        public Dialog(Engine engine, string uxXmlPath)
        {
            Engine = engine;
            UxXmlPath = uxXmlPath;
            Name = GetType().Name;
        }

        public Engine Engine { get; private set; }
        public string UxXmlPath { get; private set; }
        public string Name { get; set; }
        public bool IsDisposed { get; private set; }
        public bool IsModeless { get; set; }
        public bool? DialogResult { get; set; }

        public virtual void Close()
        {
        }

        public virtual bool? ShowDialog()
        {
            return DialogResult;
        }

        public virtual void Show()
        {
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
