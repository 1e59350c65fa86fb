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
    public class ParameterSetConverter : IParameterSetConverter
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
                    dlgSet.SetItem(row.DlgItem, engineSet.GetItem(row.EngineItem));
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
                    engineSet.SetItem(row.EngineItem, dlgSet.GetItem(row.DlgItem));
        }
    }

    /// <summary>A dialog that works on a parameter set.</summary>
    public class ParameterSetDlg : Hnc.Controls.Views.Dialog
    {
        public ParameterSetDlg(Engine engine, string uxXmlPath)
            : base(engine, uxXmlPath)
        {
        }

        public HncParameterSet Set { get; set; }
    }

    public class SpellingDlg : ParameterSetDlg
    {
        public SpellingDlg(Hnc.Frame.FrameEngine frameEngine)
            : base(frameEngine.ControlEngine, "spelling_dlg.xml")
        {
        }
    }

    /// <summary>Creates dialogs by class name and keeps the modeless ones.</summary>
    public class DlgFactory
    {
        public DlgFactory(Engine engine)
        {
            Engine = engine;
        }

        public Engine Engine { get; private set; }

        public virtual ParameterSetDlg Create(string dlgName)
        {
            return null;
        }

        public ParameterSetDlg Create(Assembly assembly, string dlgName)
        {
            return TypeFinder.CreateByName<ParameterSetDlg>(assembly, dlgName, Engine);
        }

        public ParameterSetDlg FindCachedDlg(string dlgName)
        {
            return Engine.DlgManager.GetModeless(dlgName) as ParameterSetDlg;
        }
    }

    public class OfficeEditExtSite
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
    public static class IniManager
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
    public class OfficeRecentManager : Hnc.Controls.Manager.RecentManager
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
    public class OfficeFramework : Hnc.Controls.Framework
    {
        public virtual string GetPathName(string key) { return ""; }

        public virtual IntPtr GetBitmap(string path) { return IntPtr.Zero; }

        public virtual void ExecuteCommand(string commandName, string commandArgs = null) { }

        public virtual bool RunMathEditor(HncOfficeModule.CMathDataSet managedSet, IntPtr hParent) { return false; }

        public virtual bool Run(int actionId, IntPtr? marker) { return false; }

        public virtual bool GetDefault(int actionId, ref HncParameterSet engineSet, IntPtr? marker) { return false; }

        public virtual int Modify(int actionId, ref HncParameterSet engineSet, IntPtr? marker) { return 0; }

        public virtual bool Execute(int actionId, HncParameterSet engineSet, IntPtr? marker) { return false; }

        private readonly HashSet<string> options = new HashSet<string>();

        /// <summary>The program's command-line options that are on (e.g. "TFOffice").</summary>
        public ISet<string> Options { get { return options; } }

        /// <summary>Whether the program runs as an OLE server inside another program.</summary>
        public bool OleServerMode { get; set; }

        public bool IsOption(string name) { return options.Contains(name); }

        public bool IsOleServerMode() { return OleServerMode; }

        public string GetUxXmlName()
        {
            return Engine == null ? null : Engine.PathManager.UxXmlName;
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
    public class OfficeDlgControlEngine : Engine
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
    public sealed class ConvertDirNames
    {
        internal static readonly ConvertDirNames Instance = new ConvertDirNames();

        public ParameterSetConverter.ConvertDir Both { get { return ParameterSetConverter.ConvertDir.Both; } }
        public ParameterSetConverter.ConvertDir DlgToEngine { get { return ParameterSetConverter.ConvertDir.DlgToEngine; } }
        public ParameterSetConverter.ConvertDir EngineToDlg { get { return ParameterSetConverter.ConvertDir.EngineToDlg; } }
    }

    public static class ParameterSetConverterExtensions
    {
        extension(IParameterSetConverter converter)
        {
            public ConvertDirNames ConvertDir { get { return ConvertDirNames.Instance; } }
        }
    }
}
