/*
 * Dialog actors for table-related dialogs, mostly wiring that pairs dialog parameter-set items
 * with engine parameter-set items through ParameterSetConverter. SmartTableResizeDlgActor also
 * keeps its dialog modeless. A repeated command shows the existing window again, and the dialog's
 * ExecuteOk event comes back here to run an engine action with the converted set. The table style
 * actor classes at the end add no members and rely entirely on HclParamActor.
 */
using System;
using Hnc.Office.Dlg;

namespace Hcl.Actor.Data
{
    class DataSmartTableDlgActor : HclDlgActor
    {
        /// <summary>
        /// Items are added as dialog id 0, 3, then 2, paired with engine ids 16385, 16387 and
        /// 16386. Dialog id 1 is not mapped.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter
                = new ParameterSetConverter(0,
                                            SetId);

            converter.Add(0,
                            1, 
                            16385,
                            1,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            converter.Add(3,
                            9,
                            16387,
                            9,
                            false,
                            ParameterSetConverter.ConvertDir.Both);
			
			converter.Add(2,
                            9, 
                            16386,
                            9,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
    }

    class SmartTableResizeDlgActor : HclDlgActor
    {
        #region HclDlgActor

        /// <summary>
        /// IsInit is read before base.OnInit runs, so the first-time check further down uses the
        /// state from before this initialisation.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            // 第一次弹出Modless对话框，同时IsModeless没有设置过
            bool oldInit = IsInit;

            // If a modeless dialog registered under this command's DlgName already exists, it is
            // shown again and false is returned, so no second dialog and no second set of handlers
            // is created.
            Hnc.Controls.Views.Dialog dialog = HclDlgApp.ControlEngine.DlgManager.GetModeless(command.DlgName);
            if (dialog != null)
            {
                dialog.Show();
                return false;
            }
            if (!base.OnInit(command))
                return false;

            // Subscribing only on the first initialisation keeps ExecuteOk from being handled
            // twice when the actor is initialised again.
            if (!oldInit)
            {  // 设置为非模态
                IsModeless = true;
                (Dlg as Hcl.Dialog.SmartTableResizeDlg).EventHandlerOwner = this;
                (Dlg as Hcl.Dialog.SmartTableResizeDlg).ExecuteOk += new EventHandler(SmartTableResizeDlgActor_ExecuteOk);
            }

            return true;
        }

        /// <summary>
        /// Runs when the dialog confirms: the dialog's current set is converted to an engine set
        /// and passed, with this actor's Marker, to action 55314. A false result sets Handled on
        /// the event args.
        /// </summary>
        void SmartTableResizeDlgActor_ExecuteOk(object sender, EventArgs e)
        {
            HncParameterSetModule.HncParameterSet engineSet = ParameterSetConverter.ToEngineSet(Dlg.Set);
            if (!HclAppModule.HclActionManager.GetInstance().ExecuteAction(this.Marker, 55314, engineSet))
                (e as Hcl.Dialog.DlgEventArgs).Handled = true;
        }

        /// <summary>
        /// Dialog items 1, 0 and 2 pair with engine ids 16385, 16392 and 16387, in that order of
        /// Add calls.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter
                = new ParameterSetConverter(0,
                                            SetId);

            converter.Add(1,
                                1, 
                                16385,
                                1,
                                false,
                                ParameterSetConverter.ConvertDir.Both);

            converter.Add(0,
                                1, 
                                16392,
                                1,
                                false,
                                ParameterSetConverter.ConvertDir.Both);

            converter.Add(2,
                                9,
                                16387,
                                9,
                                false,
                                ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
        #endregion
    }

    //表格样式设置的动作执行类
    #region 表格样式设置的动作执行类
    class TableHeaderRowActor : HclParamActor
    {

    }
    class TableLastRowActor : HclParamActor
    {

    }
    class TableLineRowActor : HclParamActor
    {
    }
    class TableHeaderColActor : HclParamActor
    {
    }
    class TableLastColActor : HclParamActor
    {
    }
    class TableLineColActor : HclParamActor
    {

    }
    #endregion
}
