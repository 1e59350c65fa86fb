/*
 * Overrides OnPopup without calling the base, showing an OLE paste-special dialog owned by the
 * current frame window instead. The dialog lists a fixed set of clipboard formats plus any the
 * engine reports, and is shown modally. On confirmation with a selection, the chosen format, draw
 * aspect and icon details are copied into the engine parameter set.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Hnc.Controls.Views;
using HclAppModule;
using HclUiModule;
using HursOfficeModule;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using HncBaseModule;

namespace Hcl.Actor.Edit
{
	internal class PasteSpecialDlgActor : HclDlgActor
	{
		#region HclDlgActor 상속 메서드 구현
		protected override int OnPopup(HncParameterSet engineSet)
		{
			int result = 0;
			// With no current frame the owner handle stays IntPtr.Zero, and that value is passed
			// to the dialog.
			HclFrame frame = HclDlgApp.FrameManager.CurrentFrame;
			// 붙여넣기==>다른 형식으로 붙여넣기
			IntPtr parent = IntPtr.Zero;
			if (frame != null) {
				parent = frame.GetWindowHandle(true);
			}
			PasteSpecialOLEDlg dlg = new PasteSpecialOLEDlg(parent);

			// 붙여넣기있는 형식리스트들
			dlg.AddFormat(ClipboardFormat.EmbeddedObject, (uint)TymedType.TYMED_ISTORAGE,
				"%s", true, false);
			// Each fixed entry pairs a numeric clipboard format with the OLE storage medium it is
			// read through and a label; these first two entries use "%s" and pass true as the
			// first flag.
			dlg.AddFormat(ClipboardFormat.LinkSource, (uint)TymedType.TYMED_ISTREAM,
				"%s", true, true);
			string desc = HclDlgApp.StringManager.GetString("IDS_ClipbordFormat_MetaFile", false);
			dlg.AddFormat(3, (uint)TymedType.TYMED_MFPICT,
				desc, false, false);
			desc = HclDlgApp.StringManager.GetString("IDS_ClipbordFormat_Dib", false);
			dlg.AddFormat(8, (uint)TymedType.TYMED_HGLOBAL,
				desc, false, false);
			desc = HclDlgApp.StringManager.GetString("IDS_ClipbordFormat_Bitmap", false);
			dlg.AddFormat(2, (uint)TymedType.TYMED_GDI,
				desc, false, false);
			desc = HclDlgApp.StringManager.GetString("IDS_ClipbordFormat_Text", false);
			dlg.AddFormat(1, (uint)TymedType.TYMED_HGLOBAL,
				desc, false, false);
			desc = HclDlgApp.StringManager.GetString("IDS_ClipbordFormat_Unicode", false);
			dlg.AddFormat(13, (uint)TymedType.TYMED_HGLOBAL,
				desc, false, false);
			desc = HclDlgApp.StringManager.GetString("IDS_ClipbordFormat_Tiff", false);
			// This entry accepts either medium, because the two TYMED flags are combined with a
			// bitwise OR.
			dlg.AddFormat(6, (uint)(TymedType.TYMED_HGLOBAL | TymedType.TYMED_ISTREAM),
				desc, false, false);

			// Formats the engine reports for the current clipboard are appended after the fixed
			// entries; a null list adds nothing.
			List<ClipboardData> clipDataList
				= HclEngineProxy.GetInstance().GetClipboardDatas();
			if (clipDataList != null) {
				foreach (var item in clipDataList) {
					dlg.AddFormat(item.Cf, item.Tymed, item.Desc, false, false);
				}
				clipDataList = null;
			}

			// 다른 형식으로 붙여넣기 Caption 이름 수정
			string caption = HclDlgApp.StringManager.GetString("IDS_PasteSpecial", false);
			// The caption is set only when the resource string is non-empty; otherwise the dialog
			// keeps its own caption.
			if (!string.IsNullOrEmpty(caption)) {
				dlg.SetCaption(caption);
			}

			// Confirming without a selection disposes the dialog and returns 0, the same result as
			// cancelling. Only a confirmed selection yields 1.
			if (dlg.ShowDialog()) {
				if (dlg.SelectedOLEInfo == null) {
					dlg.Dispose();
					return 0;
				}

				// Seven engine items receive the selection: 28677 is set as a string and the
				// others as integers.
				engineSet.SetUInt(28673, 6, dlg.SelectedOLEInfo.SelectedType);
				engineSet.SetInt(28682, 4, dlg.SelectedOLEInfo.ClipboardFormat);
				engineSet.SetInt(28676, 4, dlg.SelectedOLEInfo.DrawAspect);
				engineSet.SetString(28677, dlg.SelectedOLEInfo.IconPath);
				engineSet.SetInt(28678, 4, dlg.SelectedOLEInfo.IconMM);
				engineSet.SetInt(28679, 4, dlg.SelectedOLEInfo.IconWidth);
				engineSet.SetInt(28680, 4, dlg.SelectedOLEInfo.IconHeight);
				result = 1;
			}

			// Factory에서 만든 것은 Client에서 Release해 줘야 됨.
			dlg.Dispose();
			return result;
		}
		#endregion //
	}
}
