// Stand-in for the maker's UI framework: what the cell style, date/time format, fill gradient and font list dialogs use of it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hnc.Foundation.Diagnotics.CodeAnalysis
{
    /// <summary>Marks a member that code analysis leaves alone; it changes nothing at run time.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed partial class CodeAnalysisSuppressionAttribute : Attribute
    {
    }
}

namespace Hnc.Controls.Widgets
{
    public partial class List
    {
        private object verticalScrollBarVisibility;

        /// <summary>A list made in code rather than by a layout.</summary>
        public static List Create(Engine engine)
        {
            return new List(engine);
        }

        /// <summary>Whether the user may select several rows; the screen selects one at a time.</summary>
        public ListSelectionMode SelectionMode { get; set; }

        /// <summary>The items of the selected rows, in the order of SelectedIndexes.</summary>
        public IList<Data> SelectedItems
        {
            get { return SelectedIndexes.Select(i => items[i]).ToList(); }
        }

        /// <summary>Whether the list shows a vertical scroll bar (kept untyped so that nothing loads WPF headless).</summary>
        public System.Windows.Controls.ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return verticalScrollBarVisibility == null ? default(System.Windows.Controls.ScrollBarVisibility) : (System.Windows.Controls.ScrollBarVisibility)verticalScrollBarVisibility; }
            set { verticalScrollBarVisibility = value; }
        }
    }

    /// <summary>A font of a font list: its name, kind and theme description.</summary>
    public partial class FontData
    {
        public FontData(string caption, Image image, int fontType, string themeDesc, int index, bool isRecent, object tag)
            : base(caption, image, tag)
        {
            FontType = fontType;
            ThemeDesc = themeDesc;
        }

        public int FontType { get; set; }
        public string ThemeDesc { get; set; }
    }
}

namespace Hnc.Office.Controls.Manager
{
    /// <summary>The suite's font lists: the fonts of each built-in category (0 all fonts, then head, body, design,
    /// office and system fonts) and the category lists the user set up, kept in memory.</summary>
    public static partial class FontListManager
    {
        private static readonly string[][] builtIn =
        {
            new[] { "Georgia", "Impact" },
            new[] { "Batang", "Dotum", "Gulim", "Times New Roman" },
            new[] { "Comic Sans MS", "Segoe Script" },
            new[] { "Arial", "Calibri", "Cambria" },
            new[] { "Courier New", "Segoe UI", "Tahoma" },
        };

        /// <summary>The font names of a built-in category; category 0 holds every font.</summary>
        public static IList<string> GetFonts(int category)
        {
            if (category == 0)
                return builtIn.SelectMany(fonts => fonts).OrderBy(name => name, StringComparer.Ordinal).ToList();
            return category > 0 && category <= builtIn.Length ? builtIn[category - 1].ToList() : new List<string>();
        }

        /// <summary>The categories the user set up, each a name and its font names; null until first saved.</summary>
        public static IList<KeyValuePair<string, IList<string>>> Categories { get; set; }
    }
}
