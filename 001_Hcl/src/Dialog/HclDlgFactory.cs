/*
 * Resolves a dialog by name in three steps: a cached instance, then a type from the executing
 * assembly, then the base factory.
 */
using System.Reflection;

using Hnc.Controls;
using Hnc.Controls.Widgets;

using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
    public class HclDlgFactory : DlgFactory
    {
        public HclDlgFactory(Engine engine)
            : base(engine)
        {
        }

        public override ParameterSetDlg Create(string dlgName)
        {
            ParameterSetDlg dlg = null;
            dlg = FindCachedDlg(dlgName);
            if (null != dlg)
            {
                return dlg;
            }

            // Searching this assembly first lets its dialogs take precedence over base ones with
            // the same name.
            dlg = Create(Assembly.GetExecutingAssembly(), dlgName);
            if (null != dlg)
            {
                return dlg;
            }

            return base.Create(dlgName);
        }
    }
}
