// Stand-in for the maker's file dialog (HncBaseModule.ExplorerStyleFileDlg, a wrapper of the Windows file dialog) on the screen stand-in, and the framework parts the file dialogs use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Hnc.Foundation.UI;

namespace HncBaseModule
{
    /// <summary>What gives the file dialog its own texts; the framework is the string site.</summary>
    public partial interface IStringSiteCli
    {
    }

    /// <summary>The file dialog, headless: ShowDialog prints its title, folder, file name, filters and the option
    /// items added, then reads the user's lines (FileName=path, FilterIndex=n, &lt;option id&gt;=&lt;item id or
    /// true/false&gt;, OK, Cancel); the end of input is Cancel. A name without a folder is in the shown folder, a saved
    /// name without an extension gets the chosen type's; no file is opened.</summary>
    public partial class ExplorerStyleFileDlg : IDisposable
    {
        public enum DIALOG_TYPE
        {
            OPEN,
            SAVE,
        }

        public enum CTRL_STATE
        {
            NOT_PRESENT,
            INVALID,
            VALID,
        }

        public delegate bool FileOkClickHandler(object obj);
        public delegate void ItemSelectedHandler(object obj, uint ctrlID, uint itemID);
        public delegate void TypeChangedHandler(object obj, uint index);

        /// <summary>OK was pressed; a handler that answers false keeps the dialog open.</summary>
        public event FileOkClickHandler FileOkClick;
        /// <summary>An item of an option control (menu, drop-down, radio list) was chosen.</summary>
        public event ItemSelectedHandler ItemSelected;
        /// <summary>Another filter was chosen; also raised when the dialog opens, as Windows does.</summary>
        public event TypeChangedHandler TypeChanged;

        /// <summary>The OK button's drop-down (EnableOpenDropDown) and its read-only and open-as-copy items.</summary>
        private const uint OpenDropDown = 1, ReadOnlyItem = 2, OpenAsCopyItem = 3;

        private enum Kind { Items, Menu, Check }

        private sealed class Option
        {
            public Kind Kind;
            public string Label;
            public CTRL_STATE State = CTRL_STATE.VALID;
            public readonly SortedDictionary<uint, string> Items = new SortedDictionary<uint, string>();
            public readonly Dictionary<uint, CTRL_STATE> ItemStates = new Dictionary<uint, CTRL_STATE>();
            public uint Selected;
            public bool Checked;

            public bool IsValid(uint item)
            {
                CTRL_STATE state;
                return Items.ContainsKey(item) && (!ItemStates.TryGetValue(item, out state) || state == CTRL_STATE.VALID);
            }
        }

        /// <summary>The folder each type of dialog was last left in, for the process.</summary>
        private static readonly Dictionary<DIALOG_TYPE, string> lastFolders = new Dictionary<DIALOG_TYPE, string>();

        private readonly DIALOG_TYPE dialogType;
        private readonly SortedDictionary<uint, Option> options = new SortedDictionary<uint, Option>();
        private readonly List<string> paths = new List<string>();
        private string[] filter = new string[0];
        private int filterIndex = 1;
        private string title, folder, fileName = "", defaultExtension, okLabel;
        private bool multiSelect, recentFolder;

        public ExplorerStyleFileDlg(DIALOG_TYPE dialogType, IStringSiteCli stringSite)
        {
            this.dialogType = dialogType;
        }

        public void SetTitle(string text) { title = text; }
        public void SetFolder(string path) { folder = path; }
        public void SetFileName(string name) { fileName = name ?? ""; }
        public void SetDefaultExtension(string extension) { defaultExtension = extension; }
        public void SetAllowMultiSelect(bool allow) { multiSelect = allow; }
        /// <summary>Whether the dialog starts at the recent folders.</summary>
        public void SetMRUFolder(bool recent) { recentFolder = recent; }
        public void SetOkButtonLabel(string label) { okLabel = label; }

        /// <summary>The filter: "text|pattern|text|pattern...".</summary>
        public void SetFilter(string text) { filter = (text ?? "").Split('|'); }
        public void SetFilterIndex(int index) { filterIndex = index; }

        private int FilterCount { get { return filter.Length / 2; } }

        /// <summary>The chosen filter, from 1.</summary>
        public int GetFilterIndex() { return Math.Max(1, Math.Min(filterIndex, FilterCount)); }

        /// <summary>The pattern of the chosen filter ("*.pdf"), or "" without filters.</summary>
        public string GetSelectedFileType()
        {
            return FilterCount == 0 ? "" : filter[GetFilterIndex() * 2 - 1];
        }

        /// <summary>The folder the last dialog of this type was left in, or null.</summary>
        public string GetLastFolder()
        {
            string last;
            return lastFolders.TryGetValue(dialogType, out last) ? last : null;
        }

        public int GetPathCount() { return paths.Count; }
        public string GetPathName(int index = 0) { return index >= 0 && index < paths.Count ? paths[index] : ""; }

        private Option Get(uint ctrlID, Kind kind = Kind.Items)
        {
            Option option;
            if (!options.TryGetValue(ctrlID, out option))
                options[ctrlID] = option = new Option { Kind = kind };
            return option;
        }

        /// <summary>Gives the OK button a drop-down (control 1) whose items are added with AddControlItem.</summary>
        public void EnableOpenDropDown() { Get(OpenDropDown); }
        public void AddMenu(uint ctrlID, string label) { Get(ctrlID, Kind.Menu).Label = label; }
        /// <summary>Puts a control beside the OK button; headless there is no place to put it.</summary>
        public void MakeProminent(uint ctrlID) { }
        public void AddRadioButtonList(uint ctrlID) { Get(ctrlID); }
        public void AddCheck(uint ctrlID, string label, bool isChecked)
        {
            var option = Get(ctrlID, Kind.Check);
            option.Label = label;
            option.Checked = isChecked;
        }

        public void AddControlItem(uint ctrlID, uint itemID, string label) { Get(ctrlID).Items[itemID] = label; }
        public void SetSelectedControlItem(uint ctrlID, uint itemID) { Get(ctrlID).Selected = itemID; }
        public uint GetSelectedControlItem(uint ctrlID) { return Get(ctrlID).Selected; }
        public bool GetCheckButtonState(uint ctrlID) { return Get(ctrlID, Kind.Check).Checked; }
        public CTRL_STATE GetControlState(uint ctrlID) { return Get(ctrlID).State; }
        public void SetControlState(uint ctrlID, CTRL_STATE state) { Get(ctrlID).State = state; }
        public void SetControlItemState(uint ctrlID, uint itemID, CTRL_STATE state) { Get(ctrlID).ItemStates[itemID] = state; }

        private bool DropDownChoice(uint item)
        {
            Option option;
            return options.TryGetValue(OpenDropDown, out option) && option.Selected == item && option.IsValid(item);
        }

        /// <summary>The OK drop-down's read-only item was chosen.</summary>
        public bool GetReadOnlyPref() { return DropDownChoice(ReadOnlyItem); }
        /// <summary>The OK drop-down's open-as-copy item was chosen.</summary>
        public bool GetOpenAsCopyPref() { return DropDownChoice(OpenAsCopyItem); }

        /// <summary>Shows the dialog and reads the user's lines until OK is taken or Cancel; true for OK.</summary>
        public virtual bool ShowDialog(IntPtr hWnd)
        {
            paths.Clear();
            if (TypeChanged != null)
                TypeChanged(this, (uint)GetFilterIndex());
            Print();
            while (true)
            {
                string line = Screen.Read();
                if (line == null || string.Equals(line, "Cancel", StringComparison.OrdinalIgnoreCase))
                    return false;
                if (string.Equals(line, "OK", StringComparison.OrdinalIgnoreCase))
                {
                    if (Accept())
                        return true;
                }
                else if (!Apply(line))
                    Screen.Show("? " + line);
            }
        }

        private void Print()
        {
            Screen.Show("[" + (string.IsNullOrEmpty(title) ? dialogType.ToString() : title) + "]");
            Screen.Show("  Folder = " + (recentFolder ? "(recent folders) " : "") + ShownFolder);
            Screen.Show("  FileName = " + fileName + (multiSelect ? " (several paths split by |)" : ""));
            var filters = Enumerable.Range(1, FilterCount).Select(i => i + " " + filter[i * 2 - 2] + "|" + filter[i * 2 - 1]);
            Screen.Show("  FilterIndex = " + GetFilterIndex() + " (" + string.Join(", ", filters) + ")");
            foreach (var pair in options.Where(o => o.Value.State != CTRL_STATE.NOT_PRESENT))
            {
                var option = pair.Value;
                var items = option.Items.Select(i => i.Key + " " + i.Value + (option.IsValid(i.Key) ? "" : " (off)"));
                string value = option.Kind == Kind.Check ? option.Checked.ToString() : option.Kind == Kind.Menu ? "" : option.Selected.ToString();
                Screen.Show("  " + pair.Key + (option.Label == null ? "" : " " + option.Label) + " = " + value
                    + (option.State == CTRL_STATE.INVALID ? " (off)" : "") + (option.Kind == Kind.Check ? "" : " (" + string.Join(", ", items) + ")"));
            }
            Screen.Show("  (OK" + (okLabel == null ? "" : " " + okLabel) + " / Cancel / FileName=path / FilterIndex=n / option=item)");
        }

        /// <summary>Applies one line; false when it names nothing the dialog can take.</summary>
        private bool Apply(string line)
        {
            int eq = line.IndexOf('=');
            if (eq <= 0)
                return false;
            string name = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
            int index;
            uint ctrl, item;
            Option option;
            bool check;
            if (name == "FileName")
                fileName = value;
            else if (name == "FilterIndex" && int.TryParse(value, out index) && index >= 1 && index <= FilterCount)
            {
                filterIndex = index;
                if (TypeChanged != null)
                    TypeChanged(this, (uint)index);
            }
            else if (!uint.TryParse(name, out ctrl) || !options.TryGetValue(ctrl, out option) || option.State != CTRL_STATE.VALID)
                return false;
            else if (option.Kind == Kind.Check && bool.TryParse(value, out check))
                option.Checked = check;
            else if (option.Kind != Kind.Check && uint.TryParse(value, out item) && option.IsValid(item))
            {
                if (option.Kind == Kind.Items)
                    option.Selected = item;
                if (ItemSelected != null)
                    ItemSelected(this, ctrl, item);
            }
            else
                return false;
            return true;
        }

        /// <summary>The folder shown: the one set, else the one this type of dialog was last left in, else the documents.</summary>
        private string ShownFolder
        {
            get { return string.IsNullOrEmpty(folder) ? GetLastFolder() ?? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) : folder; }
        }

        /// <summary>OK: takes the typed paths and asks the FileOkClick handlers; false keeps the dialog open.</summary>
        private bool Accept()
        {
            paths.Clear();
            foreach (var typed in multiSelect ? fileName.Split('|') : new[] { fileName })
            {
                string path = typed.Trim(), extension = defaultExtension, type = GetSelectedFileType().Split(';')[0];
                if (dialogType == DIALOG_TYPE.SAVE && type.StartsWith("*.") && type != "*.*")
                    extension = type.Substring(2);
                if (path.Length > 0 && !string.IsNullOrEmpty(extension) && !Path.HasExtension(path))
                    path += "." + extension;
                if (path.Length > 0 && !Path.IsPathRooted(path) && !Hnc.Util.PathUtil.IsWebPath(path))
                    path = Path.Combine(ShownFolder, path);
                if (path.Length > 0)
                    paths.Add(path);
            }
            if (paths.Count == 0)
            {
                Screen.Show("? OK");
                return false;
            }
            if (FileOkClick != null && FileOkClick.GetInvocationList().Cast<FileOkClickHandler>().Any(handler => !handler(this)))
            {
                paths.Clear();
                return false;
            }
            string dir = Path.GetDirectoryName(paths[0]);
            if (!string.IsNullOrEmpty(dir))
                lastFolders[dialogType] = dir;
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

namespace Hnc.Controls
{
    /// <summary>The framework gives the file dialogs their texts.</summary>
    public partial class Framework : HncBaseModule.IStringSiteCli
    {
    }
}

namespace Hnc.Controls.Views
{
}

namespace Hnc.Frame
{
    public partial class FrameManager
    {
        /// <summary>Disables the program's windows while a file dialog is up; headless there is nothing to disable.</summary>
        public void DisableAllFrames() { }

        public void EnableAllFrames() { }
    }
}

namespace Hnc.Util
{
    public static partial class PathUtil
    {
        /// <summary>Whether a path is a web address rather than a file of this machine.</summary>
        public static bool IsWebPath(string path)
        {
            Uri uri;
            return Uri.TryCreate(path, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeFtp);
        }
    }
}

namespace Hnc.Office.Util
{
    public static partial class ImageFilterUtil
    {
        /// <summary>The picture types the framework's loaded image filters read, each "text|pattern".</summary>
        private static readonly string[] loaded =
        {
            "PNG (*.png)|*.png", "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg", "BMP (*.bmp)|*.bmp", "GIF (*.gif)|*.gif",
            "TIFF (*.tif;*.tiff)|*.tif;*.tiff", "Windows Metafile (*.wmf;*.emf)|*.wmf;*.emf",
        };

        /// <summary>The open filter of the loaded image types: every picture first, then each type.</summary>
        public static string GetLoadedImageFilter(Hnc.Controls.Manager.StringManager stringManager)
        {
            string all = string.Join(";", loaded.Select(f => f.Substring(f.IndexOf('|') + 1)));
            return "Pictures|" + all + "|" + string.Join("|", loaded);
        }
    }

    public partial class OfficeRecentManager
    {
        private List<KeyValuePair<string, string>> saveAsPdfOption = new List<KeyValuePair<string, string>>();

        /// <summary>The PDF save options last confirmed, as key and value.</summary>
        public void GetSaveAsPdfOption(ref List<KeyValuePair<string, string>> optionList)
        {
            optionList.AddRange(saveAsPdfOption);
        }

        public void SetSaveAsPdfOption(List<KeyValuePair<string, string>> optionList)
        {
            saveAsPdfOption = new List<KeyValuePair<string, string>>(optionList);
        }
    }
}
