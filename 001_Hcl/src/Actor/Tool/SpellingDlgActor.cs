/*
 * Connects the spelling dialog to a spelling helper. SpellingDlgSite implements the dialog's site
 * interface by forwarding to an HclSpellingHelper created in SetSite. Most queries return -1, null
 * or false once the helper is gone, and OnExit finishes and releases it. The Init flag marks a
 * fresh start: SetSite and OnDeactivated set it, it forces the next OnSkip to restart, and it
 * makes GetHelpInfo return -1 until then. SpellingDlgActor shows one modeless dialog, brings an
 * existing one forward instead of creating another, and gives a new dialog its site.
 */
using System;
using System.Collections.Generic;
using Hcf;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;

using HncParameterSetModule;
using HclAppModule;
using Hcl.Actor;

using Hnc.Word.Dlg;
using Hcl.Define;
using Hcl.Dialog;
using Hcl.Utility;




namespace Hcl.Actor.Tool
{
    public class SpellingDlgSite : SpellingDlg.ISpellDlgSite, IDisposable
    {
        /// <summary>
        /// Null before SetSite and after OnExit or Dispose.
        /// </summary>
        private HclAppModule.HclSpellingHelper spellingSubjectHelper = null;

        private bool Init { get; set; }

        private bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
        }
        
        /// <summary>
        /// Only the helper is released. The flag makes repeated calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (true == disposed)
                return;

            if (true == disposing)
            {
                if (null != spellingSubjectHelper)
                {
                    spellingSubjectHelper.Dispose();
                    spellingSubjectHelper = null;
                }
            }

            disposed = true;
        }

        /// <summary>
        /// Must run before OnSkip, OnSkipAll, OnReplace, OnReplaceAll, OnStartFromCeiling and
        /// OnCheckOtherArea, because those use the helper without a null check.
        /// </summary>
        public void SetSite()
        {
            spellingSubjectHelper = new HclSpellingHelper();

            Init = true;
        }

        public bool IsExistDirection()
        {
            return false;
        }

        public void OnSkip(bool isReStart)
        {
            // While Init is set, the skip always restarts. For example, isReStart false with Init
            // true passes true. After that the caller's value passes through.
            isReStart |= Init;
            spellingSubjectHelper.OnSkip(isReStart);

            Init = false;
        }

        public void OnSkipAll()
        {
            spellingSubjectHelper.OnSkipAll();
        }

        public void OnReplace(string replaceWord)
        {
            spellingSubjectHelper.OnReplace(replaceWord);
        }

        public void OnReplaceAll(string replaceWord)
        {
            spellingSubjectHelper.OnReplaceAll(replaceWord);
        }

        public int GetCurState()
        {
            // Returns -1 when no helper exists.
            if (null == spellingSubjectHelper)
            {
                return -1;
            }

            return spellingSubjectHelper.GetCurState();
        }

        public void OnStartFromCeiling()
        {
            spellingSubjectHelper.OnStartFromCeiling();
        }

        public void OnCheckOtherArea()
        {
            spellingSubjectHelper.OnCheckOtherArea();
        }

        public bool OnInsertDic()
        {
            if (null == spellingSubjectHelper)
                return false;

            return spellingSubjectHelper.OnInsertDic();
        }

        public string GetErrorAttr()
        {
            if (null == spellingSubjectHelper)
                return null;

            return spellingSubjectHelper.GetErrorAttr();
        }

        public string GetErrorWord()
        {
            if (null == spellingSubjectHelper)
                return null;

            return spellingSubjectHelper.GetErrorWord();
        }

        public int GetErrorDepthType()
        {
            if (null == spellingSubjectHelper)
                return -1;

            return spellingSubjectHelper.GetErrorDepthType();
        }

        /// <summary>
        /// The order is ignored. GetSearchOrder reports SEARCH_TOP whenever a helper exists.
        /// </summary>
        public void SetSearchOrder(int order)
        { }

        public int GetSearchOrder()
        {
            if (null == spellingSubjectHelper)
                return -1;

            return (int)DlgDef.SEARCH_DIRECTION.SEARCH_TOP;
        }

        public bool IsSuggestionExist()
        {
            if (null == spellingSubjectHelper)
                return false;

            // A suggestion count of 0 or less gives false.
            if (spellingSubjectHelper.GetSuggestionCount() > 0)
                return true;

            return false;
        }

        public IList<string> GetSuggestionWordList()
        {
            if (null == spellingSubjectHelper)
                return null;

            // The as cast yields null if the helper's list is not an IList<string>.
            IList<string> suggestionList = spellingSubjectHelper.GetSuggestionWordList() as IList<string>;

            return suggestionList;
        }

        public void OnExit()
        {
            if (null == spellingSubjectHelper)
                return;

            // Ends the check, disposes the helper and clears the field, so later queries take the
            // null branches.
            spellingSubjectHelper.OnExit();
            spellingSubjectHelper.Dispose();
            spellingSubjectHelper = null;
        }

        public bool IsErrorHelp()
        {
            if (null == spellingSubjectHelper)
                return false;

            return spellingSubjectHelper.IsErrorHelp();
        }

        public int GetHelpInfo()
        {
            // Returns -1 right after SetSite or OnDeactivated, until OnSkip clears Init.
            if (true == Init || null == spellingSubjectHelper)
                return -1;

            return spellingSubjectHelper.GetHelpInfo();
        }

        public void OnDeactivated()
        {
            // Marks the next skip as a restart, as SetSite does.
            Init = true;
        }
    }

    // 13.3.2 맞춤법 및 문법검사
    class SpellingDlgActor : HclDlgActor
    {
        private const bool FAIL = false;
        private SpellingDlgSite site = null;
        /// <summary>
        /// Passes null, so the engine set given to OnModify does not reach the popup.
        /// </summary>
        protected override int OnModify(HncParameterSet set)
        {
            return OnPopup(null);
        }
        protected override bool OnInit(HclCommand command)
        {
            // IsInit is read before base.OnInit runs, so the site setup below depends on its value
            // from before this call.
            bool _isInit = IsInit;
            // If a modeless dialog with this name is already open, it is shown and init fails, so
            // no second dialog is built.
            var _dlg = HclDlgApp.ControlEngine.DlgManager.GetModeless(command.DlgName);
            if (null != _dlg)
            {
                _dlg.Show();
                return FAIL;
            }

            // HclMenuActor의 IsInit 처리 때문에 초기화 메서드가 호출되지 않는 현상임.
            if (false == base.OnInit(command))
                return FAIL;

            if (false == _isInit)
            {
                // The site is attached only when Dlg is a SpellingDlg that has no site yet.
                // SetSite runs before Init, so the helper exists when the dialog receives the
                // site.
                IsModeless = true;
                if (null != Dlg as SpellingDlg && null == (Dlg as SpellingDlg).spellingSite)
                {
                    site = new SpellingDlgSite();
                    site.SetSite();
                    (Dlg as SpellingDlg).Init(site);
                }
            }

            return true;
        }
    }
}
