/*
 * Connects the print dialog to the engine. A nested converter translates print settings and a
 * nested watermark subset between engine keys and dialog items, and the actor prefills watermark
 * items from values remembered per application. On its first initialization the actor wires dialog
 * events to printer lookup, printer properties, preview, hidden-sheet and printable-range
 * handlers. The printer lookups store the found printer in a field that the nested printer info
 * object reads, so copy limits are known only after a printer has been looked up.
 */
using System;
using System.Collections.Generic;
using System.Text;
using HncParameterSetModule;

using HncParameterKeyModule;
using Hnc.Office.Dlg;
using Hcl.Dialog;
using Hnc.Office.Util;
using HclAppModule;
using HclWrapperModule;
using Hnc.Controls;


namespace Hcl.Actor.File
{
    class PrintDlgActor : HclDlgActor
    {
        /// <summary>
        /// Translates between the flat dialog set and the engine set, where watermark values live
        /// in a subset under key 513; the two directions do not handle the same keys, since
        /// ToDlgSet reads the printer name and ToEngineSet writes several watermark keys ToDlgSet
        /// never reads.
        /// </summary>
        class PrintDlgParameterSetConvert : IParameterSetConverter
        {
            int dlgSetId = 0;
            int engineSetId = 0;

            public PrintDlgParameterSetConvert(int dlgSetId,int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// Copies each engine item only when present and returns early, without watermark
            /// items, when the engine set has no subset 513.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                var pSet = new HncParameterSet(dlgSetId);

                if (engineSet.ItemExist(16400))
                    pSet.SetUInt(2, 6, engineSet.GetUInt(16400));

                // The printer name goes to dialog item 4, and item 5 becomes 1 when the printer
                // manager reports print-to-PDF enabled for that name, else 0; neither is written
                // without a name.
                if (engineSet.ItemExist(16449))
                {
                    pSet.SetString(4, engineSet.GetString(16449));
                    if (HclEngineProxy.GetInstance().GetPrinterManager().IsEnabledPrintToPDF(engineSet.GetString(16449)) == true)
                        pSet.SetUInt(5, 6, 1);
                    else
                        pSet.SetUInt(5, 6, 0);
                }

                if (engineSet.ItemExist(16388))
                    pSet.SetUInt(6, 6, engineSet.GetUInt(16388));
                if (engineSet.ItemExist(16390))
                    pSet.SetUInt(7, 6, engineSet.GetUInt(16390));
                if (engineSet.ItemExist(16391))
                    pSet.SetUInt(8, 6, engineSet.GetUInt(16391));
                if (engineSet.ItemExist(16392))
                    pSet.SetUInt(9, 6, engineSet.GetUInt(16392));
                if (engineSet.ItemExist(16393))
                    pSet.SetUInt(10, 6, engineSet.GetUInt(16393));
                if (engineSet.ItemExist(16389))
                    pSet.SetUInt(11, 6, engineSet.GetUInt(16389));
                if (engineSet.ItemExist(16436))
                    pSet.SetUInt(12, 6, engineSet.GetUInt(16436));

                HncParameterSet pWatermarkSet = null;
                if (engineSet.ItemExist(513))
                    pWatermarkSet = engineSet.GetItemSet(513);
                if (pWatermarkSet == null)
                    return pSet;

                if (pWatermarkSet.ItemExist(16409))
                    pSet.SetInt(15, 5, pWatermarkSet.GetInt(16409));
                if (pWatermarkSet.ItemExist(16407))
                    pSet.SetInt(18, 5, pWatermarkSet.GetInt(16407));
                if (pWatermarkSet.ItemExist(16408))
                    pSet.SetInt(19, 5, pWatermarkSet.GetInt(16408));
                // Divides by 2.55 and rounds, undoing ToEngineSet's multiply-and-truncate: dialog
                // 50 was sent as 127, and 127 / 2.55 = 49.8 rounds back to 50.
                if (pWatermarkSet.ItemExist(16389))
                    pSet.SetInt(20, 6, (int)System.Math.Round(pWatermarkSet.GetInt(16389) / 2.55));
                if (pWatermarkSet.ItemExist(16425))
                    pSet.SetString(21, pWatermarkSet.GetString(16425));
                if (pWatermarkSet.ItemExist(16426))
                    pSet.SetString(22, pWatermarkSet.GetString(16426));
                if (pWatermarkSet.ItemExist(16429))
                    pSet.SetInt(24, 4, pWatermarkSet.GetInt(16429));
                if (pWatermarkSet.ItemExist(16438))
                    pSet.SetUInt(25, 8, pWatermarkSet.GetUInt(16438));
                if (pWatermarkSet.ItemExist(16439))
                    pSet.SetInt(26, 5, pWatermarkSet.GetInt(16439));
                // Inverts a flag: engine 0 becomes 1 and any non-zero value becomes 0; with the
                // same inversion in ToEngineSet, engine 2 returns as 1 after a round trip.
                if (pWatermarkSet.ItemExist(16385))
                    pSet.SetInt(29, 6, pWatermarkSet.GetInt(16385) != 0 ? 0 : 1);
                if (pWatermarkSet.ItemExist(16386))
                    pSet.SetInt(30, 6, pWatermarkSet.GetInt(16386));

                // The fetched subset is disposed only after its values have been copied into pSet.
                pWatermarkSet.Dispose();

                return pSet;
            }

            /// <summary>
            /// Copies general items only when present, but always writes the page range, the
            /// watermark subset and key 16434.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                var pSet = new HncParameterSet(engineSetId);

                if (dlgSet.ItemExist(0))
                    pSet.SetString(16399, dlgSet.GetString(0));
                if (dlgSet.ItemExist(2))
                    pSet.SetUInt(16400, 6, dlgSet.GetUInt(2));
                if (dlgSet.ItemExist(3))
                    pSet.SetString(16401, dlgSet.GetString(3));
                if (dlgSet.ItemExist(6))
                    pSet.SetUInt(16388, 6, dlgSet.GetUInt(6));

                // Missing page bounds default to 0, and a reversed range is swapped: from 5 and to
                // 3 are sent as 3 and 5.
                int nPageFrom = 0, nPageTo = 0;

                if (dlgSet.ItemExist(7))
                    nPageFrom = dlgSet.GetUInt(7);

                if (dlgSet.ItemExist(8))
                    nPageTo = dlgSet.GetUInt(8);
                int nTemp;
                if (nPageFrom > nPageTo)
                {
                    nTemp = nPageTo;
                    nPageTo = nPageFrom;
                    nPageFrom = nTemp;
                }

                pSet.SetUInt(16390, 6, nPageFrom);
                pSet.SetUInt(16391, 6, nPageTo);

                if (dlgSet.ItemExist(9))
                    pSet.SetUInt(16392, 6, dlgSet.GetUInt(9));
                if (dlgSet.ItemExist(10))
                    pSet.SetUInt(16393, 6, dlgSet.GetUInt(10));
                if (dlgSet.ItemExist(11))
                    pSet.SetUInt(16389, 6, dlgSet.GetUInt(11));
                if (dlgSet.ItemExist(12))
                    pSet.SetUInt(16436, 6, dlgSet.GetUInt(12));

                // A new watermark subset is attached under 513 even when the dialog has no
                // watermark items.
                HncParameterSet pWatermarkSet = new HncParameterSet(513);

                if (dlgSet.ItemExist(13))
                    pWatermarkSet.SetUInt(16384, 9, dlgSet.GetUInt(13));
                if (dlgSet.ItemExist(14))
                    pWatermarkSet.SetString(16405, dlgSet.GetString(14));
                if (dlgSet.ItemExist(15))
                    pWatermarkSet.SetInt(16409, 5, dlgSet.GetInt(15));
                if (dlgSet.ItemExist(16))
                    pWatermarkSet.SetInt(16406, 5, dlgSet.GetInt(16));
                if (dlgSet.ItemExist(18))
                    pWatermarkSet.SetInt(16407, 5, dlgSet.GetInt(18));
                if (dlgSet.ItemExist(19))
                    pWatermarkSet.SetInt(16408, 5, dlgSet.GetInt(19));
                // Multiplied by 2.55 and truncated by the cast: dialog 50 gives 127.5, sent as
                // 127.
                if (dlgSet.ItemExist(20))
                    pWatermarkSet.SetInt(16389, 6, (int)(dlgSet.GetInt(20) * 2.55));
                if (dlgSet.ItemExist(21))
                    pWatermarkSet.SetString(16425, dlgSet.GetString(21));
                if (dlgSet.ItemExist(22))
                    pWatermarkSet.SetString(16426, dlgSet.GetString(22));
                if (dlgSet.ItemExist(23))
                    pWatermarkSet.SetUInt(16428, 6, dlgSet.GetUInt(23));
                if (dlgSet.ItemExist(24))
                    pWatermarkSet.SetInt(16429, 4, dlgSet.GetInt(24));
                if (dlgSet.ItemExist(25))
                    pWatermarkSet.SetUInt(16438, 8, dlgSet.GetUInt(25));
                if (dlgSet.ItemExist(26))
                    pWatermarkSet.SetInt(16439, 5, dlgSet.GetInt(26));
                if (dlgSet.ItemExist(27))
                    pWatermarkSet.SetUInt(16440, 6, dlgSet.GetUInt(27));
                // Scaled and truncated like item 20; ToDlgSet does not read this engine key back.
                if (dlgSet.ItemExist(28))
                    pWatermarkSet.SetUInt(16388, 6, (int)(dlgSet.GetInt(28) * 2.55));
                // Same inversion as ToDlgSet: dialog 0 sends 1 and any other value sends 0.
                if (dlgSet.ItemExist(29))
                    pWatermarkSet.SetUInt(16385, 6, dlgSet.GetUInt(29) != 0 ? 0 : 1);
                if (dlgSet.ItemExist(30))
                    pWatermarkSet.SetUInt(16386, 6, dlgSet.GetUInt(30));

                // Forced to 0 on every conversion, whatever the dialog holds.
                pWatermarkSet.SetUInt(16434, 6, 0);

                pSet.SetItemSet(513, pWatermarkSet);

                return pSet;
            }
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new PrintDlgParameterSetConvert(0, SetId);
        }


        /// <summary>
        /// Printer most recently found by the printer-list or settings handler; HclPrinterInfo
        /// reads it, and it stays null until one of them runs.
        /// </summary>
        HclPrinterProxy printer = null;

        /// <summary>
        /// Prefills watermark items from values the recent manager keeps under the application
        /// name; keys with no matching branch are ignored, and numeric values go through int.Parse,
        /// which throws on text that is not an integer.
        /// </summary>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            //저장된 워터마크 정보를 설정해줌

            //워터마크 타입
            Nullable<int> nRecentWatermarkType = ((Hnc.Office.Util.OfficeRecentManager)HclDlgApp.ControlEngine.RecentManager).GetWatermakrType(HclDlgApp.PathManager.AppName);
            // The type is written only when a remembered type exists.
            if (nRecentWatermarkType != null)
                dlgSet.SetUInt((int)HclDlgsetWatermarkSetting.Item.TYPE, 9, nRecentWatermarkType.Value);

            //그림 워터마크 정보
            System.Collections.Generic.IDictionary<OfficeRecentManager.WatermarkInfoType, string> pPictureWatermarkText = ((OfficeRecentManager)HclDlgApp.ControlEngine.RecentManager).GetPictureWatermarkInfo(HclDlgApp.PathManager.AppName);
            // Picture values go to the named picture items; a null dictionary skips this block.
            if (pPictureWatermarkText != null)
            {
                foreach (System.Collections.Generic.KeyValuePair<OfficeRecentManager.WatermarkInfoType, string> item in pPictureWatermarkText)
                {
                    if (item.Key == OfficeRecentManager.WatermarkInfoType.PICTURE_WATERMARK_FILE_NAME)
                        dlgSet.SetString((int)HclDlgsetWatermarkSetting.Item.PICTURE_DIR, item.Value);
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.PICTURE_WATERMARK_SCALE)
                        dlgSet.SetInt((int)HclDlgsetWatermarkSetting.Item.PICTURE_SIZE, 5, int.Parse(item.Value));
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.PICTURE_WATERMARK_BLACK_ONLY)
                        dlgSet.SetUInt((int)HclDlgsetWatermarkSetting.Item.PICTURE_BW, 6, int.Parse(item.Value));
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.PICTURE_WATERMARK_WASHOUT)
                        dlgSet.SetUInt((int)HclDlgsetWatermarkSetting.Item.PICTURE_WASHUP, 6, int.Parse(item.Value));
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.WATERMARK_PICTURE_ROTATE_ANGLE)
                        dlgSet.SetInt((int)HclDlgsetWatermarkSetting.Item.PICTURE_ROTATE_ANGLE, 5, int.Parse(item.Value));
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.PICTURE_WATERMARK_CONTRAST_VALUE)
                        dlgSet.SetInt((int)HclDlgsetWatermarkSetting.Item.PICTURE_CONTRAST, 5, int.Parse(item.Value));
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.PICTURE_WATERMARK_BRIGHT_VALUE)
                        dlgSet.SetInt((int)HclDlgsetWatermarkSetting.Item.PICTURE_BRIGHT, 6, int.Parse(item.Value));
                }
            }

            //글자 워터마크 정보
            System.Collections.Generic.IDictionary<OfficeRecentManager.WatermarkInfoType, string> pTextWatermarkText = ((OfficeRecentManager)HclDlgApp.ControlEngine.RecentManager).GetTextWatermarkInfo(HclDlgApp.PathManager.AppName);
            // Contents and colour stay strings and the rest are parsed; several land in literal
            // items 26 to 30, the indices ToEngineSet copies into the watermark subset.
            if (pTextWatermarkText != null)
            {
                foreach (System.Collections.Generic.KeyValuePair<OfficeRecentManager.WatermarkInfoType, string> item in pTextWatermarkText)
                {
                    if (item.Key == OfficeRecentManager.WatermarkInfoType.TEXT_WATERMARK_TEXT)
                        dlgSet.SetString((int)HclDlgsetWatermarkSetting.Item.TEXT_CONTENTS, item.Value);
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.TEXT_WATERMARK_CORLOR)
                        dlgSet.SetString((int)HclDlgsetWatermarkSetting.Item.TEXT_COLOR, item.Value);
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.TEXT_WATERMARK_TYPE)
                        dlgSet.SetInt((int)HclDlgsetWatermarkSetting.Item.TEXT_FONT, 4, int.Parse(item.Value));
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.TEXT_WATERMARK_BLACK_ONLY)
                        dlgSet.SetUInt((int)HclDlgsetWatermarkSetting.Item.TEXT_BW, 8, int.Parse(item.Value));
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.TEXT_WATERMARK_SRIP_ANGLE)
                        dlgSet.SetInt(26, 5, int.Parse(item.Value));
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.TEXT_WATERMARK_WATERWORK)
                        dlgSet.SetUInt(27, 6, int.Parse(item.Value));
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.TEXT_WATERMARK_TRANSPARENCY)
                        dlgSet.SetUInt(28, 6, int.Parse(item.Value));
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.TEXT_WATERMARK_OUTLINE_FONT)
                        dlgSet.SetUInt(29, 6, int.Parse(item.Value));
                    else if (item.Key == OfficeRecentManager.WatermarkInfoType.TEXT_WATERMARK_SIZE)
                        dlgSet.SetUInt(30, 6, int.Parse(item.Value));
                }
            }
        }

        /// <summary>
        /// Runs a preview with the dialog's current settings: it finds the Preview command, creates
        /// its actor for this Marker, initializes it and has it fill defaults into a set with this
        /// SetId, then converts the dialog set into that set, applies OnUpdateEngineSet and
        /// executes. The preview actor is disposed here only when Init, GetDefault or Execute
        /// returns false; a missing command or actor just returns.
        /// </summary>
        void PrintDlgActor_ExecutePreview(object sender, EventArgs e)
        {
            var pCmd = HclDlgApp.CommandManager.GetCommand("Preview") as HclCommand;
            if (pCmd == null)
                return;

            var actor = HclDlgApp.ActorManager.Create(pCmd, Marker) as IHclParamActor;
            if (actor == null)
                return;

            bool bInit = actor.Init(pCmd);
            if (!bInit)
            {
                actor.Dispose();
                return;
            }

            HncParameterSet set = new HncParameterSet(this.SetId);

            bool bDefault = actor.GetDefault(set);


            if (!bDefault)
            {
                actor.Dispose();
                return;
            }

            OnDlgSetToEngineSet(ref set, Dlg.Set);

            OnUpdateEngineSet(set);
           
            bool bExec = actor.Execute(set);
            if (!bExec)
                actor.Dispose();
        }
       

        protected override bool OnInit(HclCommand command)
        {
            bool ret = IsInit;

            if (!base.OnInit(command))
                return false;

            // Wiring runs only when IsInit was false before base.OnInit; since += adds another
            // handler on each call, wiring on every init would make each event run its handler
            // more than once.
            if(false == ret)
            {
                (Dlg as Dialog.PrintDlg).PrinterInfoSite = new HclPrinterInfo(this);
                (Dlg as Dialog.PrintDlg).ExecuteSetting += PrintDlgActor_ExecuteSetting;
                (Dlg as Dialog.PrintDlg).ExecutePrinterList += PrintDlgActor_ExecutePrinterList;
              
                HclActionManager actionManager = HclActionManager.GetInstance();
                // Preview is offered only while action 53285 is enabled for this Marker; otherwise
                // the dialog's preview is switched off and no preview handler is attached.
                if (actionManager.IsEnabledAction(Marker, 53285))
                {
                    (Dlg as Dialog.PrintDlg).EnablePreview = true;
                    (Dlg as Dialog.PrintDlg).ExecutePreview += PrintDlgActor_ExecutePreview;
                }
                else
                {
                    (Dlg as Dialog.PrintDlg).EnablePreview = false;
                }

                (Dlg as Dialog.PrintDlg).GetHiddenSheets += GetHiddenSheets;
                (Dlg as Dialog.PrintDlg).CheckPrintableRange += CheckPrintableRange;
            }
            
            return true;
        }
        /// <summary>
        /// Empty override, so the base class's version of this step does not run for the print
        /// dialog.
        /// </summary>
        protected override void OnDlgSetSettingCompleted(ref HncParameterSet engineSet)
        {
        }

        /// <summary>
        /// Ignores null arguments or an empty name; otherwise looks the printer up by name, keeps
        /// it for HclPrinterInfo and copies its status to the dialog's selected printer.
        /// </summary>
        void PrintDlgActor_ExecutePrinterList(object sender, PrintDlg.ChangePrintListEventArgs e)
        {
            if (e == null)
                return;
            if (string.IsNullOrEmpty(e.PrinterName))
                return;

            printer = HclEngineProxy.GetInstance().GetPrinterManager().FindPrinter(e.PrinterName);
            (Dlg as Dialog.PrintDlg).SelectedPrinter.Status = (HncOfficeModule.PrinterStatusFlag)printer.GetStatus();
        }

        /// <summary>
        /// Does nothing without a selected printer name; otherwise refreshes the printer field and
        /// displayed status, then opens the printer's property dialog owned by the current frame's
        /// window.
        /// </summary>
        void PrintDlgActor_ExecuteSetting(object sender, System.Windows.RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty((Dlg as Dialog.PrintDlg).SelectedPrinter.Name) == false)
            {
                printer = HclEngineProxy.GetInstance().GetPrinterManager().FindPrinter((Dlg as Dialog.PrintDlg).SelectedPrinter.Name);
                (Dlg as Dialog.PrintDlg).SelectedPrinter.Status = (HncOfficeModule.PrinterStatusFlag)printer.GetStatus();
                printer.DoPrinterPropertyDlg(HclDlgApp.FrameManager.CurrentFrame.GetWindowHandle(true), Marker);
            }
        }

        /// <summary>
        /// Dialog callback whose answer comes from DocProxy.
        /// </summary>
        int GetHiddenSheets()
        {
            return DocProxy.GetHiddenSheets(); 
        }
        /// <summary>
        /// Dialog callback that passes bForce to DocProxy and returns its result.
        /// </summary>
        bool CheckPrintableRange(bool bForce)
        {
            return DocProxy.CheckPrintableRange(bForce);
        }

        /// <summary>
        /// Answers the dialog's printer queries from the owning actor's printer field; with no
        /// actor or no printer found yet it reports false and 0 copies.
        /// </summary>
        class HclPrinterInfo : Hcl.Dialog.IHclPrintDlgPrinterInfo
        {
            PrintDlgActor dlgActor = null;
            public HclPrinterInfo()
            {
                dlgActor = null;
            }

            public HclPrinterInfo(PrintDlgActor actor)
            {
                dlgActor = actor;
            }

            public bool IsExistPrinterInfo()
            {
                if (dlgActor == null)
                    return false;
                if (dlgActor.printer != null)
                    return true;
                return false;
            }
            public int GetMaxCopies()
            {
                if (dlgActor == null)
                    return 0;
                if (dlgActor.printer == null)
                    return 0;
                return dlgActor.printer.GetMaxCopies();
            }
        }
    }
}
