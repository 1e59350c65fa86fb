/*
 * Declares an actor that adds no members, so it runs exactly as InsertMemoActor does, including
 * the memo-text handling and the overwrite prompt.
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
using HclDrawModule;
using Hnc.CommandManager;

using Hnc.Draw;

namespace Hcl.Actor.Insert
{
    class EditMemoActor : InsertMemoActor
    {
    }
}
