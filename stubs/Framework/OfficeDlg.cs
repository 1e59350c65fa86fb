// Stand-in for the maker's office dialog framework, headless (Hnc.Office.Dlg, Hnc.Office.Util).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Hnc.Controls;
using Hnc.Controls.Views;
using HncParameterSetModule;

namespace Hnc.Office.Dlg
{
    /// <summary>Turns an engine set into a dialog set and back.</summary>
    public interface IParameterSetConverter
    {
        HncParameterSet ToDlgSet(HncParameterSet engineSet);
        HncParameterSet ToEngineSet(HncParameterSet dlgSet);
    }

    /// <summary>Maps items of the engine's set to items of the dialog's set, in the directions given.</summary>
    public partial class ParameterSetConverter : IParameterSetConverter
    {
        [Flags]
        public enum ConvertDir
        {
            EngineToDlg = 1,
            DlgToEngine = 2,
            Both = EngineToDlg | DlgToEngine,
        }

        private class Row
        {
            public int DlgItem, DlgType, EngineItem, EngineType;
            public bool IsRequired;
            public ConvertDir Dir;
        }

        private readonly List<Row> rows = new List<Row>();
        private readonly int dlgSetId;
        private readonly int engineSetId;

        public ParameterSetConverter(int dlgSetId, int engineSetId)
        {
            this.dlgSetId = dlgSetId;
            this.engineSetId = engineSetId;
        }

        public void Add(long dlgItemId, int dlgType, long engineItemId, int engineType, bool isRequired, ConvertDir dir)
        {
            rows.Add(new Row { DlgItem = (int)dlgItemId, DlgType = dlgType, EngineItem = (int)engineItemId, EngineType = engineType, IsRequired = isRequired, Dir = dir });
        }

        public void Add(long dlgItemId, HncParameterType dlgType, long engineItemId, HncParameterType engineType, bool isRequired, ConvertDir dir)
        {
            Add(dlgItemId, (int)dlgType, engineItemId, (int)engineType, isRequired, dir);
        }

        public HncParameterSet ToDlgSet(HncParameterSet engineSet)
        {
            var dlgSet = new HncParameterSet(dlgSetId);
            foreach (var row in rows)
                if ((row.Dir & ConvertDir.EngineToDlg) != 0 && engineSet != null && engineSet.ItemExist(row.EngineItem))
                    Hand(engineSet.GetItem(row.EngineItem), dlgSet, row.DlgItem);
            return dlgSet;
        }

        public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
        {
            var engineSet = new HncParameterSet(engineSetId);
            ToEngineSet(dlgSet, engineSet);
            return engineSet;
        }

        /// <summary>Writes the dialog's values into the given engine set.</summary>
        public void ToEngineSet(HncParameterSet dlgSet, HncParameterSet engineSet)
        {
            foreach (var row in rows)
                if ((row.Dir & ConvertDir.DlgToEngine) != 0 && dlgSet != null && dlgSet.ItemExist(row.DlgItem))
                    Hand(dlgSet.GetItem(row.DlgItem), engineSet, row.EngineItem);
        }

        /// <summary>Puts a value into the other set: an array by reference (what one side writes into it the other
        /// reads), anything else as a copy.</summary>
        private static void Hand(object value, HncParameterSet target, int itemId)
        {
            if (value is HncParameterArray)
                target.SetItemArray(itemId, (HncParameterArray)value);
            else
                target.SetItem(itemId, value);
        }
    }

    /// <summary>A dialog that works on a parameter set.</summary>
    public partial class ParameterSetDlg : Hnc.Controls.Views.Dialog
    {
        public ParameterSetDlg(Engine engine, string uxXmlPath)
            : base(engine, uxXmlPath)
        {
        }

        public HncParameterSet Set { get; set; }

        /// <summary>OK writes the bound widgets back into the set, then closes.</summary>
        protected override void OnOK()
        {
            if (!OnCheckValidateValue())
                return;
            Binder.Apply(Set);
            base.OnOK();
        }

        protected override void Dispose(bool disposing)
        {
            Binder.Release(Set);
            base.Dispose(disposing);
        }
    }

    /// <summary>Binds widgets to items of a dialog's set: each widget is filled from its item now, and
    /// the item follows the widget whenever its value changes. On OK an item the set still lacks gets the
    /// widget's value; what the dialog wrote itself is not written over.</summary>
    public static partial class Binder
    {
        private sealed class Binding
        {
            public HncParameterSet Set;
            public int ItemId;
            public Func<object> Read;
            public Action Write;
            public object Last;
        }

        private static readonly List<Binding> bindings = new List<Binding>();

        static Binder()
        {
            View.ValueChanged += Follow;
        }

        private static void Add(HncParameterSet set, int itemId, Func<object> read, Action write)
        {
            if (set != null)
                bindings.Add(new Binding { Set = set, ItemId = itemId, Read = read, Write = write, Last = read() });
        }

        /// <summary>Writes each bound widget whose value changed into its set.</summary>
        private static void Follow()
        {
            foreach (var binding in bindings.ToList())
            {
                object value = binding.Read();
                if (Equals(value, binding.Last))
                    continue;
                binding.Last = value;
                binding.Write();
            }
        }

        public static void BindEdit(Hnc.Controls.Widgets.ITextEditable edit, HncParameterSet set, int itemId, bool isNumber)
        {
            var text = edit as Hnc.Controls.Widgets.ITextable;
            if (text == null || set == null)
                return;
            if (set.ItemExist(itemId))
                text.Text = set.GetString(itemId);
            Add(set, itemId, () => text.Text, () => set.SetString(itemId, text.Text));
        }

        public static void BindText(Hnc.Controls.Widgets.ITextable text, HncParameterSet set, int itemId)
        {
            if (text == null || set == null)
                return;
            if (set.ItemExist(itemId))
                text.Text = set.GetString(itemId);
            Add(set, itemId, () => text.Text, () => set.SetString(itemId, text.Text));
        }

        public static void BindNumberEdit(Hnc.Controls.Widgets.INumberEditable number, HncParameterSet set, int itemId, int type)
        {
            if (number == null || set == null)
                return;
            if (set.ItemExist(itemId))
                number.Cur = set.GetDouble(itemId);
            Add(set, itemId, () => number.Cur, () => set.SetDouble(itemId, number.Cur));
        }

        public static void BindCheck(Hnc.Controls.Widgets.ICheckable check, HncParameterSet set, int itemId, bool threeState = false)
        {
            if (check == null || set == null)
                return;
            if (set.ItemExist(itemId))
            {
                int value = set.GetInt(itemId);
                check.IsChecked = threeState && value > 1 ? (bool?)null : value != 0;
            }
            Add(set, itemId, () => check.IsChecked, () => set.SetUInt(itemId, check.IsChecked == null ? 2 : check.IsChecked.Value ? 1 : 0));
        }

        public static void BindSelect(Hnc.Controls.Widgets.ISelectEditable select, HncParameterSet set, int itemId, int type)
        {
            if (select == null || set == null)
                return;
            if (set.ItemExist(itemId))
                select.SelectedIndex = set.GetInt(itemId);
            Add(set, itemId, () => select.SelectedIndex, () => set.SetInt(itemId, select.SelectedIndex));
        }

        /// <summary>On OK: gives each item the set still lacks its widget's value, then lets the set go.</summary>
        public static void Apply(HncParameterSet set)
        {
            foreach (var binding in bindings.Where(b => b.Set == set).ToList())
                if (!set.ItemExist(binding.ItemId))
                    binding.Write();
            Release(set);
        }

        public static void Release(HncParameterSet set)
        {
            bindings.RemoveAll(b => b.Set == set);
        }
    }

    public partial class SpellingDlg : ParameterSetDlg
    {
        public SpellingDlg(Hnc.Frame.FrameEngine frameEngine)
            : base(frameEngine.ControlEngine, "spelling_dlg.xml")
        {
        }
    }

    /// <summary>Creates dialogs by class name and keeps the modeless ones.</summary>
    public partial class DlgFactory
    {
        public DlgFactory(Engine engine)
        {
            Engine = engine;
        }

        public Engine Engine { get; private set; }

        /// <summary>The framework's own dialog of that name; one with no class here is the plain set dialog.</summary>
        public virtual ParameterSetDlg Create(string dlgName)
        {
            return Create(typeof(DlgFactory).Assembly, dlgName) ?? new PlainSetDlg(Engine, dlgName);
        }

        public ParameterSetDlg Create(Assembly assembly, string dlgName)
        {
            return TypeFinder.CreateByName<ParameterSetDlg>(assembly, dlgName, Engine);
        }

        /// <summary>A dialog kept for its name and not on screen; one that is shown belongs to its own actor.</summary>
        public ParameterSetDlg FindCachedDlg(string dlgName)
        {
            var dlg = Engine.DlgManager.GetModeless(dlgName) as ParameterSetDlg;
            return dlg != null && !dlg.IsShown ? dlg : null;
        }
    }

    public partial class OfficeEditExtSite
    {
        public OfficeEditExtSite(Engine engine)
        {
            Engine = engine;
        }

        public Engine Engine { get; private set; }
    }
}

namespace Hnc.Office.Util
{
    /// <summary>The application's settings store, kept in memory for the process.</summary>
    public static partial class IniManager
    {
        private static readonly Dictionary<string, List<XElement>> store = new Dictionary<string, List<XElement>>();

        private static List<XElement> List(string appName, string section, string element)
        {
            string key = appName + "/" + section + "/" + element;
            List<XElement> list;
            if (!store.TryGetValue(key, out list))
                store[key] = list = new List<XElement>();
            return list;
        }

        public static void Clear(string appName, string section, string element, bool common)
        {
            List(appName, section, element).Clear();
        }

        public static void AddData(string appName, string section, string element, string[] tags, string[] data, bool common)
        {
            var e = new XElement(element);
            for (int i = 0; i < tags.Length && i < data.Length; i++)
                e.Add(new XElement(tags[i], data[i]));
            List(appName, section, element).Add(e);
        }

        public static int GetElementCount(string appName, string section, string element, bool common)
        {
            return List(appName, section, element).Count;
        }

        public static string GetElement(string appName, string section, string element, int index, bool common)
        {
            var list = List(appName, section, element);
            return index >= 0 && index < list.Count ? list[index].ToString() : null;
        }
    }

    /// <summary>Recent files and folders of the office dialogs.</summary>
    public partial class OfficeRecentManager : Hnc.Controls.Manager.RecentManager
    {
        /// <summary>The values of the tags of one stored element, or null when it does not parse.</summary>
        protected List<string> XmlToData(string xml, string[] tags)
        {
            if (string.IsNullOrEmpty(xml))
                return null;
            try
            {
                var e = XElement.Parse(xml);
                var values = tags.Select(t => (string)e.Element(t)).ToList();
                return values.Any(v => v == null) ? null : values;
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }
        }
    }
}

namespace Hnc.Office.Dlg
{
    /// <summary>The office application's framework: the engine calls it to run commands and dialogs.</summary>
    public partial class OfficeFramework : Hnc.Controls.Framework
    {
        public virtual string GetPathName(string key) { return ""; }

        /// <summary>A short notice at the bottom of the window: printed.</summary>
        public void Toast(string text, bool isWarning)
        {
            Hnc.Foundation.UI.Screen.Show("[Toast] " + text);
        }

        public virtual IntPtr GetBitmap(string path) { return IntPtr.Zero; }

        public virtual void ExecuteCommand(string commandName, string commandArgs = null) { }

        public virtual bool RunMathEditor(HncOfficeModule.CMathDataSet managedSet, IntPtr hParent) { return false; }

        public virtual bool Run(int actionId, IntPtr? marker) { return false; }

        public virtual bool GetDefault(int actionId, ref HncParameterSet engineSet, IntPtr? marker) { return false; }

        public virtual int Modify(int actionId, ref HncParameterSet engineSet, IntPtr? marker) { return 0; }

        public virtual bool Execute(int actionId, HncParameterSet engineSet, IntPtr? marker) { return false; }

        /// <summary>Whether the program runs as an OLE server inside another program.</summary>
        public bool OleServerMode { get; set; }

        public bool IsOleServerMode() { return OleServerMode; }

        /// <summary>The layout set in use; the default one when the application named none.</summary>
        public string GetUxXmlName()
        {
            return Engine == null ? null : Engine.PathManager.UxXmlName ?? Hnc.Controls.Manager.PathManager.DefaultUxXmlName;
        }

        public string GetCulture()
        {
            return Engine == null ? null : Engine.PathManager.CultureName;
        }

        protected virtual ParameterSetDlg OnCreateDlg(string key, HncParameterSet engineSet) { return null; }

        protected virtual IParameterSetConverter OnGetParameterSetConverter(string key) { return null; }

        protected virtual void OnUpdateDlgSet(string key, HncParameterSet set) { }
    }

    /// <summary>The control engine of an office dialog application.</summary>
    public partial class OfficeDlgControlEngine : Engine
    {
        public OfficeDlgControlEngine(Hnc.Controls.Framework framework, bool useActor, bool useUpdater, bool useDlg, bool useRecent, bool useSkin)
            : base(framework)
        {
        }
    }
}

namespace Hnc.Office.Dlg
{
    /// <summary>The directions of ParameterSetConverter, as the actors name them through their converter property.</summary>
    public sealed partial class ConvertDirNames
    {
        internal static readonly ConvertDirNames Instance = new ConvertDirNames();

        public ParameterSetConverter.ConvertDir Both { get { return ParameterSetConverter.ConvertDir.Both; } }
        public ParameterSetConverter.ConvertDir DlgToEngine { get { return ParameterSetConverter.ConvertDir.DlgToEngine; } }
        public ParameterSetConverter.ConvertDir EngineToDlg { get { return ParameterSetConverter.ConvertDir.EngineToDlg; } }
    }

    public static partial class ParameterSetConverterExtensions
    {
        extension(IParameterSetConverter converter)
        {
            public ConvertDirNames ConvertDir { get { return ConvertDirNames.Instance; } }
        }
    }
}

namespace Hnc.Office.Dlg
{
    /// <summary>The kinds of cell values the binder is told a widget holds.</summary>
    public enum PN
    {
        CELL_ATTR_WIDTH = 1,
        CELL_ATTR_WIDTH_INCDEC_TYPE = 2,
        CELL_ATTR_RANGE_POINT = 3,
        CELL_ATTR_FORE_COLOR = 4,
    }
}

namespace Hnc.Office.Controls.Manager
{
    /// <summary>Keeps the user's settings in the suite's shared space; the application loads and saves its own state.</summary>
    public partial class HncSpaceConfigManager
    {
        public virtual void OnApplyConfigs() { }
        public virtual void OnSaveConfigs() { }
        public virtual void OnRestoreLocalConfigs() { }
        public virtual void OnBackUpLocalConfigs() { }
    }
}

namespace Hnc.Office.Dlg
{
    /// <summary>The framework's dialog for a Roman numeral; its layout is the framework's own.</summary>
    public partial class ConvertRomanSubDlg : ParameterSetDlg
    {
        public ConvertRomanSubDlg(Engine engine)
            : base(engine, "convert_roman_sub_dlg.xml")
        {
        }
    }

    /// <summary>The suite's chat assistant service, which is not here: a command for it is printed.</summary>
    public static partial class ChatBotWS
    {
        public static void ChatBotCommand(Engine engine, string commandName, string commandArgs)
        {
            Hnc.Foundation.UI.Screen.Show("[ChatBot] " + commandName + (string.IsNullOrEmpty(commandArgs) ? "" : " " + commandArgs));
        }
    }

    public static partial class TextExtensions
    {
        /// <summary>Reads "key=value" pairs separated by ';' or '&amp;' into a dictionary.</summary>
        public static Dictionary<string, string> CreateDicByText(this string text)
        {
            var result = new Dictionary<string, string>();
            foreach (var pair in text.Split(new[] { ';', '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    result[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
                else
                    result[pair.Trim()] = "";
            }
            return result;
        }
    }
}

namespace Hnc.Office.Dlg
{
    /// <summary>What a dialog actor's popup answers: 1 when the user confirmed.</summary>
    public enum ActResult
    {
        Cancel = 0,
        Ok = 1,
    }
}
