using System;
using System.Linq;
using System.Runtime.InteropServices;
using Hcl.Dialog;
using HncParameterSetModule;
using Hcl.Actor.Data;

namespace Hcl.Actor.Data
{
    /// <summary>
    /// Supplies the sort dialog with the user defined order lists, which it reads from the custom
    /// options actor.
    /// </summary>
    [ComVisible(false)]
    class DataSortDlgActor : HclDlgActor
    {
        /// <summary>
        /// Flag: Has Dispose already been called?
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// 초기화
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        protected override bool OnInit(HclCommand command)
        {
            // Subscribe only after base.OnInit, since it sets up Dlg.
            bool ret = base.OnInit(command);

            ((Dialog.DataSortDlg)Dlg).GetUserDefineOrderString += this.GetUserDefineOrderString;

            return ret;
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    this.UnregisterEvent();
                }

                // The disposed flag makes repeated Dispose calls do nothing, so the event is never
                // unsubscribed twice.
                base.Dispose(disposing);

                disposed = true;
            }
        }

        /// <summary>
        /// Must run while Dlg is still set, since it casts Dlg to DataSortDlg.
        /// </summary>
        protected void UnregisterEvent()
        {
            ((Dialog.DataSortDlg)Dlg).GetUserDefineOrderString -= this.GetUserDefineOrderString;
        }

        /// <summary>
        /// 사용자 정의 목록 가져오기
        /// </summary>
        /// <returns></returns>
        private string GetUserDefineOrderString()
        {
            var cmd = HclDlgApp.CommandManager.GetCommand("OptionCustomDlg");
            // This creates a separate, short lived actor, which is disposed below once the string
            // has been read.
            var actor = HclDlgApp.ActorManager.Create(cmd, Marker) as OptionCustomDlgActor;
            string result = actor.GetUserDefineOrderString(cmd);
            //dirty 작업 "," 지우기.
            if (!string.IsNullOrEmpty(result))
            {
                // Removes the space after each comma so the sort dialog gets items split by plain
                // commas, for example "a, b" becomes "a,b".
                result = result.Replace(", ", ",");
            }
            actor.Dispose();
            return result;
        }
    }
}
