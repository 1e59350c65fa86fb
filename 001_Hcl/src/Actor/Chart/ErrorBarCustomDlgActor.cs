/*
 * Supplies the parameter converter for this dialog actor: dialog items 0 and 1 map both ways to
 * engine items 40970 and 40971, each using the same second and fourth argument. All other behavior
 * comes from HclDlgActor.
 */
using System.Runtime.InteropServices;
using Hcl.ProxyTester;
using Hcl.Selection;
using Hcl.ToolbarUtility;
using Hnc.ActionManager;

using HncParameterSetModule;
using Hcl.Array;
using Hcl.UI;
using System.Windows.Controls;
using System.Windows;
using Hnc.Controls;
using Hcl.AddInDocWindow;
using Hnc.Office.Dlg;

namespace Hcl.Actor.Chart
{
    /// <summary>
    /// Actor class for ErrorBarCustomDlgActor.
    /// </summary>
    [ComVisible(false)]
    class ErrorBarCustomDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            var set = new ParameterSetConverter(0, SetId);
            set.Add(0, 1, 40970, 1, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(1, 1, 40971, 1, false, ParameterSetConverter.ConvertDir.Both);
            return set;
        }
    }
}
