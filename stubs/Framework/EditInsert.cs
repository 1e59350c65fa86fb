// Stand-in for the maker's UI framework, headless: what the fill, paste, insert, hyperlink and unit
// convert dialogs use (tabs, bookmarks, combo and edit members, the recent web, e-mail and file lists,
// the program's options) and the framework's own dialogs they open: auto text, register auto text,
// symbols, clip art, and the OLE paste special dialog of the office module.
using System;
using System.Collections.Generic;
using System.Linq;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HncParameterSetModule;

namespace Hnc.Controls
{
    public partial class Framework
    {
        private readonly HashSet<string> options = new HashSet<string>();

        /// <summary>The program's command-line options that are on (e.g. "TFOffice").</summary>
        public ISet<string> Options { get { return options; } }

        public bool IsOption(string name) { return options.Contains(name); }
    }

    public partial class Image
    {
        /// <summary>An image read from a picture file; headless the file is not decoded.</summary>
        public Image(Engine engine, string path)
            : this(path)
        {
        }
    }
}

namespace Hnc.Controls.Views
{
    public partial class Dialog
    {
        /// <summary>Whether the dialog was shown and closed again.</summary>
        internal bool IsClosed { get { return closed; } }
    }
}

namespace Hnc.Controls.Widgets
{
    public partial interface ITextEditable
    {
        void Focus();
    }

    public partial interface ISelectEditable
    {
        DataSource ItemsSource { get; set; }
    }

    public partial class Radio
    {
        /// <summary>The captions of the radios of the group.</summary>
        DataSource ISelectEditable.ItemsSource
        {
            get { return new DataSource(Engine, Group.Select(r => new Data(r.Caption)).ToList()); }
            set
            {
                var group = Group;
                for (int i = 0; value != null && i < group.Count && i < value.Count; i++)
                    group[i].Caption = value.GetAt(i).Caption;
            }
        }
    }

    public partial class ListView
    {
        /// <summary>The first cell of each row; a new source makes one row per item.</summary>
        DataSource ISelectEditable.ItemsSource
        {
            get { return new DataSource(Engine, Enumerable.Range(0, RowCount).Select(r => new Data((string)GetItem(r))).ToList()); }
            set
            {
                Clear();
                foreach (var data in value ?? Enumerable.Empty<Data>())
                    AddRow(data.Caption);
            }
        }
    }

    /// <summary>A combo's text is a text widget's; a new text raises TextChanged.</summary>
    public partial class Combo : ITextable
    {
        public int SelectionStart { get; private set; }
        public int SelectionLength { get; private set; }

        public void Select(int start, int length)
        {
            SelectionStart = Math.Max(0, Math.Min(start, text.Length));
            SelectionLength = Math.Max(0, Math.Min(length, text.Length - SelectionStart));
        }

    }

    public partial class Edit
    {
        private bool typing;

        /// <summary>The caret: the end of the selection.</summary>
        public int CaretIndex
        {
            get { return SelectionStart + SelectionLength; }
            set { Select(value, 0); }
        }

        /// <summary>The user types the text: the caret is at its end when TextChanged comes.</summary>
        internal void Type(string value)
        {
            typing = true;
            try { Text = value; }
            finally { typing = false; }
        }
    }

    /// <summary>A link of the browser's bookmarks.</summary>
    public partial class BookmarkItem
    {
        public string Title { get; set; }
        public string Url { get; set; }
    }

    /// <summary>The tree of the browser's bookmarks; headless no browser lends its bookmarks, so it holds what
    /// is added. The user's choice raises Commanding.</summary>
    public partial class Bookmark : Widget, ISelectable
    {
        private int selectedIndex = -1;

        public Bookmark(Engine engine)
            : base(engine)
        {
        }

        public IList<BookmarkItem> Items { get; } = new List<BookmarkItem>();

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value >= 0 && value < Items.Count ? value : -1; }
        }

        public object SelectedItem { get { return selectedIndex < 0 ? null : Items[selectedIndex]; } }
    }
}

namespace Hnc.Office.Util
{
    /// <summary>The recent existing files, web addresses and e-mail addresses of the hyperlink dialog, the
    /// oldest first; one added again moves to the end.</summary>
    public partial class OfficeRecentManager
    {
        private readonly List<string> existingFiles = new List<string>();
        private readonly List<string> webAddresses = new List<string>();
        private readonly List<string> emailAddresses = new List<string>();

        private static void AddRecent(List<string> list, string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            list.Remove(value);
            list.Add(value);
        }

        public List<string> GetExistingFileList() { return existingFiles.ToList(); }
        public List<string> GetWebAddressList() { return webAddresses.ToList(); }
        public List<string> GetEmailAddressList() { return emailAddresses.ToList(); }
        public void AddExistingFilePath(string path) { AddRecent(existingFiles, path); }
        public void AddWebAddress(string address) { AddRecent(webAddresses, address); }
        public void AddEmailAddress(string address) { AddRecent(emailAddresses, address); }
        public void RemoveEmailAddressFromXml(string address) { emailAddresses.Remove(address); }
    }

    /// <summary>The suite's content shipped as internal add-ins (clip art and the like): a file is there when
    /// it exists; the download service is not here, so a download is only printed.</summary>
    public static partial class InternalAddin
    {
        public static bool HncExistInternalAddin(string path)
        {
            return System.IO.File.Exists(Hnc.Office.Dlg.PathUtil.PathToAbsolute(path));
        }

        public static void HncDownloadInternalAddin(string nameId)
        {
            Hnc.Foundation.UI.Screen.Show("[Download] " + nameId);
        }
    }
}

namespace Hnc.Office.Controls.Manager
{
    /// <summary>A file of content the user downloaded from the suite's content service.</summary>
    public partial class AssetFileInfo
    {
        public string Title { get; set; }
        public string FileName { get; set; }
    }

    /// <summary>The content service's list of downloaded assets; the service is not here, so the list is empty.</summary>
    public static partial class DramezaAssetInfoManager
    {
        public static List<AssetFileInfo> GetAssetFileInfo(string kind)
        {
            return new List<AssetFileInfo>();
        }
    }
}

namespace Hnc.Office.Dlg
{
    using Hnc.Controls;

    /// <summary>The framework's auto text dialog: the entries by name; OK puts the chosen entry's text in item 0.</summary>
    public partial class AutoTextDlg : ParameterSetDlg
    {
        private readonly List list;

        public AutoTextDlg(Engine engine)
            : base(engine, null)
        {
            list = new List(engine) { Id = "IDC_AutoTextList" };
            MainPanel.Add(list);
        }

        protected override void OnInitDialog()
        {
            var autoText = HncOfficeModule.AutoTextProxy.GetInstance();
            list.RemoveAll();
            foreach (var name in autoText.Names)
                list.AddItem(new Data(name));
            list.SelectedIndex = 0;
        }

        protected override void OnOK()
        {
            if (list.SelectedIndex < 0)
                return;
            Set.SetString(0, HncOfficeModule.AutoTextProxy.GetInstance().GetText(list.SelectedIndex));
            base.OnOK();
        }
    }

    /// <summary>The framework's dialog that registers a cell's text as auto text: its name (item 0) and text
    /// (item 2). With several cells selected, Ignore skips this cell and goes on with the next.</summary>
    public partial class RegisterAutoTextDlg : ParameterSetDlg
    {
        private readonly Edit name;
        private readonly Edit text;
        private readonly Button ignore;

        public RegisterAutoTextDlg(Engine engine)
            : base(engine, null)
        {
            name = new Edit(engine) { Id = "IDC_Name", MaxLength = HncOfficeModule.AutoTextProxy.GetInstance().MaxKeyLen() };
            text = new Edit(engine) { Id = "IDC_Text" };
            ignore = new Button(engine) { Id = "IDC_Ignore" };
            ignore.Commanding += (sender, e) => { Ignored = true; OnCancel(); };
            MainPanel.Add(name);
            MainPanel.Add(text);
            MainPanel.Add(ignore);
        }

        public bool MultiSelected { get; set; }
        public bool Ignored { get; private set; }

        protected override void OnInitDialog()
        {
            Ignored = false;
            ignore.Visibility = MultiSelected ? Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Collapsed;
            name.Text = Set.GetString(0);
            text.Text = Set.GetString(2);
        }

        protected override void OnOK()
        {
            Set.SetString(0, name.Text);
            Set.SetString(2, text.Text);
            base.OnOK();
        }
    }

    /// <summary>The framework's symbol table: OK puts the chosen symbol in item 0.</summary>
    public partial class InsertSymbolDlg : ParameterSetDlg
    {
        private const string Symbols = "※☆★○●◎◇◆□■△▲▽▼→←↑↓↔〒§¶†‡";
        private readonly List list;

        public InsertSymbolDlg(Engine engine)
            : base(engine, null)
        {
            list = new List(engine) { Id = "IDC_SymbolList" };
            foreach (char symbol in Symbols)
                list.AddItem(new Data(symbol.ToString()));
            MainPanel.Add(list);
        }

        protected override void OnOK()
        {
            if (list.SelectedItem == null)
                return;
            Set.SetString(0, list.SelectedItem.Caption);
            base.OnOK();
        }
    }

    /// <summary>The framework's clip art dialog: a tab for the standard, shared and downloaded clip art, each
    /// with its categories and pictures, which the site (the application) loads. OK puts the chosen picture's
    /// path in item 0 as an array of one; a modeless dialog has the site insert it at once.</summary>
    public partial class InsertClipartDlg : ParameterSetDlg
    {
        /// <summary>What the application does for the dialog.</summary>
        public interface IInsertClipartSite
        {
            bool LoadCategoryList(TabType type);
            bool LoadImageList(TabType type);
            bool LoadDownloadContentsList();
            bool InitKeySearch();
            void InsertClipart();
            void SetSelectMouseMode();
        }

        public enum TabType
        {
            Standard,
            Shared,
            Download,
        }

        private readonly Tab tab;

        public InsertClipartDlg(Engine engine)
            : base(engine, null)
        {
            tab = new Tab(engine) { Id = "IDC_ClipartTab" };
            StandardCategoryList = new List(engine) { Id = "IDC_StandardCategoryList" };
            StandardImageList = new List(engine) { Id = "IDC_StandardImageList" };
            SharedCategoryList = new List(engine) { Id = "IDC_SharedCategoryList" };
            SharedImageList = new List(engine) { Id = "IDC_SharedImageList" };
            DownloadImageList = new List(engine) { Id = "IDC_DownloadImageList" };
            tab.Add(Page(engine, "IDC_StandardTab", StandardCategoryList, StandardImageList));
            tab.Add(Page(engine, "IDC_SharedTab", SharedCategoryList, SharedImageList));
            tab.Add(Page(engine, "IDC_DownloadTab", DownloadImageList));
            MainPanel.Add(tab);
            tab.Commanding += (sender, e) => LoadTab();
            StandardCategoryList.Commanding += (sender, e) => { if (Site != null) Site.LoadImageList(TabType.Standard); };
            SharedCategoryList.Commanding += (sender, e) => { if (Site != null) Site.LoadImageList(TabType.Shared); };
        }

        private static TabItem Page(Engine engine, string id, params View[] views)
        {
            var page = new TabItem(engine) { Id = id };
            foreach (var view in views)
                page.Add(view);
            return page;
        }

        public IInsertClipartSite Site { get; set; }

        /// <summary>The sections of the catalog that hold the suite's and the user's clip art.</summary>
        public string SysSectionName { get { return "System"; } }
        public string UserSectionName { get { return "User"; } }
        public string DownloadClipartDirectory { get { return @"${UserData}\Clipart\Download\"; } }

        public List StandardCategoryList { get; private set; }
        public List StandardImageList { get; private set; }
        public List SharedCategoryList { get; private set; }
        public List SharedImageList { get; private set; }
        public List DownloadImageList { get; private set; }

        private TabType CurrentTab { get { return (TabType)Math.Max(0, tab.SelectedIndex); } }

        private void LoadTab()
        {
            if (Site == null)
                return;
            if (CurrentTab == TabType.Download)
                Site.LoadDownloadContentsList();
            else if (Site.LoadCategoryList(CurrentTab))
                Site.LoadImageList(CurrentTab);
        }

        protected override void OnInitDialog()
        {
            if (Site != null)
                Site.InitKeySearch();
            LoadTab();
        }

        protected override void OnOK()
        {
            var images = CurrentTab == TabType.Standard ? StandardImageList : CurrentTab == TabType.Shared ? SharedImageList : DownloadImageList;
            if (images.SelectedItem == null)
                return;
            var paths = new HncParameterArray(1);
            paths.SetString(0, images.SelectedItem.Tag as string);
            Set.SetItemArray(0, paths);
            if (IsModeless && Site != null)
            {
                Site.InsertClipart();
                Site.SetSelectMouseMode();
            }
            base.OnOK();
        }
    }
}

namespace HursOfficeModule
{
    /// <summary>What the user chose in the OLE paste special dialog.</summary>
    public partial class OLEInfo
    {
        /// <summary>Paste (2) or paste link (4), as the Windows dialog's flags.</summary>
        public uint SelectedType { get; set; }
        public int ClipboardFormat { get; set; }
        /// <summary>Content (1) or as an icon (4).</summary>
        public int DrawAspect { get; set; }
        public string IconPath { get; set; }
        public int IconMM { get; set; }
        public int IconWidth { get; set; }
        public int IconHeight { get; set; }
    }

    /// <summary>The office module's OLE paste special dialog (a wrapper of the Windows one), headless: ShowDialog
    /// prints the caption and the formats added ("%s" stands for the object on the clipboard), then reads
    /// Format=n, Link=true/false (formats that can be linked), Icon=true/false (formats that can show as an
    /// icon), OK and Cancel; the end of input is Cancel.</summary>
    public partial class PasteSpecialOLEDlg : IDisposable
    {
        private sealed class Format
        {
            public int Cf;
            public uint Tymed;
            public string Desc;
            public bool CanIcon, CanLink;
        }

        private readonly List<Format> formats = new List<Format>();
        private string caption = "Paste Special";

        public PasteSpecialOLEDlg(IntPtr parent)
        {
        }

        public OLEInfo SelectedOLEInfo { get; private set; }

        public void AddFormat(int cf, uint tymed, string desc, bool canIcon, bool canLink)
        {
            formats.Add(new Format { Cf = cf, Tymed = tymed, Desc = desc, CanIcon = canIcon, CanLink = canLink });
        }

        public void SetCaption(string text) { caption = text; }

        public bool ShowDialog()
        {
            Hnc.Foundation.UI.Screen.Show("[PasteSpecialOLEDlg] " + caption);
            for (int i = 0; i < formats.Count; i++)
                Hnc.Foundation.UI.Screen.Show("  " + i + ": " + (formats[i].Desc ?? "").Replace("%s", "Object") + (formats[i].CanLink ? " (link)" : ""));
            Hnc.Foundation.UI.Screen.Show("  (Format=n / Link=true / Icon=true / OK / Cancel)");
            int selected = formats.Count > 0 ? 0 : -1;
            bool link = false, icon = false;
            for (string line; (line = Hnc.Foundation.UI.Screen.Read()) != null;)
            {
                int eq = line.IndexOf('=');
                string key = eq > 0 ? line.Substring(0, eq).Trim() : line, value = eq > 0 ? line.Substring(eq + 1).Trim() : null;
                int index;
                bool on;
                if (string.Equals(line, "OK", StringComparison.OrdinalIgnoreCase))
                {
                    SelectedOLEInfo = selected < 0 ? null : new OLEInfo
                    {
                        SelectedType = link ? 4u : 2u,
                        ClipboardFormat = formats[selected].Cf,
                        DrawAspect = icon ? 4 : 1,
                        IconPath = "",
                    };
                    return true;
                }
                if (string.Equals(line, "Cancel", StringComparison.OrdinalIgnoreCase))
                    return false;
                if (key == "Format" && int.TryParse(value, out index) && index >= 0 && index < formats.Count)
                {
                    selected = index;
                    link &= formats[index].CanLink;
                    icon &= formats[index].CanIcon;
                }
                else if (key == "Link" && bool.TryParse(value, out on) && selected >= 0 && (!on || formats[selected].CanLink))
                    link = on;
                else if (key == "Icon" && bool.TryParse(value, out on) && selected >= 0 && (!on || formats[selected].CanIcon))
                    icon = on;
                else
                    Hnc.Foundation.UI.Screen.Show("? " + line);
            }
            return false;
        }

        public void Dispose()
        {
        }
    }
}
