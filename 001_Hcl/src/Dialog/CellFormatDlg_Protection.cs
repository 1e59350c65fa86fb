/*
 * Drives the protection tab of the cell-format dialog. InitControls binds the lock and
 * formula-hidden check boxes to their parameters in a shared HncParameterSet and hooks a handler
 * on each. The handlers only mark the matching *Defined parameter and set Changed. Dispose unhooks
 * both handlers, then disposes the set and the tab it was given.
 */
using System;

using Hnc.Foundation.Interface;
using Hnc.Office.Dlg;
using HncParameterSetModule;

using parser;
using Hnc.Controls.Widgets;

namespace Hcl.Dialog
{
    // Protection 탭
    class CellFormatDlg_Protection
    {
        #region 필드

        /// <summary>
        /// Looked up by ID in the tab; either may be null if the layout lacks it, in which case it
        /// is neither bound nor hooked.
        /// </summary>
        ICheckable lockCheck = null;
        ICheckable hideSheetCheck = null;

        #endregion

        #region 속성

        /// <summary>
        /// Set by either check-box handler; nothing here clears it.
        /// </summary>
        public bool Changed { get; set; }
        /// <summary>
        /// True when any of the three DontCare parameters is nonzero, computed at the end of
        /// InitControls.
        /// </summary>
        public bool IgnoreDonCare { get; set; }
        #endregion

        #region 컨트롤 멤버

        private HncParameterSet ProtectionSet = null;
        private Tab ParentTab = null;

        #endregion

        #region 메서드
        public CellFormatDlg_Protection(ref Tab tab, ref HncParameterSet Set)
        {
            this.ProtectionSet = Set;
            this.ParentTab = tab;
            this.InitControls();
        }

        /// <summary>
        /// Protection 탭 내 Control들 해제
        /// </summary>
        public void Dispose()
        {
            // The check boxes are only unhooked and nulled here, not disposed.
            if (null != this.lockCheck)
            {
                this.lockCheck.Commanding -= this.OnLocked;
                this.lockCheck = null;
            }

            if (null != this.hideSheetCheck)
            {
                this.hideSheetCheck.Commanding -= this.OnProtectionCheck;
                this.hideSheetCheck = null;
            }

            if (null != this.ProtectionSet)
            {
                this.ProtectionSet.Dispose();
                this.ProtectionSet = null;
            }

            if (null != this.ParentTab)
            {
                this.ParentTab.Dispose();
                this.ParentTab = null;
            }
        }

        /// <summary>
        /// 컨트롤들을 초기화 합니다.
        /// </summary>
        private void InitControls()
        {
            this.lockCheck = this.ParentTab.Find("IDC_LockCheck", true) as ICheckable;
            if (null != this.lockCheck)
            {
                // The binding ties the check box to PARAM_CellLocked, and the handler added after
                // it marks that parameter as defined once the user clicks.
                Binder.BindCheck(this.lockCheck, this.ProtectionSet, (int)patternset_param_code.PARAM_CellLocked, true);
                this.lockCheck.Commanding += this.OnLocked;
            }

            this.hideSheetCheck = this.ParentTab.Find("IDC_HiddenCheck", true) as ICheckable;
            if (null != this.hideSheetCheck)
            {
                Binder.BindCheck(this.hideSheetCheck, this.ProtectionSet, (int)patternset_param_code.PARAM_FormulaHidden, true);
                this.hideSheetCheck.Commanding += this.OnProtectionCheck;
            }

            this.IgnoreDonCare = (this.ProtectionSet.GetInt((int)patternset_param_code.PARAM_DontCare1) != 0 ||
                                  this.ProtectionSet.GetInt((int)patternset_param_code.PARAM_DontCare2) != 0 ||
                                  this.ProtectionSet.GetInt((int)patternset_param_code.PARAM_DontCare3) != 0);
        }

        #endregion

        #region 이벤트

        private void OnLocked(object sender, EventArgs e)
        {
            // This handler does not write PARAM_CellLocked itself; it only sets the Defined flag
            // and Changed.
            this.ProtectionSet.SetInt((int)patternset_param_code.PARAM_CellLockedDefined, 5, 1);
            this.Changed = true;
        }

        private void OnProtectionCheck(object sender, EventArgs e)
        {
            this.ProtectionSet.SetInt((int)patternset_param_code.PARAM_FormulaHiddenDefined, 5, 1);
            this.Changed = true;
        }
        #endregion
    }
}
