/*
 * Runs the search pen command and, for toggle commands, writes the current pen mode into MODE
 * before the base actor executes the set.
 */
using Hnc.Controls;
using HncParameterSetModule;

namespace Hcl.Actor.Edit
{
    class SmartSearchPenActor : HclParamActor
    {
        private RunEventArgs m_Args = null;

        protected override void OnSetRunEventArgs(RunEventArgs args)
        {
            m_Args = args;
        }

        protected override bool OnExecute(HncParameterSet set)
        {
            // Execution fails until OnSetRunEventArgs has stored run arguments.
            if (m_Args == null)
                return false;

            if (m_Args.CommandType == Hnc.Controls.CommandType.TOGGLE_COMMAND)
            {
                // Mode true writes 1 and false writes 0; other command types leave MODE as given.
                set.SetUInt((int)HncParameterKeyModule.HncDlgsetSearchPen.Item.MODE, 6, m_SmartSearchPenMode ? 1 : 0);
            }

            return base.OnExecute(set);
        }

        protected virtual void SetSmartSearchPenMode(bool mode)
        {
            m_SmartSearchPenMode = mode;
        }

        /// <summary>
        /// Defaults to true; CancelSearchPenActor clears it before initialization.
        /// </summary>
        private bool m_SmartSearchPenMode = true;
    }
}
