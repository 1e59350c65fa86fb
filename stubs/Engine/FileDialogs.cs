// Stand-in for the host engine's side of the file dialogs: its file types, picture checks and rights, and the document's sheet pictures, hidden sheets and folder previews.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HncParameterSetModule;

namespace HclAppModule
{
    public partial class HclUtilProxy
    {
        /// <summary>The file types the engine opens, "text|pattern|...".</summary>
        public static string GetOpenFilter()
        {
            return "Spreadsheets (*.cell;*.xlsx;*.xls;*.csv)|*.cell;*.xlsx;*.xls;*.csv|Spreadsheet (*.cell)|*.cell|Excel workbook (*.xlsx)|*.xlsx"
                + "|Excel 97-2003 workbook (*.xls)|*.xls|CSV (*.csv)|*.csv";
        }

        /// <summary>The file types the engine saves, "text|pattern|...".</summary>
        public static string GetSaveFilter()
        {
            return "Spreadsheet (*.cell)|*.cell|Excel workbook (*.xlsx)|*.xlsx|Excel 97-2003 workbook (*.xls)|*.xls|CSV (*.csv)|*.csv"
                + "|PDF (*.pdf)|*.pdf|Single file web page (*.mht;*.mhtml)|*.mht;*.mhtml|Web page (*.htm;*.html)|*.htm;*.html";
        }
    }

    public partial class HclDocProxy
    {
        /// <summary>The sheets (by index) that have a background picture.</summary>
        public ISet<int> SheetPictures { get; } = new HashSet<int>();

        public bool IsSetSheetPicture() { return SheetPictures.Contains(ActiveSheet); }

        public int GetHiddenSheets() { return HiddenSheets.Count; }

        /// <summary>Whether the folder exists.</summary>
        public bool IsFindFile(string path) { return Directory.Exists(path); }

        /// <summary>Fills the set with the files of its folder (16385): the row count (16392) and, one row per
        /// file, name, extension, date accessed, date modified, date created and folder (16386-16391).</summary>
        public void SetPreviewFile(HncParameterSet set)
        {
            string folder = set.GetString(16385);
            var files = Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal).Select(f => new FileInfo(f)).ToList();
            var columns = new Func<FileInfo, string>[]
            {
                f => f.Name, f => f.Extension, f => Date(f.LastAccessTime), f => Date(f.LastWriteTime), f => Date(f.CreationTime), f => f.DirectoryName,
            };
            set.SetInt(16392, files.Count);
            for (int c = 0; c < columns.Length; c++)
            {
                var array = new HncParameterArray(files.Count);
                for (int r = 0; r < files.Count; r++)
                    array.SetString(r, columns[c](files[r]));
                set.SetItemArray(16386 + c, array);
            }
        }

        private static string Date(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

namespace HclEngineWrapper
{
    public partial class HclDRMManagerProxy
    {
        /// <summary>Whether a file may be inserted into the document, from the document's rights.</summary>
        public bool CheckInsertEnable(string path, IntPtr windowHandle) { return Allowed(); }
    }
}

namespace HncOfficeModule
{
    public static partial class DrawUtil
    {
        /// <summary>Picture extensions (".svg") that the security settings disable; none unless set.</summary>
        public static ISet<string> DisabledImageTypes { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public static bool IsImageFilterEnabled(string path)
        {
            return !DisabledImageTypes.Contains(Path.GetExtension(path) ?? "");
        }
    }
}
