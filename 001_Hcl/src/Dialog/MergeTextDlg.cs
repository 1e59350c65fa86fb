/*
 * Shows the text-merge options: a separator choice, two custom separator boxes, and two direction
 * check boxes, all loaded from and saved back to the dialog's parameter set. OnInitDialog finds
 * the controls and sets the check boxes from the stored direction. mergeTag_Commanding enables
 * only the custom box that matches the chosen separator. OnOK turns the separator choice into a
 * string and the check boxes into a direction bit mask, and writes both to the set. It then either
 * shows a message and stops, or continues with the base OK handling.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Datas;
using Hnc.Controls.Datas.Maps;
using Hnc.Controls.Widgets;

namespace Hcl.Dialog
{
    /// <summary>
    /// Dialog for merging text
    /// </summary>
    public class MergeTextDlg : HclParameterSetDlg
    {
        #region constant values

        /// <summary>
        /// Identifier of parameter set
        /// </summary>
        public enum SetId
        {
            /// <summary>
            /// The dialog uses a single parameter set, and it is identified by 0.
            /// </summary>
            Main = (0),
        }

        /// <summary>
        /// Identifier of parameter items
        /// </summary>
        public enum ItemId
        {
            /// <summary>
            /// -1 is outside the item range and stands for no item.
            /// </summary>
            None = (-1),

            /// <summary>
            ///  Merge Direction option
            /// </summary>
            IDC_Direction = (0),

            /// <summary>
            /// Merge Tag option
            /// </summary>
            IDC_Tag = (1),
        }

        /// <summary>
        /// The items as the actor's converter names them, by the rows' type codes: the uint row is the
        /// direction, the other the separator.
        /// </summary>
        public enum Fields
        {
            /// <summary>
            /// EditString has the same value (0) as IDC_Direction, so either name addresses the
            /// same item.
            /// </summary>
            EditString = (int)ItemId.IDC_Direction,
            /// <summary>
            /// Bool has the same value (1) as IDC_Tag.
            /// </summary>
            Bool = (int)ItemId.IDC_Tag,
        }

        #endregion

        /// <summary>
        /// User Tag1
        /// </summary>
        private Edit userTag1;

        /// <summary>
        /// User Tag2
        /// </summary>
        private Edit userTag2;

        /// <summary>
        /// Separator
        /// </summary>
        private ISelectEditable mergeTag;

        /// <summary>
        /// Direction
        /// </summary>
        private ICheckable leftCheck;
        /// <summary>
        /// This is the second direction box; its bit is 2 in the stored direction value.
        /// </summary>
        private ICheckable topCheck;

        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="MergeTextDlg"/> class.
        /// </summary>
        /// <param name="engine">The cross-platform engine</param>
        public MergeTextDlg(Engine engine)
            : base(engine, "hcell_merge_text_dlg.xml")
        {
        }

        #region IDisposable implementations
        /// <summary>
        /// The disposed flag makes repeated calls return early. Only the disposing path clears the
        /// control references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposed)
            {
                return;
            }
            if(disposing)
            {
                userTag1 = null;
                userTag2 = null;
                mergeTag = null;
                leftCheck = null;
                topCheck = null;
            }
            base.Dispose(disposing);
            disposed = true;
        }
        #endregion

        #region Overrides
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // The user-defined boxes are capped at 1 and 255 characters and start disabled; only
            // the separator choices 4 and 5 enable them.
            this.userTag1 = this.Find("IDC_UserTag1", true) as Edit;
            this.userTag1.MaxLength = 1;
            userTag1.IsEnabled = false;
            this.userTag2 = this.Find("IDC_UserTag2", true) as Edit;
            this.userTag2.MaxLength = 255;
            userTag2.IsEnabled = false;

            this.mergeTag = this.Find("IDC_MergeTag", true) as ISelectEditable;
            ((ISelectable)mergeTag).SelectedIndex = 0; // empty
            this.mergeTag.Commanding += new EventHandler(this.mergeTag_Commanding);

            this.leftCheck = this.Find("IDC_MergeDirectionLeft", true) as ICheckable;
            this.topCheck = this.Find("IDC_MergeDirectionTop", true) as ICheckable;

            // The direction is a bit mask: 1 checks left and disables top, 2 checks top and
            // disables left, and 3 checks both. 0 or any other value leaves both boxes unchecked
            // and enabled.
            var direction = this.Set.GetUInt((int)ItemId.IDC_Direction);
            switch(direction)
            {
            default:
                break;
            case 1:
                this.leftCheck.IsChecked = true;
                this.topCheck.IsEnabled = false;
                break;
            case 2:
                this.topCheck.IsChecked = true;
                this.leftCheck.IsEnabled = false;
                break;
            case 3:
                this.leftCheck.IsChecked = true;
                this.topCheck.IsChecked = true;
                break;
            }
        }
        #endregion

        #region Event handling methods
        private void mergeTag_Commanding(object sender, EventArgs e)
        {
            var selectedIndex = (sender as ISelectable).SelectedIndex;

            // Both boxes are disabled first, so switching from choice 4 to choice 5 also turns box
            // 1 off again.
            userTag1.IsEnabled = false;
            userTag2.IsEnabled = false;

            if (selectedIndex == 4)
            {
                userTag1.IsEnabled = true;
            }
            else if (selectedIndex == 5)
            {
                userTag2.IsEnabled = true;
            }
        }
        #endregion

        protected override void OnOK()
        {
            var selectedIndex = ((ISelectable)this.mergeTag).SelectedIndex;
            // The choices map as follows: 0 gives an empty string, 1 a space, 2 a tab, 3 a comma,
            // 4 and 5 the text of the matching user box. Any other index also stays empty.
            var userTag = "";

            //Empty, Space, Tab, Comma, User Def 1, User Def 2
            switch(selectedIndex)
            {
            case 1: // space
                userTag = " ";
                break;
            case 2: // tab
                userTag = "\t";
                break;
            case 3: // comma
                userTag = ",";
                break;
            case 4: // user def 1
                userTag = userTag1.Text;
                break;
            case 5: // user def 2
                userTag = userTag2.Text;
                break;
            default:
                break;
            }

            // The tag and direction are stored before the check below, so they are already in the
            // set even when OK is refused.
            this.Set.SetString((int)ItemId.IDC_Tag, userTag);
            var right = this.leftCheck.IsChecked;
            var left = this.topCheck.IsChecked;
            int controlId = 0;
            // Left checked adds 1 and top checked adds 2; for example, both checked gives 3, which
            // OnInitDialog reads back as case 3. A null IsChecked counts as unchecked.
            controlId |= (right.GetValueOrDefault() && right.HasValue) ? 1 : 0;
            controlId |= (left.GetValueOrDefault() && left.HasValue) ? 2 : 0;
            this.Set.SetUInt((int)ItemId.IDC_Direction, 9, controlId);
            // Only choices 4 and 5 can produce an empty tag here. The message names the empty box,
            // and returning skips base.OnOK.
            if (selectedIndex != 0 && String.IsNullOrEmpty(userTag))
            {
                if (selectedIndex == 4)
                {
                    this.Engine.Framework.InfoMessageUsingKey("IDS_UserDefineMsg1", "IDS_MergeTextDlg");
                }
                else
                {
                    this.Engine.Framework.InfoMessageUsingKey("IDS_UserDefineMsg2", "IDS_MergeTextDlg");
                }
                return;
            }

            base.OnOK();
        }
    }
}
