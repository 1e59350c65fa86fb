// Stand-in for what the maker's UI framework gives the find/replace and spelling dialogs: the expander, the
// binder's widget calls, dialog members, the recent find strings, and the framework's spelling dialog.
using System;
using System.Collections.Generic;
using System.Linq;
using Hnc.Controls.Widgets;
using HncParameterSetModule;

namespace Hnc.Controls.Widgets
{
    /// <summary>A panel that folds its content away; its header button toggles it, and the user's toggle
    /// raises BindCommanding.</summary>
    public partial class Expander : Hnc.Controls.Panels.Panel
    {
        public Expander(Engine engine)
            : base(engine)
        {
            Add(new Header(engine, this));
        }

        public bool IsExpand { get; set; }

        public event EventHandler BindCommanding;

        private sealed class Header : Button
        {
            private readonly Expander owner;

            public Header(Engine engine, Expander owner)
                : base(engine)
            {
                this.owner = owner;
            }

            public override void OnCommanding()
            {
                if (IsEventLock || !IsEnabled)
                    return;
                owner.IsExpand = !owner.IsExpand;
                var handler = owner.BindCommanding;
                if (handler != null)
                    handler(owner, EventArgs.Empty);
            }
        }
    }
}

namespace Hnc.Office.Dlg
{
    public static partial class Binder
    {
        public static void BindCheck(this ICheckable check, HncParameterSet set, uint itemId, bool threeState)
        {
            BindCheck(check, set, (int)itemId, threeState);
        }

        public static void BindSelect(this ISelectEditable select, HncParameterSet set, uint itemId, int type)
        {
            BindSelect(select, set, (int)itemId, type);
        }
    }
}

namespace Hnc.Controls.Views
{
    public partial class Dialog
    {
        /// <summary>True once the framework's part of OnInitDialog has run.</summary>
        public bool IsInit { get; private set; }

        /// <summary>The dialog's native window.</summary>
        public Hnc.Controls.Native.DialogImpl Impl
        {
            get { return (Hnc.Controls.Native.DialogImpl)GetNativeImpl(); }
        }

        /// <summary>Gives the focus back to the control the dialog starts with.</summary>
        public void SetDefaultFocus()
        {
            OnInitFocus();
        }
    }
}

namespace Hnc.Controls.Manager
{
    public partial class ActorManager
    {
        public bool Run(string commandName)
        {
            return Run(commandName, null);
        }
    }
}

namespace Hnc.Controls
{
}

namespace Hnc.Office.Util
{
    public partial class OfficeRecentManager
    {
        private const int MaxFindStrings = 10;
        private static readonly string[] TextTag = { "Text" };

        public List<string> GetFindStringList(string appName) { return GetStrings(appName, "FindString"); }
        public List<string> GetReplaceStringList(string appName) { return GetStrings(appName, "ReplaceString"); }
        public void AddFindString(string appName, string text) { AddString(appName, "FindString", text); }
        public void AddReplaceString(string appName, string text) { AddString(appName, "ReplaceString", text); }

        /// <summary>The dialog's saved option flags, or null.</summary>
        public string GetFindOption(string appName)
        {
            var options = GetStrings(appName, "FindOption");
            return options.Count > 0 ? options[0] : null;
        }

        public void SetFindOption(string appName, string option)
        {
            IniManager.Clear(appName, "FindReplace", "FindOption", false);
            IniManager.AddData(appName, "FindReplace", "FindOption", TextTag, new[] { option }, false);
        }

        private List<string> GetStrings(string appName, string element)
        {
            var list = new List<string>();
            int count = IniManager.GetElementCount(appName, "FindReplace", element, false);
            for (int i = 0; i < count; i++)
            {
                var data = XmlToData(IniManager.GetElement(appName, "FindReplace", element, i, false), TextTag);
                if (data != null)
                    list.Add(data[0]);
            }
            return list;
        }

        /// <summary>Puts the string first, once, keeping the latest few.</summary>
        private void AddString(string appName, string element, string text)
        {
            var list = GetStrings(appName, element);
            list.Remove(text);
            list.Insert(0, text);
            IniManager.Clear(appName, "FindReplace", element, false);
            foreach (var item in list.Take(MaxFindStrings))
                IniManager.AddData(appName, "FindReplace", element, TextTag, new[] { item }, false);
        }
    }
}

namespace Hnc.Office.Dlg
{
    /// <summary>The framework's spelling dialog: it shows the site's error word and first suggestion, and
    /// its buttons call the site (skip, skip all, change, change all, add to the dictionary).</summary>
    public partial class SpellingDlg
    {
        /// <summary>What the application gives the spelling dialog to walk its document.</summary>
        public interface ISpellDlgSite
        {
            bool IsExistDirection();
            void OnSkip(bool isReStart);
            void OnSkipAll();
            void OnReplace(string replaceWord);
            void OnReplaceAll(string replaceWord);
            int GetCurState();
            void OnStartFromCeiling();
            void OnCheckOtherArea();
            bool OnInsertDic();
            string GetErrorAttr();
            string GetErrorWord();
            int GetErrorDepthType();
            void SetSearchOrder(int order);
            int GetSearchOrder();
            bool IsSuggestionExist();
            IList<string> GetSuggestionWordList();
            void OnExit();
            bool IsErrorHelp();
            int GetHelpInfo();
            void OnDeactivated();
        }

        public ISpellDlgSite spellingSite;
        private Label errorWord;
        private Edit changeTo;

        public void Init(ISpellDlgSite site)
        {
            spellingSite = site;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            if (errorWord == null)
            {
                errorWord = new Label(Engine) { Id = "IDC_ErrorWord" };
                changeTo = new Edit(Engine) { Id = "IDC_ChangeTo" };
                MainPanel.Add(errorWord);
                MainPanel.Add(changeTo);
                AddButton("IDC_Skip", s => s.OnSkip(false));
                AddButton("IDC_SkipAll", s => s.OnSkipAll());
                AddButton("IDC_Change", s => s.OnReplace(changeTo.Text));
                AddButton("IDC_ChangeAll", s => s.OnReplaceAll(changeTo.Text));
                AddButton("IDC_AddDic", s => s.OnInsertDic());
            }
            if (spellingSite != null)
                spellingSite.OnSkip(false);
            ShowError();
        }

        private void AddButton(string id, Action<ISpellDlgSite> call)
        {
            var button = new Button(Engine) { Id = id };
            button.Commanding += (sender, e) =>
            {
                if (spellingSite == null)
                    return;
                call(spellingSite);
                ShowError();
            };
            MainPanel.Add(button);
        }

        /// <summary>The error the site stands on and its first suggestion; empty when the check is done.</summary>
        private void ShowError()
        {
            bool found = spellingSite != null && spellingSite.GetCurState() > 0;
            errorWord.Caption = found ? spellingSite.GetErrorWord() : "";
            var suggestions = found && spellingSite.IsSuggestionExist() ? spellingSite.GetSuggestionWordList() : null;
            changeTo.Text = suggestions != null && suggestions.Count > 0 ? suggestions[0] : errorWord.Caption;
        }

        protected override void OnClosed()
        {
            if (spellingSite != null)
                spellingSite.OnExit();
            base.OnClosed();
        }
    }
}
