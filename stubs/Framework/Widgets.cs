// Stand-in for the maker's UI framework, headless: views and widgets (Hnc.Controls.Views.View,
// Hnc.Controls.Widgets, Hnc.Controls.Panels), their attribute types (Hnc.Controls.AttrType), tree data
// (Hnc.Controls.TreeViewData) and the native helpers the widgets name (Hnc.Controls.Native).
// Widgets keep their state and raise their events when it changes. Members typed with WPF types
// (GetNativeImpl, OnRender, WPF-typed events) appear only in signatures: events of WPF delegate types
// are kept in plain Delegate fields and raised with DynamicInvoke, so no WPF type is loaded here.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hnc.Controls.AttrType
{
    /// <summary>Whether a view shows.</summary>
    public enum Visibility
    {
        Visible = 0,
        Hidden = 1,
        Collapsed = 2,
        Disable = 3,
        Editing = 4,
    }

    public enum VertAlign
    {
        Top,
        Center,
        Bottom,
        Stretch,
    }

    public enum HorizAlign
    {
        Left,
        Center,
        Right,
        Stretch,
    }
}

namespace Hnc.Controls
{
    /// <summary>How a popup may be resized by the user.</summary>
    public enum ResizeType
    {
        NONE,
        Width,
        Height,
        Both,
    }

    /// <summary>Raises events whose delegate type is a WPF type without naming that type at run time.</summary>
    internal static class EventRaiser
    {
        public static void Raise(Delegate handlers, object sender, object args)
        {
            if (handlers != null)
                handlers.DynamicInvoke(sender, args);
        }
    }

    /// <summary>One node of a tree view: caption, tag, children, expanded and selected states.</summary>
    public partial class TreeViewData
    {
        private readonly ObservableCollection<TreeViewData> items = new ObservableCollection<TreeViewData>();
        private bool isExpanded;
        private bool isSelected;

        public TreeViewData(string caption, Image image, object tag)
        {
            Caption = caption;
            Image = image;
            Tag = tag;
        }

        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public TreeViewData Parent { get; internal set; }
        public ObservableCollection<TreeViewData> Items { get { return items; } }

        /// <summary>The tree view that shows this node (set when added).</summary>
        internal Hnc.Controls.Widgets.TreeView Owner { get; set; }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (isExpanded == value)
                    return;
                isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected == value)
                    return;
                isSelected = value;
                if (value && Owner != null)
                    Owner.OnDataSelected(this);
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>Raised with the property's name when the user changes a state of the node.</summary>
        public event PropertyChangedEventHandler Commanding;

        public void AddItem(TreeViewData item)
        {
            if (item == null)
                return;
            item.Parent = this;
            item.Owner = Owner;
            items.Add(item);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = Commanding;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>A tree node with a three-state check box. Setting IsChecked is a user change and raises
    /// Commanding; SetCheck changes the state quietly, as code does.</summary>
    public partial class CheckableTreeViewData : TreeViewData
    {
        private bool? isChecked = false;

        public CheckableTreeViewData(string caption, Image image, object tag)
            : base(caption, image, tag)
        {
        }

        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        public void SetCheck(bool? value)
        {
            isChecked = value;
        }
    }
}

namespace Hnc.Controls.Views
{
    public partial interface IView
    {
        string Id { get; set; }
    }

    /// <summary>The base of every view: id, state, size, children lookup and disposal.</summary>
    public partial class View : IView, IEventLocker, IDisposable
    {
        private AttrType.Visibility visibility;
        private bool isEnabled = true;

        public View(Engine engine)
        {
            Engine = engine;
        }

        public Engine Engine { get; private set; }
        public string Id { get; set; }

        /// <summary>The view's name in its layout; the same as its id.</summary>
        public string Name
        {
            get { return Id; }
            set { Id = value; }
        }

        public View Parent { get; internal set; }
        public string Caption { get; set; }
        public string Mnemonic { get; set; }
        public object Tag { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public AttrType.VertAlign VertAlign { get; set; }
        public AttrType.HorizAlign HorizAlign { get; set; }
        public bool IsFocused { get; private set; }
        public bool IsDisposed { get; private set; }

        /// <summary>The actual size is the native element's (so reading it realizes the view); headless there
        /// is no layout pass: it is the size asked for.</summary>
        public double ActualWidth { get { GetNativeImpl(); return Width > 0 ? Width : 0; } }

        public double ActualHeight { get { GetNativeImpl(); return Height > 0 ? Height : 0; } }

        public virtual AttrType.Visibility Visibility
        {
            get { return visibility; }
            set { visibility = value; }
        }

        public virtual bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        public virtual bool IsEventLock { get; set; }

        public virtual void Focus()
        {
            IsFocused = true;
        }

        /// <summary>The view with this id among the children (and their children when descendant is true).</summary>
        public virtual IView Find(string id, bool descendant = true)
        {
            return null;
        }

        public virtual void Update(int flag)
        {
        }

        /// <summary>Hands the mnemonic keys to the container that owns them; a plain view has none.</summary>
        public virtual Hnc.Controls.IMnemonicContainer DoMnemonic()
        {
            return null;
        }

        private System.Windows.FrameworkElement nativeImpl;
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<System.Windows.FrameworkElement, View> owners =
            new System.Runtime.CompilerServices.ConditionalWeakTable<System.Windows.FrameworkElement, View>();

        /// <summary>The native element of the view: one inert placeholder per view, made on the first call.</summary>
        public virtual System.Windows.FrameworkElement GetNativeImpl()
        {
            if (nativeImpl == null)
            {
                nativeImpl = CreateNativeImpl();
                owners.Add(nativeImpl, this);
                // The element holds the elements of the views below.
                foreach (var child in ChildViews.ToList())
                    if (child != null)
                        child.GetNativeImpl();
            }
            return nativeImpl;
        }

        /// <summary>Makes the placeholder element of this kind of view.</summary>
        internal virtual System.Windows.FrameworkElement CreateNativeImpl()
        {
            return new System.Windows.FrameworkElement();
        }

        /// <summary>The view whose placeholder element this is.</summary>
        internal static View FromNative(System.Windows.FrameworkElement element)
        {
            View view;
            return element != null && owners.TryGetValue(element, out view) ? view : null;
        }

        /// <summary>Realizes the view and all views below it, as the framework does when it builds a window;
        /// a widget that builds its parts in GetNativeImpl has them afterwards.</summary>
        internal void Realize()
        {
            var owner = FromNative(GetNativeImpl());
            if (owner != null && owner != this)
                owner.Realize();
            foreach (var child in ChildViews.ToList())
                if (child != null)
                    child.Realize();
        }

        /// <summary>The views directly below this one.</summary>
        internal virtual IEnumerable<View> ChildViews
        {
            get { return Enumerable.Empty<View>(); }
        }

        internal void SetFocused(bool focused)
        {
            IsFocused = focused;
        }

        /// <summary>Raised when a widget's value changes, from code or from the user (the binder follows it).</summary>
        internal static event Action ValueChanged;

        protected internal static void NotifyValueChanged()
        {
            var handler = ValueChanged;
            if (handler != null)
                handler();
        }

        protected virtual void Dispose(bool disposing)
        {
            IsDisposed = true;
        }

        public virtual void Dispose()
        {
            Dispose(true);
        }

        /// <summary>Searches a list of child views by id, depth first: each child, then the views below it,
        /// before the next child (so a view below an earlier child comes before a later child of that id).</summary>
        internal static IView FindIn(IEnumerable<View> children, string id, bool descendant)
        {
            if (id == null)
                return null;
            foreach (var child in children)
            {
                if (child == null)
                    continue;
                if (child.Id == id)
                    return child;
                var found = descendant ? child.Find(id, true) : null;
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}

namespace Hnc.Controls.Widgets
{
    /// <summary>The base of the widgets: a command, a container type and the Commanding event.</summary>
    public partial class Widget : View
    {
        private string command;

        public Widget(Engine engine)
            : base(engine)
        {
        }

        /// <summary>The name of the widget's command.</summary>
        public string Command
        {
            get { return command ?? (CommandRef == null ? null : CommandRef.Name); }
            set { command = value; }
        }

        public Hnc.Controls.Command CommandRef { get; set; }
        public ContainerType ContainerType { get; set; }

        public event EventHandler Commanding;

        /// <summary>What a click or a committed change does: runs the widget's command through the
        /// actor manager and raises Commanding, unless events are locked.</summary>
        public virtual void OnCommanding()
        {
            if (IsEventLock || !IsEnabled)
                return;
            if (CommandRef != null && Engine != null)
                Engine.ActorManager.Run(this, null);
            var handler = Commanding;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    /// <summary>A widget's BindCommanding: raised whenever its selection changes, by the user or by code.</summary>
    internal sealed class SelectionBinding
    {
        private readonly object sender;
        private readonly Func<int> selection;
        private EventHandler handlers;
        private int bound;

        public SelectionBinding(object sender, Func<int> selection)
        {
            this.sender = sender;
            this.selection = selection;
        }

        public void Add(EventHandler handler)
        {
            if (handlers == null)
            {
                bound = selection();
                View.ValueChanged += Follow;
            }
            handlers += handler;
        }

        public void Remove(EventHandler handler)
        {
            handlers -= handler;
            if (handlers == null)
                View.ValueChanged -= Follow;
        }

        private void Follow()
        {
            if (selection() == bound)
                return;
            bound = selection();
            if (handlers != null)
                handlers(sender, EventArgs.Empty);
        }
    }

    /// <summary>A menu item or button that may hold child items (a submenu).</summary>
    public partial class MenuItemBase : Widget
    {
        private readonly List<View> items = new List<View>();
        private bool? isChecked = false;

        public MenuItemBase(Engine engine)
            : base(engine)
        {
        }

        public IList<View> Items { get { return items; } }
        public Image Image { get; set; }

        internal override IEnumerable<View> ChildViews { get { return items; } }

        public bool? IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        public void Add(View item)
        {
            if (item == null)
                return;
            item.Parent = this;
            items.Add(item);
        }

        public override IView Find(string id, bool descendant = true)
        {
            return FindIn(items, id, descendant);
        }

        /// <summary>The child menu item with this id.</summary>
        public MenuItemBase FindById(string id, bool descendant)
        {
            return Find(id, descendant) as MenuItemBase;
        }
    }

    public partial class Button : MenuItemBase
    {
        public Button(Engine engine)
            : base(engine)
        {
        }

        public bool IsElipsis { get; set; }
        public Hnc.Controls.Native.ButtonStyle ButtonStyle { get; set; }

        /// <summary>A click.</summary>
        public void Click()
        {
            OnCommanding();
        }
    }

    /// <summary>The OK, Cancel and other buttons of a dialog's button row.</summary>
    public partial class DialogButton : Button
    {
        public DialogButton(Engine engine)
            : base(engine)
        {
        }
    }

    public partial class Hyperlink : Button
    {
        public Hyperlink(Engine engine)
            : base(engine)
        {
        }
    }

    public partial class Separator : Widget
    {
        public Separator(Engine engine)
            : base(engine)
        {
        }
    }

    public partial class Label : Widget
    {
        public Label(Engine engine)
            : base(engine)
        {
        }

        public Label(Engine engine, string caption)
            : base(engine)
        {
            Caption = caption;
        }

        public Image Image { get; set; }
    }

    /// <summary>A check box. A new IsChecked is a change, not a click: Commanding comes only from the
    /// user's input (the screen).</summary>
    public partial class Check : Widget, ICheckable
    {
        private bool? isChecked = false;

        public Check(Engine engine)
            : base(engine)
        {
        }

        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                if (value == true)
                    OnChecked();
                NotifyValueChanged();
            }
        }

        /// <summary>Called when the box becomes checked.</summary>
        protected virtual void OnChecked()
        {
        }

        internal void SetCheckQuietly(bool? value)
        {
            isChecked = value;
        }
    }

    /// <summary>A radio button; checking it unchecks the radios beside it in the same parent. The first
    /// radio of a panel heads the group: its SelectedIndex is the place of the checked radio, and it
    /// raises Commanding when the user changes the choice.</summary>
    public partial class Radio : Check, ISelectEditable, ISelectable
    {
        public Radio(Engine engine)
            : base(engine)
        {
        }

        /// <summary>The radios of this one's group, in order.</summary>
        internal List<Radio> Group
        {
            get
            {
                var panel = Parent as Hnc.Controls.Panels.Panel;
                return panel == null ? new List<Radio> { this } : panel.Children.OfType<Radio>().ToList();
            }
        }

        public int SelectedIndex
        {
            get { return Group.FindIndex(r => r.IsChecked == true); }
            set
            {
                var group = Group;
                if (value >= 0 && value < group.Count)
                    group[value].IsChecked = true;
                else
                    foreach (var radio in group)
                        radio.IsChecked = false;
            }
        }

        /// <summary>The user checked this radio: it and the head of its group raise Commanding (in a panel that
        /// owns its radios, only the radio).</summary>
        internal void OnUserChecked()
        {
            OnCommanding();
            var head = Group[0];
            var panel = Parent as Hnc.Controls.Panels.Panel;
            if (head != this && (panel == null || !panel.IsRadioOwner))
                head.OnCommanding();
        }

        protected override void OnChecked()
        {
            var panel = Parent as Hnc.Controls.Panels.Panel;
            if (panel == null)
                return;
            foreach (var sibling in panel.Children.OfType<Radio>())
                if (sibling != this)
                    sibling.SetCheckQuietly(false);
        }
    }

    /// <summary>An item of a list or combo: caption, image and tag.</summary>
    public partial class Data
    {
        public Data(string caption)
            : this(caption, null, null)
        {
        }

        public Data(string caption, Image image, object tag)
        {
            Caption = caption;
            Image = image;
            Tag = tag;
        }

        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public enum ListItemStyle
    {
        Normal,
        Vertical,
        Horizontal,
        CanCheckMask = 0x10,
        SelectColMask = 0x20,
        Image = 0x40,
    }

    /// <summary>A list of items with one selected; the user's new selection raises Commanding.</summary>
    public partial class List : Widget
    {
        private List<Data> items = new List<Data>();
        private int selectedIndex = -1;

        public List(Engine engine, Command command)
            : base(engine)
        {
            CommandRef = command;
        }

        public List(Engine engine)
            : this(engine, null)
        {
        }

        private Delegate itemDoubleClick;

        public event System.Windows.Input.MouseButtonEventHandler ItemDoubleClick
        {
            add { itemDoubleClick = Delegate.Combine(itemDoubleClick, value); }
            remove { itemDoubleClick = Delegate.Remove(itemDoubleClick, value); }
        }

        public int ColCount { get; set; }
        public bool IsFixColCount { get; set; }
        public ListItemStyle Style { get; set; }
        public int ItemsCount { get { return items.Count; } }

        public Data SelectedItem
        {
            get { return selectedIndex >= 0 && selectedIndex < items.Count ? items[selectedIndex] : null; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                int index = value >= 0 && value < items.Count ? value : -1;
                if (selectedIndex == index)
                    return;
                selectedIndex = index;
                NotifyValueChanged();
            }
        }

        public event System.Windows.Input.KeyEventHandler KeyDown
        {
            add { keyDown = Delegate.Combine(keyDown, value); }
            remove { keyDown = Delegate.Remove(keyDown, value); }
        }

        private Delegate keyDown;

        public void AddItem(Data data)
        {
            items.Add(data);
        }

        public Data GetItemAt(int index)
        {
            return index >= 0 && index < items.Count ? items[index] : null;
        }

        public void RemoveAll()
        {
            items.Clear();
            selectedIndex = -1;
        }

        /// <summary>The items, as a data source that shares them; a new source replaces them.</summary>
        public DataSource ItemsSource
        {
            get { return new DataSource(Engine, items); }
            set
            {
                items = value == null ? new List<Data>() : value.Items;
                selectedIndex = -1;
            }
        }
    }

    /// <summary>A text box; a new Text raises TextChanged.</summary>
    public partial class Edit : Widget, ITextEditable, ITextable
    {
        private string text = "";
        private Delegate textChanged;
        private Delegate previewKeyDown;
        private Delegate gotFocus;

        public Edit(Engine engine)
            : base(engine)
        {
            IsEditable = true;
        }

        public bool IsEditable { get; set; }
        public object BindTag { get; set; }
        public int SelectionStart { get; private set; }
        public int SelectionLength { get; private set; }

        /// <summary>The selected text; a new one replaces the selection and is selected.</summary>
        public string SelectedText
        {
            get { return text.Substring(SelectionStart, SelectionLength); }
            set
            {
                int start = SelectionStart;
                Text = text.Substring(0, start) + (value ?? "") + text.Substring(start + SelectionLength);
                Select(start, (value ?? "").Length);
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                value = value ?? "";
                if (text == value)
                    return;
                text = value;
                Select(typing ? text.Length : Math.Min(SelectionStart, text.Length), 0);
                NotifyValueChanged();
                if (!IsEventLock)
                {
                    EventRaiser.Raise(textChanged, this, null);
                    EventRaiser.Raise(innerTextChanged, this, null);
                }
            }
        }

        public event System.Windows.Controls.TextChangedEventHandler TextChanged
        {
            add { textChanged = Delegate.Combine(textChanged, value); }
            remove { textChanged = Delegate.Remove(textChanged, value); }
        }

        private Delegate innerTextChanged;
        private Delegate lostFocus;
        private Delegate keyDown;

        /// <summary>Raised with TextChanged, for the widgets that host this edit.</summary>
        public event System.Windows.Controls.TextChangedEventHandler InnerTextChanged
        {
            add { innerTextChanged = Delegate.Combine(innerTextChanged, value); }
            remove { innerTextChanged = Delegate.Remove(innerTextChanged, value); }
        }

        public event System.Windows.RoutedEventHandler LostFocus
        {
            add { lostFocus = Delegate.Combine(lostFocus, value); }
            remove { lostFocus = Delegate.Remove(lostFocus, value); }
        }

        public event System.Windows.Input.KeyEventHandler KeyDown
        {
            add { keyDown = Delegate.Combine(keyDown, value); }
            remove { keyDown = Delegate.Remove(keyDown, value); }
        }

        public bool AllowDragDrop { get; set; }

        public event System.Windows.Input.KeyEventHandler PreviewKeyDown
        {
            add { previewKeyDown = Delegate.Combine(previewKeyDown, value); }
            remove { previewKeyDown = Delegate.Remove(previewKeyDown, value); }
        }

        public event System.Windows.RoutedEventHandler GotFocus
        {
            add { gotFocus = Delegate.Combine(gotFocus, value); }
            remove { gotFocus = Delegate.Remove(gotFocus, value); }
        }

        public void Select(int start, int length)
        {
            start = Math.Max(0, Math.Min(start, text.Length));
            SelectionStart = start;
            SelectionLength = Math.Max(0, Math.Min(length, text.Length - start));
        }

        public void SelectAll()
        {
            Select(0, text.Length);
        }

        /// <summary>The user moved into the edit.</summary>
        internal void RaiseGotFocus()
        {
            SetFocused(true);
            EventRaiser.Raise(gotFocus, this, null);
        }

        /// <summary>The user left the edit.</summary>
        internal void RaiseLostFocus()
        {
            SetFocused(false);
            EventRaiser.Raise(lostFocus, this, null);
        }
    }

    /// <summary>A drop-down list with an edit part; the user's new selection raises Commanding.</summary>
    public partial class Combo : Widget, ISelectEditable
    {
        private List<Data> items = new List<Data>();
        private int selectedIndex = -1;
        private string text = "";

        public Combo(Engine engine)
            : base(engine)
        {
        }

        public int ItemsCount { get { return items.Count; } }

        /// <summary>The selected item; an index past the items set before they are added is kept until
        /// the item of that index comes.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                pendingIndex = value >= items.Count ? value : -1;
                int index = value >= 0 && value < items.Count ? value : -1;
                if (selectedIndex == index)
                    return;
                selectedIndex = index;
                string old = text;
                if (index >= 0)
                    text = items[index].Caption ?? "";
                NotifyValueChanged();
                if (text != old)
                    RaiseTextChanged();
            }
        }

        private int pendingIndex = -1;

        /// <summary>The text of the edit part: the selected item's caption or what was typed.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                string old = text;
                text = value ?? "";
                selectedIndex = items.FindIndex(i => i.Caption == text);
                NotifyValueChanged();
                if (text != old)
                    RaiseTextChanged();
            }
        }

        public string EditingText
        {
            get { return Text; }
            set { Text = value; }
        }

        public void AddItem(Data data)
        {
            items.Add(data);
            if (pendingIndex == items.Count - 1)
                SelectedIndex = pendingIndex;
        }

        public Data GetItemAt(int index)
        {
            return index >= 0 && index < items.Count ? items[index] : null;
        }

        /// <summary>Keeps a value with an item.</summary>
        public void SetItemData(int index, object data)
        {
            var item = GetItemAt(index);
            if (item != null)
                item.Tag = data;
        }

        public void RemoveAll()
        {
            items.Clear();
            selectedIndex = -1;
            pendingIndex = -1;
        }

        /// <summary>The items, as a data source that shares them; a new source replaces them.</summary>
        public DataSource ItemsSource
        {
            get { return new DataSource(Engine, items); }
            set
            {
                items = value == null ? new List<Data>() : value.Items;
                selectedIndex = -1;
            }
        }
    }

    /// <summary>A number box with up and down buttons.</summary>
    public partial class Spin : Widget, INumberEditable
    {
        private double cur;

        public Spin(Engine engine)
            : base(engine)
        {
            Min = double.MinValue;
            Max = double.MaxValue;
        }

        public double Min { get; set; }
        public double Max { get; set; }

        public double Cur
        {
            get { return cur; }
            set
            {
                value = Math.Max(Min, Math.Min(Max, value));
                if (cur == value)
                    return;
                cur = value;
                NotifyValueChanged();
                OnCurChanged();
            }
        }

        partial void OnCurChanged();
    }

    public enum TreeViewItemStyle
    {
        Normal,
        Check,
        List,
        Image,
    }

    /// <summary>A tree of TreeViewData nodes, one of them selected.</summary>
    public partial class TreeView : Widget
    {
        private readonly ObservableCollection<TreeViewData> itemsSource = new ObservableCollection<TreeViewData>();

        public TreeView(Engine engine)
            : base(engine)
        {
        }

        public TreeViewItemStyle Style { get; set; }
        public ObservableCollection<TreeViewData> ItemsSource { get { return itemsSource; } }
        public int ItemsCount { get { return itemsSource.Count; } }
        public TreeViewData SelectedData { get; private set; }

        public void AddItem(TreeViewData data)
        {
            InsertItem(itemsSource.Count, data);
        }

        public void InsertItem(int index, TreeViewData data)
        {
            if (data == null)
                return;
            data.Parent = null;
            SetOwner(data);
            itemsSource.Insert(Math.Max(0, Math.Min(index, itemsSource.Count)), data);
        }

        public void RemoveAllData()
        {
            itemsSource.Clear();
            SelectedData = null;
        }

        /// <summary>The first top-level node.</summary>
        public TreeViewData GetRootData()
        {
            return itemsSource.Count > 0 ? itemsSource[0] : null;
        }

        /// <summary>The node after this one in depth-first order, or null after the last.</summary>
        public TreeViewData GetNextItem(TreeViewData data)
        {
            if (data == null)
                return null;
            if (data.Items.Count > 0)
                return data.Items[0];
            for (var node = data; node != null; node = node.Parent)
            {
                var siblings = node.Parent == null ? itemsSource : node.Parent.Items;
                int index = siblings.IndexOf(node);
                if (index >= 0 && index + 1 < siblings.Count)
                    return siblings[index + 1];
            }
            return null;
        }

        public void SelectItem(TreeViewData data)
        {
            if (data != null)
                data.IsSelected = true;
        }

        internal void OnDataSelected(TreeViewData data)
        {
            var old = SelectedData;
            SelectedData = data;
            if (old != null && old != data)
                old.IsSelected = false;
        }

        private void SetOwner(TreeViewData data)
        {
            data.Owner = this;
            foreach (var child in data.Items)
                SetOwner(child);
        }
    }

    /// <summary>A widget that draws itself (OnRender); headless nothing is drawn.</summary>
    public partial class OwnerDrawWidget : Widget
    {
        private Delegate mouseMove;
        private Delegate mouseLeftButtonDown;
        private Delegate mouseLeftButtonUp;

        public OwnerDrawWidget(Engine engine)
            : base(engine)
        {
        }

        public bool BorderVisibility { get; set; }

        /// <summary>How many times the widget was asked to draw again.</summary>
        public int InvalidateCount { get; private set; }

        public System.Windows.Rect Bounds
        {
            get { return new System.Windows.Rect(0, 0, ActualWidth, ActualHeight); }
        }

        /// <summary>The WPF element that draws the widget; none headless.</summary>
        public System.Windows.FrameworkElement Impl
        {
            get { return GetNativeImpl(); }
        }

        public event System.Windows.Input.MouseEventHandler MouseMove
        {
            add { mouseMove = Delegate.Combine(mouseMove, value); }
            remove { mouseMove = Delegate.Remove(mouseMove, value); }
        }

        public event System.Windows.Input.MouseButtonEventHandler MouseLeftButtonDown
        {
            add { mouseLeftButtonDown = Delegate.Combine(mouseLeftButtonDown, value); }
            remove { mouseLeftButtonDown = Delegate.Remove(mouseLeftButtonDown, value); }
        }

        public event System.Windows.Input.MouseButtonEventHandler MouseLeftButtonUp
        {
            add { mouseLeftButtonUp = Delegate.Combine(mouseLeftButtonUp, value); }
            remove { mouseLeftButtonUp = Delegate.Remove(mouseLeftButtonUp, value); }
        }

        /// <summary>Raised when a mouse button goes down on the widget.</summary>
        public event System.Windows.Input.MouseButtonEventHandler DownClicked
        {
            add { downClicked = Delegate.Combine(downClicked, value); }
            remove { downClicked = Delegate.Remove(downClicked, value); }
        }

        private Delegate downClicked;

        public void Init()
        {
        }

        public void InvalidateVisual()
        {
            InvalidateCount++;
        }

        protected virtual void OnRender(System.Windows.Media.DrawingContext dc)
        {
        }
    }

    public interface ITextable
    {
        string Text { get; set; }
    }

    public partial interface ITextEditable
    {
        string Text { get; set; }
        object BindTag { get; set; }
        bool IsEventLock { get; set; }
        bool IsEnabled { get; set; }
    }

    public interface ICheckable
    {
        bool? IsChecked { get; set; }
        bool IsEnabled { get; set; }
        event EventHandler Commanding;
    }

    public partial interface ISelectEditable : ISelectable
    {
    }

    public interface ISelectable
    {
        int SelectedIndex { get; set; }
        bool IsEnabled { get; set; }
        event EventHandler Commanding;
    }

    public partial interface INumberEditable
    {
        double Cur { get; set; }
        bool IsEnabled { get; set; }
        event EventHandler Commanding;
    }

    public enum ListSelectionMode
    {
        Single,
        Multiple,
        Extended,
    }

    /// <summary>A table of rows (its dataTable) with one or more rows selected; the user's new selection
    /// raises Commanding.</summary>
    public partial class ListView : Widget, ISelectEditable, ISelectable
    {
        private System.Data.DataTable table = new System.Data.DataTable();
        private List<int> selectedIndexes = new List<int>();

        public ListView(Engine engine)
            : base(engine)
        {
        }

        public ListSelectionMode SelectionMode { get; set; }

        /// <summary>The rows; each column holds a cell's value.</summary>
        public System.Data.DataTable dataTable
        {
            get { return table; }
            set
            {
                table = value ?? new System.Data.DataTable();
                SetSelection(new List<int>());
            }
        }

        public int RowCount { get { return table.Rows.Count; } }

        /// <summary>The view a cell stands for: a view placed in it, or the view whose native element it holds.</summary>
        internal static View CellView(object cell)
        {
            return cell as View ?? FromNative(cell as System.Windows.FrameworkElement);
        }

        public int SelectedIndex
        {
            get { return selectedIndexes.Count > 0 && selectedIndexes[0] < RowCount ? selectedIndexes[0] : -1; }
            set { SetSelection(value >= 0 && value < RowCount ? new List<int> { value } : new List<int>()); }
        }

        public List<int> SelectedIndexes
        {
            get { return selectedIndexes; }
            set { SetSelection((value ?? new List<int>()).Where(i => i >= 0 && i < RowCount).Distinct().ToList()); }
        }

        private void SetSelection(List<int> indexes)
        {
            if (indexes.SequenceEqual(selectedIndexes))
                return;
            selectedIndexes = indexes;
            NotifyValueChanged();
            RaiseSelectionChanged();
        }

        /// <summary>Adds a row of cell values, making the columns it needs.</summary>
        public void AddRow(params object[] values)
        {
            InsertRow(values, RowCount);
        }

        public void InsertRow(object[] values, int index)
        {
            values = values ?? new object[0];
            while (table.Columns.Count < values.Length)
                table.Columns.Add(new System.Data.DataColumn("C" + table.Columns.Count, typeof(object)));
            var row = table.NewRow();
            for (int i = 0; i < values.Length; i++)
                row[i] = values[i] ?? DBNull.Value;
            index = Math.Max(0, Math.Min(index, RowCount));
            table.Rows.InsertAt(row, index);
            SetSelection(selectedIndexes.Select(i => i >= index ? i + 1 : i).ToList());
        }

        public void RemoveRow(int index)
        {
            if (index < 0 || index >= RowCount)
                return;
            table.Rows.RemoveAt(index);
            SetSelection(selectedIndexes.Where(i => i != index).Select(i => i > index ? i - 1 : i).ToList());
        }

        public void Clear()
        {
            table.Rows.Clear();
            SetSelection(new List<int>());
        }

        /// <summary>The content of a cell, or null.</summary>
        public object GetItem(int row, int col = 0, bool isText = true)
        {
            if (row < 0 || row >= RowCount || col < 0 || col >= table.Columns.Count)
                return null;
            // A cell of numbers or text is read as its text; a view placed in a cell is read as it is.
            object value = table.Rows[row][col];
            return value == DBNull.Value ? null : value is IConvertible ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : value;
        }
    }

    /// <summary>A text box that hides what is typed.</summary>
    public partial class Password : Edit
    {
        public Password(Engine engine)
            : base(engine)
        {
        }
    }
}

namespace Hnc.Controls.Panels
{
    /// <summary>A container of views.</summary>
    public partial class Panel : Widget
    {
        private readonly List<Widget> children = new List<Widget>();

        public Panel(Engine engine)
            : base(engine)
        {
        }

        public IList<Widget> Children { get { return children; } }

        internal override IEnumerable<View> ChildViews { get { return children; } }

        public void Add(View child)
        {
            if (child == null)
                return;
            child.Parent = this;
            children.Add((Widget)child);
            // The panel holds the child's native element, so the child is built as it is added.
            child.Realize();
        }

        public View DetachAt(int index)
        {
            var child = children[index];
            children.RemoveAt(index);
            child.Parent = null;
            return child;
        }

        public void Clear()
        {
            children.Clear();
        }

        public override IView Find(string id, bool descendant = true)
        {
            return FindIn(children, id, descendant);
        }

        public override void Update(int flag)
        {
            foreach (var child in children.ToList())
                child.Update(flag);
        }
    }

    /// <summary>Lays its children out in the cells of rows and columns.</summary>
    public partial class Grid : Panel
    {
        private readonly List<double> cols = new List<double>();
        private readonly List<double> rows = new List<double>();
        private readonly Dictionary<View, int[]> cells = new Dictionary<View, int[]>();

        public Grid(Engine engine)
            : base(engine)
        {
        }

        public int ColCount { get { return cols.Count; } }
        public int RowCount { get { return rows.Count; } }

        public void AddCol(double width, bool isFixed, int margin) { cols.Add(width); }

        public void AddRow(double height, bool isFixed, int margin) { rows.Add(height); }

        public void Add(View child, int row, int col, int rowSpan, int colSpan, int margin)
        {
            Add(child);
            cells[child] = new[] { row, col, rowSpan, colSpan };
        }

        /// <summary>The row, column, row span and column span of a child.</summary>
        public int[] GetCell(View child)
        {
            int[] cell;
            return cells.TryGetValue(child, out cell) ? cell : null;
        }
    }

    /// <summary>Lays its children out in a row (Vert false) or a column.</summary>
    public partial class Linear : Panel
    {
        public Linear(Engine engine)
            : base(engine)
        {
            Vert = true;
        }

        public bool Vert { get; set; }
    }

    /// <summary>A scrolling container.</summary>
    public partial class Scroll : Panel
    {
        public Scroll(Engine engine)
            : base(engine)
        {
        }
    }
}

namespace Hnc.Base.Type
{
    /// <summary>A block of 32-bit pixels.</summary>
    public partial class Pixels
    {
        public Pixels(int width, int height)
        {
            Width = Math.Max(0, width);
            Height = Math.Max(0, height);
            Data = new int[Width * Height];
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public int[] Data { get; private set; }
    }
}

namespace Hnc.Presenter
{
    /// <summary>Converts WPF bitmaps to pixel blocks and back. Headless there are no WPF bitmaps: a
    /// block of the asked size comes back empty and no bitmap is made.</summary>
    public static partial class PixelsUtil
    {
        public static Hnc.Base.Type.Pixels BitmapSourceToPixels(System.Windows.Media.Imaging.BitmapSource source, System.Windows.Int32Rect rect)
        {
            return new Hnc.Base.Type.Pixels(rect.Width, rect.Height);
        }

        public static System.Windows.Media.Imaging.BitmapSource PixelsToBitmapSource(Hnc.Base.Type.Pixels pixels)
        {
            return null;
        }
    }
}

namespace Hnc.Controls.Native
{
    public enum ButtonStyle
    {
        Normal,
        Text,
        Image,
        ImageText,
    }

    /// <summary>The Win32 calls the widgets make; headless there is no window to call.</summary>
    public static partial class NativeMethods
    {
        public static IntPtr SetFocus(IntPtr hWnd)
        {
            return IntPtr.Zero;
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            return hObject != IntPtr.Zero;
        }
    }

    /// <summary>The WPF menu item of the framework; headless only its static helper is named.</summary>
    public partial class MenuItemBaseImpl
    {
        /// <summary>Closes the outermost popup menu that holds the element's view.</summary>
        public static void CloseRootMenu(System.Windows.FrameworkElement element)
        {
            Hnc.Controls.Views.ContextMenu root = null;
            for (var view = View.FromNative(element); view != null; view = view.Parent)
                if (view is Hnc.Controls.Views.ContextMenu)
                    root = (Hnc.Controls.Views.ContextMenu)view;
            if (root != null)
                root.IsOpen = false;
        }
    }
}

namespace Hnc.Controls
{
    /// <summary>A view whose children answer to mnemonic keys.</summary>
    public interface IMnemonicContainer
    {
    }
}

namespace Hnc.Controls
{
    /// <summary>A list of items that lists and combos show; the application's named data sources come from
    /// datasources.xml in its resource folder (DataSourceManager.GetAt).</summary>
    public partial class DataSource : IEnumerable<Widgets.Data>, IDisposable
    {
        public DataSource(Engine engine)
            : this(engine, new List<Widgets.Data>())
        {
        }

        internal DataSource(Engine engine, List<Widgets.Data> items)
        {
            Engine = engine;
            Items = items;
        }

        public Engine Engine { get; private set; }
        public string Name { get; set; }
        internal List<Widgets.Data> Items { get; private set; }
        public int Count { get { return Items.Count; } }

        /// <summary>How many holders share the source; Dispose gives one back.</summary>
        public int RefCount { get; set; }

        public Widgets.Data GetAt(int index)
        {
            return index >= 0 && index < Items.Count ? Items[index] : null;
        }

        public void Add(Widgets.Data data)
        {
            Items.Add(data);
        }

        public void RemoveAt(int index)
        {
            if (index >= 0 && index < Items.Count)
                Items.RemoveAt(index);
        }

        public void Clear()
        {
            Items.Clear();
        }

        /// <summary>The place of the item with this caption, or -1.</summary>
        public int GetIndex(string caption)
        {
            return Items.FindIndex(d => d.Caption == caption);
        }

        public void Dispose()
        {
            if (RefCount > 0)
                RefCount--;
        }

        public IEnumerator<Widgets.Data> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
