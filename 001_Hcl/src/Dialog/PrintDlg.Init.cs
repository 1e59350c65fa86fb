using System.Collections.Generic;
using System.Globalization;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using WatermarkItem = HncParameterKeyModule.HclDlgsetWatermarkSetting.Item;
using WatermarkInfoType = Hnc.Office.Util.OfficeRecentManager.WatermarkInfoType;

namespace Hcl.Dialog
{
    /// <summary>
    /// The part of the print dialog that sets its widgets up: finds them, binds them to the set by
    /// ItemId, fills the printer list and hooks the handlers; and keeps the watermark for the next time.
    /// </summary>
    public partial class PrintDlg
    {
        /// <summary>
        /// Each widget is bound before its handler is called once by hand (range, collate, target).
        /// That way the handler sees the value loaded from the set.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            this.status = Find("IDC_Status", true) as ITextable;
            this.printFile = Find("IDC_PrintToFile", true) as ICheckable;
            this.printSetting = Find("IDC_PrintSetting", true) as Button;
            this.printSetting.Commanding += setting_Commanding;

            this.printerList = Find("IDC_PrinterList", true) as List;
            this.printerListHelper = new PrinterListHelper(Engine, this.printerList);
            this.printerListHelper.SelectedPrinter.StatusChanged += selectedPrinter_StatusChanged;
            this.printerListHelper.PrintCommand += printerListHelper_PrintCommand;
            this.printerList.Commanding += printerList_Commanding;
            this.printerList.ItemDoubleClick += printerList_ItemDoubleClick;
            this.printerList.ExecuteContextMenu += printerList_ExecuteContextMenu;

            // 인쇄 범위: all pages (0) or the pages from/to (1).
            ISelectEditable printRange = Find(ItemId.IDC_PrintRange.ToString(), true) as ISelectEditable;
            Binder.BindSelect(printRange, Set, (int)ItemId.IDC_PrintRange, 6);
            printRange.Commanding += printRange_Commanding;
            this.rangeFrom = Find(ItemId.IDC_RangeFrom.ToString(), true) as INumberEditable;
            Binder.BindNumberEdit(this.rangeFrom, Set, (int)ItemId.IDC_RangeFrom, 6);
            this.rangeTo = Find(ItemId.IDC_RangeTo.ToString(), true) as INumberEditable;
            Binder.BindNumberEdit(this.rangeTo, Set, (int)ItemId.IDC_RangeTo, 6);
            // This runs once, after both the from and to spins are found and bound, so the handler
            // has the loaded range and the spins it works on.
            printRange_Commanding(printRange, null);

            // 인쇄 매수
            this.multiCopy = Find(ItemId.IDC_MultiCopy.ToString(), true) as INumberEditable;
            Binder.BindNumberEdit(this.multiCopy, Set, (int)ItemId.IDC_MultiCopy, 6);
            this.multiCopy.Commanding += copy_Commanding;
            this.collate = Find(ItemId.IDC_Collate.ToString(), true) as ICheckable;
            Binder.BindCheck(this.collate, Set, (int)ItemId.IDC_Collate, false);
            this.collate.Commanding += collate_Commanding;
            this.collateImage = Find("IDC_CollateImage", true) as Label;
            this.CollateICheckImage = Engine.ImageManager.GetImage("dlg_print_collate_check.png");
            this.CollateIUnCheckImage = Engine.ImageManager.GetImage("dlg_print_collate_uncheck.png");
            // Both collate images are fetched before this first call of the collate handler.
            collate_Commanding(this.collate, null);

            // 인쇄 대상: the current sheet (0) or every sheet (1).
            ISelectEditable printTarget = Find(ItemId.IDC_PrintTarget.ToString(), true) as ISelectEditable;
            Binder.BindSelect(printTarget, Set, (int)ItemId.IDC_PrintTarget, 6);
            printTarget.Commanding += printTarget_Commanding;
            this.includeHiddenSheet = Find(ItemId.IDC_IncludeHiddenSheet.ToString(), true) as ICheckable;
            Binder.BindCheck(this.includeHiddenSheet, Set, (int)ItemId.IDC_IncludeHiddenSheet, false);
            // The hidden-sheet box is found and bound before the target handler first runs.
            printTarget_Commanding(printTarget, null);

            // The watermark widgets are set up before the printer change at the end.
            InitWaterMark();

            Button preview = Find("IDC_Preview", true) as Button;
            // When preview is off, the button is collapsed, not just left without a handler.
            if (this.EnablePreview)
            {
                preview.Commanding += preview_Commanding;
            }
            else
            {
                preview.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            }

            // The printer the list selected applies as if the user had chosen it.
            ChangePrinterList();
        }

        private void InitWaterMark()
        {
            // 워터마크 종류: none (0), picture (1) or text (2); none unless one was kept from the last time.
            ISelectEditable waterMarkType = Find(ItemId.IDC_WaterMarkType.ToString(), true) as ISelectEditable;
            // A SelectedIndex of -1 means the set gave no type that the combo could select.
            Binder.BindSelect(waterMarkType, Set, (int)ItemId.IDC_WaterMarkType, 9);
            if (waterMarkType.SelectedIndex == -1)
            {
                waterMarkType.SelectedIndex = 0;
            }

            // 그림 워터마크
            this.pictureFilePath = Find(ItemId.IDC_PictureFilePath.ToString(), true) as Combo;
            OfficeRecentManager recentManager = (OfficeRecentManager)Engine.RecentManager;
            // The recent paths go in first, in the order the manager gives them.
            foreach (string path in recentManager.GetPictureWatermarkFilePaths(Engine.PathManager.AppName))
            {
                this.pictureFilePath.AddItem(new Data(path, null, null));
            }
            string picture = Set.ItemExist((int)ItemId.IDC_PictureFilePath) ? Set.GetString((int)ItemId.IDC_PictureFilePath) : null;
            if (!string.IsNullOrEmpty(picture))
            {
                // A picture from the set that the list lacks goes to the front. The index is then
                // looked up again, since inserting moves it to 0.
                if (this.pictureFilePath.GetItemIndex(picture) == -1)
                {
                    this.pictureFilePath.InsertItem(0, new Data(picture, null, null));
                }
                this.pictureFilePath.SelectedIndex = this.pictureFilePath.GetItemIndex(picture);
            }
            this.pictureFilePath.BindCommanding += pictureFilePath_BindCommanding;
            this.browser = Find("IDC_Browse", true) as Button;
            this.browser.Commanding += browser_Commanding;
            Binder.BindSelect(Find(ItemId.IDC_FillType.ToString(), true) as ISelectEditable, Set, (int)ItemId.IDC_FillType, 5);

            this.noEffect = Find("IDC_NoEffect", true) as Button;
            this.grayScale = Find("IDC_GrayScale", true) as Button;
            this.blackAndWhite = Find("IDC_BlackAndWhite", true) as Button;
            this.originalPicture = Find("IDC_OriginalPicture", true) as Button;
            // All four effect buttons share one handler.
            foreach (Button effectButton in new[] { this.noEffect, this.grayScale, this.blackAndWhite, this.originalPicture })
            {
                effectButton.Commanding += EffectButtonGroup_Commanding;
            }
            CheckPictureEffectBtn();

            this.brightness = Find(ItemId.IDC_Brightness.ToString(), true) as INumberEditable;
            Binder.BindNumberEdit(this.brightness, Set, (int)ItemId.IDC_Brightness, 5);
            this.brightness.Commanding += imageEffect_Commanding;
            this.contrast = Find(ItemId.IDC_Contrast.ToString(), true) as INumberEditable;
            Binder.BindNumberEdit(this.contrast, Set, (int)ItemId.IDC_Contrast, 5);
            this.contrast.Commanding += imageEffect_Commanding;
            // The effect box is not bound to the set. Only its handler reacts to it, and
            // DisplayPictrueEffectState runs once after it is hooked.
            this.ImageWaterMarkEffect = Find(ItemId.IDC_ImageWaterMarkEffect.ToString(), true) as ICheckable;
            this.ImageWaterMarkEffect.Commanding += waterMarkEffect_Commanding;
            DisplayPictrueEffectState();
            this.transparency = Find(ItemId.IDC_ImageTransparency.ToString(), true) as INumberEditable;
            Binder.BindNumberEdit(this.transparency, Set, (int)ItemId.IDC_ImageTransparency, 6);

            // 글자 워터마크
            this.inputText = Find(ItemId.IDC_InputText.ToString(), true) as ITextEditable;
            Binder.BindEdit(this.inputText, Set, (int)ItemId.IDC_InputText, false);
            this.fontCombo = Find(ItemId.IDC_FontName.ToString(), true) as Combo;
            // A font name the combo lacks is added at the end, unlike a missing picture path,
            // which goes to the front.
            string fontName = Set.ItemExist((int)ItemId.IDC_FontName) ? Set.GetString((int)ItemId.IDC_FontName) : null;
            if (!string.IsNullOrEmpty(fontName))
            {
                if (this.fontCombo.GetItemIndex(fontName) == -1)
                {
                    this.fontCombo.AddItem(new Data(fontName));
                }
                this.fontCombo.SelectedIndex = this.fontCombo.GetItemIndex(fontName);
            }
            this.fontCombo.Commanding += fonts_Commanding;
            Binder.BindSelect(Find(ItemId.IDC_FontType.ToString(), true) as ISelectEditable, Set, (int)ItemId.IDC_FontType, 6);
            this.FontSize = Find(ItemId.IDC_FontSize.ToString(), true) as INumberEditable;
            Binder.BindNumberEdit(this.FontSize, Set, (int)ItemId.IDC_FontSize, 4);
            // The font colour picker is not bound. Its changes reach the set only through its
            // handler.
            ColorPicker fontColorPicker = Find("IDC_FontColorPicker", true) as ColorPicker;
            fontColorPicker.CurrentColorChanged += fontColorPicker_CurrentColorChanged;
            this.RotateAngle = Find(ItemId.IDC_RotateAngle.ToString(), true) as INumberEditable;
            Binder.BindNumberEdit(this.RotateAngle, Set, (int)ItemId.IDC_RotateAngle, 5);
            Binder.BindCheck(Find(ItemId.IDC_TextWaterMarkEffect.ToString(), true) as ICheckable, Set, (int)ItemId.IDC_TextWaterMarkEffect, false);
            Binder.BindNumberEdit(Find(ItemId.IDC_TextTransparency.ToString(), true) as INumberEditable, Set, (int)ItemId.IDC_TextTransparency, 6);
            Binder.BindSelect(Find(ItemId.IDC_Position.ToString(), true) as ISelectEditable, Set, (int)ItemId.IDC_Position, 6);
            Binder.BindSelect(Find(ItemId.IDC_Placement.ToString(), true) as ISelectEditable, Set, (int)ItemId.IDC_Placement, 6);
        }

        /// <summary>
        /// Keeps the watermark type and the picture and text watermark settings in the recent manager,
        /// from which PrintDlgActor.OnUpdateDlgSet restores them when the dialog opens again.
        /// </summary>
        private void SaveWaterMarkInfoToXML()
        {
            OfficeRecentManager recentManager = (OfficeRecentManager)Engine.RecentManager;
            string appName = Engine.PathManager.AppName;

            // When TYPE is absent, SetWatermarkType is not called at all.
            if (Set.ItemExist((int)WatermarkItem.TYPE))
            {
                recentManager.SetWatermarkType(appName, Set.GetInt((int)WatermarkItem.TYPE));
            }

            Dictionary<WatermarkInfoType, string> pictureInfo = new Dictionary<WatermarkInfoType, string>();
            // Each dictionary gets only the items present in the set, so a missing item leaves its
            // key out instead of writing an empty value. The picture dictionary is handed over
            // even when it is empty.
            KeepWaterMarkItem(pictureInfo, WatermarkInfoType.PICTURE_WATERMARK_FILE_NAME, (int)WatermarkItem.PICTURE_DIR, false);
            KeepWaterMarkItem(pictureInfo, WatermarkInfoType.PICTURE_WATERMARK_SCALE, (int)WatermarkItem.PICTURE_SIZE, true);
            KeepWaterMarkItem(pictureInfo, WatermarkInfoType.PICTURE_WATERMARK_BLACK_ONLY, (int)WatermarkItem.PICTURE_BW, true);
            KeepWaterMarkItem(pictureInfo, WatermarkInfoType.PICTURE_WATERMARK_WASHOUT, (int)WatermarkItem.PICTURE_WASHUP, true);
            KeepWaterMarkItem(pictureInfo, WatermarkInfoType.WATERMARK_PICTURE_ROTATE_ANGLE, (int)WatermarkItem.PICTURE_ROTATE_ANGLE, true);
            KeepWaterMarkItem(pictureInfo, WatermarkInfoType.PICTURE_WATERMARK_CONTRAST_VALUE, (int)WatermarkItem.PICTURE_CONTRAST, true);
            KeepWaterMarkItem(pictureInfo, WatermarkInfoType.PICTURE_WATERMARK_BRIGHT_VALUE, (int)WatermarkItem.PICTURE_BRIGHT, true);
            recentManager.SetPictureWatermarkInfo(appName, pictureInfo);

            Dictionary<WatermarkInfoType, string> textInfo = new Dictionary<WatermarkInfoType, string>();
            KeepWaterMarkItem(textInfo, WatermarkInfoType.TEXT_WATERMARK_TEXT, (int)WatermarkItem.TEXT_CONTENTS, false);
            KeepWaterMarkItem(textInfo, WatermarkInfoType.TEXT_WATERMARK_CORLOR, (int)WatermarkItem.TEXT_COLOR, false);
            KeepWaterMarkItem(textInfo, WatermarkInfoType.TEXT_WATERMARK_TYPE, (int)WatermarkItem.TEXT_FONT, true);
            KeepWaterMarkItem(textInfo, WatermarkInfoType.TEXT_WATERMARK_BLACK_ONLY, (int)WatermarkItem.TEXT_BW, true);
            // The last five text entries are read by the dialog's ItemId rather than
            // WatermarkItem. Both must name items of the same set.
            KeepWaterMarkItem(textInfo, WatermarkInfoType.TEXT_WATERMARK_SRIP_ANGLE, (int)ItemId.IDC_RotateAngle, true);
            KeepWaterMarkItem(textInfo, WatermarkInfoType.TEXT_WATERMARK_WATERWORK, (int)ItemId.IDC_TextWaterMarkEffect, true);
            KeepWaterMarkItem(textInfo, WatermarkInfoType.TEXT_WATERMARK_TRANSPARENCY, (int)ItemId.IDC_TextTransparency, true);
            KeepWaterMarkItem(textInfo, WatermarkInfoType.TEXT_WATERMARK_OUTLINE_FONT, (int)ItemId.IDC_Position, true);
            KeepWaterMarkItem(textInfo, WatermarkInfoType.TEXT_WATERMARK_SIZE, (int)ItemId.IDC_Placement, true);
            recentManager.SetTextWatermarkInfo(appName, textInfo);
        }

        /// <summary>
        /// Numbers are formatted with the invariant culture, so the digits and sign do not depend
        /// on the current culture.
        /// </summary>
        private void KeepWaterMarkItem(IDictionary<WatermarkInfoType, string> info, WatermarkInfoType key, int itemId, bool isNumber)
        {
            if (!Set.ItemExist(itemId))
            {
                return;
            }

            string value = isNumber ? Set.GetInt(itemId).ToString(CultureInfo.InvariantCulture) : Set.GetString(itemId);
            // A null string leaves the key out, while an empty string is kept.
            if (value != null)
            {
                info[key] = value;
            }
        }
    }
}
