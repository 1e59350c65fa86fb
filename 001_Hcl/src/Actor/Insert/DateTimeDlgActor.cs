/*
 * Builds a date/time format dialog actor whose own converter turns the dialog's two unsigned
 * choices into a formatted string through the document proxy. It also feeds an existing string
 * from the engine back into the dialog. The other actors here declare no members.
 */
using System.Text;

using Hnc.Dialog;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using HclAppModule;
using HncParameterSetModule;
using HclResModule;

namespace Hcl.Actor.Insert
{
    class DateTimeStringActor : HclParamActor
    {
    }

    partial class DateTimeFormatDlgActor : HclDlgActor
    {
        #region dispose override

        /// <summary>
        /// Guards Dispose so a second call returns before reaching the base class.
        /// </summary>
        bool disposed = false;

        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // Unregistering happens only on explicit disposal.
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        #endregion

        // This actor registers no dialog events, so there is nothing to unregister.
        protected void UnregisterEvent()
        {
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The converter keeps the DocProxy reference this actor holds at creation and uses it
            // in ToEngineSet.
            return new DateTimeFormatDlgParameterSetConverter(this.DocProxy, 0, SetId);
        }

        private class DateTimeFormatDlgParameterSetConverter : Hnc.Office.Dlg.IParameterSetConverter
        {
            int dlgSetId;
            int engineSetId;

            HclAppModule.HclDocProxy docProxy;

            public DateTimeFormatDlgParameterSetConverter(HclAppModule.HclDocProxy docProxy, int dlgSetId, int engineSetId)
            {
                this.docProxy = docProxy;
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            ~DateTimeFormatDlgParameterSetConverter()
            {
                this.docProxy = null;
            }

            #region IParameterSetConverter Members

            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);
            
                // Item 0x4002 is copied only when present, so an engine set without it yields an
                // empty dialog set.
                if (engineSet.ItemExist(0x4002))
                {
                    dlgSet.SetString(2, engineSet.GetString(0x4002));                
                }

                return dlgSet;
            }

            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
                // Dialog items 0 and 1 select the format; an empty result returns an engine set
                // with no items.
                string strOutput = docProxy.GetSimpleDateList(dlgSet.GetUInt(0), dlgSet.GetUInt(1));
                if (strOutput != "")
                {
                    engineSet.SetString(0x4002, strOutput);
                    // 0x4003 is set only alongside a produced string.
                    engineSet.SetUInt(0x4003, 8, 0);
                }
                return engineSet;
            }
            #endregion
        }


    }



    class InsertShortcutDateActor : HclParamActor
    {
    }

    class InsertShortcutTimeActor : HclParamActor
    {
    }


}
