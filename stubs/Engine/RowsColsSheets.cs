// Stand-in for the host engine's rows, columns, sheets and protection (HclAppModule.HclDocProxy): the
// in-memory workbook keeps hidden sheets, the standard width, grouping state, book and sheet protection
// with password verifiers, allow-edit ranges and security levels; and the id tables of the dialog
// sets the macro dialogs use (HncParameterSetModule.DlgDef, PARA, ENGINE).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using HncParameterSetModule;

namespace HclAppModule
{
    /// <summary>A range of a protected sheet that may be edited, with its password's verifier (0: none).</summary>
    public partial class AllowEditRange
    {
        public AllowEditRange(string name, string range, string password)
        {
            Name = name;
            Range = range;
            PasswordHash = string.IsNullOrEmpty(password) ? (ushort)0 : HclDocProxy.PasswordHash(password);
        }

        public AllowEditRange(string name, string range, ushort passwordHash)
        {
            Name = name;
            Range = range;
            PasswordHash = passwordHash;
        }

        public string Name { get; private set; }
        public string Range { get; private set; }
        public ushort PasswordHash { get; private set; }
    }

    public partial class HclDocProxy
    {
        /// <summary>Protected sheets, each with its password's verifier (0: protected without a password).</summary>
        private readonly Dictionary<int, ushort> sheetProtection = new Dictionary<int, ushort>();

        /// <summary>The options (what users may still do) each sheet was last protected with.</summary>
        private readonly Dictionary<int, HncParameterSet> sheetProtectionOptions = new Dictionary<int, HncParameterSet>();

        /// <summary>The book's protection verifier; null while the book is not protected.</summary>
        private ushort? bookProtection;

        public ISet<int> HiddenSheets { get; } = new HashSet<int>();
        public double StandardColWidth { get; set; } = DefaultColWidth;
        public IList<AllowEditRange> AllowEditRanges { get; } = new List<AllowEditRange>();

        /// <summary>Whether whole rows or columns are selected (grouping then needs no question).</summary>
        public bool WholeLinesSelected { get { return EntireRowsSelected || EntireColsSelected; } }

        /// <summary>The document's security level: 0 low, 1 normal, 2 high, 3 highest.</summary>
        public int SecurityLevel { get; set; }

        public int MacroSecurityLevel { get; set; }

        public int GetMacroSecurityLevel() { return MacroSecurityLevel; }
        public void SetMacroSecurityLevel(int level) { MacroSecurityLevel = level; }

        /// <summary>Protects the active sheet; an empty password protects it without one.</summary>
        public void ProtectSheet(string password)
        {
            sheetProtection[ActiveSheet] = string.IsNullOrEmpty(password) ? (ushort)0 : PasswordHash(password);
        }

        public void ProtectBook(string password)
        {
            bookProtection = string.IsNullOrEmpty(password) ? (ushort)0 : PasswordHash(password);
        }

        public bool GetEnableSheetProtection() { return sheetProtection.ContainsKey(ActiveSheet); }
        public bool HasSheetProtectionPassword() { return GetEnableSheetProtection() && sheetProtection[ActiveSheet] != 0; }

        public void SetEnableSheetProtection(bool enable)
        {
            if (!enable)
                sheetProtection.Remove(ActiveSheet);
            else if (!GetEnableSheetProtection())
                ProtectSheet(null);
        }

        public bool GetEnableBookProtection() { return bookProtection != null; }
        public bool HasBookProtectionPassword() { return bookProtection.GetValueOrDefault() != 0; }

        public void SetEnableBookProtection(bool enable)
        {
            if (!enable)
                bookProtection = null;
            else if (bookProtection == null)
                ProtectBook(null);
        }

        /// <summary>The 16-bit password verifier of sheet and book protection.</summary>
        public static ushort PasswordHash(string password)
        {
            int hash = 0;
            for (int i = password.Length - 1; i >= 0; i--)
                hash = (((hash >> 14) & 1) | ((hash << 1) & 0x7fff)) ^ password[i];
            hash = (((hash >> 14) & 1) | ((hash << 1) & 0x7fff)) ^ password.Length ^ 0xCE4B;
            return (ushort)hash;
        }

        public bool CheckPassword(string password, ushort verifier)
        {
            return password != null && PasswordHash(password) == verifier;
        }

        /// <summary>Checks a password against a salted verifier: the hash of the salt and the password,
        /// hashed again with each iteration's number spinCount times.</summary>
        public bool CheckPassword(string password, string algorithmName, string spinCount, string saltValue, string hashValue)
        {
            int spins;
            if (password == null || string.IsNullOrEmpty(saltValue) || string.IsNullOrEmpty(hashValue) || !int.TryParse(spinCount, out spins))
                return false;
            using (var algorithm = HashAlgorithm.Create((algorithmName ?? "").Replace("-", "")))
            {
                if (algorithm == null)
                    return false;
                byte[] hash = algorithm.ComputeHash(Convert.FromBase64String(saltValue).Concat(Encoding.Unicode.GetBytes(password)).ToArray());
                for (int i = 0; i < spins; i++)
                    hash = algorithm.ComputeHash(hash.Concat(BitConverter.GetBytes(i)).ToArray());
                return Convert.ToBase64String(hash) == hashValue;
            }
        }

        private static readonly Regex cellRef = new Regex(@"^\$?([A-Za-z]{1,3})\$?([1-9][0-9]{0,6})$");

        private static bool ParseCell(string text, out int row, out int col)
        {
            row = col = -1;
            var match = cellRef.Match(text.Trim());
            if (!match.Success)
                return false;
            col = match.Groups[1].Value.ToUpperInvariant().Aggregate(0, (n, c) => n * 26 + c - 'A' + 1) - 1;
            row = int.Parse(match.Groups[2].Value) - 1;
            return col < 16384 && row < 1048576;
        }

        private static string ColumnName(int col)
        {
            string letters = "";
            for (int n = col + 1; n > 0; n = (n - 1) / 26)
                letters = (char)('A' + (n - 1) % 26) + letters;
            return letters;
        }

        /// <summary>The selected cell, as an A1 reference ("$B$3" when absolute).</summary>
        public string GetSelection(bool absolute)
        {
            string mark = absolute ? "$" : "";
            return mark + ColumnName(SelectedCol) + mark + (SelectedRow + 1);
        }

        /// <summary>Whether the text names ranges of A1 references ("B2", "B2:C5", several joined by
        /// commas); the text is kept as typed.</summary>
        public bool CheckRangesString(ref string ranges)
        {
            return ranges != null && ranges.Split(',').All(part => RangeContains(part, -1, -1));
        }

        /// <summary>Whether a range reference is valid and, when row is not negative, holds that cell.</summary>
        private static bool RangeContains(string range, int row, int col)
        {
            var cells = range.Split(':');
            int r1, c1, r2, c2;
            if (cells.Length > 2 || !ParseCell(cells[0], out r1, out c1))
                return false;
            if (cells.Length == 1) { r2 = r1; c2 = c1; }
            else if (!ParseCell(cells[1], out r2, out c2)) return false;
            return row < 0 || (row >= Math.Min(r1, r2) && row <= Math.Max(r1, r2) && col >= Math.Min(c1, c2) && col <= Math.Max(c1, c2));
        }

        private void FillRowsColsSheets(int actionId, HncParameterSet set)
        {
            switch (actionId)
            {
                case 53928:
                    set.SetDouble(16386, StandardColWidth);
                    break;
                case 53938:
                    var hidden = HiddenSheets.Where(i => i < Sheets.Count).OrderBy(i => i).ToList();
                    var names = new HncParameterArray(hidden.Count);
                    var indexes = new HncParameterArray(hidden.Count);
                    for (int i = 0; i < hidden.Count; i++)
                    {
                        names.SetString(i, Sheets[hidden[i]]);
                        indexes.SetInt(i, hidden[i]);
                    }
                    set.SetItemArray(PSHEET.AVAILABLE_SHEET_NAMES, names);
                    set.SetItemArray(PSHEET.DEFAULT_SHEET_NAME, indexes);
                    break;
                case 53398:
                    set.SetInt(28673, SecurityLevel);
                    break;
                case 54018:
                    HncParameterSet options;
                    if (sheetProtectionOptions.TryGetValue(ActiveSheet, out options))
                        set.Merge(options);
                    break;
                case 54019:
                    ushort sheetVerifier;
                    set.SetInt(16385, sheetProtection.TryGetValue(ActiveSheet, out sheetVerifier) ? 1 : 0);
                    set.SetUInt(16386, sheetVerifier);
                    break;
                case 54022:
                    set.SetInt(16385, bookProtection == null ? 0 : 1);
                    set.SetUInt(16386, bookProtection.GetValueOrDefault());
                    break;
                case 54024:
                    var array = new HncParameterArray(0);
                    for (int i = 0; i < AllowEditRanges.Count; i++)
                    {
                        var item = new HncParameterSet(i);
                        item.SetString(16387, AllowEditRanges[i].Name);
                        item.SetString(16388, AllowEditRanges[i].Range);
                        item.SetUInt(16389, AllowEditRanges[i].PasswordHash);
                        array.SetItemSet(i, item);
                    }
                    set.SetItemArray(16386, array);
                    break;
                case 54028:
                    var range = AllowEditRanges.FirstOrDefault(r => r.PasswordHash != 0 && r.Range.Split(',').Any(part => RangeContains(part, SelectedRow, SelectedCol)));
                    set.SetInt(16385, range == null ? 0 : 1);
                    set.SetUInt(16386, range == null ? 0 : range.PasswordHash);
                    break;
                case 54194:
                case 54196:
                    set.SetInt(16385, 0);
                    set.SetUInt(16386, WholeLinesSelected ? 1 : 0);
                    set.SetUInt(16392, actionId == 54194 ? 1 : 0);
                    break;
            }
        }

        /// <summary>Keeps what the sheet and protection actions change; false when the document refuses it.</summary>
        private bool ApplyRowsColsSheets(int actionId, HncParameterSet set)
        {
            switch (actionId)
            {
                case 53937: // hides the active sheet, unless it is the last one shown; the next shown one becomes active
                    if (HiddenSheets.Count + 1 >= Sheets.Count)
                        return false;
                    HiddenSheets.Add(ActiveSheet);
                    ActiveSheet = Enumerable.Range(1, Sheets.Count).Select(d => (ActiveSheet + d) % Sheets.Count).First(i => !HiddenSheets.Contains(i));
                    break;
                case 53938: // shows the chosen sheet again and activates it
                    int sheet = set.GetInt(PVALUE.VALUE);
                    if (HiddenSheets.Remove(sheet))
                        ActiveSheet = sheet;
                    break;
                case 53936:
                    string name = set.GetString(PSTRING.VALUE);
                    int same = sheets.FindIndex(s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase));
                    if (string.IsNullOrEmpty(name) || same >= 0 && same != ActiveSheet)
                        return false;
                    Sheets[ActiveSheet] = name;
                    break;
                case 53928:
                    StandardColWidth = set.GetDouble(16386);
                    break;
                case 54018: // 16385 locks, 16386 the password, 16391-16405 what users may still do
                    if (set.GetInt(16385) != 1)
                        break;
                    ProtectSheet(set.GetString(16386));
                    var options = set.Clone();
                    options.RemoveItem(16385);
                    options.RemoveItem(16386);
                    sheetProtectionOptions[ActiveSheet] = options;
                    break;
                case 54019: // 16385 = 0 once the password was accepted
                    if (set.GetInt(16385) == 0)
                        SetEnableSheetProtection(false);
                    break;
                case 54021:
                    if (set.GetInt(16385) == 1)
                        ProtectBook(set.GetString(16386));
                    break;
                case 54022:
                    if (set.GetInt(16385) == 0)
                        SetEnableBookProtection(false);
                    break;
                case 54024: // each range: 16387 name, 16388 reference, 16390 a new password or 16389 the kept verifier
                    var ranges = set.GetItemArray(16386);
                    if (ranges == null)
                        break;
                    AllowEditRanges.Clear();
                    for (int i = 0; i < ranges.GetCount(); i++)
                    {
                        var item = ranges.GetItemSet(i);
                        AllowEditRanges.Add(item.ItemExist(16390)
                            ? new AllowEditRange(item.GetString(16387), item.GetString(16388), item.GetString(16390))
                            : new AllowEditRange(item.GetString(16387), item.GetString(16388), (ushort)item.GetUInt(16389)));
                    }
                    break;
            }
            return true;
        }
    }
}

namespace HncParameterSetModule
{
    /// <summary>Ids of the macro dialogs' sets: the dialog set's items, and the engine items they map to.</summary>
    public static partial class DlgDef
    {
        public const int ITEM_MACRO_SECURITY_LEVEL = 0;
        public const int SET_ID = 16385;
        public const int SET_MARKERARRAY = 16386;

        public enum SEARCH_DIRECTION
        {
            SEARCH_TOP = 0,
        }
    }

    /// <summary>The items of one entry of the macro security list.</summary>
    public static partial class PARA
    {
        public const int REQ_MACRO_SECURITY_INFO_NUM = 0;
        public const int REQ_MACRO_SECURITY_NAME = 0;
        public const int REQ_MACRO_SECURITY_CURNAME = 1;
    }

    public static partial class ENGINE
    {
        public const int ITEM_MACRO_SECURITY_INFO = 1;
    }
}
