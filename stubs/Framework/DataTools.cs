// Stand-in for the maker's UI framework, headless: what the data tool dialogs and the filter menus use of it
// (tabs, list view headers, checkable list items, combo and grid mirrors, the tree view's WPF side, menu layouts).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml;
using Hnc.Controls.Native;
using Hnc.Controls.Views;

namespace Hnc.Controls.Widgets
{
    public partial class Combo : ISelectable
    {
        private ComboImpl impl;

        public System.Windows.Thickness Margin { get; set; }

        /// <summary>The combo's native element as the grid's mirror hands it out.</summary>
        internal ComboImpl Impl
        {
            get { return impl ?? (impl = new ComboImpl(this)); }
        }

        /// <summary>The place of the first item whose caption begins with the text (any case), or -1.</summary>
        public int FindString(string text)
        {
            return items.FindIndex(i => i.Caption != null && text != null && i.Caption.StartsWith(text, StringComparison.CurrentCultureIgnoreCase));
        }

        public void RemoveItemAt(int index)
        {
            if (index < 0 || index >= items.Count)
                return;
            items.RemoveAt(index);
            if (selectedIndex == index)
                selectedIndex = -1;
            else if (selectedIndex > index)
                selectedIndex--;
        }
    }

    /// <summary>A list item with a check box.</summary>
    public partial class CheckableData : Data
    {
        public CheckableData(string caption, Image image, object tag)
            : base(caption, image, tag)
        {
        }

        public bool IsChecked { get; set; }
    }

    public partial class List
    {
        /// <summary>The rows whose check box is checked; setting them checks exactly those (null: none).</summary>
        public List<int> CheckedItemIndexes
        {
            get { return items.Select((d, i) => d is CheckableData && ((CheckableData)d).IsChecked ? i : -1).Where(i => i >= 0).ToList(); }
            set
            {
                for (int i = 0; i < items.Count; i++)
                {
                    var data = items[i] as CheckableData;
                    if (data != null)
                        data.IsChecked = value != null && value.Contains(i);
                }
                NotifyValueChanged();
            }
        }
    }

    public partial class ListView
    {
        /// <summary>The WPF header of a column; headless there is none.</summary>
        public System.Windows.Controls.GridViewColumnHeader GetColumnHeader(int index)
        {
            return null;
        }
    }

    /// <summary>Pages of widgets, one of them shown.</summary>
    public partial class Tab
    {
        public TabItem SelectedTabItem
        {
            get { return selectedIndex >= 0 && selectedIndex < Children.Count ? Children[selectedIndex] as TabItem : null; }
        }
    }

    /// <summary>One page of a tab.</summary>
    public partial class TabItem
    {
        private TabItemImpl impl;

        /// <summary>The page's native tab header.</summary>
        public TabItemImpl Impl
        {
            get { return impl ?? (impl = new TabItemImpl()); }
        }
    }

    public partial class TreeView
    {
        public double? DefaultWidth { get; set; }
        public double? DefaultHeight { get; set; }

        /// <summary>The widget that edits the tree's nodes in place, when the layout gives one.</summary>
        public TreeAgent TreeAgent { get; set; }

        /// <summary>Makes the tree's WPF element; the framework calls it when it builds the window, which
        /// does not happen headless.</summary>
        protected virtual TreeViewImpl OnCreateTreeViewImpl()
        {
            return null;
        }
    }

    /// <summary>Edits a tree's nodes in place.</summary>
    public partial class TreeAgent : Widget
    {
        public TreeAgent(Engine engine)
            : base(engine)
        {
        }

        public TreeView Owner { get; private set; }

        public static TreeAgent Create(Engine engine, TreeView owner)
        {
            return new TreeAgent(engine) { Owner = owner };
        }
    }
}

namespace Hnc.Controls.Panels
{
    public partial class Grid
    {
        private GridImpl impl;

        public System.Windows.Thickness Margin { get; set; }
        public System.Windows.Thickness ItemMargin { get; set; }

        /// <summary>The grid's native element: a mirror whose children are the children's elements.</summary>
        public GridImpl Impl
        {
            get { return impl ?? (impl = new GridImpl(this)); }
        }
    }
}

namespace Hnc.Controls.Native
{
    /// <summary>A grid's native element, mirroring the grid: a combo child appears as its ComboImpl.</summary>
    public partial class GridImpl
    {
        private readonly Hnc.Controls.Panels.Grid grid;

        internal GridImpl(Hnc.Controls.Panels.Grid grid)
        {
            this.grid = grid;
        }

        public IList<object> Children
        {
            get { return grid.Children.Select(c => c is Widgets.Combo ? ((Widgets.Combo)c).Impl : (object)c).ToList(); }
        }
    }

    /// <summary>A combo's native element, mirroring the combo's selection.</summary>
    public partial class ComboImpl
    {
        private readonly Widgets.Combo combo;

        internal ComboImpl(Widgets.Combo combo)
        {
            this.combo = combo;
        }

        public int SelectedIndex
        {
            get { return combo.SelectedIndex; }
            set { combo.SelectedIndex = value; }
        }
    }

    /// <summary>A tab page's native header: its mouse event is never raised headless.</summary>
    public partial class TabItemImpl
    {
        private Delegate previewMouseLeftButtonDown;

        public event System.Windows.Input.MouseButtonEventHandler PreviewMouseLeftButtonDown
        {
            add { previewMouseLeftButtonDown = Delegate.Combine(previewMouseLeftButtonDown, value); }
            remove { previewMouseLeftButtonDown = Delegate.Remove(previewMouseLeftButtonDown, value); }
        }
    }

    // The WPF side of the framework's tree, buttons and check boxes: compiled against WPF, not run headless.

    /// <summary>The WPF tree that shows a TreeView widget.</summary>
    public partial class TreeViewImpl : System.Windows.Controls.TreeView, IDisposable
    {
        public TreeViewImpl(Hnc.Controls.Widgets.TreeView owner)
        {
            Owner = owner;
        }

        public Hnc.Controls.Widgets.TreeView Owner { get; private set; }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>The framework's WPF button; Commanding is its click as a command (never raised headless).</summary>
    public partial class ButtonImpl : System.Windows.Controls.Button, IDisposable
    {
        public event EventHandler Commanding;

        public void Dispose()
        {
        }
    }

    /// <summary>The framework's WPF check box.</summary>
    public partial class CheckBoxImpl : System.Windows.Controls.CheckBox, IDisposable
    {
        public void Dispose()
        {
        }
    }
}

namespace Hnc.Util
{
    public static partial class KeyUtil
    {
        /// <summary>The element the key would move the keyboard focus to; headless nothing has the focus.</summary>
        public static System.Windows.DependencyObject PredictFocus(System.Windows.Input.Key key)
        {
            return null;
        }
    }
}

namespace Hnc.Frame.UxXml
{
    public static partial class AttributeName
    {
        public const string DefaultWidth = "DefaultWidth";
        public const string DefaultHeight = "DefaultHeight";
    }

    /// <summary>Element names of the layout files.</summary>
    public static partial class ElementName
    {
        public const string TreeAgent = "TreeAgent";
        public const string TreeViewItem = "TreeViewItem";
    }
}

namespace Hnc.Frame.Loader
{
    public partial class Loader
    {
        public static bool HasChildNodes(XmlNode node)
        {
            return node != null && node.HasChildNodes;
        }
    }

    public partial class UxXmlLoader
    {
        /// <summary>Builds the view of one layout node for the frame's control engine.</summary>
        public View LoadView(XmlNode node)
        {
            return LoadView(Engine.ControlEngine, node, Hnc.Controls.ContainerType.None);
        }

        /// <summary>Gives a context menu the items its layout lists: the &lt;ContextMenu Id="..."&gt; node of
        /// contextmenus.xml in the resource folder that bears the menu's name; false when there is none.</summary>
        internal static bool LoadMenuItems(ContextMenu menu, string name)
        {
            var engine = menu.Engine;
            string path = Path.Combine(engine.PathManager.ResourceAppDir, "contextmenus.xml");
            bool found = false;
            if (!File.Exists(path))
                return found;
            var document = new XmlDocument();
            document.Load(path);
            var loader = engine.FrameEngine == null ? new UxXmlLoader(null) : engine.FrameEngine.UxXmlLoader;
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                if (node.Attributes == null || node.Attributes["Id"] == null || node.Attributes["Id"].Value != name)
                    continue;
                found = true;
                foreach (XmlNode child in node.ChildNodes)
                    menu.Add(loader.LoadView(engine, child, Hnc.Controls.ContainerType.DropDown));
            }
            return found;
        }
    }
}

namespace Hnc.Controls.Manager
{
    /// <summary>The skin's resources by key; like a WPF resource dictionary, a key the skin lacks gives null.</summary>
    internal sealed class SkinDictionary : Dictionary<string, object>, IDictionary<string, object>
    {
        object IDictionary<string, object>.this[string key]
        {
            get { object value; return key != null && TryGetValue(key, out value) ? value : null; }
            set { this[key] = value; }
        }
    }
}
