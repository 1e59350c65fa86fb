/*
 * Defines one owner-drawn preset list updater per equation category, each built on
 * MathEditorListOwnerDrawUpdater. Every constructor fixes the item image size in
 * device-independent units and turns DPI scaling on. Each class maps a list widget's Id to a group
 * index through its private GetGroupIndex. OnGetItemCount passes a per-class number and that group
 * index to the UI helper's GetMathPresetItemCount, and it returns 0 when the helper is missing or
 * the Id is unknown. OnGetGroupIndex hands the same index to the base class, which tags every item
 * image with it so the image is drawn for that group.
 */
using Hnc.Controls;

namespace MathEditor.Updater.EquationPreset
{
    /// <summary>
    /// Serves the two fraction lists with 68 by 68 items: IDC_Fraction is group 0 and
    /// IDC_CommonFraction is group 1.
    /// </summary>
    class EquationFractionUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationFractionUIUpdater()
        {
            ImageWidth = 68;
            ImageHeight = 68;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nFractionGroup = GetGroupIndex(id);
            // An unknown Id gives -1, and returning 0 makes the base loop add no items instead of
            // querying the helper with a negative group.
            if (nFractionGroup < 0)
                return 0;
            return uiHelper.GetMathPresetItemCount(54866, nFractionGroup);
        }

        /// <summary>
        /// The base class assigns this value to SelectedIndex after every update, so -1 clears any
        /// selection in these lists.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            if (id == "IDC_Fraction")
                return 0;
            else if (id == "IDC_CommonFraction")
                return 1;
            // Any Id other than the two above falls through to -1, which OnGetItemCount turns into
            // an empty list.
            return -1;
        }
    }

    /// <summary>
    /// Serves the script lists with 68 by 68 items: IDC_SubAndSuperscripts maps to group 0 and
    /// IDC_CommonSubAndSuperscripts maps to group 1.
    /// </summary>
    class EquationScriptUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationScriptUIUpdater()
        {
            ImageWidth = 68;
            ImageHeight = 68;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nSubsupGroup = GetGroupIndex(id);
            if (nSubsupGroup < 0)
                return 0;
            // For example, a list with Id IDC_CommonSubAndSuperscripts gets the count of group 1
            // under this class's own category number.
            return uiHelper.GetMathPresetItemCount(54867, nSubsupGroup);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            if (id == "IDC_SubAndSuperscripts")
                return 0;
            else if (id == "IDC_CommonSubAndSuperscripts")
                return 1;
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    /// <summary>
    /// Serves the radical lists with 108 by 68 items: IDC_Radical is group 0 and
    /// IDC_QuadraticFormula is group 1.
    /// </summary>
    class EquationRadicalUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationRadicalUIUpdater() 
        {
            ImageWidth = 108;
            ImageHeight = 68;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nRadGroup = GetGroupIndex(id);
            if (nRadGroup < 0)
                return 0;
            // An unknown Id has already returned 0 above, so only groups 0 and 1 reach the helper.
            return uiHelper.GetMathPresetItemCount(54868, nRadGroup);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            if (id == "IDC_Radical")
                return 0;
            else if (id == "IDC_QuadraticFormula")
                return 1;
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    /// <summary>
    /// Serves three integral lists with 108 by 68 items: IDC_Integral is group 0,
    /// IDC_ContourIntegral group 1 and IDC_Differential group 2.
    /// </summary>
    class EquationIntegralUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationIntegralUIUpdater()
        {
            ImageWidth = 108;
            ImageHeight = 68;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nIntGroup = GetGroupIndex(id);
            if (nIntGroup < 0)
                return 0;
            // The same group index is tagged onto each item image through OnGetGroupIndex, so the
            // count and the drawn items refer to one group.
            return uiHelper.GetMathPresetItemCount(54869, nIntGroup);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            if (id == "IDC_Integral")
                return 0;
            else if (id == "IDC_ContourIntegral")
                return 1;
            else if (id == "IDC_Differential")
                return 2;
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    /// <summary>
    /// Serves five large-operator lists with 108 by 68 items, numbered in the order tested, from
    /// IDC_Summation as group 0 to IDC_CommonLargeOperators as group 4.
    /// </summary>
    class EquationLargeOperatorUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationLargeOperatorUIUpdater()
        {
            ImageWidth = 108;
            ImageHeight = 68;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nLargeGroup = GetGroupIndex(id);
            if (nLargeGroup < 0)
                return 0;
            // For example, IDC_UnionsAndIntersections maps to group 2, and this call returns that
            // group's item count.
            return uiHelper.GetMathPresetItemCount(54870, nLargeGroup);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            if (id == "IDC_Summation")
                return 0;
            else if (id == "IDC_ProductsAndCoProducts")
                return 1;
            else if (id == "IDC_UnionsAndIntersections")
                return 2;
            else if (id == "IDC_OtherLargeOperators")
                return 3;
            else if (id == "IDC_CommonLargeOperators")
                return 4;
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    /// <summary>
    /// Serves five bracket lists with wider 128 by 68 items, from IDC_Bracket as group 0 to
    /// IDC_CommonBrackets as group 4.
    /// </summary>
    class EquationParenthesisUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationParenthesisUIUpdater()
        {
            ImageWidth = 128;
            ImageHeight = 68;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nDelimGroup = GetGroupIndex(id);
            if (nDelimGroup < 0)
                return 0;
            // IDC_CasesAndStacks, for example, reaches the helper as group 3.
            return uiHelper.GetMathPresetItemCount(54871, nDelimGroup);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            if (id == "IDC_Bracket")
                return 0;
            else if (id == "IDC_BracketsWithSeparators")
                return 1;
            else if (id == "IDC_SingleBracket")
                return 2;
            else if (id == "IDC_CasesAndStacks")
                return 3;
            else if (id == "IDC_CommonBrackets")
                return 4;
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    /// <summary>
    /// Serves five function lists with 88 by 68 items, from IDC_TrigFunc as group 0 to
    /// IDC_CommonFunc as group 4.
    /// </summary>
    class EquationFunctionUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationFunctionUIUpdater()
        {
            ImageWidth = 88;
            ImageHeight = 68;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nArcGroup = GetGroupIndex(id);
            if (nArcGroup < 0)
                return 0;
            return uiHelper.GetMathPresetItemCount(54872, nArcGroup);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            // IDC_CommonFunc maps to 4 here but to 1 in EquationLimitAndLogUpdater, so the group a
            // list gets depends on which updater it is bound to.
            if (id == "IDC_TrigFunc")
                return 0;
            else if (id == "IDC_InverseFunc")
                return 1;
            else if (id == "IDC_HyperbolicFunc")
                return 2;
            else if (id == "IDC_InverseHyperbolicFunc")
                return 3;
            else if (id == "IDC_CommonFunc")
                return 4;
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    /// <summary>
    /// Serves four accent lists with 108 by 68 items, from IDC_Accent as group 0 to
    /// IDC_CommonAccentObject as group 3.
    /// </summary>
    class EquationAccentUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationAccentUIUpdater()
        {
            ImageWidth = 108;
            ImageHeight = 68;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nAccentGroup = GetGroupIndex(id);
            if (nAccentGroup < 0)
                return 0;
            return uiHelper.GetMathPresetItemCount(54873, nAccentGroup);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            // IDC_BoxedFormulas is group 1 here but group 0 in EquationOperatorUIUpdater; the
            // mapping is local to each class.
            if (id == "IDC_Accent")
                return 0;
            else if (id == "IDC_BoxedFormulas")
                return 1;
            else if (id == "IDC_OverAndUnderbars")
                return 2;
            else if (id == "IDC_CommonAccentObject")
                return 3;
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    /// <summary>
    /// Serves two lists with 108 by 68 items: IDC_Function is group 0 and IDC_CommonFunc is group
    /// 1.
    /// </summary>
    class EquationLimitAndLogUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationLimitAndLogUpdater() 
        {
            ImageWidth = 108;
            ImageHeight = 68;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nFuncGroup = GetGroupIndex(id);
            if (nFuncGroup < 0)
                return 0;
            return uiHelper.GetMathPresetItemCount(54874, nFuncGroup);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            if (id == "IDC_Function")
                return 0;
            else if (id == "IDC_CommonFunc")
                return 1;
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    /// <summary>
    /// Serves three operator lists with 68 by 68 items: IDC_BoxedFormulas is group 0,
    /// IDC_OperatorStructures group 1 and IDC_CommonOperatorStructures group 2.
    /// </summary>
    class EquationOperatorUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationOperatorUIUpdater()
        {
            ImageWidth = 68;
            ImageHeight = 68;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nOperGroup = GetGroupIndex(id);
            if (nOperGroup < 0)
                return 0;
            return uiHelper.GetMathPresetItemCount(54875, nOperGroup);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            if (id == "IDC_BoxedFormulas")
                return 0;
            else if (id == "IDC_OperatorStructures")
                return 1;
            else if (id == "IDC_CommonOperatorStructures")
                return 2;
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    /// <summary>
    /// Serves five matrix lists with taller 108 by 80 items, from IDC_EmptyMatrices as group 0 to
    /// IDC_SparseMatrices as group 4.
    /// </summary>
    class EquationMatrixUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationMatrixUIUpdater() 
        {
            ImageWidth = 108;
            ImageHeight = 80;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            int nMatrGroup = GetGroupIndex(id);
            if (nMatrGroup < 0)
                return 0;
            // For example, IDC_IdentityMatrices asks the helper for group 2.
            return uiHelper.GetMathPresetItemCount(54876, nMatrGroup);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return GetGroupIndex(id);
        }

        private int GetGroupIndex(string id)
        {
            if (id == "IDC_EmptyMatrices")
                return 0;
            else if (id == "IDC_Dots")
                return 1;
            else if (id == "IDC_IdentityMatrices")
                return 2;
            else if (id == "IDC_MatricesWidthBrackets")
                return 3;
            else if (id == "IDC_SparseMatrices")
                return 4;
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }
}
