/*
 * Runs the print dialog of a spreadsheet app. It is driven by a parameter set whose item ids are
 * the ItemId values. Control handlers keep the printer choice, page range, copies, collation and
 * print target in step with that set. A picture or text watermark is checked and saved before
 * either OK or preview proceeds. The printer list is delegated to PrinterListHelper. Choosing a
 * printer runs ChangePrinterList, which stores the printer name, raises ExecutePrinterList,
 * recalculates the copy limits and enables or disables the print, preview and settings buttons.
 * Host code supplies hidden-sheet counts, range validation, printer settings and preview through
 * the public events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hnc.Office.Dlg;
using Hnc.Office.UI.Widgets.Color;
using HncBaseModule;
using HncOfficeModule;
using HncParameterSetModule;
using Hnc.Office.UI;

using Hnc.Design.Drawing;

using MessageBox = Hnc.Controls.MessageBox;

namespace Hcl.Dialog
{
    public partial class PrintDlg : HclParameterSetDlg
    {
        public class DlgEventArgs : EventArgs
        {
            public bool Handled { get; set; }
        }

        /// <summary>
        /// Optional source of printer capabilities. While it is null, IsExistPrinterInfo is false,
        /// GetMaxCopies is 0, and ResetPrintCopies keeps the copies and collate controls disabled.
        /// </summary>
        public IHclPrintDlgPrinterInfo PrinterInfoSite { get; set; }

        /// <summary>
        /// Passed to ExecutePrinterList. For the save-as-PDF entry, PrinterName holds the
        /// configured PDF printer name instead of the list caption, when PDF printing is enabled.
        /// </summary>
        public class ChangePrintListEventArgs : EventArgs
        {
            public string PrinterName { get; set; }
        }
        /// <summary>
        /// Hides the base enum, so the values this dialog uses for its single set do not collide
        /// with the inherited ones.
        /// </summary>
        public new enum SetId
        {
            Main = 0
        }
        /// <summary>
        /// Each value after None is the numeric item id in Set, counting up from 0, so inserting or
        /// reordering entries changes which stored item every Set call reads or writes. The names
        /// double as control names for Find, as OnOK does with IDC_PrintTarget.
        /// </summary>
        public new enum ItemId
        {
            None = -1,
            IDC_SelectedPrinterName = 0,
            IDC_Status,
            IDC_PrintToFile,
            IDC_PrintToFilePath,
            IDC_PDFPrintName,
            IDC_IsEnablePDFPrinter,
            IDC_PrintRange,
            IDC_RangeFrom,
            IDC_RangeTo,
            IDC_MultiCopy,
            IDC_Collate,
            IDC_PrintTarget,
            IDC_IncludeHiddenSheet,
            IDC_WaterMarkType,
            IDC_PictureFilePath,
            IDC_FillType,
            IDC_PictureEffect,
            IDC_ImageWaterMarkEffect,
            IDC_Brightness,
            IDC_Contrast,
            IDC_ImageTransparency,
            IDC_InputText,
            IDC_FontName,
            IDC_FontType,
            IDC_FontSize,
            IDC_FontColor,
            IDC_RotateAngle,
            IDC_TextWaterMarkEffect,
            IDC_TextTransparency,
            IDC_Position,
            IDC_Placement,
        }

        /// <summary>
        /// Index of the exclusive effect button that is checked. SavePictureWatermarkSet stores
        /// OriginalPicture as 0, the same as NoEffect, and DisplayPictrueEffectState later tells
        /// the two apart by brightness and contrast.
        /// </summary>
        private enum PictureEffectType
        {
            NoEffect = 0,
            GrayScale = 1,
            BlackAndWhite = 2,
            OriginalPicture = 3,
        }

        private static int categoryIndex;
        private Hnc.Controls.Widgets.List printerList;
        /// <summary>
        /// Owns the printer list behaviour and supplies SelectedPrinter and status text. It is
        /// disposed and set to null in Dispose, after which SelectedPrinter can no longer be read.
        /// </summary>
        private PrinterListHelper printerListHelper;

        private ITextable status;
        private ICheckable printFile;
        private Button printSetting;
        private INumberEditable rangeFrom;
        private INumberEditable rangeTo;
        private INumberEditable multiCopy;

        /// <summary>
        /// Shows CollateICheckImage or CollateIUnCheckImage, depending on the collate check box,
        /// via collate_Commanding.
        /// </summary>
        private Hnc.Controls.Widgets.Label collateImage;
        private Image collateIUnCheckImage;
        /// <summary>
        /// The dialog holds one counted reference to the image. Assigning a different image
        /// disposes the previous one and increments the new one's RefCount. Assigning null releases
        /// the current image without taking a new reference.
        /// </summary>
        private Image CollateIUnCheckImage
        {
            get
            {
                return this.collateIUnCheckImage;
            }

            set
            {
                if (this.collateIUnCheckImage != value)
                {
                    if (this.collateIUnCheckImage != null)
                    {
                        this.collateIUnCheckImage.Dispose();
                    }

                    this.collateIUnCheckImage = value;

                    if (this.collateIUnCheckImage != null)
                    {
                        ++this.collateIUnCheckImage.RefCount;
                    }
                }
            }
        }
        private Image collateICheckImage;
        /// <summary>
        /// Same ownership rule as CollateIUnCheckImage: replacing or nulling disposes the image
        /// held before.
        /// </summary>
        private Image CollateICheckImage
        {
            get
            {
                return this.collateICheckImage;
            }

            set
            {
                if (this.collateICheckImage != value)
                {
                    if (this.collateICheckImage != null)
                    {
                        this.collateICheckImage.Dispose();
                    }

                    this.collateICheckImage = value;

                    if (this.collateICheckImage != null)
                    {
                        ++this.collateICheckImage.RefCount;
                    }
                }
            }
        }
        private ICheckable collate;
        private ICheckable includeHiddenSheet;
        private Combo pictureFilePath;
        private Button browser;
        private Button noEffect;
        private Button grayScale;
        private Button blackAndWhite;
        private Button originalPicture;
        private INumberEditable brightness;
        private INumberEditable contrast;
        private INumberEditable transparency;
        /// <summary>
        /// Checked means the preset brightness 70 and contrast -50 is applied, as set by
        /// waterMarkEffect_Commanding and recognised by DisplayPictrueEffectState.
        /// </summary>
        private ICheckable ImageWaterMarkEffect;
        private ITextEditable inputText;
        private INumberEditable FontSize;
        private INumberEditable RotateAngle;
        private Combo fontCombo;

        public PrintDlg(Engine engine)
            : base(engine, "common_print_dlg_hcell.xml")
        {
        }

        /// <summary>
        /// Calls the engine-only constructor first, so the dialog layout is loaded before the
        /// marker is stored.
        /// </summary>
        public PrintDlg(Engine engine, HclAppModule.HclMarker marker)
            : this(engine)
        {
            this.Marker = marker;
        }

        public Hnc.Office.Dlg.PrinterInfo SelectedPrinter
        {
            get
            {
                return this.printerListHelper.SelectedPrinter;
            }
        }

        private EventHandler<ChangePrintListEventArgs> Ev_ExecutePrinterList;
        /// <summary>
        /// Each accessor reads the delegate field, builds a combined or reduced delegate, and
        /// publishes it with CompareExchange only if the field still holds what was read. If
        /// another thread changed it in between, the loop retries with the newer value, so no
        /// subscription is lost. The other events below use the same pattern.
        /// </summary>
        public event EventHandler<ChangePrintListEventArgs> ExecutePrinterList
        {
            add
            {
                var hnc_tmp0 = Ev_ExecutePrinterList;
                EventHandler<ChangePrintListEventArgs> hnc_tmp1;

                do
                {
                    hnc_tmp1 = hnc_tmp0;
                    EventHandler<ChangePrintListEventArgs> hnc_tmp2 = (EventHandler<ChangePrintListEventArgs>)Delegate.Combine(hnc_tmp1, value);
                    hnc_tmp0 = System.Threading.Interlocked.CompareExchange<EventHandler<ChangePrintListEventArgs>>(
                    ref Ev_ExecutePrinterList, hnc_tmp2, hnc_tmp1);
                }
                while (hnc_tmp0 != hnc_tmp1);
            }

            remove
            {
                var hnc_tmp0 = Ev_ExecutePrinterList;
                EventHandler<ChangePrintListEventArgs> hnc_tmp1;

                do
                {
                    hnc_tmp1 = hnc_tmp0;
                    EventHandler<ChangePrintListEventArgs> hnc_tmp2 = (EventHandler<ChangePrintListEventArgs>)Delegate.Remove(hnc_tmp1, value);
                    hnc_tmp0 = System.Threading.Interlocked.CompareExchange<EventHandler<ChangePrintListEventArgs>>(
                    ref Ev_ExecutePrinterList, hnc_tmp2, hnc_tmp1);
                }
                while (hnc_tmp0 != hnc_tmp1);
            }
        }

        private EventHandler<RoutedEventArgs> Ev_ExecuteSetting;
        /// <summary>
        /// Raised with null event args when the printer settings button is pressed. Handlers must
        /// not read the args.
        /// </summary>
        public event EventHandler<RoutedEventArgs> ExecuteSetting
        {
            add
            {
                var hnc_tmp0 = Ev_ExecuteSetting;
                EventHandler<RoutedEventArgs> hnc_tmp1;

                do
                {
                    hnc_tmp1 = hnc_tmp0;
                    EventHandler<RoutedEventArgs> hnc_tmp2 = (EventHandler<RoutedEventArgs>)Delegate.Combine(hnc_tmp1, value);
                    hnc_tmp0 = System.Threading.Interlocked.CompareExchange<EventHandler<RoutedEventArgs>>(
                    ref Ev_ExecuteSetting, hnc_tmp2, hnc_tmp1);
                }
                while (hnc_tmp0 != hnc_tmp1);
            }

            remove
            {
                var hnc_tmp0 = Ev_ExecuteSetting;
                EventHandler<RoutedEventArgs> hnc_tmp1;

                do
                {
                    hnc_tmp1 = hnc_tmp0;
                    EventHandler<RoutedEventArgs> hnc_tmp2 = (EventHandler<RoutedEventArgs>)Delegate.Remove(hnc_tmp1, value);
                    hnc_tmp0 = System.Threading.Interlocked.CompareExchange<EventHandler<RoutedEventArgs>>(
                    ref Ev_ExecuteSetting, hnc_tmp2, hnc_tmp1);
                }
                while (hnc_tmp0 != hnc_tmp1);
            }
        }

        public bool EnablePreview
        { get; set; }

        private EventHandler Ev_ExecutePreview;
        /// <summary>
        /// Raised by the preview button after the watermark is validated and saved. The dialog
        /// closes right after the handlers return, without running OnOK.
        /// </summary>
        public event EventHandler ExecutePreview
        {
            add
            {
                var hnc_tmp0 = Ev_ExecutePreview;
                EventHandler hnc_tmp1;

                do
                {
                    hnc_tmp1 = hnc_tmp0;
                    EventHandler hnc_tmp2 = (EventHandler)Delegate.Combine(hnc_tmp1, value);
                    hnc_tmp0 = System.Threading.Interlocked.CompareExchange<EventHandler>(
                    ref Ev_ExecutePreview, hnc_tmp2, hnc_tmp1);
                }
                while (hnc_tmp0 != hnc_tmp1);
            }

            remove
            {
                var hnc_tmp0 = Ev_ExecutePreview;
                EventHandler hnc_tmp1;

                do
                {
                    hnc_tmp1 = hnc_tmp0;
                    EventHandler hnc_tmp2 = (EventHandler)Delegate.Remove(hnc_tmp1, value);
                    hnc_tmp0 = System.Threading.Interlocked.CompareExchange<EventHandler>(
                    ref Ev_ExecutePreview, hnc_tmp2, hnc_tmp1);
                }
                while (hnc_tmp0 != hnc_tmp1);
            }
        }

        private Func<int> Ev_GetHiddenSheets;
        /// <summary>
        /// Queried by printTarget_Commanding for the number of hidden sheets. If several handlers
        /// are attached, only the last one's return value is used, as with any multicast Func.
        /// </summary>
        public event Func<int> GetHiddenSheets
        {
            add
            {
                var hnc_tmp0 = Ev_GetHiddenSheets;
                Func<int> hnc_tmp1;

                do
                {
                    hnc_tmp1 = hnc_tmp0;
                    Func<int> hnc_tmp2 = (Func<int>)Delegate.Combine(hnc_tmp1, value);
                    hnc_tmp0 = System.Threading.Interlocked.CompareExchange<Func<int>>(
                    ref Ev_GetHiddenSheets, hnc_tmp2, hnc_tmp1);
                }
                while (hnc_tmp0 != hnc_tmp1);
            }

            remove
            {
                var hnc_tmp0 = Ev_GetHiddenSheets;
                Func<int> hnc_tmp1;

                do
                {
                    hnc_tmp1 = hnc_tmp0;
                    Func<int> hnc_tmp2 = (Func<int>)Delegate.Remove(hnc_tmp1, value);
                    hnc_tmp0 = System.Threading.Interlocked.CompareExchange<Func<int>>(
                    ref Ev_GetHiddenSheets, hnc_tmp2, hnc_tmp1);
                }
                while (hnc_tmp0 != hnc_tmp1);
            }
        }

        private Func<bool, bool> Ev_CheckPrintableRange;
        /// <summary>
        /// Invoked by OnOK with true when the current sheet is the print target. A false result
        /// stops OK, leaving the dialog open. As with any multicast Func, only the last handler's
        /// result counts.
        /// </summary>
        public event Func<bool, bool> CheckPrintableRange
        {
            add
            {
                var hnc_tmp0 = Ev_CheckPrintableRange;
                Func<bool, bool> hnc_tmp1;

                do
                {
                    hnc_tmp1 = hnc_tmp0;
                    Func<bool, bool> hnc_tmp2 = (Func<bool, bool>)Delegate.Combine(hnc_tmp1, value);
                    hnc_tmp0 = System.Threading.Interlocked.CompareExchange<Func<bool, bool>>(
                    ref Ev_CheckPrintableRange, hnc_tmp2, hnc_tmp1);
                }
                while (hnc_tmp0 != hnc_tmp1);
            }

            remove
            {
                var hnc_tmp0 = Ev_CheckPrintableRange;
                Func<bool, bool> hnc_tmp1;

                do
                {
                    hnc_tmp1 = hnc_tmp0;
                    Func<bool, bool> hnc_tmp2 = (Func<bool, bool>)Delegate.Remove(hnc_tmp1, value);
                    hnc_tmp0 = System.Threading.Interlocked.CompareExchange<Func<bool, bool>>(
                    ref Ev_CheckPrintableRange, hnc_tmp2, hnc_tmp1);
                }
                while (hnc_tmp0 != hnc_tmp1);
            }
        }

        private bool disposed = false;
        /// <summary>
        /// All cleanup is skipped while the dialog is cacheable, including base.Dispose, so a
        /// cached instance keeps its set, events, helper and images. The disposed flag makes a
        /// second call a no-op. The set and events are released only on an explicit dispose, but
        /// the helper and both collate images are released on either path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (IsCacheable == false)
            {
                if (disposed == true)
                {
                    return;
                }

                if (disposing == true)
                {
                    if (Set != null)
                    {
                        Set.Dispose();
                        Set = null;
                    }

                    UnregisterEvent();
                }

                if (printerListHelper != null)
                {
                    printerListHelper.Dispose();
                    printerListHelper = null;
                }
                // Assigning null through the properties disposes each held image, so both fields
                // end up null here.
                CollateIUnCheckImage = null;
                CollateICheckImage = null;
                if (CollateIUnCheckImage != null)
                {
                    CollateIUnCheckImage.Dispose();
                    CollateIUnCheckImage = null;
                }

                if (CollateICheckImage != null)
                {
                    CollateICheckImage.Dispose();
                    CollateICheckImage = null;
                }

                base.Dispose(disposing);
                disposed = true;
            }
        }

        /// <summary>
        /// ExecutePrinterList subscribers are detached one by one, by walking a snapshot of the
        /// invocation list through the remove accessor.
        /// </summary>
        private void UnregisterEvent()
        {
            if (Ev_ExecutePrinterList != null)
            {
                foreach (EventHandler<ChangePrintListEventArgs> item in Ev_ExecutePrinterList.GetInvocationList())
                {
                    ExecutePrinterList -= item;
                }
            }

            Ev_ExecuteSetting.Dispose();
            Ev_ExecutePreview.Dispose();
            Ev_GetHiddenSheets.Dispose();
            Ev_CheckPrintableRange.Dispose();
        }

        /// <summary>
        /// Moves initial focus to the printer list once the base has set its default focus, if the
        /// list exists.
        /// </summary>
        protected override void OnInitFocus()
        {
            base.OnInitFocus();
            if (this.printerList != null)
            {
                ((Hnc.Controls.Views.View)this.printerList).Focus();
            }
        }

        /// <summary>
        /// An invalid watermark leaves the dialog open for correction. Otherwise the watermark
        /// values are written to Set before preview handlers run, so they see the current choices.
        /// </summary>
        private void preview_Commanding(object sender, EventArgs e)
        {
            if (CheckPictureWatermarkSet() == false)
            {
                return;
            }

            SavePictureWatermarkSet();
            SaveWaterMarkInfoToXML();

            OnExecutePreview();
        }

        private void OnExecutePreview()
        {
            var handler = Ev_ExecutePreview;
            if (handler != null)
            {
                handler(this, null);
            }

            Close();
        }

        /// <summary>
        /// The order matters. Field validation and the host's range check come first. Collate and
        /// print-to-file are written next. Cancelling the save-file dialog aborts OK entirely. The
        /// watermark is validated and saved last, and only then does base.OnOK accept the dialog.
        /// </summary>
        protected override void OnOK()
        {
            if (OnCheckValidateValue() == false)
            {
                return;
            }

            // Defaults to the current sheet when no print-target control exists. Otherwise only
            // selection index 0 counts as the current sheet.
            bool isSelectCurrentSheet = true;
            ISelectEditable printTarget = Find(ItemId.IDC_PrintTarget.ToString(), true) as ISelectEditable;
            if (printTarget != null)
            {
                isSelectCurrentSheet = (printTarget.SelectedIndex == 0) ? true : false;
            }

            if (Ev_CheckPrintableRange(isSelectCurrentSheet) == false)
            {
                return;
            }

            IStringSiteCli stringClient = this.Engine.Framework as IStringSiteCli;

            // 그룹화
            if (collate.IsEnabled == true)
            {
                Set.SetUInt((int)ItemId.IDC_Collate, 6, collate.IsChecked == true ? 1 : 0);
            }
            if (this.printFile != null && this.printFile.IsEnabled == true)
            {
                if (this.printFile.IsChecked == true)
                {
                    // The save-file dialog only appears when print-to-file is both enabled and
                    // checked. Both the print-to-file flag and the path are written only when a
                    // non-empty path comes back.
                    ExplorerStyleFileDlg explorerFileDlg = new ExplorerStyleFileDlg(ExplorerStyleFileDlg.DIALOG_TYPE.SAVE, stringClient);
                    string saveToFileTitle = Engine.StringManager.GetString("IDS_PrintToFile", ContainerType.DIALOG, false);
                    if (!string.IsNullOrEmpty(saveToFileTitle))
                    {
                        explorerFileDlg.SetTitle(saveToFileTitle);
                    }

                    string filter = Engine.StringManager.GetString("IDS_PrintFilePath", ContainerType.DIALOG, false);
                    if (!string.IsNullOrEmpty(filter))
                    {
                        explorerFileDlg.SetFilter(filter);
                    }

                    IntPtr windowHandle = Engine.FrameSite.CurrentFrame != null ? Engine.FrameSite.CurrentFrame.GetWindowHandle(true) : IntPtr.Zero;
                    bool flag = explorerFileDlg.ShowDialog(windowHandle);

                    if (flag == true)
                    {
                        string prnFile = string.Empty;
                        prnFile = explorerFileDlg.GetPathName();
                        if (string.IsNullOrEmpty(prnFile) == false)
                        {
                            // 파일명이 .prn 이 아니면 붙슴
                            if (Path.GetExtension(prnFile) != ".prn")
                            {
                                prnFile += ".prn";
                            }

                            Set.SetUInt((int)ItemId.IDC_PrintToFile, 6, this.printFile.IsChecked == true ? 1 : 0);
                            Set.SetString((int)ItemId.IDC_PrintToFilePath, prnFile);
                        }

                        explorerFileDlg.Dispose();
                        explorerFileDlg = null;
                    }
                    else
                    {
                        explorerFileDlg.Dispose();
                        explorerFileDlg = null;
                        return;
                    }
                }
            }

            if (CheckPictureWatermarkSet() == false)
            {
                return;
            }
            SavePictureWatermarkSet();
            SaveWaterMarkInfoToXML();

            base.OnOK();
        }

        /// <summary>
        /// Watermark type 1 requires a non-empty picture path and type 2 requires non-empty text.
        /// In either case a warning is shown and false is returned, which OnOK and preview treat as
        /// "stay open". Any other type, or no type item in Set, passes.
        /// </summary>
        private bool CheckPictureWatermarkSet()
        {
            if (Set.ItemExist((int)ItemId.IDC_WaterMarkType))
            {
                if (Set.GetInt((int)ItemId.IDC_WaterMarkType) == 1)
                {
                    string pictureFilePath = string.Empty;
                    if (Set.ItemExist((int)ItemId.IDC_PictureFilePath))
                    {
                        pictureFilePath = Set.GetString((int)ItemId.IDC_PictureFilePath);
                    }
                    if (string.IsNullOrEmpty(pictureFilePath))
                    {
                        string message = Engine.StringManager.GetString("IDS_PrintErrorInvalidImage");
                        string caption = Engine.StringManager.GetString("IDS_PrintErrorPrinterwatermarkImage");
                        MessageBox.Show(Engine, message, caption,
                                            MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Warning);

                        return false;
                    }
                }

                if (Set.GetInt((int)ItemId.IDC_WaterMarkType) == 2)
                {
                    string inputteText = string.Empty;
                    if (Set.ItemExist((int)ItemId.IDC_InputText))
                    {
                        inputteText = Set.GetString((int)ItemId.IDC_InputText);
                    }
                    if (string.IsNullOrEmpty(inputteText))
                    {
                        string message = Engine.StringManager.GetString("IDS_PrintErrorInvalidPrintwatermarkChar");
                        string caption = Engine.StringManager.GetString("IDS_PrintErrorPrinterwatermarkImage");
                        MessageBox.Show(Engine, message, caption,
                                            MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Warning);

                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// When no effect button is checked, GetSelectedEffect returns -1 and that value is stored
        /// as is. OriginalPicture is folded to 0 before storing. Brightness and contrast are
        /// truncated to int.
        /// </summary>
        private void SavePictureWatermarkSet()
        {
            int effect = GetSelectedEffect();
            if (effect == (int)PictureEffectType.OriginalPicture)
            {
                effect = 0;
            }
            Set.SetInt((int)ItemId.IDC_PictureEffect, 5, effect);
            Set.SetInt((int)ItemId.IDC_Brightness, 2, (int)brightness.Value);
            Set.SetInt((int)ItemId.IDC_Contrast, 2, (int)contrast.Value);
        }

        /// <summary>
        /// Rebuilds the effect buttons and the preset check from the stored values. For example,
        /// with brightness 70, contrast -50 and effect 0, the preset is checked and originalPicture
        /// is selected. With brightness 10, contrast 0 and effect 0, originalPicture is also
        /// selected. With effect 3 and both values 0, noEffect is selected.
        /// </summary>
        private void DisplayPictrueEffectState()
        {
            if (brightness.Value == 70 && contrast.Value == -50)
            {
                ImageWaterMarkEffect.IsChecked = true;
                if (GetSelectedEffect() == (int)PictureEffectType.NoEffect)
                {
                    DisableEffectButtonGroup();
                    originalPicture.IsChecked = true;
                }
            }
            else
            {
                if (GetSelectedEffect() == (int)PictureEffectType.NoEffect)
                {
                    if (brightness.Value != 0 || contrast.Value != 0)
                    {
                        DisableEffectButtonGroup();
                        originalPicture.IsChecked = true;
                    }
                }
                else if (GetSelectedEffect() == (int)PictureEffectType.OriginalPicture)
                {
                    if (brightness.Value == 0 && contrast.Value == 0)
                    {
                        DisableEffectButtonGroup();
                        noEffect.IsChecked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Reads SelectedPrinter.Name before any null check, so a printer must be selected when
        /// this runs. The PDF name replaces it only when the save-as-PDF entry is selected and PDF
        /// printing is enabled in Set.
        /// </summary>
        private void OnExecutePrinterList()
        {
            var handler = Ev_ExecutePrinterList;
            if (handler != null)
            {
                ChangePrintListEventArgs e = new ChangePrintListEventArgs();
                e.PrinterName = SelectedPrinter.Name;
                if (IsSelectedPrintToPDF() == true && IsEnabledPrintToPDF() == true)
                {
                    e.PrinterName = GetPDFPrinterName();
                }

                handler(this, e);
            }
        }
        /// <summary>
        /// A missing IDC_IsEnablePDFPrinter item counts as disabled, the same as a stored 0.
        /// </summary>
        private bool IsEnabledPrintToPDF()
        {
            if (Set.ItemExist((int)ItemId.IDC_IsEnablePDFPrinter) == false)
            {
                return false;
            }

            if (Set.GetUInt((int)ItemId.IDC_IsEnablePDFPrinter) == 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns an empty string when the set has no PDF printer name item.
        /// </summary>
        private string GetPDFPrinterName()
        {
            if (Set.ItemExist((int)ItemId.IDC_PDFPrintName) == false)
            {
                return string.Empty;
            }


            return Set.GetString((int)ItemId.IDC_PDFPrintName);
        }

        private void setting_Commanding(object sender, EventArgs e)
        {
            OnExecuteSetting();
        }

        private void OnExecuteSetting()
        {
            var handler = Ev_ExecuteSetting;
            if (handler != null)
            {
                handler(this, null);
            }
        }

        /// <summary>
        /// Stores the selected range option. Only option 1 enables the from and to fields. Any
        /// other index disables them, while their values are left in place.
        /// </summary>
        private void printRange_Commanding(object sender, EventArgs e)
        {
            Set.SetUInt((int)ItemId.IDC_PrintRange, 6, ((ISelectable)sender).SelectedIndex);
            if (((ISelectable)sender).SelectedIndex == 1)
            {
                this.rangeFrom.IsEnabled = true;
                this.rangeTo.IsEnabled = true;

            }
            else
            {
                this.rangeFrom.IsEnabled = false;
                this.rangeTo.IsEnabled = false;
            }
        }

        /// <summary>
        /// Include-hidden-sheets is offered only for target index 0 when the host reports at least
        /// one hidden sheet. For example, index 0 with 2 hidden sheets enables it, and index 0 with
        /// 0 hidden sheets disables it.
        /// </summary>
        private void printTarget_Commanding(object sender, EventArgs e)
        {
            if (((ISelectable)sender).SelectedIndex == 0 && Ev_GetHiddenSheets() > 0)
            {
                includeHiddenSheet.IsEnabled = true;
            }
            else
            {
                includeHiddenSheet.IsEnabled = false;
            }
        }

        /// <summary>
        /// Collation only matters with two or more copies. A value of 1 or less disables the
        /// collate check.
        /// </summary>
        private void copy_Commanding(object sender, EventArgs e)
        {
            if (multiCopy.Value > 1)
            {
                collate.IsEnabled = true;
            }
            else
            {
                collate.IsEnabled = false;
            }
        }

        /// <summary>
        /// IsChecked is compared against true and false separately, so a third, indeterminate state
        /// leaves the current image unchanged.
        /// </summary>
        private void collate_Commanding(object sender, EventArgs e)
        {
            Check check = sender as Check;
            if (check.IsChecked == true)
            {
                collateImage.Image = CollateICheckImage;
            }
            else if (check.IsChecked == false)
            {
                collateImage.Image = CollateIUnCheckImage;
            }
        }

        /// <summary>
        /// The caption of the selected combo item is stored as the picture path that
        /// CheckPictureWatermarkSet later requires.
        /// </summary>
        private void pictureFilePath_BindCommanding(object sender, EventArgs e)
        {
            Combo item = sender as Combo;
            Data data = item.GetSelectedItem();
            Set.SetString((int)ItemId.IDC_PictureFilePath, data.Caption);
        }

        /// <summary>
        /// A chosen file that the image filter rejects produces an error message and is not added.
        /// An accepted file is inserted at the top of the combo, recorded as a recent watermark
        /// path, and then selected.
        /// </summary>
        private void browser_Commanding(object sender, EventArgs e)
        {
            Combo item = this.pictureFilePath;

            IStringSiteCli stringClient = this.Engine.Framework as IStringSiteCli;
            ExplorerStyleFileDlg explorerFileDlg = new ExplorerStyleFileDlg(ExplorerStyleFileDlg.DIALOG_TYPE.OPEN, stringClient);
            explorerFileDlg.SetFilter(ImageFilterUtil.GetLoadedImageFilter(Engine.StringManager));
            string openImageTitle = Engine.StringManager.GetString("IDS_OpenImageTitle", ContainerType.NORMAL, false);
            if (!string.IsNullOrEmpty(openImageTitle))
            {
                explorerFileDlg.SetTitle(openImageTitle);
            }

            IntPtr windowHandle = GetHandle();
            if (explorerFileDlg.ShowDialog(windowHandle))
            {
                if (HncOfficeModule.DrawUtil.IsImageFilterEnabled(explorerFileDlg.GetPathName()) == false)
                {
                    Engine.Framework.ErrorMessageUsingKey("IDS_HNC_BASE_ERROR_PREVENT_BY_SECURITY", "");
                    return;
                }
                item.InsertItem(0, new Data(explorerFileDlg.GetPathName(), null, null));
                ((Hnc.Office.Util.OfficeRecentManager)Engine.RecentManager).AddPictureWatermarkFilePath(Engine.PathManager.AppName, explorerFileDlg.GetPathName());
                item.SelectedIndex = 0;
            }

            explorerFileDlg.Dispose();
            explorerFileDlg = null;
        }

        /// <summary>
        /// The four effect buttons act as one group that can also be emptied: clicking the checked
        /// button unchecks it and leaves none selected, so GetSelectedEffect returns -1. Clicking
        /// another button makes it the only checked one. Choosing no effect also clears the preset
        /// and zeroes brightness and contrast.
        /// </summary>
        private void EffectButtonGroup_Commanding(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn.IsChecked == true)
            {
                btn.IsChecked = false;
            }
            else
            {
                DisableEffectButtonGroup();
                btn.IsChecked = true;
                int effect = GetSelectedEffect();
                if (effect == (int)PictureEffectType.NoEffect)
                {
                    this.ImageWaterMarkEffect.IsChecked = false;
                    this.brightness.Value = 0;
                    this.contrast.Value = 0;
                }
            }
        }

        /// <summary>
        /// Toggling the preset writes 70 and -50, or resets both values to 0.
        /// imageEffect_Commanding then brings the effect buttons in line.
        /// </summary>
        private void waterMarkEffect_Commanding(object sender, EventArgs e)
        {
            if (ImageWaterMarkEffect.IsChecked == true)
            {
                this.brightness.Value = 70;
                this.contrast.Value = -50;
            }
            else
            {
                this.brightness.Value = 0;
                this.contrast.Value = 0;
            }
        }

        /// <summary>
        /// Runs when brightness or contrast changes. Any non-zero value moves a noEffect selection
        /// to originalPicture, so the adjustment is kept. Both values at 0 force noEffect, whatever
        /// button was checked before.
        /// </summary>
        private void imageEffect_Commanding(object sender, EventArgs e)
        {
            if (this.brightness.Value != 0 || this.contrast.Value != 0)
            {
                if (noEffect.IsChecked == true)
                {
                    DisableEffectButtonGroup();
                    originalPicture.IsChecked = true;
                }
            }
            else
            {
                DisableEffectButtonGroup();
                noEffect.IsChecked = true;
            }
        }

        /// <summary>
        /// Skips the update when nothing is selected, which is index -1. Otherwise the selected
        /// font caption is stored as the font name.
        /// </summary>
        private void fonts_Commanding(object sender, EventArgs e)
        {
            if ((sender as ISelectable).SelectedIndex != -1)
            {
                Data data = (sender as Combo).ItemsSource.GetAt((sender as Combo).SelectedIndex);
                Set.SetString((int)ItemId.IDC_FontName, data.Caption.ToString());
            }
        }

        private void fontColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            ColorButton button = Find("IDC_FontColor", true) as ColorButton;
            if (button != null)
            {
                button.ColorInfo = (sender as ColorPicker).CurrentColor;
                var color = button.ColorInfo.Argb;
                // The bytes are packed in R, G, B, 0 order, so on a little-endian machine R=0x12,
                // G=0x34, B=0x56 becomes 0x00563412, with red in the low byte.
                uint dwColor = System.BitConverter.ToUInt32(new byte[]{ color.R, color.G, color.B, 0}, 0);
                Set.SetUInt((int)ItemId.IDC_FontColor, 8, (int)dwColor);
            }
        }

        /// <summary>
        /// The status text is cleared first, so an empty message from the helper leaves the label
        /// blank instead of showing the previous printer's status.
        /// </summary>
        private void selectedPrinter_StatusChanged(object sender, EventArgs e)
        {
            status.Text = "";
            string statusMessage = string.Empty;
            printerListHelper.GetStatusMessage(ref statusMessage, SelectedPrinter.Status);

            if (string.IsNullOrEmpty(statusMessage) == false)
            {
                status.Text = statusMessage;
            }
        }

        private void DisableEffectButtonGroup()
        {
            this.noEffect.IsChecked = false;
            this.grayScale.IsChecked = false;
            this.blackAndWhite.IsChecked = false;
            this.originalPicture.IsChecked = false;
        }

        /// <summary>
        /// The checks run in a fixed order, so if several buttons were checked, the first in the
        /// order noEffect, grayScale, blackAndWhite, originalPicture wins. If none is checked, the
        /// result is -1.
        /// </summary>
        private int GetSelectedEffect()
        {
            int effect = -1;
            if (noEffect.IsChecked == true)
            {
                effect = (int)PictureEffectType.NoEffect;
            }
            else if (grayScale.IsChecked == true)
            {
                effect = (int)PictureEffectType.GrayScale;
            }
            else if (blackAndWhite.IsChecked == true)
            {
                effect = (int)PictureEffectType.BlackAndWhite;
            }
            else if (originalPicture.IsChecked == true)
            {
                effect = (int)PictureEffectType.OriginalPicture;
            }
            return effect;
        }

        /// <summary>
        /// Matches the selected name against the localized save-as-PDF caption exactly and
        /// case-sensitively. An empty caption never matches.
        /// </summary>
        private bool IsSelectedPrintToPDF()
        {
            if (SelectedPrinter == null)
            {
                return false;
            }

            string cmpName = Engine.StringManager.GetString("IDS_SavePDF");
            if (string.IsNullOrEmpty(cmpName))
            {
                return false;
            }

            return (string.Equals(cmpName, SelectedPrinter.Name));
        }

        /// <summary>
        /// Matches any printer whose name contains "PDF" in any case, such as "office pdf writer".
        /// The save-as-PDF entry also matches whenever its name contains those letters.
        /// </summary>
        private bool IsSelectedPrintToPDFEtc()
        {
            if (SelectedPrinter == null)
            {
                return false;
            }

            if (SelectedPrinter.Name.IndexOf("PDF", StringComparison.CurrentCultureIgnoreCase) == -1)
            {
                return false;
            }

            return true;
        }

        private bool IsExistPrinterInfo()
        {
            if (PrinterInfoSite == null)
            {
                return false;
            }

            return PrinterInfoSite.IsExistPrinterInfo();
        }
        private int GetMaxCopies()
        {
            if (PrinterInfoSite == null)
            {
                return 0;
            }

            return PrinterInfoSite.GetMaxCopies();
        }

        /// <summary>
        /// Copies are disabled when no printer info exists or a PDF-type printer is selected.
        /// Otherwise, with updateCopies set, the count is raised to at least 1 and capped at the
        /// printer maximum. For example, 0 with a max of 99 becomes 1, 150 with a max of 99 becomes
        /// 99, and 150 with a max of 0 stays 150. Collate is enabled for any count other than 1.
        /// The spin maximum is updated only when the printer reports a positive limit.
        /// </summary>
        private void ResetPrintCopies(bool updateCopies)
        {
            if (IsExistPrinterInfo() == false || IsSelectedPrintToPDF() == true || IsSelectedPrintToPDFEtc() == true)
            {
                // PrinterInfo 정보를 읽지 못한 상태에서는 복사본 기능 비활성화
                collate.IsEnabled = false;
                multiCopy.IsEnabled = false;
                return;
            }
            multiCopy.IsEnabled = true;
            int curCopies = (int)multiCopy.Value;
            if (updateCopies == true)
            {
                int maxCopies = GetMaxCopies();

                curCopies = Math.Max(1, curCopies);
                if (maxCopies >= 1 && maxCopies < curCopies)
                {
                    curCopies = maxCopies;
                }
                multiCopy.Value = curCopies;
            }
            if (collate != null)
            {
                if (curCopies == 1)
                {
                    collate.IsEnabled = false;
                }
                else
                {
                    collate.IsEnabled = true;
                }
            }

            int copies = GetMaxCopies();
            if (copies > 0)
            {
                Spin spin = multiCopy as Spin;
                if (spin != null)
                {
                    spin.Max = copies;
                }
            }
        }

        /// <summary>
        /// The preview button is touched only when preview is enabled for this dialog. The settings
        /// button follows the same state as OK.
        /// </summary>
        private void EnablePrintButton(bool isEnable)
        {
            Button ok = (Button)Find("IDC_Ok", true);
            if (ok != null)
            {
                ok.IsEnabled = isEnable;
            }

            if (EnablePreview == true)
            {
                Button preview = (Button)Find("IDC_Preview", true);
                if (preview != null)
                {
                    preview.IsEnabled = isEnable;
                }
            }

            printSetting.IsEnabled = isEnable;
        }

        /// <summary>
        /// Shows the effect stored in Set. A stored 0 always lights noEffect, because
        /// SavePictureWatermarkSet saved OriginalPicture as 0. An unknown value, including -1,
        /// leaves every button unchecked.
        /// </summary>
        private void CheckPictureEffectBtn()
        {
            this.noEffect.IsChecked = false;
            this.grayScale.IsChecked = false;
            this.blackAndWhite.IsChecked = false;
            this.originalPicture.IsChecked = false;

            int effect = (int)Set.GetUInt((int)ItemId.IDC_PictureEffect);
            switch (effect)
            {
                case (int)PictureEffectType.NoEffect:
                    this.noEffect.IsChecked = true;
                    break;
                case (int)PictureEffectType.GrayScale:
                    this.grayScale.IsChecked = true;
                    break;
                case (int)PictureEffectType.BlackAndWhite:
                    this.blackAndWhite.IsChecked = true;
                    break;
                case (int)PictureEffectType.OriginalPicture:
                    this.originalPicture.IsChecked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns early when the list, its items or the selected printer's name is missing. The
        /// save-as-PDF entry is matched case-insensitively here, unlike in IsSelectedPrintToPDF.
        /// List index 0 never enables printing. A disabled PDF entry is marked offline, and the
        /// buttons stay disabled. Copies are recalculated on every path that reaches the end.
        /// </summary>
        private void ChangePrinterList()
        {
            if (printerList == null || printerList.ItemsSource == null)
            {
                return;
            }


            if (string.IsNullOrEmpty(SelectedPrinter.Name))
            {
                return;
            }

            string printerName = string.Empty;
            if (string.Compare(SelectedPrinter.Name.ToString(), Engine.StringManager.GetString("IDS_SavePDF"), true) == 0)
            {
                printerName = GetPDFPrinterName();
            }
            else
            {
                printerName = SelectedPrinter.Name;
            }

            Set.SetString((int)ItemId.IDC_SelectedPrinterName, printerName);

            bool isEnableControls = true;
            if (printerList.SelectedIndex == 0)
            {
                isEnableControls = false;
            }
            else
            {
                if (IsSelectedPrintToPDF() == true && IsEnabledPrintToPDF() == false)
                {
                    isEnableControls = false;
                    SelectedPrinter.Status = PrinterStatusFlag.Offine;
                }
                else
                {
                    // Host handlers run before the printer-info check, so that check sees any
                    // printer info the handlers supply.
                    OnExecutePrinterList();
                    if (IsExistPrinterInfo() == true)
                    {
                        printSetting.IsEnabled = true;
                        printFile.IsEnabled = true;
                    }
                }
            }

            ResetPrintCopies(true);
            EnablePrintButton(isEnableControls);
        }

        /// <summary>
        /// When the helper reports that it handled the click itself, the dialog disables all
        /// print-related controls and skips the printer change.
        /// </summary>
        private void printerList_Commanding(object sender, EventArgs e)
        {
            if (printerListHelper.OnCommanding() == true)
            {
                EnablePrintButton(false);
                collate.IsEnabled = false;
                multiCopy.IsEnabled = false;
                printFile.IsEnabled = false;
                printSetting.IsEnabled = false;

                return;
            }

            ChangePrinterList();

        }

        /// <summary>
        /// A disabled save-as-PDF entry shows a warning and does nothing else. Otherwise, unless
        /// the helper consumes the double click, the printer is applied and OK runs as if the OK
        /// button had been pressed.
        /// </summary>
        private void printerList_ItemDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // check vaild
            if (IsSelectedPrintToPDF() == true && IsEnabledPrintToPDF() == false)
            {
                MessageBox.Show(Engine, Engine.StringManager.GetString("IDS_PRINT_ERROR_PDF"), Engine.StringManager.GetString("IDS_Print"),
                                MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Warning);
                return;
            }

            if (printerListHelper.OnItemDoubleClick() == true)
            {
                return;
            }

            ChangePrinterList();

            OnOK();

        }

        private void printerList_ExecuteContextMenu(object sender, EventArgs e)
        {
            printerListHelper.OnContextMenu();
        }

        /// <summary>
        /// Ignores other argument types. Otherwise it selects the row at the given index, applies
        /// that printer and runs OK, so the helper can start printing directly.
        /// </summary>
        private void printerListHelper_PrintCommand(object sender, EventArgs e)
        {
            if ((e is Hnc.Office.Dlg.PrintEventArgs) == false)
            {
                return;
            }
            Hnc.Office.Dlg.PrintEventArgs printEventArgs = e as Hnc.Office.Dlg.PrintEventArgs;
            printerList.SelectedIndex = printEventArgs.Index;
            ChangePrinterList();
            OnOK();
        }
    }
}
