/*
 * Connects auto-text dialogs to the engine's parameter sets. One actor maps a single text item.
 * The registration actor walks each string the document's trace worker yields and shows a freshly
 * built dialog for each one. The key in that dialog is cut from the auto-text proxy's prefix
 * match, and on confirm the entry is inserted and saved. Closing without confirming stops the
 * walk, while an ignored string moves on to the next one. The remaining actors declare no members
 * of their own.
 */
using System;
using System.Linq;
using System.Windows;
using System.Text;

using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using HclAppModule;
using HncParameterSetModule;

namespace Hcl.Actor.Insert
{
    class AutoTextDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter psc = new ParameterSetConverter(0, SetId);
            psc.Add(0, 1, 0x4001, 1, false, ParameterSetConverter.ConvertDir.Both);
            return psc;
        }
    }

    class RegisterAutoTextDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter psc = new ParameterSetConverter(0, SetId);
            // Dialog item 0 carries the key (engine 0x4003) and dialog item 2 the full text
            // (engine 0x4001), matching what ExecuteDialog writes.
            psc.Add(0, 1, 0x4003, 1, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(2, 1, 0x4001, 1, false, ParameterSetConverter.ConvertDir.Both);
            return psc;
        }

        protected override int OnPopup(HncParameterSet engineSet)
        {
            if (DocProxy == null)
                return 0;

            // Read once, before the walk, so every dialog in the loop gets the same selection
            // flag.
            bool multiSelected = !DocProxy.IsSingleCellSelected();
            DocProxy.StartTraceWorker(17);
            while (DocProxy.NextTraceWorker() == true)
            {
                if(Dlg == null)
                    Dlg = new RegisterAutoTextDlg (HclDlgApp.ControlEngine);

                RegisterAutoTextDlg aDlg = Dlg as RegisterAutoTextDlg;

                if (aDlg != null)
                    aDlg.MultiSelected = multiSelected;

                string text = DocProxy.GetTraceWorkerString();
                // False means the dialog closed without confirming and without Ignored set, so the
                // remaining strings are not offered.
                if (ExecuteDialog(engineSet, text) == false)
                {
                    Dlg.Dispose();
                    Dlg = null;
                    return 0;
                }

                // The dialog is disposed and cleared on each pass, so the next string gets a newly
                // built dialog.
                Dlg.Dispose();
                Dlg = null;
            }
            return 0;
        }

        private bool ExecuteDialog(HncParameterSet engineSet, string text)
        {
            HncOfficeModule.AutoTextProxy autoText = HncOfficeModule.AutoTextProxy.GetInstance();

            string key = text;
            // The key defaults to the whole text; a positive offset trims it to at most MaxKeyLen
            // characters, e.g. offset 3 on "abcd" gives "abc".
            int offset = SearchautoText(autoText, key);
            if (0 < offset)
            {
                offset = System.Math.Min(offset, autoText.MaxKeyLen());
                key = key.Substring(0, offset);
            }
            if (engineSet == null)
                engineSet = new HncParameterSet(1304);

            engineSet.SetString(0x4003, key);
            engineSet.SetString(0x4001, text);

            if (ParameterSetConverter == null)
            {
                Dlg.Set = engineSet;
            }
            else
            {
                Dlg.Set = ParameterSetConverter.ToDlgSet(engineSet);
                OnDlgSetSettingCompleted(ref engineSet);
            }

            this.EngineSet = engineSet;
            OnUpdateDlgSet(this.Dlg.Set);

            bool? result = Dlg.ShowDialog();

            // Ignored
            if (result != true)
            {
                RegisterAutoTextDlg rdlg = Dlg as RegisterAutoTextDlg;
                if (rdlg != null)
                {
                    // An ignored dialog turns the result into null, which skips insertion yet
                    // still returns true so OnPopup moves on.
                    if (rdlg.Ignored == true)
                        result = null;
                }
            }

            if (result == true)
            {
                if (ParameterSetConverter == null)
                {
                    engineSet = Dlg.Set;
                    Dlg.Set = null;
                }
                else
                {
                    OnDlgSetToEngineSet(ref engineSet, Dlg.Set);
                }

                OnUpdateEngineSet(engineSet);

                // The store is saved only when Insert reports success.
                if (autoText.Insert(0, engineSet.GetString(0x4003), engineSet.GetString(0x4001)))
                    autoText.Save();
            }

            return (result == true || result == null) ? true : false;
        }

        /// <summary>
        /// Returns one more than the length of the longest prefix of key for which Search gives a
        /// value above -1, capped at the key length. For "abcd": a hit on "abcd" or "abc" gives 4,
        /// a hit on "ab" gives 3, no hit gives 1, and an empty key gives 0.
        /// </summary>
        private int SearchautoText(HncOfficeModule.AutoTextProxy autoText, string key)
        {
            string tmpAutoTextName = key;
            int nLen = key.Length;

            int tmp_i;
            for (tmp_i = 0; tmp_i < nLen; ++tmp_i)
            {
                tmpAutoTextName = tmpAutoTextName.Substring(0, nLen - tmp_i);
                if (-1 < autoText.Search(tmpAutoTextName))
                    break;
            }

            return System.Math.Min(nLen - tmp_i + 1, key.Length);
        }
    }

    class AutoTextLastSaveDateActor : HclParamActor
    {

    }

    class AutoTextLastSavePeopleActor : HclParamActor
    {

    }

    class AutoTextLastPrintDateActor : HclParamActor
    {

    }

    class AutoTextCreateDateActor : HclParamActor
    {

    }

    class AutoTextCreatePeopleActor : HclParamActor
    {

    }

    class AutoTextCreatePeopleCurrentSheetCreateDateActor : HclParamActor
    {

    }

    class AutoTextDocTitleActor : HclParamActor
    {

    }

    class AutoTextDocTopicActor : HclParamActor
    {

    }

    class AutoTextDocCommentActor : HclParamActor
    {

    }

    class AutoTextCentralWordActor : HclParamActor
    {

    }

    class AutoTextFileNamePathActor : HclParamActor
    {

    }

    class AutoTextFileNameActor : HclParamActor
    {

    }

    class IdiomActor : HclParamActor
    {

    }
}
