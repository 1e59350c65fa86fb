// Stand-in for the host engine's document parts that the actors reach (HclAppModule, HncOfficeModule):
// plain objects over the in-memory workbook of HclDocProxy.cs.
using System;
using System.Collections.Generic;

namespace HncOfficeModule
{
    /// <summary>The program's auto text entries.</summary>
    public partial class AutoTextProxy
    {
        private readonly List<string> names = new List<string>();

        public IList<string> Names { get { return names; } }

        /// <summary>The index of the first entry that starts with the key, or -1.</summary>
        public int Search(string key)
        {
            return names.FindIndex(n => n.StartsWith(key, StringComparison.Ordinal));
        }
    }
}

namespace HclAppModule
{
    /// <summary>The formula of one cell, as the engine parses it.</summary>
    public partial class CHclFormulaAnalyzerProxy
    {
        public CHclFormulaAnalyzerProxy(string formula)
        {
            Formula = formula;
        }

        public string Formula { get; private set; }
    }
}

namespace HclAppModule
{
    /// <summary>Ids of the host's own commands that the actors run directly.</summary>
    public static partial class ControlId
    {
        public const int IDS_DefinedName_Paste = 53783;
        public const int IDS_PPT_EditCommentOwner = 54387;
    }
}

namespace HclAppModule
{
    /// <summary>What the engine calls back on the edit that a range is picked into.</summary>
    public interface IHclPickRangeSiteCli
    {
        string GetText();
        string GetSelText();
        int GetSelStart();
        int GetSelEnd();
        bool IsAvailable();
        void ReplaceRefSel(string newRange, bool bInMouseMove);
        void SetFocus();
        void SetText(string str);
        void OnPickRangeUpdate();
    }

    /// <summary>Picking a range on the sheet into an edit: the host would follow the mouse; here the
    /// reference text is kept and rewritten.</summary>
    public partial class HclPickRangeProxy : IDisposable
    {
        private readonly HclDocProxy doc;
        private readonly IHclPickRangeSiteCli site;
        private int option;

        public HclPickRangeProxy(HclDocProxy doc, IHclPickRangeSiteCli site)
        {
            this.doc = doc;
            this.site = site;
        }

        public bool IsPicking { get; private set; }
        public string Text { get; private set; }

        public void StartPickRange() { IsPicking = true; if (doc != null) doc.PickSite = site; }
        public void EndPickRange() { IsPicking = false; }
        public void SetText(string text) { Text = text; }
        public void SetOption(int option) { this.option = option; }
        public int GetOption() { return option; }

        /// <summary>Tells the edit that the picked range changed.</summary>
        public void UpdatePickRange()
        {
            if (site != null && IsPicking)
                site.OnPickRangeUpdate();
        }

        /// <summary>A key while picking moves the selection on the sheet; headless no key picks.</summary>
        public bool PickRangeWithKey(uint virtualKey)
        {
            return false;
        }

        /// <summary>F4 on a cell reference: A1 becomes $A$1, then A$1, then $A1, then A1 again.</summary>
        public string ChangeAbsRel(string text, int selStart, int selEnd)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            var pattern = new System.Text.RegularExpressions.Regex(@"(\$?)([A-Za-z]{1,3})(\$?)(\d+)");
            foreach (System.Text.RegularExpressions.Match m in pattern.Matches(text))
            {
                if (selEnd < m.Index || selStart > m.Index + m.Length)
                    continue;
                bool colAbs = m.Groups[1].Length > 0, rowAbs = m.Groups[3].Length > 0;
                string next;
                if (!colAbs && !rowAbs) next = "$" + m.Groups[2].Value + "$" + m.Groups[4].Value;
                else if (colAbs && rowAbs) next = m.Groups[2].Value + "$" + m.Groups[4].Value;
                else if (rowAbs) next = "$" + m.Groups[2].Value + m.Groups[4].Value;
                else next = m.Groups[2].Value + m.Groups[4].Value;
                return text.Substring(0, m.Index) + next + text.Substring(m.Index + m.Length);
            }
            return text;
        }

        public void Dispose()
        {
            if (doc != null && doc.PickSite == site)
                doc.PickSite = null;
        }
    }
}
