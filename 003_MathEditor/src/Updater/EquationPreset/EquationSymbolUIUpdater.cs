/*
 * Drives the owner-drawn symbol grids with DPI-scaled 38 by 38 items. Each of eight list Ids, from
 * IDC_BasicMath as group 0 to IDC_Geometry as group 7, becomes a group index. That index both
 * selects the item count from the UI helper and tags each drawn item. An unknown Id yields -1 and
 * an empty list, and the list never shows a selection.
 */
using Hnc.Controls;

namespace MathEditor.Updater.EquationPreset
{
    class EquationSymbolUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationSymbolUIUpdater()
        {
            ImageWidth = 38;
            ImageHeight = 38;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nGridGroup = GetGroupIndex(id);
            if (nGridGroup < 0)
                return 0;
            return uiHelper.GetMathPresetItemCount(54865, nGridGroup);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            if (id == "IDC_BasicMath")
                return 0;
            else if (id == "IDC_GreekLetters")
                return 1;
            else if (id == "IDC_LetterLikeSymbols")
                return 2;
            else if (id == "IDC_Operator")
                return 3;
            else if (id == "IDC_Arrows")
                return 4;
            else if (id == "IDC_NagatedRelations")
                return 5;
            else if (id == "IDC_Script")
                return 6;
            else if (id == "IDC_Geometry")
                return 7;
            // Only the eight listed Ids reach the helper; OnGetItemCount returns 0 for anything
            // else.
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }
}
