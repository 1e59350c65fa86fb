/*
 * Dialog actor for the advanced field settings dialog that builds no parameter set converter:
 * OnCreateParameterSetConverter returns null.
 */
using Hnc.Controls;
using Hnc.Office.Dlg;

using Hcl.Actor.Data;
using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// <see cref="Hcl.Dialog.PivotFieldSettingAdvDlg"/> Actor.
    /// </summary>
    internal class PivotFieldSettingAdvDlgActor : HclDlgActor
    {
        #region Overrides
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return null;
        }
        #endregion Overrides
    }
}
