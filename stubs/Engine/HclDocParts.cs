// Stand-in for the host engine's document parts that the actors reach (HclAppModule, HncOfficeModule):
// plain objects over the in-memory workbook of HclDocProxy.cs.
using System;
using System.Collections.Generic;

namespace HncOfficeModule
{
    /// <summary>The program's auto text entries.</summary>
    public class AutoTextProxy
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
    public class CHclFormulaAnalyzerProxy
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
    public static class ControlId
    {
        public const int IDS_DefinedName_Paste = 53780;
        public const int IDS_PPT_EditCommentOwner = 54387;
    }
}
