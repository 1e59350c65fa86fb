/*
 * Holds the single application object of the dialog layer and offers static shortcuts to the frame
 * engine's managers. Instance creates the object on first use. InitInstance then builds an
 * HclDlgFrameEngine, and assigning FrameEngine also creates the dialog factory and starts EditExt.
 * Every engine shortcut reads Instance.FrameEngine, so none can be used before InitInstance has
 * assigned it. CurrentMarker and CreateDlg bring the current marker to code such as
 * HclContextMenuManager and the parameter dialogs.
 */
using Hcl.Dialog;
using Hcl.EApp;
using Hcl.EDoc;
using Hcl.Util;
using Hnc.Frame;
using Hnc.Frame.Actions;
using Hnc.Frame.Loader;
using Hnc.Office.Dlg;
using Hnc.Office.EApp;
using Hnc.Office.Loader;
using HclAppModule;
using Hcl.UpdateList;
using Hcl.Define;

namespace Hcl
{
    public sealed class HclDlgApp
    {
        /// <summary>
        /// Created lazily by Instance; the constructor is private, so Instance is the only way to
        /// obtain the object.
        /// </summary>
        private static HclDlgApp s_Instance = null;
        private Hnc.Frame.FrameEngine frameEngine = null;

        public static HclDlgApp Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new HclDlgApp();
                }
                return s_Instance;
            }
        }


        /// <summary>
        /// 获取应用程序属性对象。
        /// </summary>
        public HclAppProperty AppProperty
        {
            get;
            private set;
        }

        public Hnc.Frame.FrameEngine FrameEngine
        {
            get
            {
                return this.frameEngine;
            }
            // Besides storing the engine, the setter builds a new HclDlgFactory on the engine's
            // ControlEngine and starts EditExt with it. ControlEngine must therefore be set on the
            // engine before it is assigned here, and each assignment replaces DlgFactory.
            set
            {
                this.frameEngine = value;

                DlgFactory = new Hcl.Dialog.HclDlgFactory(frameEngine.ControlEngine);

                Hnc.Controls.Manager.EditExt.Instance.Start(
                    frameEngine.ControlEngine,
                    new Hnc.Office.Dlg.OfficeEditExtSite(frameEngine.ControlEngine));
            }
        }

        /// <summary>
        /// Static, but assigned by the private constructor, so it stays null until Instance is
        /// first read.
        /// </summary>
        public static HclLocale Locale
        {
            get;
            private set;
        }

        /// <summary>
        /// DocumentsManager.
        /// </summary>
        public IDocumentsManager DocumentsManager
        {
            get;
            set;
        }

        /// <summary>
        /// 当前对话框工厂.
        /// </summary>
        public DlgFactory DlgFactory
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取或设置当前标记获取器。
        /// </summary>
        public ICurrentMakerGetter CurrentMakerGetter
        {
            // Cannot be read from outside; CurrentMarker reads it and returns null while it is
            // unset.
            private get;
            set;
        }

        #region API接口

        /// <summary>
        /// 获取命令管理器。
        /// </summary>
        public static Hnc.Frame.CommandManager CommandManager
        {
            get
            {
                // Before FrameEngine is assigned, this and the other engine shortcuts throw
                // NullReferenceException.
                return Instance.FrameEngine.CommandManager;
            }
        }

        /// <summary>
        /// 获取界面加载器。
        /// </summary>
        public static UxXmlLoader UxXmlLoader
        {
            get
            {
                return Instance.FrameEngine.UxXmlLoader;
            }
        }

        /// <summary>
        /// 获取框架管理器。
        /// </summary>
        public static FrameManager FrameManager
        {
            get
            {
                return Instance.FrameEngine.FrameManager;
            }
        }

        /// <summary>
        /// 获取数据源管理器。
        /// </summary>
        public static DataSourceManager DataSourceManager
        {
            get
            {
                return Instance.FrameEngine.DataSourceManager;
            }
        }

        /// <summary>
        /// 获取控件引擎。
        /// </summary>
        public static Hnc.Controls.Engine ControlEngine
        {
            get
            {
                return Instance.FrameEngine.ControlEngine;
            }
        }

        /// <summary>
        /// 获取办公应用程序框架。
        /// </summary>
        public static OfficeFramework Framework
        {
            get
            {
                // The as cast yields null when the framework is not an OfficeFramework.
                return ControlEngine.Framework as OfficeFramework;
            }
        }

        /// <summary>
        /// 获取上下文菜单管理器.
        /// </summary>
        public static Hnc.Controls.Manager.ContextMenuManager ContextMenuManager
        {
            get
            {
                return ControlEngine.ContextMenuManager;
            }
        }

        /// <summary>
        /// 获取活动管理器.
        /// </summary>
        public static Hnc.Controls.Manager.ActorManager ActorManager
        {
            get
            {
                return ControlEngine.ActorManager;
            }
        }

        /// <summary>
        /// 获取刷新管理器.
        /// </summary>
        public static Hnc.Controls.Manager.UpdaterManager UpdaterManager
        {
            get
            {
                return ControlEngine.UpdaterManager;
            }
        }

        /// <summary>
        /// 获取字符串管理器.
        /// </summary>
        public static Hnc.Controls.Manager.StringManager StringManager
        {
            get
            {
                return ControlEngine.StringManager;
            }
        }

        /// <summary>
        /// 获取路径管理器.
        /// </summary>
        public static Hnc.Controls.Manager.PathManager PathManager
        {
            get
            {
                return ControlEngine.PathManager;
            }
        }

        /// <summary>
        /// 获取图片管理器.
        /// </summary>
        public static Hnc.Controls.Manager.ImageManager ImageManager
        {
            get
            {
                return ControlEngine.ImageManager;
            }
        }

        /// <summary>
        /// 获取皮肤管理器.
        /// </summary>
        public static Hnc.Controls.Manager.SkinManager SkinManager
        {
            get
            {
                return ControlEngine.SkinManager;
            }
        }

        /// <summary>
        /// 获取最近使用文件管理器.
        /// </summary>
        public static HclDlgRecentManager RecentManager
        {
            get
            {
                // Null until HclDlgFrameEngine.InitHclDlgFrameEngineEx installs an
                // HclDlgRecentManager.
                return ControlEngine.RecentManager as HclDlgRecentManager;
            }
        }

        /// <summary>
        /// 获取当前标记。
        /// </summary>
        public static HclAppModule.HclMarker CurrentMarker
        {
            get
            {
                return Instance.CurrentMakerGetter == null ? null : Instance.CurrentMakerGetter.GetCurrentMarker();
            }
        }

        /// <summary>
        /// 创建对话框。
        /// </summary>
        /// <param name="dlgName">对话框名称</param>
        /// <param name="marker">标记</param>
        /// <returns>返回创建成功的对话框</returns>
        public static Hnc.Office.Dlg.ParameterSetDlg CreateDlg(string dlgName, HclAppModule.HclMarker marker)
        {
            Hnc.Office.Dlg.ParameterSetDlg dlg = null;
            // SpellingDlg is built directly from the frame engine. Every other name goes to
            // DlgFactory, which may return null, and a null result is returned as is.
            switch (dlgName)
            {
                case "SpellingDlg":
                    dlg = new Hnc.Office.Dlg.SpellingDlg(Instance.FrameEngine);
                    break;
                default:
                    dlg = Instance.DlgFactory.Create(dlgName);
                    break;
            }

            // Only HclParameterSetDlg dialogs receive the marker; other dialogs come back without
            // it.
            if (dlg != null)
            {
                // 参数化对话框设置当前标记。
                if (dlg is HclParameterSetDlg)
                {
                    (dlg as HclParameterSetDlg).Marker = marker;
                }
            }

            return dlg;
        }
        #endregion

        #region 开始
        /// <summary>
        /// Starts the layer: builds the frame engine with this application's command factory,
        /// command manager, framework, actor factory and context menus, then reads the command
        /// table. FrameEngine is set before Init, since HclCommandManager.InitCommands finds its
        /// commands through it.
        /// </summary>
        public bool InitInstance(string cultureName = null)
        {
            var engine = new HclDlgFrameEngine();
            engine.CommandManager.CommandFactory = new HclCommandFactory();
            engine.CommandManager.AppCommandManager = new HclCommandManager();
            engine.ControlEngine = new OfficeDlgControlEngine(new HclOfficeFramework(), true, true, true, false, false);
            engine.ControlEngine.ActorManager.ActorFactory = new Hcl.Actor.HclActorFactory();
            // The context menu manager must exist before Init, because HclDlgFrameEngine.Init
            // registers HclContextMenuFactory on it.
            engine.ControlEngine.ContextMenuManager = new HclContextMenuManager(engine.ControlEngine);
            // Assigning here creates DlgFactory from the ControlEngine made above.
            FrameEngine = engine;
            bool result = engine.Init("hoffice", "110", "Hcl", null, null, cultureName, null);
            // Runs whether Init succeeded or not, installing the recent manager and
            // HclDlgMarkerSetter; the result of Init is still what gets returned.
            engine.InitHclDlgFrameEngineEx();
            return result;
        }
        #endregion

        #region 实例构造函数
        private HclDlgApp()
        {
            AppProperty = new HclAppProperty();
            Locale = new HclLocale();
        }
        #endregion
    }
}
