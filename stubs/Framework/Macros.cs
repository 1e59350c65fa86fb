// Stand-in for the maker's UI framework, headless: what the macro dialogs use of text boxes and the binder.
using HncParameterSetModule;

namespace Hnc.Controls.Widgets
{
    public partial class Edit
    {
        /// <summary>How many characters the user may type; 0 for no limit. Text set in code is not cut.</summary>
        public int MaxLength { get; set; }
    }
}

namespace Hnc.Office.Dlg
{
    public static partial class Binder
    {
        /// <summary>Binds a text box to a text item.</summary>
        public static void BindEdit(Hnc.Controls.Widgets.ITextEditable edit, HncParameterSet set, int itemId)
        {
            BindEdit(edit, set, itemId, false);
        }
    }
}
