// Stand-in for the host engine's cell styles and the rest the format cells dialogs ask of it (HclAppModule.HclDocProxy):
// the document's cell styles, the preset date and time formats, the negative number samples; gradients are not drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using HncParameterSetModule;

namespace HclAppModule
{
    public partial class HclDocProxy
    {
        /// <summary>A cell style: its name, kind, whether it is built in, and its format (set 8194: 16385-16390 whether
        /// it holds the value format, alignment, font, borders, fill and protection; 23041 the cell format, 23042 the font).</summary>
        private sealed class CellStyle
        {
            public string Name;
            public uint Type;
            public bool BuiltIn;
            public HncParameterSet Format;
        }

        private const uint UserStyleType = uint.MaxValue;
        private List<CellStyle> cellStyles;

        /// <summary>The style of the selection, by its place in the document's styles.</summary>
        public int CurrentStyle { get; set; }

        private List<CellStyle> CellStyles
        {
            get
            {
                if (cellStyles == null)
                {
                    cellStyles = new List<CellStyle> { NewStyle("Normal", 0, null) };
                    foreach (var style in new[] { new[] { "Comma", "3", "#,##0.00" }, new[] { "Comma [0]", "6", "#,##0" },
                        new[] { "Currency", "4", "\"$\"#,##0.00" }, new[] { "Currency [0]", "7", "\"$\"#,##0" }, new[] { "Percent", "5", "0%" } })
                        cellStyles.Add(NewStyle(style[0], uint.Parse(style[1]), style[2]));
                }
                return cellStyles;
            }
        }

        /// <summary>A built-in style: Normal holds every part of the default format, the number styles only their value format.</summary>
        private static CellStyle NewStyle(string name, uint type, string valueFormat)
        {
            var defaults = DefaultCellFormat();
            var format = new HncParameterSet(8194);
            for (int part = 16385; part <= 16390; part++)
                format.SetInt(part, valueFormat == null || part == 16385 ? 1 : 0);
            format.SetItemSet(23041, defaults.GetItemSet(23041));
            format.SetItemSet(23042, defaults.GetItemSet(23042));
            if (valueFormat != null)
                format.GetItemSet(23041).SetString(16449, valueFormat);
            return new CellStyle { Name = name, Type = type, BuiltIn = true, Format = format };
        }

        /// <summary>Fills the set with the styles' names (16386), kinds (16387) and built-in flags (16388) and gives it back.</summary>
        public HncParameterSet GetStyleFormatList(HncParameterSet set)
        {
            var names = new HncParameterArray(CellStyles.Count);
            var types = new HncParameterArray(CellStyles.Count);
            var builtIns = new HncParameterArray(CellStyles.Count);
            for (int i = 0; i < CellStyles.Count; i++)
            {
                names.SetString(i, CellStyles[i].Name);
                types.SetUInt(i, CellStyles[i].Type);
                builtIns.SetUInt(i, CellStyles[i].BuiltIn ? 1 : 0);
            }
            set.SetItemArray(16386, names);
            set.SetItemArray(16387, types);
            set.SetItemArray(16388, builtIns);
            return set;
        }

        /// <summary>Fills the set with the format of the style at the index and gives it back (left empty past the end).</summary>
        public HncParameterSet GetStyleFormat(int index, HncParameterSet set)
        {
            if (index >= 0 && index < CellStyles.Count)
                CellStyles[index].Format.Clone(set);
            return set;
        }

        /// <summary>Adds a user style of the format; false when the name is empty or taken.</summary>
        public bool InsertStyleFormat(string name, HncParameterSet set)
        {
            if (string.IsNullOrWhiteSpace(name) || CellStyles.Any(s => s.Name == name))
                return false;
            var format = new HncParameterSet(8194);
            format.Merge(set);
            CellStyles.Add(new CellStyle { Name = name, Type = UserStyleType, Format = format });
            return true;
        }

        /// <summary>Takes the parts the set gives into the style's format: which parts it holds and the items of each.</summary>
        public bool UpdateStyleFormat(int index, HncParameterSet set)
        {
            if (index < 0 || index >= CellStyles.Count || set == null)
                return false;
            var format = CellStyles[index].Format;
            for (int part = 16385; part <= 16390; part++)
                if (set.ItemExist(part))
                    format.SetInt(part, set.GetInt(part));
            foreach (int partSet in new[] { 23041, 23042 })
                if (set.GetItemSet(partSet) != null)
                    format.GetItemSet(partSet).Merge(set.GetItemSet(partSet));
            return true;
        }

        /// <summary>Deletes a user style; a built-in one stays.</summary>
        public bool DeleteStyleFormat(int index)
        {
            if (index < 0 || index >= CellStyles.Count || CellStyles[index].BuiltIn)
                return false;
            CellStyles.RemoveAt(index);
            if (CurrentStyle >= index)
                CurrentStyle = Math.Max(0, CurrentStyle - 1);
            return true;
        }

        /// <summary>Renames a style; false when the name is empty or another style has it.</summary>
        public bool ChangeStyleName(int index, string name)
        {
            if (index < 0 || index >= CellStyles.Count || string.IsNullOrWhiteSpace(name) || CellStyles.Any(s => s.Name == name))
                return false;
            CellStyles[index].Name = name;
            return true;
        }

        /// <summary>The cell style dialog's set (53944): the selection's style and the list of styles; the date/time
        /// format dialog's (53838): it starts on the date formats.</summary>
        private void FillFormatCells2(int actionId, HncParameterSet set)
        {
            if (actionId == 53838)
            {
                set.SetInt(98, 0);
                return;
            }
            set.SetInt(16385, CurrentStyle);
            GetStyleFormatList(set);
        }

        /// <summary>The style the cell style dialog chose goes on the selection.</summary>
        private void ApplyCellStyle(HncParameterSet set)
        {
            if (set != null && set.GetInt(16385) >= 0 && set.GetInt(16385) < CellStyles.Count)
                CurrentStyle = set.GetInt(16385);
        }

        private static readonly string[] presetDateFormats = { "dd/mm/yyyy", "yyyy/mm/dd", "mm/dd/yy", "d mmmm yyyy", "mmm d, yyyy", "dddd, mmmm d, yyyy" };
        private static readonly string[] presetTimeFormats = { "hh:mm", "hh:mm:ss", "hh:mm AM/PM", "[h]:mm", "m/d/yyyy h:mm" };

        /// <summary>The date formats the user may add to the number tab's list, beyond the locale's own.</summary>
        public void GetAllDateList(List<string> list) { list.Clear(); list.AddRange(presetDateFormats); }

        /// <summary>The time formats the user may add to the number tab's list, beyond the locale's own.</summary>
        public void GetAllTimeList(List<string> list) { list.Clear(); list.AddRange(presetTimeFormats); }

        /// <summary>The engine draws gradient samples as GDI bitmaps; headless it draws none.</summary>
        public IntPtr GetGradientImage(double left, double top, double right, double bottom, int type, Dictionary<int, uint> colors)
        {
            return IntPtr.Zero;
        }

        /// <summary>How many ways of showing a negative number the number tab offers.</summary>
        public int GetItemCount(bool isCurrency) { return 4; }

        /// <summary>A negative sample shown in the number (currency below 0) or currency format of that negative style.</summary>
        public string GetFormattedStringMinusItems(int index, int currency, int fractionPoint, bool thousandComma)
        {
            string format = currency < 0 ? GetNumberFormatString(index, fractionPoint, thousandComma) : GetCurrencyFormatString(index, currency, 0, fractionPoint);
            return GetValueFormatedText(-1234.5, format, false);
        }
    }
}
