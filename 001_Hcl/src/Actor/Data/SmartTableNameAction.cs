/*
 * Actor that renames a table from an edit control. OnSetRunEventArgs stores the event args, and
 * OnModify writes the sender Edit's text into engine item 16391 and returns 1. OnModify returns 0
 * without changes when the sender is not an Edit, and Dispose releases the stored args once.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hcl.Actor.Data
{
    //表格属性对话框的修改表格名称的动作执行类
    class SmartTableNameActor : HclParamActor
    {
        RunEventArgs m_Args;
        #region IDisposable 成员

        private bool disposed = false;

        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
                m_Args = null;  //释放事件参数

            disposed = true;
        }

        #endregion
        protected override void OnSetRunEventArgs(RunEventArgs args)
        {

            m_Args = args;
        }
        protected override int OnModify(HncParameterSet set)
        {
            Hnc.Controls.Widgets.Edit edit = m_Args.Sender as Hnc.Controls.Widgets.Edit;
            if (edit == null)
                return 0;

            set.SetString(16391, edit.Text);
            return 1;
        }
    }
    class SmartTableToRangeActor : HclParamActor
    {
    }
}
