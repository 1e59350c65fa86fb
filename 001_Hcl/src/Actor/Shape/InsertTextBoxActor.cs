/*
 * Provides drawing-shape actors. One inserts a horizontal text box, optionally with text taken
 * from its run arguments, and another prompts for a picture file to use as a fill. Many others add
 * nothing to their base class. The fill-picture actor shows a file-open dialog in OnModify and,
 * when a path is chosen, stores it in a one-element picture list and sets the selection-change
 * flag.
 */
using System;
using System.Text;

using HncOfficeModule;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using HncDrawModule;
using HclAppModule;
using Hcl;
using Hcl.MessageHandle;
using Hnc.Controls;
using Hcl.Dialog;

using HncOfficeViewModule;
using HclEngineWrapper;
using Hnc.Foundation.UI;
using Hnc.Office.Audio;
using Hcl.FileDialog;
using System.Windows.Forms;
using HclBaseModule;

namespace Hcl.Actor.Shape
{
	class InsertHorizTextBoxActor : HclParamActor
	{
		/// <summary>
		/// Only keeps the arguments, which OnExecute reads later.
		/// </summary>
		protected override void OnSetRunEventArgs(RunEventArgs args)
		{
			m_Args = args;
		}

		protected override bool OnExecute(HncParameterSet set)
		{
			// Whether it is passed in or created here, param is disposed after the base execution,
			// so a caller must not use its set afterwards.
			HncParameterSet param = set ?? new HncParameterSet(SetId);

			bool bRet = false;
			string szText;
			// Text is added only when the command type is HorizText and the argument dictionary
			// has a Text entry; otherwise the base runs with the set unchanged.
			if (m_Args != null && m_Args.CommandType == (int)CommandType.HorizText && m_Args.ArgDic != null
				&& m_Args.ArgDic.TryGetValue("Text", out szText))
			{
				param.SetString(MarkerParameterId.HorizText, szText);
			}
			
			bRet = base.OnExecute(param);
			param.Dispose();
			return bRet;
		}

        private RunEventArgs m_Args;
    }

	class InsertVertTextBoxActor : HclParamActor
	{

	}

	/// <summary>
	/// EditSegmentActor through IntersectSelectionActor add no members and behave exactly as
	/// HclParamActor.
	/// </summary>
	class EditSegmentActor : HclParamActor
	{
	}

	class InsertPointActor : HclParamActor
	{
	}

	class RemovePointActor : HclParamActor
	{
	}

	class RemoveSegmentActor : HclParamActor
	{
	}

	class OpenPathSegmentActor : HclParamActor
	{
	}

	class ClosePathSegmentActor : HclParamActor
	{
	}

	class SoftPointActor : HclParamActor
	{
	}

	class LinePointActor : HclParamActor
	{
	}

	class EdgePointActor : HclParamActor
	{
	}

	class LineSegmentActor : HclParamActor
	{
	}

	class CurveSegmentActor : HclParamActor
	{
	}

	class EndSegmentEditActor : HclParamActor
	{
	}

	class ResetConnectionActor : HclParamActor
	{
	}

	class ToggleSelectionActor : HclParamActor
	{
	}

	class ContainsSelectionActor : HclParamActor
	{
	}

	class IntersectSelectionActor : HclParamActor
	{
	}

	class FillPictureDlgActor : HclParamActor
	{
		protected override int OnModify(HncParameterSet set)
		{
			// The owner is the current frame's window handle when a frame exists, and IntPtr.Zero
			// otherwise.
			IntPtr hWndOwner = IntPtr.Zero;
			if (HclDlgApp.FrameManager.CurrentFrame != null)
			{
				hWndOwner = HclDlgApp.FrameManager.CurrentFrame.GetWindowHandle(true);
			}

			// 그림 파일 가져오기
			HclImageFileOpenDialog fileDlg = new HclImageFileOpenDialog(HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.OPEN, HclDlgApp.Framework);
			fileDlg.SetTitle(HclDlgApp.StringManager.GetString("IDS_OpenImageTitle"));
			fileDlg.SetFilter(Hnc.Office.Util.ImageFilterUtil.GetLoadedImageFilter(HclDlgApp.StringManager));
			// Cancelling the file dialog, or getting an empty path, returns Cancel and leaves set
			// untouched.
			if (!fileDlg.ShowDialog(hWndOwner))
			{
				return (int)HclDialogResult.Cancel;
			}

			string szPathName = fileDlg.GetPathName(0);
			if (szPathName.Length == 0)
			{
				return (int)HclDialogResult.Cancel;
			}

			// The picture list holds exactly one path, and IsSelectChange is set to 1 alongside
			// it.
			HncParameterArray array = new HncParameterArray(1);
			array.SetString(0, szPathName);

			set.SetItemArray(FillPictureParamId.PictureList, array);
			set.SetUInt(FillPictureParamId.IsSelectChange, FillPictureParamType.Flag, 1);

			array.Dispose();
			array = null;

			return (int)HclDialogResult.OK;
		}
	}

	/// <summary>
	/// Both subclasses add no members and use the inherited picture-file prompt unchanged.
	/// </summary>
	class MarkerFillPictureDlgActor : FillPictureDlgActor
	{
	}

	class TextFillPictureDlgActor : FillPictureDlgActor
	{
	}

	/// <summary>
	/// Adds no members to InsertClipartDlgActor, and TextFillClipartDlgActor in turn adds none to
	/// this class.
	/// </summary>
	public class FillInsertClipartDlgActor : Hcl.Actor.Insert.InsertClipartDlgActor
	{
	}

	class TextFillClipartDlgActor : FillInsertClipartDlgActor
	{
	}
}
