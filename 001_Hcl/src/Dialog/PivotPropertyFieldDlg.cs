/*
 * Lets the user choose which property members of a pivot field are used, and in what order. On
 * init it reads the pivot object and field index from the parameter set. It fills a level combo,
 * whose first entry covers all levels, and loads the currently used members into the right-hand
 * list. propertyMembersInfo keeps, per level, every member name with a flag: true means the member
 * is still available. The move buttons flip that flag through SetStatePropMembers, and
 * ChangeLevels rebuilds the left list from the flags. OnOK writes the right list's captions, in
 * display order, into ID_UsedPropertyMembers.
 */
#region using

using System;
using System.Collections.Generic;

using Hnc.Foundation.UI;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HclAppModule;

using HncParameterSetModule;

#endregion

namespace Hcl.Dialog
{
    internal class PivotPropertyFieldDlg : HclParameterSetDlg
    {
        #region ItemId, SetId

        public enum ItemId
        {
            ID_PivotObject          = 0,
            ID_FieldIndex           = 1,
            // 아래 항목들을 실제 Dialog 초기화 때 주는 값들이 아니고, dlg 꺼낼 때 사용한다.
            ID_UsedPropertyMembers  = 2,
        }

        public enum SetId
        {
            Main = 0
        }
        #endregion

/// <summary>
/// Outer list holds one entry per level and inner pairs map a member name to its availability flag;
/// GetPropertyMembersInfo fills it during init, and later it changes only through
/// SetStatePropMembers.
/// </summary>
private List<List<KeyValuePair<string, bool>>> propertyMembersInfo = new List<List<KeyValuePair<string, bool>>>();
       
        #region Data & Construction

        private Combo cmbLevels = null;       
        private List propMbrs   = null;       
        private List usedPropMbrs = null;       
 
        public PivotPropertyFieldDlg(Engine engine) :
            base( engine, "hcell_pivot_property_field_dlg.xml" )
        {
        }
        #endregion

        #region Event Map
        protected override void OnInitDialog()
        {
            base.OnInitDialog();                       

            // Contents Widget
            cmbLevels  = Find( "IDC_CmbLevels", true ) as Combo;
            if ( null != cmbLevels )
            {
                cmbLevels.Commanding += new EventHandler( OnChangeLevels );
            }

            propMbrs = Find( "IDC_ListPropMbrs", true ) as List;
            if(null != propMbrs)
            {
                propMbrs.Commanding += new EventHandler(OnChangePropMBRS);
            }

            usedPropMbrs = Find("IDC_ListUsedPropMbrs", true) as List;
            if(null != usedPropMbrs)
            {
                usedPropMbrs.Commanding += new EventHandler(OnChangeUsedPropMBRS);
            }


            ISelectEditable oneRightBtn = Find("IDC_OneRight", true) as ISelectEditable;
            if(null != oneRightBtn)
            {
                oneRightBtn.Commanding += new EventHandler(OnOneRight);
            }

            ISelectEditable allRightBtn = Find("IDC_AllRight", true) as ISelectEditable;
            if(null != allRightBtn)
            {
                allRightBtn.Commanding += new EventHandler(OnAllRight);
            }

            ISelectEditable oneLeftBtn = Find("IDC_OneLeft", true) as ISelectEditable;
            if(null != oneLeftBtn)
            {
                oneLeftBtn.Commanding += new EventHandler(OnOneLeft);
            }

            ISelectEditable allLeftBtn = Find("IDC_AllLeft", true) as ISelectEditable;
            if(null != allLeftBtn)
            {
                allLeftBtn.Commanding += new EventHandler(OnAllLeft);
            }

            ISelectEditable upBtn = Find("IDC_Up", true) as ISelectEditable;
            if(null != upBtn)
            {
                upBtn.Commanding += new EventHandler(OnUp);
            }

            ISelectEditable downBtn = Find("IDC_Down", true) as ISelectEditable;
            if(null != downBtn)
            {
                downBtn.Commanding += new EventHandler(OnDown);
            }

            // DocKey and NID in this nested set identify the pivot object; the set is disposed at
            // the end of init once both values have been read.
            HncParameterSet itemSet = Set.GetItemSet((int)ItemId.ID_PivotObject);

            int docKey = itemSet.GetUInt((int)HclParameterSet.ItemId.DocKey);
            int nid = itemSet.GetUInt((int)HclParameterSet.ItemId.NID);

            CHclPivotObjProxy pivotObjProxy = DocProxy.GetPivotManager().GetPivotObj(docKey, nid);

            int fieldIndex = Set.GetUInt((int)ItemId.ID_FieldIndex);

            List<string> mapFieldsName = new List<string>();            
            List<string> usedPropertyMembers = new List<string>();            

            // mapFieldsName supplies the level captions for the combo, and usedPropertyMembers
            // supplies the initial contents of the right list.
            pivotObjProxy.GetLevelsInfo(fieldIndex, ref mapFieldsName);
            pivotObjProxy.GetPropertyMembersInfo(fieldIndex, ref propertyMembersInfo, ref usedPropertyMembers);
            
            string fieldName = string.Empty;
            int iPropMbrCnt = 0;            

            // The hierarchy caption is only filled when GetFieldInfo reports success; otherwise
            // the label keeps its default text.
            if ( true == pivotObjProxy.GetFieldInfo( fieldIndex, ref fieldName, ref iPropMbrCnt, true) )
            {
                ITextable textable = Find("IDS_Hierarchy", true) as ITextable;
                if ( textable != null )
                {
                    textable.Text = fieldName;
                }
            }

            // Combo index 0 is this all-items caption, so level names start at index 1 and
            // ChangeLevels treats 0 as a special case.
            string caption = Engine.Framework.GetString( "IDS_AllItems" );
            
            cmbLevels.AddItem(new Data(caption, null, null));

            foreach (string levelName in mapFieldsName)
            {
                cmbLevels.AddItem(new Data(levelName, null, null));
            }

            // Preselects the entry right after the all-items caption.
            cmbLevels.SelectedIndex = 1;

            foreach(string usedPropMbr in usedPropertyMembers)
            {
                usedPropMbrs.AddItem(new Data(usedPropMbr, null, null));
            }
            itemSet.Dispose();
        }

        protected override void OnOK()
        {
            // With no used members nothing is written under ID_UsedPropertyMembers, so the set is
            // left without that array.
            int itemCount = usedPropMbrs.ItemsCount;

            if (0 < itemCount)
            {
                // The array is attached to the set before its strings are filled, and then
                // disposed here; list order becomes array order, so Up/Down choices are kept.
                HncParameterArray arry = new HncParameterArray(itemCount);

                Set.SetItemArray((int)ItemId.ID_UsedPropertyMembers, arry);

                for (int i = 0; i < itemCount; ++i)
                {
                    arry.SetString(i, usedPropMbrs.GetItemAt(i).Caption);
                }

                arry.Dispose();
            }
            
            base.OnOK();
        }

        #region Control Event Hanlder

        private void OnChangeLevels(object sender, EventArgs e)
        {
            ChangeLevels();
        }

        /// <summary>
        /// Clears and rebuilds the available list from propertyMembersInfo. It shows only members
        /// whose flag is true, so members already moved right stay hidden.
        /// </summary>
        void ChangeLevels()
        {
            propMbrs.RemoveAll();

            int levelIndex = cmbLevels.SelectedIndex;

            int s, E;
            // Index 0 walks every level; for example, with three levels s runs 0 to 2. Any other
            // index n reads only propertyMembersInfo[n], because s = n and E = n + 1.
            if(0 == levelIndex)
            {
                s = 0;
                E = propertyMembersInfo.Count;
            }
            else
            {
                s = levelIndex;
                E = s + 1;
            }
            
            for(; s < E; ++s)
            {
                List<KeyValuePair<string, bool>> Infos = propertyMembersInfo[s];
                foreach(KeyValuePair<string, bool> info in Infos)
                {
                    if(true == info.Value)
                    {
                        propMbrs.AddItem(new Data(info.Key, null, null));
                    }                                                            
                }
            }
        }

        /// <summary>
        /// Enables the move-one-right button only while an available member is selected; it does
        /// nothing if the button is not in the layout.
        /// </summary>
        private void OnChangePropMBRS(object sender, EventArgs e)
        {
            ISelectEditable oneRightBtn = Find("IDC_OneRight", true) as ISelectEditable;
            if(null == oneRightBtn)
            {
                return;
            }

            int selIndex = propMbrs.SelectedIndex;
            if(selIndex < 0)
            {
                oneRightBtn.IsEnabled = false;
                return;
            }

            oneRightBtn.IsEnabled = true;
        }

        /// <summary>
        /// Same rule as above, for the used list and the move-one-left button.
        /// </summary>
        private void OnChangeUsedPropMBRS(object sender, EventArgs e)
        {
            ISelectEditable oneLeftBtn = Find("IDC_OneLeft", true) as ISelectEditable;
            if(null == oneLeftBtn)
            {
                return;
            }

            int selIndex = usedPropMbrs.SelectedIndex;
            if(selIndex < 0)
            {
                oneLeftBtn.IsEnabled = false;
                return;
            }

            oneLeftBtn.IsEnabled = true;
        }

        /// <summary>
        /// Does nothing without a selection. Otherwise it marks the member unavailable, appends it
        /// to the used list, selects it there, and removes it from the available list.
        /// </summary>
        private void OnOneRight(object sender, EventArgs e)
        {
            int selIndex = propMbrs.SelectedIndex;
            if(selIndex < 0)
            {
                return;
            }

            string strPropMbr = propMbrs.GetItemAt(selIndex).Caption;
            SetStatePropMembers(strPropMbr, false);
            usedPropMbrs.AddItem(new Data(strPropMbr, null, null));
            usedPropMbrs.SelectedIndex = usedPropMbrs.ItemsCount - 1;

            propMbrs.RemoveItemAt(selIndex);
            // Moves the selection to the previous row; when row 0 was removed, no new selection is
            // set.
            if(0 < selIndex)
            {
                propMbrs.SelectedIndex = selIndex - 1;
            }
        }

        /// <summary>
        /// The count is taken before the loop and RemoveAll comes only after it, so indexes stay
        /// valid while each caption is copied right.
        /// </summary>
        private void OnAllRight(object sender, EventArgs e)
        {
            int itemCount = propMbrs.ItemsCount;

            for(int i = 0; i < itemCount; ++i)
            {
                string strPropMbr = propMbrs.GetItemAt(i).Caption;
                SetStatePropMembers(strPropMbr, false);
                usedPropMbrs.AddItem(new Data(strPropMbr, null, null));
            }
            propMbrs.RemoveAll();
        }

        /// <summary>
        /// After flipping the flag back to true, the available list is rebuilt through ChangeLevels
        /// rather than appended to. The returned member therefore shows up in its level's own order
        /// and only if its level is shown.
        /// </summary>
        private void OnOneLeft(object sender, EventArgs e)
        {
            int selIndex = usedPropMbrs.SelectedIndex;
            if(selIndex < 0)
            {
                return;
            }

            string strUsedPropMbr = usedPropMbrs.GetItemAt(selIndex).Caption;
            SetStatePropMembers(strUsedPropMbr, true);
            usedPropMbrs.RemoveItemAt(selIndex);
            if(0 < selIndex)
            {
                usedPropMbrs.SelectedIndex = selIndex - 1;
            }

            ChangeLevels();            
        }

        /// <summary>
        /// Restores every used member's flag, empties the used list, rebuilds the available list,
        /// and selects its first row when there is one.
        /// </summary>
        private void OnAllLeft(object sender, EventArgs e)
        {
            int itemCount = usedPropMbrs.ItemsCount;

            for(int i = 0; i < itemCount; ++i)
            {
                string strPropMbr = usedPropMbrs.GetItemAt(i).Caption;
                SetStatePropMembers(strPropMbr, true);
            }
            usedPropMbrs.RemoveAll();

            ChangeLevels();

            if(0 < propMbrs.ItemsCount)
            {
                propMbrs.SelectedIndex = 0;
            }
        }

        private void OnUp(object sender, EventArgs e)
        {
            int selIndex = usedPropMbrs.SelectedIndex;
            // Index 0 is already at the top, and a negative value means nothing is selected; both
            // cases leave the list unchanged.
            if(selIndex <= 0)
            {
                return;
            }

            string usedPropMbr = usedPropMbrs.GetItemAt(selIndex).Caption;
            usedPropMbrs.RemoveItemAt(selIndex);

            // Swaps by removing and re-inserting one slot higher; for example, the item at 2 is
            // reinserted at 1. It is then selected again by looking up its caption in the items
            // source.
            usedPropMbrs.InsertItem(selIndex - 1, new Data(usedPropMbr, null, null));

            int index = usedPropMbrs.ItemsSource.GetIndex(usedPropMbr);            
            usedPropMbrs.SelectedIndex = index;
        }

        private void OnDown(object sender, EventArgs e)
        {
            int selIndex = usedPropMbrs.SelectedIndex;
            if(selIndex < 0)
            {
                return;
            }

            // Stops on the last row; for example, with 3 items and selIndex 2 there is no row
            // below to swap with.
            if((0 < usedPropMbrs.ItemsCount) && (selIndex >= usedPropMbrs.ItemsCount - 1))
            {
                return;
            }

            string usedPropMbr = usedPropMbrs.GetItemAt(selIndex).Caption;
            usedPropMbrs.RemoveItemAt(selIndex);

            usedPropMbrs.InsertItem(selIndex + 1, new Data(usedPropMbr, null, null));

            int index = usedPropMbrs.ItemsSource.GetIndex(usedPropMbr);
            usedPropMbrs.SelectedIndex = index;
        }

        #endregion Control Event Hanlder

        #region member method

        /// <summary>
        /// Looks at every level and changes the first pair in each whose key compares equal to
        /// propMember, so a name listed under several levels gets the same state in all of them.
        /// </summary>
        void SetStatePropMembers(string propMember, bool state)
        {        
            foreach(List<KeyValuePair<string, bool>> Infos in propertyMembersInfo)
            {
                int index = Infos.FindIndex(delegate(KeyValuePair<string, bool> member)
                {
                    if(0 != member.Key.CompareTo(propMember))
                    {
                        return false;
                    }
                    return true;
                });

                if(index < 0)
                {
                    continue;
                }

                // KeyValuePair cannot be modified, so the pair is replaced. Removing and inserting
                // at the same index keeps the member's position within its level.
                Infos.RemoveAt(index);
                Infos.Insert(index, new KeyValuePair<string, bool>(propMember, state));
            }
        }
        #endregion member method

        #endregion
    }
}
