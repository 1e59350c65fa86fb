/*
 * Drives the header/footer sub-dialog. OnInit creates the dialog on first use and connects its
 * image callbacks to DocProxy. Run selects the header or footer action, loads the defaults into an
 * engine parameter set, puts the click id and code string into that set, and sends it through
 * Modify and then Execute. It returns the string held in item 16385 after Modify. Every early exit
 * returns null and disposes the set it created.
 */
using System;
using System.Text;
using HncActionModule ;
using HncParameterSetModule ;
using HncTableModule ;
using System.IO ;
using Hcl.Dialog;
using Hnc.Office.Dlg;
using Hnc.Controls.Views;
using Hnc.Foundation.Model.Doc;

namespace Hcl.Actor.File
{
    class HeaderFooterSubDlgActor : HclDlgActor
    {
        protected override bool OnInit(HclCommand command)
        {
            // The dialog is created only when Dlg is still null, so later Init calls reuse the
            // same instance. It must exist before base.OnInit runs and before the event hookups
            // below.
            if (Dlg == null)
            {
                Dlg = new HeaderFooterSubDlg(HclDlgApp.ControlEngine, Marker);
            }

            bool bResult = base.OnInit(command);

            (Dlg as HeaderFooterSubDlg).Set_FilePageSetup_HeadFootImage += new Action<int, string, bool>(this.Set_FilePageSetup_HeadFootImage);
            (Dlg as HeaderFooterSubDlg).DeleteHFImage +=new Action<int,bool>(this.DeleteHFImage);
            (Dlg as HeaderFooterSubDlg).GetHFImagePath += new Func<int, bool, string>(this.GetHFImagePath);
            return bResult;
        }

        private void Set_FilePageSetup_HeadFootImage(int iIndex, string pwszHeadFootImgPath, bool bHeader)
        {
            DocProxy.Set_FilePageSetup_HeadFootImage(iIndex, pwszHeadFootImgPath, bHeader);
        }

        private void DeleteHFImage(int iIndex, bool bHeader)
        {
            DocProxy.DeleteHFImage(iIndex, bHeader);
        }

        private string GetHFImagePath(int iIdx, bool bHeader)
        {
            // Starts as an empty string so it is initialised before it is passed by ref. If
            // DocProxy does not assign it, the caller gets an empty path.
            string s = "" ;

            DocProxy.GetHFImagePath(iIdx, ref s, bHeader);
            return s;
        }

        /// <summary>
        /// Returns null if Init, GetDefault or Modify fails. Otherwise it returns the string read
        /// from item 16385 between Modify and Execute.
        /// </summary>
        public string Run(bool isHeader, string codeString)
        {
            // The header and footer cases share one registered command. Only its ActionId differs,
            // and it must be set before Init so that Init sees the chosen action.
            HclCommand command = HclDlgApp.CommandManager.GetCommand("HeaderFooterSubDlg") as HclCommand;
            if (isHeader)
            {
                command.ActionId = HncActionModule.HnxActionId.PAGESETUP_HEADER;
            }
            else
            {
                command.ActionId = HncActionModule.HnxActionId.PAGESETUP_FOOTER;
            }

            if (!Init(command))
                return null;

            HncParameterSetModule.HncParameterSet engineSet = null;
            // The engine set is built from Action.GetSetId, which is available only after the Init
            // call above has succeeded.
            if (HclAppModule.HclActionManager.GetInstance().HasParam(this.ActionId))
            {
                engineSet = new HncParameterSetModule.HncParameterSet(Action.GetSetId());
                if (!GetDefault(engineSet))
                {
                    if (!(null == engineSet))
                    {
                        engineSet.Dispose();
                    }
                    return null;
                }
            }

            // The same action id that was written to command.ActionId is stored as CLICKEDITEMID,
            // so the set and the command agree on header or footer.
            if (isHeader)
            {
                engineSet.SetUInt(HncParameterSetModule.NxActionPsetId.CLICKEDITEMID, 9, HncActionModule.HnxActionId.PAGESETUP_HEADER);
            }
            else
            {
                engineSet.SetUInt(HncParameterSetModule.NxActionPsetId.CLICKEDITEMID, 9, HncActionModule.HnxActionId.PAGESETUP_FOOTER);
            }
            engineSet.SetString(HncParameterSetModule.NxActionPsetId.CODE_STRING, codeString);
            // Modify returning 0 counts as failure. The set is disposed and null is returned
            // without calling Execute.
            int nResult = Modify(engineSet);
            if (nResult == 0)
            {
                if (!(null == engineSet))
                    engineSet.Dispose();
                return null;
            }

            // The value is read before Execute, so the returned string is what Modify left in the
            // set.
            string s = engineSet.GetString(16385);

            Execute(engineSet);

            if (!(null == engineSet))
            {
                engineSet.Dispose();
            }
            return s ;
        }
    }
}
