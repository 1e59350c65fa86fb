// Stand-in for the host engine's side of printing and page setup: the printer device (a plain printer
// manager that knows one printer and a save-as-PDF printer, its papers and resolutions; nothing prints),
// the document's page setup and headers/footers, the print and page setup id tables.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HncParameterSetModule;

namespace HncOfficeModule
{
    /// <summary>What a printer reports of itself.</summary>
    public enum PrinterStatusFlag
    {
        Ready = 0,
        Offine = 0x80,
    }
}

namespace HclAppModule
{
    /// <summary>The printers the program knows: one printer and a save-as-PDF printer; a device, not rebuilt.</summary>
    public partial class HclPrinterManagerProxy
    {
        public const string DefaultPrinter = "Office Printer";
        public const string PdfPrinter = "PDF Printer";

        /// <summary>The printers the print dialog lists (the save-as-PDF printer is reached through its own entry).</summary>
        internal static readonly string[] Printers = { DefaultPrinter };

        /// <summary>The papers every printer takes: name, paper number, width and height in 0.1 mm.</summary>
        internal static readonly Tuple<string, int, int, int>[] Papers =
        {
            Tuple.Create("Letter", 1, 2159, 2794),
            Tuple.Create("Legal", 5, 2159, 3556),
            Tuple.Create("A4", 9, 2100, 2970),
            Tuple.Create("A5", 11, 1480, 2100),
            Tuple.Create("B5 (JIS)", 13, 1820, 2570),
        };

        /// <summary>The resolutions (dots per inch) the printers print at.</summary>
        internal static readonly int[] Resolutions = { 300, 600 };

        /// <summary>Whether the save-as-PDF printer of that name is installed.</summary>
        public bool IsEnabledPrintToPDF(string printerName)
        {
            return printerName == PdfPrinter;
        }

        /// <summary>The printer of that name, or null when there is none.</summary>
        public HclPrinterProxy FindPrinter(string printerName)
        {
            return printerName == DefaultPrinter || printerName == PdfPrinter ? new HclPrinterProxy(printerName) : null;
        }
    }

    public partial class HclPrinterProxy
    {
        public HclPrinterProxy(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>Ready (a PrinterStatusFlag).</summary>
        public int GetStatus()
        {
            return (int)HncOfficeModule.PrinterStatusFlag.Ready;
        }

        /// <summary>The most copies the printer makes of one job; a PDF is written once.</summary>
        public int GetMaxCopies()
        {
            return Name == HclPrinterManagerProxy.PdfPrinter ? 1 : 999;
        }

        /// <summary>The printer driver's own settings window; headless there is none, so it shows nothing.</summary>
        public void DoPrinterPropertyDlg(IntPtr parent, HclMarker marker)
        {
        }
    }

    public partial class HclEngineProxy
    {
        private readonly HclPrinterManagerProxy printerManager = new HclPrinterManagerProxy();

        public HclPrinterManagerProxy GetPrinterManager() { return printerManager; }
    }

    public partial class HclDocProxy
    {
        /// <summary>The header (true) and footer (false) of each sheet, by 0-based sheet: left, center, right.</summary>
        public IDictionary<Tuple<int, bool>, string[]> HeadFoot { get; } = new Dictionary<Tuple<int, bool>, string[]>();

        /// <summary>The pictures of header/footer parts, by sheet, header flag and part.</summary>
        public IDictionary<Tuple<int, bool, int>, string> HeadFootImages { get; } = new Dictionary<Tuple<int, bool, int>, string>();

        private Dictionary<Tuple<int, bool>, string[]> headFootBackup;

        private string[] Parts(int sheet, bool header)
        {
            string[] parts;
            var key = Tuple.Create(sheet, header);
            if (!HeadFoot.TryGetValue(key, out parts))
                HeadFoot[key] = parts = new[] { "", "", "" };
            return parts;
        }

        /// <summary>A part (0 left, 1 center, 2 right) of the active sheet's header or footer.</summary>
        public string Get_FilePageSetup_HeadFootString(int index, bool header)
        {
            return Parts(ActiveSheet, header)[index];
        }

        /// <summary>Writes a part of the header or footer of a sheet (numbered from 1).</summary>
        public void Set_FilePageSetup_HeadFootString(int sheet, string text, int index, bool header)
        {
            Parts(sheet - 1, header)[index] = text ?? "";
        }

        /// <summary>Keeps a copy of the headers and footers, which the page setup dialog edits in place.</summary>
        public void BackupRTEStreamObj()
        {
            headFootBackup = HeadFoot.ToDictionary(p => p.Key, p => (string[])p.Value.Clone());
        }

        /// <summary>Puts the copy back (the dialog was cancelled).</summary>
        public void RestoreRTEStreamObj()
        {
            if (headFootBackup == null)
                return;
            HeadFoot.Clear();
            foreach (var pair in headFootBackup)
                HeadFoot[pair.Key] = pair.Value;
            headFootBackup = null;
        }

        public void Set_FilePageSetup_HeadFootImage(int index, string path, bool header)
        {
            HeadFootImages[Tuple.Create(ActiveSheet, header, index)] = path;
        }

        public void DeleteHFImage(int index, bool header)
        {
            HeadFootImages.Remove(Tuple.Create(ActiveSheet, header, index));
        }

        public void GetHFImagePath(int index, ref string path, bool header)
        {
            string stored;
            if (HeadFootImages.TryGetValue(Tuple.Create(ActiveSheet, header, index), out stored))
                path = stored;
        }

        /// <summary>The engine's rich edit windows of the header/footer dialog; headless none were made.</summary>
        public void DeleteHFRichEditCtrlManager()
        {
        }

        /// <summary>The printer's papers, names and paper numbers in the same order.</summary>
        public bool GetPaperTypeList(string printerName, List<string> names, List<int> numbers)
        {
            foreach (var paper in HclPrinterManagerProxy.Papers)
            {
                names.Add(paper.Item1);
                numbers.Add(paper.Item2);
            }
            return true;
        }

        /// <summary>Name, width and height of the paper at that place of the printer's list.</summary>
        public bool MakePaperInfo(string printerName, int index, ref string name, ref int width, ref int height)
        {
            if (index < 0 || index >= HclPrinterManagerProxy.Papers.Length)
                return false;
            var paper = HclPrinterManagerProxy.Papers[index];
            name = paper.Item1;
            width = paper.Item3;
            height = paper.Item4;
            return true;
        }

        /// <summary>Whether there is anything to print: a cell with a value on the active sheet, or on any sheet,
        /// inside its sheet's print area where the sheet has one.</summary>
        public bool CheckPrintableRange(bool currentSheetOnly)
        {
            string prefix = GetSheetName(ActiveSheet) + "!";
            return Cells.Any(c => !string.IsNullOrEmpty(c.Value) && (!currentSheetOnly || c.Key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                && InPrintArea(CellArea.Parse(c.Key)));
        }

        /// <summary>The page setup each sheet (by 0-based sheet) kept from its last page setup OK and print area
        /// commands: its paper (1035), margins (1036) and sheet set (1037: print area 16385, title rows 16386 and
        /// columns 16387, print options).</summary>
        public IDictionary<int, HncParameterSet> PageSetups { get; } = new Dictionary<int, HncParameterSet>();

        /// <summary>The print area of a sheet, "" when it has none (item PRINT_HORIALIGN of the sheet set, where page
        /// setup's converter puts the print area).</summary>
        private string GetPrintArea(int sheet)
        {
            HncParameterSet kept;
            var sheetSet = PageSetups.TryGetValue(sheet, out kept) ? kept.GetItemSet(NxActionPsetId.PRINTSHEET) : null;
            return sheetSet == null ? "" : sheetSet.GetString(PPrintSheet.PRINT_HORIALIGN) ?? "";
        }

        private bool InPrintArea(CellArea cell)
        {
            var area = cell == null ? null : CellArea.Parse(GetPrintArea(SheetIndexOf(cell.Sheet)));
            return area == null || cell.Top >= area.Top && cell.Top <= area.Bottom && cell.Left >= area.Left && cell.Left <= area.Right;
        }

        /// <summary>The active sheet keeps page setup's set (each page setup action); SetPrintArea (53273) makes the
        /// selection its print area, ClearPrintArea (53274) takes the print area away.</summary>
        private void ApplyPageSetup(int actionId, HncParameterSet set)
        {
            if (actionId != 53273 && actionId != 53274)
            {
                if (set != null)
                    PageSetups[ActiveSheet] = set.Clone();
                return;
            }
            HncParameterSet kept;
            if (!PageSetups.TryGetValue(ActiveSheet, out kept))
                PageSetups[ActiveSheet] = kept = new HncParameterSet(set == null ? 0 : set.GetSetId());
            var sheetSet = kept.GetItemSet(NxActionPsetId.PRINTSHEET);
            if (sheetSet == null)
                kept.SetItemSet(NxActionPsetId.PRINTSHEET, sheetSet = new HncParameterSet(NxActionPsetId.PRINTSHEET));
            var range = Selection;
            sheetSet.SetString(PPrintSheet.PRINT_HORIALIGN, actionId == 53274 ? "" : new CellArea(null, range[0], range[1], range[2], range[3]).ToString());
        }

        private static readonly Regex WholeLines = new Regex(
            @"^(?:(?:'(?<sheet>[^']+)'|(?<sheet>[^!'\[\],:]+))!)?(?:\$?(?<row>[0-9]+):\$?(?<row2>[0-9]+)|\$?(?<col>[A-Za-z]{1,3}):\$?[A-Za-z]{1,3})$");

        /// <summary>As IsValidRanges, also taking whole rows (1:2) and whole columns (A:B); wholeLines gets two
        /// flags: every area is whole rows, every area is whole columns.</summary>
        public bool IsValidRanges(string ranges, bool isMultiCell, bool isMultiRange, bool isOtherSheet, bool isOtherBook, List<bool> wholeLines)
        {
            wholeLines.Clear();
            var parts = (ranges ?? "").Trim().TrimStart('=').Split(',');
            var lines = parts.Select(p => WholeLines.Match(p.Trim())).ToList();
            bool rows = lines.All(m => m.Success && m.Groups["row"].Success);
            bool cols = lines.All(m => m.Success && m.Groups["col"].Success);
            wholeLines.Add(rows);
            wholeLines.Add(cols);
            if (!rows && !cols)
                return IsValidRanges(ranges, isMultiCell, isMultiRange, isOtherSheet, isOtherBook);
            if (parts.Length > 1 && !isMultiRange)
                return false;
            return lines.All(m =>
            {
                int sheet = SheetIndexOf(m.Groups["sheet"].Success ? m.Groups["sheet"].Value : null);
                int top, bottom;
                bool rowsValid = !rows || (int.TryParse(m.Groups["row"].Value, out top) && int.TryParse(m.Groups["row2"].Value, out bottom)
                    && top > 0 && bottom > 0 && Math.Max(top, bottom) <= 1048576);
                return sheet >= 0 && (isOtherSheet || sheet == ActiveSheet) && rowsValid;
            });
        }

        /// <summary>The print dialog's defaults (action 53280): the save-as-PDF printer, all pages, one copy, the
        /// active sheet, and a watermark set (513) of no effect.</summary>
        private void FillPrintDefault(HncParameterSet set)
        {
            set.SetString(16449, HclPrinterManagerProxy.PdfPrinter);
            set.SetUInt(16400, 0);
            set.SetUInt(16388, 0);
            set.SetUInt(16390, 1);
            set.SetUInt(16391, 1);
            set.SetUInt(16392, 1);
            set.SetUInt(16393, 0);
            set.SetUInt(16389, 0);
            set.SetUInt(16436, 0);
            var watermark = new HncParameterSet(513);
            watermark.SetInt(16409, 0);
            watermark.SetInt(16407, 0);
            watermark.SetInt(16408, 0);
            watermark.SetInt(16389, 0);
            watermark.SetString(16425, "");
            watermark.SetInt(16429, 40);
            watermark.SetUInt(16438, 0);
            watermark.SetInt(16439, 45);
            set.SetItemSet(513, watermark);
        }

        /// <summary>The page setup of the active sheet (page setup actions): the printer, A4 paper upright, its
        /// resolutions, margins in 0.1 mm; what the sheet kept replaces these.</summary>
        private void FillPageSetupDefault(HncParameterSet set)
        {
            set.SetUInt(NxActionPsetId.PRINT_RANGE_ALL_NOSEL, 0);
            set.SetString(HncActionModule.HnxActionPset.NAME, HclPrinterManagerProxy.DefaultPrinter);
            var paper = new HncParameterSet(NxActionPsetId.PRINTPAPER);
            paper.SetUInt(PPrintPaper.PRINT_DIRECTION, 1);
            paper.SetUInt(PPrintPaper.WIDTH, 2100);
            paper.SetUInt(PPrintPaper.HEIGHT, 2970);
            paper.SetUInt(PPrintPaper.PAPER_INDEX, 9);
            paper.SetString(PPrintPaper.PAPER_NAME, "A4");
            set.SetItemSet(NxActionPsetId.PRINTPAPER, paper);
            var resolutions = new HncParameterArray(0);
            for (int i = 0; i < HclPrinterManagerProxy.Resolutions.Length; i++)
                resolutions.SetInt(i, HclPrinterManagerProxy.Resolutions[i]);
            set.SetItemArray(NxActionPsetId.CURRENT_PRINTER, resolutions);
            var adjust = new HncParameterSet(NxActionPsetId.PRINTADJUST);
            adjust.SetInt(PPrintAdjust.LEFT, 180);
            adjust.SetInt(PPrintAdjust.TOP, 190);
            adjust.SetInt(PPrintAdjust.RIGHT, 180);
            adjust.SetInt(PPrintAdjust.BOTTOM, 190);
            adjust.SetInt(PPrintAdjust.HEADER, 80);
            adjust.SetInt(PPrintAdjust.FOOTER, 80);
            set.SetItemSet(NxActionPsetId.PRINTADJUST, adjust);
            set.SetItemSet(NxActionPsetId.PRINTSHEET, new HncParameterSet(NxActionPsetId.PRINTSHEET));
            HncParameterSet kept;
            if (PageSetups.TryGetValue(ActiveSheet, out kept))
                set.Merge(kept);
        }

        /// <summary>The header action's set (53265): the header is the part edited; the header/footer font's (53952):
        /// the header's font, which is the Normal style's.</summary>
        private void FillHeaderFooterDefault(int actionId, HncParameterSet set)
        {
            if (actionId == HncActionModule.HnxActionId.PAGESETUP_HEADER)
                set.SetUInt(NxActionPsetId.CLICKEDITEMID, actionId);
            else
                set.SetItemSet(23042, CellStyles[0].Format.GetItemSet(23042).Clone());
        }
    }
}

namespace HclAppModule
{
    public partial class HclRichEditProxy
    {
        /// <summary>Writes the edited parts into the active sheet's header or footer.</summary>
        public void StreamOut()
        {
            for (int i = 0; i < 3; i++)
                Doc.Set_FilePageSetup_HeadFootString(Doc.ActiveSheet + 1, GetEditText(i), i, IsHeader);
        }
    }
}

namespace HncActionModule
{
    /// <summary>Items every action's set may hold.</summary>
    public static partial class HnxActionPset
    {
        public const int ID = 2;
        public const int NAME = 3;
    }

    public static partial class HnxActionId
    {
        public const int PAGESETUP_HEADER = 53265;
        public const int PAGESETUP_FOOTER = 53266;
        public const int HFDLG_PREVIEW = 53285;
    }
}

namespace HncParameterSetModule
{
    /// <summary>Items and nested sets of the page setup and header/footer actions' sets.</summary>
    public static partial class NxActionPsetId
    {
        public const int PRINT_RANGE_ALL_NOSEL = 16384;
        public const int CLICKEDITEMID = 16387;
        public const int CODE_STRING = 16388;
        public const int CURRENT_PRINTER = 16389;
        public const int PRINTPAPER = 1035;
        public const int PRINTADJUST = 1036;
        public const int PRINTSHEET = 1037;
    }

    /// <summary>Items of the paper set (1035).</summary>
    public static partial class PPrintPaper
    {
        public const int PRINT_DIRECTION = 16384;
        public const int WIDTH = 16385;
        public const int HEIGHT = 16386;
        public const int PRINTER_NAME = 16387;
        public const int INCHMETRIC = 16388;
        public const int COPIES = 16389;
        public const int REPEAT_COL_CNT = 16390;
        public const int COPY_COLLECT = 16391;
        public const int PAPER_INDEX = 16392;
        public const int REPEAT_ROW = 16393;
        public const int PAPER_NAME = 16394;
        public const int BIN = 16395;
        public const int PPRINTQUALITY = 16396;
        public const int PCONDENSE_TYPE = 16397;
        public const int BSMALL_PRINT = 16398;
    }

    /// <summary>Items of the margin set (1036).</summary>
    public static partial class PPrintAdjust
    {
        public const int LEFT = 16384;
        public const int TOP = 16385;
        public const int RIGHT = 16386;
        public const int BOTTOM = 16387;
        public const int HEADER = 16388;
        public const int FOOTER = 16389;
        public const int INCLUDE_HEAD_FOOT_IN_MARGIN = 16390;
        public const int INCLUDE_HEAD_FOOT_IN_ROW_COL = 16391;
        public const int AUTOFIT_WIDTH = 16392;
        public const int SHEET_SIZE = 16393;
    }

    /// <summary>Items of the sheet set (1037).</summary>
    public static partial class PPrintSheet
    {
        public const int PRINT_OPTION = 16384;
        public const int PRINT_HORIALIGN = 16385;
        public const int PRINT_VERTALIGN = 16386;
        public const int REPEAT_ROW = 16387;
        public const int STRING_SET_CELL = 16388;
        public const int PRINT_OPTION_COLOR_PRINT = 16389;
        public const int HIDE_ROW_COL_PRINT = 16390;
        public const int LOCATION_PRINT_ORDER = 16391;
        public const int REMOVE_COMMENT = 16392;
    }
}

namespace HncParameterKeyModule
{
    /// <summary>The print dialog's watermark items (PrintDlg.ItemId 13 on).</summary>
    public static partial class HclDlgsetWatermarkSetting
    {
        public enum Item
        {
            TYPE = 13,
            PICTURE_DIR,
            PICTURE_SIZE,
            PICTURE_BW,
            PICTURE_WASHUP,
            PICTURE_ROTATE_ANGLE,
            PICTURE_CONTRAST,
            PICTURE_BRIGHT,
            TEXT_CONTENTS,
            TEXT_COLOR,
            TEXT_FONT,
            TEXT_BW,
        }
    }
}
