/*
 * Lets the user pick one go-to option from two selection groups that together form a single index:
 * the left group covers 0 to 6 and the right group covers 7 and above. The index is read from item
 * 0 of the parameter set at initialization, tracked in optionType as the selection changes, and
 * written back to item 0 on OK. Each selection enables at most one of three option containers,
 * while check boxes and two selectors are bound to their own set items. SetHaveHiddenRange must be
 * called before initialization; otherwise the IDC_DisplayCellOnly choice starts disabled.
 */
using System;

using Hnc.Controls;
using Hnc.Controls.Commands;
using Hnc.Controls.Views;
using Hnc.Controls.Native;
using Hnc.Controls.Data;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;

using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
    public class GotoOptionDlg : HclParameterSetDlg
    {
        /// <summary>
        /// The values double as set item numbers: None is -1, so IDC_OptionType is 0,
        /// IDC_ValueNumber is 1 and so on up to IDC_CFDVType at 6. IDC_OptionType shares 0 with
        /// SetId.Main.
        /// </summary>
        public enum ItemId : int
        {
            None = -1,
            IDC_OptionType,
            IDC_ValueNumber,
            IDC_ValueText,
            IDC_ValueLogic,
            IDC_ValueError,
            IDC_DependentType,
            IDC_CFDVType
        }

        public enum SetId : int
        {
            Main = 0,
        }

        /// <summary>
        /// The boundary between the groups: left index n is n, and right index n becomes 7 + n.
        /// </summary>
        private const int rightOptionStartIndex = 7;
        /// <summary>
        /// False unless SetHaveHiddenRange sets it, which disables the display-cell-only choice.
        /// </summary>
        private bool haveHiddenRange = false;

        /// <summary>
        /// The combined index across both groups.
        /// </summary>
        private int optionType = 0;

        private ISelectEditable leftOptionType = null;
        private ISelectEditable rightOptionType = null;

        private Check valueNumber = null;
        private Check valueText = null;
        private Check valueLogic = null;
        private Check valueError = null;

        private ISelectEditable dependentType = null;
        private ISelectEditable CFDVType = null;

        private Linear valueOptionContainer = null;
        private Linear referencedOptionContainer = null;
        private Linear conditionOptionContainer = null;

        private bool disposed = false;

        public GotoOptionDlg(Engine engine)
            : base(engine, "hcell_goto_option_dlg.xml")
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Handlers are removed before the fields are cleared, because UnregisterEvent
                // needs the references.
                UnregisterEvent();

                // The selectors are only released, while the check boxes and containers are also
                // disposed here.
                if (null != leftOptionType)
                {
                    leftOptionType = null;
                }
                if (null != rightOptionType)
                {
                    rightOptionType = null;
                }
                if (null != valueNumber)
                {
                    valueNumber.Dispose();
                    valueNumber = null;
                }
                if (null != valueText)
                {
                    valueText.Dispose();
                    valueText = null;
                }
                if (null != valueLogic)
                {
                    valueLogic.Dispose();
                    valueLogic = null;
                }
                if (null != valueError)
                {
                    valueError.Dispose();
                    valueError = null;
                }
                if (null != dependentType)
                {
                    dependentType = null;
                }
                if (null != CFDVType)
                {
                    CFDVType = null;
                }
                if (null != valueOptionContainer)
                {
                    valueOptionContainer.Dispose();
                    valueOptionContainer = null;
                }
                if (null != referencedOptionContainer)
                {
                    referencedOptionContainer.Dispose();
                    referencedOptionContainer = null;
                }
                if (null != conditionOptionContainer)
                {
                    conditionOptionContainer.Dispose();
                    conditionOptionContainer = null;
                }
            }

            base.Dispose(disposing);
            disposed = true;
        }

        #region Override

        protected void UnregisterEvent()
        {
            if (null != leftOptionType)
            {
                leftOptionType.Commanding -= new EventHandler(SelectOptionType_Commanding);
            }
            if (null != rightOptionType)
            {
                rightOptionType.Commanding -= new EventHandler(SelectOptionType_Commanding);
            }
        }

        /// <summary>
        /// 初始化对话框
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // The two groups and the three containers are used later without null checks, so the
            // layout must supply them with these types.
            leftOptionType = Find("IDC_LeftOptionType", true) as ISelectEditable;
            rightOptionType = Find("IDC_RightOptionType", true) as ISelectEditable;

            valueNumber = Find("IDC_ValueNumber", true) as Check;
            valueText = Find("IDC_ValueText", true) as Check;
            valueLogic = Find("IDC_ValueLogic", true) as Check;
            valueError = Find("IDC_ValueError", true) as Check;
            dependentType = Find("IDC_DependentType", true) as ISelectEditable;
            CFDVType = Find("IDC_CFDVType", true) as ISelectEditable;

            valueOptionContainer = Find("IDC_ValueOptionContainer", true) as Linear;
            referencedOptionContainer = Find("IDC_ReferencedOptionContainer", true) as Linear;
            conditionOptionContainer = Find("IDC_ConditionOptionContainer", true) as Linear;

            //* Bind UI
            optionType = (int)Set.GetUInt((uint)SetId.Main);
            // The group holding the index from item 0 of the set starts selected; the other is cleared.
            if (optionType < rightOptionStartIndex)
            {
                // A stored 4 selects left index 4; a stored 9 clears the left group and selects
                // right index 2.
                leftOptionType.SelectedIndex = optionType;
                rightOptionType.SelectedIndex = -1;
            }
            else
            {
                leftOptionType.SelectedIndex = -1;
                rightOptionType.SelectedIndex = optionType - rightOptionStartIndex;
            }

            // Items 1 to 4 feed the check boxes; items 5 and 6 feed the two selectors.
            Binder.BindCheck(valueNumber, Set, (uint)ItemId.IDC_ValueNumber, false);
            Binder.BindCheck(valueText, Set, (uint)ItemId.IDC_ValueText, false);
            Binder.BindCheck(valueLogic, Set, (uint)ItemId.IDC_ValueLogic, false);
            Binder.BindCheck(valueError, Set, (uint)ItemId.IDC_ValueError, false);
            Binder.BindSelect(dependentType, Set, (uint)ItemId.IDC_DependentType, 7);
            Binder.BindSelect(CFDVType, Set, (uint)ItemId.IDC_CFDVType, 7);

            //* Register event
            leftOptionType.Commanding += new EventHandler(SelectOptionType_Commanding);
            rightOptionType.Commanding += new EventHandler(SelectOptionType_Commanding);

            //* seting hiddencell radiobutton easy to use
            if (false == haveHiddenRange)
            {
                // Container enabling happens only in SelectOptionType_Commanding, so at open the
                // containers keep their layout state.
                var displayCellOnly =
                    this.Find("IDC_DisplayCellOnly", true) as ISelectEditable;

                displayCellOnly.IsEnabled = this.haveHiddenRange;
            }

            return;
        }

        /// <summary>
        /// Override OK button command
        /// </summary>
        protected override void OnOK()
        {
            // The combined index is stored under item 0 before base.OnOK, so the chosen option
            // reaches the caller's set.
            Set.SetUInt((uint)SetId.Main, rightOptionStartIndex, (uint)optionType);
            base.OnOK();
            return;
        }

        #endregion

        /// <summary>
        /// Select option type command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectOptionType_Commanding(object sender, EventArgs e)
        {
            ISelectEditable selectedType = sender as ISelectEditable;
            if (null == selectedType)
            {
                return;
            }

            // A right-group pick is shifted, so right index 3 becomes 10.
            optionType = selectedType.SelectedIndex;
            // Picking in one group clears the other, so only one group shows a choice.
            if (selectedType.Equals(leftOptionType))
            {
                rightOptionType.SelectedIndex = -1;
            }
            else
            {
                leftOptionType.SelectedIndex = -1;
                optionType += rightOptionStartIndex;
            }

            // Indices 2 and 3 enable the value options, 9 and 10 the referenced options, and 13
            // and 14 the condition options; any other index disables all three.
            switch (optionType)
            {
                case 2:
                case 3:
                    {
                        valueOptionContainer.IsEnabled = true;
                        referencedOptionContainer.IsEnabled = false;
                        conditionOptionContainer.IsEnabled = false;

                        //Enable value options
                        if (2 == optionType)
                        {
                            valueLogic.IsEnabled = false;
                            valueError.IsEnabled = false;
                        }
                        else if (3 == optionType)
                        {
                            valueLogic.IsEnabled = true;
                            valueError.IsEnabled = true;
                        }

                        break;
                    }
                case 9:
                case 10:
                    {
                        valueOptionContainer.IsEnabled = false;
                        referencedOptionContainer.IsEnabled = true;
                        conditionOptionContainer.IsEnabled = false;

                        break;
                    }
                case 13:
                case 14:
                    {
                        valueOptionContainer.IsEnabled = false;
                        referencedOptionContainer.IsEnabled = false;
                        conditionOptionContainer.IsEnabled = true;

                        break;
                    }
                default:
                    {
                        valueOptionContainer.IsEnabled = false;
                        referencedOptionContainer.IsEnabled = false;
                        conditionOptionContainer.IsEnabled = false;

                        break;
                    }
            }

            return;
        }

        /// <summary>
        /// The value is read only in OnInitDialog, so this must be called before the dialog
        /// initializes.
        /// </summary>
        public void SetHaveHiddenRange(bool haveHiddenRange)
        {
            this.haveHiddenRange = haveHiddenRange;
            return;
        }
    }
}
