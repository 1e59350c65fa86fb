// Stand-in for the host engine's charts and sparklines (HclAppModule): a small table on Sheet1 of the
// in-memory workbook, one chart over it and one sparkline group; references are checked against the
// workbook's sheets, and the chart takes the changes that its actions make.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HncParameterSetModule;

namespace HncParameterSetModule
{
    /// <summary>The engine's chart type ids that the files name (numbered in order; 0 is a column chart).</summary>
    public enum MsLib_DCT_ChartTypeID
    {
        DCT_CHT_scatter_ID = 1,
        DCT_CHT_bubble_ID = 2,
    }
}

namespace HclAppModule
{
    public partial class HclActionManager
    {
        /// <summary>Fills the set with the document's current values for the action.</summary>
        public bool GetDefault(HclMarker marker, long actionId, HncParameterSet set)
        {
            var action = CreateAction(marker, actionId);
            return action != null && action.GetDefault(set);
        }
    }

    /// <summary>One rectangle of cells, as "Sheet1!$A$1:$C$4" names it (rows and columns from 0).</summary>
    public partial class CellArea
    {
        private static readonly Regex Pattern = new Regex(
            @"^(?:(?:'([^']+)'|([^!'\[\],:]+))!)?\$?([A-Za-z]{1,3})\$?([0-9]+)(?::\$?([A-Za-z]{1,3})\$?([0-9]+))?$");

        public string Sheet;
        public int Top, Left, Bottom, Right;

        /// <summary>The area a reference names, or null when the text is not one.</summary>
        public static CellArea Parse(string text)
        {
            var m = Pattern.Match((text ?? "").Trim());
            if (!m.Success)
                return null;
            int top = int.Parse(m.Groups[4].Value) - 1, left = Column(m.Groups[3].Value);
            int bottom = m.Groups[6].Success ? int.Parse(m.Groups[6].Value) - 1 : top;
            int right = m.Groups[5].Success ? Column(m.Groups[5].Value) : left;
            if (top < 0 || bottom < 0 || Math.Max(top, bottom) >= 1048576 || Math.Max(left, right) >= 16384)
                return null;
            string sheet = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Success ? m.Groups[2].Value : null;
            return new CellArea(sheet, Math.Min(top, bottom), Math.Min(left, right), Math.Max(top, bottom), Math.Max(left, right));
        }

        public CellArea(string sheet, int top, int left, int bottom, int right)
        {
            Sheet = sheet;
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        private static int Column(string letters)
        {
            int col = 0;
            foreach (char c in letters.ToUpperInvariant())
                col = col * 26 + (c - 'A' + 1);
            return col - 1;
        }

        private static string Cell(int row, int col)
        {
            string letters = "";
            for (int c = col + 1; c > 0; c = (c - 1) / 26)
                letters = (char)('A' + (c - 1) % 26) + letters;
            return "$" + letters + "$" + (row + 1);
        }

        /// <summary>The absolute reference, with the sheet when the area has one.</summary>
        public override string ToString()
        {
            string sheet = Sheet == null ? "" : (Sheet.Contains(" ") ? "'" + Sheet + "'" : Sheet) + "!";
            return sheet + Cell(Top, Left) + (Top == Bottom && Left == Right ? "" : ":" + Cell(Bottom, Right));
        }
    }

    /// <summary>One series of a chart: the references of its name, values, Y values and bubble sizes.</summary>
    public partial class ChartSeries
    {
        public string Name = "";
        public string Values = "";
        public string YValues = "";
        public string BubbleSizes = "";
    }

    /// <summary>A chart on a sheet: its data range, its series read from the range in rows or in columns, their
    /// categories.</summary>
    public partial class Chart
    {
        public Chart(int sheet, string range)
        {
            Sheet = sheet;
            Range = range;
            SetRange(CellArea.Parse(range), false);
        }

        public int Sheet;
        public int Type;
        public string Range;
        public bool SeriesInRow;
        public string Category = "";
        public readonly List<ChartSeries> Series = new List<ChartSeries>();

        /// <summary>Makes this chart what the other one is, its series copied.</summary>
        public void CopyFrom(Chart other)
        {
            Sheet = other.Sheet;
            Type = other.Type;
            Range = other.Range;
            SeriesInRow = other.SeriesInRow;
            Category = other.Category;
            Series.Clear();
            Series.AddRange(other.Series.Select(s => new ChartSeries { Name = s.Name, Values = s.Values, YValues = s.YValues, BubbleSizes = s.BubbleSizes }));
        }

        public bool IsXY
        {
            get { return Type == (int)MsLib_DCT_ChartTypeID.DCT_CHT_scatter_ID || Type == (int)MsLib_DCT_ChartTypeID.DCT_CHT_bubble_ID; }
        }

        /// <summary>Reads the series from the range: the first row names them and the first column gives the
        /// categories (the other way round for series in rows); a single row or column is one series.</summary>
        public void SetRange(CellArea area, bool inRow)
        {
            SeriesInRow = inRow;
            if (area == null)
                return;
            Range = area.ToString();
            Series.Clear();
            Category = "";
            string sheet = area.Sheet;
            if (area.Top == area.Bottom || area.Left == area.Right)
            {
                Series.Add(new ChartSeries { Values = Range });
                return;
            }
            if (inRow)
            {
                Category = new CellArea(sheet, area.Top, area.Left + 1, area.Top, area.Right).ToString();
                for (int r = area.Top + 1; r <= area.Bottom; r++)
                    Series.Add(new ChartSeries { Name = new CellArea(sheet, r, area.Left, r, area.Left).ToString(), Values = new CellArea(sheet, r, area.Left + 1, r, area.Right).ToString() });
            }
            else
            {
                Category = new CellArea(sheet, area.Top + 1, area.Left, area.Bottom, area.Left).ToString();
                for (int c = area.Left + 1; c <= area.Right; c++)
                    Series.Add(new ChartSeries { Name = new CellArea(sheet, area.Top, c, area.Top, c).ToString(), Values = new CellArea(sheet, area.Top + 1, c, area.Bottom, c).ToString() });
            }
        }
    }

    /// <summary>One sparkline: the cell it is drawn in and the range of its data.</summary>
    public partial class Sparkline
    {
        public int Row, Col;
        public string Data;
    }

    /// <summary>Sparklines made together: their data range and location range, and each sparkline.</summary>
    public partial class SparklineGroup
    {
        public string Data, Location;
        public readonly List<Sparkline> Items = new List<Sparkline>();
    }

    public partial class HclDocProxy
    {
        /// <summary>Cell contents by "SHEET!A1" (a text that reads as a number starts with an apostrophe).</summary>
        public IDictionary<string, string> Cells { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The charts of the document: one over the table on Sheet1, series in columns.</summary>
        public IList<Chart> Charts { get; } = new List<Chart> { new Chart(0, "Sheet1!$A$1:$C$4") };

        /// <summary>The sparkline groups: one drawing each row of the table in column D.</summary>
        public IList<SparklineGroup> SparklineGroups { get; } = new List<SparklineGroup>
        {
            new SparklineGroup
            {
                Data = "Sheet1!B2:C4", Location = "Sheet1!D2:D4",
                Items = { new Sparkline { Row = 1, Col = 3, Data = "Sheet1!B2:C2" }, new Sparkline { Row = 2, Col = 3, Data = "Sheet1!B3:C3" }, new Sparkline { Row = 3, Col = 3, Data = "Sheet1!B4:C4" } },
            },
        };

        public int GetSheetList(List<string> list)
        {
            list.AddRange(sheets);
            return sheets.Count;
        }

        private int SheetIndexOf(string name)
        {
            return name == null ? ActiveSheet : sheets.FindIndex(s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Whether the text names cells of this workbook: several areas (comma separated), more than one
        /// cell, or another sheet than the active one only where allowed; no other book is open.</summary>
        public bool IsValidRanges(string ranges, bool isMultiCell, bool isMultiRange, bool isOtherSheet, bool isOtherBook)
        {
            if (string.IsNullOrWhiteSpace(ranges))
                return false;
            var parts = ranges.Trim().TrimStart('=').Split(',');
            if (parts.Length > 1 && !isMultiRange)
                return false;
            foreach (var part in parts)
            {
                var area = CellArea.Parse(part);
                if (area == null)
                {
                    // Whole rows or columns ("$1:$3", "A:C").
                    if (!IsReferenceText(part.Trim()))
                        return false;
                    continue;
                }
                if (SheetIndexOf(area.Sheet) < 0)
                    return false;
                if (!isMultiCell && (area.Top != area.Bottom || area.Left != area.Right))
                    return false;
                if (!isOtherSheet && SheetIndexOf(area.Sheet) != ActiveSheet)
                    return false;
            }
            return true;
        }

        private static bool IsArrayConstant(string text)
        {
            return Regex.IsMatch(text, @"^\{[^{}]+\}$");
        }

        /// <summary>Whether a chart may take the text: a range on a sheet of the workbook (a data range may join
        /// several), or for a series an array constant such as {1}.</summary>
        public bool IsValidChartFormula(string text, bool isDataRange)
        {
            text = (text ?? "").Trim().TrimStart('=');
            if (!isDataRange && IsArrayConstant(text))
                return true;
            return IsValidRanges(text, true, isDataRange, true, false);
        }

        private string CellValue(string sheet, int row, int col)
        {
            string value;
            string name = new CellArea(null, row, col, row, col).ToString().Replace("$", "");
            return Cells.TryGetValue(sheet + "!" + name, out value) ? value : "";
        }

        /// <summary>Both ranges valid (the location is null for one sparkline); an empty data range fails. The location
        /// is one row or column, a sparkline for each row or each column of the data.</summary>
        public bool CheckSparkLineRanges(string dataRange, string dataPosition)
        {
            if (!IsValidRanges(dataRange, true, false, true, false)
                || dataPosition != null && !IsValidRanges(dataPosition, true, false, true, false))
                return false;
            CellArea data = CellArea.Parse(dataRange.Trim().TrimStart('=')), at = CellArea.Parse((dataPosition ?? "").Trim().TrimStart('='));
            if (data == null || at == null)
                return true;
            int length = Math.Max(at.Bottom - at.Top, at.Right - at.Left) + 1;
            return (at.Top == at.Bottom || at.Left == at.Right)
                && (length == data.Bottom - data.Top + 1 || length == data.Right - data.Left + 1);
        }

        /// <summary>The chart on the sheet the set names (item 16437), else the first.</summary>
        private Chart ChartOf(HncParameterSet set)
        {
            return Charts.FirstOrDefault(c => set == null || !set.ItemExist(16437) || c.Sheet == set.GetInt(16437));
        }

        /// <summary>The chart as its data dialog opened; a Cancel puts it back.</summary>
        private Chart chartAtOpen;

        /// <summary>The chart's data for its dialog (actions 45780 as it opens, and 45809).</summary>
        private void FillChartData(int actionId, HncParameterSet set)
        {
            var chart = ChartOf(set);
            if (chart == null)
                return;
            if (actionId == 45780)
            {
                chartAtOpen = new Chart(chart.Sheet, chart.Range);
                chartAtOpen.CopyFrom(chart);
            }
            var datas = new HncParameterArray(0);
            var names = new HncParameterArray(0);
            var displayNames = new HncParameterArray(0);
            var yValues = new HncParameterArray(0);
            var bubbleSizes = new HncParameterArray(0);
            var orders = new HncParameterArray(0);
            for (int i = 0; i < chart.Series.Count; i++)
            {
                var series = chart.Series[i];
                datas.SetString(i, series.Values);
                names.SetString(i, series.Name);
                string shown = "";
                if (series.Name != "" && !GetFormulaResult(ref shown, series.Name, "", false, true))
                    shown = series.Name;
                displayNames.SetString(i, shown == "" ? "index:" + i : shown);
                yValues.SetString(i, series.YValues);
                bubbleSizes.SetString(i, series.BubbleSizes);
                orders.SetInt(i, i);
            }
            set.SetInt(16385, IsValidChartFormula(chart.Range, true) ? 1 : 0);
            set.SetInt(16386, chart.Series.Count > 0 ? 1 : 0);
            set.SetString(16401, chart.Range);
            set.SetInt(16402, chart.SeriesInRow ? 1 : 0);
            set.SetInt(16417, chart.Series.Count);
            set.SetItemArray(16418, datas);
            set.SetItemArray(16419, names);
            set.SetString(16420, chart.Category);
            set.SetItemArray(16421, displayNames);
            set.SetItemArray(16425, yValues);
            set.SetItemArray(16426, bubbleSizes);
            set.SetInt(16434, chart.Type);
            set.SetItemArray(16436, orders);
            set.SetInt(16437, chart.Sheet);
        }

        /// <summary>The chart takes one change of its data dialog: direction (switched when the set names none),
        /// data range, categories, a series added, deleted or moved, a series' values, name or bubble sizes (series
        /// by place, item 16423); the dialog closing with chart type -1 (a Cancel) puts the chart back.</summary>
        private void ApplyChartAction(int actionId, HncParameterSet set)
        {
            var chart = ChartOf(set);
            if (chart == null || set == null)
                return;
            int index = set.GetInt(16423);
            var series = index >= 0 && index < chart.Series.Count ? chart.Series[index] : null;
            switch (actionId)
            {
                case 45768:
                    chart.SetRange(CellArea.Parse(chart.Range), set.ItemExist(16402) ? set.GetInt(16402) != 0 : !chart.SeriesInRow);
                    break;
                case 45780:
                    if (set.GetInt(16434) == -1 && chartAtOpen != null)
                        chart.CopyFrom(chartAtOpen);
                    chartAtOpen = null;
                    break;
                case 45809:
                    var area = CellArea.Parse(set.GetString(16401));
                    if (area != null && area.Sheet == null)
                        area.Sheet = GetSheetName(chart.Sheet);
                    chart.SetRange(area, set.GetInt(16402) != 0);
                    break;
                case 45810:
                    if (!chart.IsXY)
                        chart.Category = set.GetString(16420);
                    else if (series != null)
                        series.Values = set.GetString(16420);
                    break;
                case 45811:
                    chart.Series.Add(new ChartSeries { Values = "{1}", YValues = "{1}", BubbleSizes = "{1}" });
                    break;
                case 45812:
                    if (series != null)
                        chart.Series.RemoveAt(index);
                    break;
                case 45813:
                    int other = set.GetInt(16435);
                    if (series != null && other >= 0 && other < chart.Series.Count)
                    {
                        chart.Series[index] = chart.Series[other];
                        chart.Series[other] = series;
                    }
                    break;
                case 45814:
                    if (series != null && chart.IsXY)
                        series.YValues = set.GetString(16424);
                    else if (series != null)
                        series.Values = set.GetString(16424);
                    break;
                case 45816:
                    if (series != null)
                        series.BubbleSizes = set.GetString(16424);
                    break;
                case 45817:
                    if (series != null)
                        series.Name = set.GetString(16424);
                    break;
            }
        }

        /// <summary>The sparkline group's data and location ranges (action 55649).</summary>
        private void FillSparklineGroup(HncParameterSet set)
        {
            var group = SparklineGroups.FirstOrDefault();
            if (group == null)
                return;
            set.SetString(16387, group.Data);
            set.SetString(16388, group.Location);
        }

        /// <summary>The data range of the sparkline in the selected cell, else of the first one (action 55650).</summary>
        private void FillSparkline(HncParameterSet set)
        {
            var all = SparklineGroups.SelectMany(g => g.Items).ToList();
            var sparkline = all.FirstOrDefault(s => s.Row == SelectedRow && s.Col == SelectedCol) ?? all.FirstOrDefault();
            if (sparkline != null)
                set.SetString(16387, sparkline.Data);
        }
    }
}
