/*
 * Lets the user pick a paste-special type and an arithmetic operator. Both are kept as numbers
 * while the dialog is open and written into the parameter set on OK. Paste types are bit masks
 * built from the public constants. Each radio handler maps its selected position to a mask or
 * operator code and then calls UpdateControls, which sets which operator radios, paste-link button
 * and check boxes are enabled. The IDC_IsOptionEnabled item and the reference flag read at start
 * both feed into those enable rules.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncEnumSet = HclAppModule.Item;
using HncParameterSetModule;
using Image = Hnc.Controls.Image;


namespace Hcl.Dialog
{
    public class PasteSpecialInternalDlg : HclParameterSetDlg
    {
        /// <summary>
        /// Item numbers in the parameter set; the enum values are cast to int for each Get and Set
        /// call.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            IDC_PasteType = 0,
            IDC_OperatorType = 1,
            IDC_SkipBlanks = 2,
            IDC_Transpose = 3,
            IDC_Reference = 4,
            IDC_IsOptionEnabled = 5,
        }

        public enum SetId
        {
            Main = 0,
        }

        /// <summary>
        /// Bit flags that combine into paste masks. kPasteAll is 4095 (bits 0 to 11), so
        /// kPasteColumnWidths (4096) lies outside it. kPasteFormats (3840) is the four bits from
        /// 256 to 2048 and includes kPasteNumberFormats and kPasteBorders.
        /// </summary>
        public static int kPasteValues = 1;
        public static int kPasteFormulas = 2;
        public static int kPasteComments = 16;
        public static int kPasteValidation = 32;
        public static int kPasteNumberFormats = 256;
        public static int kPasteBorders = 2048;
        public static int kPasteFormats = 3840;
        public static int kPasteColumnWidths = 4096;
        public static int kPasteAll = 4095;
        /// <summary>
        /// Derived masks: kPasteAllExceptBorders is 4095 &amp; ~2048 = 2047, and
        /// kPasteValuesAndNumberFormats is 1 | 256 = 257.
        /// </summary>
        public static int kPasteAllExceptBorders = kPasteAll & ~kPasteBorders;
        public static int kPasteAllExceptComments = kPasteAll & ~kPasteComments;
        public static int kPasteAllExceptFormulas = kPasteAll & ~kPasteFormulas;
        public static int kPasteValuesAndNumberFormats = kPasteValues | kPasteNumberFormats;
        public static int kPasteFormulasAndNumberFormats = kPasteFormulas | kPasteNumberFormats;

        /// <summary>
        /// 32 | 4096 = 4128.
        /// </summary>
        public static int _kPasteNoneCellAttr = kPasteValidation | kPasteColumnWidths;


        /// <summary>
        /// Operator codes written to IDC_OperatorType. The value 0 is also what OnOK writes when
        /// operators are disabled.
        /// </summary>
        private static int kPasteOpNone = 0;
        private static int kPasteOpAdd = 1;
        private static int kPasteOpSub = 2;
        private static int kPasteOpMul = 3;
        private static int kPasteOpDiv = 4;

        /// <summary>
        /// Current mask and operator, changed by the radio handlers and written to the set only in
        /// OnOK.
        /// </summary>
        private int m_nPasteType;
        private int m_nOpType;
        /// <summary>
        /// Whether the chosen type allows an operator; set by UpdateControls and checked in OnOK.
        /// </summary>
        private bool m_bEnableOp;
        /// <summary>
        /// Taken from the set's reference item when the dialog opens. The paste-link button can
        /// only be enabled while this is true.
        /// </summary>
        private bool m_bEnableReference;
        /// <summary>
        /// Guards Dispose against running twice.
        /// </summary>
        private bool disposed;

	    public PasteSpecialInternalDlg(Engine engine)
            :base(engine, "hcell_select_paste_dlg.xml")
        {
            m_nPasteType = PasteSpecialInternalDlg.kPasteAll;
            m_nOpType = PasteSpecialInternalDlg.kPasteOpNone;
            m_bEnableOp = true;
            m_bEnableReference = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed) return;

            // Handlers are detached only on an explicit dispose, not when Dispose is called with
            // disposing false.
            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);
            disposed = true;
        }

        protected void UnregisterEvent()
        {
            // Looks the controls up again by name and detaches only from those still found.
            Button btn1 = Find("IDC_PasteConnection", true) as Button;
            if (btn1 != null)
            {
                btn1.Commanding -= OnRefernce;
            }

            Radio radio1 = Find("IDC_All", true) as Radio;
            if (radio1 != null)
            {
                radio1.Commanding -= OnPasteTypeSelChanged_Commanding;
            }

            Radio radio2 = Find("IDC_None", true) as Radio;
            if (radio2 != null)
            {
                radio2.Commanding -= OnOperatorTypeSelChanged_Commanding;
            }
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // The incoming reference value is kept in m_bEnableReference, and the item is then
            // reset to 0. The set therefore carries 1 only when the dialog is closed through
            // OnRefernce.
            m_bEnableReference = (Set.GetInt((int)ItemId.IDC_Reference) != 0);
	        Set.SetInt((int)ItemId.IDC_Reference, 2, 0);

            Button btn = Find("IDC_PasteConnection", true) as Button;
            if (btn != null)
            {
                btn.Commanding += OnRefernce;
                if (Set.GetInt((int)ItemId.IDC_IsOptionEnabled) == 0)  // errorCheck or control disable
                {
                    btn.IsEnabled = false;
                }
            }

            Radio radio1 = Find("IDC_All", true) as Radio;
            if (radio1 != null)
            {
                radio1.Commanding += OnPasteTypeSelChanged_Commanding;
                // Both radio groups start at position 0, matching the kPasteAll and kPasteOpNone
                // defaults set in the constructor.
                radio1.SelectedIndex = 0;
            }

            Radio radio2 = Find("IDC_None", true) as Radio;
            if (radio2 != null)
            {
                radio2.Commanding +=OnOperatorTypeSelChanged_Commanding;
                radio2.SelectedIndex = 0;
            }

            ICheckable itm = Find("IDC_SkipBlanks", true) as ICheckable;
            if (itm != null)
            {
                if (Set.GetInt((int)ItemId.IDC_IsOptionEnabled) == 0) // errorCheck or control disable
                {
                    itm.IsEnabled = false;
                }
                else
                {
                    // The box is bound to the skip-blanks item only when options are enabled;
                    // otherwise it is just disabled.
                    Binder.BindCheck(itm, Set, (int)ItemId.IDC_SkipBlanks, false);
                }
            }

            ICheckable itm1 = Find("IDC_RowColChange", true) as ICheckable;
            if (itm1 != null)
            {
                if (Set.GetInt((int)ItemId.IDC_IsOptionEnabled) == 0) // errorCheck or control disable
                {
                    itm1.IsEnabled = false;
                }
                else
                {
                    // The transpose box has the control name IDC_RowColChange but binds to the
                    // IDC_Transpose item.
                    Binder.BindCheck(itm1, Set, (int)ItemId.IDC_Transpose, false);
                }
            }
        }

        private void OnPasteTypeSelChanged_Commanding(object sender, EventArgs e)
        {
            // The sender is the radio group, and its selected position picks the mask. Positions
            // outside 0 to 9 leave the previous mask in place.
            int nIndex = (sender as ISelectEditable).SelectedIndex;
            switch (nIndex)
            {
                case 0:
                    m_nPasteType = kPasteAll;
                    break;
                case 1:
                    m_nPasteType = kPasteFormulas;
                    break;
                case 2:
                    m_nPasteType = kPasteValues;
                    break;
                case 3:
                    m_nPasteType = kPasteFormats;
                    break;
                case 4:
                    m_nPasteType = kPasteComments;
                    break;
                case 5:
                    m_nPasteType = kPasteValidation;
                    break;
                case 6:
                    m_nPasteType = kPasteAllExceptBorders;
                    break;
                case 7:
                    m_nPasteType = kPasteColumnWidths;
                    break;
                case 8:
                    m_nPasteType = kPasteFormulasAndNumberFormats;
                    break;
                case 9:
                    m_nPasteType = kPasteValuesAndNumberFormats;
                    break;
            }
            UpdateControls();
        }

        private void OnOperatorTypeSelChanged_Commanding(object sender, EventArgs e)
        {
            int nIndex = (sender as ISelectEditable).SelectedIndex;
            // The radio order differs from the constant order: position 2 selects multiply (3) and
            // position 3 selects subtract (2).
            switch (nIndex)
            {
                case 0:
                    m_nOpType = kPasteOpNone;
                    break;
                case 1:
                    m_nOpType = kPasteOpAdd;
                    break;
                case 2:
                    m_nOpType = kPasteOpMul;
                    break;
                case 3:
                    m_nOpType = kPasteOpSub;
                    break;
                case 4:
                    m_nOpType = kPasteOpDiv;
                    break;
            }
            UpdateControls();
        }

        private void UpdateControls()
        {
            // Operators are allowed when the mask has the values or formulas bit. kPasteAll gives
            // 4095 & 3 = 3 and enables them. kPasteFormats gives 3840 & 3 = 0 and disables them.
            // kPasteValuesAndNumberFormats gives 257 & 3 = 1 and enables them.
            m_bEnableOp = (m_nPasteType & (kPasteValues | kPasteFormulas)) == 0 ? false : true;
            Radio itm1 = Find("IDC_None", true) as Radio;
            if (itm1 != null)
                itm1.IsEnabled = m_bEnableOp;

            Radio itm2 = Find("IDC_Add", true) as Radio;
            if (itm2 != null)
                itm2.IsEnabled = m_bEnableOp;

            Radio itm3 = Find("IDC_Sub", true) as Radio;
            if (itm3 != null)
                itm3.IsEnabled = m_bEnableOp;

            Radio itm4 = Find("IDC_Multi", true) as Radio;
            if (itm4 != null)
                itm4.IsEnabled = m_bEnableOp;

            Radio itm5 = Find("IDC_Div", true) as Radio;
            if (itm5 != null)
                itm5.IsEnabled = m_bEnableOp;

            Button itm6 = Find("IDC_PasteConnection", true) as Button;
            if (itm6 != null)
            {
                if (Set.GetInt((int)ItemId.IDC_IsOptionEnabled) == 0) // errorCheck or control disable
                {
                    itm6.IsEnabled = false;
                }
                else
                {
                    // The paste-link button needs all three: the reference flag from the set, the
                    // full kPasteAll mask and no operator.
                    itm6.IsEnabled = (m_bEnableReference && m_nPasteType == kPasteAll && m_nOpType == kPasteOpNone);
                }
            }

            ICheckable itm7 = Find("IDC_SkipBlanks", true) as ICheckable;
            if (itm7 != null)
            {
                // With options disabled, skip blanks stays off for kPasteAll and
                // kPasteAllExceptBorders and is enabled for every other type. With options enabled
                // it is always enabled.
                if (Set.GetInt((int)ItemId.IDC_IsOptionEnabled) == 0) // errorCheck or control disable
                {
                    if (m_nPasteType == kPasteAll)
                    {
                        itm7.IsEnabled = false;
                    }
                    else if (m_nPasteType == kPasteAllExceptBorders)
                    {
                        itm7.IsEnabled = false;
                    }
                    else
                    {
                        itm7.IsEnabled = true;
                    }
                }
                else
                {
                    itm7.IsEnabled = true;
                }
            }

            ICheckable itm8 = Find("IDC_RowColChange", true) as ICheckable;
            if (itm8 != null)
            {
                // Same rule as for skip blanks, applied to the transpose box.
                if (Set.GetInt((int)ItemId.IDC_IsOptionEnabled) == 0) // errorCheck or control disable
                {
                    if (m_nPasteType == kPasteAll)
                    {
                        itm8.IsEnabled = false;
                    }
                    else if (m_nPasteType == kPasteAllExceptBorders)
                    {
                        itm8.IsEnabled = false;
                    }
                    else
                    {
                        itm8.IsEnabled = true;
                    }
                }
                else
                {
                    itm8.IsEnabled = true;
                }
            }
        }

        private void OnRefernce(object sender, EventArgs e)
        {
	        // Marks the paste as a reference and then runs this class's OnOK, so the paste type
	        // and operator are written as well.
	        Set.SetInt((int)ItemId.IDC_Reference, 2, 1);
	        OnOK();
        }

        protected override void OnOK()
        {
            Set.SetInt((int)ItemId.IDC_PasteType, 4, m_nPasteType);
            // When the type disallows operators, 0 (kPasteOpNone) is written instead of the last
            // operator chosen. This keeps a choice made under another paste type from being sent.
            if (m_bEnableOp)
            {
                Set.SetInt((int)ItemId.IDC_OperatorType, 4, m_nOpType);
            }
            else
            {
                Set.SetInt((int)ItemId.IDC_OperatorType, 4, 0);
            }
            base.OnOK();
        }
    }
}
