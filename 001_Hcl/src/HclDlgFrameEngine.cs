using Hcl.EApp;
using Hcl.EDoc;
using Hcl.Widgets;
using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Office.Dlg;
using Hnc.Office.EApp;
using Hnc.Office.Loader;
using Hcl.Actor;
using Hcl.UpdateList;
using Hnc.Controls.Manager;
using Hcl.Controls;

namespace Hcl
{
	/// <summary>
	/// HCell对话框应用程序框架引擎。
	/// </summary>
	public class HclDlgFrameEngine : Hnc.Frame.FrameEngine
	{
		#region 开始结束
		/// <summary>
		/// 类型构造。
		/// </summary>
		public HclDlgFrameEngine() : base(false)
		{

		}

        /// <summary>
        /// 注册各工厂、加载器等
        /// </summary>
        public void InitHclDlgFrameEngineEx()
        {
            this.ControlEngine.RecentManager = new HclDlgRecentManager();
            this.ControlEngine.ActorManager.MarkerSetter = new HclDlgMarkerSetter();
        }

		/// <summary>
		/// 创建一个新的应用程序框架引擎。
		/// 这个方法实际上是一个工厂方法，函数名没能反映实际作用。
		/// </summary>
		/// <returns>返回新创建的引擎对象</returns>
		public override Hnc.Frame.FrameEngine Create()
		{
			return new HclDlgFrameEngine();
		}

		/// <summary>
		/// 初始化Office引擎。这个方法提供与HCL的初始化，可以访问到控件引擎和界面引擎。
		/// </summary>
		/// <param name="productName">产品名称</param>
		/// <param name="versionName">版本名称</param>
		/// <param name="appName">程序名称</param>
		/// <param name="uxXmlName">主框架XML名称</param>
		/// <param name="skinName">皮肤名称</param>
		/// <param name="cultureName">区域名称</param>
		/// <param name="helpMainUrl">帮助首页路径</param>
		/// <returns>成功返回true, 否则返回false</returns>
		public override bool Init(string productName, string versionName, string appName, string uxXmlName = null, string skinName = null, string cultureName = null, string helpMainUrl = null)
		{

			// If the base Init fails, this method returns false without registering anything. The base must
			// run first so that UxXmlLoader and ControlEngine exist before anything is registered.
			if (!base.Init(productName, versionName, appName, uxXmlName, skinName, cultureName, helpMainUrl))
				return false;
			// 加载器注册
			this.UxXmlLoader.Register(Hnc.Frame.Loader.UxXmlLoader.NodeType.Control, "PickRangePanel", new PickRangePanelLoader(this));
			// Each loader is keyed by the control node name used in the layout XML, so these names
			// must match the XML exactly.
			this.UxXmlLoader.Register(Hnc.Frame.Loader.UxXmlLoader.NodeType.Control, "MarginPreview", new MarginPreviewLoader(this));
			this.UxXmlLoader.Register(Hnc.Frame.Loader.UxXmlLoader.NodeType.Control, "CellBorderPreview", new CellBorderPreviewLoader(this));
			this.UxXmlLoader.Register(Hnc.Frame.Loader.UxXmlLoader.NodeType.Control, "HclFontPreview", new HclFontPreviewLoader(this));
			this.UxXmlLoader.Register(Hnc.Frame.Loader.UxXmlLoader.NodeType.Control, "PatternPreview", new PatternPreviewLoader(this));
			this.UxXmlLoader.Register(Hnc.Frame.Loader.UxXmlLoader.NodeType.Control, "DefinedNameList", new DefinedNameListLoader(this));
			this.UxXmlLoader.Register(Hnc.Frame.Loader.UxXmlLoader.NodeType.Control, "HclRichEdit", new HclRichEditLoader(this));
			this.UxXmlLoader.Register(Hnc.Frame.Loader.UxXmlLoader.NodeType.Control, "HclTreeView", new HclTreeViewLoader(this));
			// Registers the factory that builds the filter and pivot menus created in
			// HclContextMenuFactory.
			this.ControlEngine.ContextMenuManager.RegisterFactory(new HclContextMenuFactory(this.ControlEngine));
			Hnc.Office.Controls.LoaderRegister.Register(this);
			return true;
		}

		#endregion 开始结束
	}
}
