/*
 * Owns one editor session as a lazily created singleton. Run records the app and culture names,
 * and InitInstance builds the frame engine with math-editor factories and managers. It then stores
 * the data set, creates the native proxy and the frame window, and returns the proxy's init
 * result. If that succeeds, the frame is shown and ExitInstance tears the session down, clearing
 * the singleton so the next Instance access starts fresh.
 */
namespace MathEditor
{
    using Hnc.Controls;
    using Hnc.Controls.Manager;
    using Hnc.Controls.Native;
    using Hnc.Controls.Views;
    using Hnc.Frame;
    using Hnc.Office.Dlg;
    using HncOfficeModule;
    using MathAppModule;
    using MathEditor.Actor;
    using MathEditor.Updater;
    using MathEditor.View;
    using System;
    using Hnc.Office.Controls;

    public sealed class MathEditorApp
    {
        //Instance
        private static MathEditorApp s_Instance = null;
        /// <summary>
        /// Created on first access with no locking. ExitInstance sets the field back to null.
        /// </summary>
        public static MathEditorApp Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new MathEditorApp();
                }

                return s_Instance;
            }
        }

        /// <summary>
        /// Yields null if the control engine's recent manager is not a MathEditorRecentManager;
        /// InitInstance installs one.
        /// </summary>
        public MathEditorRecentManager RecentManager
        {
            get
            {
                return Instance.Engine.ControlEngine.RecentManager as MathEditorRecentManager;
            }
        }

        public Hnc.Frame.FrameEngine Engine { get; private set; }
        public MathAppProxy AppProxy { get; private set; }
        public MathEditorFrame Frame { get; private set; }
        public string AppName { get; private set; }
        public string CultureName { get; private set; }

        public static UpdaterManager UpdaterManager
        {
            get
            {
                return Instance.Engine.ControlEngine.UpdaterManager;
            }
        }



        public CMathDataSet EngineSet { get; private set; }


        public MathEditorApp()
        {

        }

        /// <summary>
        /// Uses CultureName, so Run must set it first. The command, actor and updater factories are
        /// installed before Engine.Init, and the context-menu factory and loaders are registered
        /// after it.
        /// </summary>
        public bool InitInstance(CMathDataSet managedSet, IntPtr ownerHandle)
        {
            Engine = new Hnc.Frame.FrameEngine(true);
            Engine.CommandManager.CommandFactory = new MathEditorCommandFactory();
            Engine.CommandManager.AppCommandManager = new MathEditorCommandManager();
            Engine.ControlEngine = new OfficeDlgControlEngine(new OfficeFramework(), true, true, true, false, false);
            Engine.ControlEngine.RecentManager = new MathEditorRecentManager();
            Engine.ControlEngine.ActorManager.ActorFactory = new MathEditorActorFactory();
            Engine.ControlEngine.UpdaterManager.UpdaterFactory = new MathEditorUpdaterFactory();
            Engine.Init("hoffice", "110", "MathEditor", null, null, CultureName, null);
            Engine.ControlEngine.ContextMenuManager.RegisterFactory(new Hnc.Office.Controls.Manager.ContextMenuFactory(Engine.ControlEngine));
            Hnc.Office.Controls.LoaderRegister.Register(this.Engine);

            EngineSet = managedSet;
            AppProxy = new MathAppProxy();
            Frame = new MathEditorFrame(ownerHandle);

            // A false result here makes Run return without showing the frame.
            return AppProxy.InitInstance(EngineSet);
        }

        /// <summary>
        /// Shuts down and disposes the proxy, then drops the frame and the singleton reference.
        /// Engine.Init is then run again with AppName and a null culture.
        /// </summary>
        public void ExitInstance()
        {
            AppProxy.ExitInstance();
            AppProxy.Dispose();
            AppProxy = null;
            Frame = null;
            s_Instance = null;

            Engine.Init("hoffice", "110", AppName, null, null, null, null);
        }

        public void Run(string appName, string cultureName, CMathDataSet managedSet, IntPtr ownerHandle)
        {
            AppName = appName;
            CultureName = cultureName;
            // On failure, ExitInstance is not called, so the proxy and frame created so far stay
            // referenced.
            if (!InitInstance(managedSet, ownerHandle))
                return;

            // ExitInstance runs only after ShowFrame returns.
            ShowFrame();
            ExitInstance();
        }

        private void ShowFrame()
        {
           Frame.ShowDialog();
        }
    }
}
