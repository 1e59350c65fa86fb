/*
 * Covers selection, find/replace and text-conversion commands. The selection and repeat-find
 * actors are empty HclParamActor subclasses. Each case actor writes a fixed value into engine item
 * 16385 in OnModify before deferring to the base. The conversion dialog actors only define
 * converter entries. FindDlgActor drives a modeless find/replace dialog: OnInit reuses a dialog
 * that is already open, or else creates one and wires its events. Each button event converts the
 * dialog set into an engine set and runs the matching action through HclActionManager, while
 * result-list queries go to DocProxy.
 */
using Hnc.Controls.Views;
using Hnc.Foundation;
using Hnc.Office.Dlg;
using Hnc.Office.Document;
using HncParameterSetModule;
using System.Collections.Generic;
using Hcl.Base;

namespace Hcl.Actor.Edit
{
	internal class InsertACStringActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public InsertACStringActor() { }
		#endregion
	}

	internal class SelectRowColActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public SelectRowColActor() { }
		#endregion
	}

	internal class SelectRowActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public SelectRowActor() { }
		#endregion
	}

	internal class SelectColActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public SelectColActor() { }
		#endregion
	}

	internal class SelectionModeExtendActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public SelectionModeExtendActor() { }
		#endregion
	}

	internal class SelectionModeAddToActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public SelectionModeAddToActor() { }
		#endregion
	}

	internal class SelectDataRangeActor : HclParamActor
	{
		#region [ Constructors and Destructors ]
		public SelectDataRangeActor() { }
		#endregion
	}

    internal class SelectEQBarEditorActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public SelectEQBarEditorActor() { }
        #endregion
    }

    internal class NextSheetContinuousActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public NextSheetContinuousActor() { }
        #endregion
    }
    /// <summary>
    /// Shared by the find and find/replace commands. FindReplaceDlgActor derives from it unchanged,
    /// so the two differ only through replaceMode and the command's Actor name.
    /// </summary>
    internal class FindDlgActor : HclDlgActor
    {
        private bool disposed = false;
        #region [ properties ]
        /// <summary>
        /// Holds 0 for the find command and 1 otherwise. It is set in OnInit and written into the
        /// dialog set by OnUpdateDlgSet.
        /// </summary>
        private int replaceMode
        {
            get;
            set;
        }
        #endregion

        #region [ Method Overrides ]
        protected override bool OnInit(HclCommand command)
        {
            bool result = true;

            // For example, a command whose Actor is "FindDlgActor" gives 0, while
            // "FindReplaceDlgActor" or a null command gives 1.
            replaceMode = command != null && command.Actor == typeof(FindDlgActor).Name ? 0 : 1;
            string findHashKey = "FindDlg_HCell";
            string findReplaceHashKey = "FindReplaceDlg_HCell";
            // curHashKey starts as the find/replace key and switches to the find key only when the
            // find dialog is the one found, so it records which open dialog was picked.
            string curHashKey = findReplaceHashKey;
            // The find dialog is looked up first; the find/replace dialog is looked up only when
            // no find dialog is open.
            Hnc.Controls.Views.Dialog modelessDlg = HclDlgApp.ControlEngine.DlgManager.GetModeless(findHashKey);
            if (modelessDlg == null)
            {
                modelessDlg = HclDlgApp.ControlEngine.DlgManager.GetModeless(findReplaceHashKey);
            }
            else
            {
                curHashKey = findHashKey;
            }

            if (modelessDlg != null)
            {
                // An open find dialog reached through the find/replace command is switched to
                // replace mode before it is shown. Any other open dialog is shown as it is.
                if (curHashKey == findHashKey && command.Actor == typeof(FindReplaceDlgActor).Name)
                {
                    (modelessDlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).DoReplaceMode();
                }

                modelessDlg.Show();

                // Returning false ends initialization here, so the existing dialog is shown again
                // and no second modeless dialog is set up.
                return false;
            }

            // Base initialization runs only when no dialog is open; if it fails, the method
            // returns before any handler is attached.
            if (!base.OnInit(command))
            {
                return false;
            }

            // Marked modeless only after base init succeeds. The dialog's EventHandlerOwner is
            // then set to this actor and each of its events is hooked.
            IsModeless = true;

            (Dlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).EventHandlerOwner = this;
            (Dlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).ExecuteFind += FindDlgActor_ExecuteFind;
            (Dlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).ExecuteFindAll += FindDlgActor_ExecuteFindAll;
            (Dlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).ExecuteReplace += FindDlgActor_ExecuteReplace;
            (Dlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).ExecuteReplaceAll += FindDlgActor_ExecuteReplaceAll;
            (Dlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).GetResultCount += GetResultCount;
            (Dlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).GetResultSubCount += GetResultSubCount;
            (Dlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).GetResultListItem += GetResultListItem;
            (Dlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).GoToListItem += GoToListItem;
            (Dlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).IsReplaceEnable += IsReplaceEnable;
            (Dlg as IxlaDor.Dlg.Dialog.FindDlg_HCell).SetResultRelease += SetResultRelease;

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);
            disposed = true;
        }

        #endregion //

        #region [ control event ]
        protected void UnregisterEvent()
        {
        }

        /// <summary>
        /// Writes replaceMode (0 or 1) into dialog item 20 with type code 6; item 20 has no entry
        /// in the converter below.
        /// </summary>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            dlgSet.SetUInt(20, 6, replaceMode);
        }
        #endregion

        #region [ Method Overrides ]
        /// <summary>
        /// Holds eighteen entries whose engine numbers do not follow the dialog order: for example,
        /// dialog 4 maps to 16420 and dialog 7 to 16388. Check both sides before adding or changing
        /// an entry.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(0, 1,
                          16385, 1,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, 1,
                          16386, 1,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(4, 9,
                          16420, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(5, 9,
                          16421, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(6, 9,
                          16422, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(7, 9,
                          16388, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(8, 9,
                          16424, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(9, 9,
                          16389, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(11, 9,
                          16392, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(12, 9,
                          16423, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(13, 9,
                          16418, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(14, 9,
                          16393, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(16, 9,
                          16390, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(17, 9,
                          16391, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(18, 9,
                          16416, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(19, 9,
                          16417, 9,
                          false, ParameterSetConverter.ConvertDir.Both);
            // Dialog items 2 and 3 use type code 32768 on both sides, unlike the type-1 and type-9
            // entries.
            converter.Add(2, 32768,
                          16425, 32768,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(3, 32768,
                          16432, 32768,
                          false, ParameterSetConverter.ConvertDir.Both);


            return converter;
        }
        #endregion //

        #region [ 이벤트 핸들러 ]
        /// <summary>
        /// Each execute handler rebuilds the engine set from the dialog's current set when the
        /// event fires, so the action sees the latest options. The four handlers differ only in the
        /// command id passed along with Marker.
        /// </summary>
        private void FindDlgActor_ExecuteFind(object sender, System.Windows.RoutedEventArgs e)
        {
            HncParameterSet hset = this.ParameterSetConverter.ToEngineSet(Dlg.Set);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)HclAppModule.HclEngineProxy.CmdFindReplace.CMD_FIND_EXECUTE, hset);
        }

        private void FindDlgActor_ExecuteReplace(object sender, System.Windows.RoutedEventArgs e)
        {
            HncParameterSet hset = this.ParameterSetConverter.ToEngineSet(Dlg.Set);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)HclAppModule.HclEngineProxy.CmdFindReplace.CMD_REPLACE_EXECUTE, hset);
        }

        private void FindDlgActor_ExecuteReplaceAll(object sender, System.Windows.RoutedEventArgs e)
        {
            HncParameterSet hset = this.ParameterSetConverter.ToEngineSet(Dlg.Set);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)HclAppModule.HclEngineProxy.CmdFindReplace.CMD_REPLACE_ALL, hset);
        }

        private void FindDlgActor_ExecuteFindAll(object sender, System.Windows.RoutedEventArgs e)
        {
            HncParameterSet hset = this.ParameterSetConverter.ToEngineSet(Dlg.Set);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)HclAppModule.HclEngineProxy.CmdFindReplace.CMD_FIND_ALL, hset);
        }

        /// <summary>
        /// Skips the release when there is no DocProxy.
        /// </summary>
        public void SetResultRelease()
        {
            if (this.DocProxy != null)
            {
                this.DocProxy.SetFindResultRelease();
            }
        }

        /// <summary>
        /// Returns 0 without a DocProxy; the sub-count query below uses the same fallback.
        /// </summary>
        public int GetResultCount()
        {
            if (this.DocProxy != null)
            {
                return this.DocProxy.GetFindResultCount();
            }
            return 0;
        }

        public int GetResultSubCount()
        {
            if (this.DocProxy != null)
            {
                return this.DocProxy.GetFindResultSubCount();
            }
            return 0;
        }

        /// <summary>
        /// Allocates an array of cols entries and passes it by ref to DocProxy.GetFindResultItem.
        /// On success it returns the array that call leaves behind; on failure, or with no
        /// DocProxy, it returns null. For example, cols 3 starts as three null strings.
        /// </summary>
        public string[] GetResultListItem(int index, int cols)
        {
            if (this.DocProxy != null)
            {
                string[] items = new string[cols];
                if (this.DocProxy.GetFindResultItem(index, ref items))
                {
                    return items;
                }
            }
            return null;
        }

        /// <summary>
        /// Passes the dialog's selected row indexes to DocProxy, and returns false when there is no
        /// DocProxy.
        /// </summary>
        public bool GoToListItem(List<int> selectedIndexes)
        {
            if (this.DocProxy != null)
            {
                return this.DocProxy.GoToListItem(selectedIndexes);
            }
            return false;
        }

        /// <summary>
        /// Returns true only when HclActionManager reports action 53572 as enabled for this actor's
        /// Marker.
        /// </summary>
        public bool IsReplaceEnable()
        {
            if (HclAppModule.HclActionManager.GetInstance().IsEnabledAction(Marker, 53572))
            {
                return true;
            }
            return false;
        }

        #endregion //

    }

    /// <summary>
    /// Inherits all of FindDlgActor; its type name is what OnInit compares against command.Actor to
    /// choose replace mode.
    /// </summary>
    internal class FindReplaceDlgActor : FindDlgActor
    {
    }

    /// <summary>
    /// Adds nothing to HclParamActor.
    /// </summary>
    internal class RepeatFindActor : HclParamActor
    {
        #region [ Constructors and Destructors ]
        public RepeatFindActor() { }
        #endregion
    }

    internal class ConvertKoreanDlgActor : HclDlgActor
    {
        #region [ Method Overrides ]
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(0, 6,
                          16386, 6,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, 6,
                          16389, 6,
                          false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        /// <summary>
        /// Sets dialog item 2 (type code 9) to 0 each time this override is called; it does not
        /// call the base override.
        /// </summary>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            dlgSet.SetUInt(2, 9, 0);
        }
        #endregion //
    }

    internal class ConvertCaseDlgActor : HclDlgActor
    {
        #region [ Method Overrides ]
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(0, 6,
                          16385, 6,
                          false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
        #endregion //
    }

    /// <summary>
    /// Each of the six case actors from here on overwrites engine item 16385 (type code 6) with its
    /// own fixed value, from 0 to 5, before the base OnModify runs.
    /// </summary>
    internal class AllUpperCaseActor : HclParamActor
    {
        protected override int OnModify(HncParameterSet set)
        {
            set.SetUInt(16385, 6, 0);  // CASE_UP

            return base.OnModify(set);
        }
    }

    internal class AllLowerCaseActor : HclParamActor
    {
        protected override int OnModify(HncParameterSet set)
        {
            set.SetUInt(16385, 6, 1);  // CASE_DOWN

            return base.OnModify(set);
        }
    }

    internal class SwitchCaseActor : HclParamActor
    {
        protected override int OnModify(HncParameterSet set)
        {
            set.SetUInt(16385, 6, 2);  // CASE_TOGGLE

            return base.OnModify(set);
        }
    }

    internal class TitleCaseActor : HclParamActor
    {
        protected override int OnModify(HncParameterSet set)
        {
            set.SetUInt(16385, 6, 3);  // CASE_TITLE

            return base.OnModify(set);
        }
    }

    internal class SentenceCaseActor : HclParamActor
    {
        protected override int OnModify(HncParameterSet set)
        {
            set.SetUInt(16385, 6, 4);  // CASE_SENTENCE

            return base.OnModify(set);
        }
    }

    internal class SentenceCaseOnlyActor : HclParamActor
    {
        protected override int OnModify(HncParameterSet set)
        {
            set.SetUInt(16385, 6, 5);  // CASE_SENTENCEONLY

            return base.OnModify(set);
        }
    }

    internal class ConvertFullHalfWidthDlgActor : HclDlgActor
    {
        #region [ Method Overrides ]
        /// <summary>
        /// Six entries map dialog items 0 to 5 onto engine items 16385 to 16390, in order and all
        /// with type code 6.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(0, 6,
                          16385, 6,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, 6,
                          16386, 6,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(2, 6,
                          16387, 6,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(3, 6,
                          16388, 6,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(4, 6,
                          16389, 6,
                          false, ParameterSetConverter.ConvertDir.Both);
            converter.Add(5, 6,
                          16390, 6,
                          false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
        #endregion //
    }

    internal class ConvertJapaneseDlgActor : HclDlgActor
    {
        #region [ Method Overrides ]
        /// <summary>
        /// A single entry maps dialog item 0 to engine item 16385 with type code 6.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);

            converter.Add(0, 6,
                          16385, 6,
                          false, ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
        #endregion //
    }
}
