/*
 * A WPF ListBox of recent-file entries, each a HncLauncherRecentFileData that the code treats as
 * its own item container, kept in a caller-given order with pinned entries first. Callers feed a
 * RecentFileData list to UpdateRecentFiles, which removes and disposes entries no longer listed,
 * renumbers Index from the incoming order and calls Sort to rebuild Items. Item property changes
 * for IsChecked and IsFiexd become list events carrying the item's position. Static class handlers
 * route item key, double-click and left-button-up events to the hosting list's events. Image
 * properties increment the RefCount of each stored image and dispose the one they replace, and
 * Dispose releases images and items once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using System.Windows.Controls.Primitives;
using Hnc.Controls.Manager;
using Hnc.Controls.ViewModel;
using Hnc.Controls.Native;
using System.Windows.Input;
using System.Windows.Media;
using Image = Hnc.Controls.Image;

namespace Hnc.Controls.Widget
{
    /// <summary>
    /// Every item is expected to be a HncLauncherRecentFileData. The foreach loops cast each entry
    /// and would throw InvalidCastException on any other type, and the indexed loops dereference
    /// the as-cast result.
    /// </summary>
    public sealed class HncLauncherRecentFileListImpl : ListBox, IDisposable, IEventLocker
    {
        #region Fields

        private int listHeight = 100; //최대 높이 100으로 시작함 java 쪽에서도.

        /// <summary>
        /// Dispose 구현을 위한 Dispose 파라미터 값
        /// </summary>
        private bool disposed = false;

        #region Event
        
        /// <summary>
        /// SelectionChanged에서 발생된 event 그냥 두는.
        /// </summary>
        private EventHandler<SelectionChangedEventArgs> CommandingHandler;

        /// <summary>
        /// Check 상태 변경 되었을때
        /// </summary>
        private IntEventHandler CheckStateChangedHandler;

        /// <summary>
        /// Pin  상태 변경 되었을때
        /// </summary>
        private IntEventHandler FiexdStateChangedHandler;

        /// <summary>
        /// 더블클릭 이벤트
        /// </summary>
        private MouseButtonEventHandler ItemDoubleClickHandler;

        /// <summary>
        /// MouseLeftButtonUpHandler 이벤트
        /// </summary>
        private MouseButtonEventHandler ItemMouseLeftButtonUpHandler;

        /// <summary>
        /// KeyHandler 이벤트
        /// </summary>
        private KeyEventHandler ItemKeyDownHandler;

        #endregion Event

        #endregion Fields

        #region Properties

        #region IEventLocker
        public bool IsEventLock { get; set; }
        #endregion IEventLocker

        /// <summary>
        /// 높이 정보
        /// </summary>
        public int ListHeight
        {
            get
            {
                return this.listHeight;
            }

            set
            {
                this.listHeight = value;
            }
        }
       
        #region Bool
        /// <summary>
        /// listbox의 panel 타입을 결정한다. Java 코드에서 접근 할수있음. Default는 False로 일반 리스트로 나옴.
        /// </summary>
        public bool PanelTemplateType
        {
            get
            {
                // Nothing in this class reads the flag; it is only stored in the dependency
                // property for bindings or triggers to read.
                return (bool)this.GetValue(PanelTemplateTypeProperty);
            }

            set
            {
                this.SetValue(PanelTemplateTypeProperty, value);
            }
        }

        /// <summary>
        /// PanelTemplateType를 참조한다.
        /// </summary>
        public static readonly DependencyProperty PanelTemplateTypeProperty =
                            DependencyProperty.Register("PanelTemplateType", typeof(bool), typeof(HncLauncherRecentFileListImpl), new PropertyMetadata(false));
        #endregion Bool

        #region Image
        /// <summary>
        /// Every Image property here follows one pattern. Assigning the image already stored does
        /// nothing. Otherwise the old image's Dispose is called, the new one is stored and its
        /// RefCount is incremented, so each stored image carries one count from this list.
        /// Assigning null only disposes the old image.
        /// </summary>
        public Image NetfficeImage
        {
            get
            {
                return (Image)GetValue(NetfficeImageProperty);
            }
            set
            {
                if (NetfficeImage != value)
                {
                    if (NetfficeImage != null)
                    {
                        NetfficeImage.Dispose();
                    }

                    // Only assignments through this CLR setter run the Dispose and RefCount steps;
                    // values set by bindings, styles or SetValue on the dependency property skip
                    // them.
                    SetValue(NetfficeImageProperty, value);

                    if (value != null)
                    {
                        value.RefCount++;
                    }
                }
            }
        }

        public static readonly DependencyProperty NetfficeImageProperty =
             DependencyProperty.Register("NetfficeImage", typeof(Image), typeof(HncLauncherRecentFileListImpl), new PropertyMetadata(null));

        //--------------------------------------------------------------------------------------
        public Image FixedUncheckedImage
        {
            get
            {
                return (Image)GetValue(FixedUncheckedImageProperty);
            }
            set
            {
                if (FixedUncheckedImage != value)
                {
                    if (FixedUncheckedImage != null)
                    {
                        FixedUncheckedImage.Dispose();
                    }

                    SetValue(FixedUncheckedImageProperty, value);

                    if (value != null)
                    {
                        value.RefCount++;
                    }
                }
            }
        }

        public static readonly DependencyProperty FixedUncheckedImageProperty =
            DependencyProperty.Register("FixedUncheckedImage", typeof(Image), typeof(HncLauncherRecentFileListImpl), new PropertyMetadata(null));

        //--------------------------------------------------------------------------------------
        public Image FixedCheckedImage
        {
            get
            {
                return (Image)GetValue(FixedCheckedImageProperty);
            }
            set
            {
                if (FixedCheckedImage != value)
                {
                    if (FixedCheckedImage != null)
                    {
                        FixedCheckedImage.Dispose();
                    }

                    SetValue(FixedCheckedImageProperty, value);

                    if (value != null)
                    {
                        value.RefCount++;
                    }
                }
            }
        }

        public static readonly DependencyProperty FixedCheckedImageProperty =
            DependencyProperty.Register("FixedCheckedImage", typeof(Image), typeof(HncLauncherRecentFileListImpl), new PropertyMetadata(null));

        //--------------------------------------------------------------------------------------
        public Image FixedUncheckedHoverImage
        {
            get
            {
                return (Image)GetValue(FixedUncheckedHoverImageProperty);
            }
            set
            {
                if (FixedUncheckedHoverImage != value)
                {
                    if (FixedUncheckedHoverImage != null)
                    {
                        FixedUncheckedHoverImage.Dispose();
                    }

                    SetValue(FixedUncheckedHoverImageProperty, value);

                    if (value != null)
                    {
                        value.RefCount++;
                    }
                }
            }
        }

        public static readonly DependencyProperty FixedUncheckedHoverImageProperty =
            DependencyProperty.Register("FixedUncheckedHoverImage", typeof(Image), typeof(HncLauncherRecentFileListImpl), new PropertyMetadata(null));

        //--------------------------------------------------------------------------------------
        public Image FixedCheckedHoverImage
        {
            get
            {
                return (Image)GetValue(FixedCheckedHoverImageProperty);
            }
            set
            {
                if (FixedCheckedHoverImage != value)
                {
                    if (FixedCheckedHoverImage != null)
                    {
                        FixedCheckedHoverImage.Dispose();
                    }

                    SetValue(FixedCheckedHoverImageProperty, value);

                    if (value != null)
                    {
                        value.RefCount++;
                    }
                }
            }
        }

        public static readonly DependencyProperty FixedCheckedHoverImageProperty =
            DependencyProperty.Register("FixedCheckedHoverImage", typeof(Image), typeof(HncLauncherRecentFileListImpl), new PropertyMetadata(null));

        //--------------------------------------------------------------------------------------
        public Image SelectCheckedImage
        {
            get
            {
                return (Image)GetValue(SelectCheckedImageProperty);
            }
            set
            {
                if (SelectCheckedImage != value)
                {
                    if (SelectCheckedImage != null)
                    {
                        SelectCheckedImage.Dispose();
                    }

                    SetValue(SelectCheckedImageProperty, value);

                    if (value != null)
                    {
                        value.RefCount++;
                        // The size properties are refreshed only when a non-null image is stored;
                        // assigning null leaves the previous width and height in place.
                        SelectCheckedImageWidth = SelectCheckedImage.Width;
                        SelectCheckedImageHeight = SelectCheckedImage.Height;
                    }
                }
            }
        }

        public static readonly DependencyProperty SelectCheckedImageProperty =
            DependencyProperty.Register("SelectCheckedImage", typeof(Image), typeof(HncLauncherRecentFileListImpl), new PropertyMetadata(null));

        //--------------------------------------------------------------------------------------

        public double SelectCheckedImageWidth
        {
            get
            {
                return (double)GetValue(SelectCheckedImageWidthProperty);
            }

            set
            {
                SetValue(SelectCheckedImageWidthProperty, value);
            }
        }

        public static readonly DependencyProperty SelectCheckedImageWidthProperty =
            DependencyProperty.Register("SelectCheckedImageWidth", typeof(double),
            typeof(HncLauncherRecentFileData), new PropertyMetadata(0d));


        //--------------------------------------------------------------------------------------
        public double SelectCheckedImageHeight
        {
            get
            {
                return (double)GetValue(SelectCheckedImageHeightProperty);
            }

            set
            {
                SetValue(SelectCheckedImageHeightProperty, value);
            }
        }

        public static readonly DependencyProperty SelectCheckedImageHeightProperty =
            DependencyProperty.Register("SelectCheckedImageHeight", typeof(double),
            typeof(HncLauncherRecentFileData), new PropertyMetadata(0d));

        //--------------------------------------------------------------------------------------
        public Image NoListItemImage
        {
            get
            {
                return (Image)GetValue(NoListItemImageProperty);
            }
            set
            {
                if (NoListItemImage != value)
                {
                    if (NoListItemImage != null)
                    {
                        NoListItemImage.Dispose();
                    }

                    SetValue(NoListItemImageProperty, value);

                    if (value != null)
                    {
                        value.RefCount++;
                        // Same rule as SelectCheckedImage: the sizes follow the image only on a
                        // non-null assignment.
                        NoListItemImageWidth = NoListItemImage.Width;
                        NoListItemImageHeight = NoListItemImage.Height;
                    }
                }
            }
        }

        public static readonly DependencyProperty NoListItemImageProperty =
            DependencyProperty.Register("NoListItemImage", typeof(Image), typeof(HncLauncherRecentFileListImpl), new PropertyMetadata(null));

        //--------------------------------------------------------------------------------------

        public double NoListItemImageWidth
        {
            get
            {
                return (double)GetValue(NoListItemImageWidthProperty);
            }

            set
            {
                SetValue(NoListItemImageWidthProperty, value);
            }
        }

        public static readonly DependencyProperty NoListItemImageWidthProperty =
            DependencyProperty.Register("NoListItemImageWidth", typeof(double),
            typeof(HncLauncherRecentFileData), new PropertyMetadata(0d));


        //--------------------------------------------------------------------------------------

        public double NoListItemImageHeight
        {
            get
            {
                return (double)GetValue(NoListItemImageHeightProperty);
            }

            set
            {
                SetValue(NoListItemImageHeightProperty, value);
            }
        }

        public static readonly DependencyProperty NoListItemImageHeightProperty =
            DependencyProperty.Register("NoListItemImageHeight", typeof(double),
            typeof(HncLauncherRecentFileData), new PropertyMetadata(0d));
        #endregion image

        //--------------------------------------------------------------------------------------

        public string NoListItemText
        {
            get
            {
                return (string)GetValue(NoListItemTextProperty);
            }
            set
            {
                SetValue(NoListItemTextProperty, value);
            }
        }

        public static readonly DependencyProperty NoListItemTextProperty =
            DependencyProperty.Register("NoListItemText", typeof(string), typeof(HncLauncherRecentFileListImpl), new PropertyMetadata(null));
        #endregion Properties

        #region Constructor

        static HncLauncherRecentFileListImpl()
        {
            // Overriding the default style key makes WPF look up a theme style keyed by this type
            // instead of ListBox, and that style supplies the control's template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HncLauncherRecentFileListImpl),
                new FrameworkPropertyMetadata(typeof(HncLauncherRecentFileListImpl)));
            // These class handlers are registered on the item type, so they run for every
            // HncLauncherRecentFileData in the application. Each static handler works out which
            // list hosts the item and forwards to that instance's event, which is why the event
            // backing fields are read from another instance.
            EventManager.RegisterClassHandler(typeof(HncLauncherRecentFileData), Control.KeyDownEvent, new KeyEventHandler(Data_ItemKeyDown));
            EventManager.RegisterClassHandler(typeof(HncLauncherRecentFileData), Control.MouseDoubleClickEvent, new MouseButtonEventHandler(Data_MouseDoubleClick));
            EventManager.RegisterClassHandler(typeof(HncLauncherRecentFileData), Control.MouseLeftButtonUpEvent, new MouseButtonEventHandler(Data_MouseLeftButtonUp));
        }
        #endregion Constructor

        #region IDisposable규격

        public void Dispose()
        {
            this.Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // The disposed flag makes later calls return at once, so this method never disposes
            // images and items twice.
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                // Assigning null through each setter calls Dispose on the image it held.
                this.FixedUncheckedImage = null;
                this.FixedCheckedImage = null;
                this.FixedUncheckedHoverImage = null;
                this.FixedCheckedHoverImage = null;
                this.SelectCheckedImage = null;
                this.NoListItemImage = null;

                // Entries are disposed while still in Items and then removed with a single Clear.
                foreach (HncLauncherRecentFileData item in Items)
                {
                    if (item != null)
                    {
                        item.Dispose();
                    }
                }

                // Clearing after the loop avoids changing Items while the foreach enumerates it.
                this.Items.Clear();
                this.UnregisterEvent();
            }

            this.disposed = true;
        }

        private void UnregisterEvent()
        {
        } 
        #endregion IDisposable규격

        #region 구현
        #region override method
        /// <summary>
        /// Only the Add action is handled: each new item gets item_PropertyChanged, so its
        /// IsChecked and IsFiexd changes turn into list events. Remove and Reset do nothing here;
        /// the subscription is dropped through the item's Disposing event.
        /// </summary>
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    foreach (HncLauncherRecentFileData item in e.NewItems)
                    {
                        // Removing before adding keeps one subscription per item when the same
                        // instance is added again. This happens whenever Sort or
                        // DeleteCheckedItems clears Items and re-adds existing items. A new
                        // delegate for the same method and target compares equal, so -= finds the
                        // earlier one.
                        item.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                        item.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
                        // The lambda captures this local, so the Disposing handler detaches
                        // item_PropertyChanged from the item that raised it.
                        HncLauncherRecentFileData disposingItem = item;
                        disposingItem.Disposing += (s, args) =>
                        {
                            disposingItem.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                        };
                    }
                    break;
            }
        }
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // HitTest gives the index of the item under the pointer, or -1 when the press lands
            // outside any item, in which case setting SelectedIndex to -1 clears the selection.
            int index = HitTest(e);
            this.SelectedIndex = index;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
        }
        #endregion override method

        #region Event

        #region Commanding 
        public event EventHandler<SelectionChangedEventArgs> Commanding
        { add { this.CommandingHandler += value; } remove { this.CommandingHandler -= value; } }
        private void OnCommanding(SelectionChangedEventArgs e)
        {
            if (this.CommandingHandler != null)
            {
                this.CommandingHandler(this, e);
            }
        }
        #endregion Commanding 
        
        #region CheckStateChanged
        /// <summary>
        /// 외부에서 사용
        /// 글의 체크박스 상태를 변경할떄 이벤트 콜백을 준다.
        /// </summary>
        public event IntEventHandler CheckStateChanged
        { add { this.CheckStateChangedHandler += value; } remove { this.CheckStateChangedHandler -= value; } }
        #endregion CheckStateChanged


        #region FiexdStateChanged
        /// <summary>
        /// 외부에서 사용
        /// 글의 고정 상태를 변경할떄 이벤트 백을 준다.
        /// </summary>
        public event IntEventHandler FiexdStateChanged
        { add { this.FiexdStateChangedHandler += value; } remove { this.FiexdStateChangedHandler -= value; } }

        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The names are matched as exact strings, so they must equal the property names the
            // item passes in PropertyChanged.
            if (e.PropertyName == "IsChecked")
            {
                if (this.CheckStateChangedHandler != null)
                {
                    // The item itself is the sender, and its position comes from Items.IndexOf,
                    // which is -1 once the item has left Items. For example, an item at position 2
                    // raising IsChecked calls handlers with (item, 2).
                    this.CheckStateChangedHandler(sender, this.Items.IndexOf(sender));
                }
            }
            else if (e.PropertyName == "IsFiexd")
            {
                if (this.FiexdStateChangedHandler != null)
                {
                    this.FiexdStateChangedHandler(sender, this.Items.IndexOf(sender));
                }
            }
        }
        #endregion FiexdStateChanged


        #region ItemDoubleClickHandler
        /// <summary>
        /// ItemDoubleClickHandler
        /// </summary>
        public event MouseButtonEventHandler ItemDoubleClick
        { add { this.ItemDoubleClickHandler += value; } remove { this.ItemDoubleClickHandler -= value; } }

        /// <summary>
        /// 마우스 더블클릭 콜백 함수 데이터 또 넘겨줌.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Data_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Class handler for double-clicks on any item: senders that aren't items, and items
            // not hosted by this list type, are ignored.
            HncLauncherRecentFileData data = sender as HncLauncherRecentFileData;
            if (data == null)
            {
                return;
            }
            // ItemsControlFromItemContainer returns the ItemsControl that owns data as an item
            // container; the as cast gives null when that owner is some other ItemsControl type or
            // there is none.
            HncLauncherRecentFileListImpl list = ItemsControl.ItemsControlFromItemContainer(data) as HncLauncherRecentFileListImpl;
            if (list == null)
            {
                return;
            }

            if (list.ItemDoubleClickHandler != null)
            {
                // The event is forwarded only while the left button is down, so right or middle
                // double-clicks never reach ItemDoubleClick; handlers receive the list as sender,
                // not the item.
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    list.ItemDoubleClickHandler(list, e);
                }
            }
        }
        #endregion ItemDoubleClickHandler

        #region ItemMouseLeftButtonUpHandler
        /// <summary>
        /// ItemMouseLeftButtonUpHandler
        /// </summary>
        public event MouseButtonEventHandler ItemMouseLeftButtonUp
        { add { this.ItemMouseLeftButtonUpHandler += value; } remove { this.ItemMouseLeftButtonUpHandler -= value; } }

        /// <summary>
        /// 마우스 누름 콜백 함수
        /// 마우스 버튼을 누르는 상태로 하면 컨테이너가 생성되지 않아 index값을 얻어오지 못한다.
        /// 순간 클릭만 지원하는 것으로 하기로 함
        /// </summary>
        private static void Data_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Same lookup as the double-click relay, but no button-state check is made before
            // forwarding, and the list is again the sender.
            HncLauncherRecentFileData data = sender as HncLauncherRecentFileData;
            if (data == null)
            {
                return;
            }
            HncLauncherRecentFileListImpl list = ItemsControl.ItemsControlFromItemContainer(data) as HncLauncherRecentFileListImpl;
            if (list == null)
            {
                return;
            }
            if (list.ItemMouseLeftButtonUpHandler != null)
            {
                list.ItemMouseLeftButtonUpHandler(list, e);
            }
        }
        #endregion ItemMouseLeftButtonUpHandler

        #region ItemKeyDown 
        public event KeyEventHandler ItemKeyDown { add { this.ItemKeyDownHandler += value; } remove { this.ItemKeyDownHandler -= value; } }

        /// <summary>
        /// Class handler for key presses on any item: it forwards the key to the hosting list's
        /// ItemKeyDown, then selects the item when the key is Enter.
        /// </summary>
        private static void Data_ItemKeyDown(object sender, KeyEventArgs e)
        {
            HncLauncherRecentFileData data = sender as HncLauncherRecentFileData;
            if (data == null)
            {
                return;
            }

            HncLauncherRecentFileListImpl parent = ItemsControl.ItemsControlFromItemContainer(data) as HncLauncherRecentFileListImpl;
            if (parent == null)
            {
                return;
            }
            // Copying the delegate to a local means the null check and the call use the same
            // delegate even if handlers change in between.
            KeyEventHandler itemKeyHandler = parent.ItemKeyDownHandler;
            if (itemKeyHandler != null)
            {
                itemKeyHandler(parent, e);
            }
            // This check ignores e.Handled, so Enter selects the item even when a forwarded
            // handler marked the key as handled. Selector.SetIsSelected on the container lets the
            // ListBox update its selection.
            if (e.Key == Key.Return)
            {
                Selector.SetIsSelected(data, true);
            }
        }
        #endregion ItemKeyDown 

        #endregion Event

        #region FunctionHelper

        /// <summary>
        /// 눌러진 Point가 몇번째 Item에서 이벤트가 발생되었는지 확인 그리고 index 값을 반환해준다.
        /// </summary>
        /// <param name="e"> 마우스 좌표 </param>
        /// <returns>눌러진 부분의 아이템에 대한 인덱스</returns>
        private int HitTest(MouseButtonEventArgs e)
        {
            // Maps the element under the pointer to an item and then to a position.
            // IndexFromContainer returns -1 for an element this list's generator does not know,
            // and no item under the pointer also yields -1.
            FrameworkElement item = ItemHitTest(this, e);
            if (item != null)
            {
                return this.ItemContainerGenerator.IndexFromContainer(item);
            }
            return -1;
        }

        /// <summary>
        /// 눌러진 컨테이너가 FentatoLauncherRecentFileData 인지 확인하는 함수
        /// </summary>
        /// <param name="sender">FentatoLauncherRecentFileListImpl 객체</param>
        /// <param name="e"></param>
        /// <returns>FentatoLauncherRecentFileData null인 경우 대상이 아님</returns>
        private static FrameworkElement ItemHitTest(object sender, MouseButtonEventArgs e)
        {
            HncLauncherRecentFileListImpl listBox = sender as HncLauncherRecentFileListImpl;
            // sender must be this list type, or listBox is null and this line throws. The point is
            // taken relative to the list, so InputHitTest searches the list's own visual subtree.
            UIElement depObj = listBox.InputHitTest(e.GetPosition(listBox)) as UIElement;
            // Walks up from the innermost hit element, such as a text block inside an item's
            // template, until it reaches an item. The walk ends with null at the tree root or at a
            // parent that is not a UIElement.
            while (depObj != null)
            {
                if (depObj is HncLauncherRecentFileData)
                {
                    HncLauncherRecentFileData item = depObj as HncLauncherRecentFileData;
                    return item;
                }
                depObj = VisualTreeHelper.GetParent(depObj) as UIElement;
            }
            return null;
        }
        #endregion FunctionHelper

        #region 소팅
        /// <summary>
        /// KeyValue순으로 재정렬함. FIFO방식.
        /// </summary>
        private void Sort()
        {
            //1. 인덱스 값 순서대로 배치
            List<HncLauncherRecentFileData> indexArray = new List<HncLauncherRecentFileData>();
            List<HncLauncherRecentFileData> keepingSortItems = new List<HncLauncherRecentFileData>();

            // Index must be 0 or greater: the sweep below starts at 0, so an item with a negative
            // Index is never collected into indexArray.
            int maxIndex = 0;
            for (int i = 0; i < Items.Count; i++)
            {
                HncLauncherRecentFileData item = this.Items[i] as HncLauncherRecentFileData;
                if (item.Index > maxIndex)
                {
                    maxIndex = item.Index;
                }
            }

            int sortIndex = 0;
            bool isLoop = true;
            // Sweeps candidate Index values 0, 1, 2 and so on, appending on each pass every item
            // with that value in current Items order, so items sharing an Index keep their
            // relative order. The loop ends after the pass that meets maxIndex, and each gap in
            // the Index values costs one extra pass over Items. Example: items C, A, B with Index
            // 2, 0, 1 come out as A, B, C after three passes.
            while (isLoop && Items.Count > 0)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    HncLauncherRecentFileData item = this.Items[i] as HncLauncherRecentFileData;
                    if (sortIndex == item.Index)
                    {
                        // An item is added at most once, because its Index matches exactly one
                        // sortIndex.
                        indexArray.Add(item);

                        if (sortIndex == maxIndex)
                        {
                            isLoop = false;
                        }
                    }
                }
                sortIndex++;
            }

            //2. fixed를 제일 앞으로 배치.
            for (int i = 0; i < indexArray.Count; i++)
            {
                HncLauncherRecentFileData keyItem = indexArray[i] as HncLauncherRecentFileData;
                // Pinned items go first, then the rest, each group keeping the order from step 1.
                // Example: A(0), B(1, pinned), C(2) becomes B, A, C.
                if (keyItem.IsFiexd)
                {
                    keepingSortItems.Add(keyItem);
                }
            }

            for (int i = 0; i < indexArray.Count; i++)
            {
                HncLauncherRecentFileData keyItem = indexArray[i] as HncLauncherRecentFileData;
                if (!keyItem.IsFiexd)
                {
                    keepingSortItems.Add(keyItem);
                }
            }

            //정렬하면 클릭이 되므로 일시적으로 컬렉션을 지움, 그리고 캐쉬에 쌓은걸다시 넣어줌
            this.Items.Clear();
            // Items is rebuilt from the same instances, and OnItemsChanged re-subscribes each one
            // without doubling. IsLastItem ends true only on the final entry and false on every
            // earlier one; with a single item, that item is last.
            for (int i = 0; i < keepingSortItems.Count; i++)
            {
                if (i != keepingSortItems.Count - 1)
                {
                    keepingSortItems[i].IsLastItem = false;
                }
                else
                {
                    keepingSortItems[i].IsLastItem = true;
                }
                this.Items.Add(keepingSortItems[i]);
            }
        }

        #endregion 소팅
        #endregion 구현

        #region 인터페이스
        /// <summary>
        /// 아이템 생성
        /// </summary>
        public void Add(HncLauncherRecentFileData data)
        {
            // Appends as given: neither Sort nor the IsLastItem update runs, so order and the
            // last-item flag change only at the next UpdateRecentFiles or
            // UpdateFixedState(RecentFileData) call.
            this.Items.Add(data);
        }


        /// <summary>
        /// 파일 패스로 아이템 찾기
        /// </summary>
        /// <param name="filePath"> 파일 패스 </param>
        /// <returns></returns>
        public HncLauncherRecentFileData GetItem(string filePath)
        {
            // Linear scan using string ==, so the match is exact and case-sensitive; the first
            // match is returned, and null means no item has that path.
            foreach (HncLauncherRecentFileData item in Items)
            {
                if (item.FilePath == filePath)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        ///  체크 전체 아이템 가져오기
        /// </summary>
        /// <returns></returns>
        public List<HncLauncherRecentFileData> GetCheckedItems()
        {
            // Returns a new list in display order, empty rather than null when nothing is checked.
            List<HncLauncherRecentFileData> items = new List<HncLauncherRecentFileData>();
            foreach (HncLauncherRecentFileData item in Items)
            {
                if (item.IsChecked)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// 체크 아이템 삭제
        /// </summary>
        public void DeleteCheckedItems()
        {
            // Keeps the unchecked items in display order and rebuilds Items from them. The removed
            // items are not disposed here, and IsLastItem is not recomputed.
            List<HncLauncherRecentFileData> items = new List<HncLauncherRecentFileData>();
            foreach (HncLauncherRecentFileData item in Items)
            {
                if (!item.IsChecked)
                {
                    items.Add(item);
                }
            }
            this.Items.Clear();

            // Re-adding goes through OnItemsChanged, which keeps one PropertyChanged subscription
            // per item.
            foreach (HncLauncherRecentFileData item in items)
            {
                this.Items.Add(item);
            }
        }

        /// <summary>
        /// 고정으로 변경하는 작듭
        /// </summary>
        public void ChangeFiexdStateCheckedItems()
        {
            // Flips IsFiexd on every checked item, so a mixed selection swaps both ways. Each
            // change can reach FiexdStateChanged through item_PropertyChanged, but nothing is
            // re-sorted.
            foreach (HncLauncherRecentFileData item in Items)
            {
                if (item.IsChecked == true)
                {
                    item.IsFiexd = !item.IsFiexd;
                }
            }
        }

        /// <summary>
        /// 고정할 체크된 아이템 수를 반환함.
        /// </summary>
        /// <returns></returns>
        public int GetCheckedItemCount()
        {
            // Counts checked items in one pass; the result is zero for an empty list.
            int checkedCount = 0;

            foreach (HncLauncherRecentFileData item in Items)
            {
                if (item.IsChecked == true)
                {
                    checkedCount++;
                }
            }
            return checkedCount;
        }

        /// <summary>
        /// 최근 문서 업데이트(삭제및 갱신)
        /// </summary>
        /// <param name="recentFiles"></param>
        public void UpdateRecentFiles(List<RecentFileData> recentFiles, bool updateFixed)
        {
            //1. 삭제데이터 제거
            List<HncLauncherRecentFileData> DeleteItems = new List<HncLauncherRecentFileData>();
            // Step 1 collects items whose FilePath matches no PathName in recentFiles. They are
            // removed only after the scan, so Items isn't changed while it is being indexed. An
            // empty recentFiles removes every item.
            for (int i = 0; i < Items.Count; i++)
            {
                HncLauncherRecentFileData currentData = this.Items[i] as HncLauncherRecentFileData;

                HncLauncherRecentFileData compareData = null;
                foreach (RecentFileData newData in recentFiles)
                {
                    if (currentData.FilePath == newData.PathName)
                    {
                        compareData = currentData;
                        break;
                    }
                }

                //리스트에 아이템이 없는 경우
                if (compareData == null)
                {
                    DeleteItems.Add(currentData);
                }
            }

            foreach (HncLauncherRecentFileData deleteitem in DeleteItems)
            {
                // This method owns the entries it drops: each is taken out of Items and then
                // disposed.
                this.Items.Remove(deleteitem);
                deleteitem.Dispose(); 
            }

            //2. 갱신필요한 녀석들
            int insertIndex = 0;
            // Step 2 walks recentFiles in order and gives each matching item the next Index,
            // counting only matches, so Index runs 0 to n-1 without gaps and Sort's sweep stops
            // after n passes. Paths with no item are skipped, and no entries are created here.
            // Example: recentFiles A, B, C with items C, A gives A Index 0 and C Index 1.
            foreach (RecentFileData newData in recentFiles)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    HncLauncherRecentFileData currentData = this.Items[i] as HncLauncherRecentFileData;
                    if (currentData.FilePath == newData.PathName)
                    {
                        // Index is overwritten for each match, so an item's old Index has no
                        // effect on the new order.
                        currentData.Index = insertIndex;
                        // With updateFixed false, the items keep their own pinned state and only
                        // the order is taken from recentFiles.
                        if (updateFixed)
                        {
                            if (currentData.IsFiexd != newData.IsFixed)
                            {
                                currentData.IsFiexd = newData.IsFixed;
                            }
                        }
                       
                        insertIndex++;
                        break;
                    }
                }
            }

            // Sort then orders by the new Index with pinned items first and resets IsLastItem.
            Sort();
        }

        /// <summary>
        /// 최근 문서 고정 상태 갱신
        /// </summary>
        /// <param name="recentFiles"></param>
        public void UpdateFixedState(List<RecentFileData> recentFiles)
        {
            // Copies IsFixed onto each item with a matching path, using the first matching entry;
            // items with no entry keep their state. No Sort follows, so this overload does not
            // move newly pinned items to the front.
            for (int i = 0; i < Items.Count; i++)
            {
                HncLauncherRecentFileData currentData = Items[i] as HncLauncherRecentFileData;
                foreach (RecentFileData newData in recentFiles)
                {
                    if (currentData.FilePath == newData.PathName)
                    {
                        if (currentData.IsFiexd == newData.IsFixed)
                        {
                            break;
                        }
                        else
                        {
                            currentData.IsFiexd = newData.IsFixed;
                        }
                        
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the list overload, this one ignores data.IsFixed and flips the matching item's
        /// IsFiexd, then re-sorts. An unknown path changes nothing and skips the Sort.
        /// </summary>
        public void UpdateFixedState(RecentFileData data)
        {
            HncLauncherRecentFileData compareData = null;
            for (int i = 0; i < Items.Count; i++)
            {
                HncLauncherRecentFileData currentData = Items[i] as HncLauncherRecentFileData;
                if (currentData.FilePath == data.PathName)
                {
                    currentData.IsFiexd = !currentData.IsFiexd;
                    compareData = currentData;
                    break;    
                }
            }

            if (compareData == null)
            {
                return;
            }

            this.Sort();
        }
        /// <summary>
        /// 고정 버튼의 현재상황을 체크할때 쓰인다.
        /// </summary>
        /// <returns></returns>
        public int GetFiexdButtonState()
        {
            // Classifies the checked items: 0 when none are checked or pinned and unpinned are
            // mixed, 1 when every checked item is unpinned, and 2 when every checked item is
            // pinned. Example: three checked and all unpinned gives 1; two pinned plus one
            // unpinned gives 0.
            int allCheckedCount = 0;
            int fixedCount = 0;
            int unFixedCount = 0;

            foreach (HncLauncherRecentFileData item in Items)
            {
                if (item.IsChecked == true && item.IsChecked == true)
                {
                    allCheckedCount++;

                    if (item.IsFiexd == true)
                    {
                        fixedCount++;
                    }
                    else
                    {
                        unFixedCount++;
                    }
                }
            }
            if (allCheckedCount == 0)
            {
                return 0;
            }
            // The unpinned check comes first, but with at least one checked item the two counts
            // can't both equal the total, so the order of the checks doesn't change the result.
            if (allCheckedCount == unFixedCount)
            {
                return 1; // 고정
            }
            if (allCheckedCount == fixedCount)
            {
                return 2; // 고정 해제
            }
            return 0;
        }
        #endregion 인터페이스
    }
}
