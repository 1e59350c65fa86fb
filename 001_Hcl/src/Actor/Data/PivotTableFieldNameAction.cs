/*
 * Actors for pivot table commands. PivotTableFieldNameActor works from the RunEventArgs it is
 * given, whose sender must be an Edit control. The Edit's text is cleared when the engine default
 * fails and is written into the parameter set on modify. The remaining classes add no members.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hcl.Actor.Data
{
    class PivotTableFieldNameActor : HclParamActor
    {
        /// <summary>
        /// Set by OnSetRunEventArgs and dereferenced in OnGetDefault and OnModify, so those calls
        /// need it supplied first.
        /// </summary>
        RunEventArgs m_Args;
        #region IDisposable 成员

        private bool disposed = false;

        /// <summary>
        /// The disposed flag makes repeat calls return at once; only a disposing call drops the
        /// event args reference.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                m_Args = null;
            }
            disposed = true;
        }

        #endregion

        protected override void OnSetRunEventArgs(Hnc.Controls.RunEventArgs args)
        {

            m_Args = args;
        }

        /// <summary>
        /// The engine default is fetched first. A sender that is not an Edit yields false even when
        /// that call succeeded.
        /// </summary>
        protected override bool OnGetDefault(HncParameterSet set)
        {
            bool res = Action.GetDefault(set);
            Hnc.Controls.Widgets.Edit edit = m_Args.Sender as Hnc.Controls.Widgets.Edit;
            if (edit == null)
                return false;
            if(res==false)
                edit.Text = "";
            return res;
        }
        /// <summary>
        /// Copies the edit's current text into engine item 16387 and returns 1. It returns 0
        /// without touching the set when the sender is not an Edit.
        /// </summary>
        protected override int OnModify(HncParameterSet set)
        {
            Hnc.Controls.Widgets.Edit edit = m_Args.Sender as Hnc.Controls.Widgets.Edit;
            if (edit == null)
                return 0;
            set.SetString(16387, edit.Text);
            return 1;
        }
    }

    class SummarizeValueTotalActor : HclParamActor
    {
    }
    class SummarizeValueCountActor : HclParamActor
    {
    }
    class SummarizeValueAverageActor : HclParamActor
    {
    }
    class SummarizeValueMaxActor : HclParamActor
    {
    }
    class SummarizeValueMinActor : HclParamActor
    {
    }
    class SummarizeValueProductActor : HclParamActor
    {
    }
    class SummarizeValueStddevpActor : HclParamActor
    {
    }
    class PivotRefreshDataActor : HclParamActor
    {
    }
    class ViewOriginDataActor : HclParamActor
    {
    }
    class PivotWizardDlgActor : PivotTableDlgActor
    {
    }
    class PivotItemHideActor : HclParamActor
    {
    }
    class PivotHideDetailActor : HclParamActor
    {
    }
    class PivotShowDetailActor : HclParamActor
    {
    }
}
