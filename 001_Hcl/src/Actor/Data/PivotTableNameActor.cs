/*
 * Turns the text of the Edit control that raised the command into pivot-name parameters. The run
 * arguments are stored by OnSetRunEventArgs and read in OnModify, so that call must come first.
 */
using HncParameterSetModule;

using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hcl.Actor.Data
{
    internal class PivotTableNameActor : HclParamActor
    {
        private RunEventArgs m_Args;
        private bool disposed;

        #region Overrides
        protected override void Dispose(bool disposing)
        {
            // Only clears the stored arguments, and only once.
            if (this.disposed)
                return;

            if (disposing)
            {
                this.m_Args = null;
            }

            this.disposed = true;
        }

        protected override void OnSetRunEventArgs(RunEventArgs args)
        {
            this.m_Args = args;
        }

        protected override int OnModify(HncParameterSet set)
        {
            Hnc.Controls.Widgets.Edit edit = this.m_Args.Sender as Hnc.Controls.Widgets.Edit;
            if (edit == null)
            {
                // A sender that is not an Edit yields 0 and leaves the set unchanged.
                return 0;
            }
            // Example: empty text sets the blank flag to 1 and writes no name, while the text
            // Sales sets the flag to 0 and stores the name.
            if (string.IsNullOrEmpty(edit.Text))
            {
                set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_NAME_BLANK, HncParameterType.Int, 1);
            }
            else
            {
                set.SetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_NAME_BLANK, HncParameterType.Int, 0);
                set.SetString((uint)HncParameterSetId._PARAM_SETID_PIVOT_INFO_NAME, edit.Text);
            }
            return 1;
        }
        #endregion Overrides
    }
}
