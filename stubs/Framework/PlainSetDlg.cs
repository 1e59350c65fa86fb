// Stand-in for the office suite's own dialogs that the framework hands out by name (Hnc.Office.Dlg.DlgFactory) and
// that no class here stands for: one plain parameter-set dialog that shows the set it is handed on the screen stand-in.
using System;
using System.Globalization;
using Hnc.Controls;
using HncParameterSetModule;

namespace Hnc.Office.Dlg
{
    /// <summary>The framework's dialog of a name without a class: prints [name] and the items of its set (as
    /// HncAction.Execute prints them), then reads `&lt;item id&gt;=&lt;value&gt;` (a nested item
    /// `&lt;id&gt;.&lt;id&gt;=&lt;value&gt;`), which keeps the item's type, `OK` and `Cancel`; an item the set does not
    /// hold is refused; the end of input is Cancel.</summary>
    public partial class PlainSetDlg : ParameterSetDlg
    {
        public PlainSetDlg(Engine engine, string dlgName)
            : base(engine, null)
        {
            Id = dlgName;
        }

        public override bool? ShowDialog()
        {
            Hnc.Foundation.UI.Screen.Show("[" + Id + "]");
            if (Set != null && Set.GetItemCount() > 0)
                Hnc.Foundation.UI.Screen.Show(Set.Dump());
            Hnc.Foundation.UI.Screen.Show("  (OK / Cancel / ID=value)");
            for (string line; (line = Hnc.Foundation.UI.Screen.Read()) != null; )
            {
                if (string.Equals(line, "OK", StringComparison.OrdinalIgnoreCase))
                    return true;
                if (string.Equals(line, "Cancel", StringComparison.OrdinalIgnoreCase))
                    return false;
                if (!SetItem(line))
                    Hnc.Foundation.UI.Screen.Show("? " + line);
            }
            return false;
        }

        /// <summary>Sets the item a line names to its value in the item's type; false when the set holds no such
        /// plain item or the value does not fit its type.</summary>
        private bool SetItem(string line)
        {
            int eq = line.IndexOf('=');
            if (eq <= 0 || Set == null)
                return false;
            string[] ids = line.Substring(0, eq).Split('.');
            var set = Set;
            long id;
            for (int i = 0; set != null && i < ids.Length - 1; i++)
                set = long.TryParse(ids[i].Trim(), out id) ? set.GetItemSet(id) : null;
            if (set == null || !long.TryParse(ids[ids.Length - 1].Trim(), out id) || !set.ItemExist(id))
                return false;
            object old = set.GetItem(id);
            if (old is HncParameterSet || old is HncParameterArray)
                return false;
            try
            {
                set.SetItem(id, old == null ? line.Substring(eq + 1) : Convert.ChangeType(line.Substring(eq + 1), old.GetType(), CultureInfo.InvariantCulture));
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
            {
                return false;
            }
            return true;
        }
    }
}
