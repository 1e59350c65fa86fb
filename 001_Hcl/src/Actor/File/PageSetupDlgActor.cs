/*
 * Runs the page-setup dialog family. OnInit connects the dialog's sheet-count, header/footer
 * string and paper-list callbacks to DocProxy, and adds a preview handler when the preview action
 * is enabled. OnModify writes a value into item 2 chosen by the action id, backs up the document's
 * RTE stream object, shows the dialog through OnPopup, and restores the backup when the result is
 * 0. The nested converter turns the engine's three nested item sets (PRINTPAPER, PRINTADJUST,
 * PRINTSHEET) into one flat set of numbered dialog items, and back again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using HncTableModule;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hcl.Dialog;
using Hnc.Office.Dlg.Doc;

namespace Hcl.Actor.File
{
    class PageSetupDlgActor : HclDlgActor
    {
        protected override bool OnInit(HclCommand command)
        {
            // The subscriptions below cast Dlg to PageSetupDlg, so Dlg must already be a
            // PageSetupDlg when base.OnInit returns.
            bool bResult = base.OnInit(command);

            (Dlg as PageSetupDlg).GetSheets += new Func<int>(this.GetSheets);
            (Dlg as PageSetupDlg).Get_FilePageSetup_HeadFootString +=new Func<int, bool, string>(this.Get_FilePageSetup_HeadFootString);
            (Dlg as PageSetupDlg).Set_FilePageSetup_HeadFootString +=new Action<int, string, int, bool>(this.Set_FilePageSetup_HeadFootString);

            (Dlg as PageSetupDlg).GetPaperTypeList += GetPaperTypeList;
            (Dlg as PageSetupDlg).MakePaperInfo += MakePaperInfo;
            // The preview button is enabled and connected only when HFDLG_PREVIEW is enabled for
            // this Marker. Otherwise EnablePreview is false and no ExecutePreview handler is
            // attached.
            if (HclAppModule.HclActionManager.GetInstance().IsEnabledAction(Marker, HncActionModule.HnxActionId.HFDLG_PREVIEW))
            {
                (Dlg as PageSetupDlg).EnablePreview = true;
                (Dlg as PageSetupDlg).ExecutePreview += new EventHandler(ExecutePreview);
            }
            else
            {
                (Dlg as PageSetupDlg).EnablePreview = false;
            }
            return bResult;
        }

        /// <summary>
        /// Passes the caller's lists straight to DocProxy. Any entries DocProxy adds are visible to
        /// the dialog, because List objects are passed by reference.
        /// </summary>
        public bool GetPaperTypeList(string strPrtName, List<string> lstNames, List<int> arrNums)
        {
            return DocProxy.GetPaperTypeList(strPrtName, lstNames, arrNums);
        }

        /// <summary>
        /// The ref parameters are handed on to DocProxy, so whatever it writes to the paper name
        /// and size reaches the dialog's variables.
        /// </summary>
        public bool MakePaperInfo(string strPrtName, int nIndex, ref string strPaperName, ref int nWidth, ref int nHeight)
        {
            return DocProxy.MakePaperInfo(strPrtName, nIndex, ref  strPaperName, ref  nWidth, ref  nHeight);
        }

        /// <summary>
        /// Converts the dialog's current set into engine form and runs the Preview command through
        /// a new actor in the order Init, GetDefault, Execute. It stops at the first step that
        /// returns false and disposes the actor at that exit.
        /// </summary>
        private void ExecutePreview(object sender, EventArgs e)
        {
            HncParameterSet engineSet = ParameterSetConverter.ToEngineSet(Dlg.Set);
            // If no Preview command is registered, or the actor manager returns something that is
            // not an IHclParamActor, the preview is silently skipped.
            HclCommand command = HclDlgApp.CommandManager.GetCommand("Preview") as HclCommand;
            if (command == null)
                return;
            IHclParamActor actor = HclDlgApp.ActorManager.Create(command, Marker) as IHclParamActor;
            if (actor == null)
                return;
            if (!actor.Init(command))
            {
                actor.Dispose();
                return;
            }
            if (!actor.GetDefault(engineSet))
            {
                actor.Dispose();
                return;
            }
            if (!actor.Execute(engineSet))
            {
                actor.Dispose();
                return;
            }
        }

        /// <summary>
        /// Uses the nested converter below, with dialog set id 0 and this actor's SetId as the
        /// engine set id.
        /// </summary>
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new PageSetupDlgParameterSetConvert(0, SetId);
        }
        /// <summary>
        /// Gives the dialog the sheet count from DocProxy.
        /// </summary>
        private int GetSheets()
        {
            return DocProxy.GetSheets();
        }

        private string Get_FilePageSetup_HeadFootString(int iIndex, bool bHeader)
        {
             return DocProxy.Get_FilePageSetup_HeadFootString(iIndex,bHeader);
        }

        /// <summary>
        /// Passes the edited header or footer string for page nPage and slot iIndex to DocProxy.
        /// bHeader chooses between header and footer.
        /// </summary>
        private void Set_FilePageSetup_HeadFootString(int nPage, string pwszHeadFootString, int iIndex, bool bHeader)
        {
            DocProxy.Set_FilePageSetup_HeadFootString(nPage, pwszHeadFootString, iIndex, bHeader);
        }

        /// <summary>
        /// Before the dialog is shown, a value chosen by the action id is written into item 2 with
        /// type 9. Action ids not listed leave item 2 unchanged. The dialog's result is then
        /// returned to the caller.
        /// </summary>
        protected override int OnModify(HncParameterSet set)
        {
            int result;
            int actionId = this.ActionId;
            // Example: action 53269 or 54849 writes 2, and 53294 writes 8, the same value as
            // 53268.
            switch (actionId)
            {
                case 53268:
                case 53294:
                    set.SetUInt(2, 9, 8);
                    break;
                case 53269:
                case 54849:
                    set.SetUInt(2, 9, 2);
                    break;
                case 53292:
                    set.SetUInt(2, 9, 1);
                    break;
                case 53697:
                    set.SetUInt(2, 9, 4);
                    break;
            }
            // The backup is taken before the dialog opens, so that a popup result of 0 restores
            // the RTE stream object from this backup and discards anything changed through
            // DocProxy while the dialog was open.
            DocProxy.BackupRTEStreamObj();
            result = OnPopup(set);
            if (result == 0)
            {
                DocProxy.RestoreRTEStreamObj();
            }
            return result;
        }

        #region 다이얼로그 - 엔진 파라미터셋 컨버터.
        /// <summary>
        /// Converts between the engine set, which keeps paper, margin and sheet options in three
        /// nested item sets, and one flat dialog set whose numbered items the page-setup dialog
        /// reads. ToDlgSet and ToEngineSet use the same item numbers, so values survive a round
        /// trip, apart from the exceptions noted on each method.
        /// </summary>
        class PageSetupDlgParameterSetConvert : Hnc.Office.Dlg.IParameterSetConverter
        {
            /// <summary>
            /// Id used when ToDlgSet creates a dialog set.
            /// </summary>
            private int dlgSetId;
            /// <summary>
            /// Id used when ToEngineSet creates an engine set.
            /// </summary>
            private int engineSetId;

            public PageSetupDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// Creates a new dialog set and fills it from the engine set's top-level items and the
            /// PRINTPAPER, PRINTADJUST and PRINTSHEET sub-sets, so each of those sub-sets must
            /// exist in engineSet. Items 0 and 14 are copied only in this direction, because
            /// ToEngineSet never reads them.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);
                dlgSet.SetUInt(0, 9, engineSet.GetUInt(HncActionModule.HnxActionPset.ID));
                dlgSet.SetUInt(1, 9, engineSet.GetUInt(HncParameterSetModule.NxActionPsetId.PRINT_RANGE_ALL_NOSEL));
                dlgSet.SetString(2, engineSet.GetString(HncActionModule.HnxActionPset.NAME));

                //용지/사용자 설정.
                HncParameterSetModule.HncParameterSet printPaperSet = engineSet.GetItemSet(HncParameterSetModule.NxActionPsetId.PRINTPAPER);
                // Orientation becomes a pair of flags. Engine value 2 gives item 3 = 0 and item 4
                // = 1, and any other value gives item 3 = 1 and item 4 = 0. ToEngineSet writes
                // item 4 + 1 back, so 2 returns as 2, and every other value, for example 0,
                // returns as 1.
                int printDir = printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.PRINT_DIRECTION);
                if (printDir == 2)
                {
                    dlgSet.SetUInt(3, 6, 0);
                    dlgSet.SetUInt(4, 6, 1);
                }
                else
                {
                    dlgSet.SetUInt(3, 6, 1);
                    dlgSet.SetUInt(4, 6, 0);
                }
                dlgSet.SetUInt(20, 9, printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.WIDTH));
                dlgSet.SetUInt(21, 9, printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.HEIGHT));
                dlgSet.SetString(7, printPaperSet.GetString(HncParameterSetModule.PPrintPaper.PRINTER_NAME));
                dlgSet.SetUInt(8, 9, printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.INCHMETRIC));
                dlgSet.SetUInt(6, 6, printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.PAPER_INDEX));
                // Copies and repeat-column count are raised to at least 1. For example, an engine
                // COPIES of 0 shows as 1, and ToEngineSet then sends that 1 back.
                int nCopies = printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.COPIES);
                int nRepeatColCnt = printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.REPEAT_COL_CNT);
                dlgSet.SetUInt(10, 9, nCopies < 1 ? 1 : nCopies);
                dlgSet.SetUInt(11, 9, nRepeatColCnt < 1 ? 1 : nRepeatColCnt);
                dlgSet.SetUInt(12, 9, printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.COPY_COLLECT));
                dlgSet.SetUInt(13, 9, printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.REPEAT_ROW));
                // The current-printer array is copied into the dialog only, for it to read.
                dlgSet.SetItemArray(14, engineSet.GetItemArray(HncParameterSetModule.NxActionPsetId.CURRENT_PRINTER));
                dlgSet.SetString(15, printPaperSet.GetString(HncParameterSetModule.PPrintPaper.PAPER_NAME));
                dlgSet.SetUInt(16, 6, printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.BIN));
                dlgSet.SetUInt(17, 6, printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.PPRINTQUALITY));
                dlgSet.SetUInt(18, 9, printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.PCONDENSE_TYPE));
                dlgSet.SetUInt(19, 6, printPaperSet.GetUInt(HncParameterSetModule.PPrintPaper.BSMALL_PRINT));

                // 꼬리말/머리말 설정.
                HncParameterSetModule.HncParameterSet printAdjustSet = engineSet.GetItemSet(HncParameterSetModule.NxActionPsetId.PRINTADJUST);
                // Margins do not keep the engine's order: dialog items 22 to 27 hold header, top,
                // bottom, footer, left and right. ToEngineSet reads them back using the same
                // numbers.
                dlgSet.SetInt(26, 4, printAdjustSet.GetInt(HncParameterSetModule.PPrintAdjust.LEFT));
                dlgSet.SetInt(23, 4, printAdjustSet.GetInt(HncParameterSetModule.PPrintAdjust.TOP));
                dlgSet.SetInt(27, 4, printAdjustSet.GetInt(HncParameterSetModule.PPrintAdjust.RIGHT));
                dlgSet.SetInt(24, 4, printAdjustSet.GetInt(HncParameterSetModule.PPrintAdjust.BOTTOM));
                dlgSet.SetInt(22, 4, printAdjustSet.GetInt(HncParameterSetModule.PPrintAdjust.HEADER));
                dlgSet.SetInt(25, 4, printAdjustSet.GetInt(HncParameterSetModule.PPrintAdjust.FOOTER));
                dlgSet.SetUInt(28, 6, printAdjustSet.GetUInt(HncParameterSetModule.PPrintAdjust.INCLUDE_HEAD_FOOT_IN_MARGIN));
                dlgSet.SetUInt(29, 6, printAdjustSet.GetUInt(HncParameterSetModule.PPrintAdjust.INCLUDE_HEAD_FOOT_IN_ROW_COL));
                dlgSet.SetUInt(30, 6, printAdjustSet.GetUInt(HncParameterSetModule.PPrintAdjust.AUTOFIT_WIDTH));

                // 시트 설정.
                HncParameterSetModule.HncParameterSet printSheetSet = engineSet.GetItemSet(HncParameterSetModule.NxActionPsetId.PRINTSHEET);
                dlgSet.SetUInt(31, 6, printSheetSet.GetUInt(HncParameterSetModule.PPrintSheet.PRINT_OPTION));
                dlgSet.SetString(33, printSheetSet.GetString(HncParameterSetModule.PPrintSheet.PRINT_HORIALIGN));
                dlgSet.SetString(34, printSheetSet.GetString(HncParameterSetModule.PPrintSheet.PRINT_VERTALIGN));
                dlgSet.SetString(35, printSheetSet.GetString(HncParameterSetModule.PPrintSheet.REPEAT_ROW));
                dlgSet.SetUInt(36, 6, printSheetSet.GetUInt(HncParameterSetModule.PPrintSheet.STRING_SET_CELL));
                dlgSet.SetUInt(37, 6, printSheetSet.GetUInt(HncParameterSetModule.PPrintSheet.PRINT_OPTION_COLOR_PRINT));
                dlgSet.SetUInt(38, 6, printSheetSet.GetUInt(HncParameterSetModule.PPrintSheet.HIDE_ROW_COL_PRINT));
                dlgSet.SetUInt(39, 6, printSheetSet.GetUInt(HncParameterSetModule.PPrintSheet.LOCATION_PRINT_ORDER));
                // Comment removal becomes a pair of flags. 0 gives item 40 = 1 and item 41 = 0,
                // and any nonzero value gives item 40 = 0 and item 41 = 1. ToEngineSet reads only
                // item 41, so a nonzero engine value such as 2 comes back as 1.
                if (printSheetSet.GetInt(HncParameterSetModule.PPrintSheet.REMOVE_COMMENT) == 0)
                {
                    dlgSet.SetUInt(40, 6, 1);
                    dlgSet.SetUInt(41, 6, 0);
                }
                else
                {
                    dlgSet.SetUInt(40, 6, 0);
                    dlgSet.SetUInt(41, 6, 1);
                }
                // SHEET_SIZE is read from PRINTADJUST even though it is written after the sheet
                // items, and ToEngineSet puts it back into PRINTADJUST.
                dlgSet.SetUInt(42, 6, printAdjustSet.GetUInt(HncParameterSetModule.PPrintAdjust.SHEET_SIZE));
                return dlgSet;
            }

            /// <summary>
            /// Creates a new engine set and new sub-sets instead of editing existing ones, so only
            /// the items listed here reach the engine. Dialog items 0, 3, 14 and 40 are never read
            /// in this direction.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
                engineSet.SetUInt(HncParameterSetModule.NxActionPsetId.PRINT_RANGE_ALL_NOSEL, 9, dlgSet.GetUInt(1));
                engineSet.SetString(HncActionModule.HnxActionPset.NAME, dlgSet.GetString(2));

                // 용지/사용자 설정.
                HncParameterSetModule.HncParameterSet printPaperSet = new HncParameterSetModule.HncParameterSet(NxActionPsetId.PRINTPAPER);
                // Only item 4 decides the orientation. Item 3 is the inverse flag that ToDlgSet
                // writes, and it is ignored here.
                int printDir = dlgSet.GetUInt(4);
                printPaperSet.SetUInt(PPrintPaper.PRINT_DIRECTION, 6, printDir + 1); // 엔진에선 1부터 시작.
                printPaperSet.SetUInt(PPrintPaper.WIDTH, 9, dlgSet.GetUInt(20));
                printPaperSet.SetUInt(PPrintPaper.HEIGHT, 9, dlgSet.GetUInt(21));
                printPaperSet.SetString(PPrintPaper.PRINTER_NAME, dlgSet.GetString(7));
                printPaperSet.SetUInt(PPrintPaper.INCHMETRIC, 9, dlgSet.GetUInt(8));
                printPaperSet.SetUInt(PPrintPaper.PAPER_INDEX, 6, dlgSet.GetUInt(6));
                printPaperSet.SetUInt(PPrintPaper.COPIES, 9, dlgSet.GetUInt(10));
                printPaperSet.SetUInt(PPrintPaper.REPEAT_COL_CNT, 9, dlgSet.GetUInt(11));
                printPaperSet.SetUInt(PPrintPaper.COPY_COLLECT, 9, dlgSet.GetUInt(12));
                printPaperSet.SetUInt(PPrintPaper.REPEAT_ROW, 9, dlgSet.GetUInt(13));
                printPaperSet.SetString(PPrintPaper.PAPER_NAME, dlgSet.GetString(15));
                printPaperSet.SetUInt(PPrintPaper.BIN, 6, dlgSet.GetUInt(16));
                printPaperSet.SetUInt(PPrintPaper.PPRINTQUALITY, 6, dlgSet.GetUInt(17));
                printPaperSet.SetUInt(PPrintPaper.PCONDENSE_TYPE, 9, dlgSet.GetUInt(18));
                printPaperSet.SetUInt(PPrintPaper.BSMALL_PRINT, 6, dlgSet.GetUInt(19));
                // Each sub-set is attached to the engine set only after all of its items have been
                // filled.
                engineSet.SetItemSet(NxActionPsetId.PRINTPAPER, printPaperSet);

                // 꼬리말/머리말 설정.
                HncParameterSetModule.HncParameterSet printAdjustSet = new HncParameterSetModule.HncParameterSet(NxActionPsetId.PRINTADJUST);
                printAdjustSet.SetInt(PPrintAdjust.LEFT, 4, dlgSet.GetInt(26));
                printAdjustSet.SetInt(PPrintAdjust.TOP, 4, dlgSet.GetInt(23));
                printAdjustSet.SetInt(PPrintAdjust.RIGHT, 4, dlgSet.GetInt(27));
                printAdjustSet.SetInt(PPrintAdjust.BOTTOM, 4, dlgSet.GetInt(24));
                printAdjustSet.SetInt(PPrintAdjust.HEADER, 4, dlgSet.GetInt(22));
                printAdjustSet.SetInt(PPrintAdjust.FOOTER, 4, dlgSet.GetInt(25));
                printAdjustSet.SetUInt(PPrintAdjust.INCLUDE_HEAD_FOOT_IN_MARGIN, 6, dlgSet.GetUInt(28));
                printAdjustSet.SetUInt(PPrintAdjust.INCLUDE_HEAD_FOOT_IN_ROW_COL, 6, dlgSet.GetUInt(29));
                printAdjustSet.SetUInt(PPrintAdjust.AUTOFIT_WIDTH, 6, dlgSet.GetUInt(30));
                printAdjustSet.SetUInt(HncParameterSetModule.PPrintAdjust.SHEET_SIZE, 6, dlgSet.GetUInt(42));
                engineSet.SetItemSet(NxActionPsetId.PRINTADJUST, printAdjustSet);
                
                // 시트 설정.
                HncParameterSetModule.HncParameterSet printSheetSet = new HncParameterSetModule.HncParameterSet(NxActionPsetId.PRINTSHEET);
                printSheetSet.SetUInt(PPrintSheet.PRINT_OPTION, 6, dlgSet.GetUInt(31));
                printSheetSet.SetString(PPrintSheet.PRINT_HORIALIGN, dlgSet.GetString(33));
                printSheetSet.SetString(PPrintSheet.PRINT_VERTALIGN, dlgSet.GetString(34));
                printSheetSet.SetString(PPrintSheet.REPEAT_ROW, dlgSet.GetString(35));
                printSheetSet.SetUInt(PPrintSheet.STRING_SET_CELL, 6, dlgSet.GetUInt(36));
                printSheetSet.SetUInt(PPrintSheet.PRINT_OPTION_COLOR_PRINT, 6, dlgSet.GetUInt(37));
                printSheetSet.SetUInt(PPrintSheet.HIDE_ROW_COL_PRINT, 6, dlgSet.GetUInt(38));
                printSheetSet.SetUInt(PPrintSheet.LOCATION_PRINT_ORDER, 6, dlgSet.GetUInt(39));
                // Only the second comment flag is read. Dialog item 41 = 1 gives REMOVE_COMMENT 1,
                // and 0 gives 0.
                printSheetSet.SetUInt(PPrintSheet.REMOVE_COMMENT, 9, dlgSet.GetUInt(41));
                engineSet.SetItemSet(NxActionPsetId.PRINTSHEET, printSheetSet);

                return engineSet;
            }
        }
        #endregion
    }
}
