using HclAppModule;
using Hcl;
using Hcl.Dialog;
using Hcl.MessageHandle;
using Talretec.Controls;
using Talretec.Office.Audio;
using Talretec.Office.Dlg;
using TalretecDrawModule;
using HclEngineWrapper;
using TalretecOfficeModule;
using TalretecOfficeViewModule;
using TalretecParameterSetModule;
using Talretec.Foundation.UI;
using Hcl.FileDialog;
using System.Windows;

namespace Hcl.Actor.Insert
{
	/// <summary>
	/// Has no overrides. The command runs through the default HclParamActor behaviour.
	/// </summary>
	class MemoObjOrderLastActor : HclParamActor
	{
	}
}
