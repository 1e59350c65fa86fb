// Stand-in for the maker's UI framework, headless: what the print and page setup dialogs use of it (tabs,
// buttons bound as check boxes, spin, combo and list members, the print dialog's printer list with its
// printer info and print events, and the watermark store of the recent manager).
using System;
using System.Collections.Generic;
using System.Linq;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;

namespace Hnc.Controls.Widgets
{
    /// <summary>A Tab is also selectable as ISelectEditable.</summary>
    public partial class Tab : ISelectEditable
    {
        DataSource ISelectEditable.ItemsSource { get { return null; } set { } }
    }

    public partial class Spin
    {
        /// <summary>Raised when the spin takes the focus; headless the screen gives focus to text boxes only.</summary>
        public event EventHandler GotFocused;

        /// <summary>Selects the text of the number box; headless there is no selection to show.</summary>
        public void SelectAll()
        {
        }
    }

    public partial class Combo
    {
        private SelectionBinding binding;

        /// <summary>The number kept with an item (its tag), or 0.</summary>
        public long GetItemData(int index)
        {
            var item = GetItemAt(index);
            return item == null || item.Tag == null ? 0 : Convert.ToInt64(item.Tag, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The place of the item with this caption, or -1.</summary>
        public int GetItemIndex(string caption)
        {
            return items.FindIndex(i => i.Caption == caption);
        }

        public void InsertItem(int index, Data data)
        {
            items.Insert(Math.Max(0, Math.Min(index, items.Count)), data);
            if (selectedIndex >= index)
                selectedIndex++;
        }

        /// <summary>Raised whenever the selection changes, by the user or by code, for what keeps the dialog's
        /// set in step.</summary>
        public event EventHandler BindCommanding
        {
            add { (binding ?? (binding = new SelectionBinding(this, () => SelectedIndex))).Add(value); }
            remove { if (binding != null) binding.Remove(value); }
        }
    }

    public partial class List
    {
        /// <summary>Raised when the list's context menu is asked for; headless there is no right button.</summary>
        public event EventHandler ExecuteContextMenu;
    }
}

namespace Hnc.Controls.Views
{
    public partial class Dialog
    {
        /// <summary>Whether the framework keeps the dialog for reuse instead of disposing it.</summary>
        public bool IsCacheable { get; set; }
    }
}

namespace Hnc.Office.Dlg
{
    public static partial class Binder
    {
        /// <summary>Binds a button that stays pressed (page direction, page order) as a check box.</summary>
        public static void BindCheck(Button button, HncParameterSetModule.HncParameterSet set, int itemId, bool threeState)
        {
            BindCheck(new PressedButton(button), set, itemId, threeState);
        }

        private sealed class PressedButton : ICheckable
        {
            private readonly Button button;

            public PressedButton(Button button)
            {
                this.button = button;
            }

            public bool? IsChecked
            {
                get { return button.IsChecked; }
                set { button.IsChecked = value; }
            }

            public bool IsEnabled
            {
                get { return button.IsEnabled; }
                set { button.IsEnabled = value; }
            }

            public event EventHandler Commanding
            {
                add { button.Commanding += value; }
                remove { button.Commanding -= value; }
            }
        }
    }

    /// <summary>A printer of the print dialog's list: its name and status.</summary>
    public partial class PrinterInfo
    {
        private HncOfficeModule.PrinterStatusFlag status;

        public string Name { get; internal set; }

        public HncOfficeModule.PrinterStatusFlag Status
        {
            get { return status; }
            set
            {
                status = value;
                if (StatusChanged != null)
                    StatusChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler StatusChanged;
    }

    /// <summary>A print asked for from the printer list (its context menu): the entry to print on.</summary>
    public partial class PrintEventArgs : EventArgs
    {
        public int Index { get; set; }
    }

    /// <summary>Fills the print dialog's printer list: entry 0 that adds a printer (and selects none), the printers,
    /// then the save-as-PDF entry (IDS_SavePDF); the first printer is selected. SelectedPrinter follows the list.</summary>
    public partial class PrinterListHelper : IDisposable
    {
        private readonly Engine engine;
        private readonly List list;
        private readonly PrinterInfo selected = new PrinterInfo();

        public PrinterListHelper(Engine engine, List list)
        {
            this.engine = engine;
            this.list = list;
            list.RemoveAll();
            list.AddItem(new Data("Add Printer"));
            foreach (var name in HclAppModule.HclPrinterManagerProxy.Printers)
                list.AddItem(new Data(name));
            list.AddItem(new Data(engine.StringManager.GetString("IDS_SavePDF")));
            list.SelectedIndex = 1;
            OnCommanding();
        }

        /// <summary>The printer of the selected entry (the same object throughout; its name follows the list).</summary>
        public PrinterInfo SelectedPrinter
        {
            get { return selected; }
        }

        /// <summary>Raised when the user prints from the list's context menu; headless there is none.</summary>
        public event EventHandler PrintCommand;

        /// <summary>The list's selection changed: SelectedPrinter takes the entry. True when the helper handled
        /// the command itself: entry 0 opens the system's window to add a printer (headless there is none).</summary>
        public bool OnCommanding()
        {
            var item = list.SelectedItem;
            selected.Name = item == null ? "" : item.Caption;
            return list.SelectedIndex == 0;
        }

        /// <summary>A double click on an entry; true when the helper handled it itself (none headless).</summary>
        public bool OnItemDoubleClick()
        {
            OnCommanding();
            return false;
        }

        /// <summary>The list's context menu; headless none is shown.</summary>
        public void OnContextMenu()
        {
        }

        /// <summary>The text the dialog shows for a printer status.</summary>
        public void GetStatusMessage(ref string message, HncOfficeModule.PrinterStatusFlag status)
        {
            message = status == HncOfficeModule.PrinterStatusFlag.Offine ? "Offline" : "Ready";
        }

        public void Dispose()
        {
        }
    }
}

namespace Hnc.Office.Util
{
    /// <summary>The print dialog's last watermark (type, picture and text settings) and its recent pictures, per
    /// application, kept in memory.</summary>
    public partial class OfficeRecentManager
    {
        public enum WatermarkInfoType
        {
            PICTURE_WATERMARK_FILE_NAME,
            PICTURE_WATERMARK_SCALE,
            PICTURE_WATERMARK_BLACK_ONLY,
            PICTURE_WATERMARK_WASHOUT,
            WATERMARK_PICTURE_ROTATE_ANGLE,
            PICTURE_WATERMARK_CONTRAST_VALUE,
            PICTURE_WATERMARK_BRIGHT_VALUE,
            TEXT_WATERMARK_TEXT,
            TEXT_WATERMARK_CORLOR,
            TEXT_WATERMARK_TYPE,
            TEXT_WATERMARK_BLACK_ONLY,
            TEXT_WATERMARK_SRIP_ANGLE,
            TEXT_WATERMARK_WATERWORK,
            TEXT_WATERMARK_TRANSPARENCY,
            TEXT_WATERMARK_OUTLINE_FONT,
            TEXT_WATERMARK_SIZE,
        }

        private static readonly Dictionary<string, int> watermarkTypes = new Dictionary<string, int>();
        private static readonly Dictionary<string, IDictionary<WatermarkInfoType, string>> pictureWatermarks = new Dictionary<string, IDictionary<WatermarkInfoType, string>>();
        private static readonly Dictionary<string, IDictionary<WatermarkInfoType, string>> textWatermarks = new Dictionary<string, IDictionary<WatermarkInfoType, string>>();
        private static readonly Dictionary<string, List<string>> watermarkPictures = new Dictionary<string, List<string>>();

        /// <summary>The last watermark type, or null when none was kept.</summary>
        public int? GetWatermakrType(string appName)
        {
            int type;
            return watermarkTypes.TryGetValue(appName ?? "", out type) ? type : (int?)null;
        }

        public void SetWatermarkType(string appName, int type)
        {
            watermarkTypes[appName ?? ""] = type;
        }

        public IDictionary<WatermarkInfoType, string> GetPictureWatermarkInfo(string appName)
        {
            IDictionary<WatermarkInfoType, string> info;
            return pictureWatermarks.TryGetValue(appName ?? "", out info) ? new Dictionary<WatermarkInfoType, string>(info) : null;
        }

        public void SetPictureWatermarkInfo(string appName, IDictionary<WatermarkInfoType, string> info)
        {
            pictureWatermarks[appName ?? ""] = new Dictionary<WatermarkInfoType, string>(info);
        }

        public IDictionary<WatermarkInfoType, string> GetTextWatermarkInfo(string appName)
        {
            IDictionary<WatermarkInfoType, string> info;
            return textWatermarks.TryGetValue(appName ?? "", out info) ? new Dictionary<WatermarkInfoType, string>(info) : null;
        }

        public void SetTextWatermarkInfo(string appName, IDictionary<WatermarkInfoType, string> info)
        {
            textWatermarks[appName ?? ""] = new Dictionary<WatermarkInfoType, string>(info);
        }

        /// <summary>Puts a watermark picture first in the recent list (once).</summary>
        public void AddPictureWatermarkFilePath(string appName, string path)
        {
            List<string> paths;
            if (!watermarkPictures.TryGetValue(appName ?? "", out paths))
                watermarkPictures[appName ?? ""] = paths = new List<string>();
            paths.Remove(path);
            paths.Insert(0, path);
        }

        /// <summary>The recent watermark pictures, the last used first.</summary>
        public IList<string> GetPictureWatermarkFilePaths(string appName)
        {
            List<string> paths;
            return watermarkPictures.TryGetValue(appName ?? "", out paths) ? paths.ToList() : new List<string>();
        }
    }
}
