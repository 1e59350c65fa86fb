/*
 * Actors behind the edit, fill and paste commands. Most classes add nothing to HclParamActor or
 * HclDlgActor. CopyPropertyActor chooses its action by command type. The paste-special and
 * copy-as-picture dialog actors map their fields between dialog and engine sets. The ST paste
 * actors preset paste parameters in OnModify before passing the set to the base class. Most of
 * them write a paste type, clear the link flag and raise the paste-button flag; the others write
 * only some of these.
 */
using Hnc.Controls;
using Hnc.Office.Dlg;
using HclAppModule;
using Hcl.Dialog;
using ConvertDir = Hnc.Office.Dlg.ParameterSetConverter.ConvertDir;

namespace Hcl.Actor.Edit
{
    /// <summary>
    /// 撤消
    /// </summary>
    internal class UndoActor : HclParamActor
    {
    }

    /// <summary>
    /// 恢复
    /// </summary>
    internal class RedoActor : HclParamActor
    {
    }

    /// <summary>
    /// 剪切
    /// </summary>
    internal class CutActor : HclParamActor
    {
    }

    /// <summary>
    /// 复制
    /// </summary>
    internal class CopyActor : HclParamActor
    {
    }

    /// <summary>
    /// 属性复制
    /// </summary>
    internal class CopyPropertyActor : HclActor
    {
        /// <summary>
        /// A radio-style icon command runs the FormatheadlichtValue action instead of the command's
        /// own ActionId; every other command type runs ActionId. The action manager's result is
        /// returned.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            int actionId = ((args.CommandType == CommandType.CommandIconRadio) ? (int)HclCommandId.FormatheadlichtValue : ActionId);
            return HclActionManager.GetInstance().ExecuteAction(Marker, actionId);
        }
    }

    /// <summary>
    /// 贴粘
    /// </summary>
    internal class PasteActor : HclParamActor
    {
    }

    internal class ContextPasteActor : HclParamActor
    {
    }

    internal class WizardPasteDlgActor : HclParamActor
    {
    }

    // 粘贴为图片
    internal class EditPasteImageActor : HclParamActor
    {
    }

    // 粘贴为关联图片
    internal class EditPasteLinkedImageActor : HclParamActor
    {
    }

    /// <summary>
    /// 全部
    /// </summary>
    internal class PasteAllActor : HclParamActor
    {
    }

    #region 粘贴

    /// <summary>
    /// 公式
    /// </summary>
    internal class PasteEquationActor : HclParamActor
    {
    }

    /// <summary>
    /// 值
    /// </summary>
    internal class PasteValueActor : HclParamActor
    {
    }

    /// <summary>
    /// 边框除外
    /// </summary>
    internal class PasteIgnoreBorderActor : HclParamActor
    {
    }

    /// <summary>
    /// 格式
    /// </summary>
    internal class PasteFormatActor : HclParamActor
    {
    }

    /// <summary>
    /// 转置
    /// </summary>
    internal class PasteChangeRowColActor : HclParamActor
    {
    }

    /// <summary>
    /// 粘贴连接
    /// </summary>
    internal class PasteConnectionActor : HclParamActor
    {
    }
    #endregion

    #region 选择性粘贴 对话框
    /// <summary>
    /// 粘贴特殊主对话框
    /// </summary>
    internal class PasteSpecialMainDlgActor : HclParamActor
    {
    }

    /// <summary>
    /// 粘贴特殊对话框
    /// </summary>
    internal class PasteSpecialInternalDlgActor : HclDlgActor
    {
        protected override int OnPopup(HncParameterSetModule.HncParameterSet engineSet)
        {
            return base.OnPopup(engineSet);
        }

        /// <summary>
        /// Six dialog items map to paste-special engine fields in both directions. Paste type and
        /// operator share one item type, and the four switches (skip blanks, transpose, reference,
        /// option enabled) share another.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add((int)PasteSpecialInternalDlg.ItemId.IDC_PasteType, 4,
                (int)EC_PSTDLG.PASTTYPE, 4, false, ConvertDir.Both);
            converter.Add((int)PasteSpecialInternalDlg.ItemId.IDC_OperatorType, 4,
                (int)EC_PSTDLG.OPERATOR, 4, false, ConvertDir.Both);
            converter.Add((int)PasteSpecialInternalDlg.ItemId.IDC_SkipBlanks, 2,
                (int)EC_PSTDLG.IGNOREBLANK, 2, false, ConvertDir.Both);
            converter.Add((int)PasteSpecialInternalDlg.ItemId.IDC_Transpose, 2,
                (int)EC_PSTDLG.CHANGECOLROW, 2, false, ConvertDir.Both);
            converter.Add((int)PasteSpecialInternalDlg.ItemId.IDC_Reference, 2,
                (int)EC_PSTDLG.LINK, 2, false, ConvertDir.Both);
            converter.Add((int)PasteSpecialInternalDlg.ItemId.IDC_IsOptionEnabled, 2,
                (int)EC_PSTDLG.LINK_IMAGE, 2, false, ConvertDir.Both);

            return converter;
        }
    }

    #region 粘贴（贴粘）按钮
    /// <summary>
    /// 全部
    /// </summary>
    internal class STPasteAllActor : HclParamActor
    {
        /// <summary>
        /// Presets the paste-all type, turns link off and sets the paste-button flag, all before
        /// base.OnModify receives the set. For example, a set arriving with LINK 1 leaves with LINK
        /// 0 and PASTE_BUTTON 1.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.PASTTYPE, (uint)HclBase.HclSetValueType.ValueBOOL, (uint)PasteSpecialInternalDlg.kPasteAll);
            set.SetUInt((int)EC_PSTDLG.LINK, (uint)HclBase.HclSetValueType.ValueBOOL, 0);

            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);

            return base.OnModify(set);
        }
    }
    /// <summary>
    /// 公式
    /// </summary>
    internal class STPasteFormulaActor : HclParamActor
    {
        /// <summary>
        /// Same presets as STPasteAllActor, with the formulas paste type.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.PASTTYPE, (uint)HclBase.HclSetValueType.ValueBOOL, (uint)PasteSpecialInternalDlg.kPasteFormulas);
            set.SetUInt((int)EC_PSTDLG.LINK, (uint)HclBase.HclSetValueType.ValueBOOL, 0);

            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);

            return base.OnModify(set);
        }
    }

    /// <summary>
    /// 公式和数字格式
    /// </summary>
    internal class STPasteFormulaNNumFormatActor : HclParamActor
    {
        /// <summary>
        /// Same presets, with the formulas and number formats paste type.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.PASTTYPE, (uint)HclBase.HclSetValueType.ValueBOOL, (uint)PasteSpecialInternalDlg.kPasteFormulasAndNumberFormats);
            set.SetUInt((int)EC_PSTDLG.LINK, (uint)HclBase.HclSetValueType.ValueBOOL, 0);

            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);

            return base.OnModify(set);
        }
    }

    /// <summary>
    /// 边框除外
    /// </summary>
    internal class STPasteExcludeBorderActor : HclParamActor
    {
        /// <summary>
        /// Besides the common presets, this also zeroes the operator; it is the only button here
        /// that does so.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.PASTTYPE, (uint)HclBase.HclSetValueType.ValueBOOL, (uint)PasteSpecialInternalDlg.kPasteAllExceptBorders);
            set.SetUInt((int)EC_PSTDLG.LINK, (uint)HclBase.HclSetValueType.ValueBOOL, 0);
            set.SetUInt((int)EC_PSTDLG.OPERATOR, (uint)HclBase.HclSetValueType.ValueBOOL, 0);

            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);

            return base.OnModify(set);
        }
    }

    /// <summary>
    /// 列宽
    /// </summary>
    internal class STPasteColWidthActor : HclParamActor
    {
        /// <summary>
        /// Same presets, with the column-widths paste type.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.PASTTYPE, (uint)HclBase.HclSetValueType.ValueBOOL, (uint)PasteSpecialInternalDlg.kPasteColumnWidths);
            set.SetUInt((int)EC_PSTDLG.LINK, (uint)HclBase.HclSetValueType.ValueBOOL, 0);

            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);

            return base.OnModify(set);
        }
    }

    /// <summary>
    /// 转置
    /// </summary>
    internal class STPasteChangeRowColActor : HclParamActor
    {
        /// <summary>
        /// Writes no paste type, so the incoming set's type is kept; only link off, transpose on
        /// and the paste-button flag are set.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.LINK, (uint)HclBase.HclSetValueType.ValueBOOL, 0);
            set.SetUInt((int)EC_PSTDLG.CHANGECOLROW, (uint)HclBase.HclSetValueType.ValueBOOL, 1);

            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);

            return base.OnModify(set);
        }
    }

    /// <summary>
    /// "数值"的特殊情况
    /// </summary>
    internal class STPasteValueActor : HclParamActor
    {
        /// <summary>
        /// Same presets, with the values paste type.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.PASTTYPE, (uint)HclBase.HclSetValueType.ValueBOOL, (uint)PasteSpecialInternalDlg.kPasteValues);
            set.SetUInt((int)EC_PSTDLG.LINK, (uint)HclBase.HclSetValueType.ValueBOOL, 0);

            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);

            return base.OnModify(set);
        }
    }

    /// <summary>
    /// "数值和数字格式"的特殊情况
    /// </summary>
    internal class STPasteValueNNumFormatActor : HclParamActor
    {
        /// <summary>
        /// Same presets, with the values and number formats paste type.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.PASTTYPE, (uint)HclBase.HclSetValueType.ValueBOOL, (uint)PasteSpecialInternalDlg.kPasteValuesAndNumberFormats);
            set.SetUInt((int)EC_PSTDLG.LINK, (uint)HclBase.HclSetValueType.ValueBOOL, 0);

            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);

            return base.OnModify(set);
        }
    }

    /// <summary>
    /// "格式"的特殊情况
    /// </summary>
    internal class STPasteFormatActor : HclParamActor
    {
        /// <summary>
        /// Same presets, with the formats paste type.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.PASTTYPE, (uint)HclBase.HclSetValueType.ValueBOOL, (uint)PasteSpecialInternalDlg.kPasteFormats);
            set.SetUInt((int)EC_PSTDLG.LINK, (uint)HclBase.HclSetValueType.ValueBOOL, 0);

            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);

            return base.OnModify(set);
        }
    }
    /// <summary>
    /// "链接"的特殊情况
    /// </summary>
    internal class STPasteConnectionActor : HclParamActor
    {
        /// <summary>
        /// Only raises the paste-button flag; paste type and link stay as the incoming set has
        /// them.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);
            return base.OnModify(set);
        }
    }
    /// <summary>
    /// 图片
    /// </summary>
    internal class STPasteImageActor : HclParamActor
    {
        /// <summary>
        /// Image paste also leaves type and link untouched and adds just the paste-button flag.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);
            return base.OnModify(set);
        }
    }
    /// <summary>
    /// 链接图片
    /// </summary>
    internal class STPasteLinkedImageActor : HclParamActor
    {
        /// <summary>
        /// Same as the image button, for linked images.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            set.SetUInt((int)EC_PSTDLG.PASTE_BUTTON, (uint)HclBase.HclSetValueType.ValueBOOL, 1);
            return base.OnModify(set);
        }
    }
    #endregion

    #endregion

    #region 填充
    /// <summary>
    /// 填充
    /// </summary>
    internal class STFillCopyActor : HclParamActor
    {
    }
    /// <summary>
    /// 系列
    /// </summary>
    internal class STFillSeriesActor : HclParamActor
    {
    }

    /// <summary>
    /// 仅填充格式
    /// </summary>
    internal class STFillFormatsActor : HclParamActor
    {
    }

    /// <summary>
    /// 仅填充数值
    /// </summary>
    internal class STFillValuesActor : HclParamActor
    {
    }

    #endregion

    /// <summary>
    /// 复制图片
    /// </summary>
    internal class CopyAsPictureDlgActor : HclDlgActor
    {
        /// <summary>
        /// Maps the copy-as-picture type and format choices onto the left and right engine fields
        /// in both directions, each pair with matching item types.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add((int)CopyAsPictureDlg.ItemId.IDC_Type, 9,
                (int)EC_PSTDLG.COPY_AS_PICTURE_LEFT, 9, false, ConvertDir.Both);
            converter.Add((int)CopyAsPictureDlg.ItemId.IDC_Format, 9,
               (int)EC_PSTDLG.COPY_AS_PICTURE_RIGHT, 9, false, ConvertDir.Both);
            return converter;
       }
    }
}
