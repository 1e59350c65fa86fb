/*
 * Event arguments carrying a settable Handled flag for dialog events.
 */
using System;

namespace Hcl.Dialog
{
    public class DlgEventArgs : EventArgs
    {
        public bool Handled { get; set; }
       
        public DlgEventArgs()
        {

        }
    }
}
