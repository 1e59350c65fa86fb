/*
 * Actors for data grouping. GroupDataDlgActor and UnGroupDataDlgActor are built the same way:
 * identical converter mappings and an OnPopup override that calls the base popup only when engine
 * item 16386 is zero. The other classes add no members to HclDlgActor or HclParamActor.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Office.Dlg;

namespace Hcl.Actor.Data
{
    class PartialSumDlgActor : HclDlgActor
    {
    }



    //隐藏数据组合的动作执行类
    class HideDataGroupActor : HclParamActor
    {
    }

    //显示数据组合的动作执行类
    class ShowDataGroupActor : HclParamActor
    {
    }


    //数据组合的对话框的动作执行类
    class GroupDataDlgActor : HclDlgActor
    {
        /// <summary>
        /// Dialog items 0, 1 and 2 pair with engine ids 16385, 16386 and 16392, so dialog item 1
        /// corresponds to the engine value that OnPopup inspects.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter
                = new ParameterSetConverter(0,
                SetId);

            converter.Add(0,
                            5, 
                            16385,
                            5,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            converter.Add(1,
                            9, 
                            16386,
                            9,
                            false,
                            ParameterSetConverter.ConvertDir.Both);
            converter.Add(2,
                            9,
                            16392,
                            9,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// Engine item 16386 decides the path: 0 defers to base.OnPopup, while any other value,
        /// such as 1 or 2, returns 1 at once without calling the base.
        /// </summary>
        protected override int OnPopup(HncParameterSet engineSet)
        {
            if (engineSet.GetInt(16386) == 0)
                return base.OnPopup(engineSet);
            return 1;
        }
    }

    //数据取消组合的对话框的动作执行类
    class UnGroupDataDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter
                = new ParameterSetConverter(0,
                SetId);

            converter.Add(0,
                            5, 
                            16385,
                            5,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            converter.Add(1,
                            9,
                            16386,
                            9,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            converter.Add(2,
                            9,
                            16392,
                            9,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// Same rule as the grouping actor: a nonzero 16386 bypasses base.OnPopup and returns 1.
        /// </summary>
        protected override int OnPopup(HncParameterSet engineSet)
        {
            if (engineSet.GetInt(16386) == 0)
                return base.OnPopup(engineSet);
            return 1;
        }
    }




    //重设分类排序的执行类
    class ResetDataGroupActor : HclParamActor
    {
    }
}
