/*
 * Runs the inherited insert action, optionally adding memo text taken from the run arguments.
 * OnSetRunEventArgs only stores the arguments and OnExecute reads them later, so they must be set
 * before execution. If text is supplied and the selection already has a memo, the user must
 * confirm and the IDS_PPT_EditCommentOwner action must succeed before the base action runs.
 */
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

namespace Hcl.Actor.Insert
{
	class InsertMemoActor : HclParamActor
	{
		protected override void OnSetRunEventArgs(RunEventArgs args)
		{
			m_Args = args;
		}

		protected override bool OnExecute(HncParameterSet set)
		{
			// Whether it is passed in or created here, param is disposed before every return, so a
			// caller must not use its set afterwards.
			HncParameterSet param = set != null ? set : new HncParameterSet(SetId);

			bool bRet = false;
			string szText;
			if (m_Args != null && m_Args.CommandType == (int)CommandType.MemoText && m_Args.ArgDic != null
				&& m_Args.ArgDic.TryGetValue("Text", out szText)) {

                if (Marker.GetDocProxy().IsSelectionHasMemo())
				{
					int iResult = HclDlgApp.ControlEngine.Framework.WarningMessageUsingKey("IDS_COMMENT_OVERWRITE_WARNING", "IDS_Comments", (int)HncMessageBoxButton.OKCancel);
	
					if (iResult == (int)HncMessageBoxResult.OK)
					{
                        bRet = HclActionManager.GetInstance().ExecuteAction(Marker, ControlId.IDS_PPT_EditCommentOwner);
					}

					// 캔슬버튼을 누른 경우
					if (!bRet)
					{
						param.Dispose();
                        return bRet;
					}
				}

				param.SetString(ParameterId.MemoText, szText);  
			}

			bRet = base.OnExecute(param);
			param.Dispose();
			return bRet;
		}

        private RunEventArgs m_Args;
    }
}
