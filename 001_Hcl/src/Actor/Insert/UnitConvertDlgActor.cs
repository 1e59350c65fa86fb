/*
 * Connects the unit conversion dialog to the document proxy. OnInit subscribes three dialog
 * callbacks that evaluate formulas and check ranges through DocProxy, and Dispose unsubscribes
 * them. The converter maps eight dialog items to engine items 0x4001 to 0x4008 in both directions.
 */
using System;

using Hnc.Office.Dlg;
using HclAppModule;
using HncParameterSetModule;
using HncOfficeModule;
using Hnc.Dialog;
using HclResModule;

using Hcl.Dialog;
using Hnc.Controls;

namespace Hcl.Actor.Insert
{
    internal class UnitConvertDlgActor : HclDlgActor
    {
        #region dispose override

        bool disposed = false;

        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // Unsubscribing happens only on explicit disposal, before base.Dispose.
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        #endregion

        protected void UnregisterEvent()
        {
            (Dlg as UnitConvertDlg).GetFormulaResult -= new UnitConvertDlg.GetFormulaResultRef(this.GetFormulaResult);
            (Dlg as UnitConvertDlg).CheckRange -= new Func<string, bool, bool>(CheckRange);
            (Dlg as UnitConvertDlg).IsValidRanges -= new Func<string, bool>(IsValidRange);
        }

        protected override bool OnInit(HclCommand command)
        {
            // Subscription happens whatever base.OnInit returns; the casts assume Dlg is a
            // UnitConvertDlg at this point.
            bool r = base.OnInit(command);

            (Dlg as UnitConvertDlg).GetFormulaResult += new UnitConvertDlg.GetFormulaResultRef(this.GetFormulaResult);
            (Dlg as UnitConvertDlg).CheckRange += CheckRange;
            (Dlg as UnitConvertDlg).IsValidRanges += IsValidRange;

            return r;
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter psc = new ParameterSetConverter(0, SetId);
            // Dialog indexes do not follow engine order: item 1 maps to 0x4001, item 2 to 0x4008
            // and item 8 to 0x4005, and each pair keeps one type code.
            psc.Add(1, 9, 0x4001, 9, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(5, 5, 0x4002, 5, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(7, 1, 0x4006, 1, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(2, 1, 0x4008, 1, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(8, 5, 0x4005, 5, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(6, 1, 0x4007, 1, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(3, 5, 0x4003, 5, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(4, 5, 0x4004, 5, false, ParameterSetConverter.ConvertDir.Both);

            return psc;
        }

        private bool GetFormulaResult(ref string result, string formula, string activeCell)
        {
            result = DocProxy.GetFormulaResult(formula, activeCell);
            // A null from the proxy is reported as failure; any string, even an empty one, counts
            // as success.
            return (result == null ? false : true);
        }

        public bool CheckRange(string range, bool isCurSheet)
        {
            // Range checks are passed to DocProxy unchanged.
            return DocProxy.CheckRangeForConvDimension(range, isCurSheet);
        }

        public bool IsValidRange(string range)
        {
            return DocProxy.IsValidRanges(range);            
        }
    }
}
