// Stand-in for the host engine's actions (HncParameterSetModule.HncAction, HclAppModule.HclActionManager,
// HclActionHistoryProxy): the host would apply an action to the document; here Execute prints it, and the
// in-memory document takes the changes it keeps (HclDocProxy.ApplyAction).
using System;
using System.Collections.Generic;
using HncParameterSetModule;

namespace HncParameterSetModule
{
    public partial class HncAction : IDisposable
    {
        private readonly HclAppModule.HclMarker marker;

        public HncAction(HclAppModule.HclMarker marker, int actionId, int setId = 0)
        {
            this.marker = marker;
            ActionId = actionId;
            SetId = setId;
        }

        public int ActionId { get; private set; }
        public int SetId { get; private set; }

        public int GetSetId() { return SetId; }

        /// <summary>Fills the set with the document's current values for this action.</summary>
        public bool GetDefault(HncParameterSet set)
        {
            var doc = marker == null ? null : marker.GetDocProxy();
            if (doc != null && set != null)
                doc.FillDefault(ActionId, set);
            return true;
        }

        /// <summary>Prints "action &lt;id&gt;" and the set's items, as the host would receive them; the document
        /// takes the change where it keeps what the action changes, and false is returned when it refuses it.</summary>
        public bool Execute(HncParameterSet set)
        {
            Console.Out.WriteLine("action " + ActionId);
            if (set != null && set.GetItemCount() > 0)
                Console.Out.WriteLine(set.Dump());
            Console.Out.Flush();
            var doc = marker == null ? null : marker.GetDocProxy();
            return doc == null || doc.ApplyAction(ActionId, set);
        }

        /// <summary>The dialog layer the host started; PopupDlg hands it the set.</summary>
        public static Hnc.Office.Dlg.OfficeFramework DialogLayer { get; set; }

        /// <summary>Shows the layer's dialog of this action over the set, as the host does (the layer's
        /// Modify); 1 when the user confirmed, else 0. The action itself does not run.</summary>
        public int PopupDlg(HncParameterSet set)
        {
            if (DialogLayer == null)
                return 0;
            return DialogLayer.Modify(ActionId, ref set, marker == null ? (IntPtr?)null : marker.Handle) == 1 ? 1 : 0;
        }

        public void Dispose()
        {
        }
    }
}

namespace HclAppModule
{
    public partial class HclActionManager
    {
        private static readonly HclActionManager instance = new HclActionManager();

        public static HclActionManager GetInstance() { return instance; }

        public HncAction CreateAction(HclMarker marker, long actionId)
        {
            return actionId < 0 ? null : new HncAction(marker, (int)actionId);
        }

        /// <summary>Runs an action at once with the given set, as the host would.</summary>
        public bool ExecuteAction(HclMarker marker, long actionId, HncParameterSet set = null)
        {
            var action = CreateAction(marker, actionId);
            return action != null && action.Execute(set);
        }

        /// <summary>An action is enabled while a document is open, unless the document greys it out.</summary>
        public bool IsEnabledAction(HclMarker marker, int actionId)
        {
            return marker == null || marker.GetDocProxy() != null && marker.GetDocProxy().IsActionEnabled(actionId);
        }

        public bool HasParam(int actionId)
        {
            return actionId > 0;
        }
    }

    public partial class HclActionHistoryProxy
    {
        private static readonly HclActionHistoryProxy instance = new HclActionHistoryProxy();
        private readonly List<int> actions = new List<int>();

        public static HclActionHistoryProxy Instance { get { return instance; } }

        public IList<int> Actions { get { return actions; } }

        public void AddAction(int actionId)
        {
            actions.Add(actionId);
        }
    }
}
