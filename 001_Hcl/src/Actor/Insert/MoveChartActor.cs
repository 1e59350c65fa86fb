/*
 * Sets up a dialog actor whose converter maps a single item between the dialog set and the engine
 * set in both directions. The rest of its dialog handling is inherited from HclDlgActor, and its
 * disposal runs only once.
 */
using HncOfficeModule;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using HncDrawModule;
using HclAppModule;
using Hcl;
using Hcl.MessageHandle;
using Hnc.Controls;
using Hcl.Dialog;

using HncOfficeViewModule;
using HclEngineWrapper;
using Hnc.Foundation.UI;
using Hnc.Office.Audio;
using Hcl.FileDialog;
using System.Windows.Forms;
using HclBaseModule;
using Hnc.Office.Chart;
using ApiWrapper;

namespace Hcl.Actor.Insert
{
    class MoveChartActor : HclDlgActor
    {
        override protected IParameterSetConverter OnCreateParameterSetConverter ()
        {
            ParameterSetConverter converter = new ParameterSetConverter (0, SetId);

            // Dialog item 0 is paired with engine item 16386, with type code 9 on both sides.
            converter.Add (0, 9, 16386, 9, false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        override protected bool OnInit (HclCommand command)
        {
            bool ret = base.OnInit (command);
            return ret;
        }

        protected void UnregisterEvent ()
        {
        }

        private bool disposed = false;

        /// <summary>
        /// The disposed flag makes repeated calls return at once, so UnregisterEvent and
        /// base.Dispose each run only once. UnregisterEvent runs only when disposing is true.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposed)
                return;

            if (disposing) {
                UnregisterEvent ();
            }

            base.Dispose (disposing);
            disposed = true;
        }


    }
}
