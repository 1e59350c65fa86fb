/*
 * Fetches a user-defined list string for a caller outside the dialog. GetUserDefineOrderString
 * initializes the actor from a command, loads the action's defaults, takes nested set 1174, runs
 * Modify on it and, when Modify returns non-zero, reads string 16388 and executes the action. Each
 * early exit returns null and disposes the sets created up to that point.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Hcl.Actor.Data
{
    [ComVisible(false)]
    class OptionCustomDlgActor : HclDlgActor
    {
        public string GetUserDefineOrderString(Hnc.Controls.Command cmd)
        {
            if (!this.Init(cmd as HclCommand))
            {
                return null;
            }

            HncParameterSetModule.HncParameterSet engineSet = null;
            if (HclAppModule.HclActionManager.GetInstance().HasParam(this.ActionId))
            {
                engineSet = new HncParameterSetModule.HncParameterSet(this.Action.GetSetId());

                if (!this.GetDefault(engineSet))
                {
                    if (engineSet != null)
                    {
                        engineSet.Dispose();
                    }

                    return null;
                }
            }

            // When the action takes no parameters engineSet stays null, so this yields null and
            // the method returns null without running Modify.
            HncParameterSetModule.HncParameterSet userListSet = engineSet != null ? engineSet.GetItemSet(1174) : null;
            if (userListSet == null)
            {
                if (engineSet != null)
                {
                    engineSet.Dispose();
                }

                return null;
            }

            if (0 == this.Modify(userListSet))
            {
                userListSet.Dispose();
                if (engineSet != null)
                {
                    engineSet.Dispose();
                }
                return null;
            }

            // The result is an empty string rather than null when Modify succeeds but item 16388
            // is absent.
            string result = "";
            if (userListSet.ItemExist(16388))
            {
                result = userListSet.GetString(16388);
            }

            // Execute runs after the string is read, and the string is returned whatever Execute
            // does.
            this.Execute(engineSet);

            userListSet.Dispose();
            if (engineSet != null)
            {
                engineSet.Dispose();
            }

            return result;
        }
    }
}
