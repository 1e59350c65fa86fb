/*
 * Bridges the host engine to application-side commands, dialogs and resource files. Named external
 * commands pass through a fixed lookup table and are queued on the WPF dispatcher. Numeric action
 * ids are resolved to HclCommand objects and run by a short-lived actor created for each call.
 * Resource keys resolve to files through a path table filled once in the constructor. A small
 * config manager forwards every load or save request to the engine proxy singleton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Media.Imaging;
using System.Drawing;
using Hnc.Controls;
using Hnc.Office.Dlg;
using HclAppModule;
using HncParameterSetModule;

namespace Hcl
{
    public class HclOfficeFramework : OfficeFramework
    {
        /// <summary>
        /// Maps external command names to frame command names, so two keys here reach the same
        /// SmartSearchPen command. This table is checked first in ExecuteCommand, so a name listed
        /// here never reaches the later branches.
        /// </summary>
        private static readonly Dictionary<string, string> CommandMap = new Dictionary<string, string>
        {
            { "New", "New" },
            { "NetfficeOpen", "LoadNetfficeDlg" },
            { "NetfficeSave", "NetfficeSave" },
            { "NetfficeSaveAs", "NetfficeSaveAs" },
            { "UserFeedbackDlg", "UserFeedbackDlg" },
            { "LogInNetffice", "LogInNetffice" },
            { "SmartSearchPen", "SmartSearchPen" },
            { "StartSmartSearchPen", "SmartSearchPen" },
            { "CancelSearchPen", "CancelSearchPen" },
            { "InsertText", "InsertSmartSearchedText" },
        };

        private Dictionary<string, string> m_PathMap; 
        public HclOfficeFramework()
        {
            // The map must exist before InitPathMap runs, because InitPathMap adds its entries to
            // this field.
            m_PathMap = new Dictionary<string, string>();
            InitPathMap();
        }

        #region OfficeFramework Members

        /// <summary>
        /// An unknown key returns an empty string. For example, "IDB_PAPER_LIST" gives
        /// ResourceAppDir followed directly by "Engine/paperlist.bmp" when that file exists, and
        /// otherwise the relative "engine/paperlist.bmp". The relative part is appended with no
        /// separator added.
        /// </summary>
        public override string GetPathName(string key)
        {
            string temp;
            if (!m_PathMap.TryGetValue(key, out temp))
            {
                return "";
            }

            string r = string.Format("{0}{1}", HclDlgApp.PathManager.ResourceAppDir, temp);
            if (File.Exists(r))
            {
                return r;
            }
            return temp.ToLower();
        }

        /// <summary>
        /// Encodes the WPF image as a BMP in memory and loads it into a System.Drawing.Bitmap.
        /// GetHbitmap creates a new GDI handle, which the caller must release with DeleteObject.
        /// </summary>
        public override IntPtr GetBitmap(string path)
        {
            var img = HclDlgApp.ImageManager.GetImage(path);
            var bmpsource = img.Source;
            Bitmap r;
            IntPtr h;
            using (var ms = new MemoryStream())
            {
                BitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bmpsource));
                enc.Save(ms);
                // The GDI+ Bitmap needs its source stream to stay open, so the handle is taken
                // inside the using block before the stream is disposed.
                r = new Bitmap(ms);
                h = r.GetHbitmap();
            }

            return h;
        }

        public override void ExecuteCommand(string commandName, string commandArgs = null)
        {
            if (CommandMap.ContainsKey(commandName))
            {
                var cmd = Engine.FrameSite.GetCommand(CommandMap[commandName]);
                if (cmd != null)
                {
                    Dictionary<string, string> set = null;
                    // Arguments are parsed into a dictionary only when the text is non-empty;
                    // otherwise the command runs with a null set.
                    if (!string.IsNullOrEmpty(commandArgs))
                        set = commandArgs.CreateDicByText();
                    var args = new RunEventArgs(Engine, cmd, set, CommandType.ExternalIn);
                    // BeginInvoke only queues the run on the UI thread at Normal priority, so
                    // ExecuteCommand returns before the command has executed.
                    Application.Current.Dispatcher.BeginInvoke(
                        new Action(
                            ()=>
                            {
                                Engine.ActorManager.Run(args);
                            }
                            ), DispatcherPriority.Normal);
                }
            }
            else if (commandName == "GetNetfficeFileId")
            {
                // With no current marker or document proxy, this request does nothing and reports
                // nothing.
                if (null != HclDlgApp.CurrentMarker)
                {
                    var doc = HclDlgApp.CurrentMarker.GetDocProxy();
                    if (null == doc)
                        return;

                    var id = doc.GetServerFileId();
                    // Re-enters ExecuteCommand with a "TalretecChatBot_" name, so the file id
                    // reaches the chat assistant through the branch below.
                    ExecuteCommand("TalretecChatBot_GetNetfficeFileId", id);
                    return;
                }
            }
            else if ( commandName.StartsWith("TalretecChatBot_") )
            {
                // Any other prefixed name is forwarded with its arguments unchanged. A name that
                // matches none of the branches is ignored.
                ChatBotWS.ChatBotCommand(Engine, commandName, commandArgs);
            }
        }

        public override bool RunMathEditor(HncOfficeModule.CMathDataSet managedSet, IntPtr hParent)
        {
            // Always reports success once the editor has been started, whatever the editor does
            // afterwards.
            MathEditor.MathEditorApp.Instance.Run(HclDlgApp.PathManager.AppName, this.GetCulture(), managedSet, hParent);
            return true;
        }

        public override bool Run(int actionId, IntPtr? marker)
        {
            // An unknown action id, or a command that is not an HclCommand, gives false.
            var cmd = HclDlgApp.CommandManager.GetCommand(actionId) as HclCommand;
            if (null == cmd)
            {
                return false;
            }

            return HclDlgApp.ActorManager.Run(cmd, marker);
        }

        public override bool GetDefault(int actionId, ref HncParameterSet engineSet, IntPtr? marker)
        {
            var cmd = HclDlgApp.CommandManager.GetCommand(actionId) as HclCommand;
            if (null == cmd)
            {
                return false;
            }

            // A new actor is created and disposed for each call. The cast yields null when the
            // actor lacks the parameter interface, and a failed Init falls through to false.
            using (var actor = HclDlgApp.ActorManager.Create(cmd, marker) as Hcl.Actor.IHclParamActor)
            {
                if (null == actor)
                {
                    return false;
                }
                if (actor.Init(cmd))
                {
                    return actor.GetDefault(engineSet);
                }
            }
            return false;
        }

        /// <summary>
        /// Return codes are 0 for an unknown command or a failed Init, 1 when no parameter actor
        /// exists, and otherwise the actor's own result.
        /// </summary>
        public override int Modify(int actionId, ref HncParameterSet engineSet, IntPtr? marker)
        {
            var cmd = HclDlgApp.CommandManager.GetCommand(actionId) as HclCommand;
            if (null == cmd)
            {
                return 0;
            }

            using (var actor = HclDlgApp.ActorManager.Create(cmd, marker) as Hcl.Actor.IHclParamActor)
            {
                if (null == actor)
                {
                    return 1;
                }
                if (actor.Init(cmd))
                {
                    return actor.Modify(engineSet);
                }
            }
            return 0;
        }

        public override bool Execute(int actionId, HncParameterSet engineSet, IntPtr? marker)
        {
            var cmd = HclDlgApp.CommandManager.GetCommand(actionId) as HclCommand;
            if (null == cmd)
            {
                return false;
            }

            // Follows the same create, Init, call and dispose pattern as GetDefault and Modify,
            // with the engine set passed by value.
            using (var actor = HclDlgApp.ActorManager.Create(cmd, marker) as Hcl.Actor.IHclParamActor)
            {
                if (null == actor)
                {
                    return false;
                }
                if (actor.Init(cmd))
                {
                    return actor.Execute(engineSet);
                }
            }

            return false;
        }
        #endregion

	protected override ParameterSetDlg OnCreateDlg(string key, HncParameterSet engineSet)
	{
	    // Only these two keys are built here; every other key goes to the base framework.
	    switch (key)
	    {
            case "CellMergeNotifyDlg":
                return new Hcl.Dialog.CellMergeNotifyDlg(Engine);
            case "ConvertRomanSubDlg":
                return new ConvertRomanSubDlg(Engine);
	    }

	    return base.OnCreateDlg(key, engineSet);
        }
        
        protected override IParameterSetConverter OnGetParameterSetConverter(string key)
        {
            switch (key)
            {
                    case "ConvertRomanSubDlg":
		    // Both added entries use the DlgToEngine direction, so they only copy values from the
		    // dialog set into the engine set.
		    var r = new ParameterSetConverter(0, 1270);
                    r.Add(0, 1, 16386, 1, false, ParameterSetConverter.ConvertDir.DlgToEngine);
                    r.Add(1, 1, 16387, 1, false, ParameterSetConverter.ConvertDir.DlgToEngine);
                    return r;
            }
            return base.OnGetParameterSetConverter(key);
        }

        protected override void OnUpdateDlgSet(string key, HncParameterSet set)
        {
 	        // Adds nothing beyond the base behaviour.
 	        base.OnUpdateDlgSet(key, set);
        }

        private void InitPathMap()
        {
            // Paths are relative to ResourceAppDir, as GetPathName composes them. Add throws on a
            // duplicate key, so each key may appear only once.
            m_PathMap.Add("IDB_PAPER_LIST", "Engine/paperlist.bmp");
            m_PathMap.Add("IDB_AUTOFUNCTION_SMALL", "Engine/autocomplete_function_small.bmp");
            m_PathMap.Add("IDB_AUTONAME_SMALL", "Engine/autocomplete_name_small.bmp");
            m_PathMap.Add("IDB_CONDITIONALFORMAT_ICONSET_HORZ", "Engine/conditionalformat_iconset.bmp");
            m_PathMap.Add("IDB_AUTO_SCROLL_ALL", "Engine/scroll-a.bmp");
            m_PathMap.Add("XlsBuiltinTableStyles", "Engine/xlsbuiltintablestyles.xml");
        }
    }

    /// <summary>
    /// Apply and restore both reload the engine's config state, while save and backup both write
    /// it, all through the proxy singleton.
    /// </summary>
    class HclSpaceConfigManager : Hnc.Office.Controls.Manager.HncSpaceConfigManager
    {
        public override void OnApplyConfigs()
        {
            HclEngineProxy.GetInstance().LoadConfigState();
        }

        public override void OnSaveConfigs()
        {
            HclEngineProxy.GetInstance().SaveConfigState();
        }

        public override void OnRestoreLocalConfigs()
        {
            HclEngineProxy.GetInstance().LoadConfigState();
        }

        public override void OnBackUpLocalConfigs()
        {
            HclEngineProxy.GetInstance().SaveConfigState();
        }
    }
}
