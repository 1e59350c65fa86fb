using TalretecOfficeModule;
using Talretec.Office.Dlg;
using TalretecParameterSetModule;
using TalretecDrawModule;
using HclAppModule;
using Hcl;
using Hcl.MessageHandle;
using Talretec.Controls;
using Hcl.Dialog;

using TalretecOfficeViewModule;
using HclEngineWrapper;
using Talretec.Foundation.UI;
using Talretec.Office.Audio;
using Hcl.FileDialog;
using System.Windows.Forms;
using HclDrawModule;
using Talretec.CommandManager;

using Talretec.Draw;

namespace Hcl.Actor.Insert
{
    /// <summary>
    /// Reuses InsertMemoActor unchanged, so editing follows the same overwrite confirmation and
    /// "Text" handling.
    /// </summary>
    class EditMemoActor : InsertMemoActor
    {
    }
}
