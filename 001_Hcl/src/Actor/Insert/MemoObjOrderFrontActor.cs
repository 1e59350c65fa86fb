/*
 * Declares an actor that adds no members, so everything it does comes from the inherited
 * HclParamActor code.
 */
using HclAppModule;
using Hcl;
using Hcl.Dialog;
using Hcl.MessageHandle;
using Hnc.Controls;
using Hnc.Office.Audio;
using Hnc.Office.Dlg;
using HncDrawModule;
using HclEngineWrapper;
using HncOfficeModule;
using HncOfficeViewModule;
using HncParameterSetModule;
using Hnc.Foundation.UI;
using Hcl.FileDialog;
using System.Windows;

namespace Hcl.Actor.Insert
{
	class MemoObjOrderFrontActor : HclParamActor
	{
	}
}
