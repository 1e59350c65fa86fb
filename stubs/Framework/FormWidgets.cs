// Stand-in for the maker's UI framework, headless: what the form control property dialogs use of text boxes.
namespace Hnc.Controls.Widgets
{
    public partial class Edit
    {
        /// <summary>Whether the box takes several lines of text.</summary>
        public bool Multiline { get; set; }

        /// <summary>The least height the box is laid out with.</summary>
        public double MinHeight { get; set; }
    }
}
