/*
 * Runs editor commands in a fixed order: Run checks the command, Init captures its ActionId once,
 * OnRun does the work, and a true result forces an immediate object update. The base OnRun sends
 * ActionId to the app proxy. MathEditorSelectEditableActor handles gallery combos, either sending
 * ActionId or passing a group and item index to the frame.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using System;

namespace MathEditor.Actor
{
    internal class MathEditorActor : IActor
    {
        #region constructor
        public MathEditorActor()
        {
            this.IsInit = false;
            this.ActionId = -1;
        }
        #endregion

        #region IActor
        public virtual bool Run(RunEventArgs args)
        {
            // A null command returns false here. A command of another type passes this test, but
            // the as cast turns it into null, and Init rejects it.
            if (args.Command == null && !(args.Command is MathEditorCommand))
                return false;

            if (!this.Init(args.Command as MathEditorCommand))
                return false;

            bool bRet = this.OnRun(args);
            if (bRet)
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT,FrameWindow.UpdatePriority.UP_IMMEDIATE);
            return bRet;
        }
        public void Dispose()
        {
            
        }
        #endregion

        #region
        public bool Init(MathEditorCommand command)
        {
            if (command == null)
                return false;

            return this.OnInit(command);
        }

        protected virtual bool OnInit(MathEditorCommand command)
        {
            // Only the first command to reach this actor sets ActionId. Later commands run with
            // the stored value, even if their own ActionId differs.
            if (this.IsInit)
                return true;

            this.ActionId = command.ActionId;

            this.IsInit = true;
            return true;
        }

        protected virtual bool OnRun(RunEventArgs args)
        {
            return MathEditorApp.Instance.AppProxy.SendCommandMessage(this.ActionId);
        }
        #endregion

        #region data member
        private bool m_bInit;
        private int m_nActionId;

        protected bool IsInit
        {
            get { return m_bInit; }
            set { m_bInit = value; }
        }

        protected int ActionId
        {
            get { return m_nActionId; }
            set { m_nActionId = value; }
        }
        #endregion
    }

    internal abstract class MathEditorSelectEditableActor : MathEditorActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            Hnc.Controls.Widgets.ISelectEditable combo = null;
            combo = args.Sender as Hnc.Controls.Widgets.ISelectEditable;
            if (combo== null)
                return false;

            // Get Index
            int itemIndex = combo.SelectedIndex;
            bool bFlag = DoAction(itemIndex);
            // The combo's selection is cleared after every run, whether or not the command was
            // sent.
            combo.SelectedIndex = -1;
            return bFlag;
        }

        /// <summary>
        /// The item index only decides whether to send. An index of -1 becomes control id -1; any
        /// other index sends the actor's ActionId unchanged.
        /// </summary>
        protected virtual bool DoAction(int itemIndex)
        {
            int nCtrlID = this.OnGetActionId(itemIndex);
            bool bFlag = MathEditorApp.Instance.AppProxy.SendCommandMessage(nCtrlID);

            return bFlag;
        }

        /// <summary>
        /// By default every combo maps to group 0. Subclasses return -1 for ids they do not handle.
        /// </summary>
        protected virtual int OnGetGroupIndex(string id)
        {
            return 0;
        }

        /// <summary>
        /// Hook called just before execution, so a subclass can remap the group and item indexes
        /// for a given combo id. The base leaves both unchanged.
        /// </summary>
        protected virtual void OnModifyIndex(string id, ref Int32 groupIndex, ref Int32 itemIndex)
        {

        }

        protected virtual int OnGetActionId(int itemIndex)
        {
            if (itemIndex == -1)
                return -1;

            return this.ActionId;
        }

        /// <summary>
        /// Returns false for null args, a sender that is not ISelectEditable, an unknown combo id,
        /// or an empty selection. Unlike OnRun, it leaves the combo's selection as it is.
        /// </summary>
        protected virtual bool OnRunGroupItem(RunEventArgs args,int nCtrlID)
        {
            if (args == null)
                return false;

            Hnc.Controls.Widgets.ISelectEditable combo = args.Sender as Hnc.Controls.Widgets.ISelectEditable;
            if (combo == null)
                return false;

            // Get Group Index
            int groupIndex = this.OnGetGroupIndex(combo.Id);
            if (groupIndex == -1)
                return false;

            // Get Index
            int itemIndex = combo.SelectedIndex;
            if (itemIndex == -1)
                return false;

            this.OnModifyIndex(combo.Id,ref groupIndex, ref itemIndex);

            bool bFlag = MathEditorApp.Instance.Frame.ExecuteGroupItemSelected(nCtrlID, groupIndex, itemIndex, false);

            return bFlag;
        }
    }
}
