/*
 * Makes a tree of pivot fields both a drag source and a drop target for the pivot layout manager.
 * A left-button drag on an item's text records that item as the source field. It may install an
 * outside mouse hook, then blocks in DoDragDrop. A drop on the tree finishes a move through the
 * manager. Releasing the mouse while the hook runs can finish a move to the view area.
 * InitPivotTree must supply the manager before drag events arrive, since the handlers use it
 * without a null check.
 */
using System;
using System.Linq;

using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hcl.Native;
using Hcl.Controls.Visuals;
using System.Windows.Controls.Primitives;
using HclAppModule;
using System.Windows;
using System.Windows.Input;


namespace Hcl.Widgets
{
    public class PivotTree : TreeView
    {
        public CHclPivotLayoutMgrProxy pivotLayoutMgr;
        private bool isDropViewArea;

        /// <summary>
        /// The handlers attach to the WPF element from GetImpl(), and AllowDrop is what lets it
        /// raise DragOver and Drop.
        /// </summary>
        public PivotTree(Engine engine)
            : base(engine)
        {
            ((UIElement)GetImpl()).AllowDrop = true;
            ((UIElement)GetImpl()).MouseMove += PivotTree_MouseMove;
            ((UIElement)GetImpl()).DragOver += PivotTree_DragOver;
            ((UIElement)GetImpl()).Drop += PivotTree_Drop;
            ((UIElement)GetImpl()).DragLeave += PivotTree_DragLeave;
            ((UIElement)GetImpl()).GiveFeedback += PivotTree_GiveFeedback;
            ((UIElement)GetImpl()).QueryContinueDrag += PivotTree_QueryContinueDrag;
        }

        public void InitPivotTree(CHclPivotLayoutMgrProxy pivotLayoutMgr)
        {
            this.pivotLayoutMgr = pivotLayoutMgr;
        }

        private void PivotTree_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // A drag starts only while the left button is down over an item's TextBlock, so
            // presses elsewhere in the tree start nothing.
            if ((e.LeftButton == MouseButtonState.Pressed) &&
                (e.OriginalSource is System.Windows.Controls.TextBlock))
            {
                TreeViewItem tvi = SelectedItem;
                if (null == tvi)
                    return;

                int index = GetItemIndex(tvi);
                string sIndex = index.ToString();

                // The tree index travels as a string under PivotIndex, and PivotTree_Drop reads it
                // back with Convert.ToInt32.
                DataObject ddo = new DataObject("PivotIndex", sIndex);

                pivotLayoutMgr.Start(1); // drag from listbox
                int destAxis = -1;
                int viewIdx = index;
                CHclPivotObjProxy pivot = pivotLayoutMgr.GetSelectedPivotObj();
                if (null == pivot)
                    return;
                // MatchedFieldInfo may rewrite both values in place: for index 3, viewIdx starts
                // at 3 and the axis at -1, and whatever the pivot leaves there is recorded with no
                // data index.
                pivot.MatchedFieldInfo(ref viewIdx, ref destAxis);
                pivotLayoutMgr.SetSrcPivotField(index, viewIdx, -1, destAxis);

                // The outside mouse hook goes in only when the field list applies changes at once;
                // QueryContinueDrag removes it.
                if (!pivotLayoutMgr.GetSelectedPivotObj().GetPivotFieldList().IsDelayedUpdateMode())
                {
                    CPivotAreaMouseHook.MouseMove += PivotTree_OutsideMouseMove;
                    CPivotAreaMouseHook.SetHook();
                }
                // DoDragDrop blocks until the drop completes or is cancelled, so the drag info is
                // cleared only after the handlers have used it.
                DragDrop.DoDragDrop((DependencyObject)GetImpl(), ddo, DragDropEffects.Move);

                pivotLayoutMgr.ClearDragDropInfo();
            }
        }

        private void PivotTree_OutsideMouseMove()
        {
        }

        private void PivotTree_DragOver(object sender, System.Windows.DragEventArgs e)
        {
            e.Effects = DragDropEffects.Move;
            object data = e.Data.GetData("AreaType");
            // Without an AreaType entry nothing is reported; ePivotNone reports -1, and any other
            // area reports 0.
            if (null != data)
            {
                string area = data as string;
                if (area != "ePivotNone")
                {
                    pivotLayoutMgr.NotifyListBoxState(0, false);
                }
                else
                {
                    pivotLayoutMgr.NotifyListBoxState(-1, false);
                }
            }
        }

        private void PivotTree_Drop(object sender, System.Windows.DragEventArgs e)
        {
            string sPivotIdx = e.Data.GetData("PivotIndex") as string;
            // A missing PivotIndex yields a null string, which Convert.ToInt32 turns into 0.
            int pivotIdx = Convert.ToInt32(sPivotIdx);

            int dataIndex = -1;
            object sDataIndex = e.Data.GetData("DataIndex");
            if (sDataIndex != null)
            {
                string sIndex = sDataIndex as string;
                dataIndex = Convert.ToInt32(sIndex);
            }

            int srcAxis = -1;
            object sSrcAxis = e.Data.GetData("SrcAxis");
            if (sSrcAxis != null)
            {
                // SrcAxis must arrive as a boxed int, unlike the string entries, or this cast
                // throws.
                srcAxis = (int)sSrcAxis;
            }

            CHclPivotObjProxy pivot = pivotLayoutMgr.GetSelectedPivotObj();
            // Start type 1 marks a drag begun in this tree, so dropping it back here does nothing.
            if (null == pivot || pivotLayoutMgr.GetStartType() == 1)
                return;

            int viewIdx = pivotIdx;
            int destAxis = 0;
            pivot.MatchedFieldInfo(ref viewIdx, ref destAxis);
            pivotLayoutMgr.SetSrcPivotField(pivotIdx, viewIdx, dataIndex, srcAxis);
            pivotLayoutMgr.SetDstPivotField(-1, 0, 0); // dest specific axis is axis pivotObj already includes
            // The flag passed to End is true when the field list is not in delayed update mode.
            pivotLayoutMgr.End(!pivot.GetPivotFieldList().IsDelayedUpdateMode());
        }

        private void PivotTree_DragLeave(object sender, System.Windows.DragEventArgs e)
        {
            // Leaving the tree resets the list box state the same way as dragging over ePivotNone.
            pivotLayoutMgr.NotifyListBoxState(-1, false);
        }

        private void PivotTree_QueryContinueDrag(object sender, System.Windows.QueryContinueDragEventArgs e)
        {
            // KeyStates of 0 means no button or modifier is held, so a release while the hook runs
            // ends a drag that installed it.
            if (0 == (int)e.KeyStates && CPivotAreaMouseHook.IsRunning())
            {
                CPivotAreaMouseHook.MouseMove -= PivotTree_OutsideMouseMove;

                CPivotAreaMouseHook.SetUnHook();

                if (isDropViewArea == true)
                {
                    TreeViewItem tvi = SelectedItem;
                    if (null == tvi)
                        return;

                    int index = GetItemIndex(tvi);

                    pivotLayoutMgr.SetSrcPivotField(index, index, -1, -1); // move to view area

                    pivotLayoutMgr.End(true);
                }
            }
        }

        private void PivotTree_GiveFeedback(object sender, System.Windows.GiveFeedbackEventArgs e)
        {
            // With default cursors off and the event handled, WPF leaves the cursor unchanged.
            e.UseDefaultCursors = false;
            e.Handled = true;
        }
    }
}
