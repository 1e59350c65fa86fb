// Stand-in for the host engine's form controls: the workbook's selected form control and its properties for
// the property dialog (action 33781), and the id tables of the shape actors' file.
using HncParameterSetModule;

namespace HclAppModule
{
    /// <summary>A form control drawn on a sheet: its type (one bit of the layer's WIDGET_TYPE) and properties.</summary>
    public partial class FormWidget
    {
        public int Type;
        public string Text = "", InputRange = "", LinkedCell = "";
        public int DropDownLines = 8, CheckState, SelectionType, Position, VerticalAlignment;
        public double Min, Max = 100, Step = 1, Page = 10;
    }

    public partial class HclDocProxy
    {
        /// <summary>The form control the user selected; null when none is.</summary>
        public FormWidget SelectedWidget { get; set; }

        /// <summary>The selected form control's properties (action 33781); nothing when no control is selected.</summary>
        private void FillFormWidget(HncParameterSet set)
        {
            var widget = SelectedWidget;
            if (widget == null)
                return;
            set.SetInt(16555, widget.Type);
            set.SetString(16544, widget.Text);
            set.SetString(16545, widget.InputRange);
            set.SetString(16546, widget.LinkedCell);
            set.SetInt(16547, widget.DropDownLines);
            set.SetInt(16548, widget.CheckState);
            set.SetInt(16549, widget.SelectionType);
            set.SetInt(16550, widget.Position);
            set.SetDouble(16551, widget.Min);
            set.SetDouble(16552, widget.Max);
            set.SetDouble(16553, widget.Step);
            set.SetDouble(16554, widget.Page);
            set.SetInt(16386, widget.VerticalAlignment);
        }

        /// <summary>The selected form control keeps the new minimum, maximum, step, page and linked cell (action 33781).</summary>
        private void ApplyFormWidget(HncParameterSet set)
        {
            var widget = SelectedWidget;
            if (widget == null || set == null)
                return;
            widget.Min = set.ItemExist(16551) ? set.GetDouble(16551) : widget.Min;
            widget.Max = set.ItemExist(16552) ? set.GetDouble(16552) : widget.Max;
            widget.Step = set.ItemExist(16553) ? set.GetDouble(16553) : widget.Step;
            widget.Page = set.ItemExist(16554) ? set.GetDouble(16554) : widget.Page;
            widget.LinkedCell = set.ItemExist(16546) ? set.GetString(16546) : widget.LinkedCell;
        }
    }

    /// <summary>The actions the engine records in macros by name.</summary>
    public static partial class MSG
    {
        /// <summary>Puts the clipboard's picture into a file (MarkerInsertPictureClipboard of the command table).</summary>
        public const int MACRO_COMMAND_INSERTPICTURECLIPBOARD = 45828;
    }
}

namespace HncParameterSetModule
{
    /// <summary>The set of the clipboard picture action (set 2153 of the picture commands) and its result items.</summary>
    public static partial class InsertPictureClipboardDlgDef
    {
        public const int DLG_ACTION_INSERTPICTURECLIPBOARD = 2153;
        public const int RESULT_PATHNAME = 16385;
        public const int RESULT_PRECODE = 16386;
    }
}

namespace Hcf
{
    public static partial class HncRet
    {
        /// <summary>The user cancelled: the run stops.</summary>
        public const int S_CANCEL = 0;
    }
}
