/*
 * The dictionary, Hanja dictionary and thesaurus actors override OnPopup to return S_OK at once,
 * so these overrides show no dialog. The file-finder and private-block actors add no members and
 * rely entirely on HclParamActor.
 */
using Hcf;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using HncParameterSetModule;

using Hcl.Actor;
using Hcl.Sdk;
using Hcl.Define;
using Hcl.Dialog;
using Hcl.Utility;

namespace Hcl.Actor.Tool
{
    internal class DicDlgActor : HclDlgActor
    {
        protected override int OnPopup(HncParameterSet engineSet)
        {
            return (int)Hcf.HncRet.S_OK;
        }
    }

    internal class HanjaDictionaryDlgActor : HclDlgActor
    {
        protected override int OnPopup(HncParameterSet engineSet)
        {
            return (int)Hcf.HncRet.S_OK;
        }
    }

    internal class ThesaurusDlgActor : HclDlgActor
    {
        protected override int OnPopup(HncParameterSet engineSet)
        {
            return (int)Hcf.HncRet.S_OK;
        }
    }

    // 13.3.3. 문서에서 자료 찾기(알림틀) -
    // ClipLibFileFinder.cpp 참고
    internal class FileFinderDlgActor : HclParamActor
    {
    }

    class ReplacePrivateBlockActor : HclParamActor
    {
    }
}
