/*
 * Opens the settings dialog for a field chosen in a pivot field list. Run climbs from the sending
 * view to its grandparent, and only a PivotList there leads to ExecuteAction. ExecuteAction picks
 * the data-field or the plain field settings actor from the list id and the selection. It then
 * hands that actor the field and data indexes, runs it as a query command and disposes it.
 */
using System;

using Hnc.Controls;

using Hcl.Dialog;
using Hcl.Widgets;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

using HclAppModule;
using HncParameterSetModule;

namespace Hcl.Actor.Data
{
    internal class PivotFieldPropertyActor : IHclActor, IDisposable
    {
        #region Field

        private HclMarker marker;

        #endregion Field

        #region Functions

        public void  Dispose()
        {
 	        marker = null;
        }

        public bool Run(RunEventArgs args)
        {
            if (args.Sender != null)
            {
                // Sender must be a View, because the direct cast throws otherwise; the PivotList
                // is expected two levels up.
                IView view = ((Hnc.Controls.Views.View)args.Sender).Parent;
                if (view != null && (view.Parent is Hcl.Widgets.PivotList))
                {
                    return ExecuteAction(view.Parent as Hcl.Widgets.PivotList);
                }
            }
            return false;
        }
        #endregion Functions

        #region Properties

        public HclMarker Marker
        {
            get { return this.marker == null ? (this.marker = HclDlgApp.CurrentMarker) : this.marker; }
            set { this.marker = value; }
        }

        /// <summary>
        /// Actor가 속한 {Block | Task}가 사용 중인 {Doc Engine}의 DoProxy를 가져온다.
        /// </summary>
        /// <remarks>
        /// Actor에서의 결과가 실제 DocEngine에 반영되야 한다면,
        /// 반드시 이 Proxy를 통해서만 Doc Engine에 접근 해야한다.
        /// </remarks>
        public HclDocProxy DocProxy
        {
            get
            {
                return (Marker == null) ? null : Marker.GetDocProxy();
            }
        }

        #endregion Properties


        #region Functions
        public bool ExecuteAction(PivotList list)
        {
            bool bRes = false;

            int field = -1;
            int dataIdx = -1;

            // Row, column and page lists supply only the field index, while the data list also
            // supplies its selected entry. Any other id leaves both values at -1.
            switch (list.Id)
            {
                case "IDC_PivotRowField":
                case "IDC_PivotColField":
                case "IDC_PivotPageField":
                    field = list.fieldIndex;
                    break;
                case "IDC_PivotDataField":
                    field = list.fieldIndex;
                    dataIdx = list.SelectedIndex;
                    break;
            }
            // Example: a data list with fieldIndex 3 and SelectedIndex 1 goes to the data-field
            // dialog with (3, 1). A data list with no selection (-1) goes to the plain dialog.
            if (dataIdx != -1)
            {
                var cmd = HclDlgApp.CommandManager.GetCommand("PivotTableWSDataFieldSettingDlg") as HclCommand;
                // The created actor must be a PivotTableWSDataFieldSettingDlgActor, because the
                // indexes are handed over through that type before Run.
                var actor = HclDlgApp.ActorManager.Create(cmd.Name, Marker);
                (actor as PivotTableWSDataFieldSettingDlgActor).SetSelectedFIeld(field, dataIdx);
                bRes = actor.Run(new RunEventArgs(HclDlgApp.ControlEngine, cmd, CommandType.Query, null));

                ((IDisposable)actor).Dispose();
            }
            else
            {
                // Here the data index is always -1, so the plain dialog receives the field index
                // and -1.
                var cmd = HclDlgApp.CommandManager.GetCommand("PivotTableWSFieldSettingDlg") as HclCommand;
                var actor = HclDlgApp.ActorManager.Create(cmd.Name, Marker);
                (actor as PivotTableWSFieldSettingDlgActor).SetSelectedFIeld(field, dataIdx);
                bRes = actor.Run(new RunEventArgs(HclDlgApp.ControlEngine, cmd, CommandType.Query, null));

                ((IDisposable)actor).Dispose();
            }

            return bRes;
        }


        #endregion Functions
    }
}
