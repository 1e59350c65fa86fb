/*
 * Connects view commands (freeze panes, split screen, page breaks, zoom, sheet background) to
 * engine actions. Most actors are empty subclasses that take all their behaviour from the
 * parameter-actor base. FreezePanesActor chooses its action id at run time from the window state.
 * BackgroundDlgActor fills the image path through a file dialog, and ZoomDlgActor sends the
 * document's scale limits to its dialog.
 */
using System;
using Hnc.Controls;
namespace Hcl.Actor.View
{	
    class ViewNormalActor : HclParamActor
	{
    }
	class PreviewPageBreakActor : HclParamActor
	{
    }
	class FreezePanesActor : HclActor
	{
        /// <summary>
        /// Sets ActionId on the instance before executing it, so the id stays in place after the
        /// call.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            // Uses action 53732 only when the window-fix interface is enabled and the window is
            // currently fixed; in every other case it uses 53731.
            if (DocProxy.IsWindowFixEnableIntf() && DocProxy.IsWindowFixed())
            {
                ActionId = 53732;
            }
            else
            {
                ActionId = 53731;
            }
            return HclAppModule.HclActionManager.GetInstance().ExecuteAction(this.Marker, this.ActionId);
        }
	}
	class FixR1Actor : HclParamActor
	{
    }
	class FixC1Actor : HclParamActor
	{
    }
    class FixCell1Actor : HclParamActor
    {
    }
    class FixSelectedRowActor : HclParamActor
    {
    }
    class FixSelectedColActor : HclParamActor
    {
    }
    class FixSelectedCellActor : HclParamActor
    {
    }
	class UnFreezePanesActor : HclParamActor
	{
    }
	class SwitchSheetDirectionActor : HclParamActor
	{
    }
	class ToggleCellLineActor : HclParamActor
	{
    }
	class ToggleRefCellActor : HclParamActor
	{
    }
	class ToggleSelectCellRowActor : HclParamActor
	{
    }
	class ToggleSelectCellColActor : HclParamActor
	{
    }
	class ToggleRowColHeaderActor : HclParamActor
	{
    }
	class SplitScreenNoneActor : HclParamActor
	{
    }
	class SplitScreenHorizActor : HclParamActor
	{
    }
	class SplitScreenVertActor : HclParamActor
	{
    }
	class SplitScreenAllActor : HclParamActor
	{
    }
    class ShowAutoCompleteActor : HclParamActor
    {
    }
    class EasterEggActor : HclParamActor
    {
    }
    class ViewNormalCellActor : HclParamActor
    {
    }
	class BreakPageActor : HclParamActor
	{
    }
	class RemoveBreakPageActor : HclParamActor
	{
    }
	class ResetAllBreakPageActor : HclParamActor
	{
    }
	class BackgroundDlgActor : HclParamActor
	{
        /// <summary>
        /// Asks for a background image file and stores its path at item 16385.
        /// </summary>
        protected override int OnModify(HncParameterSetModule.HncParameterSet set)
        {
            // If the sheet already has a picture, no dialog is shown and the set is left
            // unchanged.
            if (DocProxy.IsSetSheetPicture()) return 1;
            Hcl.FileDialog.HclImageFileOpenDialog dlg = new Hcl.FileDialog.HclImageFileOpenDialog(
                            HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.OPEN, HclDlgApp.Framework);
            dlg.SetFilter(Hnc.Office.Util.ImageFilterUtil.GetLoadedImageFilter(HclDlgApp.StringManager));
            dlg.SetFilterIndex(1);
            string str = HclDlgApp.StringManager.GetString("IDS_InsertPictureDlg");
            dlg.SetTitle(str);
            str = HclDlgApp.StringManager.GetString("IDS_InsertOk");
            dlg.SetOkButtonLabel(str);

            // The dialog is parented to the current frame's window when one exists; otherwise a
            // zero handle is used.
            IntPtr hwnd = IntPtr.Zero;
            if (HclDlgApp.FrameManager.CurrentFrame != null)
            {
                hwnd = HclDlgApp.FrameManager.CurrentFrame.GetWindowHandle(true);
            }

            // The path is written only when the user confirms; on cancel, item 16385 keeps its
            // previous value.
            if (dlg.ShowDialog(hwnd))
            {
                string pictureFileName = dlg.GetPathName();
                set.SetString(16385, pictureFileName);
            }

            if (dlg != null)
            {
                dlg.Dispose();
                dlg = null;
            }

            // Returns 1 on every path, including cancel.
            return 1;
        }
    }

    class ZoomIncActor : HclParamActor
    {
    }
    class ZoomDecActor : HclParamActor
    {
    }
    class ZoomByWidthActor : HclParamActor
    {
    }
    class ZoomByHeightActor : HclParamActor
    {
    }
    class Zoom100PercentActor : HclParamActor
    {
    }
    class ZoomDlgActor : HclDlgActor
    {
        /// <summary>
        /// Puts the document's minimum and maximum scale into dialog slots 2 and 3. These slots are
        /// outside the converter, so they are never sent back to the engine.
        /// </summary>
        protected override void OnUpdateDlgSet(HncParameterSetModule.HncParameterSet dlgSet)
        {
            dlgSet.SetUInt(2, 7, (uint)DocProxy.GetMinScale());
            dlgSet.SetUInt(3, 7, (uint)DocProxy.GetMaxScale());
        }
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Only slots 0 and 1 are converted, to items 16388 and 16385, in both directions.
            Hnc.Office.Dlg.ParameterSetConverter cvt = new Hnc.Office.Dlg.ParameterSetConverter(0, SetId);
            cvt.Add(0, 6,
                    16388, 6, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            cvt.Add(1, 5,
                    16385, 5, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            
            return cvt;
        }
    }
}
