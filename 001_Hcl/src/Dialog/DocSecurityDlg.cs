/*
 * Shows the document security level as a radio group and writes the choice back to the parameter
 * set. OnInitDialog first selects a radio from the stored level, then hooks Commanding so that
 * each later choice is stored. Radio index 0 corresponds to DOCUMENT_SECURITY_LEVEL_HIGH and index
 * 1 to DOCUMENT_SECURITY_LEVEL_LOW. NORMAL and HIGHEST are neither selected nor written by this
 * class.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using System;

namespace Hcl.Dialog
{
    public class DocSecurityDlg : HclParameterSetDlg
    {
        public enum ItemId : int{None = -1, IDC_SecurityLevel = 0}
        public enum SetId : int{Main = 0}
        public enum DocSecurityLevel : int{DOCUMENT_SECURITY_LEVEL_LOW = 0, DOCUMENT_SECURITY_LEVEL_NORMAL = 1, DOCUMENT_SECURITY_LEVEL_HIGH = 2, DOCUMENT_SECURITY_LEVEL_HIGHEST = 3}
        public DocSecurityDlg(Engine engine) : base(engine, "hcell_doc_security_dlg.xml")
        {
        }
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            InitControl();
            InitCommanding();
        }
        /// <summary>
        /// Writes to item 0 (SetId.Main, the same index as ItemId.IDC_SecurityLevel): index 0
        /// stores HIGH (2), index 1 stores LOW (0), and any other index leaves Set as it is.
        /// </summary>
        private void LevelRadio_Commanding(object sender, EventArgs e)
        {
            ISelectable selectable = Find("IDC_SecurityLevel", true) as ISelectable;
            if (selectable != null)
            {
                if (selectable.SelectedIndex == (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_LOW)
                {
                    Set.SetInt((int)SetId.Main, 5, (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_HIGH);
                }
                else if (selectable.SelectedIndex == (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_NORMAL)
                {
                    Set.SetInt((int)SetId.Main, 5, (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_LOW);
                }
            }
        }
        
        /// <summary>
        /// Runs only when the control exists and Set has the item. A stored LOW selects index 1 and
        /// HIGH selects index 0; any other level keeps the current selection.
        /// </summary>
        private void InitControl()
        {
            ISelectable selectable = Find("IDC_SecurityLevel", true) as ISelectable;
            if (selectable != null && Set.ItemExist((int)ItemId.IDC_SecurityLevel))
            {
                if (Set.GetInt((int)ItemId.IDC_SecurityLevel) == (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_LOW)
                {
                    selectable.SelectedIndex = (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_NORMAL;
                }
                else if (Set.GetInt((int)ItemId.IDC_SecurityLevel) == (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_HIGH)
                {
                    selectable.SelectedIndex = (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_LOW;
                }
            }
        }

        /// <summary>
        /// The handler is attached only when the control is a Radio, while InitControl accepts any
        /// ISelectable.
        /// </summary>
        private void InitCommanding()
        {
            Radio radio = Find("IDC_SecurityLevel", true) as Radio;
            if (radio != null)
            {
                radio.Commanding += new EventHandler(LevelRadio_Commanding);
            }
        }
    }
}
