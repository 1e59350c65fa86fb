/*
 * Supports tree filtering. FilterItemStatusInfo holds a checkbox state and a checked-depth string
 * for each tree level. HclTreeView wraps the base tree view around an HclTreeViewImpl and forwards
 * FilterMenu and inner-focus requests to it. HclTreeViewLoader builds an HclTreeView from an XML
 * node: it sets widget attributes, the command and the default sizes, then reads TreeAgent and
 * TreeViewItem child elements.
 */
using System;
using System.Xml;
using System.Windows.Input;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hcl.Define;
using Hnc.Frame.Loader;
using Hnc.Frame;
using Hnc.Frame.UxXml;
using Hnc.Controls.Views;
using Hnc.Foundation.Interface;
using System.Windows;

namespace Hcl.Widgets
{
	/// <summary>
	/// 필터링 Widget
	/// TreeView Depth별 필터링 정보를 가진 클래스
	/// </summary>
	public class FilterItemStatusInfo
	{
		// 펼침 or 접힘 상태에서 체크박스 상태 정보 저장
		public bool m_bStatus = false;

		// 펼침 or 접힘 상태에서 체크박스의 체크 Depth 저장
		public String m_sCheckedDepth = "-1";

		/// <summary>
		/// Each constructor sets one field, and the other keeps its default of false or "-1".
		/// </summary>
		public FilterItemStatusInfo() {}
		public FilterItemStatusInfo(bool bStauts)
		{
			m_bStatus = bStauts;
		}
		public FilterItemStatusInfo(string sCheckedDepth)
		{
			m_sCheckedDepth = sCheckedDepth;
		}
	} // end.. FilterItemStatusInfo


	public class HclTreeView : TreeView
	{
		/// <summary>
		/// Assigned only in OnCreateTreeViewImpl. The FilterMenu setter and SetTreeViewInnerFocus
		/// use it without a null check, so they depend on the base having created it.
		/// </summary>
		private Native.HclTreeViewImpl treeViewImpl;

		#region Public Properties
		public FilterMenu FilterMenu
		{
			set { treeViewImpl.FilterMenu = value; }
		}
		#endregion

		#region Public Methods
		public HclTreeView(Engine engine)
			: base(engine)
		{
		}

		protected override TreeViewImpl OnCreateTreeViewImpl()
		{
			treeViewImpl = new Native.HclTreeViewImpl(this);
			return treeViewImpl;
		}

		public void SetTreeViewInnerFocus()
		{
			treeViewImpl.SetTreeViewInnerFocus();
		}
		#endregion
	}

	public class HclTreeViewLoader : ViewLoader
	{
		public HclTreeViewLoader(FrameEngine frameEngine)
			: base(frameEngine)
		{
		}

		public override View Load(XmlNode node, ContainerType containerType = ContainerType.Undefined, params Object[] args)
		{
			// Returns null for a missing node or for any element not named HclTreeView.
			if (node == null || "HclTreeView" != node.Name) return null;

			var TreeView = new HclTreeView(FrameEngine.ControlEngine);
			TreeAgent TreeAgent = null;
			var command = FrameEngine.CommandManager.GetCommand(Loader.ConvertString(node.Attributes[AttributeName.Command]));
			var defaultWidth = Loader.ConvertDouble(node.Attributes[AttributeName.DefaultWidth]);
			var defaultHeight = Loader.ConvertDouble(node.Attributes[AttributeName.DefaultHeight]);

			SetWidgetAttrs(TreeView, node);
			TreeView.CommandRef = command;
			TreeView.ContainerType = containerType;

			// Default sizes are set only when the attribute converts to a value, so the widget's
			// own defaults are otherwise left alone.
			if (defaultWidth.HasValue)
				TreeView.DefaultWidth = defaultWidth;

			if (defaultHeight.HasValue)
				TreeView.DefaultHeight = defaultHeight;

			if (HasChildNodes(node))
			{
				foreach (XmlNode childNode in node.ChildNodes)
				{
					if (childNode.Name == ElementName.TreeAgent)
					{
						// A new agent is created for each TreeAgent child, so with several
						// children only the last one reaches TreeView.TreeAgent. With none, the
						// property is set to null.
						TreeAgent = TreeAgent.Create(FrameEngine.ControlEngine, TreeView);
						SetWidgetAttrs(TreeAgent, childNode);
						TreeAgent.CommandRef = FrameEngine.CommandManager.GetCommand(Loader.ConvertString(childNode.Attributes[AttributeName.Command]));
					}

					if(childNode.Name == ElementName.TreeViewItem)
					{
						// Each TreeViewItem child is loaded through the general UxXmlLoader and
						// added in document order.
						TreeView.AddItem(FrameEngine.UxXmlLoader.LoadView(childNode) as TreeViewItem);
					}
				}
			}

			TreeView.TreeAgent = TreeAgent;

			return TreeView;
		}
	} // end.. HclTreeViewLoader

}
