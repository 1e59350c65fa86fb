// Stand-in for the maker's UI framework, headless: what the options dialogs use of it (a tab's BindCommanding,
// list members, the beep, the default unit, a colour's value, the recent manager's launcher and font notice
// settings, program options), the framework's own dialogs they open (language settings, add-in manager,
// usability data, about, remove search history) and the logo path of the splash screen.
using System;
using System.Collections.Generic;
using System.IO;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;

namespace Hnc.Controls.Widgets
{
    public partial class Tab
    {
        private SelectionBinding binding;

        /// <summary>Raised whenever the chosen page changes, by the user or by code.</summary>
        public event EventHandler BindCommanding
        {
            add { (binding ?? (binding = new SelectionBinding(this, () => SelectedIndex))).Add(value); }
            remove { if (binding != null) binding.Remove(value); }
        }
    }

    public partial class List
    {
        /// <summary>Puts an item at the index; a selection at or after it moves down with its item.</summary>
        public void InsertItem(int index, Data data)
        {
            index = Math.Max(0, Math.Min(index, items.Count));
            items.Insert(index, data);
            if (selectedIndex >= index)
                selectedIndex++;
            NotifyValueChanged();
        }

        /// <summary>Scrolls the last item into view; headless nothing scrolls.</summary>
        public void ScrollToBottom()
        {
        }
    }

    public partial class ColorInfo
    {
        /// <summary>The colour, under the name the options dialog reads.</summary>
        public System.Windows.Media.Color ArgbValue
        {
            get { return Argb; }
            set { Argb = value; }
        }
    }
}

namespace Hnc.Controls
{
    /// <summary>The system's sounds; headless a sound is printed.</summary>
    public static partial class SystemSounds
    {
        public enum Type
        {
            Beep,
            Asterisk,
            Exclamation,
        }

        public static void Play(Type type)
        {
            Hnc.Foundation.UI.Screen.Show("[" + type + "]");
        }
    }

    public partial class Engine
    {
        /// <summary>The unit the program shows lengths in.</summary>
        public Hnc.Controls.Native.UnitType DefaultUnit { get; set; } = Hnc.Controls.Native.UnitType.Point;
    }

    public partial class Framework
    {
        /// <summary>Turns a program option on (a value other than 0) or off.</summary>
        public void SetOption(string name, int value)
        {
            if (value != 0)
                options.Add(name);
            else
                options.Remove(name);
        }
    }
}

namespace Hnc.Controls.Manager
{
    public partial class RecentManager
    {
        private readonly HashSet<string> launcherDontShowAgain = new HashSet<string>();

        /// <summary>Whether the launcher is not to be shown when the application starts.</summary>
        public bool GetLauncherDontShowAgain(string appName)
        {
            return launcherDontShowAgain.Contains(appName ?? "");
        }

        public void AddLauncherDontShowAgain(string appName, bool dontShowAgain)
        {
            if (dontShowAgain)
                launcherDontShowAgain.Add(appName ?? "");
            else
                launcherDontShowAgain.Remove(appName ?? "");
        }

        /// <summary>Whether the user is told when a document uses a font without a licence.</summary>
        public bool IsNotifyUnLicenseFont { get; set; } = true;
    }
}

namespace Hnc.Office.Dlg
{
    /// <summary>The framework's add-in manager: the suite's add-ins installed (none here).</summary>
    public partial class AddonManagerDlg : Hnc.Controls.Views.Dialog
    {
        public AddonManagerDlg(Engine engine)
            : base(engine, null)
        {
            MainPanel.Add(new List(engine) { Id = "IDC_AddonList" });
        }
    }

    /// <summary>The framework's page about the usability data the program collects.</summary>
    public partial class MoreViewDlg : Hnc.Controls.Views.Dialog
    {
        public MoreViewDlg(Engine engine)
            : base(engine, null)
        {
        }
    }

    /// <summary>The framework's about dialog: the program's path (item 1), version (items 2 to 4), system (5),
    /// licence file (6), serial number (7), legal notice (8) and logo (0), each shown where the set has it.</summary>
    public partial class AboutDlg : ParameterSetDlg
    {
        private static readonly string[] Ids = { "IDC_Logo", "IDC_AppPath", "IDC_MajorVer", "IDC_MinorVer", "IDC_BuildVer",
            "IDC_OSVersion", "IDC_LicensePath", "IDC_SerialNumber", "IDC_LegalNotice" };

        public AboutDlg(Engine engine)
            : base(engine, null)
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            for (int item = 0; item < Ids.Length; item++)
                if (Set.ItemExist(item))
                    MainPanel.Add(new Label(Engine, Set.GetString(item)) { Id = Ids[item] });
        }
    }

    /// <summary>The framework's dialog that removes the search history: the entries (item 0, each text 2 and
    /// check 3); OK checks the chosen entry for removal, or every entry with IDC_SelectAll (item 4).</summary>
    public partial class RemoveSearchHistoryDlg : ParameterSetDlg
    {
        private readonly List list;
        private readonly Check selectAll;

        public RemoveSearchHistoryDlg(Engine engine)
            : base(engine, null)
        {
            list = new List(engine) { Id = "IDC_HistoryList" };
            selectAll = new Check(engine) { Id = "IDC_SelectAll" };
            MainPanel.Add(list);
            MainPanel.Add(selectAll);
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            var entries = Set.GetItemArray(0);
            for (int i = 0; entries != null && i < entries.GetCount(); i++)
                list.AddItem(new Data(entries.GetItemSet(i).GetString(2)));
        }

        protected override void OnOK()
        {
            var entries = Set.GetItemArray(0);
            for (int i = 0; entries != null && i < entries.GetCount(); i++)
                entries.GetItemSet(i).SetInt(3, selectAll.IsChecked == true || i == list.SelectedIndex ? 1 : 0);
            Set.SetInt(4, selectAll.IsChecked == true ? 1 : 0);
            base.OnOK();
        }
    }
}

namespace Hnc.Office.Dlg.Other_Dlg
{
    /// <summary>The framework's language settings dialog; it applies its own changes.</summary>
    public partial class LanguageSettingsDlg : Hnc.Controls.Views.Dialog
    {
        public LanguageSettingsDlg(Engine engine)
            : base(engine, null)
        {
        }
    }
}

namespace Hnc.SplashScreen
{
    /// <summary>The splash screen of the suite's programs.</summary>
    public static partial class SplashScreen
    {
        /// <summary>The path of a picture of the application's resource folder, or null when it has none.</summary>
        public static string GetImageUri(string appName, string uxXmlName, string defaultUxXmlName, string cultureName, bool isRtl, string exeDir, string fileName)
        {
            string path = Path.Combine(exeDir ?? "", "res", appName ?? "", fileName ?? "");
            return File.Exists(path) ? path : null;
        }
    }
}
