/*
 * Creates HclTreeViewItem containers and keeps each one so it can dispose them. It also moves
 * keyboard focus between the tree and an optional FilterMenu. NextItem and PrevItem walk the
 * visible tree in depth-first order through each level's ItemContainerGenerator, entering only
 * expanded nodes; a container that has not been generated, or an index out of range, counts as
 * absent. SetTreeViewInnerFocus uses the first and last lookups to choose where focus lands when
 * it enters the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using Hnc.Util;

using Hcl.Widgets;

namespace Hcl.Native
{
	public class HclTreeViewImpl : TreeViewImpl, IDisposable
	{
		private bool disposed;

		/// <summary>
		/// Grows by one for each generated container and never shrinks. Dispose disposes each entry
		/// and nulls its slot.
		/// </summary>
		private List<HclTreeViewItem> itemList = new List<HclTreeViewItem>();
		public List<HclTreeViewItem> ItemList
		{
			get { return itemList; }
		}

		/// <summary>
		/// Optional. Every use below checks it for null first.
		/// </summary>
		public FilterMenu FilterMenu { get; set; } = null;

		public HclTreeViewImpl(Hnc.Controls.Widgets.TreeView owner)
			: base(owner)
		{
		}

		static HclTreeViewImpl()
		{
			// Points default style lookup at this type, so a theme style keyed on it applies.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(HclTreeViewImpl), new FrameworkPropertyMetadata(typeof(HclTreeViewImpl)));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing && itemList != null)
			{
				for (int i = 0; i < itemList.Count; i++)
				{
					itemList[i].Dispose();
					itemList[i] = null;
				}
			}

			base.Dispose(disposing);
			disposed = true;
		}

		protected override DependencyObject GetContainerForItemOverride()
		{
			var newItem = new HclTreeViewItem(this);
			// Recording each container here is what lets Dispose reach all of them.
			itemList.Add(newItem);
			return newItem;
		}

		/// <summary>
		/// Return goes to the filter menu but is not marked handled. When focus would move onto a
		/// button, Up hands focus to the filter menu and Down focuses the selected container; both
		/// are marked handled. Otherwise Down moves focus down as usual, and Up leaves the tree
		/// when a filter menu is set.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				if(FilterMenu != null)
					FilterMenu.KeyDownForEnter();
			}
			else if (KeyUtil.PredictFocus(e.Key) is ButtonImpl)
			{
				if (e.Key == Key.Up)
				{
					if (FilterMenu != null)
						FilterMenu.SetTreeViewOuterFocus();
				}
				else if (e.Key == Key.Down)
				{
					// ContainerFromItem on the tree's own generator finds only top-level
					// containers, so a nested selection gives null and nothing is focused.
					HclTreeViewItem item = this.ItemContainerGenerator.ContainerFromItem(SelectedItem) as HclTreeViewItem;
					if (item != null)
						item.Focus();
				}
				e.Handled = true;
			}
			else if (e.Key == Key.Down)
			{
				this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
			}
			else if (e.Key == Key.Up && FilterMenu != null)
			{
				FilterMenu.SetTreeViewOuterFocus();
				e.Handled = true;
			}
		}

		/// <summary>
		/// this에서 탐색하여 다음에 가질 항목을 통해 HclTreeViewItem을 리턴한다.
		/// bIsCheck :		현재 항목(item)의 하부 항목(item.Items)을 체크함.
		/// Expanded_Child:	true 이면 현재 항목(item)의 하부 1번 항목(item.Items[0])을 리턴함. 없으면 다음 항목(item.ItemParent[position+1])을 리턴함.
		/// Expanded_Next:	true 이면 다음 항목(item.ItemParent[position+1])을 리턴함.
		/// </summary>
		public HclTreeViewItem NextItem(HclTreeViewItem item, bool bIsCheck)
		{
			if (item == null) { return null; }// parameter error
			HclTreeViewItem retItem;
			Int32 pos;

			// With bIsCheck true, the children are skipped: the next sibling is taken, climbing
			// through parents while none exists. For example, for the last child of an expanded
			// node, pos + 1 has no container, so the call repeats for the parent with bIsCheck
			// true and returns the parent's next sibling. At root level there is no climbing, so
			// the last root gives null.
			if (item.ItemParent == null)
			{
				if (!bIsCheck)
				{
					if (((TreeViewData)item.DataContext).IsExpanded && item.Items.Count > 0)
						retItem = item.ItemContainerGenerator.ContainerFromItem(item.Items[0]) as HclTreeViewItem;
					else
					{
						pos = this.ItemContainerGenerator.IndexFromContainer(item);
						retItem = this.ItemContainerGenerator.ContainerFromIndex(pos + 1) as HclTreeViewItem;
					}
				}
				else
				{
					pos = this.ItemContainerGenerator.IndexFromContainer(item);
					retItem = this.ItemContainerGenerator.ContainerFromIndex(pos + 1) as HclTreeViewItem;
				}
			}
			else
			{
				if (!bIsCheck)
				{
					if (((TreeViewData)item.DataContext).IsExpanded && item.Items.Count > 0)
						retItem = item.ItemContainerGenerator.ContainerFromItem(item.Items[0]) as HclTreeViewItem;
					else
					{
						pos = item.ItemParent.ItemContainerGenerator.IndexFromContainer(item);
						retItem = item.ItemParent.ItemContainerGenerator.ContainerFromIndex(pos + 1) as HclTreeViewItem;
						if (retItem == null)
							retItem = NextItem(item.ItemParent, true);
					}
				}
				else
				{
					pos = item.ItemParent.ItemContainerGenerator.IndexFromContainer(item);
					retItem = item.ItemParent.ItemContainerGenerator.ContainerFromIndex(pos + 1) as HclTreeViewItem;
					if (retItem == null)
						retItem = NextItem(item.ItemParent, true);
				}
			}
			return retItem;
		}

		/// <summary>
		/// this에서 탐색하여 이전에 가질 항목을 통해 HclTreeViewItem을 리턴한다.
		/// bIsCheck :		이전 하부 항목(item.ItemParent.Items[position-1])을 체크함.
		/// Expanded_Child:	true 이면 마지막 자식 항목(item.Items[last])을 리턴함. 없으면 현재항목(item)을 리턴함.
		/// Expanded_Prev:	true 이면 이전 하부 항목(item.ItemParent.Items[position-1])을 리턴함.
		/// </summary>
		public HclTreeViewItem PrevItem(HclTreeViewItem item, bool bIsCheck)
		{
			if (item == null) { return null; }// parameter error
			HclTreeViewItem retItem;
			Int32 pos;

			// With bIsCheck true, the item itself is the target, replaced by its deepest last
			// descendant when it is expanded. With it false, the previous sibling is resolved that
			// way, a first child gives its parent, and the first root gives null.
			if (item.ItemParent == null)
			{
				if (!bIsCheck)
				{
					pos = this.ItemContainerGenerator.IndexFromContainer(item);
					if (pos > 0)
						retItem = PrevItem(this.ItemContainerGenerator.ContainerFromIndex(pos - 1) as HclTreeViewItem, true);
					else
						return null;
				}
				else
				{
					if (((TreeViewData)item.DataContext).IsExpanded)
						retItem = FindLastChildItem(item);
					else
						retItem = item;
				}
			}
			else
			{
				if (!bIsCheck)
				{
					pos = item.ItemParent.ItemContainerGenerator.IndexFromContainer(item);
					if (pos > 0)
						retItem = PrevItem(item.ItemParent.ItemContainerGenerator.ContainerFromIndex(pos - 1) as HclTreeViewItem, true);
					else
						retItem = item.ItemParent;
				}
				else
				{
					if (((TreeViewData)item.DataContext).IsExpanded)
						retItem = FindLastChildItem(item);
					else
						retItem = item;
				}
			}
			return retItem;
		}

		private HclTreeViewItem FindFirstItem()
		{
			HclTreeViewItem retItem = null;
			// Returns the first generated container whose visual offset is not negative. If none
			// qualifies, it returns the container from the last index tried, which can be null.
			for (int index = 0; index < this.Items.Count; ++index)
			{
				retItem = this.ItemContainerGenerator.ContainerFromIndex(index) as HclTreeViewItem;
				if (retItem != null && retItem.GetVisualOffset() >= 0)
					break;
			}
			return retItem;
		}

		private HclTreeViewItem FindLastItem()
		{
			// Null when the last root has no generated container. An expanded last root leads on
			// to its deepest last descendant.
			HclTreeViewItem retItem = this.ItemContainerGenerator.ContainerFromIndex(this.Items.Count - 1) as HclTreeViewItem;
			if (retItem != null)
			{
				if(((TreeViewData)retItem.DataContext).IsExpanded)
					retItem = FindLastChildItem(retItem);
			}
			return retItem;
		}

		/// <summary>
		/// Follows last children down while each is expanded. A child container not generated yet
		/// gives null, as FindLastItem does.
		/// </summary>
		private HclTreeViewItem FindLastChildItem(HclTreeViewItem item)
		{
			HclTreeViewItem retItem;

			// An expanded item with no children returns itself.
			if (item.Items.Count > 0)
			{
				retItem = item.ItemContainerGenerator.ContainerFromIndex(item.Items.Count - 1) as HclTreeViewItem;
				if (retItem != null && ((TreeViewData)retItem.DataContext).IsExpanded)
					retItem = FindLastChildItem(retItem);
			}
			else
				retItem = item;
			return retItem;
		}

		public void SetTreeViewInnerFocus()
		{
			// With no selection, the first root gets focus, or the first visible container if the
			// first root is not generated. With a selection, its container gets focus, falling
			// back to the last item. A nested selection has no top-level container, so it always
			// takes that fallback.
			if (this.SelectedItem == null)
			{
				HclTreeViewItem container = this.ItemContainerGenerator.ContainerFromIndex(0) as HclTreeViewItem;
				if (container != null)
					container.Focus();
				else
				{
					HclTreeViewItem innerItem = FindFirstItem();
					if (innerItem != null)
						innerItem.Focus();
				}
			}
			else
			{
				HclTreeViewItem item = (HclTreeViewItem)this.ItemContainerGenerator.ContainerFromItem(SelectedItem);
				if (item != null)
					item.Focus();
				else
				{
					HclTreeViewItem innerItem = FindLastItem();
					if (innerItem != null)
						innerItem.Focus();
				}
			}

		}
	}
}
