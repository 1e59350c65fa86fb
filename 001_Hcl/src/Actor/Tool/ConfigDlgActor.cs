/*
 * Connects the spreadsheet's option, input-box, search-history and add-on dialogs to the engine.
 * Each dialog actor gets a parameter-set converter from OnCreateParameterSetConverter. The
 * converter translates between the engine's numbered item ids and the dialog's slot numbers, in
 * both directions. The config actor attaches handlers to its dialog in OnInit and detaches them in
 * Dispose. Through those handlers the dialog calls back into the engine, DocProxy, or other actors
 * that the actor manager creates. GetToolOptionUserDefineListDlgActor is one such actor:
 * ConfigDlgActor creates it on demand and drives it directly, without the usual run path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

using Hnc.Controls;

using Hnc.Office.Dlg;
using HncParameterSetModule;
using HclAppModule;

namespace Hcl.Actor.Tool
{
    class ConfigDlgActor : HclDlgActor
    {
        /// <summary>
        /// Set at the end of the first Dispose call so that later calls return at once and do not
        /// detach handlers or dispose the base twice.
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// Runs the base initialisation first, then attaches five handlers to the dialog cast to
        /// ConfigDlg. Returns the base result unchanged, and the handlers are attached whether that
        /// result is true or false.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool isInit = base.OnInit(command);
            (Dlg as Hcl.Dialog.ConfigDlg).GetUserDefineList += this.GetUserDefineList;
            (Dlg as Hcl.Dialog.ConfigDlg).ExecuteRemoveSearch += this.ConfigDlgActor_ExecuteRemoveSearch;
            (Dlg as Hcl.Dialog.ConfigDlg).ExecuteRegRollback += this.ConfigDlgActor_ExecuteRegRollback;
            (Dlg as Hcl.Dialog.ConfigDlg).GetPDFDriverNames += this.ConfigDlgActor_GetPDFDriverNames;
            (Dlg as Hcl.Dialog.ConfigDlg).IsNormalViewMode += this.ConfigDlgActor_IsNormalViewMode;

            return isInit;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed) return;
            // Handlers are detached only on an explicit dispose (disposing true), before the base
            // releases its resources.
            if (disposing) UnregisterEvent();
             base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Removes the same five method-group handlers that OnInit added; delegates for the same
        /// method and target compare equal, so each -= removes the matching subscription.
        /// </summary>
        protected void UnregisterEvent()
        {
            (Dlg as Hcl.Dialog.ConfigDlg).GetUserDefineList -= this.GetUserDefineList;
            (Dlg as Hcl.Dialog.ConfigDlg).ExecuteRemoveSearch -= this.ConfigDlgActor_ExecuteRemoveSearch;
            (Dlg as Hcl.Dialog.ConfigDlg).ExecuteRegRollback -= this.ConfigDlgActor_ExecuteRegRollback;
            (Dlg as Hcl.Dialog.ConfigDlg).GetPDFDriverNames -= this.ConfigDlgActor_GetPDFDriverNames;
            (Dlg as Hcl.Dialog.ConfigDlg).IsNormalViewMode -= this.ConfigDlgActor_IsNormalViewMode;
        }

        /// <summary>
        /// Called by the dialog when it needs the user-defined list. Builds a separate actor for
        /// the named command and forwards the reference string and array to it.
        /// </summary>
        public void GetUserDefineList(string refString, HncParameterArray userDefinedArray)
        {
            Hnc.Controls.Command cmd = HclDlgApp.CommandManager.GetCommand("GetToolOptionUserDefineListDlg");
            // If the command is not registered, the request is silently ignored.
            if (cmd == null) return;
            // The new actor is created with this actor's Marker so that it works on the same
            // document context.
            GetToolOptionUserDefineListDlgActor actor = HclDlgApp.ActorManager.Create(cmd, this.Marker) as GetToolOptionUserDefineListDlgActor;
            actor.GetUserDefineList(cmd, refString, userDefinedArray);
        }

        private void ConfigDlgActor_ExecuteRemoveSearch(object sender, RoutedEventArgs e)
        {
            // Starts the search-history removal dialog by command name;
            // RemoveSearchHistoryDlgActor below supplies its conversion.
            HclDlgApp.ActorManager.Run("RemoveSearchHistoryDlg", this.Marker);
        }

        private bool ConfigDlgActor_ExecuteRegRollback()
        {
            // The handler returns true after the call regardless of what the rollback did.
            HclEngineProxy.GetInstance().DoRegRollback();

            return true;
        }

        private string[] ConfigDlgActor_GetPDFDriverNames()
        {
            return HclEngineProxy.GetInstance().GetPDFDriverNames();
        }

        private bool ConfigDlgActor_IsNormalViewMode()
        {
            return DocProxy.IsNormalView();
        }


        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Dialog sets are built with id 0, and engine sets with this actor's SetId.
            return new ConfigDlgParameterSetConvert(0, this.SetId);
        }

        #region class ConfigDlgParameterSetConvert : IParameterSetConverter ...
        /// <summary>
        /// Flattens seven engine subsets (1175, 1176, 1177, 1179, 1173, 1174, 1180) into one dialog
        /// set with numbered slots, and splits them back out again. Both methods must keep the same
        /// slot and item-id pairs; for example, slot 3 holds item 16385 of subset 1175 in both
        /// directions.
        /// </summary>
        class ConfigDlgParameterSetConvert : Hnc.Office.Dlg.IParameterSetConverter
        {
            int dlgSetId;
            int engineSetId;
            public ConfigDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }
            #region Function: ToDlgSet(HncParameterSet engineSet)
            /// <summary>
            /// Reads each subset from the engine set in turn, copies its items into fixed slot
            /// ranges (0–19, 21–33, 35–41, 43–46, 48–59, 60–62, 64–70), and disposes the subset
            /// once it has been read.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet ret = new HncParameterSet(this.dlgSetId);

                #region Setting set
                // Slots 0 to 19 come from subset 1175; slots 1 and 16 are a string and a
                // differently typed value, and the rest are unsigned values.
                HncParameterSet dlgExtentSet = engineSet.GetItemSet(1175);
                ret.SetUInt(0, 8, dlgExtentSet.GetInt(16405));
                ret.SetString(1, dlgExtentSet.GetString(16406));
                ret.SetUInt(2, 8, dlgExtentSet.GetInt(16407));
                ret.SetUInt(3, 6, dlgExtentSet.GetUInt(16385));
                ret.SetUInt(4, 6, dlgExtentSet.GetUInt(16386));
                ret.SetUInt(5, 6, dlgExtentSet.GetUInt(16400));
                ret.SetUInt(6, 6, dlgExtentSet.GetUInt(16401));
                ret.SetUInt(7, 6, dlgExtentSet.GetUInt(16403));
                ret.SetUInt(8, 6, dlgExtentSet.GetUInt(16399));
                ret.SetUInt(9, 8, dlgExtentSet.GetUInt(16387));
                ret.SetUInt(10, 6, dlgExtentSet.GetUInt(16395));
                ret.SetUInt(11, 6, dlgExtentSet.GetUInt(16392));
                ret.SetUInt(12, 6, dlgExtentSet.GetUInt(16389));
                ret.SetUInt(13, 6, dlgExtentSet.GetUInt(16394));
                ret.SetUInt(14, 6, dlgExtentSet.GetUInt(16393));
                ret.SetUInt(15, 6, dlgExtentSet.GetUInt(16404));
                ret.SetUInt(16, 9, dlgExtentSet.GetUInt(16397));
                ret.SetUInt(17, 6, dlgExtentSet.GetUInt(16390));
                ret.SetUInt(18, 6, dlgExtentSet.GetUInt(16391));
                ret.SetUInt(19, 8, dlgExtentSet.GetUInt(16388));
                dlgExtentSet.Dispose();
                #endregion

                #region new 탭 속성
              // The new-file block starts at slot 21. Offsets 0 to 12 fill slots 21 to 33; for
              // example, offset 4 lands in slot 25 and holds item 16385 of subset 1176.
              int newListViewIndex = 21;
                HncParameterSet newExtentSet = engineSet.GetItemSet(1176);
				// The first four values of this block (slots 21–24) come from the frame site's
				// recent-file settings, not from the engine set; each bool becomes 1u or 0u.
				ret.SetUInt(newListViewIndex + 0, 6, HclDlgApp.ControlEngine.FrameSite.IsShowRecentFileList ? 1u : 0u);
				ret.SetUInt(newListViewIndex + 1, 8, HclDlgApp.ControlEngine.FrameSite.MaxRecentFileCount);
			    ret.SetUInt(newListViewIndex + 2, 6, HclDlgApp.ControlEngine.FrameSite.UseTempFileRecentFileList ? 1u : 0u);
				ret.SetUInt(newListViewIndex + 3, 8, HclDlgApp.ControlEngine.FrameSite.UseOtherAppRecentFileList ? 1u : 0u);
				ret.SetUInt(newListViewIndex + 4, 6, newExtentSet.GetUInt(16385));
				ret.SetUInt(newListViewIndex + 5, 6, newExtentSet.GetUInt(16391));
				ret.SetUInt(newListViewIndex + 6, 6, newExtentSet.GetUInt(16386));
				ret.SetUInt(newListViewIndex + 7, 6, newExtentSet.GetUInt(16387));
				ret.SetUInt(newListViewIndex + 8, 6, newExtentSet.GetUInt(16388));
				ret.SetUInt(newListViewIndex + 9, 8, newExtentSet.GetUInt(16389));
				ret.SetUInt(newListViewIndex + 10, 6, newExtentSet.GetUInt(16390));
				ret.SetUInt(newListViewIndex + 11, 6, newExtentSet.GetUInt(16393));
				ret.SetUInt(newListViewIndex + 12, 6, newExtentSet.GetUInt(16401));
				newExtentSet.Dispose();
				#endregion

				#region Save set
				// Slots 35 to 41 come from subset 1177; slot 36 is a string.
				HncParameterSet saveExtentSet = engineSet.GetItemSet(1177);
                ret.SetUInt(35, 6, saveExtentSet.GetUInt(16393));
                ret.SetString(36, saveExtentSet.GetString(16394));
                ret.SetUInt(37, 6, saveExtentSet.GetUInt(16395));
                ret.SetUInt(38, 6, saveExtentSet.GetUInt(16387));
                ret.SetUInt(39, 8, saveExtentSet.GetUInt(16388));
                ret.SetUInt(40, 6, saveExtentSet.GetUInt(16392));
                ret.SetUInt(41, 8, saveExtentSet.GetUInt(16391));
                saveExtentSet.Dispose();
                #endregion

                #region Help set
                HncParameterSet helpExtentSet = engineSet.GetItemSet(1179);
                ret.SetUInt(43, 6, helpExtentSet.GetUInt(16387));
                ret.SetUInt(44, 6, helpExtentSet.GetUInt(16386));
                ret.SetUInt(45, 8, helpExtentSet.GetUInt(16385));
                ret.SetUInt(46, 6, helpExtentSet.GetUInt(16388));
                helpExtentSet.Dispose();
                #endregion

				#region List Option set
				// List options fill slots 48 to 57 and slot 59; slot 51 is a double, and slot 58
				// is not filled here.
				HncParameterSet listOptionSet = engineSet.GetItemSet(1173);
				ret.SetUInt(48, 8, listOptionSet.GetUInt(16385));
				ret.SetUInt(49, 6, listOptionSet.GetUInt(16386));
				ret.SetUInt(50, 8, listOptionSet.GetUInt(16387));
				ret.SetDouble(51, 11, listOptionSet.GetDouble(16388));
				ret.SetUInt(52, 6, listOptionSet.GetUInt(16389));
				ret.SetUInt(53, 6, listOptionSet.GetUInt(16390));
				ret.SetUInt(54, 6, listOptionSet.GetUInt(16392));
				ret.SetUInt(55, 6, listOptionSet.GetUInt(16391));
				ret.SetUInt(56, 6, listOptionSet.GetUInt(16393));
				ret.SetUInt(57, 6, listOptionSet.GetUInt(16394));
				ret.SetUInt(59, 6, listOptionSet.GetUInt(16397));
				listOptionSet.Dispose();
				#endregion

				#region UserDefine set
				HncParameterSet userDefineSet = engineSet.GetItemSet(1174);
				// The user-defined item array is placed as a whole in slot 60; slots 61 and 62
				// carry an int and a string from the same subset.
				ret.SetItemArray(60, userDefineSet.GetItemArray(16385));
				ret.SetInt(61, 5, userDefineSet.GetInt(16386));
				ret.SetString(62, userDefineSet.GetString(16389));
				userDefineSet.Dispose();
				#endregion

				#region Addon set
				HncParameterSet addonSet = engineSet.GetItemSet(1180);
				ret.SetUInt(64, 2, addonSet.GetUInt(16386));
				// The launcher flag is read from the recent manager for this application name, not
				// from the engine subset.
				bool launcherDontShowAgain = HclDlgApp.ControlEngine.RecentManager.GetLauncherDontShowAgain(HclDlgApp.ControlEngine.PathManager.AppName);
				// Stored inverted: a "don't show again" of true becomes 0 and false becomes 1, so
				// slot 65 reads as a show flag.
				ret.SetUInt(65, 6, launcherDontShowAgain ? (uint)0 : (uint)1);
                ret.SetUInt(66, 6, addonSet.GetUInt(16389));
                ret.SetString(67, addonSet.GetString(16390));
                ret.SetString(68, addonSet.GetString(16387));
                ret.SetString(69, addonSet.GetString(16388));
				ret.SetUInt(70, 2, addonSet.GetUInt(16385));
				addonSet.Dispose();
				#endregion
				
				return ret;
            }
            #endregion

            #region Function: ToEngineSet(HncParameterSet dlgSet)
            /// <summary>
            /// Rebuilds each engine subset from the dialog slots and stores it in the result under
            /// its own set id. It also changes frame-site and recent-manager settings directly, so
            /// calling it has effects beyond the returned set.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet ret = new HncParameterSet(this.engineSetId);

                #region Setting set
                HncParameterSet dlgExtentSet = new HncParameterSet(1175);
                dlgExtentSet.SetUInt(16405, 8, dlgSet.GetInt(0));
                dlgExtentSet.SetString(16406, dlgSet.GetString(1));
                dlgExtentSet.SetUInt(16407, 8, dlgSet.GetInt(2));
                dlgExtentSet.SetUInt(16385, 6, dlgSet.GetUInt(3));
                dlgExtentSet.SetUInt(16386, 6, dlgSet.GetUInt(4));
                dlgExtentSet.SetUInt(16400, 6, dlgSet.GetUInt(5));
                dlgExtentSet.SetUInt(16401, 6, dlgSet.GetUInt(6));
                dlgExtentSet.SetUInt(16403, 6, dlgSet.GetUInt(7));
                dlgExtentSet.SetUInt(16399, 6, dlgSet.GetUInt(8));
                dlgExtentSet.SetUInt(16387, 8, dlgSet.GetUInt(9));
                dlgExtentSet.SetUInt(16395, 6, dlgSet.GetUInt(10));
                dlgExtentSet.SetUInt(16392, 6, dlgSet.GetUInt(11));
                dlgExtentSet.SetUInt(16389, 6, dlgSet.GetUInt(12));
                dlgExtentSet.SetUInt(16394, 6, dlgSet.GetUInt(13));
                dlgExtentSet.SetUInt(16393, 6, dlgSet.GetUInt(14));
                dlgExtentSet.SetUInt(16404, 6, dlgSet.GetUInt(15));
                dlgExtentSet.SetUInt(16397, 9, dlgSet.GetUInt(16));
                dlgExtentSet.SetUInt(16390, 6, dlgSet.GetUInt(17));
                dlgExtentSet.SetUInt(16391, 6, dlgSet.GetUInt(18));
                dlgExtentSet.SetUInt(16388, 8, dlgSet.GetUInt(19));
                // Slot 20 is written to item 16398, but ToDlgSet does not fill slot 20.
                dlgExtentSet.SetUInt(16398, 6, dlgSet.GetUInt(20));

                // Each subset is stored under the id it was created with, which is the same id
                // ToDlgSet reads it back with.
                ret.SetItemSet(dlgExtentSet.GetSetID(), dlgExtentSet);
                dlgExtentSet.Dispose();
                #endregion

                #region new 탭 속성
                int newListViewIndex = 21;
                HncParameterSet newExtentSet = new HncParameterSet(1176);
                // The four recent-file settings are applied straight to the frame site here rather
                // than being put into subset 1176. Any non-zero slot value means true.
                HclDlgApp.ControlEngine.FrameSite.IsShowRecentFileList = (dlgSet.GetInt(newListViewIndex + 0) == 0) ? false : true;
                HclDlgApp.ControlEngine.FrameSite.MaxRecentFileCount = dlgSet.GetUInt(newListViewIndex + 1);
                HclDlgApp.ControlEngine.FrameSite.UseTempFileRecentFileList = (dlgSet.GetInt(newListViewIndex + 2) == 0) ? false : true;
                HclDlgApp.ControlEngine.FrameSite.UseOtherAppRecentFileList = (dlgSet.GetUInt(newListViewIndex + 3) == 0) ? false : true;
                newExtentSet.SetUInt(16385, 6, dlgSet.GetUInt(newListViewIndex + 4));
                newExtentSet.SetUInt(16391, 6, dlgSet.GetUInt(newListViewIndex + 5));
                newExtentSet.SetUInt(16386, 6, dlgSet.GetUInt(newListViewIndex + 6));
                newExtentSet.SetUInt(16387, 6, dlgSet.GetUInt(newListViewIndex + 7));
                newExtentSet.SetUInt(16388, 6, dlgSet.GetUInt(newListViewIndex + 8));
                newExtentSet.SetUInt(16389, 6, dlgSet.GetUInt(newListViewIndex + 9));
                newExtentSet.SetUInt(16390, 6, dlgSet.GetUInt(newListViewIndex + 10));
                newExtentSet.SetUInt(16393, 6, dlgSet.GetUInt(newListViewIndex + 11));
                newExtentSet.SetUInt(16401, 6, dlgSet.GetUInt(newListViewIndex + 12));
                // Offset 13 (slot 34) goes to item 16392, which ToDlgSet does not read back.
                newExtentSet.SetUInt(16392, 6, dlgSet.GetUInt(newListViewIndex + 13));
                ret.SetItemSet(newExtentSet.GetSetID(), newExtentSet);
                newExtentSet.Dispose();
                #endregion

                #region Save set
                HncParameterSet saveExtentSet = new HncParameterSet(1177);
                saveExtentSet.SetUInt(16393, 6, dlgSet.GetInt(35));
                saveExtentSet.SetString(16394, dlgSet.GetString(36));
                saveExtentSet.SetUInt(16395, 6, dlgSet.GetInt(37));
                saveExtentSet.SetUInt(16387, 6, dlgSet.GetInt(38));
                saveExtentSet.SetUInt(16388, 8, dlgSet.GetInt(39));
                saveExtentSet.SetUInt(16392, 6, dlgSet.GetInt(40));
                saveExtentSet.SetUInt(16391, 8, dlgSet.GetInt(41));
                // Slot 42 goes to item 16390 of the save subset; ToDlgSet does not fill it.
                saveExtentSet.SetUInt(16390, 6, dlgSet.GetUInt(42));
                
                ret.SetItemSet(saveExtentSet.GetSetID(), saveExtentSet);
                saveExtentSet.Dispose();
                #endregion

                #region Help set
                HncParameterSet helpExtentSet = new HncParameterSet(1179);
                helpExtentSet.SetUInt(16387, 6, dlgSet.GetInt(43));
                helpExtentSet.SetUInt(16386, 6, dlgSet.GetInt(44));
                helpExtentSet.SetUInt(16385, 8, dlgSet.GetInt(45));
                helpExtentSet.SetUInt(16388, 6, dlgSet.GetInt(46));
                // Slot 47 goes to item 16389 of the help subset; ToDlgSet does not fill it.
                helpExtentSet.SetUInt(16389, 6, dlgSet.GetUInt(47));
                ret.SetItemSet(helpExtentSet.GetSetID(), helpExtentSet);
                helpExtentSet.Dispose();
                #endregion

				#region List Option set
				HncParameterSet listOptionSet = new HncParameterSet(1173);
				listOptionSet.SetUInt(16385, 8, dlgSet.GetInt(48));
				listOptionSet.SetUInt(16386, 6, dlgSet.GetInt(49));
				listOptionSet.SetUInt(16387, 8, dlgSet.GetInt(50));
				listOptionSet.SetDouble(16388, 11, dlgSet.GetDouble(51));
				listOptionSet.SetUInt(16389, 6, dlgSet.GetInt(52));
				listOptionSet.SetUInt(16390, 6, dlgSet.GetInt(53));
				listOptionSet.SetUInt(16392, 6, dlgSet.GetInt(54));
				listOptionSet.SetUInt(16391, 6, dlgSet.GetInt(55));
				// Slots 71 and 58 feed items 16395 and 16396, neither of which ToDlgSet fills; the
				// remaining items mirror slots 48 to 57 and 59.
				listOptionSet.SetUInt(16395, 6, dlgSet.GetInt(71));
				listOptionSet.SetUInt(16393, 6, dlgSet.GetInt(56));
				listOptionSet.SetUInt(16394, 6, dlgSet.GetInt(57));
				listOptionSet.SetUInt(16397, 6, dlgSet.GetInt(59));
				listOptionSet.SetUInt(16396, 6, dlgSet.GetUInt(58));
				ret.SetItemSet(listOptionSet.GetSetID(), listOptionSet);
				listOptionSet.Dispose();
				#endregion

				#region UserDefine set
				HncParameterSet userDefineSet = new HncParameterSet(1174);
				userDefineSet.SetItemArray(16385, dlgSet.GetItemArray(60));
				// Only the array and slot 63 go back into subset 1174; slots 61 and 62 from
				// ToDlgSet are not written back.
				userDefineSet.SetUInt(16387, 6, dlgSet.GetUInt(63));
				ret.SetItemSet(userDefineSet.GetSetID(), userDefineSet);
				userDefineSet.Dispose();
				#endregion

				#region Addon set
				HncParameterSet addonSet = new HncParameterSet(1180);
				addonSet.SetUInt(16386, 6, dlgSet.GetUInt(64));
				addonSet.SetUInt(16389, 6, dlgSet.GetUInt(66));
				addonSet.SetString(16390, dlgSet.GetString(67));
				addonSet.SetString(16387, dlgSet.GetString(68));
				addonSet.SetString(16388, dlgSet.GetString(69));
				addonSet.SetUInt(16385, 6, dlgSet.GetUInt(70));

				// Reverses the inversion done in ToDlgSet: slot 65 equal to 0 records "don't show
				// again" as true, so a value read as true comes back as true. The raw slot value
				// is also kept in item 16391.
				HclDlgApp.ControlEngine.RecentManager.AddLauncherDontShowAgain(HclDlgApp.ControlEngine.PathManager.AppName, dlgSet.GetUInt(65) == 0 ? true : false);
				addonSet.SetUInt(16391, 6, dlgSet.GetUInt(65));

				ret.SetItemSet(addonSet.GetSetID(), addonSet);
				addonSet.Dispose();
				#endregion
				return ret;
            }
            #endregion
        }
        #endregion
    }
    /// <summary>
    /// Handles the user-defined list tool option. ConfigDlgActor creates it through the actor
    /// manager and calls GetUserDefineList on it, instead of running it as an ordinary command.
    /// </summary>
    class GetToolOptionUserDefineListDlgActor : HclDlgActor
    {
        // Function : OnPopup
        protected override int OnPopup(HncParameterSet engineSet)
        {
            // Only when both 16387 and 16388 are non-zero is the dialog actually shown through the
            // base popup. Otherwise no dialog appears, 16389 is set, and 1 is returned. For
            // example, with 16387 = 1 and 16388 = 0, item 16389 becomes 0; with 16387 = 0, it
            // becomes 1.
            bool bchecked = engineSet.GetUInt(16387) == 0 ? false : true;
            bool binvalidOrDeleted = engineSet.GetUInt(16388) == 0 ? false : true;
            bool bdefaultCheck = true;
            if (bchecked == true)
            {
                if (binvalidOrDeleted == true)
                    return base.OnPopup(engineSet);
            }
            if (bchecked == true)
                bdefaultCheck = false;
            engineSet.SetUInt(16389, 6, bdefaultCheck == true ? 1 : 0);
            return 1;
         }
        // Function 
        public void GetUserDefineList(Hnc.Controls.Command cmd, string refString, HncParameterArray userDefinedArray)
        {
            // If initialisation from the command fails, nothing is done.
            if (Init(cmd as HclCommand) == false)
                return;

            HncParameterSet set = null;
            // A parameter set is built only when the action declares parameters. It takes the
            // action's set id, the reference string at 16386 and the array at 16385, and is then
            // filled with defaults.
            if (HclActionManager.GetInstance().HasParam(this.ActionId) == true)
            {
                set = new HncParameterSet(this.Action.GetSetId());

                set.SetString(16386, refString);
                set.SetItemArray(16385, userDefinedArray);

                // When defaults cannot be loaded, the set is disposed and the request ends without
                // showing anything.
                if (this.GetDefault(set) == false)
                {
                    if (set != null) set.Dispose();
                    return;
                }
            }


            // A Modify result of 0 ends the request without executing; the set is disposed first.
            if (this.Modify(set) == 0)
            {
                if (set != null) set.Dispose();
                return;
            }

            this.Execute(set);

            // After execution the engine reports two results in the set: 16390 and 16391.
            bool bDeleteUserDefine = set.GetUInt(16390) == 0 ? false : true;
            bool bNoText = set.GetUInt(16391) == 0 ? false : true;

            // At most one warning is shown; a non-zero 16390 takes precedence over 16391.
            if (bDeleteUserDefine == true)
            {
                HclDlgApp.Framework.WarningMessageUsingKey("IDS_ErrorSameItemRange", string.Empty);
            }
            else if (bNoText == true)
            {
                HclDlgApp.Framework.WarningMessageUsingKey("IDS_ErrorNoTextRange", string.Empty);
            }

            if (set != null)
            {
                set.Dispose();
                set = null;
            }
        }
    }
    /// <summary>
    /// Actor for the search-history removal dialog, which ConfigDlgActor starts by command name.
    /// Its converter moves the history list between engine item 40961 or 40960 and dialog slot 0.
    /// </summary>
    class RemoveSearchHistoryDlgActor : HclDlgActor
    {
        #region class RemoveSearchHistoryDlgParameterSetConvert : IParameterSetConverter ...
        class RemoveSearchHistoryDlgParameterSetConvert : Hnc.Office.Dlg.IParameterSetConverter
        {
            int dlgSetId;
            int engineSetId;
            public RemoveSearchHistoryDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }
            #region Function: ToDlgSet(HncParameterSet engineSet)
            /// <summary>
            /// Copies each history entry into a dialog set with id 1, with the text in slot 2 and
            /// the int value in slot 3. Each item is copied only if it exists in the entry, so a
            /// missing item leaves that slot unset.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet ret = new HncParameterSet(this.dlgSetId);
                HncParameterArray historyListArray = engineSet.GetItemArray(40961);
                // When the engine set has no history array, an empty dialog set is returned, and
                // slot 5 is left unset as well.
                if (historyListArray != null)
                {
                    //Retrieving data
                    HncParameterArray inputDataArray = new HncParameterArray(historyListArray.GetCount());
                    HncParameterSet extendSet = null;
                    for (int i = 0; i < historyListArray.GetCount(); i++)
                    {
                        HncParameterSet historySet = new HncParameterSet(1);
                        extendSet = historyListArray.GetItemSet(i);
                        if (extendSet.ItemExist(40963) == true)
                        {
                            string str = extendSet.GetString(40963);
                            historySet.SetString(2, str);
                        }
                        if (extendSet.ItemExist(40964) == true)
                        {

                            int nCheck = extendSet.GetInt(40964);
                            historySet.SetInt(3, 5, nCheck);
                        }
                        inputDataArray.SetItemSet(i, historySet);
                    }
                    ret.SetItemArray(0, inputDataArray);
                    //retrieving data from the engineSet and show them in the dialog
                    int nRemoveSearchHistoryCB = engineSet.GetInt(40966);
                    // Slot 5 is filled from engine item 40966, and ToEngineSet writes it back to
                    // the same item.
                    ret.SetInt(5, 5, nRemoveSearchHistoryCB);
                }

                return ret;
            }
            #endregion

            #region Function: ToEngineSet(HncParameterSet dlgSet)
            /// <summary>
            /// Rebuilds the history list from dialog slot 0 as sets with id 40962 and stores it
            /// under engine item 40960. The engine set is read from item 40961, so reading and
            /// writing use different item ids.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet ret = new HncParameterSet(this.engineSetId);
                HncParameterArray dataArray = dlgSet.GetItemArray(0);
                if (dataArray != null)
                {
                    HncParameterArray historyArray = new HncParameterArray(dataArray.GetCount());
                    HncParameterSet historySet = null;
                    for (int index = 0; index < dataArray.GetCount(); index++)
                    {
                        //Putting histories data into an array in parameter set.
                        //After that, the parameter finally is sent to the engine
                        HncParameterSet extendSet = new HncParameterSet(40962);
                        // Slots 2 and 3 of each dialog entry map back to 40963 and 40964; items
                        // absent in the dialog entry stay absent.
                        historySet = dataArray.GetItemSet(index);
                        if (historySet.ItemExist(2) == true)
                        {
                            string item = historySet.GetString(2);
                            extendSet.SetString(40963, item);

                        }
                        if (historySet.ItemExist(3) == true)
                        {
                            int iItemisCheck = historySet.GetInt(3);
                            extendSet.SetInt(40964, 5, iItemisCheck);

                        }
                        historyArray.SetItemSet(index, extendSet);
                    }
                    ret.SetItemArray(40960, historyArray);
                }
                // Slots 4 and 5 are written to 40965 and 40966 even when the dialog set holds no
                // history array.
                int selectAll = dlgSet.GetInt(4);
                ret.SetInt(40965, 5, selectAll);
                ret.SetInt(40966, 5, dlgSet.GetInt(5));
                //put the data in the param set and send the data to the engine
                return ret;
            }
            #endregion
        }
        #endregion
        public RemoveSearchHistoryDlgActor()
        {
        }

        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new RemoveSearchHistoryDlgParameterSetConvert(0, this.SetId);
        }
    }
    /// <summary>
    /// Implements IActor directly rather than deriving from the dialog actor base, so it has no
    /// parameter sets or converter.
    /// </summary>
    class AddonManagerDlgActor : IActor, IDisposable
    {
        #region Function: Run
        /// <summary>
        /// Shows the add-on manager as a modal dialog and disposes it when the dialog closes.
        /// Returns true whatever the user did in the dialog.
        /// </summary>
        public bool Run(RunEventArgs args)
        {
			Hnc.Office.Dlg.AddonManagerDlg dlg = new Hnc.Office.Dlg.AddonManagerDlg(HclDlgApp.ControlEngine);
			dlg.ShowDialog();
            dlg.Dispose();
            dlg = null;
            return true;
        }
        #endregion
        #region Function: Dispose
        /// <summary>
        /// Holds no state of its own, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }
    class LockCellActor : HclParamActor
    {
    }
    /// <summary>
    /// Actor for the input-box dialog. It attaches one handler so that the dialog can ask the
    /// document to evaluate the entered value.
    /// </summary>
    class InputBoxDlgActor : HclDlgActor
    {
        bool disposed = false;
        protected override bool OnInit(HclCommand command)
        {
            // IsInit is captured before base.OnInit runs, so the handler is attached only on the
            // first successful initialisation and is not added twice on later ones.
            bool isInit = IsInit;
            // If base initialisation fails, false is returned before any handler is attached.
            if (base.OnInit(command) == false) return false;
            if (isInit == false)
            {
                (Dlg as Hcl.Dialog.InputBoxDlg).ExcuteInputValue +=
                    new Hcl.Dialog.InputBoxDlg.ExcuteInputValueRef(this.InputBoxDlgActor_ExcuteInputValue);
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing) UnregisterEvent();
            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// A new delegate for the same method and target compares equal to the one added in OnInit,
        /// so this removes that subscription.
        /// </summary>
        protected void UnregisterEvent()
        {
            (Dlg as Hcl.Dialog.InputBoxDlg).ExcuteInputValue -=
                new Hcl.Dialog.InputBoxDlg.ExcuteInputValueRef(this.InputBoxDlgActor_ExcuteInputValue);
        }


        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Maps dialog slots 0 to 8 one-to-one onto engine items 16385 to 16393, in both
            // directions. The order is not strictly sequential: slot 1 maps to 16387 and slot 2
            // maps to 16386.
            Hnc.Office.Dlg.ParameterSetConverter cvt = new Hnc.Office.Dlg.ParameterSetConverter(0, SetId);
            cvt.Add( 0, 1,
                    16385, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            cvt.Add( 1, 1,
                    16387, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            cvt.Add( 2, 1,
                    16386, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            cvt.Add( 3, 6,
                    16388, 6, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            cvt.Add( 4, 6,
                    16389, 6, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            cvt.Add( 5, 1,
                    16390, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            cvt.Add( 6, 6,
                   16391, 6, false,
                   Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            cvt.Add( 7, 6,
                   16392, 6, false,
                   Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            cvt.Add( 8, 1,
                   16393, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            return cvt;
        }

        /// <summary>
        /// Passes the value and type to the document and returns its result. The out value from
        /// DocProxy is written into the dialog's ref argument.
        /// </summary>
        private bool InputBoxDlgActor_ExcuteInputValue(string value, int type, ref string returnValue)
        {
            return DocProxy.ExcuteInputValue(value, type, out returnValue);
        }
    }

    class DocAuthRegisterDlgActor : HclDlgActor
    {
    }
    
    class DocAuthUpdateDlgActor : HclDlgActor
    {
    }
    
    class DocAuthHistoryDlgActor : HclDlgActor
    {
    }
}
