/*
 * Builds the items of a filter tree whose template may carry a check box and three condition
 * buttons. Each item keeps the HclTreeViewImpl it was built with and passes it to every child
 * container it creates, adding each child to that tree's ItemList and linking it back through
 * ItemParent. OnApplyTemplate looks up the template parts and hooks the buttons, whose clicks
 * forward the button's DataContext to the tree's FilterMenu. Mouse and key overrides route check
 * box clicks and arrow keys between the item, its buttons and neighbouring items found through the
 * tree. Dispose detaches the button handlers and disposes the parts.
 */
using Hcl.Native;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Util;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Hcl.Widgets
{
    public class HclTreeViewItem : TreeViewItem, IDisposable
    {
        #region 멤버 변수

        /// <summary>
        /// Shared tree object: the same instance is handed down to every child container, so all
        /// items of one tree register in it and navigate through it.
        /// </summary>
        private HclTreeViewImpl treeViewImpl = null;
        private CheckBoxImpl partCheck = null;
        private ButtonImpl conditionOne = null;
        private ButtonImpl conditionTwo = null;
        private ButtonImpl conditionThree = null;
        /// <summary>
        /// Set once Dispose(bool) has run, so any later call returns at once.
        /// </summary>
        private bool disposed = false;

        #endregion 멤버 변수

        #region 속성

        /// <summary>
        /// The container that created this item through GetContainerForItemOverride; it stays null
        /// for items built any other way.
        /// </summary>
        public HclTreeViewItem ItemParent { get; set; } = null;

        #endregion 속성

        #region 생성자

        static HclTreeViewItem()
        {
            // Points the default style key at this type, so the theme style for HclTreeViewItem is
            // applied instead of the TreeViewItem style; that template is where the PART_ elements
            // are looked up.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HclTreeViewItem),
                                                     new FrameworkPropertyMetadata(typeof(HclTreeViewItem)));
        }

        public HclTreeViewItem(HclTreeViewImpl impl)
        {
            treeViewImpl = impl;
        }

        #endregion 생성자

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// With disposing false only the flag is set and the parts are left alone. Handlers are
        /// removed before the parts are disposed, because UnregisterEvent reads the same fields
        /// that are nulled below.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed == true)
                return;

            if (disposing == true)
            {
                UnregisterEvent();

                if (partCheck != null)
                {
                    partCheck.Dispose();
                    partCheck = null;
                }

                if (conditionOne != null)
                {
                    conditionOne.Dispose();
                    conditionOne = null;
                }

                if (conditionTwo != null)
                {
                    conditionTwo.Dispose();
                    conditionTwo = null;
                }

                if (conditionThree != null)
                {
                    conditionThree.Dispose();
                    conditionThree = null;
                }
            }

            disposed = true;
        }

        private void UnregisterEvent()
        {
            if (conditionOne != null)
                conditionOne.Click -= new RoutedEventHandler(conditionOne_Click);

            if (conditionTwo != null)
                conditionTwo.Click -= new RoutedEventHandler(conditionTwo_Click);

            if (conditionThree != null)
                conditionThree.Click -= new RoutedEventHandler(conditionThree_Click);
        }

        #endregion Dispose

        #region CreateEvent

        /// <summary>
        /// WPF calls this for each child data item. The child gets this item's treeViewImpl and
        /// this item as ItemParent, and it is appended to ItemList each time a container is made.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            HclTreeViewItem item = new HclTreeViewItem(this.treeViewImpl);
            item.ItemParent = this;

            treeViewImpl.ItemList.Add(item);
            return item;
        }

        #endregion CreateEvent

        #region SetEventHandler

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // FindName with an as cast yields null when a part is absent or of another type, so
            // each button below is hooked only when it is found.
            partCheck = Template.FindName("PART_Check", this) as CheckBoxImpl;

            conditionOne = Template.FindName("PART_ConditionOne", this) as ButtonImpl;

            if (conditionOne != null)
            {
                conditionOne.Commanding += this.conditionOne_Click;
                // Tooltip texts are fetched from the app's string table by key.
                conditionOne.ToolTip = HclDlgApp.StringManager.GetString("IDS_Greater");
            }

            conditionTwo = Template.FindName("PART_ConditionTwo", this) as ButtonImpl;

            if (conditionTwo != null)
            {
                conditionTwo.Commanding += this.conditionTwo_Click;
                conditionTwo.ToolTip = HclDlgApp.StringManager.GetString("IDS_Smaller");
            }

            conditionThree = Template.FindName("PART_ConditionThree", this) as ButtonImpl;

            if (conditionThree != null)
            {
                conditionThree.Commanding += this.conditionThree_Click;
                conditionThree.ToolTip = HclDlgApp.StringManager.GetString("IDS_Same");
            }
        }

        #endregion SetEventHandler

        #region MouseEvent

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // A press on the check box skips the base preview handling and goes straight to the
            // toggle in OnMouseLeftButtonDown.
            if (e.Source is CheckBoxImpl)
            {
                OnMouseLeftButtonDown(e);
                return;
            }

            base.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // IsChecked is nullable, so the toggle turns true into false and turns both false and
            // null into true.
            if (e.Source is CheckBoxImpl)
            {
                if (partCheck.IsChecked == true)
                {
                    partCheck.IsChecked = false;
                }
                else
                {
                    partCheck.IsChecked = true;
                }
            }
        }

        #endregion MouseEvent

        #region KeyEvent

        /// <summary>
        /// base.OnKeyDown is never called, so the default TreeViewItem key handling does not run.
        /// The key is first checked against the element KeyUtil predicts will take focus, and the
        /// two branches differ for Left/Right and for Down on items with children.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            DependencyObject obj = KeyUtil.PredictFocus(e.Key);

            if ((obj as ButtonImpl) != null)
            {
                // Left and Right move focus into the predicted button instead of expanding or
                // collapsing the item.
                if (e.Key == Key.Right || e.Key == Key.Left)
                {
                    (obj as IInputElement).Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    // The false flag is passed through to the tree. When no item comes back, WPF
                    // traversal is asked to move focus and the event stays unhandled.
                    HclTreeViewItem item = treeViewImpl.NextItem(this, false);
                    if (item != null)
                    {
                        item.Focus();
                        e.Handled = true;
                    }
                    else
                    {
                        this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
                    }
                }
                else if (e.Key == Key.Up)
                {
                    HclTreeViewItem item = treeViewImpl.PrevItem(this, false);
                    if (item != null)
                    {
                        item.Focus();
                        e.Handled = true;
                    }
                    else
                    {
                        this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Up));
                    }
                }
            }
            else
            {
                if (e.Key == Key.Right || e.Key == Key.Left)
                {
                    // With no button to go to, Left and Right keep focus on the item itself and
                    // mark the key handled.
                    this.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    HclTreeViewItem item = treeViewImpl.NextItem(this, false);
                    if (item != null)
                    {
                        // 자식이 있는 item에서는 한칸씩 이동되도록 합니다.
                        if (this.Items.Count > 0 && e.OriginalSource is HclTreeViewItem)
                        {
                            // In this case the event is left unhandled after plain traversal,
                            // unlike the branch that focuses the tree's next item directly.
                            this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
                        }
                        else
                        {
                            item.Focus();
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
                    }
                }
                else if (e.Key == Key.Up)
                {
                    HclTreeViewItem item = treeViewImpl.PrevItem(this, false);
                    if (item != null)
                    {
                        item.Focus();
                        e.Handled = true;
                    }
                    else
                    {
                        this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Up));
                    }
                }
            }
        }

        #endregion KeyEvent

        #region 버튼이벤트

        /// <summary>
        /// Each condition handler passes its own button's DataContext to the matching FilterMenu
        /// method and does nothing when the tree has no FilterMenu.
        /// </summary>
        private void conditionOne_Click(object sender, EventArgs e)
        {
            FilterMenu filterMenu = treeViewImpl.FilterMenu;

            if (filterMenu != null)
                filterMenu.ConditionOneBtnClick(conditionOne.DataContext);
        }

        private void conditionTwo_Click(object sender, EventArgs e)
        {
            FilterMenu filterMenu = treeViewImpl.FilterMenu;

            if (filterMenu != null)
                filterMenu.ConditionTwoBtnClick(conditionTwo.DataContext);
        }

        private void conditionThree_Click(object sender, EventArgs e)
        {
            FilterMenu filterMenu = treeViewImpl.FilterMenu;

            if (filterMenu != null)
                filterMenu.ConditionThreeBtnClick(conditionThree.DataContext);
        }

        #endregion 버튼이벤트

        #region Etc

        /// <summary>
        /// Returns the Y part of VisualOffset, the item's vertical offset from its visual parent.
        /// </summary>
        public double GetVisualOffset()
        {
            return this.VisualOffset.Y;
        }

        #endregion Etc
    }
}
