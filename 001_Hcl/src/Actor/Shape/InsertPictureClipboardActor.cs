/*
 * Declares the actors for shape commands. Most are empty subclasses of HclParamActor or another
 * actor and take all their behavior from the base class. Two add logic. The picture-from-clipboard
 * actor runs a nested action to get a path and a code, then copies both into the caller's
 * parameter set. The form-widget actor picks a property dialog from the widget type before calling
 * the base popup.
 */
using System.Text;

using Hnc.Controls.Views.AnchorLayout;
using Hnc.Foundation.UI.Controls.AnchorLayout;
using Hnc.Office.Dlg;
using Hnc.Picture.Dlg;
using Hnc.WriterPackage;
using Hnc.Word.Dlg;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office.UI;

using HncParameterSetModule;
using HncParameterManagerModule;

using Hcl.Actor;
using Hcl.Dialog;
using Hcl.Dialog.Dlg.Document;
using Hcl.Define;
using Hcl.Proxy;
using Hcl.Utility;
using HclAppModule;
using Hcf.Rd;
using Hcl.Event;
using HnWinApi;
using Hwpr2.Format;

using Hcl.Dialog.UserControls.Template;

using Hnc.Office.Dlg.ClipartDlg;
using Hcl.Global;

namespace Hcl.Actor.Shape
{
    // 그림 불러오기(알림틀)
    public class InsertPictureClipboardActor : HclParamActor
    {
        /// <summary>
        /// Runs the clipboard-picture macro command with its own output set. On success it copies
        /// the path and code into set and returns S_OK. Otherwise it returns S_CANCEL and leaves
        /// set unchanged.
        /// </summary>
        protected override int OnModify(HncParameterSet set)
        {
            // The nested action fills this set. The two results are read from it only when
            // ExecuteAction returns true.
            HncParameterSet outPara = new HncParameterSet(InsertPictureClipboardDlgDef.DLG_ACTION_INSERTPICTURECLIPBOARD);
            if (HclActionManager.GetInstance().ExecuteAction(Marker, MSG.MACRO_COMMAND_INSERTPICTURECLIPBOARD, outPara))
            {
                string path = outPara.GetString(InsertPictureClipboardDlgDef.RESULT_PATHNAME);
                int precode = outPara.GetUInt(InsertPictureClipboardDlgDef.RESULT_PRECODE);

                // Only one path is passed, so the array has a single slot and the path goes in
                // index 0.
                HncParameterArray Arr = new HncParameterArray(1);
                Arr.SetString(0, path);

                // After these two calls, the caller's set holds the path array under
                // SET_MARKERARRAY and the nested action's precode under SET_ID.
                set.SetItemArray(DlgDef.SET_MARKERARRAY, Arr);
                set.SetUInt(DlgDef.SET_ID, 6, precode);

                outPara.Dispose();
                outPara = null;

                Arr.Dispose();
                Arr = null;

                return (int)Hcf.HncRet.S_OK;
            }
            // Reached when ExecuteAction returns false, for example when the nested action is
            // cancelled. Nothing is written to set.
            return (int)Hcf.HncRet.S_CANCEL;
        }
    }
    // 텍스트 그림으로 채우기(알림틀)
    class TextFillPictureClipboardActor : InsertPictureClipboardActor
    { }
    // 가로 세로 비율 유지(알림틀)
    class LockAspectRatioActor : HclParamActor
    {
    }

    // 개체 인쇄(알림틀)
    class PrintObjectActor : HclParamActor
    {
    }

    // 그룹(알림틀)
    class GroupActor : HclParamActor
    {
    }

    // 그룹 해제(알림틀)
    class UngroupActor : HclParamActor
    {
    }

    // 맨 앞으로(알림틀)
    class OrderFirstActor : HclParamActor
    {
    }

    // 앞으로(알림틀)
    class OrderFrontActor : HclParamActor
    {
    }

    // 맨뒤로(알림틀)
    class OrderLastActor : HclParamActor
    {
    }

    // 뒤로(알림틀)
    class OrderBackActor : HclParamActor
    {
    }

    // 왼쪽맞춤(알림틀)
    class AlignLeftActor : HclParamActor
    {
    }
    // 가운데 맞춤(알림틀)
    class AlignCenterActor : HclParamActor
    {
    }
    // 오른쪽 맞춤(알림틀)
    class AlignRightActor : HclParamActor
    {
    }
    // 위쪽 맞춤(알림틀)
    class AlignTopActor : HclParamActor
    {
    }
    // 중간 맞춤(알림틀)
    class AlignMiddleActor : HclParamActor
    {
    }
    // 아래쪽 맞춤(알림틀)
    class AlignBottomActor : HclParamActor
    {
    }
    // 좌우 간격 균등하게(알림틀)
    class AlignHorizSpaceEqualActor : HclParamActor
    {
    }
    // 위아래 간격 균등하게(알림틀)
    class AlignVertSpaceEqualActor : HclParamActor
    {
    }

    // 개체 강제로 맞춤(알림틀)
    class ToggleSnapBoundsActor : HclParamActor
    {
    }
    // 개체 안내선에 맞춤(알림틀)
    class ToggleSnapGridActor : HclParamActor
    {
    }

    // 시계 반대 방향으로 90도 회전(알림틀)
    class Rotate270Actor : HclParamActor
    {
    }
    // 시계 방향으로 90도 회전(알림틀)
    class Rotate90Actor : HclParamActor
    {
    }
    // 좌우 대칭(알림틀)
    class FlipYActor : HclParamActor
    {
    }
    // 상하 대칭(알림틀)
    class FlipXActor : HclParamActor
    {
    }

    // 그림 모양으로 기본 설정
    class ShapeDefaultPropertyActor : HclParamActor
    {
    }

    // 직선 연결선
    class StraightConnectorActor : HclParamActor
    {
    }
    // 꺾인 연결선
    class BentConnectorActor : HclParamActor
    {
    }
    // 곡선 연결선
    class CurvedConnectorActor : HclParamActor
    {
    }

    /// <summary>
    /// Creates the property dialog that matches the widget type in the engine set. Every branch
    /// except the default also attaches IsValidRanges, so the dialog can check range strings
    /// against the document.
    /// </summary>
    class FormWidgetPropertyDlgActor : HclDlgActor
    {
        protected override int OnPopup(HncParameterSet engineSet)
        {
            // Without a widget type item, no dialog is created and the popup is cancelled.
            if (!engineSet.ItemExist(HclDef.PARA_WIDGET_TYPE))
                return (int)Hcf.HncRet.S_CANCEL;

            int type = (int)engineSet.GetInt(HclDef.PARA_WIDGET_TYPE);
            // The int is cast to the enum. A value that matches no case, including an undefined
            // number, goes to the default branch.
            switch ((HclDef.WIDGET_TYPE)type)
            {
                // Checkboxes and radio buttons share WidgetSelectPropertyDlg. The radio branch
                // below builds the same dialog class.
                case HclDef.WIDGET_TYPE.WIDGET_CHECKBOX:
                    {
                        Dlg = new Hcl.Dialog.WidgetSelectPropertyDlg(HclDlgApp.ControlEngine, Marker);
                        (Dlg as Hcl.Dialog.WidgetSelectPropertyDlg).IsValidRanges += IsValidRanges;
                    }
                    break;
                case HclDef.WIDGET_TYPE.WIDGET_COMBOBOX:
                    {
                        Dlg = new Hcl.Dialog.WidgetComboPropertyDlg(HclDlgApp.ControlEngine, Marker);
                        (Dlg as Hcl.Dialog.WidgetComboPropertyDlg).IsValidRanges += IsValidRanges;
                    }
                    break;
                case HclDef.WIDGET_TYPE.WIDGET_LISTBOX:
                    {
                        Dlg = new Hcl.Dialog.WidgetListPropertyDlg(HclDlgApp.ControlEngine, Marker);
                        (Dlg as Hcl.Dialog.WidgetListPropertyDlg).IsValidRanges += IsValidRanges;
                    }
                    break;
                case HclDef.WIDGET_TYPE.WIDGET_RADIOBUTTON:
                    {
                        Dlg = new Hcl.Dialog.WidgetSelectPropertyDlg(HclDlgApp.ControlEngine, Marker);
                        (Dlg as Hcl.Dialog.WidgetSelectPropertyDlg).IsValidRanges += IsValidRanges;
                    }
                    break;
                // Scroll bars and spin buttons fall through to one branch and share
                // WidgetScrollPropertyDlg.
                case HclDef.WIDGET_TYPE.WIDGET_SCROLLBAR:
                case HclDef.WIDGET_TYPE.WIDGET_SPINBUTTON:
                    {
                        Dlg = new Hcl.Dialog.WidgetScrollPropertyDlg(HclDlgApp.ControlEngine, Marker);
                        (Dlg as Hcl.Dialog.WidgetScrollPropertyDlg).IsValidRanges += IsValidRanges;
                    }
                    break;
                default:
                    {
                        // The text dialog is the only one created without an IsValidRanges
                        // handler.
                        Dlg = new Hcl.Dialog.WidgetTextPropertyDlg(HclDlgApp.ControlEngine, Marker);
                    }
                    break;
            }

            // The base popup works on the Dlg assigned in the switch above.
            return base.OnPopup(engineSet);
        }

        /// <summary>
        /// Passes the range string to DocProxy with a fixed set of flags and returns its answer
        /// unchanged.
        /// </summary>
        private bool IsValidRanges(string range)
        {
            return DocProxy.IsValidRanges(range, true, false, true, true);
        }
    }

    /// <summary>
    /// Adds nothing and reuses the cell-format dialog actor's behavior as is.
    /// </summary>
    class CharParaShapeDlgActor : Hcl.Actor.CellFormat.ShowCellFormatDlgActor
    {
    }

    #region 이동 및 크기 조절(알림틀)
    // 간격 위로 (Alt+W) (알림틀)
    class RotateAltLeftActor : HclParamActor
    {
    }

    // 간격 아래로 (Alt+Z) (알림틀)
    class RotateAltRightActor : HclParamActor
    {
    }

    // 미세 조정 위로 (W) (알림틀)
    class ShortMoveUpActor : HclParamActor
    {
    }

    // 미세 조정 아래로 (Z) (알림틀)
    class ShortMoveDownActor : HclParamActor
    {
    }

    // 미세 조정 왼쪽 (Shift+A) (알림틀)
    class ShortMoveLeftActor : HclParamActor
    {
    }

    // 미세 조정 오른쪽 (Shift+S) (알림틀)
    class ShortMoveRightActor : HclParamActor
    {
    }

    // 위로 이동 (Ctrl+W) (알림틀)
    class MoveUpActor : HclParamActor
    {
    }

    // 아래로 이동 (Ctrl+Z) (알림틀)
    class MoveDownActor : HclParamActor
    {
    }

    // 왼쪽 이동 (Ctrl+Shift+A) (알림틀)
    class MoveLeftActor : HclParamActor
    {
    }

    // 오른쪽 이동 (Ctrl+Shift+S) (알림틀)
    class MoveRightActor : HclParamActor
    {
    }

    // 위쪽으로 이동 (Alt+Shift+W) (알림틀)
    class SizeUpActor : HclParamActor
    {
    }

    // 아래쪽으로 이동 (Alt+Shift+Z) (알림틀)
    class SizeDownActor : HclParamActor
    {
    }

    // 왼쪽으로 이동 (Alt+쉬프트+A) (알림틀)
    class SizeLeftActor : HclParamActor
    {
    }

    // 오른쪽으로 이동 (Alt+쉬프트+S) (알림틀)
    class SizeRightActor : HclParamActor
    {
    }

    // 위쪽 크기 놀리기(알림틀)
    class ResizeShapeUpActor : HclParamActor
    {
    }

    // 아래쪽 크기 줄이기(알림틀)
    class ResizeShapeDownActor : HclParamActor
    {
    }

    // 왼쪽 크기 놀리기(알림틀)
    class ResizeShapeLeftActor : HclParamActor
    {
    }

    // 오른쪽 크기 줄이기(알림틀)
    class ResizeShapeRightActor : HclParamActor
    {
    }

    #endregion
}
