/*
 * Configures an owner-drawn preset list with DPI-scaled 328 by 90 images. Its item count comes
 * from the UI helper's preset query with group 0, or is 0 without a helper, and it never shows a
 * selection.
 */
using Hnc.Controls;

namespace MathEditor.Updater.EquationPreset
{
    class EquationDefaultUIUpdater : MathEditorListOwnerDrawUpdater
    {
        public EquationDefaultUIUpdater()
        {
            ImageWidth = 328;
            ImageHeight = 90;
            ApplyDPI = true;
        }

        protected override int OnGetItemCount(string id)
        {
            MathAppModule.MathEditorUIHelper uiHelper = MathEditorApp.Instance.Frame.GetUIHelper();
            if (uiHelper == null)
                return 0;
            return uiHelper.GetMathPresetItemCount(54864, 0);
        }

        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }
}
