// Stand-in for the host engine's cell formats (HclAppModule.HclDocProxy): the format of the active cell,
// value formats (parsing, building, showing a value, the document's table of formats), currencies, the
// locale's date and time formats, border line images and the selection and protection state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using HncParameterSetModule;

namespace HclAppModule
{
    public partial class HclDocProxy
    {
        /// <summary>What the protection of the active sheet covers (0x40000000: the contents); it counts only
        /// while the sheet is protected.</summary>
        public int SheetProtection { get; set; } = ~0;

        /// <summary>Whether a drawing object, rather than cells, is selected.</summary>
        public bool ObjectSelected { get; set; }

        /// <summary>Formats of the cells that differ from the default, by "sheet,row,col", as the
        /// engine's cell format set (1098: 23041 cell format, 23042 font, 23043 paragraph).</summary>
        public IDictionary<string, HncParameterSet> CellFormats { get; } = new Dictionary<string, HncParameterSet>();

        /// <summary>The format of a cell: its own, else the default.</summary>
        internal HncParameterSet FormatOf(int sheet, int row, int col)
        {
            HncParameterSet format;
            return CellFormats.TryGetValue(sheet + "," + row + "," + col, out format) ? format : DefaultCellFormat();
        }

        public bool GetEnableSheetProtection(int flag) { return GetEnableSheetProtection() && (SheetProtection & flag) != 0; }
        public bool IsEditingMode() { return IsEditing(); }
        public bool IsRangeSelected() { return !ObjectSelected; }
        public bool IsObjectSelected(int objType, bool checkAllObjects) { return ObjectSelected; }

        /// <summary>The locale the user's settings name.</summary>
        public int GetRegLocaleID() { return CultureInfo.CurrentCulture.LCID; }

        /// <summary>Gives set 1098 the active cell's format (action 53889 value format, 53890 cell format).</summary>
        private void FillCellFormat(HncParameterSet set)
        {
            set.Merge(FormatOf(ActiveSheet, SelectedRow, SelectedCol));
        }

        /// <summary>The cell format (action 53890) goes on each cell of the selection: every item sent replaces the
        /// cell's own, inside its cell, font and paragraph sets too.</summary>
        private void ApplyCellFormat(HncParameterSet set)
        {
            var range = Selection;
            for (int row = range[0]; row <= range[2]; row++)
                for (int col = range[1]; col <= range[3]; col++)
                    FormatCell(ActiveSheet, row, col, set);
        }

        /// <summary>Puts a format's items on one cell.</summary>
        internal void FormatCell(int sheet, int row, int col, HncParameterSet set)
        {
            HncParameterSet format;
            if (!CellFormats.TryGetValue(sheet + "," + row + "," + col, out format))
                CellFormats[sheet + "," + row + "," + col] = format = DefaultCellFormat();
            foreach (long id in set.ItemIds)
            {
                var part = format.GetItemSet(id);
                if (part != null && set.GetItemSet(id) != null)
                    part.Merge(set.GetItemSet(id));
                else
                    format.SetItem(id, set.GetItem(id));
            }
        }

        /// <summary>The format of a cell nobody formatted: General, bottom aligned, locked, no borders or fill.</summary>
        public static HncParameterSet DefaultCellFormat()
        {
            var cell = new HncParameterSet(23041);
            cell.SetString(16449, "General");
            foreach (var item in new[] { new[] { 16385, 1 }, new[] { 16386, 3 }, new[] { 16387, 0 }, new[] { 16388, 0 }, new[] { 16389, 0 },
                new[] { 16390, 0 }, new[] { 16391, 0 }, new[] { 16481, 1 }, new[] { 16482, 0 } })
            {
                cell.SetInt(item[0], item[1]);
                cell.SetInt(item[0] + 256, 1); // its use flag
            }
            for (int i = 0; i < 8; i++)
            {
                cell.SetInt(16401 + i, 0);
                cell.SetUInt(16417 + i, 0);
                cell.SetInt(16657 + i, 1);
            }
            cell.SetInt(16465, 0);
            cell.SetUInt(16466, 0xdfffffff); // automatic pattern colour
            cell.SetUInt(16467, 0xffffffff); // no background colour
            cell.SetInt(16705, 1);
            cell.SetInt(16721, 1);
            cell.SetInt(16722, 1);
            cell.SetInt(16723, 1);

            var font = new HncParameterSet(23042);
            font.SetString(16385, "굴림");
            font.SetUInt(16386, 0);
            font.SetUInt(16518, 1100); // 11 pt
            font.SetUInt(16387, 100);
            font.SetUInt(16388, 100);
            font.SetInt(16389, 0);
            font.SetInt(16390, 0);
            font.SetInt(16481, 0);
            font.SetInt(16482, 0);
            font.SetUInt(16507, 0);
            font.SetUInt(16508, 0xffffffff);

            var para = new HncParameterSet(23043);
            foreach (int id in new[] { 16386, 16387, 16388, 16389, 16390 })
                para.SetInt(id, 0);
            para.SetInt(16480, 160);

            var set = new HncParameterSet(1098);
            set.SetInt(23057, 0);
            set.SetInt(23059, 0);
            set.SetInt(16517, 1);
            set.SetItemSet(23041, cell);
            set.SetItemSet(23042, font);
            set.SetItemSet(23043, para);
            return set;
        }

        #region Border images

        /// <summary>A token for the image of a border line style (the engine would draw a bitmap).</summary>
        public IntPtr GetBorderImage(int style, uint color)
        {
            return style > 0 ? new IntPtr(style) : IntPtr.Zero;
        }

        #endregion

        #region Currencies and the locale's formats

        private static readonly string[][] currencies =
        {
            new[] { "None", "", "front", "0" },
            new[] { "₩ Korean", "₩", "front", "0" },
            new[] { "$ English (United States)", "$", "front", "0" },
            new[] { "€ Euro (€ 123)", "€", "front", "0" },
            new[] { "€ Euro (123 €)", "€", "back", "1" },
            new[] { "¥ Japanese", "¥", "front", "0" },
            new[] { "£ English (United Kingdom)", "£", "front", "0" },
        };

        public int GetCurrencyCount() { return currencies.Length; }
        public string GetCurrencyDescription(int index) { return Currency(index)[0]; }
        public string GetCurrencySymbol(int index) { return Currency(index)[1]; }
        public bool GetCurrencyIsFront(int index) { return Currency(index)[2] == "front"; }
        public int GetCurrencyMinusPos(int index) { return int.Parse(Currency(index)[3], CultureInfo.InvariantCulture); }

        private static string[] Currency(int index)
        {
            return currencies[index >= 0 && index < currencies.Length ? index : 0];
        }

        private static readonly string[] dateFormats = { "yyyy-mm-dd", "m/d/yyyy", "d-mmm-yy", "d-mmm", "mmm-yy", "mmmm d, yyyy" };
        private static readonly string[] timeFormats = { "h:mm:ss AM/PM", "h:mm", "h:mm AM/PM", "h:mm:ss", "[h]:mm:ss", "mm:ss" };
        private static readonly string[] fractionFormats = { "# ?/?", "# ??/??", "# ???/???", "# ?/2", "# ?/4", "# ?/8", "# ??/16", "# ?/10", "# ??/100" };
        private static readonly string[] etcFormats = { "00000", "00000-0000", "[<=9999999]###-####;(###) ###-####", "000-00-0000" };

        public int GetLocaleCount() { return 1; }
        public int GetLocaleDateFormatCount(int localeId) { return dateFormats.Length; }
        public int GetLocaleTimeFormatCount(int localeId) { return timeFormats.Length; }
        public string GetLocaleDateFormatItem(int localeId, int index) { return Item(dateFormats, index); }
        public string GetLocaleTimeFormatItem(int localeId, int index) { return Item(timeFormats, index); }
        public void GetCurDateList(List<string> list) { list.Clear(); list.AddRange(dateFormats); }
        public void GetCurTimeList(List<string> list) { list.Clear(); list.AddRange(timeFormats); }

        private static string Item(string[] list, int index)
        {
            return index >= 0 && index < list.Length ? list[index] : "";
        }

        #endregion

        #region Building formats

        public string GetGeneralFormatString() { return "General"; }
        public string GetStringFormatString() { return "@"; }
        public string GetDateFormatString(int localeId, int index) { return Item(dateFormats, index); }
        public string GetTimeFormatString(int localeId, int index) { return Item(timeFormats, index); }
        public string GetFractionFormatString(int index) { return Item(fractionFormats, index); }
        public string GetEtcFormatString(int index) { return Item(etcFormats, index); }
        public string GetPercentFormatString(int fractionPoint) { return "0" + Decimals(fractionPoint) + "%"; }
        public string GetExponentFormatString(int fractionPoint) { return "0" + Decimals(fractionPoint) + "E+00"; }

        public string GetNumberFormatString(int minus, int fractionPoint, bool thousandComma)
        {
            return WithMinus((thousandComma ? "#,##0" : "0") + Decimals(fractionPoint), minus);
        }

        public string GetCurrencyFormatString(int minus, int currency, int subFormat, int fractionPoint)
        {
            string number = "#,##0" + Decimals(fractionPoint);
            string symbol = Quote(GetCurrencySymbol(currency));
            return WithMinus(GetCurrencyIsFront(currency) ? symbol + number : number + " " + symbol, minus);
        }

        public string GetAccountFormatString(int currency, int subFormat, int fractionPoint)
        {
            string symbol = Quote(GetCurrencySymbol(currency));
            string number = "#,##0" + Decimals(fractionPoint);
            return "_-" + symbol + "* " + number + "_-;-" + symbol + "* " + number + "_-;_-" + symbol + "* \"-\"_-;_-@_-";
        }

        private static string Decimals(int fractionPoint)
        {
            return fractionPoint > 0 ? "." + new string('0', fractionPoint) : "";
        }

        private static string Quote(string symbol)
        {
            return symbol.Length == 0 ? "" : "\"" + symbol + "\"";
        }

        /// <summary>The ways to show a negative number, in the order the dialog lists them.</summary>
        private string WithMinus(string number, int minus)
        {
            bool parenthesis = new[] { 1028, 1033, 1041, 1042, 2052 }.Contains(GetRegLocaleID());
            switch (minus)
            {
                case 1: return number + ";[Red]" + number;
                case 2: return parenthesis ? number + "_);(" + number + ")" : number + ";-" + number;
                case 3: return parenthesis ? number + "_);[Red](" + number + ")" : number + ";[Red]-" + number;
                case 4: return number + ";[Red]-" + number;
                case 5: return number + ";[Red]\"△\"" + number;
                case 6: return number + ";\"▲\"" + number;
                default: return number;
            }
        }

        #endregion

        #region Reading formats

        /// <summary>Finds the category and the options of a format by building each candidate again.</summary>
        public bool GetParserValueFormat(string format, ref int category, ref int minus, ref int currency, ref int fractionPoint,
            ref bool thousandComma, ref int formatIndex, ref int localeIndex)
        {
            format = format ?? "";
            string plain = StripQuoted(format);
            Match match = null;
            if (format.Length == 0 || format == "General")
                match = new Match(0);
            else if (format == "@")
                match = new Match(9);
            else if (Array.IndexOf(fractionFormats, format) >= 0)
                match = new Match(7) { Index = Array.IndexOf(fractionFormats, format) };
            else if (Array.IndexOf(etcFormats, format) >= 0)
                match = new Match(10) { Index = Array.IndexOf(etcFormats, format) };
            else if (IsDateTime(plain))
                match = new Match(plain.IndexOfAny(new[] { 'h', 's' }) >= 0 && plain.IndexOfAny(new[] { 'y', 'd' }) < 0 ? 5 : 4);
            else
                match = FindBuilt(format);
            category = match == null ? 11 : match.Category;
            minus = match == null ? -1 : match.Minus;
            currency = match == null ? -1 : match.Currency;
            fractionPoint = match == null ? 0 : match.FractionPoint;
            thousandComma = match != null && match.Comma;
            formatIndex = match == null ? FindValueFormat(format) : match.Index;
            localeIndex = 0;
            return match != null;
        }

        private sealed class Match
        {
            public Match(int category) { Category = category; Minus = -1; Currency = -1; }
            public int Category, Minus, Currency, FractionPoint, Index;
            public bool Comma;
        }

        private Match FindBuilt(string format)
        {
            for (int fraction = 0; fraction <= 30; fraction++)
            {
                if (format == GetPercentFormatString(fraction)) return new Match(6) { FractionPoint = fraction };
                if (format == GetExponentFormatString(fraction)) return new Match(8) { FractionPoint = fraction };
                for (int minus = 0; minus <= 6; minus++)
                {
                    foreach (bool comma in new[] { false, true })
                        if (format == GetNumberFormatString(minus, fraction, comma))
                            return new Match(1) { Minus = minus, FractionPoint = fraction, Comma = comma };
                    for (int c = 0; c < currencies.Length; c++)
                        if (format == GetCurrencyFormatString(minus, c, 0, fraction))
                            return new Match(2) { Minus = minus, Currency = c, FractionPoint = fraction };
                }
                for (int c = 0; c < currencies.Length; c++)
                    if (format == GetAccountFormatString(c, 0, fraction))
                        return new Match(3) { Currency = c, FractionPoint = fraction };
            }
            return null;
        }

        private static bool IsDateTime(string plain)
        {
            string bare = System.Text.RegularExpressions.Regex.Replace(plain, @"\[[^\]]*\]", "").Replace("AM/PM", "");
            return bare.IndexOfAny(new[] { 'y', 'd', 'h', 's', 'm' }) >= 0 && bare.IndexOfAny(new[] { '0', '#', '?' }) < 0;
        }

        /// <summary>The format without its quoted text and escaped characters.</summary>
        private static string StripQuoted(string format)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < format.Length; i++)
            {
                char c = format[i];
                if (c == '"')
                {
                    int end = format.IndexOf('"', i + 1);
                    i = end < 0 ? format.Length : end;
                }
                else if (c == '\\' || c == '_' || c == '*')
                    i++;
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>A format is valid when its quotes and brackets are closed.</summary>
        public bool IsValidValueFormat(string format)
        {
            bool quoted = false;
            int brackets = 0;
            for (int i = 0; i < (format ?? "").Length; i++)
            {
                char c = format[i];
                if (c == '"')
                    quoted = !quoted;
                else if (!quoted && c == '\\')
                    i++;
                else if (!quoted && c == '[')
                    brackets++;
                else if (!quoted && c == ']' && --brackets < 0)
                    return false;
            }
            return !quoted && brackets == 0;
        }

        /// <summary>The format in the form the engine keeps: without a locale tag such as [$-409].</summary>
        public bool GetUnparsedFormatString(string format, ref string unparsed)
        {
            if (string.IsNullOrEmpty(format) || !IsValidValueFormat(format))
                return false;
            unparsed = System.Text.RegularExpressions.Regex.Replace(format, @"\[\$-[0-9A-Fa-f]+\]", "");
            return true;
        }

        /// <summary>The format as the user's locale writes it; the engine keeps the locale's own formats.</summary>
        public string GetLocalFormat(string format)
        {
            string unparsed = format;
            return GetUnparsedFormatString(format, ref unparsed) ? unparsed : format;
        }

        #endregion

        #region The document's table of value formats

        private List<string> valueFormats;

        /// <summary>The formats the document offers: the built-in ones first, then those its cells use.</summary>
        private List<string> ValueFormats
        {
            get
            {
                if (valueFormats == null)
                {
                    var list = new List<string> { GetGeneralFormatString() };
                    foreach (int fraction in new[] { 0, 2 })
                    {
                        foreach (bool comma in new[] { false, true })
                            for (int minus = 0; minus < 4; minus++)
                                list.Add(GetNumberFormatString(minus, fraction, comma));
                        for (int minus = 0; minus < 4; minus++)
                            list.Add(GetCurrencyFormatString(minus, 2, 0, fraction));
                        list.Add(GetAccountFormatString(2, 0, fraction));
                        list.Add(GetPercentFormatString(fraction));
                    }
                    list.Add(GetExponentFormatString(2));
                    list.AddRange(fractionFormats);
                    list.AddRange(dateFormats);
                    list.AddRange(timeFormats);
                    list.AddRange(etcFormats);
                    list.Add(GetStringFormatString());
                    valueFormats = list.Distinct().ToList();
                }
                return valueFormats;
            }
        }

        public int GetValueFormats() { return ValueFormats.Count; }

        public bool GetValueFormat(int index, ref string format)
        {
            if (index < 0 || index >= ValueFormats.Count)
                return false;
            format = ValueFormats[index];
            return true;
        }

        public int FindValueFormat(string format) { return ValueFormats.IndexOf(format); }

        public bool DeleteValueFormat(int index)
        {
            if (index < 0 || index >= ValueFormats.Count)
                return false;
            ValueFormats.RemoveAt(index);
            return true;
        }

        #endregion

        #region Showing a value

        /// <summary>The active cell's value shown in the format; an empty cell shows nothing.</summary>
        public string GetValueFormatedText(string format)
        {
            object value = GetCell(SelectedRow, SelectedCol);
            if (value == null)
                return "";
            if (value is string)
                return format.Contains("@") ? format.Replace("@", (string)value).Replace("\"", "") : (string)value;
            return GetValueFormatedText(Convert.ToDouble(value, CultureInfo.InvariantCulture), format, false);
        }

        /// <summary>A number shown in a format: sections for positive, negative and zero, colours, dates and times,
        /// percent, exponent and digit placeholders.</summary>
        public string GetValueFormatedText(double value, string format, bool local)
        {
            if (string.IsNullOrEmpty(format) || format == "General")
                return value.ToString("G10", CultureInfo.CurrentCulture);
            var sections = SplitSections(format);
            string section = sections[0];
            if (value < 0 && sections.Count > 1) { section = sections[1]; value = -value; }
            else if (value == 0 && sections.Count > 2) section = sections[2];
            // Conditions and colours do not change the text; an elapsed-hours part does.
            section = System.Text.RegularExpressions.Regex.Replace(section, @"\[(?![hms]\])[^\]]*\]", "");
            if (IsDateTime(StripQuoted(section)))
                return FormatDateTime(value, section);
            var fraction = System.Text.RegularExpressions.Regex.Match(section, @"^#?\s*([?#0]+)/([?#0]+|[1-9][0-9]*)$");
            if (fraction.Success)
                return FormatFraction(value, fraction.Groups[2].Value);
            var net = new StringBuilder();
            for (int i = 0; i < section.Length; i++)
            {
                char c = section[i];
                if (c == '_' && i + 1 < section.Length) { net.Append(' '); i++; }
                else if (c == '*' && i + 1 < section.Length) i++;
                else if (c == '?') net.Append('#');
                else if (c == '@') continue;
                else net.Append(c);
            }
            try
            {
                return value.ToString(net.ToString(), CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return value.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>A whole part and a fraction with a fixed denominator, or the closest one of at most as many digits.</summary>
        private static string FormatFraction(double value, string denominator)
        {
            double whole = Math.Floor(value), rest = value - whole;
            int den, fixedDen, num;
            if (int.TryParse(denominator, NumberStyles.None, CultureInfo.InvariantCulture, out fixedDen))
            {
                den = fixedDen;
                num = (int)Math.Round(rest * den);
            }
            else
            {
                den = 1;
                num = (int)Math.Round(rest);
                int max = (int)Math.Pow(10, denominator.Length) - 1;
                for (int d = 1; d <= max; d++)
                    if (Math.Abs(rest - Math.Round(rest * d) / d) < Math.Abs(rest - (double)num / den) - 1e-12)
                    {
                        den = d;
                        num = (int)Math.Round(rest * d);
                    }
            }
            if (num == den) { whole++; num = 0; }
            string text = whole.ToString(CultureInfo.CurrentCulture);
            return num == 0 ? text : text + " " + num + "/" + den;
        }

        private static List<string> SplitSections(string format)
        {
            var sections = new List<string>();
            var current = new StringBuilder();
            bool quoted = false;
            foreach (char c in format)
            {
                if (c == '"') quoted = !quoted;
                if (c == ';' && !quoted) { sections.Add(current.ToString()); current.Clear(); }
                else current.Append(c);
            }
            sections.Add(current.ToString());
            return sections;
        }

        private static string FormatDateTime(double value, string section)
        {
            DateTime time = DateTime.FromOADate(value);
            var culture = CultureInfo.CurrentCulture;
            bool ampm = section.Contains("AM/PM");
            var sb = new StringBuilder();
            bool afterHour = false;
            for (int i = 0; i < section.Length;)
            {
                char c = section[i];
                int n = 1;
                while (i + n < section.Length && char.ToLowerInvariant(section[i + n]) == char.ToLowerInvariant(c) && char.IsLetter(c)) n++;
                string token = section.Substring(i, n);
                string lower = token.ToLowerInvariant();
                if (c == '"') { int end = section.IndexOf('"', i + 1); end = end < 0 ? section.Length : end; sb.Append(section, i + 1, end - i - 1); i = end + 1; continue; }
                if (section.Substring(i).StartsWith("AM/PM")) { sb.Append(time.Hour < 12 ? "AM" : "PM"); i += 5; continue; }
                if (section.Substring(i).StartsWith("[h]")) { sb.Append(((int)(value * 24)).ToString(culture)); i += 3; afterHour = true; continue; }
                if (lower[0] == 'y') sb.Append(n <= 2 ? time.ToString("yy", culture) : time.Year.ToString(culture));
                else if (lower[0] == 'd') sb.Append(n == 1 ? time.Day.ToString(culture) : n == 2 ? time.ToString("dd", culture) : n == 3 ? time.ToString("ddd", culture) : time.ToString("dddd", culture));
                else if (lower[0] == 'h') { int h = ampm ? (time.Hour % 12 == 0 ? 12 : time.Hour % 12) : time.Hour; sb.Append(n == 1 ? h.ToString(culture) : h.ToString("00", culture)); afterHour = true; }
                else if (lower[0] == 's') sb.Append(n == 1 ? time.Second.ToString(culture) : time.ToString("ss", culture));
                else if (lower[0] == 'm' && (afterHour || section.Substring(i + n).TrimStart(':').StartsWith("s"))) { sb.Append(n == 1 ? time.Minute.ToString(culture) : time.ToString("mm", culture)); afterHour = false; }
                else if (lower[0] == 'm') sb.Append(n == 1 ? time.Month.ToString(culture) : n == 2 ? time.ToString("MM", culture) : n == 3 ? time.ToString("MMM", culture) : time.ToString("MMMM", culture));
                else sb.Append(token);
                i += n;
            }
            return sb.ToString();
        }

        #endregion
    }
}
